using System.Collections.Generic;

using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// Guide category 'Return to the registered location' for QXSD9.
	/// </summary>
	internal sealed class GuideReturnRecordPlaceQXSD9 : GuideSubPage
	{
		/// <summary>
		/// Label class ID for framework.
		/// </summary>
		public enum LabelId
		{
			/// <summary>
			/// ID for the 'Description label'.
			/// </summary>
			LblDescription,

			/// <summary>
			/// ID for the 'Background image'.
			/// </summary>
			ImgBackground,

			/// <summary>
			/// ID for the 'Line group 1' in detail page.
			/// </summary>
			LineGroup1,

			/// <summary>
			/// ID for the 'Line1' in detail page.
			/// </summary>
			Line1,

			/// <summary>
			/// ID for the 'Line2' in detail page.
			/// </summary>
			Line2,

			/// <summary>
			/// ID for the 'Line group 2' in detail page.
			/// </summary>
			LineGroup2,

			/// <summary>
			/// ID for the 'Line3' in detail page.
			/// </summary>
			Line3,

			/// <summary>
			/// ID for the 'Line4' in detail page.
			/// </summary>
			Line4,

			/// <summary>
			/// ID for the 'Line5' in detail page.
			/// </summary>
			Line5,

			/// <summary>
			/// ID for the 'Line6' in detail page.
			/// </summary>
			Line6,
			
			/// <summary>
			/// ID for the 'Line group 3' in detail page.
			/// </summary>
			LineGroup3,
			
			/// <summary>
			/// ID for the 'Extend Line 1' in detail page.
			/// </summary>
			ExtraLine1,

			/// <summary>
			/// ID for the 'Extend Line 2' in detail page.
			/// </summary>
			ExtraLine2
		}

		/// <summary>
		/// guide categories belonging to this guide page.
		/// </summary>
		private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>()
		{
			GuideCategoryPage.CateId.Detail,
		};

		/// <summary>
		/// mapping 'LabelId' and label object.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;

		/// <summary>
		/// Gets screen name for Analytics.
		/// </summary>
		/// <value>The screen name for analytics.</value>
		protected override string ScreenNameForAnalytics
		{
			get
			{
                // An empty name is returned for analytics on this page.
                return string.Empty;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public GuideReturnRecordPlaceQXSD9()
		{
		}

		/// <summary>
		/// Datum guide subpage has this guide content belongs to.
		/// </summary>
		/// <returns>The list of guide category 'CateId'.</returns>
		protected override List<GuideCategoryPage.CateId> Categories()
		{
			// The list is static and shared by all instances, so a caller that changes it changes
			// it for every page of this type.
			return mCategories;
		}

        /// <summary>
        /// return height of detail label.
        /// </summary> 
        protected override double DetailViewHeight()
        {
            // Returns 0; the real height of the detail layout is set at the end of LayoutLabels.
            return 0;
		}

		/// <summary>
		/// Datum guide subpage has setting images' info
		/// </summary>
		protected override void InitializeView()
		{
			this.Title = AppResources.guide_return_to_registered_location;

            // The Detail entry has no image and zero size; everything on the page is added as
            // child views in SetLabels.
            Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> guideContents = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
            {
                {
                    GuideCategoryPage.CateId.Detail,
                     new GuideCategoryPage.GuideContent()
                	{
						ImageSourceName = "",
						ImagePosX = 0,
						ImagePosY = 0,
						ImageWidth = 0,
						ImageHeight = 0,
						LayoutFlags =  AbsoluteLayoutFlags.None
					}
                }
            };

			// Set the 'Detail' type contents.
            SetGuideContent(guideContents);

			// The map is created here and filled in SetLabels, so InitializeView has to run before
			// SetLabels.
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <summary>
		/// Set the label.
		/// </summary>
		protected override void SetLabels()
		{
			// Create background image.
            var imgbg = new DordarioImage()
            {
				Source = "qx_sd9_guide_bg02",
            };

			// Add imgbg in detail view.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgbg);

			// Label is described at the beginning.
			var descLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_DescriptionLabel1",
				Text = AppResources.guide_location_indicator_after_registering_points_you_have_visited_this_function,
				FontSize = 12.0,
				Margin = new Thickness(15, 0, 15, 0),
				LineSpacingExtra = 3.0,
                MaxLines = 4,
                MinimumFontSize = 3.0,
				VerticalTextAlignment = TextAlignment.Center
			};

			// Add description label in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(descLabel);

            // Every row is built from App.Model.Navigation.ContentsArea.Width, so the rows are
            // sized for the content area width at the time this runs.
            Layout lineWordGrp = CreateLineGroupSD9(App.Model.Navigation.ContentsArea.Width, AppResources.guide_registering_a_location_point, "ATLabel_NavigationTitle1");

			// Add line-group in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lineWordGrp);

			// Lines are begin after lineGroup1.
            Layout line1 = CreateLineDescription("qx_sd9_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line1", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line1");

			// Add line1 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line1);

            Layout line2 = CreateLineDescription("qx_sd9_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line2", AppResources.guide_press_and_hold_for_5_seconds_registers_the_current_location, "ATLabel_Line2");

			// Add line2 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line2);

            var lineWordGrp2 = CreateLineGroupSD9(App.Model.Navigation.ContentsArea.Width, AppResources.guide_using_the_location_indicator, "ATLabel_NavigationTitle2");

			// Add line-group2 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lineWordGrp2);

            // Steps 1 and 2 of the second group reuse the images of the first group; only the step
            // text and the automation IDs differ.
            Layout line3 = CreateLineDescription("qx_sd9_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line3", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line3");

			// Add line3 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line3);

            Layout line4 = CreateLineDescription("qx_sd9_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line4", AppResources.guide_press_and_hold_for_2_seconds_to_activate_the_location_indicator, "ATLabel_Line4");

			// Add line4 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line4);

            Layout line5 = CreateLineDescription("qx_sd9_guide02_img03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line5", AppResources.guide_the_second_hand_indicates_the_heading_to_the_registered_location, "ATLabel_Line5");

			// Add line5 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line5);

            Layout line6 = CreateLineDescription("qx_sd9_guide02_img04", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_4, "ATImage_Line6", AppResources.guide_displays_the_distance_to_the_registered_location_on_the_lcd, "ATLabel_Line6");

			// Add line6 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line6);

            var lineWordGrp3 = CreateLineGroupSD9(App.Model.Navigation.ContentsArea.Width, AppResources.guide_this_function_closes_automatically_after_3_minutes_the_location, "ATLabel_NavigationTitle3");

			// Add line-group3 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lineWordGrp3);

            // The two notes come from a helper on GuideToLogQXSD9 and must return a Layout, since
            // LayoutLabels casts them to Layout.
            var extraLine1 = GuideToLogQXSD9.CreateLineDescription2(AppResources.guide_the_watch_and_smartphone_must_be_close, "ATLabel_Line7");

			// Add extra-line1 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(extraLine1);

            var extraLine2 = GuideToLogQXSD9.CreateLineDescription2(AppResources.guide_turn_the_positioning_information_service_of_the_smartphone_on, "ATLabel_Line8");

			// Add extra-line2 in detail view.
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(extraLine2);

			// The keys must be unique because Dictionary.Add throws on a duplicate; LayoutLabels
			// looks up every one of these and casts it, so each LabelId used there has to be added
			// here.
			mDetailLabels.Add(LabelId.ImgBackground, imgbg);
			mDetailLabels.Add(LabelId.LblDescription, descLabel);
			mDetailLabels.Add(LabelId.LineGroup1, lineWordGrp);
			mDetailLabels.Add(LabelId.LineGroup2, lineWordGrp2);
			mDetailLabels.Add(LabelId.LineGroup3, lineWordGrp3);
			mDetailLabels.Add(LabelId.Line1, line1);
			mDetailLabels.Add(LabelId.Line2, line2);
			mDetailLabels.Add(LabelId.Line3, line3);
			mDetailLabels.Add(LabelId.Line4, line4);
			mDetailLabels.Add(LabelId.Line5, line5);
			mDetailLabels.Add(LabelId.Line6, line6);
			mDetailLabels.Add(LabelId.ExtraLine1, extraLine1);
			mDetailLabels.Add(LabelId.ExtraLine2, extraLine2);
		}

		/// <summary>
		/// Layout the labels.
		/// </summary>
		protected override void LayoutLabels()
		{
            // This value is not read anywhere in the method.
            var dependency = DependencyService.Get<IDependencyUtils>();
			var pos = new Point(0.0, 0.0);

			// Layout the background image.
            var imgbg = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);

			// Source image size is (640x230).
            var size = CalcImageSize(320, 115);  

			var width = size.Width;
			var height = size.Height;

			// Set the layout of the background image.
            AbsoluteLayout.SetLayoutFlags(imgbg, AbsoluteLayoutFlags.None);
            // Flags are None, so x, y, width and height are all absolute units, matching the size
            // worked out from the image ratio.
            AbsoluteLayout.SetLayoutBounds(imgbg, new Rectangle(pos.X, pos.Y, width, height));

			// Layout the description label.
            var lblDesc = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);

			// Set the layout of the description label.
            AbsoluteLayout.SetLayoutFlags(lblDesc, AbsoluteLayoutFlags.None);
            // The description label uses the same bounds as the background image, so the text is
            // drawn on top of it. VerticalTextAlignment.Center in SetLabels keeps the text centred
            // inside this band.
            AbsoluteLayout.SetLayoutBounds(lblDesc, new Rectangle(pos.X, pos.Y, width, height));


			// Each row below starts where the previous one ends, so pos.Y is a running total of
			// HeightRequest values. A row added or reordered here must also take its place in this
			// chain, or it overlaps its neighbour.
			pos.Y += height;
            var lineGroup1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup1); 
            // The height is read from HeightRequest, not from measuring the view, so this method
            // depends on the creating helpers having set it.
            height = lineGroup1.HeightRequest;

            // With WidthProportional the width of 1 means the full width of the parent, while x, y
            // and height stay absolute. Each row therefore needs a HeightRequest set when it is
            // created, or it adds nothing to pos.Y.
            AbsoluteLayout.SetLayoutFlags(lineGroup1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup1, new Rectangle(pos.X, pos.Y, 1, height));

			pos.Y += height;
            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1); 
            height = line1.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(pos.X, pos.Y, 1, height));

			pos.Y += height;
            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = line2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(pos.X, pos.Y, 1, height));
			
			pos.Y += height;
            var lineGroup2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup2); 
            height = lineGroup2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup2, new Rectangle(pos.X, pos.Y, 1, height));
			
			pos.Y += height;
            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3); 
            height = line3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(pos.X, pos.Y, 1, height));

			pos.Y += height;
            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4); 
            height = line4.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(pos.X, pos.Y, 1, height));

			pos.Y += height;
            var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5); 
            height = line5.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5, new Rectangle(pos.X, pos.Y, 1, height));
			
			pos.Y += height;
            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            height = line6.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6, new Rectangle(pos.X, pos.Y, 1, height));
			
			pos.Y += height;
            var lineGroup3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup3); 
            height = lineGroup3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup3, new Rectangle(pos.X, pos.Y, 1, height));

            // The two notes are set apart by 15 extra above each one. Example: a group ending at
            // 500 with a note of HeightRequest 40 puts the first note at 515 and the second at
            // 570.
            pos.Y += height + 15;
            var extraLine1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine1);
            height = extraLine1.HeightRequest;   

            AbsoluteLayout.SetLayoutFlags(extraLine1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(extraLine1, new Rectangle(pos.X, pos.Y, 1, height));

            pos.Y += height + 15;
            var extraLine2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine2);
            height = extraLine2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(extraLine2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(extraLine2, new Rectangle(pos.X, pos.Y, 1, height));   

			// Total height of the detail layout, which sets the scroll extent: bottom of the last
			// note plus 35 of bottom padding. Leaving this out, or making it smaller, cuts off the
			// last note.
			var y = pos.Y + height + 35;
			var detail = DetailLayouts().GetValueOrDefault(GuideCategoryPage.CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(detail, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(detail, new Rectangle(0, 0, 1, y));

			// Only the order matters here: SetLabels must run before this method and fill every
			// key, and this method can only run once per SetLabels call, since it clears the map
			// and a second layout pass would find nothing and throw on the first lookup.
			mDetailLabels = null;
		}
	}
}
