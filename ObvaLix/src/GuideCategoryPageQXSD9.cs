/*
 * Builds a one-category guide screen for a watch model: a watch image with six callout labels
 * placed around it, and three tappable rows below it that each open a further guide page.
 * InitializeView creates the content description and the view dictionary. SetLabels creates every
 * view, adds it to the WorldTime detail layout and stores it in that dictionary under a LabelId.
 * LayoutLabels looks each view up again, gives it absolute bounds, and then sets the dictionary to
 * null. The order matters: SetLabels needs the dictionary that InitializeView creates, and
 * LayoutLabels reads what SetLabels stored.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using static DORDARIO_Lib.Analytics;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class GuideCategoryPageQXSD9 : GuideCategoryPage
    {
        /// <summary>
        /// Categories() returns this list. It has one entry, WorldTime, and every view this page
        /// builds is added to that category's detail layout.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>()
        {
            CateId.WorldTime
        };
        private static readonly WatchView.WatchMode[] mWatchModes =
        {
            WatchView.WatchMode.GuideCate_WorldTime,
        };
        /// <summary>
        /// These are the keys of mDetailLabels. The six Top_ label ids map to callout labels and
        /// the three Top_Button ids map to the line buttons, so the layout code casts each value
        /// back to the matching type.
        /// </summary>
        public enum LabelId
        {
            Top_DisplaySwitching,
            Top_AzimuthMeasurement,
            Top_Connection,
            Top_ModeSwitching,
            Top_AltitudeMeasurement,
            Top_Light,
            Top_Button1,
            Top_Button2,
            Top_Button3,
        }
        /// <summary>
        /// The watch center is an absolute Y of 158. CalcWatchTopYpos subtracts half the height
        /// from the center; the layout passes a height of 0.0, so the top Y it gets is 158 - 0 / 2
        /// = 158.
        /// </summary>
        private readonly double WATCH_CENTER_ABSOLUTE_Y = 158.0;
        private double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY - (aHeight / 2.0);
        }
        /// <summary>
        /// Holds the views from SetLabels until LayoutLabels has placed them. It is null before
        /// InitializeView and again after LayoutLabels.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;
        public GuideCategoryPageQXSD9(ShowType show_type)
            :base(show_type)
        {
        }
        protected override List<CateId> Categories()
        {
            return mCategories;
        }
        protected override WatchView.WatchMode[] WatchModes()
        {
            return mWatchModes;
        }

        /// <summary>
        /// The detail area has a fixed height of 737. The lowest row starts at 566 and is 90 tall,
        /// so it ends at 656 and fits.
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 737;
        }

        /// <summary>
        /// This returns zero, as do the next three overrides for the bar column, the bar row and
        /// the category font size. The page has a single category.
        /// </summary>
        protected override double CategoryBarHeight()
        {
            return 0;
        }
        protected override int CategoryBarColumn()
        {
            return 0;
        }
        protected override int CategoryBarRow()
        {
            return 0;
        }

        protected override double CategoryFontSize()
        {
            return 0;
        }
        protected override void InitializeView()
        {
            // With only XProportional set, ImagePosX 0.5 is a fraction of the layout width, while
            // ImagePosY 0.0, ImageWidth and ImageHeight are absolute units.
            mGuideContent = new Dictionary<CateId, GuideContent>()
            {
                { CateId.WorldTime, new GuideContent() {CategoryName = "Top", ImageSourceName = "qx_sd9_guide_watch_base", ImagePosX = 0.5, ImagePosY = 0.0, ImageWidth = 320.0, ImageHeight = 362.0, LayoutFlags = AbsoluteLayoutFlags.XProportional } },
            };
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            SetGuideLabels_Top();
        }
        /// <summary>
        /// After this runs, mDetailLabels is null, so calling SetLabels or LayoutLabels again
        /// without a new InitializeView fails with a NullReferenceException.
        /// </summary>
        protected override void LayoutLabels()
        {
            LayoutGuideLabels_Top();
            // Index 0 is the only category in mCategories.
            SwitchCategorySelector(0);

            //解放を忘れないように
            mDetailLabels = null;
        }

        private void SetGuideLabels_Top()
        {
            // ラベル作成
            DordarioLabel tTopLabel1 = new DordarioLabel { Text = AppResources.guide_switch_display_2 };
            // All six labels share GuideLabelStyle and differ only in text and horizontal
            // alignment, which matches the side of the watch each one is placed on.
            tTopLabel1.AutomationId = "ATLabel_TopLabel1";
            tTopLabel1.Style = GuideStyle.GuideLabelStyle();
            tTopLabel1.HorizontalTextAlignment = TextAlignment.Start;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel1);

            DordarioLabel tTopLabel2 = new DordarioLabel { Text = AppResources.guide_heading_measurement };
            tTopLabel2.AutomationId = "ATLabel_TopLabel2";
            tTopLabel2.Style = GuideStyle.GuideLabelStyle();
            tTopLabel2.HorizontalTextAlignment = TextAlignment.Start;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel2);

            DordarioLabel tTopLabel3 = new DordarioLabel { Text = AppResources.guide_connect_press_and_hold_for_2_seconds };
            tTopLabel3.AutomationId = "ATLabel_TopLabel3";
            tTopLabel3.Style = GuideStyle.GuideLabelStyle();
            // This label gets a fixed width of 107 during layout, so End alignment keeps its
            // wrapped lines flush to the right edge of that box.
            tTopLabel3.HorizontalTextAlignment = TextAlignment.End;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel3);

            DordarioLabel tTopLabel4 = new DordarioLabel { Text = AppResources.guide_mode_switch };
            tTopLabel4.AutomationId = "ATLabel_TopLabel4";
            tTopLabel4.Style = GuideStyle.GuideLabelStyle();
            tTopLabel4.HorizontalTextAlignment = TextAlignment.Start;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel4);

            DordarioLabel tTopLabel5 = new DordarioLabel { Text = AppResources.guide_altitude_measurement };
            tTopLabel5.AutomationId = "ATLabel_TopLabel5";
            tTopLabel5.Style = GuideStyle.GuideLabelStyle();
            tTopLabel5.HorizontalTextAlignment = TextAlignment.Start;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel5);

            DordarioLabel tTopLabel6 = new DordarioLabel { Text = AppResources.guide_light };
            tTopLabel6.AutomationId = "ATLabel_TopLabel6";
            tTopLabel6.Style = GuideStyle.GuideLabelStyle();
            tTopLabel6.HorizontalTextAlignment = TextAlignment.Center;
            mDetailLayouts[CateId.WorldTime].Children.Add(tTopLabel6);

            // Each row takes the full content width. The lambda runs only when the row is clicked,
            // so the target page is created on demand and not while this page is being built.
            DordarioSettingLineButton tButton1 = CreateLineButton("qx_sd9_guide_image01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_log_data, "ATLabel_TitleLabel1", AppResources.guide_allows_you_to_log_altitude_and_position_information_during_activities, "ATLabel_DescriptionLabel1", () => {
                GuideToLogQXSD9 tShowPage = new GuideToLogQXSD9();
                Navigation.Push(tShowPage, true);
            });
            mDetailLayouts[CateId.WorldTime].Children.Add(tButton1);

            DordarioSettingLineButton tButton2 = CreateLineButton("qx_sd9_guide_image02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_return_to_registered_location, "ATLabel_TitleLabel2", AppResources.guide_after_registering_a_point_you_have_visited_this_function, "ATLabel_DescriptionLabel2", () => {
                var tShowPage = new GuideReturnRecordPlaceQXSD9();
                Navigation.Push(tShowPage, true);
            });
            mDetailLayouts[CateId.WorldTime].Children.Add(tButton2);

            DordarioSettingLineButton tButton3 = CreateLineButton("qx_sd9_guide_image03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_customizing_the_watch_settings, "ATLabel_TitleLabel3", AppResources.guide_the_mode_and_display_settings_can_be_customized, "ATLabel_DescriptionLabel3", () => {
                var tShowPage = new GuideCustomizeClockSettingsQXSD9();
                Navigation.Push(tShowPage, true);
            });
            mDetailLayouts[CateId.WorldTime].Children.Add(tButton3);

            // Dictionary.Add throws on a key that is already present, so this method can run only
            // once for each dictionary that InitializeView creates.
            mDetailLabels.Add(LabelId.Top_DisplaySwitching, tTopLabel1);
            mDetailLabels.Add(LabelId.Top_AzimuthMeasurement, tTopLabel2);
            mDetailLabels.Add(LabelId.Top_Connection, tTopLabel3);
            mDetailLabels.Add(LabelId.Top_ModeSwitching, tTopLabel4);
            mDetailLabels.Add(LabelId.Top_AltitudeMeasurement, tTopLabel5);
            mDetailLabels.Add(LabelId.Top_Light, tTopLabel6);
            mDetailLabels.Add(LabelId.Top_Button1, tButton1);
            mDetailLabels.Add(LabelId.Top_Button2, tButton2);
            mDetailLabels.Add(LabelId.Top_Button3, tButton3);
        }

        private void LayoutGuideLabels_Top()
        {
            // This service supplies each view's height for the width chosen here. The positioning
            // helpers need that size, together with the watch top Y and two offsets, to work out
            // the top-left corner.
            var tDepService = DependencyService.Get<IDependencyUtils>();
            double tWatchTopYpos = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 0.0);
            Point tPoint;

            // レイアウト調整
            DordarioLabel tTopLabel1 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_DisplaySwitching);
            double tWidth = GetWidth(tTopLabel1) + 2.0; // 計測誤差が出るため少しだけ増やす
            double tHeight1 = tDepService.GetHeight2(tTopLabel1, tWidth);
            // Labels 1, 2 and 4 use the same offsets (140, 134) and differ only in which corner
            // helper is called. Label 3 uses 140 and 165, and label 5 uses 124 and 123.
            tPoint = ToScreenPositonTopLeft(tWatchTopYpos, 140.0, 134.0, tWidth, tHeight1);
            // With flags None the X and Y in the bounds are absolute units, and AutoSize lets the
            // label take its own size.
            AbsoluteLayout.SetLayoutFlags(tTopLabel1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel1, new Rectangle(tPoint.X, tPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioLabel tTopLabel2 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_AzimuthMeasurement);
            double tWidth2 = GetWidth(tTopLabel2) + 1.0; // 計測誤差が出るため少しだけ増やす
            double tHeight2 = tDepService.GetHeight2(tTopLabel2, tWidth2);
            tPoint = ToScreenPositonTopRight(tWatchTopYpos, 140.0, 134.0, tWidth2, tHeight2);
            AbsoluteLayout.SetLayoutFlags(tTopLabel2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel2, new Rectangle(tPoint.X, tPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioLabel tTopLabel3 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_Connection);
            // The width of 107 is used both for measuring and in the bounds at the next step, so
            // the height that positions the label matches the width it wraps to. Labels 1, 2, 4
            // and 5 are measured at their own width and get AutoSize instead.
            double tWidth3 = 107.0;
            double tHeight3 = tDepService.GetHeight2(tTopLabel3, tWidth3);
            tPoint = ToScreenPositonBottomRight(tWatchTopYpos, 140.0, 165.0, tWidth3, tHeight3);
            AbsoluteLayout.SetLayoutFlags(tTopLabel3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel3, new Rectangle(tPoint.X, tPoint.Y, tWidth3, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioLabel tTopLabel4 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_ModeSwitching);
            double tWidth4 = GetWidth(tTopLabel4);
            double tHeight4 = tDepService.GetHeight2(tTopLabel4, tWidth4);
            tPoint = ToScreenPositonBottomLeft(tWatchTopYpos, 140.0, 134.0, tWidth4, tHeight4);
            AbsoluteLayout.SetLayoutFlags(tTopLabel4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel4, new Rectangle(tPoint.X, tPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioLabel tTopLabel5 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_AltitudeMeasurement);
            double tWidth5 = GetWidth(tTopLabel5);
            double tHeight5 = tDepService.GetHeight2(tTopLabel5, tWidth5);
            tPoint = ToScreenPositonBottomRight(tWatchTopYpos, 124.0, 123.0, tWidth5, tHeight5);
            AbsoluteLayout.SetLayoutFlags(tTopLabel5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel5, new Rectangle(tPoint.X, tPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioLabel tTopLabel6 = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_Light);
            double tWidth6 = 51.0;
            double tHeight6 = tDepService.GetHeight2(tTopLabel6, tWidth6);
            // The horizontal offset is half this label's fixed width: 51 / 2 = 25.5.
            tPoint = ToScreenPositonBottomLeft(tWatchTopYpos, tWidth6 / 2.0, 165.0, tWidth6, tHeight6);
            AbsoluteLayout.SetLayoutFlags(tTopLabel6, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tTopLabel6, new Rectangle(tPoint.X, tPoint.Y, tWidth6, AbsoluteLayout.AutoSize));

            // レイアウト調整
            DordarioSettingLineButton tButton1 = (DordarioSettingLineButton)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_Button1);
            // The rows are placed in a fixed column: Y 366, then 466, then 566. Each is 90 tall,
            // which leaves a 10 unit gap between them. tPoint is reused here, and because Point is
            // a struct, setting X and Y changes only this local.
            var tWidth10 = App.Model.Navigation.ContentsArea.Width;
            var tHeight10 = 90;
            tPoint.X = 0;
            tPoint.Y = 366;


            AbsoluteLayout.SetLayoutFlags(tButton1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tButton1, new Rectangle(tPoint.X, tPoint.Y, tWidth10, tHeight10));

            // レイアウト調整
            DordarioSettingLineButton tButton2 = (DordarioSettingLineButton)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_Button2);
            // This row's Y is 100 below the previous row's, so the rows must stay in this order.
            // Moving one would shift every row after it.
            var tWidth2x = App.Model.Navigation.ContentsArea.Width;
            var tHeight2x = 90;
            tPoint.X = 0;
            //To decide the distance
            tPoint.Y = tPoint.Y + 100;
            AbsoluteLayout.SetLayoutFlags(tButton2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tButton2, new Rectangle(tPoint.X, tPoint.Y, tWidth2x, tHeight2x));

            // レイアウト調整
            DordarioSettingLineButton tButton3 = (DordarioSettingLineButton)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.Top_Button3);
            var tWidth3x = App.Model.Navigation.ContentsArea.Width;
            var tHeight3x = 90;
            tPoint.X = 0;
            //To decide the distance
            tPoint.Y = tPoint.Y + 100;
            AbsoluteLayout.SetLayoutFlags(tButton3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(tButton3, new Rectangle(tPoint.X, tPoint.Y, tWidth3x, tHeight3x));

            // The WorldTime background is made visible only once all of its children have bounds.
            // If the key is missing, GetValueOrDefault returns null and the IsVisible assignment
            // throws.
            View tLayout2 = DictionaryExtensions.GetValueOrDefault<CateId, View>(mDetailBackground, CateId.WorldTime);
            tLayout2.IsVisible = true;
        }
        /// <summary>
        /// Builds a row: an image plus a vertical stack of a title and a description, with aClicked
        /// wired to the row's Clicked event.
        /// </summary>
        private DordarioSettingLineButton CreateLineButton(string aImage, double aWidth, string aTitle, string aTitleAutomationId, string aDescription, string aDescriptionAutomationId, Action aClicked)
        {
            // The text width is the row width minus the 85 left margin and the 15 right margin set
            // on the stack below. For example, a width of 375 gives 375 - 85 - 15 = 275, which is
            // the width each label's font size is fitted against.
            double tTextWidth = aWidth - 85 - 15;
            DordarioLabel tTitleLabel = new DordarioLabel { Text = aTitle };
            tTitleLabel.AutomationId = aTitleAutomationId;
            tTitleLabel.DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6;
            tTitleLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            tTitleLabel.FontSize = 13;
            GarrezoAppPage.GuideFitFontSize(tTitleLabel, tTextWidth, 2, 10.0, true);
            DordarioLabel tDescriptionLabel = new DordarioLabel { Text = aDescription };
            tDescriptionLabel.AutomationId = aDescriptionAutomationId;
            tDescriptionLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            tDescriptionLabel.FontSize = 12;
            tDescriptionLabel.LineSpacingExtra = 3;
            GarrezoAppPage.GuideFitFontSize(tDescriptionLabel, tTextWidth, 3, 9.0, true);

            // The 85-unit left margin keeps the text clear of the image added first to the row.
            StackLayout tContents = new StackLayout { Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.Start, Margin = new Thickness(85, 0, 15, 0), Spacing = 10};
            tContents.Children.Add(tTitleLabel);
            tContents.Children.Add(tDescriptionLabel);
            // PositionProportional with Y 0.5 centers the stack vertically in the row, X 0.0 puts
            // it at the left, and WidthProportional 1.0 gives it the full row width before the
            // margins.
            AbsoluteLayout.SetLayoutFlags(tContents, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(tContents, new Rectangle(0.0, 0.5, 1.0, AbsoluteLayout.AutoSize));

            DordarioSettingLineButton tButton = new DordarioSettingLineButton { HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(0, 0, 0, 0) };
            tButton.BackgroundColor = Color.FromRgb(32, 32, 32);
            tButton.Children.Add(new DordarioImage { Source = aImage });
            tButton.Children.Add(tContents);
            // The null-conditional call makes a row built with a null action do nothing when
            // tapped.
            tButton.Clicked += (s, a) => {
                aClicked?.Invoke();
            };
            return tButton;
        }

    }
}
