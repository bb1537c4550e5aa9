/*
 * Builds a sub-page with an explanatory label and, below it, a button that opens the mode
 * customization page, both stacked in the Detail category. InitializeView sets the title,
 * registers the content and creates the view dictionary. SetLabels creates the two views and
 * stores them under LabelId. LayoutLabels stacks them, sizes the Detail layout to their total
 * height and then sets the dictionary to null, so the three must run in that order.
 */
using System;
using System.Collections.Generic;
using static DORDARIO_Lib.Analytics;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    internal sealed class GuideCustomizeClockSettingsQXSD9 : GuideSubPage
    {
        private static readonly List<CateId> mCategories = new List<CateId>()
        {
            CateId.Detail
        };

        protected override string ScreenNameForAnalytics => ""; //ここは変えないでね（独自実装の為のダミー）

        public enum LabelId
        {
            LblAppSetting,
            BtnAppSetting,
        }
        private Dictionary<LabelId, View> mDetailLabels;
        public GuideCustomizeClockSettingsQXSD9()
            :base()
        {
        }

        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// The fixed height is zero here because LayoutLabels sets the Detail layout's height from
        /// the measured content.
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 0;
        }


        protected override void InitializeView()
        {
            Title = AppResources.guide_customizing_the_watch_settings;
            // The Detail entry has zero image position, size and flags.
            var tGuideContent = new Dictionary<CateId, GuideContent>()
            {
                { CateId.Detail, new GuideContent() { ImageSourceName = "", ImagePosX = 0, ImagePosY = 0, ImageWidth = 0, ImageHeight = 0 , LayoutFlags = 0} }
            };
            SetGuideContent(tGuideContent);
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            // 各ラベル作成
            DordarioLabel tLblAppSetting = new DordarioLabel();
            tLblAppSetting.AutomationId = "ATLabel_AppSetting";
            tLblAppSetting.Text = AppResources.guide_you_can_configure_it_so_only_the_functions_and_displays_you_want_to_use_are_available;
            tLblAppSetting.FontSize = 12;
            tLblAppSetting.Margin = new Thickness(15, 30, 15, 15);
            DetailLayouts()[CateId.Detail].Children.Add(tLblAppSetting);

            GuideButton tBtnAppSetting = new GuideButton
            {
                AutomationId = "ATBtn_AppSetting",
                Text = AppResources.guide_to_mode_customization_screen,
                FontSize = 12,
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(227, 11, 32)
            };
            tBtnAppSetting.Clicked += (Object sender, EventArgs args) => {
                var tPage = new SettingsModeCustomizePageQXSD9();
                Navigation.Push(tPage, true);
            };
            // The button is enabled from the connection state read once, while it is being built.
            // Nothing here updates it later.
            tBtnAppSetting.IsEnabled = App.Model.IsConnected;
            DetailLayouts()[CateId.Detail].Children.Add(tBtnAppSetting);

            // ラベル参照用辞書に格納
            mDetailLabels.Add(LabelId.LblAppSetting, tLblAppSetting);
            mDetailLabels.Add(LabelId.BtnAppSetting, tBtnAppSetting);
        }

        protected override void LayoutLabels()
        {
            var tDepService = DependencyService.Get<IDependencyUtils>();
            Point tPoint = new Point(0.0, 0.0);
            double tHeight;

            // レイアウト調整
            DordarioLabel tBtnAppSetting = (DordarioLabel)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.LblAppSetting);
            // The label is measured at the full content width. With WidthProportional, the width
            // 1.0 in its bounds spans the parent, while X and Y stay absolute.
            double tWidth = App.Model.Navigation.ContentsArea.Width;
            tHeight = tDepService.GetHeight2(tBtnAppSetting, tWidth);

            AbsoluteLayout.SetLayoutFlags(tBtnAppSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(tBtnAppSetting, new Rectangle(tPoint.X, tPoint.Y, 1.0, AbsoluteLayout.AutoSize));
            // The next item starts 45 below the label. For example, a label height of 60 puts the
            // button at Y 105.
            tPoint.Y += tHeight + 45;


            GuideButton tBtnAppSettingA = (GuideButton)DictionaryExtensions.GetValueOrDefault<LabelId, View>(mDetailLabels, LabelId.BtnAppSetting);
            // The button is 40 tall. The layout height adds 35 below it, so in the same example it
            // comes to 105 + 40 + 35 = 180.
            tHeight = 40;
            AbsoluteLayout.SetLayoutFlags(tBtnAppSettingA, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(tBtnAppSettingA, new Rectangle(tPoint.X, tPoint.Y, 1.0, tHeight));
            // 1項目下の位置へ移動
            double tHeight2 = tPoint.Y + tHeight + 35;


            // 全体のレイアウト調整
            AbsoluteLayout tLayout = DictionaryExtensions.GetValueOrDefault<CateId, AbsoluteLayout>(DetailLayouts(), CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(tLayout, AbsoluteLayoutFlags.WidthProportional);
            // The Detail layout gets the full width and exactly the stacked height. After this,
            // mDetailLabels is null, and a second SetLabels or LayoutLabels call without
            // InitializeView would throw.
            AbsoluteLayout.SetLayoutBounds(tLayout, new Rectangle(0.0, 0.0, 1.0, tHeight2));
            mDetailLabels = null;
        }
    }
}
