/*
 * Builds the QXST8 battery-level guide screen with a single Detail category. InitializeView
 * registers a guide-line image and a QXST8 watch view centered on y = 216 and creates the label
 * dictionary. SetLabels adds a description label and a figure image and records them by role.
 * LayoutLabels places both against the same anchor, limiting the label's width to the space left
 * on screen, and then drops the dictionary.
 */
using System;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using DordarioEventLogger;
using ObvaLix.Resx;

namespace ObvaLix
{
	sealed class GuideBatteryStateQXST8 : GuideSubPage
	{
		/// <summary>
		/// Static and returned directly by Categories, so every instance shares this single-entry
		/// list.
		/// </summary>
		static readonly System.Collections.Generic.List<GuideCategoryPage.CateId> mCategories = new System.Collections.Generic.List<GuideCategoryPage.CateId>
		{
			GuideCategoryPage.CateId.Detail
		};

		/// <summary>
		/// Created by InitializeView, filled by SetLabels, and set to null at the end of
		/// LayoutLabels, which must therefore come after SetLabels.
		/// </summary>
		System.Collections.Generic.Dictionary<LabelId, View> mDetailLabels;
		public enum LabelId
		{
			LblBatteryState,
			ImgBatteryState
		}

		protected override string ScreenNameForAnalytics
		{
			get { return string.Empty; }
		}

		protected override System.Collections.Generic.List<GuideCategoryPage.CateId> Categories()
		{
			return GuideBatteryStateQXST8.mCategories;
		}

		protected override double DetailViewHeight()
		{
			return 528.0;
		}

		protected override void InitializeView()
		{
			Title = AppResources.guide_display_battery_level;
			System.Collections.Generic.Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> dictionary = new System.Collections.Generic.Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>();
			GuideCategoryPage.GuideContent value = new GuideCategoryPage.GuideContent();
			value.ImageSourceName = "qx_st8_guide_line_detail_bat";
			value.ImagePosX = 0.5;
			// Centered on 216: the image top is 216 - 163 = 53, while the 480-tall watch view's
			// top is 216 - 240 = -24, before the navigation bar and iOS offsets are subtracted.
			value.ImagePosY = new GuideBatteryStateQXST8.WatchTopYpos(216.0, 326.0).y;
			value.ImageWidth = 290.0;
			value.ImageHeight = 326.0;
			value.LayoutFlags = AbsoluteLayoutFlags.XProportional;
			dictionary.Add(GuideCategoryPage.CateId.Detail, value);
			SetGuideContent(dictionary);
			WatchView watchView = new WatchViewQXST8(WatchView.WatchMode.GuideDetail_DispBattery);
			AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle(0.5, new GuideBatteryStateQXST8.WatchTopYpos(216.0, 480.0).y, 292.0, 480.0));
			AbsoluteLayout.SetLayoutFlags(watchView, AbsoluteLayoutFlags.XProportional);
			SetWatchView(watchView);
			mDetailLabels = new System.Collections.Generic.Dictionary<LabelId, View>();
		}

		protected override void SetLabels()
		{
			DordarioLabel casioLabel = new DordarioLabel
			{
				Text = AppResources.battery_level_displayed_for_approximately,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0.0)
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(casioLabel);
			DordarioImage casioImage = new DordarioImage
			{
				Source = "qx_st8_guide_figure_detail_bat"
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(casioImage);
			mDetailLabels.Add(GuideBatteryStateQXST8.LabelId.LblBatteryState, casioLabel);
			mDetailLabels.Add(GuideBatteryStateQXST8.LabelId.ImgBatteryState, casioImage);
		}

		protected override void LayoutLabels()
		{
			IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
			// Converts the 216 watch center into content coordinates, using the same offsets as
			// WatchTopYpos.
			double num = 216.0 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(20, 0, 0);
			Point screenPositonBottomLeft;
			DordarioLabel casioLabel = (DordarioLabel)mDetailLabels.GetValueOrDefault(GuideBatteryStateQXST8.LabelId.LblBatteryState);
			double num2 = dependencyUtils.GetMeasureText(casioLabel);
			double height = dependencyUtils.GetHeight2(casioLabel, num2);
			// The first pass uses the label's full measured width, only to find its x position.
			screenPositonBottomLeft = GuideCategoryPage.ToScreenPositonBottomLeft(num, 140.0, 162.0, num2, height);
			double width = App.Model.Navigation.ContentsArea.Width;
			// Space from the label's x position to the right edge of the content area, minus a
			// 15-unit margin; for example, a content width of 375 and an x of 200 leave 160.
			double num3 = width - screenPositonBottomLeft.X - 15.0;
			// If the measured text is wider than the space left, the label is limited to that
			// width (220 becomes 160 in the example above). The height is then recomputed for the
			// wrapped text, and the position is computed again from the new size.
			num2 = Math.Min(dependencyUtils.GetMeasureText(casioLabel), num3);
			height = dependencyUtils.GetHeight2(casioLabel, num2);
			screenPositonBottomLeft = GuideCategoryPage.ToScreenPositonBottomLeft(num, 140.0, 162.0, num2, height);
			AbsoluteLayout.SetLayoutFlags(casioLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(casioLabel, new Rectangle(screenPositonBottomLeft.X, screenPositonBottomLeft.Y, num2, AbsoluteLayout.AutoSize));
			DordarioImage casioImage = (DordarioImage)mDetailLabels.GetValueOrDefault(GuideBatteryStateQXST8.LabelId.ImgBatteryState);
			double num4 = 250.0;
			double num5 = 78.0;
			// Places the fixed 250 x 78 figure against the same anchor, passing half its width
			// (125) and 260 as the offsets.
			screenPositonBottomLeft = GuideCategoryPage.ToScreenPositonBottomLeft(num, num4 / 2.0, 260.0, num4, num5);
			AbsoluteLayout.SetLayoutFlags(casioImage, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(casioImage, new Rectangle(screenPositonBottomLeft.X, screenPositonBottomLeft.Y, num4, num5));
			mDetailLabels = null;
		}

		class WatchTopYpos
		{
			double mAbsoluteY;
			public WatchTopYpos(double y, double height)
			{
				mAbsoluteY = y - height / 2.0 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - (double)Device.OnPlatform(20, 0, 0);
			}

			public double y
			{
				get{ return mAbsoluteY; }
			}
		}
	}
}
