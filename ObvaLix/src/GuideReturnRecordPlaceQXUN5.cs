/*
 * Builds a guide sub-page for returning to a registered location. Its one Detail section holds a
 * background image with a description drawn over it, three group headings, six numbered step rows,
 * and two standalone notes. SetLabels creates each view with shared helpers, adds it to the Detail
 * layout, and records it under a LabelId. LayoutLabels reads those views back and stacks them
 * top-down, advancing pos.Y by each view's HeightRequest. It then sets the Detail layout's height
 * to the final total. Because LayoutLabels nulls the dictionary at the end, InitializeView,
 * SetLabels and LayoutLabels must run in that order, with LayoutLabels running once.
 */
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ガイド「過去に登録した地点へ戻る」
    /// </summary>
    internal sealed class GuideReturnRecordPlaceQXUN5 : GuideSubPage
    {
        /// <summary>
        /// ガイド用ID
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
        {
            GuideCategoryPage.CateId.Detail,
        };

        /// <summary>
        /// Dictionary keys only. The order of the enum members has no effect; the stacking order
        /// comes from the statement order in LayoutLabels.
        /// </summary>
        public enum LabelId : int
        {
            LblDescription,
            ImgBackground,
            LineGroup1,
            Line1, Line2,
            LineGroup2,
            Line3, Line4, Line5, Line6,
            LineGroup3,
            ExtraLine1,
            ExtraLine2
        }

        //
        // 詳細にあるラベル群
        private Dictionary<LabelId, View>
            mDetailLabels;

        protected override string ScreenNameForAnalytics { get { return string.Empty; } }

        public GuideReturnRecordPlaceQXUN5()
        {
        }

        /// <summary>
        /// The same static instance is returned to every caller and shared by all instances of this
        /// page.
        /// </summary>
        protected override List<GuideCategoryPage.CateId>
            Categories()
        {
            return mCategories;
        }
        /// <summary>
        /// 詳細画面の高さを返す。
        /// 指定がなかったら、コンテンツサイズから自動的に
        /// 設定する。
        /// </summary>
        /// <returns>The view height in points.</returns>
        protected override double DetailViewHeight()
        {
            // 動的に計算するので
            // ここでは計算しない。
            return 0.0;
        }

        /// <summary>
        /// Registers the Detail content with an empty image name and zero image bounds, then
        /// creates the dictionary that SetLabels fills.
        /// </summary>
        protected override void InitializeView()
        {
            // ●タイトルバー
            Title = AppResources.guide_return_to_registered_location;


            // コンテンツを登録
            var contents = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
            {
                {
                    GuideCategoryPage.CateId.Detail,
                    new GuideCategoryPage.GuideContent
                    {
                        ImageSourceName = "",// iOS版と違って詳細ページの下にイメージは表示しない
                        ImagePosX = 0.0,
                        ImagePosY = 0.0,
                        ImageWidth = 0.0,
                        ImageHeight = 0.0,
                        LayoutFlags = AbsoluteLayoutFlags.None// 可変長なので、レイアウト充填させない。
                    }
                }
            };

        SetGuideContent(contents);

        mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {

            // Added first so it sits lowest in the AbsoluteLayout's child order. The description
            // added next is drawn on top of it.
            var img = new DordarioImage
            {
                Source = "qx_un5_guide_bg02"
            };

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(img);

            // The fixed font size and margins are kept because LayoutLabels places this label
            // inside the image's rectangle. The text has to fit that box rather than grow it.
            var lblDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.guide_location_indicator_after_registering_points_you_have_visited_this_function,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3.0,
                VerticalTextAlignment = TextAlignment.Center
            };

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(lblDescription);

            // Each group heading and step row is sized from the contents-area width passed in.
            // These helpers supply the HeightRequest that LayoutLabels later reads.
            var grp1 = CreateLineGroupUN5(App.Model.Navigation.ContentsArea.Width, AppResources.guide_registering_a_location_point, "ATLabel_NavigationTitle1");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(grp1);

            var line1 = CreateLineDescription("qx_un5_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line1", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line1");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line1);

            var line2 = CreateLineDescription("qx_un5_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line2", AppResources.guide_press_and_hold_for_5_seconds_registers_the_current_location, "ATLabel_Line2");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line2);


            var grp2 = CreateLineGroupUN5(App.Model.Navigation.ContentsArea.Width, AppResources.guide_using_the_location_indicator, "ATLabel_NavigationTitle2");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(grp2);

            var line3 = CreateLineDescription("qx_un5_guide02_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line3", AppResources.guide_press_and_hold_for_2_seconds_to_switch_to_the_basic_watch_mode, "ATLabel_Line3");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line3);

            var line4 = CreateLineDescription("qx_un5_guide02_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line4", AppResources.guide_press_and_hold_for_2_seconds_to_activate_the_location_indicator, "ATLabel_Line4");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line4);

            var line5 = CreateLineDescription("qx_un5_guide02_img03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line5", AppResources.guide_the_second_hand_indicates_the_heading_to_the_registered_location, "ATLabel_Line5");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line5);

            var line6 = CreateLineDescription("qx_un5_guide02_img04", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_4, "ATImage_Line6", AppResources.guide_displays_the_distance_to_the_registered_location_on_the_lcd, "ATLabel_Line6");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(line6);

            // The third heading carries a sentence of text instead of a section title. It is laid
            // out like the other group headings.
            var grp3 = CreateLineGroupUN5(App.Model.Navigation.ContentsArea.Width, AppResources.guide_this_function_closes_automatically_after_3_minutes_the_location, "ATLabel_NavigationTitle3");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(grp3);

            // Uses the static helper from GuideToLogQXUN5. Its HeightRequest is read later in the
            // same way as the step rows.
            var extraLine1 = GuideToLogQXUN5.CreateLineDescription2(AppResources.guide_the_watch_and_smartphone_must_be_close, "ATLabel_Line7");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(extraLine1);

            var extraLine2 = GuideToLogQXUN5.CreateLineDescription2(AppResources.guide_turn_the_positioning_information_service_of_the_smartphone_on, "ATLabel_Line8");

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(extraLine2);

            // Every view added above must be stored here, because LayoutLabels casts each lookup
            // and a missing key would give null. Add throws if this runs twice on the same
            // dictionary.
            mDetailLabels.Add(LabelId.ImgBackground, img);
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LineGroup1, grp1);
            mDetailLabels.Add(LabelId.LineGroup2, grp2);
            mDetailLabels.Add(LabelId.LineGroup3, grp3);
            mDetailLabels.Add(LabelId.Line1, line1);
            mDetailLabels.Add(LabelId.Line2, line2);
            mDetailLabels.Add(LabelId.Line3, line3);
            mDetailLabels.Add(LabelId.Line4, line4);
            mDetailLabels.Add(LabelId.Line5, line5);
            mDetailLabels.Add(LabelId.Line6, line6);
            mDetailLabels.Add(LabelId.ExtraLine1, extraLine1);
            mDetailLabels.Add(LabelId.ExtraLine2, extraLine2);
        }

        protected override void LayoutLabels()
        {
            // pos.Y tracks the top of the next view. dx and dy hold the width and height of the
            // view currently being placed.
            var depUtils = DependencyService.Get<IDependencyUtils>();

            var pos = new Point(0, 0);
            double dx, dy;

            // ●詳細ページ
            //
            // 第１行（画像）絶対座標

            var img = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The background's width and height come from CalcImageSize given a 320 by 115 base.
            // With flags None, both are used as absolute points.
            var size = CalcImageSize(320, 115);
            dx = size.Width;
            dy = size.Height;

            AbsoluteLayout.SetLayoutFlags(img, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(img,
                new Rectangle(pos.X, pos.Y, dx, dy)
            );

            // 第２行（本文）絶対座標

            var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);

            // The description uses the same rectangle as the image, and pos.Y does not advance in
            // between, so the text overlays the picture. The Y advance by dy comes only after both
            // are placed.
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDescription,
                new Rectangle(pos.X, pos.Y, dx, dy)
            );
            pos.Y += dy;

            var lineGroup1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup1);
            // The advance depends on the HeightRequest that CreateLineGroupUN5 or
            // CreateLineDescription set. The content is never measured here.
            dy = lineGroup1.HeightRequest;

            // Width 1 with WidthProportional spans the full parent width. Height and position stay
            // in absolute points.
            AbsoluteLayout.SetLayoutFlags(lineGroup1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup1,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            dy = line1.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            dy = line2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var lineGroup2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup2);
            dy = lineGroup2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup2,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            dy = line3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            dy = line2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line5 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line5);
            dy = line5.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line5, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line5,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            dy = line6.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy;

            var lineGroup3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup3);
            dy = lineGroup3.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(lineGroup3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup3,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            // The extra 15 after the third heading, and after the first note, leaves space around
            // the two standalone notes.
            pos.Y += dy + 15;

            var extraLine1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine1);
            dy = extraLine1.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(extraLine1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(extraLine1,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            pos.Y += dy + 15;

            var extraLine2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ExtraLine2);
            dy = extraLine2.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(extraLine2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(extraLine2,
                new Rectangle(pos.X, pos.Y, 1, dy)
            );
            // ------------------------------------
            pos.Y += dy + 35;

            // コンテンツのレイアウト設定が終わったので
            // その高さをここの大きさにも設定する。
            var lblDetail = DetailLayouts().GetValueOrDefault(GuideCategoryPage.CateId.Detail);

            // Worked example: with an image height of 100, nine rows of 40, and notes of 30 each,
            // pos.Y comes to 100 + 360 + 15 + 30 + 15 + 30 + 35 = 585. That total becomes the
            // Detail layout's height. The dictionary is then nulled, so a second call to
            // LayoutLabels without SetLabels would fail on its first lookup.
            AbsoluteLayout.SetLayoutFlags(lblDetail, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblDetail,
                new Rectangle(0, 0, 1.0, pos.Y)
            );

            // ●タブバー
            // ここはなんもせん。
            // 最後にDictionaryを掃除しておく。
            mDetailLabels = null;
        }

    }// class GuideReturnRecordPlaceQXUN5
}// namespace ObvaLix
