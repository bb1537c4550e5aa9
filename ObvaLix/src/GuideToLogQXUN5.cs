/*
 * Builds a single-category guide page: a background image with a description laid over it, two
 * section headers, seven numbered picture rows and two text-only rows, stacked top to bottom in
 * the Detail layout. InitializeView registers an image-less Detail content entry and creates
 * mDetailLabels. SetLabels creates every view, adds it to the Detail layout and records it in
 * mDetailLabels by LabelId. LayoutLabels reads the views back, places each at a running Y offset
 * and sizes the Detail layout to the total. The code needs that order each time: LayoutLabels sets
 * mDetailLabels to null when it finishes, so it cannot run again until the dictionary is rebuilt
 * and refilled.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class GuideToLogQXUN5 : GuideSubPage
    {
        /// <summary>
        /// The only category this page shows. It is static and shared by every instance, and
        /// Categories hands out this same list object rather than a copy.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId> {
            GuideCategoryPage.CateId.Detail
        };

        //変数の宣言
        private Dictionary<LabelId, View> mDetailLabels;
        private readonly BLEManager mBLEManager = BLEManager.Instance;
        /// <summary>
        /// Keys for the views that SetLabels records and LayoutLabels reads back. Each key is added
        /// exactly once per fill, because Dictionary.Add throws ArgumentException on a duplicate
        /// key.
        /// </summary>
        public enum LabelId
        {
            LblDescription,
            ImgBackground,
            LblNavigation1,
            LblNavigation2,
            Line1,
            Line2,
            Line3,
            Line4,
            Line5,
            Line6,
            Line7,
            Line8,
            Line9
        }

        protected override string ScreenNameForAnalytics => string.Empty;

        public GuideToLogQXUN5()
        {
        }

        /// <summary>
        /// Returns the shared static list itself, so any change made to the returned list is seen
        /// by every instance of this page.
        /// </summary>
        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// 詳細エリアの高さを返す
        /// </summary>
        protected override double DetailViewHeight()
        {
            // Returns 0 rather than a fixed height. LayoutLabels instead sums the stacked rows and
            // writes the total into the Detail layout's bounds.
            return 0;
        }

        /// <summary>
        /// 各コンポーネントを生成する。
        /// </summary>
        protected override void InitializeView()
        {
            Title = AppResources.guide_log_data;

            // The Detail entry has an empty image name and zero position, size and flags, so the
            // category carries no picture of its own. The visible background is added as a child
            // in SetLabels.
            var guideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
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
                        LayoutFlags = 0
                    }
                },
            };
            SetGuideContent(guideContent);
            // Created fresh here so that SetLabels can fill it. LayoutLabels later sets the field
            // to null, so this line must run again before another SetLabels and LayoutLabels pass.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            // 背景画像
            var image = new DordarioImage
            {
                Source = (ImageSource)"qx_un5_guide_bg01"
            };
            // The image is added before any other child. In an AbsoluteLayout, later children draw
            // on top, so this keeps the description readable above the picture.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(image);

            var labelDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.guide_mission_log_an_activity_log_can_be_created_with_altitude_information,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0), // 中央寄せにしたいがレイアウト上どうしても難しいため15pt空けておく
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3,
                VerticalTextAlignment = TextAlignment.Center
            };
            // LayoutLabels gives this label the same rectangle as the background image, so the
            // text sits inside the picture and is not placed below it.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(labelDescription);

            //▲>START▲
            var labelNavigation1 = CreateLineGroupUN5(App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_starting_a_mission_log,
                "ATLabel_NavigationLabel1",
                null,
                null);
            // Start header. The row is a Layout whose HeightRequest is read in LayoutLabels to
            // advance the Y offset.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(labelNavigation1);

            //Line①
            var line1 = CreateLineDescription("qx_un5_guide01_img01",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1,
                "ATImage_Line1",
                AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode,
                "ATLabel_Line1",
                true,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line1);

            //Line②
            var line2 = CreateLineDescription("qx_un5_guide01_img02",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2,
                "ATImage_Line2",
                AppResources.guide_press_and_hold_for_5_seconds_starts_a_mission_log,
                "ATLabel_Line2",
                false,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line2);

            //Line③
            var line3 = CreateLineDescription("qx_un5_guide01_img03",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_3,
                "ATImage_Line3",
                AppResources.guide_when_starting_measurements_the_log_mark_flashes,
                "ATLabel_Line3",
                false,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line3);

            //Line④
            var line4 = CreateLineDescription("qx_un5_guide01_img04",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_4,
                "ATImage_Line4",
                AppResources.guide_after_2_seconds_it_switches_to_the_altitude_measurement_display,
                "ATLabel_Line4",
                false,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line4);

            //▲>STOP▲
            var labelNavigation2 = CreateLineGroupUN5(App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_stopping_a_mission_log,
                "ATLabel_NavigationLabel2",
                null,
                null);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(labelNavigation2);

            //Line⑤
            var line5 = CreateLineDescription("qx_un5_guide01_img07",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1,
                "ATImage_Line5",
                AppResources.guide_the_log_closes_if_the_button_is_pressed_for_5_seconds,
                "ATLabel_Line5",
                false,
                true);
            // The stop section restarts its numbering at guide_number_1. Each row still has its
            // own LabelId and automation id, so none of them collide.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line5);

            //Line⑥
            var line6 = CreateLineDescription("qx_un5_guide01_img05",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2,
                "ATImage_Line6",
                AppResources.guide_when_measurements_are_stopped_the_log_mark_disappears,
                "ATLabel_Line6",
                false,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line6);

            //Line⑦
            var line7 = CreateLineDescription("qx_un5_guide01_img06",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_3,
                "ATImage_Line7",
                AppResources.guide_initiates_the_process_of_connecting_to_your_smartphone_and_switches,
                "ATLabel_Line7",
                false,
                true);
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line7);

            //Line⑧
            var line8 = CreateLineDescription2(AppResources.guide_the_watch_and_smartphone_must_be_close,
                "ATLabel_Line8");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line8);

            //Line⑨
            var line9 = CreateLineDescription2(AppResources.guide_turn_the_positioning_information_service_of_the_smartphone_on,
                "ATLabel_Line9");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line9);

            // Views are registered only after all of them have been added to the layout.
            // LayoutLabels casts each entry back to DordarioImage, DordarioLabel or Layout, so
            // every key must hold a view of that type.
            mDetailLabels.Add(LabelId.ImgBackground, image);
            mDetailLabels.Add(LabelId.LblDescription, labelDescription);
            mDetailLabels.Add(LabelId.LblNavigation1, labelNavigation1);
            mDetailLabels.Add(LabelId.LblNavigation2, labelNavigation2);
            mDetailLabels.Add(LabelId.Line1, line1);
            mDetailLabels.Add(LabelId.Line2, line2);
            mDetailLabels.Add(LabelId.Line3, line3);
            mDetailLabels.Add(LabelId.Line4, line4);
            mDetailLabels.Add(LabelId.Line5, line5);
            mDetailLabels.Add(LabelId.Line6, line6);
            mDetailLabels.Add(LabelId.Line7, line7);
            mDetailLabels.Add(LabelId.Line8, line8);
            mDetailLabels.Add(LabelId.Line9, line9);
        }

        protected override void LayoutLabels()
        {
            var util = DependencyService.Get<IDependencyUtils>();

            // レイアウト時に使用する変数
            var pos = new Point(0, 0);
            double width;
            double height;

            // 背景画像
            var image = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The size returned for a 320×115 base becomes the one box shared by the image and the
            // description. Only its height moves the Y offset.
            var size = CalcImageSize(320.0, 115.0);
            width = size.Width;
            height = size.Height;
            AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(image, new Rectangle(pos.X, pos.Y, width, height));

            var labelDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(labelDescription, AbsoluteLayoutFlags.None);
            // This uses the same pos as the image, so the two overlap exactly. pos.Y advances
            // once, by the image height, for both of them.
            AbsoluteLayout.SetLayoutBounds(labelDescription, new Rectangle(pos.X, pos.Y, width, height));
            pos.Y += height;

            //▲>START▲
            var labelNavigation1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation1);
            // Each row uses its own HeightRequest. The WidthProportional flag with width 1
            // stretches it across the full parent width. For example, with a 115-high background
            // and a 40-high header, Line1 starts at Y = 155.
            height = labelNavigation1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(labelNavigation1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(labelNavigation1, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line1
            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            height = line1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line2
            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = line2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line3
            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            height = line3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line4
            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            height = line4.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //▲>STOP▲
            var labelNavigation2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation2);
            // The stop header's bounds use AutoSize for height, but the offset always advances by
            // a fixed 60. Line5 therefore starts 60 below this header whatever height it renders
            // at.
            height = 60;
            AbsoluteLayout.SetLayoutFlags(labelNavigation2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(labelNavigation2, new Rectangle(pos.X, pos.Y, 1, AbsoluteLayout.AutoSize));
            pos.Y += height;

            //Line5
            var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
            height = line5.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line6
            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            height = line6.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6, new Rectangle(pos.X, pos.Y, 1, height));
            pos.Y += height;

            //Line7
            var line7 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line7);
            height = line7.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line7, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line7, new Rectangle(pos.X, pos.Y, 1, height));
            // Adds a 15-unit gap after Line7, separating the picture rows from the text-only rows.
            pos.Y += height + 15;

            //Line8
            var line8 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line8);
            height = line8.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line8, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line8, new Rectangle(pos.X, pos.Y, 1, height));
            // The same 15-unit gap separates Line8 from Line9.
            pos.Y += height + 15;

            //Line9
            var line9 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line9);
            height = line9.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line9, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line9, new Rectangle(pos.X, pos.Y, 1, height));

            const double BOTTOM_MARGIN = 35.0;
            // pos.Y was not advanced after Line9, so its height is added here along with the
            // bottom margin. For example, pos.Y = 900 and a Line9 height of 40 give 900 + 40 + 35
            // = 975.
            var detailHeight = pos.Y + height + BOTTOM_MARGIN;

            var detailLayout = DetailLayouts().GetValueOrDefault(GuideCategoryPage.CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(detailLayout, AbsoluteLayoutFlags.WidthProportional);
            // Stretches the Detail layout across the full parent width and sets its height to the
            // computed total, so the page's height follows the content.
            AbsoluteLayout.SetLayoutBounds(detailLayout, new Rectangle(0, 0, 1, detailHeight));

            // Drops the view references once placement is done. A second LayoutLabels call without
            // a refill would pass null to GetValueOrDefault, which throws ArgumentNullException.
            mDetailLabels = null;
        }

        /// <summary>
        /// 文言のみの行を作成する
        /// </summary>
        /// <param name="aDescription">文言</param>
        /// <param name="aDescriptionAutomationId">aDescriptionAutomationId</param>
        /// <returns>Layout</returns>
        public static Layout CreateLineDescription2(string aDescription, string aDescriptionAutomationId)
        {
            // Only used below to measure the label's height for the row.
            var util = DependencyService.Get<IDependencyUtils>();

            var labelLayout = new AbsoluteLayout();

            //文言を追加する。
            var label = new DordarioLabel
            {
                Text = aDescription,
                AutomationId = aDescriptionAutomationId,
                FontSize = 12,
                TextColor = Color.White,
                Margin = new Thickness(15, 0, 15, 0), // 中央寄せにしたいがレイアウト上どうしても難しいため15pt空けておく
            };
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
            // Places the label at the row's top-left and lets it size itself. Its 15-unit side
            // margins give the same inset as the description text.
            AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            labelLayout.Children.Add(label);

            //AbsoluteLayoutの高さを設定する。
            var x = App.Model.Navigation.ContentsArea.Width;
            // Measures the label against the current content-area width, which is read when this
            // method is called. The result becomes the row's HeightRequest, the value LayoutLabels
            // uses to place the row and advance past it.
            var height = util.GetHeight2(label, x);
            labelLayout.HeightRequest = height;

            return labelLayout;
        }
    }
}
