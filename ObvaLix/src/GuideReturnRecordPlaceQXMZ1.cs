/*
 * Builds a one-category guide page that shows an illustrated, numbered series of steps for
 * registering a location and then following the location indicator back to it. InitializeView sets
 * the title, a Detail guide entry with no name or image, and an empty view dictionary. SetLabels
 * creates each view, adds it to the Detail layout and stores it under a LabelId. LayoutLabels
 * reads those views back and stacks them from top to bottom with absolute bounds. The three
 * methods must run in that order, because each one depends on the state the previous one leaves in
 * mDetailLabels.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	internal class GuideReturnRecordPlaceQXMZ1 : GuideSubPage
	{
		/// <summary>
		/// Categories returns only Detail, so every view on this page goes into that single layout.
		/// </summary>
		private static readonly List<CateId> mCategories = new List<CateId>
		{
			CateId.Detail
		};

		/// <summary>
		/// Keys into mDetailLabels. LayoutLabels looks each view up by key, so every view must be
		/// stored under the key it is read back with. The order of these members has no effect on
		/// the layout order.
		/// </summary>
		private enum LabelId
		{
			ImgBackground,
			LblDescription,
			LineGroup1,
			Line1,
			Line2,
			LineGroup2,
			Line3,
			Line4,
			Line5,
			Line6,
			LineGroup3,
			ExtraLine1,
			ExtraLine2,
		}

		/// <summary>
		/// Filled by SetLabels, then read and set to null by LayoutLabels.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics => Resx.AppResources.guide_return_to_registered_location;

        public GuideReturnRecordPlaceQXMZ1()
		{
		}

		protected override List<CateId> Categories()
		{
			return mCategories;
		}

		/// <summary>
		/// Fixed at zero. The Detail layout's actual height is set later in LayoutLabels as
		/// footerTop.
		/// </summary>
		protected override double DetailViewHeight()
		{
			return 0;
		}

		protected override void InitializeView()
		{
			Title = AppResources.guide_return_to_registered_location;

			// The single Detail entry has an empty name and image and zero size and position. The
			// page's pictures and text are all created in SetLabels.
			mGuideContent = new Dictionary<CateId, GuideContent> {
				{ CateId.Detail, new GuideContent {
					CategoryName = "",
					ImageSourceName = "",
					ImagePosX = 0,
					ImagePosY = 0,
					ImageWidth = 0,
					ImageHeight = 0,
					LayoutFlags = AbsoluteLayoutFlags.None} }
			};

			// A fresh dictionary is needed because the Add calls in SetLabels throw
			// ArgumentException when a key already exists.
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		protected override void SetLabels()
		{
			var imgBackground = new DordarioImage()
			{
				Aspect = Aspect.AspectFit,
				FitSize = DordarioImage.FitSizeFlags.FitWidth,
				Source = "qx_mz1_guide_bg02"
			};
			// AbsoluteLayout draws later children above earlier ones. Adding the background first
			// keeps the description, which shares its rectangle, visible on top of it.
			mDetailLayouts[CateId.Detail].Children.Add(imgBackground);

			// The text is capped at four lines, since it must fit inside the background image's
			// bounds set in LayoutLabels.
			var lblDescription = new DordarioLabel() {
				AutomationId = "ATLabel_DescriptionLabel1",
				Margin = new Thickness(15, 0,15, 0),
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 12,
				LineSpacingExtra = 3,
				MinimumFontSize = 3,
				MaxLines = 4,
				Text = AppResources.guide_location_indicator_after_registering_points_you_have_visited_this_function,
			};
			mDetailLayouts[CateId.Detail].Children.Add(lblDescription);

			// Three group headings split the steps into registering a point, using the indicator,
			// and closing notes. Each heading and each step row is created at the content area's
			// width.
			var lineGroup1 = CreateLineGroupForMZ1(App.Model.Navigation.ContentsArea.Width, AppResources.guide_registering_a_location_point, "ATLabel_NavigationTitle1");
			mDetailLayouts[CateId.Detail].Children.Add(lineGroup1);
			// The rows built from line1 and line3 use the same image and text. Their distinct
			// AutomationIds keep each one separately addressable for UI automation.
			var line1 = CreateLineDescription("qx_mz1_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line1", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line1", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line1);
			var line2 = CreateLineDescription("qx_mz1_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line2", AppResources.guide_press_and_hold_for_5_seconds_registers_the_current_location, "ATLabel_Line2", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line2);

			var lineGroup2 = CreateLineGroupForMZ1(App.Model.Navigation.ContentsArea.Width, AppResources.guide_using_the_location_indicator, "ATLabel_NavigationTitle2");
			mDetailLayouts[CateId.Detail].Children.Add(lineGroup2);
			var line3 = CreateLineDescription("qx_mz1_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line3", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line3", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line3);
			var line4 = CreateLineDescription("qx_mz1_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line4", AppResources.guide_press_and_hold_for_2_seconds_to_activate_the_location_indicator, "ATLabel_Line4", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line4);
			var line5 = CreateLineDescription("qx_mz1_guide02_img03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line5", AppResources.guide_the_second_hand_indicates_the_heading_to_the_registered_location, "ATLabel_Line5", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line5);
			var line6 = CreateLineDescription("qx_mz1_guide02_img04", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_4, "ATImage_Line6", AppResources.guide_displays_the_distance_to_the_registered_location_on_the_lcd, "ATLabel_Line6", false, true);
			mDetailLayouts[CateId.Detail].Children.Add(line6);

			var lineGroup3 = CreateLineGroupForMZ1(App.Model.Navigation.ContentsArea.Width, AppResources.guide_this_function_closes_automatically_after_3_minutes_the_location, "ATLabel_NavigationTitle3");
			mDetailLayouts[CateId.Detail].Children.Add(lineGroup3);
			// The two closing notes use the three-argument overload, which takes no image or
			// number.
			var line7 = CreateLineDescription(App.Model.Navigation.ContentsArea.Width, AppResources.guide_the_watch_and_smartphone_must_be_close, "ATLabel_Line7");
			mDetailLayouts[CateId.Detail].Children.Add(line7);
			var line8 = CreateLineDescription(App.Model.Navigation.ContentsArea.Width, AppResources.guide_turn_the_positioning_information_service_of_the_smartphone_on, "ATLabel_Line8");
			mDetailLayouts[CateId.Detail].Children.Add(line8);

			// The order of these Add calls does not matter; LayoutLabels depends only on the keys.
			mDetailLabels.Add(LabelId.ImgBackground, imgBackground);
			mDetailLabels.Add(LabelId.LblDescription, lblDescription);
			mDetailLabels.Add(LabelId.LineGroup1, lineGroup1);
			mDetailLabels.Add(LabelId.LineGroup2, lineGroup2);
			mDetailLabels.Add(LabelId.LineGroup3, lineGroup3);
			mDetailLabels.Add(LabelId.Line1, line1);
			mDetailLabels.Add(LabelId.Line2, line2);
			mDetailLabels.Add(LabelId.Line3, line3);
			mDetailLabels.Add(LabelId.Line4, line4);
			mDetailLabels.Add(LabelId.Line5, line5);
			mDetailLabels.Add(LabelId.Line6, line6);
			mDetailLabels.Add(LabelId.ExtraLine1, line7);
			mDetailLabels.Add(LabelId.ExtraLine2, line8);
		}

		/// <summary>
		/// pt.Y is a running vertical offset. Each row is placed at X 0 and at the current offset,
		/// then the offset advances by that row's height.
		/// </summary>
		protected override void LayoutLabels()
		{
			var pt = new Point(0, 0);

			double width;
			double height;

			var imgBackground = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
			// The description gets the same rectangle as the background image, so it overlays the
			// picture. pt.Y advances only once, by the image height.
			var size = CalcImageSize(320, 115);
			width = size.Width;
			height = size.Height;
			AbsoluteLayout.SetLayoutFlags(imgBackground, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(imgBackground, new Rectangle(pt.X, pt.Y, width, height));

			var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
			AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(pt.X, pt.Y, width, height));
			pt.Y += height;

			var lineGroup1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup1);
			height = lineGroup1.HeightRequest;
			// Under WidthProportional, a width of 1 means the full parent width, while X, Y and
			// height stay in absolute units.
			AbsoluteLayout.SetLayoutFlags(lineGroup1, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(lineGroup1, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
			height = line1.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
			height = line2.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var lineGroup2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup2);
			height = lineGroup2.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(lineGroup2, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(lineGroup2, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
			height = line3.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
			height = line2.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
			height = line5.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line5, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
			height = line6.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line6, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height;

			var lineGroup3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup3);
			height = lineGroup3.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(lineGroup3, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(lineGroup3, new Rectangle(pt.X, pt.Y, 1, height));
			// Adds a 15-unit gap before the first closing note. The line after the next row adds
			// the same gap between the two notes.
			pt.Y += height + 15;

			var extraLine1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine1);
			height = extraLine1.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(extraLine1, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(extraLine1, new Rectangle(pt.X, pt.Y, 1, height));
			pt.Y += height + 15;

			var extraLine2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine2);
			height = extraLine2.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(extraLine2, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(extraLine2, new Rectangle(pt.X, pt.Y, 1, height));

			// The bottom of the last row plus 35 units. For example, if extraLine2 sits at Y 600
			// with a HeightRequest of 50, footerTop is 600 + 50 + 35 = 685.
			double footerTop = pt.Y + height + 35;

			var baseLayout = mDetailLayouts.GetValueOrDefault(CateId.Detail);
			// The Detail layout gets the full width and a height of footerTop, so its bounds
			// enclose every row stacked above.
			AbsoluteLayout.SetLayoutFlags(baseLayout, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(baseLayout, new Rectangle(0, 0, 1, footerTop));

			// Once this runs, the dictionary is null. Calling LayoutLabels again requires
			// InitializeView and SetLabels to run first, otherwise the lookups are made on null.
			mDetailLabels = null;
		}
	}
}
