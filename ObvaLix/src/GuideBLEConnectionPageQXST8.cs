/*
 * Builds the QXST8 connection guide screen with a single Detail category. InitializeView registers
 * a guide-line image and a watch view, both centered vertically on y = 316, and creates the label
 * dictionary. SetLabels adds a disconnect balloon, a tap control over it and two text labels to
 * the Detail layout and records each by role. LayoutLabels positions those views against the same
 * 316 anchor and then drops the dictionary, so the three overrides depend on running in that
 * order.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using DordarioEventLogger;
using ObvaLix.Resx;

namespace ObvaLix
{
	internal class GuideBLEConnectionPageQXST8 : GuideSubPage
	{
		/// <summary>
		/// Shared by every instance and returned as is by Categories, so changing this list affects
		/// all pages; its one entry, Detail, is also the key used for the guide content and
		/// DetailLayouts().
		/// </summary>
		static readonly System.Collections.Generic.List<GuideCategoryPage.CateId> mCategories = new System.Collections.Generic.List<GuideCategoryPage.CateId>
		{
			GuideCategoryPage.CateId.Detail
		};

		/// <summary>
		/// Null until InitializeView, filled by SetLabels, read and then set back to null by
		/// LayoutLabels.
		/// </summary>
		System.Collections.Generic.Dictionary<LabelId, View> mDetailLabels;
		enum LabelId
		{
			BlnDisconnect,
			LblConnecting,
			LblDescription,
			BlnDisconnectTapArea
		}

		protected override string ScreenNameForAnalytics
		{
			get { return string.Empty; }
		}

		protected override System.Collections.Generic.List<GuideCategoryPage.CateId> Categories()
		{
			return GuideBLEConnectionPageQXST8.mCategories;
		}

		protected override double DetailViewHeight()
		{
			return 528.0;
		}

		protected override void InitializeView()
		{
			Title = AppResources.guide_connection;
			System.Collections.Generic.Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> dictionary = new System.Collections.Generic.Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>();
			GuideCategoryPage.GuideContent value = new GuideCategoryPage.GuideContent();
			value.ImageSourceName = "qx_st8_guide_line_detail_connect";
			value.ImagePosX = 0.5;
			// The image is 420 tall and the watch view is 480, but both are centered on 316, so
			// the image top (316 - 210 = 106) sits 30 below the watch top (316 - 240 = 76), before
			// the same offsets are subtracted from each.
			value.ImagePosY = new GuideBLEConnectionPageQXST8.WatchTopYpos(316.0, 420.0).y;
			value.ImageWidth = 290.0;
			value.ImageHeight = 420.0;
			value.LayoutFlags = AbsoluteLayoutFlags.XProportional;
			dictionary.Add(GuideCategoryPage.CateId.Detail, value);
			SetGuideContent(dictionary);
			WatchView watchView = WatchView.Create(WatchConstants.WatchModel.QXST8, WatchView.WatchMode.GuideDetail_Connect);
			AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle(0.5, new GuideBLEConnectionPageQXST8.WatchTopYpos(316.0, 480.0).y, 292.0, 480.0));
			AbsoluteLayout.SetLayoutFlags(watchView, AbsoluteLayoutFlags.XProportional);
			SetWatchView(watchView);
			mDetailLabels = new System.Collections.Generic.Dictionary<LabelId, View>();
		}

		protected override void SetLabels()
		{
			GuideBalloonView hideBalloon = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_disconnect,
				DetailAutomationId = "ATLabel_DetailView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(hideBalloon);
			DordarioCompoundControl casioCompoundControl = new DordarioCompoundControl();
			casioCompoundControl.AutomationId = "ATControl_Detail1";
			DordarioCompoundControl item = casioCompoundControl;
			// Tapping the overlay control passes the control itself to OnTapAction, with null as
			// the second argument.
			item.Clicked += delegate(object sender, EventArgs e)
			{
				OnTapAction((DordarioCompoundControl)sender, null);
			};

			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(item);
			DordarioLabel casioLabel = new DordarioLabel
			{
				Text = AppResources.guide_connected_pointing_at_position_c,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle()
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(casioLabel);
			DordarioLabel casioLabel2 = new DordarioLabel
			{
				Text = AppResources.guide_connected,
				AutomationId = "ATLabel_DetailLabel2",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(casioLabel2);
			// Add throws on a duplicate key, so running SetLabels twice without a fresh
			// InitializeView would fail here.
			mDetailLabels.Add(GuideBLEConnectionPageQXST8.LabelId.BlnDisconnect, hideBalloon);
			mDetailLabels.Add(GuideBLEConnectionPageQXST8.LabelId.BlnDisconnectTapArea, item);
			mDetailLabels.Add(GuideBLEConnectionPageQXST8.LabelId.LblDescription, casioLabel);
			mDetailLabels.Add(GuideBLEConnectionPageQXST8.LabelId.LblConnecting, casioLabel2);
		}

		protected override void LayoutLabels()
		{
			IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
			// The same 316 anchor as the watch center, converted to content coordinates by
			// subtracting the navigation bar height and 20 more on iOS (OnPlatform returns 0 on
			// Android and Windows Phone), without the half-height step WatchTopYpos applies.
			double num = 316.0 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(20, 0, 0);
			Point screenPositonBottomLeft;
			GuideBalloonView hideBalloon = (GuideBalloonView)mDetailLabels.GetValueOrDefault(GuideBLEConnectionPageQXST8.LabelId.BlnDisconnect);
			double width = hideBalloon.GetWidth();
			double height = hideBalloon.GetHeight();
			screenPositonBottomLeft = GuideCategoryPage.ToScreenPositonBottomLeft(num, 140.0, 190.0, width, height);
			AbsoluteLayout.SetLayoutFlags(hideBalloon, AbsoluteLayoutFlags.None);
			// The balloon and the tap control get the same origin, and the tap control is given
			// the balloon's measured width and height, so it covers the balloon exactly.
			AbsoluteLayout.SetLayoutBounds(hideBalloon, new Rectangle(screenPositonBottomLeft.X, screenPositonBottomLeft.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			View valueOrDefault = mDetailLabels.GetValueOrDefault(GuideBLEConnectionPageQXST8.LabelId.BlnDisconnectTapArea);
			AbsoluteLayout.SetLayoutFlags(valueOrDefault, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(valueOrDefault, new Rectangle(screenPositonBottomLeft.X, screenPositonBottomLeft.Y, width, height));
			View valueOrDefault2 = mDetailLabels.GetValueOrDefault(GuideBLEConnectionPageQXST8.LabelId.LblDescription);
			AbsoluteLayout.SetLayoutFlags(valueOrDefault2, AbsoluteLayoutFlags.WidthProportional);
			// With WidthProportional, width 1.0 makes the description span the full layout width,
			// at x 0 and y 45.
			AbsoluteLayout.SetLayoutBounds(valueOrDefault2, new Rectangle(0.0, 45.0, 1.0, AbsoluteLayout.AutoSize));
			DordarioLabel casioLabel = (DordarioLabel)mDetailLabels.GetValueOrDefault(GuideBLEConnectionPageQXST8.LabelId.LblConnecting);
			double num2 = dependencyUtils.GetMeasureText(casioLabel);
			// The extra unit is used for both the height and the position calculation, while the
			// label itself is still laid out with AutoSize.
			num2 += 1.0;
			height = dependencyUtils.GetHeight2(casioLabel, num2);
			screenPositonBottomLeft = GuideCategoryPage.ToScreenPositonBottomLeft(num, 10.0, 190.0, num2, height);
			AbsoluteLayout.SetLayoutFlags(casioLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(casioLabel, new Rectangle(screenPositonBottomLeft.X, screenPositonBottomLeft.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// After this, SetLabels can't add to the dictionary and a second LayoutLabels call has
			// nothing to read.
			mDetailLabels = null;
		}

		class WatchTopYpos
		{
			double mAbsoluteY;
			public WatchTopYpos(double y, double height)
			{
				// Converts a center y on screen into the top edge of a view of the given height in
				// content coordinates; for example, y 316 and height 480 give 76, minus the
				// navigation bar height, minus 20 more on iOS.
				mAbsoluteY = y - height / 2.0 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - (double)Device.OnPlatform(20, 0, 0);
			}

			public double y
			{
				get{ return mAbsoluteY; }
			}
		}
	}
}
