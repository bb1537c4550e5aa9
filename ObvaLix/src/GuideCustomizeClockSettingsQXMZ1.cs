using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;
using GuideButton = ObvaLix.GuideSubPage.GuideButton;

namespace ObvaLix
{
	class GuideCustomizeClockSettingsQXMZ1 : GuideSubPage
	{
		private enum LabelId
		{
			LblAppSetting = 0,
			BtnAppSetting = 1,
		}

		protected override string ScreenNameForAnalytics {
			get
			{
				return AppResources.guide_customizing_the_watch_settings;
			}
		}

		private static readonly List<CateId> mCategories = new List<CateId>
		{
			CateId.Detail
		};

		Dictionary<LabelId, View> mDetailLabels;

		protected override List<CateId> Categories()
		{
			return mCategories;
		}

		protected override double DetailViewHeight()
		{
			return 0;
		}

		protected override void InitializeView()
		{
			this.Title = AppResources.guide_customizing_the_watch_settings;
			mGuideContent = new Dictionary<CateId, GuideContent>
			{
				{ CateId.Detail,		new GuideContent(){CategoryName = "", ImageSourceName = "", ImagePosX = 0, ImagePosY = 0, ImageWidth = 0, ImageHeight = 0, LayoutFlags = AbsoluteLayoutFlags.None} },
			};

			mDetailLabels = new Dictionary<LabelId, View>();
		}

		protected override void SetLabels()
		{
			// ラベル表示
			DordarioLabel lblAppSetting = new DordarioLabel
			{
				AutomationId = "ATLabel_AppSetting",
				Margin = new Thickness(15, 30, 15, 15),
#if __IOS__
				FontSize = AppIOSUtils.DEFAULT_FONT_SIZE - 2,
#else
				FontSize = 12,
#endif
				Text = AppResources.guide_you_can_configure_it_so_only_the_functions_and_displays_you_want_to_use_are_available,
			};
			DetailLayouts()[CateId.Detail].Children.Add(lblAppSetting);

			// "Go to Mode Customization Screen"ボタン表示
			GuideButton btnAppSetting = new GuideButton()
			{
				AutomationId = "ATBtn_AppSetting",
				Margin = new Thickness(15, 0, 15, 0),
				BackgroundColor = Color.FromRgb(0xE3, 0x0B, 0x20),
				Spacing = 0,
				Text = AppResources.guide_to_mode_customization_screen,
#if __IOS__
				FontSize = AppIOSUtils.DEFAULT_FONT_SIZE - 2,
#else
				FontSize = 12,
#endif
			};

			btnAppSetting.Clicked += (sender, args) =>
			{
				SettingsModeCustomizePageQXMZ1 settmode = new SettingsModeCustomizePageQXMZ1();
				Navigation.Push(settmode);
			};
			btnAppSetting.IsEnabled = App.Model.IsConnected;
			mDetailLayouts[CateId.Detail].Children.Add(btnAppSetting);

			mDetailLabels.Add(LabelId.LblAppSetting, lblAppSetting);
			mDetailLabels.Add(LabelId.BtnAppSetting, btnAppSetting);

		}

		protected override void LayoutLabels()
		{
			IDependencyUtils					utils = DependencyService.Get<IDependencyUtils>();

			double width = App.Model.Navigation.ContentsArea.Width;
			Point	pos = new Point(0, 0);
			double height;

			// ALT_BT_11056 Mod Strat
			DordarioLabel		label0 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblAppSetting);
			height = utils.GetHeight2(label0, width);
			AbsoluteLayout.SetLayoutFlags(label0, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(label0, new Rectangle(pos.X, pos.Y, 1, AbsoluteLayout.AutoSize));
			pos.Y += (height + 45);

			GuideButton				button0 = (GuideButton)mDetailLabels.GetValueOrDefault(LabelId.BtnAppSetting);
			height = 40;
			AbsoluteLayout.SetLayoutFlags(button0, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(button0, new Rectangle(pos.X, pos.Y, 1, height));
			pos.Y += (height + 35);

			AbsoluteLayout	detail = mDetailLayouts.GetValueOrDefault(CateId.Detail);
			AbsoluteLayout.SetLayoutFlags(detail, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(detail, new Rectangle(0, 0, 1, pos.Y));
			// ALT_BT_11056 Mod End

			mDetailLabels = null;
		}
	}
}
