/*
 * Builds a scrolling guide page that explains, step by step, how to start and stop a log, using a
 * single Detail category. InitializeView sets the title, registers an empty-image content block
 * for Detail and creates mDetailLabels. SetLabels then builds every element, adds each to the
 * Detail layout and records it in mDetailLabels under a LabelId. LayoutLabels reads them back by
 * key, stacks them top to bottom by accumulating a Y offset, sizes the Detail layout to the total,
 * and clears the dictionary. Because of that shared dictionary, the code needs the three steps to
 * run in that order.
 */
using System.Collections.Generic;
using DORDARIO_Lib;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    // ガイドページ > ログを記録するページの QXSD9 版クラス
    internal sealed class GuideToLogQXSD9 : GuideSubPage
    {
        private readonly BLEManager mBLEManager = BLEManager.Instance;

        //---------------------------------------------------
        // 初期化
        //---------------------------------------------------

        // コンストラクタ
        public GuideToLogQXSD9()
        {
        }

        /// <summary>
        /// Static and shared by every instance. Categories hands out this same list object, so a
        /// caller that mutates it changes the categories for all pages of this type.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories =
            new List<GuideCategoryPage.CateId>() {
                GuideCategoryPage.CateId.Detail,
            };

        // 使用するカテゴリページの Id を指定します
        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        // 詳細ビューの高さを返します
        protected override double DetailViewHeight()
        {
            // The Detail layout's height is not taken from here; LayoutLabels sets it from the
            // stacked rows at its end.
            return 0;
        }

        // 画面表示開始前の初期化処理を行います
        protected override void InitializeView()
        {
            Title = AppResources.guide_log_data;

            // コンテンツの値を定義します
            var contents = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>() {
                { GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent() {
                        ImageSourceName = "",
                        ImagePosX = 0,
                        ImagePosY = 0,
                        ImageWidth = 0,
                        ImageHeight = 0,
                        LayoutFlags = 0
                    }},
            };
            // The Detail entry has an empty image name and all-zero position, size and flags, so
            // the category supplies no image of its own; the background image is added as a child
            // in SetLabels instead.
            SetGuideContent(contents);

            // A fresh dictionary is needed before every SetLabels call: SetLabels uses Add, which
            // throws on a duplicate key, and LayoutLabels leaves this field null when it finishes.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        // 部品の設定を行います
        protected override void SetLabels()
        {
            // 背景画像
            var imgBackground = new DordarioImage() {
                Source = "qx_sd9_guide_bg01"
            };
            // Added as the first child so that the later children, including the description label
            // placed over it, are drawn on top of it.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgBackground);

            // このページの説明
            var lblDescription = new DordarioLabel {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.guide_mission_log_an_activity_log_can_be_created_with_altitude_information,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3,
                VerticalTextAlignment = TextAlignment.Center,
            };
            // LayoutLabels gives this label the same rectangle as the background, so the text sits
            // inside the image area rather than below it.
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lblDescription);

            // ログを記録を開始するを計測する
            var lblNavigation1 = CreateLineGroupSD9(
                App.Model.Navigation.ContentsArea.Width, AppResources.guide_starting_a_mission_log,
                "ATLabel_NavigationLabel1");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lblNavigation1);

            // Each step row takes an image name, the contents-area width, a step number, the
            // automation ids of image and text, the step text and two play flags. Only this first
            // row passes true for the first flag; the others all pass false.
            var line1 = CreateLineDescription(
                "qx_sd9_guide01_img01",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1,
                "ATImage_Line1",
                AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode,
                "ATLabel_Line1",
                true, // 画像がグラデーション「前」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line1);
            var line2 = CreateLineDescription(
                "qx_sd9_guide01_img02",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2,
                "ATImage_Line2",
                AppResources.guide_press_and_hold_for_5_seconds_starts_a_mission_log,
                "ATLabel_Line2",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line2);
            var line3 = CreateLineDescription(
                "qx_sd9_guide01_img03",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_3,
                "ATImage_Line3",
                AppResources.guide_when_starting_measurements_the_log_mark_flashes,
                "ATLabel_Line3",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line3);
            var line4 = CreateLineDescription(
                "qx_sd9_guide01_img04",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_4,
                "ATImage_Line4",
                AppResources.guide_after_2_seconds_it_switches_to_the_altitude_measurement_display,
                "ATLabel_Line4",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line4);

            // ログの記録を停止する
            var lblNavigation2 = CreateLineGroupSD9(
                App.Model.Navigation.ContentsArea.Width, AppResources.guide_stopping_a_mission_log,
                "ATLabel_NavigationLabel2");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lblNavigation2);

            // Numbering restarts at guide_number_1 for the stop section. The image names here are
            // passed in the order img07, img05, img06, so they are not sequential.
            var line5 = CreateLineDescription(
                "qx_sd9_guide01_img07",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_1,
                "ATImage_Line5",
                AppResources.guide_the_log_closes_if_the_button_is_pressed_for_5_seconds,
                "ATLabel_Line5",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line5);
            var line6 = CreateLineDescription(
                "qx_sd9_guide01_img05",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_2,
                "ATImage_Line6",
                AppResources.guide_when_measurements_are_stopped_the_log_mark_disappears,
                "ATLabel_Line6",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line6);
            var line7 = CreateLineDescription(
                "qx_sd9_guide01_img06",
                App.Model.Navigation.ContentsArea.Width,
                AppResources.guide_number_3,
                "ATImage_Line7",
                AppResources.guide_initiates_the_process_of_connecting_to_your_smartphone_and_switches,
                "ATLabel_Line7",
                false, // 画像がグラデーション「後」で再生
                true); // 画像が１回再生
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line7);
            
            // 注意事項
            var line8 = CreateLineDescription2(
                AppResources.guide_the_watch_and_smartphone_must_be_close,
                "ATLabel_Line8");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line8);
            var line9 = CreateLineDescription2(AppResources.guide_turn_the_positioning_information_service_of_the_smartphone_on,
                "ATLabel_Line9");
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(line9);
            
            // LayoutLabels casts these entries back by key: ImgBackground to DordarioImage,
            // LblDescription to DordarioLabel and all the others to Layout. Storing a different
            // type under a key makes that cast throw.
            mDetailLabels.Add(LabelId.ImgBackground, imgBackground);
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LblNavigation1, lblNavigation1);
            mDetailLabels.Add(LabelId.LblNavigation2, lblNavigation2);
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

        /// <summary>
        /// Wraps one white 12pt label in an AbsoluteLayout, pinned at the origin with auto size.
        /// The label's height is measured through the platform helper, and the result is stored in
        /// HeightRequest so that LayoutLabels can advance its Y offset by it.
        /// </summary>
        public static Layout CreateLineDescription2(string aDescription, string aDescriptionAutomationId)
        {
            // DependencyService.Get returns null when no IDependencyUtils implementation is
            // registered, and the measurement call below would then throw.
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();

            var layout = new AbsoluteLayout();
            var lblDescription = new DordarioLabel {
                AutomationId = aDescriptionAutomationId,
                Text = aDescription,
                FontSize = 12,
                TextColor = Color.White,
                Margin = new Thickness(15, 0, 15, 0),
            };
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDescription,
                new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            layout.Children.Add(lblDescription);

            var width = App.Model.Navigation.ContentsArea.Width;
            // The height is measured against the full contents-area width, even though the label
            // carries a 15-unit margin on each side.
            var height = dependencyUtils.GetHeight2(lblDescription, width);
            layout.HeightRequest = height;

            return layout;
        }

        // ラベルの配置を行います
        protected override void LayoutLabels()
        {
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();
            // Point is a struct held in a local, so the pos.Y updates below change this copy
            // directly. It acts as the running top edge for the next element.
            var pos = new Point(0, 0);
            double elementWidth;
            double elementHeight;

            // 背景画像
            var imgBackground = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The background size comes from CalcImageSize applied to a base of 320 by 115. Its
            // height is the only vertical space reserved for both the image and the description.
            var imgBackgroundSize = CalcImageSize(320, 115);
            elementWidth = imgBackgroundSize.Width;
            elementHeight = imgBackgroundSize.Height;
            AbsoluteLayout.SetLayoutFlags(imgBackground, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgBackground,
                new Rectangle(pos.X, pos.Y, elementWidth, elementHeight));
            
            // このページの説明
            var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            // The description reuses the background's rectangle, and pos.Y moves only once, after
            // both, so the two overlap exactly.
            AbsoluteLayout.SetLayoutBounds(lblDescription,
                new Rectangle(pos.X, pos.Y, elementWidth, elementHeight));
            pos.Y += elementHeight;

            // ログを記録を開始するを計測する
            var lblNavigation1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation1);
            // Each row's vertical advance is its HeightRequest, so the row's creator must have set
            // it. An unset HeightRequest is -1 in Xamarin.Forms, which would make the next row
            // overlap this one by one unit.
            elementHeight = lblNavigation1.HeightRequest;
            // With WidthProportional, a width of 1 means the full width of the parent, while X, Y
            // and height stay absolute. Every row below follows this pattern.
            AbsoluteLayout.SetLayoutFlags(lblNavigation1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblNavigation1,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            elementHeight = line1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            elementHeight = line2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            elementHeight = line3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            elementHeight = line4.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            // ログの記録を停止する
            var lblNavigation2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation2);
            // The bounds below still use AutoSize for this header's height, but the next row
            // starts exactly 60 units lower whatever height it renders at.
            elementHeight = 60; // AutoSize だと9行分ぐらいの高さになってしまうので
            AbsoluteLayout.SetLayoutFlags(lblNavigation2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblNavigation2,
                new Rectangle(pos.X, pos.Y, 1, AbsoluteLayout.AutoSize));
            pos.Y += elementHeight;

            var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
            elementHeight = line5.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            elementHeight = line6.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            pos.Y += elementHeight;

            var line7 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line7);
            elementHeight = line7.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line7, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line7,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            // After the last step row an extra 15-unit gap separates the steps from the notes.
            pos.Y += elementHeight + 15;

            // 注意事項
            var line8 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line8);
            elementHeight = line8.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line8, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line8,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            // Another 15-unit gap separates the two notes.
            pos.Y += elementHeight + 15;

            var line9 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line9);
            elementHeight = line9.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line9, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line9,
                new Rectangle(pos.X, pos.Y, 1, elementHeight));
            
            // Total height is the top of the last note plus its height plus 35 units of bottom
            // padding. For example, with line9 starting at pos.Y 900 and a height of 40, the
            // Detail layout becomes 900 + 40 + 35 = 975 units tall.
            var detailLayoutSize = pos.Y + elementHeight + 35;
            var detailLayout = DetailLayouts().GetValueOrDefault(GuideCategoryPage.CateId.Detail);
            // The Detail layout itself is stretched to the full parent width at the origin. Its
            // height is absolute, which is what lets the content grow beyond one screen.
            AbsoluteLayout.SetLayoutFlags(detailLayout, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(detailLayout,
                    new Rectangle(0, 0, 1, detailLayoutSize));

            // Once this is cleared, running LayoutLabels again without a new InitializeView and
            // SetLabels would throw at the first GetValueOrDefault call on the null dictionary.
            mDetailLabels = null;
        }
        
        /// <summary>
        /// These values are only lookup keys. On-screen order comes from the sequence of statements
        /// in LayoutLabels, not from the order of the enum members.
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
            Line9,
        }

        /// <summary>
        /// Lives only between InitializeView and the end of LayoutLabels. It carries the created
        /// elements from SetLabels to LayoutLabels.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        /// <summary>
        /// This page reports an empty screen name to whatever the base class does with analytics
        /// names.
        /// </summary>
        protected override string ScreenNameForAnalytics => string.Empty;
    }
}
