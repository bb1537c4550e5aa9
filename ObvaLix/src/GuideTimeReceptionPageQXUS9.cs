/*
 * Builds a guide page with a single category that shows a watch image and places four description
 * balloons and a centred cancel label over it. InitializeView, SetLabels and LayoutLabels must run
 * in that order. InitializeView positions the image and watch view and creates an empty label map.
 * SetLabels adds the views to the Detail layout and to the map. LayoutLabels reads the map to
 * place each view and then sets it to null. The balloons stack top to bottom, each one starting 20
 * below the previous one's measured height.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	internal class GuideTimeReceptionPageQXUS9 : GuideSubPage
	{


		#region "Variables"

		/// <summary>
		/// Returned by Categories; every content and layout lookup on this page uses CateId.Detail
		/// alone.
		/// </summary>
		private static readonly List<CateId> mCategories = new List<CateId>()
		{
			CateId.Detail
		};


		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();


		private enum LabelId
		{
			BlnAdjustResult,
			BlnSmartPhoneTime,
			BlnRadioTime,
			BlnPhoneFinder,
			LblDisconnect,
		}


		/// <summary>
		/// Created empty by InitializeView, filled by SetLabels and set to null at the end of
		/// LayoutLabels, so LayoutLabels has labels to read only once per SetLabels.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels = null;

		#endregion


		#region "Methods"


		protected override List<CateId> Categories()
		{
			return mCategories;
		}


		protected override string ScreenNameForAnalytics
		{
			get
			{
				return AppResources.guide_time_adjustment;
			}
		}


		/// <summary>
		/// Top edge of an image of height aHeight centred at aCenterY, moved up by the navigation
		/// bar height; for example, (180, 425) gives -32.5 minus that height.
		/// </summary>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			return aCenterY - aHeight / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
		}


		protected override double DetailViewHeight()
		{
			return 807.5;
		}


		protected override void InitializeView()
		{
			//  状態遷移図で使用する名前で代用
			Title = AppResources.guide_connection;

			// Adding 30 gives -2.5 minus the navigation bar height. The guide image and the watch
			// view share this Y, and XProportional makes an X of 0.5 centre both horizontally.
			double imageTopYpos = CalcWatchTopYpos(180, 425) + 30;

			mGuideContent = new Dictionary<CateId, GuideContent>
			{
				{ CateId.Detail, new GuideContent {
						CategoryName="",
						ImageSourceName="qx_us9_guide_jikoku",
						ImagePosX=0.5,
						ImagePosY=imageTopYpos,
						ImageWidth=290.5,
						ImageHeight=425,
						LayoutFlags = AbsoluteLayoutFlags.XProportional
				} }
			};

			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXUS9, WatchView.WatchMode.GuideDetail_TimeRecept);
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, imageTopYpos, 270, 425));

			mDetailLabels = new Dictionary<LabelId, View>();
		}


		// 画像に付けるレイヤー、吹き出し
		protected override void SetLabels()
		{
			var label = new GuideDescriptionLabelQXUS9
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				Detail = AppResources.guide_display_connection_status + 
				"\n\n" + 
				AppResources.guide_when_not_paireddisplay_the_most_recent_time_adjustment_result,
				DetailAutomationId = "ATLabel_DetailView1Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(label);

			var label2 = new GuideDescriptionLabelQXUS9
			{
				Title = AppResources.guide_hold_0_5s,
				TitleAutomationId = "ATLabel_DetailView2Title",
				Detail = AppResources.guide_connection_repairing_position_c +
				"\n\n" + 
				AppResources.guide_when_not_paired_time_adjustment_position_rc,
				DetailAutomationId = "ATLabel_DetailView2Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(label2);

			var label3 = new GuideDescriptionLabelQXUS9
			{
				Title = AppResources.guide_hold_2_5s_a,
				TitleAutomationId = "ATLabel_DetailView3Title",
				Detail = AppResources.guide_initial_pairing,
				DetailAutomationId = "ATLabel_DetailView3Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(label3);

			// 「スマートフォンを探す」
			var label4 = new GuideDescriptionLabelQXUS9
			{
				Title = AppResources.guide_hold_5s_a,
				TitleAutomationId = "ATLabel_DetailView4Title",
				Detail = AppResources.guide_phone_finder +
				"\n\n" + 
				"\n" + 
				AppResources.guide_to_deliberately_cut_off_the_connection_turn_on_the_airplane_mode_of_the_watch +
				"\n\n" + 
				AppResources.guide_this_watch_cannot_be_connected_if_there_is_another_watch_displayed_in_the_app_screen,
				DetailAutomationId = "ATLabel_DetailView4Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(label4);
			// 「接続断」
			var label5 = new DordarioLabel
			{
				Text = AppResources.guide_cancel,
				AutomationId = "ATLabel_DetailViewDisconnect",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = Color.White,
			};
			DetailLayouts()[CateId.Detail].Children.Add(label5);


			// The keys let LayoutLabels find each view again. Dictionary.Add throws on a duplicate
			// key, so SetLabels needs the fresh map from InitializeView on every run.
			mDetailLabels.Add(LabelId.BlnAdjustResult, label);
			mDetailLabels.Add(LabelId.BlnSmartPhoneTime, label2);
			mDetailLabels.Add(LabelId.BlnRadioTime, label3);
			mDetailLabels.Add(LabelId.BlnPhoneFinder, label4);
			mDetailLabels.Add(LabelId.LblDisconnect, label5);
		}


		// 吹き出し等の配置
		protected override void LayoutLabels()
		{
			var _mUtil = DependencyService.Get<IDependencyUtils>();

			// 吹き出し位置の調整※ウィンドウ
			double imageTopYpos = CalcWatchTopYpos(180, 0) + 30;

			// The left edge sits 145 left of the screen centre. On a 375-wide area xpos is 42.5,
			// width is 290 (equal margins) and linewidth is 317.5 (a 15 margin on the right).
			double xpos = App.Model.Navigation.ContentsArea.Width / 2 - 120 - 25;
			// BlnAdjustResultの座標調整(基準となるテキストの位置)
			double ypos = imageTopYpos + (425 / 8) + 110;
			double width = App.Model.Navigation.ContentsArea.Width - xpos * 2;   // 両サイド画面サイズに収める。

			var label = (GuideDescriptionLabelQXUS9)mDetailLabels.GetValueOrDefault(LabelId.BlnAdjustResult);
			double linewidth = App.Model.Navigation.ContentsArea.Width - xpos - 15;
			// The width is set before the height is read, so labelheight reflects text wrapped at
			// linewidth.
			label.SetWidth(linewidth);
			double labelheight = label.GetHeight();
			ypos += 10;
			AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label, new Rectangle(xpos, ypos, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			var label2 = (GuideDescriptionLabelQXUS9)mDetailLabels.GetValueOrDefault(LabelId.BlnSmartPhoneTime);
			double label2height = label2.GetHeight();
			label2.SetWidth(linewidth);
			// Each following balloon starts 20 below the previous balloon's top plus its measured
			// height.
			ypos = ypos + labelheight + 20;
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(xpos, ypos, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var label3 = (GuideDescriptionLabelQXUS9)mDetailLabels.GetValueOrDefault(LabelId.BlnRadioTime);
			double label3height = label3.GetHeight();
			// The last two balloons use the symmetric width instead of linewidth.
			label3.SetWidth(width);
			ypos = ypos + label2height + 20;
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(xpos, ypos, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var label4 = (GuideDescriptionLabelQXUS9)mDetailLabels.GetValueOrDefault(LabelId.BlnPhoneFinder);
			double label4height = label4.GetHeight();
			ypos = ypos + label3height + 20;
			label4.SetWidth(width);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(xpos, ypos, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
    


			// 右上
			var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect);
			// One is added to the measured width, and the height is measured at that width. Both
			// go with the image top into ToScreenPositonTopRight, whose X and Y become the label's
			// origin.
			double templabel5Width = GetWidth(label5) + 1;
			double labelWidth = templabel5Width;
			double labelHeight = mUtil.GetHeight2(label5, (double)labelWidth);
			var disconnectPos = ToScreenPositonTopRight(imageTopYpos, 140, 131, labelWidth, labelHeight);

			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(disconnectPos.X, disconnectPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// After this point the labels cannot be placed again until InitializeView and
			// SetLabels run again.
			mDetailLabels = null;

		}

		#endregion

	}
}
