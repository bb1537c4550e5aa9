/*
 * Builds a one-category guide page made of a background image, a description label, five group
 * headers each followed by one illustrated step, and a closing note. InitializeView creates the
 * Detail entry and an empty view dictionary. SetLabels then adds every view to the Detail layout,
 * stores each one under a LabelId key and records the heights of the step views. LayoutLabels
 * reads those views and heights back to stack everything top to bottom, sets the final layout
 * height and then sets the dictionary to null. The calls must therefore run in the order
 * InitializeView, SetLabels, LayoutLabels.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    internal class GuideToLogQXMZ1 : GuideSubPage
    {
        #region Constant Variables
        /// <summary>
        /// Keys that carry the views created in SetLabels over to LayoutLabels, which looks each
        /// one up again to position it.
        /// </summary>
        private enum LabelId
        {
            ImgBackground,
            LblDescription,
            LblGroup1,
            Line1,
            LblGroup2,
            Line2,
            LblGroup3,
            Line3,
            LblGroup4,
            Line4,
            LblGroup5,
            Line5,
            Note1,
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Static, so every instance shares one list, and it holds only the Detail category.
        /// </summary>
        private static readonly System.Collections.Generic.List<CateId> mCategories = new System.Collections.Generic.List<CateId> { CateId.Detail };
        /// <summary>
        /// Filled by SetLabels and set to null at the end of LayoutLabels, so SetLabels needs
        /// InitializeView to have created a fresh dictionary before it runs.
        /// </summary>
        private System.Collections.Generic.Dictionary<LabelId, View> mDetailLabels = null;
        /// <summary>
        /// Height of the step view under each group header, taken from its HeightRequest in
        /// SetLabels. LayoutLabels uses it to decide how far down the next element starts.
        /// </summary>
        private double mHeightGroup1 = 0;
        private double mHeightGroup2 = 0;
        private double mHeightGroup3 = 0;
        private double mHeightGroup4 = 0;
        private double mHeightGroup5 = 0;
        /// <summary>
        /// Height of the closing note. Unlike the group heights it is only ever added to and never
        /// set back to 0 before the +=.
        /// </summary>
        private double mHeightNote = 0;
        #endregion

        #region UIView Settings
        protected override string ScreenNameForAnalytics => ScreenNameResources.guide_record_dive;
        public GuideToLogQXMZ1() { }
        protected override System.Collections.Generic.List<CateId> Categories() => mCategories;
        /// <summary>
        /// Returns 0 rather than a measured size, and the real content height is set on the Detail
        /// layout at the end of LayoutLabels.
        /// </summary>
        protected override double DetailViewHeight() => 0;
        /// <summary>
        /// Gives the Detail category empty placeholder values (no name, zero image position and
        /// size) and resets the view dictionary.
        /// </summary>
        protected override void InitializeView()
        {
            Title = AppResources.guide_record_dive;
            // Detail of each page
            mGuideContent = new System.Collections.Generic.Dictionary<CateId, GuideContent> {
                {
                    CateId.Detail,
                    new GuideContent {
                        CategoryName = "",
                        ImagePosX = 0,
                        ImagePosY = 0,
                        ImageWidth = 0,
                        ImageHeight = 0,
                        LayoutFlags = default(AbsoluteLayoutFlags)
                    }
                },
            };

            // A new dictionary is needed here because LayoutLabels leaves mDetailLabels as null
            // once it finishes.
            mDetailLabels = new System.Collections.Generic.Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            // The content-area width is passed to each helper that builds a group header or step
            // view.
            double currentWidth = App.Model.Navigation.ContentsArea.Width;
            var theme = App.Model.AppTheme();

            DordarioImage ctlImgBackground = new DordarioImage
            {
                Aspect = Aspect.AspectFit,
                FitSize = DordarioImage.FitSizeFlags.Fit,
                Source = "qx_mz1_guide_bg01",
            };
            // Views are added to the Detail layout in creation order, so later ones draw over
            // earlier ones where they overlap. The description label is later placed over this
            // image.
            mDetailLayouts[CateId.Detail].Children.Add(ctlImgBackground);

            // The text is two resource strings separated by a blank line ("{0}\n\n{1}").
            DordarioLabel ctlLblDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Margin = new Thickness(15, 0),
                VerticalTextAlignment = TextAlignment.Center,
                DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                FontSize = 12,
                LineSpacingExtra = 3,
                Text = string.Format("{0}\n\n{1}",
                    AppResources.guide_after_switching_the_watch_to_the_dive_mode_start_recording_the_diving_time_by_pressing_the_button_when_diving_starts,
                    AppResources.guide_if_you_connect_the_watch_to_a_smartphone_the_location_information_of_the_dive_measured_by_the_smartphone)
            };
            mDetailLayouts[CateId.Detail].Children.Add(ctlLblDescription);

            var ctlGroupDiving1 = CreateLineGroupForMZ1(currentWidth, AppResources.guide_enter_dive_mode, groupNo: "ATLabel_Group1");
            mDetailLayouts[CateId.Detail].Children.Add(ctlGroupDiving1);
            // Resetting to 0 before the += keeps a repeated SetLabels call from adding to a height
            // left over from an earlier run.
            mHeightGroup1 = 0;

            var line1 = CreateLineDescription("qx_mz1_guide01_img01", currentWidth, AppResources.guide_press_and_hold_the_lower_left_button_for_2_seconds_the_hour_and_minute_hands_move_to_the_12_oclock_position, detailNo: "ATLabel_Detail1");
            mHeightGroup1 += line1.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(line1);

            var ctlGroupDiving2 = CreateLineGroupForMZ1(currentWidth, AppResources.guide_start_measuring_dive_time_2, groupNo: "ATLabel_Group2");
            mDetailLayouts[CateId.Detail].Children.Add(ctlGroupDiving2);
            mHeightGroup2 = 0;

            var line2 = CreateLineDescription("qx_mz1_guide01_img02", currentWidth, AppResources.guide_briefly_press_the_lower_right_button_to_combine_the_minute_and_hour_hands, detailNo: "ATLabel_Detail2");
            mHeightGroup2 += line2.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(line2);

            var ctlGroupSurface = CreateLineGroupForMZ1(currentWidth, AppResources.guide_start_measuring_surface_rest_time_2, groupNo: "ATLabel_Group3");
            mDetailLayouts[CateId.Detail].Children.Add(ctlGroupSurface);
            mHeightGroup3 = 0;

            var line3 = CreateLineDescription("qx_mz1_guide01_img03", currentWidth, AppResources.guide_by_pressing_and_holding_the_lower_right_button_for_2_seconds_when_measuring_the_dive_time, detailNo: "ATLabel_Detail3");
            mHeightGroup3 += line3.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(line3);

            var ctlGroupDiving3 = CreateLineGroupForMZ1(currentWidth, AppResources.guide_start_dive_time_measurement_again, groupNo: "ATLabel_Group4");
            mDetailLayouts[CateId.Detail].Children.Add(ctlGroupDiving3);
            mHeightGroup4 = 0;

            var line4 = CreateLineDescription("qx_mz1_guide01_img04", currentWidth, AppResources.guide_by_briefly_pressing_the_lower_right_button_when_measuring_the_surface_rest_time, detailNo: "ATLabel_Detail4");
            mHeightGroup4 += line4.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(line4);

            var ctlGroupSurface2 = CreateLineGroupForMZ1(currentWidth, AppResources.guide_exit_dive_mode, groupNo: "ATLabel_Group5");
            mDetailLayouts[CateId.Detail].Children.Add(ctlGroupSurface2);
            mHeightGroup5 = 0;

            var line5 = CreateLineDescription("qx_mz1_guide01_img05", currentWidth, AppResources.guide_press_and_hold_the_lower_left_button_for_2_seconds_when_measuring_the_dive_time_or_surface_rest_time, detailNo: "ATLabel_Detail5");
            mHeightGroup5 += line5.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(line5);

            // This overload has no image argument and takes noteNo instead of detailNo.
            var Note1 = CreateLineDescription(currentWidth, AppResources.guide_the_diving_log_will_be_transferred_to_the_app_when_the_watch_and_smartphone_are_connected, noteNo: "ATLabel_Note1");
            mHeightNote += Note1.HeightRequest;
            mDetailLayouts[CateId.Detail].Children.Add(Note1);

            // For refarence view later
            mDetailLabels.Add(LabelId.ImgBackground, ctlImgBackground);
            mDetailLabels.Add(LabelId.LblDescription, ctlLblDescription);
            mDetailLabels.Add(LabelId.LblGroup1, ctlGroupDiving1);
            mDetailLabels.Add(LabelId.Line1, line1);
            mDetailLabels.Add(LabelId.LblGroup2, ctlGroupDiving2);
            mDetailLabels.Add(LabelId.Line2, line2);
            mDetailLabels.Add(LabelId.LblGroup3, ctlGroupSurface);
            mDetailLabels.Add(LabelId.Line3, line3);
            mDetailLabels.Add(LabelId.LblGroup4, ctlGroupDiving3);
            mDetailLabels.Add(LabelId.Line4, line4);
            mDetailLabels.Add(LabelId.LblGroup5, ctlGroupSurface2);
            mDetailLabels.Add(LabelId.Line5, line5);
            mDetailLabels.Add(LabelId.Note1, Note1);

        }

        /// <summary>
        /// Positions the views as a vertical stack. point.Y is where the current element starts and
        /// height is how far it reaches down. Before each element is placed, point.Y moves down by
        /// the previous element's height. For example, with an image height of 190, a header
        /// HeightRequest of 40 and mHeightGroup1 of 100, header 1 sits at Y=190, step 1 at 230, and
        /// header 2 at 230+100+15=345.
        /// </summary>
        protected override void LayoutLabels()
        {
            IDependencyUtils util = DependencyService.Get<IDependencyUtils>();
            double currentWidth = App.Model.Navigation.ContentsArea.Width;
            Point point = new Point(0, 0);
            double height = 0;
            // Image
            var ctlImgBackGround = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The image keeps a fixed pixel size (flags None) computed from a 320 by 190 base.
            // That height also sets where group 1 begins.
            Size size = CalcImageSize(320, 190);
            height = size.Height;
            AbsoluteLayout.SetLayoutFlags(ctlImgBackGround, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(ctlImgBackGround, new Rectangle(point.X, point.Y, size.Width, size.Height));

            // Label
            var ctlLblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            // WidthProportional with a width of 1 stretches the view across the whole parent
            // width, while X, Y and height stay absolute.
            AbsoluteLayout.SetLayoutFlags(ctlLblDescription, AbsoluteLayoutFlags.WidthProportional);
            // The label starts at the same point as the image and takes its height, so the text
            // lies over the image rather than below it.
            AbsoluteLayout.SetLayoutBounds(ctlLblDescription, new Rectangle(point.X, point.Y, 1, size.Height));

            // Group 1
            Layout ctlGroupDiving1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup1);
            point.Y += height;
            // Headers use their own HeightRequest both as their bounds height and as the distance
            // to the step below.
            height = ctlGroupDiving1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(ctlGroupDiving1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(ctlGroupDiving1, new Rectangle(point.X, point.Y, 1, height));

            // Line 1
            Layout line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            point.Y += height;
            height = mHeightGroup1;
            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            // The step is drawn with AutoSize height, but the next element's offset uses the
            // recorded mHeightGroup1. If the rendered height differs from that HeightRequest, the
            // following header moves no further to match.
            AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Group 2
            Layout ctlGroupDiving2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup2);
            // Adding 15 puts a gap between one step and the next group header.
            point.Y += height + 15;
            height = ctlGroupDiving2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(ctlGroupDiving2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(ctlGroupDiving2, new Rectangle(point.X, point.Y, 1, height));

            // Line 2
            Layout line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            point.Y += height;
            height = mHeightGroup2;
            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Group 3
            Layout ctlGroupDiving3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup3);
            point.Y += height + 15;
            height = ctlGroupDiving3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(ctlGroupDiving3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(ctlGroupDiving3, new Rectangle(point.X, point.Y, 1, height));

            // Line 3
            Layout line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            point.Y += height;
            height = mHeightGroup3;
            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Group 4
            Layout ctlGroupDiving4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup4);
            point.Y += height + 15;
            height = ctlGroupDiving4.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(ctlGroupDiving4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(ctlGroupDiving4, new Rectangle(point.X, point.Y, 1, height));

            // Line 4
            Layout line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            point.Y += height;
            height = mHeightGroup4;
            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Group 5
            Layout ctlGroupSurface = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup5);
            // This step moves point.Y by the previous height alone, with no 15 added.
            point.Y += height;
            height = ctlGroupSurface.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(ctlGroupSurface, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(ctlGroupSurface, new Rectangle(point.X, point.Y, 1, height));

            // Line 5
            Layout line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
            point.Y += height;
            height = mHeightGroup5;
            AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Note 1
            Layout note1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Note1);
            // The note is placed 15 below the bottom of step 5, and its own height comes from
            // mHeightNote.
            point.Y += height + 15;
            height = mHeightNote;
            AbsoluteLayout.SetLayoutFlags(note1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(note1, new Rectangle(point.X, point.Y, 1, AbsoluteLayout.AutoSize));

            // Apply last height for scroll view
            height += point.Y + 35;
            AbsoluteLayout layout = mDetailLayouts.GetValueOrDefault(CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.WidthProportional);
            // The Detail layout is given this height at full parent width, so the scrolling area
            // can reach the bottom of the note.
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, 1, height));
            // Dropping the dictionary ends the SetLabels/LayoutLabels pass. Any later pass must
            // begin with InitializeView.
            mDetailLabels = null;
        }
        #endregion
    }
}
