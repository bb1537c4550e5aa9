/*
 * Builds a help page about returning to the starting point, showing one Detail category with a
 * background picture, an intro text, a heading group, a subheading and three numbered steps.
 * InitializeView sets the title and an empty guide image entry, and creates the view dictionary.
 * SetLabels creates each view, adds it to the Detail layout and records it under a LabelId.
 * LayoutLabels reads those views back and stacks them top to bottom with absolute bounds, then
 * sizes the Detail layout to fit them and drops the dictionary. The three methods therefore have
 * to run in that order.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    /// <summary>
    /// ガイドリターンスタートポイントGXQX7のページ
    /// </summary>
    internal sealed class GuideReturnStartPointQXGX7 : GuideSubPage
    {
        /// <summary>
        /// 表示項目ID
        /// </summary>
        public enum LabelId
        {
            LblDescription = 0,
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
            Line9,
        }

        /// <summary>
        /// カテゴリリスト
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId> {
            CateId.Detail,
        };

        /// <summary>
        /// 表示項目ディクショナリ
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics { get => string.Empty; }

        /// <summary>
        /// カテゴリリストを取得
        /// </summary>
        /// <returns>カテゴリリスト</returns>
        protected override List<CateId> Categories()
        {
            // Returns the same shared static list on every call, so anything that edits the
            // returned list changes it for every instance of this page.
            return mCategories;
        }

        /// <summary>
        /// ページの各種項目の高さを計算する
        /// </summary>
        /// <returns>表示項目の高さ</returns>
        protected override double DetailViewHeight()
        {
            // Always returns zero. The real content height is computed at the end of LayoutLabels
            // and set directly on the Detail layout.
            return 0.0;
        }

        /// <summary>
        /// 画像などのフィールドや表示項目の初期化
        /// </summary>
        protected override void InitializeView()
        {
            // ページタイトル
            Title = AppResources.return_to_start_point;

            // 各画像情報初期化
            Dictionary<CateId, GuideContent> vGuideContent = new Dictionary<CateId, GuideContent> {
                {
                    CateId.Detail,
                    new GuideContent {
                        ImageSourceName = "",
                        ImagePosX = 0,
                        ImagePosY = 0,
                        ImageWidth = 0,
                        ImageHeight = 0,
                        LayoutFlags = AbsoluteLayoutFlags.None
                    }
                },
            };
            // The Detail entry has no image name and zero bounds. The background picture for this
            // page is added in SetLabels as an ordinary child instead.
            SetGuideContent(vGuideContent);

            // ラベル格納変数初期化
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// 表示項目の設定
        /// </summary>
        protected override void SetLabels()
        {
            // 背景画像
            var img = new DordarioImage{ Source = "qx_gx7_guide_bg03" };
            // The image is added first so that every later child is drawn on top of it in the
            // absolute layout.
            DetailLayouts()[CateId.Detail].Children.Add(img);

            // 説明文ラベル
            var lblDescription = new DordarioLabel {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.if_you_want_to_return_to_the_starting_point_during_navigation_or_activity_the_back_track_function_is_useful,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3,
                VerticalTextAlignment = TextAlignment.Center,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            // 見出し行グループ1
            var lineGroup = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, AppResources.start_back_track, "ATLabel_NavigationTitle1");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup);
            var lblSubTitle = new DordarioLabel {
                AutomationId = "ATLabel_LineTitle1",
                Text = AppResources.in_navigation_or_activity_log_state,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblSubTitle);

            // 行
            var line = CreateLineDescription("qx_gx7_guide03_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line1", AppResources.short_press_the_lower_right_button_to_display_the_navigation_menu_b, "ATLabel_Line1");
            DetailLayouts()[CateId.Detail].Children.Add(line);
            var line2 = CreateLineDescription("qx_gx7_guide03_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line2", AppResources.select_back_track, "ATLabel_Line2");
            DetailLayouts()[CateId.Detail].Children.Add(line2);
            var line3 = CreateLineDescription("qx_gx7_guide03_img03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line3", AppResources.navigation_starts_with_the_current_location_set_as_the_start_s_and_the_original_start_point_set_as_the_goal_g, "ATLabel_Line3");
            DetailLayouts()[CateId.Detail].Children.Add(line3);

            // Dictionary.Add throws if a key is already present, so SetLabels can run only once
            // for each dictionary created in InitializeView.
            mDetailLabels.Add(LabelId.ImgBackground, img);
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LineGroup1, lineGroup);
            mDetailLabels.Add(LabelId.SubTitle1, lblSubTitle);
            mDetailLabels.Add(LabelId.Line1, line);
            mDetailLabels.Add(LabelId.Line2, line2);
            mDetailLabels.Add(LabelId.Line3, line3);
        }

        /// <summary>
        /// 表示項目の配置
        /// </summary>
        protected override void LayoutLabels()
        {
            var service = DependencyService.Get<IDependencyUtils>();

            var Pos = new Point(0, 0);
            double fImageWidth;
            double fImageHeight;

            // 背景画像
            DordarioImage imgLayout = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // Passes the 320 by 115 design size. The returned width and height are reused below
            // for the description label.
            Size imageSize = CalcImageSize(320.0, 115.0);
            fImageWidth = imageSize.Width;
            fImageHeight = imageSize.Height;
            AbsoluteLayout.SetLayoutFlags(imgLayout, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgLayout, new Rectangle(Pos.X, Pos.Y, fImageWidth, fImageHeight));

            // 説明文ラベル
            View lblDescription = mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            // Uses the same rectangle as the background image, so the text sits over the picture,
            // vertically centred within its height. Pos.Y therefore advances only once, after both
            // views.
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(Pos.X, Pos.Y, fImageWidth, fImageHeight));
            Pos.Y += fImageHeight;

            // 行グループ
            View line = mDetailLabels.GetValueOrDefault(LabelId.LineGroup1);
            var height = line.HeightRequest;
            // With WidthProportional, a width of 1.0 means the full width of the parent, while X,
            // Y and height stay in absolute units.
            AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(Pos.X, Pos.Y, 1.0, height));
            Pos.Y += height;

            // 小見出しラベル
            View lbl = mDetailLabels.GetValueOrDefault(LabelId.SubTitle1);
            height = 45.0;
            AbsoluteLayout.SetLayoutFlags(lbl, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lbl, new Rectangle(Pos.X, Pos.Y, 1.0, height));
            // The subheading box is 45 tall, but the cursor moves down only 30, so the first step
            // row overlaps its lower 15. For example, with an image height of 115 and a group
            // height of 40, the subheading starts at 155 and Line1 starts at 185.
            Pos.Y += (height - 15.0);

            // 行レイアウト
            line = mDetailLabels.GetValueOrDefault(LabelId.Line1);
            height = line.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(Pos.X, Pos.Y, 1.0, height));
            // Each row is placed at the running Y and then advances it by its own HeightRequest,
            // so the rows touch with no gap.
            Pos.Y += height;
            line = mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = line.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(Pos.X, Pos.Y, 1.0, height));
            Pos.Y += height;
            line = mDetailLabels.GetValueOrDefault(LabelId.Line3);
            height = line.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line, new Rectangle(Pos.X, Pos.Y, 1.0, height));

            // スクロールエリアサイズ更新
            var heightDetail = Pos.Y + height + 35;
            AbsoluteLayout layout = DetailLayouts().GetValueOrDefault(CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.WidthProportional);
            // Sizes the Detail layout inside its parent to full width and the computed height, so
            // the scrollable area matches the stacked content.
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0.0, 0.0, 1.0, heightDetail));

            // Releases the view references. A later LayoutLabels call needs the dictionary to be
            // rebuilt by InitializeView and SetLabels first.
            mDetailLabels = null;
        }
    }
}
