/*
 * Builds a guide sub-page whose one Detail section shows an explanatory label and a red button
 * that opens the mode customization page. InitializeView registers the Detail content with no
 * image and creates the view dictionary. SetLabels builds the label and button, adds them to the
 * Detail layout, and stores them in that dictionary. LayoutLabels reads them back, stacks them
 * from the top with fixed gaps, and gives the Detail layout the summed height. It then sets the
 * dictionary to null, so the three methods must run in that order and LayoutLabels only once per
 * SetLabels.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ガイド「腕時計の設定をカスタマイズする」
    /// </summary>
    internal sealed class GuideCustomizeClockSettingsQXUN5 : GuideSubPage
    {

        /// <summary>
        /// ガイド用ID
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
        {
            GuideCategoryPage.CateId.Detail,
        };

        /// <summary>
        /// Keys under which SetLabels stores its two views so that LayoutLabels can fetch and
        /// position them.
        /// </summary>
        public enum LabelId : int
        {
            LblAppSetting,
            BtnAppSetting
        }

        //
        // 詳細にあるラベル群
        private Dictionary<LabelId, View>
            mDetailLabels;

        protected override string ScreenNameForAnalytics { get { return string.Empty; } }

        public GuideCustomizeClockSettingsQXUN5()
        {
        }

        /// <summary>
        /// Returns the one static list, so every instance of this page shares the same list object
        /// holding only the Detail category.
        /// </summary>
        protected override List<GuideCategoryPage.CateId>
            Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// A zero here leaves the height open. LayoutLabels sets the real height on the Detail
        /// layout once it has summed the positions of its children.
        /// </summary>
        protected override double DetailViewHeight()
        {
            // 動的に計算するので
            // ここでは計算しない。
            return 0.0;
        }

        /// <summary>
        /// Creates mDetailLabels, which SetLabels then fills. If SetLabels ran before this, its Add
        /// calls would hit a null dictionary.
        /// </summary>
        protected override void InitializeView()
        {
            // ●タイトルバー
            Title = AppResources.guide_customizing_the_watch_settings;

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
            //詳細ページ 1行目:モード設定の変更についてのガイド
            var lblAppSetting = new DordarioLabel
            {
                AutomationId = "ATLabel_AppSetting",
                Text = AppResources.guide_you_can_configure_it_so_only_the_functions_and_displays_you_want_to_use_are_available,
                FontSize = 12f,
                Margin = new Thickness(15, 30, 15, 15)
            };

            // The Detail entry is the one registered through SetGuideContent in InitializeView.
            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(lblAppSetting);

            //詳細ページ 2行目:モード設定について
            var btnAppSetting = new GuideButton
            {
                AutomationId = "ATBtn_AppSetting",
                Text = AppResources.guide_to_mode_customization_screen,
                FontSize = 12f,
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(0xe3, 0x0b, 0x20),
            };

            // Each click builds a fresh SettingsModeCustomizePageQXUN5 and pushes it. Nothing is
            // reused between clicks.
            btnAppSetting.Clicked += (object sender, EventArgs args) =>
            {
                var page = new SettingsModeCustomizePageQXUN5();
                Navigation.Push(page, true);
            };

            // The connection state is read once, when the button is built. Nothing in this class
            // updates IsEnabled afterwards.
            btnAppSetting.IsEnabled = App.Model.IsConnected;

            DetailLayouts()[GuideCategoryPage.CateId.Detail]
                .Children
                .Add(btnAppSetting);

            // Dictionary.Add throws on a duplicate key, so SetLabels must run only once for each
            // dictionary created in InitializeView.
            mDetailLabels.Add(LabelId.LblAppSetting, lblAppSetting);
            mDetailLabels.Add(LabelId.BtnAppSetting, btnAppSetting);
        }

        protected override void LayoutLabels()
        {
            var depUtils = DependencyService.Get<IDependencyUtils>();

            var pos = new Point(0, 0);
            double dy;
            var areaWid = App.Model.Navigation.ContentsArea.Width;

            // ●詳細ページ
            //
            // 1行目:モード設定についてのガイド
            var lblSetting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblAppSetting);
            // The height is measured against the full contents-area width. It is used only to
            // advance pos.Y, because the bounds below use AutoSize for the label itself.
            dy = depUtils.GetHeight2(lblSetting, areaWid);

            // With WidthProportional, the width 1.0 means the full width of the parent. X, Y and
            // height stay absolute.
            AbsoluteLayout.SetLayoutFlags(lblSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblSetting,
                new Rectangle(pos.X, pos.Y, 1.0, AbsoluteLayout.AutoSize)
            );
            pos.Y += dy + 45;

            // 2行目:モード設定ボタン
            var btnSetting = (GuideButton)mDetailLabels.GetValueOrDefault(LabelId.BtnAppSetting);
            dy = 40;

            AbsoluteLayout.SetLayoutFlags(btnSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(btnSetting,
                new Rectangle(pos.X, pos.Y, 1.0, dy)
            );
            // Worked example: if the label measures 60, the button sits at Y 105, and pos.Y ends
            // at 105 + 40 + 35 = 180.
            pos.Y += dy + 35;

            // ------------------------------------

            // コンテンツのレイアウト設定が終わったので
            // その高さをここの大きさにも設定する。
            var lblDetail = DetailLayouts().GetValueOrDefault(GuideCategoryPage.CateId.Detail);

            // Gives the Detail layout the stacked height so its container can size it. The 35
            // added after the button acts as the bottom padding.
            AbsoluteLayout.SetLayoutFlags(lblDetail, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblDetail,
                new Rectangle(0, 0, 1.0, pos.Y)
            );

            // ●タブバー
            // ここはなんもせん。

            // 最後にDictionaryを掃除しておく。
            mDetailLabels = null;
        }

    }// class GuideCustomizeClockSettingsQXUN5
}// namespace ObvaLix
