/*
 * Builds a one-category guide page for a watch model: a watch image at the top with five text
 * labels placed around it, and below it four full-width line buttons that each push a separate
 * guide page. InitializeView creates the guide content and an empty mDetailLabels table. SetLabels
 * then builds every label and button, adds them to the WorldTime detail layout and records them in
 * mDetailLabels by LabelId. LayoutLabels reads that table to set absolute bounds, makes the
 * background visible and finally sets the table to null. So the three overrides only work in the
 * order InitializeView, SetLabels, LayoutLabels.
 */
using BraroVex;
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace ObvaLix {
    /// <summary>
    /// QXGX7のガイドページ
    /// </summary>
    internal sealed class GuideCategoryPageQXGX7 : GuideCategoryPage {
        /// <summary>
        /// Keys for mDetailLabels; SetGuideLabels_Top registers each value exactly once and
        /// LayoutGuideLabels_Top reads each one back to cast and position it.
        /// </summary>
        public enum LabelId {
            Top_Adjustment,             //調整・操作
            Top_Light,                  //ライト
            Top_GPS,                    //GPS
            Top_Mode,                   //モード
            Top_Receive,                //受信
            Top_Button1,                //目的地を出す
            Top_Button2,                //現在地を記録する
            Top_Button3,                //スタート地点へ戻る
            Top_Button4,                //ナブゲーションを表示する
        }
        /// <summary>
        /// Only WorldTime is listed, and it is the single key used for mGuideContent,
        /// mDetailLayouts and mDetailBackground throughout this page.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId> {
            GuideCategoryPage.CateId.WorldTime
        };
        /// <summary>
        /// Holds one watch mode, matching the single WorldTime category above.
        /// </summary>
        private static readonly WatchView.WatchMode[] mWatchModes = {
            WatchView.WatchMode.GuideCate_WorldTime
        };

        /// <summary>
        /// 腕時計表示部とラベルの表示位置バランスを調整するため、腕時計のセンターYを社内調整値（上下ニュートラル）より２ピクセル上に移動
        /// </summary>
        private readonly double WATCH_CENTER_ABSOLUTE_Y = 158;
        /// <summary>
        /// 腕時計の上端位置を計算
        /// </summary>
        /// <param name="aCenterY"></param>
        /// <param name="aHeight"></param>
        /// <returns></returns>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight) {
            // Converts a center Y to a top Y by subtracting half the height, e.g. center 158 with
            // height 316 gives 0. The only call here passes height 0, so it returns the center
            // unchanged (158).
            return (aCenterY - (aHeight / 2));
        }
        /// <summary>
        /// ラベル配置指定テーブル
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="show_type">遷移元種別</param>
        public GuideCategoryPageQXGX7(ShowType show_type) : base(show_type) {
        }

        /// <summary>
        /// 子クラスでオーバーライドして、表示するGuideCategoryPageにさせるメソッド。
        /// </summary>
        protected override List<CateId> Categories() {
            // Returns the shared static list itself rather than a copy, so any change a caller
            // makes to it would be seen by every instance of this page.
            return mCategories;
        }
        /// <summary>
        /// 文字盤モードを取得
        /// </summary>
        /// <returns></returns>
        protected override WatchView.WatchMode[] WatchModes() {
            // Also returns the shared static array, so element writes by a caller would affect all
            // instances.
            return mWatchModes;
        }
        /// <summary>
        /// 下部カテゴリ表示エリア（ウエブ参照エリア）の高さ
        /// </summary>
        /// <returns></returns>
        protected override double DetailViewHeight() {
            // Fixed height of the lower detail area; the last button set in LayoutGuideLabels_Top
            // ends at Y 666 + 90 = 756, inside this 831.
            return 831;
        }
        /// <summary>
        /// カテゴリバーの高さ
        /// </summary>
        /// <returns></returns>
        protected override double CategoryBarHeight() {
            // This and the next three overrides return 0, so the category bar gets no height,
            // rows, columns or font size, which fits a page with only one category.
            return 0;
        }
        /// <summary>
        /// カテゴリバーの列数
        /// </summary>
        /// <returns></returns>
        protected override int CategoryBarColumn() {
            return 0;
        }
        /// <summary>
        /// カテゴリバーの行数
        /// </summary>
        /// <returns></returns>
        protected override int CategoryBarRow() {
            return 0;
        }
        /// <summary>
        /// カテゴリバーのフォントサイズ
        /// </summary>
        /// <returns></returns>
        protected override double CategoryFontSize() {
            return 0;
        }

        /// <summary>
        /// 各ページ毎に固有の初期化処理を実行。
        /// </summary>
        protected override void InitializeView() {
            // The watch image is 320 x 316. Only X is proportional, so ImagePosX 0.5 centers it
            // horizontally while ImagePosY 0 is an absolute top of 0.
            mGuideContent = new Dictionary<CateId, GuideContent> {
                // World Time
                [CateId.WorldTime] = new GuideContent {
                    CategoryName = "Top",
                    ImageSourceName = "qx_gx7_guide_watch_base",
                    ImagePosX = 0.5,
                    ImagePosY = 0,
                    ImageWidth = 320,
                    ImageHeight = 316,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional,
                }
            };
            // Created empty here because SetGuideLabels_Top fills it with Dictionary.Add, which
            // throws ArgumentException on a duplicate key; running SetLabels twice without this
            // reset would fail.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// ページ毎に表示するラベル群を設定する。
        /// </summary>
        protected override void SetLabels() {
            // Builds the views and fills mDetailLabels, which LayoutLabels depends on.
            SetGuideLabels_Top();
        }

        /// <summary>
        /// ページ毎に表示するラベル群を配置する。
        /// </summary>
        protected override void LayoutLabels() {
            // This reads mDetailLabels, so it must run before the table is set to null below.
            LayoutGuideLabels_Top();

            //カテゴリ選択は最初はCATE_FIRSTPAGE。(CATE_FIRSTPAGEのみ)
            SwitchCategorySelector(0);

            //ラベルを解放。
            mDetailLabels = null;
        }
        /// <summary>
        /// トップページのラベルが表示するラベル群を設定する。
        /// </summary>
        private void SetGuideLabels_Top() {
            // The five text labels share the same style and start alignment; only the AutomationId
            // and resource text differ between them.
            DordarioLabel adjustLabel = new DordarioLabel {
                AutomationId = "ATLabel_TopLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                Text = ObvaLix.Resx.AppResources.guide_adjustment_operation,
                HorizontalTextAlignment = TextAlignment.Start
            };
            // Indexing mDetailLayouts throws KeyNotFoundException if no WorldTime layout exists,
            // so that entry has to be created before SetLabels runs.
            mDetailLayouts[CateId.WorldTime].Children.Add(adjustLabel);
            DordarioLabel lightLabel = new DordarioLabel {
                AutomationId = "ATLabel_TopLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                Text = ObvaLix.Resx.AppResources.guide_gx7_light,
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(lightLabel);
            DordarioLabel gpsLabel = new DordarioLabel {
                AutomationId = "ATLabel_TopLabel3",
                Style = GuideStyle.GuideLabelStyle(),
                Text = ObvaLix.Resx.AppResources.guide_gps,
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(gpsLabel);

            DordarioLabel modeLabel = new DordarioLabel {
                AutomationId = "ATLabel_TopLabel4",
                Style = GuideStyle.GuideLabelStyle(),
                Text = ObvaLix.Resx.AppResources.guide_gx7_mode,
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(modeLabel);
            DordarioLabel reseiveLabel = new DordarioLabel {
                AutomationId = "ATLabel_TopLabel5",
                Style = GuideStyle.GuideLabelStyle(),
                Text = ObvaLix.Resx.AppResources.guide_receive_operation,
                HorizontalTextAlignment = TextAlignment.Start
            };
            mDetailLayouts[CateId.WorldTime].Children.Add(reseiveLabel);

            // Each button is as wide as the navigation contents area, and its action builds a
            // fresh guide page on every tap instead of reusing one.
            DordarioSettingLineButton btn1 = CreateLineButton(
                "qx_gx7_guide_image01", App.Model.Navigation.ContentsArea.Width,
                ObvaLix.Resx.AppResources.head_to_the_destination, "ATLabel_TitleLabel1",
                ObvaLix.Resx.AppResources.by_setting_the_destination_on_the_app_you_can_navigate_with_the_watch, "ATLabel_DescriptionLabel1",
                () =>
                {
                    // A new page object is created and pushed for each click.
                    GuideDestinationQXGX7 ptr = new GuideDestinationQXGX7();
                    Navigation.Push(ptr);
                }
            );
            mDetailLayouts[CateId.WorldTime].Children.Add(btn1);
            DordarioSettingLineButton btn2 = CreateLineButton(
               "qx_gx7_guide_image02", App.Model.Navigation.ContentsArea.Width,
               ObvaLix.Resx.AppResources.guide_record_your_current_location, "ATLabel_TitleLabel2",
               ObvaLix.Resx.AppResources.by_using_the_gps_function_of_rangeman_you_can_record_your_current_location, "ATLabel_DescriptionLabel2",
               () =>
               {
                   // Same pattern as the first button: a fresh page per tap.
                   GuideRecordLocationQXGX7 ptr = new GuideRecordLocationQXGX7();
                   Navigation.Push(ptr);
               }
           );
            mDetailLayouts[CateId.WorldTime].Children.Add(btn2);
            DordarioSettingLineButton btn3 = CreateLineButton(
               "qx_gx7_guide_image03", App.Model.Navigation.ContentsArea.Width,
               ObvaLix.Resx.AppResources.return_to_start_point, "ATLabel_TitleLabel3",
               ObvaLix.Resx.AppResources.the_backtrack_function_is_useful_if_you_want_to_return_to_the_start_point, "ATLabel_DescriptionLabel3",
               () =>
               {
                   // Same pattern: a fresh page per tap.
                   GuideReturnStartPointQXGX7 ptr = new GuideReturnStartPointQXGX7();
                   Navigation.Push(ptr);
               }
           );
            mDetailLayouts[CateId.WorldTime].Children.Add(btn3);
            DordarioSettingLineButton btn4 = CreateLineButton(
               "qx_gx7_guide_image04", App.Model.Navigation.ContentsArea.Width,
                ObvaLix.Resx.AppResources.display_navigation_on_the_watch, "ATLabel_TitleLabel4",
                ObvaLix.Resx.AppResources.you_can_display_navigation_along_with_time_on_the_screen_in_watch_mode, "ATLabel_DescriptionLabel4",
               () =>
               {
                   // Same pattern: a fresh page per tap.
                   GuideDisplayNavigationQXGX7 ptr = new GuideDisplayNavigationQXGX7();
                   Navigation.Push(ptr);
               }
           );
            mDetailLayouts[CateId.WorldTime].Children.Add(btn4);

            // Registered only after being added to the layout, so LayoutGuideLabels_Top can fetch
            // and cast each view by its LabelId; a mismatch between a key and the view type would
            // make those casts throw.
            mDetailLabels.Add(LabelId.Top_Adjustment, adjustLabel);
            mDetailLabels.Add(LabelId.Top_Light, lightLabel);
            mDetailLabels.Add(LabelId.Top_GPS, gpsLabel);
            mDetailLabels.Add(LabelId.Top_Mode, modeLabel);
            mDetailLabels.Add(LabelId.Top_Receive, reseiveLabel);
            mDetailLabels.Add(LabelId.Top_Button1, btn1);
            mDetailLabels.Add(LabelId.Top_Button2, btn2);
            mDetailLabels.Add(LabelId.Top_Button3, btn3);
            mDetailLabels.Add(LabelId.Top_Button4, btn4);
        }

        /// <summary>
        /// Topページのラベルの表示位置を決める。
        /// </summary>
        private void LayoutGuideLabels_Top() {
            // The platform service is used only to measure label heights through GetHeight2.
            IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
 
            // 腕時計表示部とラベルの表示位置バランスを調整するため、腕時計のセンターYを
            // 社内調整値（上下ニュートラル）から２ピクセル上に移動
            double pointY = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 0);
            
            //左上
            DordarioLabel topAdjustment = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Top_Adjustment);
            // Measured width plus 2 of slack for this label; the light label gets +1 and the other
            // labels use the measured width unchanged.
            double mActingWidth = GetWidth(topAdjustment) + 2;
            //高さを取得
            double spot = utils.GetHeight2(topAdjustment, mActingWidth);
            //座標を左上基準で計算する。
            Point pos = ToScreenPositonTopLeft(pointY, 140, 125 + spot, mActingWidth, spot);
            // With flags None the bounds are absolute; AutoSize width and height let the label
            // size itself, so mActingWidth and spot only affect where it is placed.
            AbsoluteLayout.SetLayoutFlags(topAdjustment, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(topAdjustment, new Rectangle(
                pos.X,
                pos.Y,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize
            ));

            //右上
            DordarioLabel topLight = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Top_Light);
            mActingWidth = GetWidth(topLight) + 1;
            //高さを取得
            spot = utils.GetHeight2(topLight, mActingWidth);
            //座標を右上基準で計算する。
            pos = ToScreenPositonTopRight(pointY, 140, 125 + spot, mActingWidth, spot);
            AbsoluteLayout.SetLayoutFlags(topLight, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(topLight, new Rectangle(
                pos.X,
                pos.Y,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize
            ));

            // Unlike the corner labels, the GPS label uses offset -133 and half its own height, so
            // it is placed by different numbers through the top-left helper.
            DordarioLabel topGPS = (DordarioLabel) mDetailLabels.GetValueOrDefault(LabelId.Top_GPS);
            mActingWidth = GetWidth(topGPS);
            //高さを取得
            spot = utils.GetHeight2(topGPS, mActingWidth);
            //座標を左上基準で計算する。
            pos = ToScreenPositonTopLeft(pointY, -133, spot / 2, mActingWidth, spot);
            AbsoluteLayout.SetLayoutFlags(topGPS, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(topGPS, new Rectangle(
                pos.X,
                pos.Y,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize
            ));

            //左下
            DordarioLabel topMode = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Top_Mode);
            mActingWidth = GetWidth(topMode);
            //高さを取得
            spot = utils.GetHeight2(topMode, mActingWidth);
            //座標を左下基準で計算する。
            pos = ToScreenPositonBottomLeft(pointY, 140, 125 + spot, mActingWidth, spot);
            AbsoluteLayout.SetLayoutFlags(topMode, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(topMode, new Rectangle(
                pos.X,
                pos.Y,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize
            ));

            //右下
            DordarioLabel topReseive = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Top_Receive);
            mActingWidth = GetWidth(topReseive);
            //高さを取得
            spot = utils.GetHeight2(topReseive, mActingWidth);
            //座標を右下基準で計算する。
            pos = ToScreenPositonBottomRight(pointY, 140, 125 + spot, mActingWidth, spot);
            AbsoluteLayout.SetLayoutFlags(topReseive, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(topReseive, new Rectangle(
                pos.X,
                pos.Y,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize
            ));

            // The four buttons are stacked at Y 366, 466, 566 and 666, each 90 high, which leaves
            // a 10 gap between them. All are at X 0 and span the contents width.
            DordarioSettingLineButton btn1 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault(LabelId.Top_Button1);
            double width = App.Model.Navigation.ContentsArea.Width;
            int height = 90;
            // Point is a struct, so pos is just reused as a local value; overwriting both X and Y
            // drops whatever the GPS/mode/receive placement left in it.
            pos.X = 0;
            pos.Y = 366;
            AbsoluteLayout.SetLayoutFlags(btn1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(btn1, new Rectangle(
                pos.X,
                pos.Y,
                width,
                height
            ));

            DordarioSettingLineButton btn2 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault(LabelId.Top_Button2);
            width = App.Model.Navigation.ContentsArea.Width;
            height = 90;
            pos.X = 0;
            // Relies on pos.Y still holding 366 from the first button, so this block must stay
            // after it; reordering the blocks would shift every button.
            pos.Y += 100;
            AbsoluteLayout.SetLayoutFlags(btn2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(btn2, new Rectangle(
                pos.X,
                pos.Y,
                width,
                height
            ));

            DordarioSettingLineButton btn3 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault(LabelId.Top_Button3);
            width = App.Model.Navigation.ContentsArea.Width;
            height = 90;
            pos.X = 0;
            // Y becomes 566.
            pos.Y += 100;
            AbsoluteLayout.SetLayoutFlags(btn3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(btn3, new Rectangle(
                pos.X,
                pos.Y,
                width,
                height
            ));

            DordarioSettingLineButton btn4 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault(LabelId.Top_Button4);
            width = App.Model.Navigation.ContentsArea.Width;
            height = 90;
            pos.X = 0;
            // Y becomes 666, the last button, whose bottom edge sits at 756.
            pos.Y += 100;
            AbsoluteLayout.SetLayoutFlags(btn4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(btn4, new Rectangle(
                pos.X,
                pos.Y,
                width,
                height
            ));


            //背景を表示する
            View layout = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
            // The background is shown only after every label and button has bounds, so the page
            // never appears half laid out.
            layout.IsVisible = true;
        }

        /// <summary>
        /// Builds one dark line button: an image, then a vertical stack with a title and a
        /// description whose width is limited to aWidth minus the 85 left and 15 right margins.
        /// Clicking it runs aClicked if that is not null.
        /// </summary>
        private DordarioSettingLineButton CreateLineButton(string aImage,double aWidth, string aTitle, string aTitleAutomationId ,string aDescription, string aDescriptionAutomationId, Action aClicked) {
            // Must match the stack's Thickness(85, 0, 15, 0) below, e.g. aWidth 375 gives 375 - 85
            // - 15 = 275 for the text.
            double textWidth = aWidth - 85 - 15;

            DordarioLabel titleLabel = new DordarioLabel {
                AutomationId = aTitleAutomationId,
                DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 13,
                Text = aTitle
            };
            // The title starts at 13 and is fitted to textWidth with the arguments 2 and 10; the
            // description below uses 3 and 9 with a 12 starting size.
            GarrezoAppPage.GuideFitFontSize(titleLabel, textWidth, 2, 10, false);


            DordarioLabel descriptionLabel = new DordarioLabel {
                AutomationId = aDescriptionAutomationId,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 12,
                LineSpacingExtra = 3,
                Text = aDescription
            };
            GarrezoAppPage.GuideFitFontSize(descriptionLabel, textWidth, 3, 9, false);

            // The left margin of 85 and right margin of 15 are the same values subtracted when
            // computing textWidth.
            StackLayout stack = new StackLayout {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(85, 0, 15, 0),
                Spacing = 10
            };
            stack.Children.Add(titleLabel);
            stack.Children.Add(descriptionLabel);
            
            // Position-proportional (0, .5) centers the stack vertically at the left edge, and
            // width-proportional 1 makes it span the full button width while its height is sized
            // automatically.
            AbsoluteLayout.SetLayoutFlags(stack, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(stack, new Rectangle(0,.5, 1, AbsoluteLayout.AutoSize));

            DordarioSettingLineButton button = new DordarioSettingLineButton {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgb(32, 32, 32),
                Padding = new Thickness(0, 0, 0, 0)
            };
            // The image is added first and the text stack second; the stack's 85 left margin keeps
            // the text clear of that left side.
            button.Children.Add(new DordarioImage { Source = aImage });
            button.Children.Add(stack);
            // Wraps the action so that a null aClicked leaves a button that does nothing on click
            // instead of throwing.
            button.Clicked += (s, a) => {
                if (aClicked != null)
                {
                    aClicked();
                }
            };
            return button;
        }
    }
}
