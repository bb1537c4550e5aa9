/*
 * Builds a scrolling guide page that explains how to record the current location on a watch and
 * how to change the GPS measurement interval. The page has a background image with a description
 * over it, then three sections. Each section is a header group followed by subtitles and
 * image-and-text rows, and one section adds a button that opens the interval settings page.
 * InitializeView sets the title, registers one Detail category and creates the mDetailLabels
 * dictionary. SetLabels then creates every view, adds it to the Detail layout and records it under
 * a LabelId. LayoutLabels reads the views back, stacks them down a running Y offset, sizes the
 * Detail layout to the total and drops the dictionary, so the three must run in that order.
 */
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;
using System;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    /// <summary>
    /// A guide sub page with a single Detail category whose children are all placed absolutely by
    /// LayoutLabels rather than by the layout's own measuring.
    /// </summary>
    sealed class GuideRecordLocationQXGX7 : GuideSubPage
    {
        /// <summary>
        /// Keys for mDetailLabels, one per view that LayoutLabels positions. The member order does
        /// not set the screen order: LblDescription comes before ImgBackground here, but the image
        /// is added and laid out first.
        /// </summary>
        public enum LabelId
        {
            LblDescription,
            ImgBackground,
            LineGroup1,
            SubTitle1,
            Line1,
            Line2,
            SubTitle2,
            Line3,
            Line4,
            LineGroup2,
            SubTitle3,
            Line5,
            SubTitle4,
            Line6,
            Line7,
            LineGroup3,
            LblAppSetting,
            BtnAppSetting,
            SubTitle5,
            Line8,
            Line9
        }

        /// <summary>
        /// Filled by SetLabels and read by LayoutLabels. Each stored value must be of the type
        /// LayoutLabels casts it to, for example BtnAppSetting must hold a GuideButton and the Line
        /// entries must hold Layout instances, or the cast throws InvalidCastException.
        /// </summary>
        Dictionary<LabelId, View> mDetailLabels = null;

        /// <summary>
        /// Categories returns this same static list instance for every page object, so changing its
        /// contents would change the categories of every GuideRecordLocationQXGX7 at once.
        /// </summary>
        static readonly List<CateId> mCategories =
            new List<CateId> { CateId.Detail };

        /// <summary>
        /// Overrides the name used for analytics for this page.
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            // Empty name means this page reports no screen name to analytics.
            get { return string.Empty; }
        }

        /// <summary>
        /// Does no work itself; the views are built later by InitializeView, SetLabels and
        /// LayoutLabels.
        /// </summary>
        public GuideRecordLocationQXGX7()
        {
        }

        /// <summary>
        /// Only Detail is listed, which is why every DetailLayouts() lookup in this class uses
        /// CateId.Detail.
        /// </summary>
        protected override List<CateId> Categories()
        {
            // The shared static list is returned, not a copy.
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            // Zero because the detail height is set by LayoutLabels from the accumulated
            // positions.
            return 0;
        }

        /// <summary>
        /// Sets the page title and the category content, then prepares the dictionary that
        /// SetLabels fills.
        /// </summary>
        protected override void InitializeView()
        {
            // The title reuses the same resource text as subTitle1 in the first section.
            Title = AppResources.guide_record_your_current_location;

            // The Detail entry has zero position and size and no layout flags. The picture
            // actually shown is a DordarioImage that SetLabels adds as a child and LayoutLabels
            // places.
            var contents = new Dictionary<CateId, GuideCategoryPage.GuideContent>
                {
                    { CateId.Detail, new GuideCategoryPage.GuideContent
                        {
                            ImageSourceName = "",
                            ImagePosX = 0,
                            ImagePosY = 0,
                            ImageWidth = 0,
                            ImageHeight = 0,
                            LayoutFlags = AbsoluteLayoutFlags.None
                        }
                    }
                };

            SetGuideContent(contents);

            // Created here and filled in SetLabels, so InitializeView must run before SetLabels.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// Creates the views in screen order, adds each to the Detail layout right away and then
        /// registers them all by LabelId. Children later in an AbsoluteLayout are drawn over
        /// earlier ones, so this add order also decides overlap.
        /// </summary>
        protected override void SetLabels()
        {
            // The background image is added before the description so that the description text is
            // drawn on top of it. LayoutLabels gives both the same top-left corner.
            var imgBackground = new DordarioImage
            {
                Source = "qx_gx7_guide_bg02"
            };

            // Every view in this method goes into the same Detail layout; the rows inside
            // CreateLineDescription2 are nested AbsoluteLayouts.
            DetailLayouts()[CateId.Detail].Children.Add(imgBackground);

            // 12 is only the starting size; LayoutLabels shrinks the font until the text fits
            // within six lines at the content width.
            var lblDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.by_using_the_gps_function_of_rangeman_you_can_record_your_current_location_depending,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // The description is added while mDetailLabels is still empty; it is registered at the
            // end of the method with the others.
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            // First section header, sized to the content area width; LayoutLabels reads its
            // HeightRequest to find where the next item begins.
            var lineGroup1 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_gx7_point_memory, "ATLabel_NavigationTitle1",
                AppResources.record_your_current_location_with_pinpoint, "ATLabel_NavigationDescription1");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup1);

            // subTitle1 is the only subtitle with zero top and bottom margin. LayoutLabels also
            // gives it a fixed width and a 45 high box instead of AutoSize.
            var subTitle1 = new DordarioLabel
            {
                AutomationId = "ATLabel_LineTitle1",
                Text = AppResources.guide_record_your_current_location,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15
            };
            DetailLayouts()[CateId.Detail].Children.Add(subTitle1);

            // Passing null for the description makes a title-only row, so its height is the
            // measured title plus 30, raised to 117 if smaller. The flags false and true give a
            // bottom separator only.
            var line1 = CreateLineDescription2("qx_gx7_guide02_img01", App.Model.Navigation.ContentsArea.Width,
                AppResources.select_point_memory_from_the_gps_menu, "ATLabel_Line1Title",
                null, null,
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line1);

            // line2 has both title and description, so its HeightRequest includes the
            // description's measured height plus the 10 gaps around it.
            var line2 = CreateLineDescription2("qx_gx7_guide02_img02", App.Model.Navigation.ContentsArea.Width,
                AppResources.when_navigation_is_in_progress, "ATLabel_Line2Title",
                AppResources.press_and_hold_the_crown_for_2_seconds, "ATLabel_Line2Description",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line2);

            var subTitle2 = new DordarioLabel
            {
                AutomationId = "ATLabel_LineTitle2",
                Text = AppResources.confirm_the_information_on_the_recorded_point,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 15, 15, 15),
                FontSize = 15
            };
            DetailLayouts()[CateId.Detail].Children.Add(subTitle2);

            // The numbered steps pass a number text with an image-style automation id, then the
            // instruction text with its own automation id.
            var line3 = CreateLineDescription("qx_gx7_guide02_img03", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1, "ATImage_Line3",
                AppResources.select_recall_from_the_gps_menu, "ATLabel_Line3",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line3);

            var line4 = CreateLineDescription("qx_gx7_guide02_img04", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2, "ATImage_Line4",
                AppResources.guide_select_point, "ATLabel_Line4",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line4);

            // Second section header, laid out 50 units below line4.
            var lineGroup2 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_activity_log, "ATLabel_NavigationTitle2",
                AppResources.continuously_measures_position_information_during_activity, "ATLabel_NavigationDescription2");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup2);

            var subTitle3 = new DordarioLabel
            {
                AutomationId = "ATLabel_LineTitle3",
                Text = AppResources.start_measuring_activity,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 15, 15, 15),
                FontSize = 15
            };
            DetailLayouts()[CateId.Detail].Children.Add(subTitle3);

            // line5 is built like line1 as a title-only row, but LayoutLabels places it with a
            // fixed height of 107.
            var line5 = CreateLineDescription2("qx_gx7_guide02_img05", App.Model.Navigation.ContentsArea.Width,
                AppResources.select_navigation_from_the_gps_menu, "ATLabel_Line5Title",
                null, null,
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line5);

            var subTitle4 = new DordarioLabel
            {
                AutomationId = "ATLabel_LineTitle4",
                Text = AppResources.guide_end_activity,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 15, 15, 15),
                FontSize = 15
            };
            DetailLayouts()[CateId.Detail].Children.Add(subTitle4);

            var line6 = CreateLineDescription("qx_gx7_guide02_img06", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1, "ATImage_Line6",
                AppResources.short_press_the_lower_right_button_to_display_the_navigation_menu, "ATLabel_Line6",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line6);

            var line7 = CreateLineDescription("qx_gx7_guide02_img07", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2, "ATImage_Line7",
                AppResources.guide_select_quit, "ATLabel_Line7",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line7);

            // Third section header; under it come the app-based setting, with label and button,
            // and then the watch-based steps.
            var lineGroup3 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width,
                AppResources.change_the_gps_measurement_interval, "ATLabel_NavigationTitle3",
                AppResources.by_changing_the_measurement_interval_you_can_adjust_the_time_that_can_be_measured, "ATLabel_NavigationDescription3");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup3);

            // MaxLines 1 keeps this label to a single line. LayoutLabels advances a fixed 45 past
            // it whatever its drawn height is.
            var lblAppSetting = new DordarioLabel
            {
                AutomationId = "ATLabel_AppSetting",
                Text = AppResources.set_using_the_app,
                FontSize = 15,
                Margin = new Thickness(15, 15, 15, 15),
                MaxLines = 1,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblAppSetting);

            // Pressing this button opens SettingsGPSMIPage through the page's Navigation.
            var btnAppSetting = new GuideButton()
            {
                AutomationId = "ATBtn_AppSetting",
                Text = AppResources.to_gps_measurement_interval_settings,
                FontSize = 12,
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(0xE3, 0x0b, 0x20),
            };
            // Each click pushes a new settings page instance.
            btnAppSetting.Clicked += (object sender, EventArgs args) =>
            {
                var page = new SettingsGPSMIPage();
                // The page is pushed at the moment of the click, so two quick clicks push two
                // pages.
                Navigation.Push(page);
            };
            // Enabled state is read once when the page is built; it does not follow later
            // connection changes from this code.
            btnAppSetting.IsEnabled = App.Model.IsConnected;
            DetailLayouts()[CateId.Detail].Children.Add(btnAppSetting);

            var subTitle5 = new DordarioLabel()
            {
                AutomationId = "ATLabel_LineTitle5",
                Text = AppResources.set_by_watch,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 15, 15, 15),
                FontSize = 15
            };
            // Fits the text to the content width minus the 15 left and 15 right margins, on one
            // line, before layout.
            GuideFitFontSize(subTitle5, App.Model.Navigation.ContentsArea.Width - 15 - 15, 1, 3, false);
            // Margin is set again after font fitting with the same value as the initializer.
            subTitle5.Margin = new Thickness(15, 15, 15, 15);
            DetailLayouts()[CateId.Detail].Children.Add(subTitle5);

            // line8 is the only row in this page built with the first boolean set to true. All the
            // other rows pass false there and true for the second flag.
            var line8 = CreateLineDescription("qx_gx7_guide02_img08", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1, "ATImage_Line8",
                AppResources.select_setting_from_the_gps_menu, "ATLabel_Line8",
                true, true);
            DetailLayouts()[CateId.Detail].Children.Add(line8);

            // Last row on the page; LayoutLabels adds its HeightRequest plus 35 to get the total
            // height of the Detail layout.
            var line9 = CreateLineDescription("qx_gx7_guide02_img09", App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2, "ATImage_Line9",
                AppResources.select_interval, "ATLabel_Line9",
                false, true);
            DetailLayouts()[CateId.Detail].Children.Add(line9);

            // Every LabelId must be registered here, because LayoutLabels casts each lookup and a
            // missing entry yields null and then a NullReferenceException.
            mDetailLabels.Add(LabelId.ImgBackground, imgBackground);
            // Dictionary.Add throws ArgumentException on a key that is already present. Calling
            // SetLabels twice without a new InitializeView in between therefore fails at the first
            // Add.
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LineGroup1, lineGroup1);
            mDetailLabels.Add(LabelId.SubTitle1, subTitle1);
            mDetailLabels.Add(LabelId.Line1, line1);
            mDetailLabels.Add(LabelId.Line2, line2);
            mDetailLabels.Add(LabelId.SubTitle2, subTitle2);
            mDetailLabels.Add(LabelId.Line3, line3);
            mDetailLabels.Add(LabelId.Line4, line4);
            mDetailLabels.Add(LabelId.LineGroup2, lineGroup2);
            mDetailLabels.Add(LabelId.SubTitle3, subTitle3);
            mDetailLabels.Add(LabelId.Line5, line5);
            mDetailLabels.Add(LabelId.SubTitle4, subTitle4);
            mDetailLabels.Add(LabelId.Line6, line6);
            mDetailLabels.Add(LabelId.Line7, line7);
            mDetailLabels.Add(LabelId.LineGroup3, lineGroup3);
            mDetailLabels.Add(LabelId.LblAppSetting, lblAppSetting);
            mDetailLabels.Add(LabelId.BtnAppSetting, btnAppSetting);
            mDetailLabels.Add(LabelId.SubTitle5, subTitle5);
            mDetailLabels.Add(LabelId.Line8, line8);
            mDetailLabels.Add(LabelId.Line9, line9);
        }

        /// <summary>
        /// Places every registered view in a single downward pass. X stays 0 throughout and
        /// nextPos.Y gathers the heights and gaps. Rows use WidthProportional with width 1, which
        /// spans the Detail layout's full width, and take their height from HeightRequest or a
        /// fixed value. For example, with an image height of 115 and lineGroup1 at 50, subTitle1
        /// starts at Y 165 and line1 at 165 + 30 = 195.
        /// </summary>
        protected override void LayoutLabels()
        {
            IDependencyUtils service =
               DependencyService.Get<IDependencyUtils>();
            // Only the Y coordinate of nextPos changes; each row's top is the sum of everything
            // placed above it.
            Point nextPos = new Point(0, 0);

            // add image
            var imgBackground = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);

            // CalcImageSize scales the 320x115 design size to the current screen; width and height
            // are reused as scratch variables for the following items.
            var size = CalcImageSize(320, 115);
            var width = size.Width;
            var height = size.Height;

            // With flags None, the rectangle is read in absolute units, so the width is the scaled
            // image width and not a fraction of the parent.
            AbsoluteLayout.SetLayoutFlags(imgBackground,
                AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgBackground,
                new Rectangle(nextPos.X, nextPos.Y, width, height));

            // add description
            var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            // The description spans the whole content area width and not just the image's scaled
            // width.
            width = App.Model.Navigation.ContentsArea.Width;
            // Shrinks the description font until it fits in at most 6 lines at the full content
            // width, so the fixed image height is not overrun.
            GuideFitFontSize(lblDescription, width, 6, 1, false);

            AbsoluteLayout.SetLayoutFlags(lblDescription,
                AbsoluteLayoutFlags.None);
            // Same top-left corner and height as the image, so with center vertical alignment the
            // text sits in the middle of the image band.
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(nextPos.X, nextPos.Y, width, height));

            // Advance by the image height computed from the 320x115 ratio, so the description must
            // fit inside that height after font fitting.
            nextPos.Y += height;

            // add lineGroup1
            var lineGroup1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup1);
            // This relies on the group having its HeightRequest set when it was created; the
            // Xamarin.Forms default of -1 would pull the next item up by one unit.
            height = lineGroup1.HeightRequest;

            // WidthProportional with width 1 stretches the group to the Detail layout's width,
            // while the height stays absolute.
            AbsoluteLayout.SetLayoutFlags(lineGroup1,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup1, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // add section 1
            var subTitle1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle1);
            // subTitle1 is the only subtitle given flags None, the absolute content width and a
            // fixed 45 height; the later subtitles use proportional width and AutoSize height.
            width = App.Model.Navigation.ContentsArea.Width;
            height = 45;
            // Fitted to one line at the full content width, with no allowance for the 15 side
            // margins.
            GuideFitFontSize(subTitle1, App.Model.Navigation.ContentsArea.Width, 1, 1, false);
            AbsoluteLayout.SetLayoutFlags(subTitle1,
                AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(subTitle1, new Rectangle(nextPos.X, nextPos.Y, width, height));

            // Subtitle rows are given 45 or 60 units but the next row starts 15 earlier, because
            // the following line layout adds its own 15 top padding.
            nextPos.Y += (height - 15);

            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            // Rows built by CreateLineDescription2 report title, description, padding and
            // separators in HeightRequest, so placing by it leaves no gap or overlap.
            height = line1.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line1,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // line1 and line2 sit directly one after the other, so the bottom separator of line1
            // touches the top of line2.
            nextPos.Y += height;

            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = line2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line2,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // The extra 15 here and after line5 and the button spaces the next subtitle; changing
            // it shifts every item below, since positions are cumulative.
            nextPos.Y += (height + 15);

            // subtitle2
            var subTitle2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle2);
            // 60 less the 15 subtracted below gives a net advance of 45, the same step as the
            // 45-high subtitles.
            height = 60;

            AbsoluteLayout.SetLayoutFlags(subTitle2,
                AbsoluteLayoutFlags.WidthProportional);
            // Subtitles use AutoSize for height while nextPos advances by the fixed height, so a
            // subtitle taller than 60 would overlap the next row.
            AbsoluteLayout.SetLayoutBounds(subTitle2, new Rectangle(nextPos.X, nextPos.Y, 1, AbsoluteLayout.AutoSize));

            nextPos.Y += (height - 15);

            // line3
            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            // The numbered rows are spaced only by their own HeightRequest, with no extra gap
            // between step 1 and step 2.
            height = line3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line3,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // line 4
            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            height = line4.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line4,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // The 50 gap separates one guide section from the next line group header.
            nextPos.Y += (height + 50);

            // LineGroup2
            var lineGroup2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup2);
            // Header height again comes from HeightRequest, as for lineGroup1.
            height = lineGroup2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup2,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup2, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // SubTitle3
            var subTitle3 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle3);
            // Same 60 minus 15 rule as subTitle2.
            height = 60;

            AbsoluteLayout.SetLayoutFlags(subTitle3,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(subTitle3, new Rectangle(nextPos.X, nextPos.Y, 1, AbsoluteLayout.AutoSize));

            nextPos.Y += (height - 15);

            // line5
            var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
            // line5 is placed with a fixed 107 rather than its HeightRequest;
            // CreateLineDescription2 sets HeightRequest to at least 117 plus any separator, so the
            // row is clipped or overlapped by 10 or more units.
            height = 107;

            AbsoluteLayout.SetLayoutFlags(line5,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // After line5, Y advances by 107 + 15 = 122, whatever the row's real HeightRequest is.
            nextPos.Y += (height + 15);

            // SubTitle4
            var subTitle4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle4);
            // Same 60 minus 15 rule as subTitle2 and subTitle3.
            height = 60;

            AbsoluteLayout.SetLayoutFlags(subTitle4,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(subTitle4, new Rectangle(nextPos.X, nextPos.Y, 1, AbsoluteLayout.AutoSize));

            nextPos.Y += (height - 15);

            // line6 
            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            // line6 and line7 are the two numbered steps for ending an activity.
            height = line6.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line6,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // line7
            var line7 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line7);
            height = line7.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line7,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line7, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // Same 50 section gap as after line4, this time before the third header.
            nextPos.Y += (height + 50);

            // lineGroup3
            var lineGroup3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup3);
            height = lineGroup3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup3,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup3, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // lblAppSetting
            var lblAppSetting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblAppSetting);
            // The label box is AutoSize but Y moves a fixed 45, with no 15 subtracted because the
            // button below has no top padding of its own.
            height = 45;

            AbsoluteLayout.SetLayoutFlags(lblAppSetting,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblAppSetting, new Rectangle(nextPos.X, nextPos.Y, 1, AbsoluteLayout.AutoSize));

            nextPos.Y += height;

            // btnAppSetting
            var btnAppSetting = (GuideButton)mDetailLabels.GetValueOrDefault(LabelId.BtnAppSetting);
            // Fixed 40 high and full width; the 15 side margins set in SetLabels inset the drawn
            // button.
            height = 40;

            AbsoluteLayout.SetLayoutFlags(btnAppSetting,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(btnAppSetting, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += (height + 15);

            // SubTitle5
            var subTitle5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle5);
            // 45 here gives the same net advance as the 60 minus 15 used for the earlier
            // subtitles.
            height = 45;

            AbsoluteLayout.SetLayoutFlags(subTitle5,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(subTitle5, new Rectangle(nextPos.X, nextPos.Y, 1, AbsoluteLayout.AutoSize));

            nextPos.Y += height;

            // line8
            var line8 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line8);
            // line8's HeightRequest includes both of its separators when its builder adds 0.5 for
            // each, as CreateLineDescription2 does.
            height = line8.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line8,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line8, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            nextPos.Y += height;

            // line9
            var line9 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line9);
            // The height read here is used twice: once for line9's bounds and once in the total
            // below.
            height = line9.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line9,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line9, new Rectangle(nextPos.X, nextPos.Y, 1, height));

            // calc total height
            double totalHeight = nextPos.Y + height + 35;

            // layout
            var detailLayout =
                DetailLayouts().GetValueOrDefault(CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(detailLayout,
                AbsoluteLayoutFlags.WidthProportional);
            // The detail layout height must cover every child, since children are positioned
            // absolutely and do not size the parent.
            AbsoluteLayout.SetLayoutBounds(detailLayout, new Rectangle(0, 0, 1, totalHeight));

            // clean up 
            mDetailLabels = null;
        }
        /// <summary>
        /// Builds one guide row: a 120x87 image at the left and text starting at x 130, with the
        /// row height growing with the text but never below 117.
        /// </summary>
        Layout CreateLineDescription2(string aImage,
            double aLineWidth,
            string aTitle, string aTitleAutomationId,
            string aDescription, string aDescriptionAutomationId,
            bool beginSeparator, bool endSeparator)
        {
            // The service measures label heights for a given width through GetHeight2, and each
            // row's height is built from those measurements.
            IDependencyUtils service =
               DependencyService.Get<IDependencyUtils>();
            // Vertical offset inside the row; it ends as the row's height before the 117 minimum
            // and the separators are applied.
            double nextPos = 0;

            // create title
            var labelWidth = aLineWidth - 130.0 - 15.0;
            // The text column starts at x 130 and is the row width less 130 and a 15 right margin;
            // for example, 360 gives 215. The title's 15 top margin lines its first line up with
            // the image top at y 15.
            var lblTitle = new DordarioLabel()
            {
                Text = aTitle,
                AutomationId = aTitleAutomationId,
                Margin = new Thickness(0, 15, 0, 0),
                FontSize = 12,
                LineSpacingExtra = 3
            };

            AbsoluteLayout.SetLayoutFlags(lblTitle,
                AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblTitle,
                new Rectangle(130, 0, labelWidth, AbsoluteLayout.AutoSize));

            // The measured title height plus its 15 top margin gives where the description, if
            // any, begins.
            nextPos = service.GetHeight2(lblTitle, labelWidth) + 15;

            // The image path comes straight from the caller as the Source text.
            var image = new DordarioImage
            {
                Source = aImage
            };
            AbsoluteLayout.SetLayoutFlags(image,
                AbsoluteLayoutFlags.None);
            // Fixed 120x87 at y 15, which leaves a 10-unit gap before the text column at x 130.
            AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 15, 120, 87));

            // create line layout
            var lineLayout = new AbsoluteLayout();
            // The image is added before the title, so where they overlap the title is drawn on
            // top.
            lineLayout.Children.Add(image);
            lineLayout.Children.Add(lblTitle);

            // Null description means a title-only row; its height is then title plus 30, raised to
            // 117 if shorter.
            if (aDescription != null)
            {
                // A 10-unit gap between the bottom of the title and the top of the description.
                nextPos += 10;
                var lblDescription = new DordarioLabel()
                {
                    Text = aDescription,
                    AutomationId = aDescriptionAutomationId,
                    FontSize = 12,
                    LineSpacingExtra = 3
                };
                AbsoluteLayout.SetLayoutFlags(lblDescription,
                    AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(lblDescription,
                    new Rectangle(130, nextPos, labelWidth, AbsoluteLayout.AutoSize));

                lineLayout.Children.Add(lblDescription);

                // The description is measured at the full row width although it is laid out at
                // labelWidth, so the measured height can be smaller than the drawn one.
                nextPos += (service.GetHeight2(lblDescription, aLineWidth) + 10);
            }

            // Bottom padding. For example, a title measuring 34 with a description measuring 40
            // gives 34+15+10+40+10+15 = 124, above the 117 minimum. A title-only row with the same
            // title gives 34+15+15 = 64 and is raised to 117.
            nextPos += 15;
            // 117 is the 87 image height plus 15 above and 15 below, so the image always fits even
            // with short text.
            lineLayout.HeightRequest = Math.Max(nextPos, 117);

            // A proportional Y of 0 puts the 0.5-high full-width separator at the top edge.
            // HeightRequest grows by 0.5 so that layouts reading it include the line.
            if (beginSeparator)
            {
                var separator = new DordarioSeparator() { BackgroundColor = Color.FromRgb(68, 68, 68) };
                AbsoluteLayout.SetLayoutFlags(separator,
                    AbsoluteLayoutFlags.PositionProportional |
                    AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(separator,
                    new Rectangle(0, 0, 1, .5));
                lineLayout.Children.Add(separator);
                lineLayout.HeightRequest += 0.5;
            }

            // A proportional Y of 1 puts the separator flush with the bottom edge of the row,
            // because proportional positioning accounts for the child's own height.
            if (endSeparator)
            {
                var separator = new DordarioSeparator() { BackgroundColor = Color.FromRgb(68, 68, 68) };
                AbsoluteLayout.SetLayoutFlags(separator,
                    AbsoluteLayoutFlags.PositionProportional |
                    AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(separator,
                    new Rectangle(0, 1, 1, .5));
                lineLayout.Children.Add(separator);
                lineLayout.HeightRequest += 0.5;
            }

            // The caller places the row; the final HeightRequest is the height LayoutLabels reads
            // for line1 and line2.
            return lineLayout;
        }
    }
}
