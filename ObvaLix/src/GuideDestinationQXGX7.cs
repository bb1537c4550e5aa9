/*
 * Builds a single-category guide page that walks through starting navigation on the watch, reading
 * the on-screen navigation display and setting a goal. InitializeView sets the title, registers
 * the Detail category with its watch image and creates an empty control map. SetLabels then
 * creates every view, appends each one to the Detail layout in display order, and records it in
 * that map under a LabelId. LayoutLabels reads the map back and stacks the views top to bottom
 * with a running Y cursor, placing callout labels around the watch image before setting the
 * container's total height and dropping the map. The three methods therefore depend on running in
 * that order, each once.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using SyvoVik;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    /// <summary>
    /// ガイド - 目的地ナビ2 QXGX7
    /// </summary>
    internal sealed class GuideDestinationQXGX7 : GuideSubPage
    {
        /// <summary>
        /// Keys for mDetailLabels, so that LayoutLabels can fetch each view that SetLabels created.
        /// The order of these members does not affect the layout; each view's position comes only
        /// from the sequence of steps in LayoutLabels.
        /// </summary>
        public enum LabelId
        {
            LblDescription,
            ImgBackground,
            LblNavigation1,
            Line1,
            Line2,
            Line3,
            LblOr,
            Line4,
            LblNavigation2,
            LblWatch1,
            LblWatch2,
            LblWatch3,
            LblWatch4,
            LblWatch5,
            InfoLine1,
            InfoLine2,
            InfoLine3,
            LblNavigation3,
            LblRouteSetting,
            BtnRouteSetting,
            LblPointMemorySetting,
            Line6,
            Line7,
            Line8,
            Line9,
        }

        /// <summary>詳細表示のコントロール一覧</summary>
        Dictionary<LabelId, View> mDetailLabels;

        /// <summary>BLE管理</summary>
        readonly BLEManager mBLEManager = BLEManager.Instance;

        /// <summary>解析用の画面名</summary>
        protected override string ScreenNameForAnalytics
        {
            // The page reports an empty analytics screen name.
            get { return string.Empty; }
        }

        /// <summary>コンストラクタ</summary>
        public GuideDestinationQXGX7()
        {
        }

        /// <summary>カテゴリー一覧</summary>
        static readonly List<CateId> mCategories = new List<CateId>
        {
            CateId.Detail,
        };

        /// <summary>
        /// カテゴリー一覧作成
        /// </summary>
        /// <returns>カテゴリー一覧</returns>
        protected override List<CateId> Categories()
        {
            // Returns the same static list instance on every call; it holds only CateId.Detail, so
            // the page has a single category.
            return mCategories;
        }

        /// <summary>
        /// 詳細表示の高さ作成
        /// </summary>
        protected override double DetailViewHeight()
        {
            // Returns a fixed 0. The real height of the Detail container is computed at the end of
            // LayoutLabels and set there with SetLayoutBounds.
            return 0;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected override void InitializeView()
        {
            // Must run before SetLabels, because it creates the mDetailLabels map that SetLabels
            // fills.
            Title = AppResources.head_to_the_destination;

            // The watch image for the Detail category is 320 x 316, with X = 0.5 read
            // proportionally because of the XProportional flag. LayoutLabels later repositions it
            // using those same 320 x 316 dimensions.
            var contents = new Dictionary<CateId, GuideContent>
            {
                {
                    CateId.Detail, new GuideContent
                    {
                        ImageSourceName = "qx_gx7_guide01_img05",
                        ImagePosX = 0.5,     // 画像のデフォルトX座標はセンター合わせ
                        ImagePosY = 743,
                        ImageWidth = 320,
                        ImageHeight = 316,
                        LayoutFlags = AbsoluteLayoutFlags.XProportional,
                    }
                },
            };

            // Registers the Detail content before any view is added to
            // DetailLayouts()[CateId.Detail] in SetLabels.
            SetGuideContent(contents);

            // Starts empty. SetLabels adds each LabelId exactly once, and Dictionary.Add throws on
            // a duplicate key, so filling the map a second time without recreating it would fail.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        /// <summary>
        /// コントロールの作成
        /// </summary>
        protected override void SetLabels()
        {
            // 詳細 1
            var imgGuide = new DordarioImage
            {
                Source = "qx_gx7_guide_bg01",
            };
            // Children are appended in creation order, so later views draw on top of earlier ones.
            // The description label added next overlaps this background image.
            DetailLayouts()[CateId.Detail].Children.Add(imgGuide);

            // MaxLines 4 with MinimumFontSize 3 lets the label shrink its text to fit the
            // background box. That box is the same rectangle LayoutLabels gives the image.
            var lblDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = AppResources.by_setting_the_destination_on_the_app_you_can_navigate_with_the_watch_position,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3,
                VerticalTextAlignment = TextAlignment.Center,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            // Every row built in this method takes the current ContentsArea width. The widths are
            // fixed when the rows are created, not when LayoutLabels runs.
            var lblNavigation1 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, AppResources.guide_start_navigation, "ATLabel_NavigationLabel1");
            DetailLayouts()[CateId.Detail].Children.Add(lblNavigation1);

            // The variable names line2 to line5 are offset by one from their keys. They are stored
            // under LabelId.Line1 to Line4 at the end of this method.
            var line2 = CreateLineDescription("qx_gx7_guide01_img01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line1", AppResources.short_press_the_crown_to_display_the_gps_menu, "ATLabel_Line1", beginSeparator: true);
            DetailLayouts()[CateId.Detail].Children.Add(line2);

            var line3 = CreateLineDescription("qx_gx7_guide01_img02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line2", AppResources.select_navigation, "ATLabel_Line2");
            DetailLayouts()[CateId.Detail].Children.Add(line3);

            var line4 = CreateLineDescription("qx_gx7_guide01_img03", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line3", AppResources.navigation_starts, "ATLabel_Line3");
            DetailLayouts()[CateId.Detail].Children.Add(line4);

            // The 30 top margin separates this "or" label from the step rows above it.
            // LayoutLabels reserves a fixed 60 for it instead of measuring it.
            var lblOr = new DordarioLabel
            {
                AutomationId = "ATLabel_OrLabel1",
                Text = AppResources.guide_or,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 30, 15, 15),
                FontSize = 15,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblOr);

            // Passing null as the number gives this alternative step no step number. It starts a
            // new separated group, like the first step.
            var line5 = CreateLineDescription("qx_gx7_guide01_img04", App.Model.Navigation.ContentsArea.Width, null, "ATImage_Line4", AppResources.press_and_hold_the_crown_for_2_seconds_to_start_navigation, "ATLabel_Line4", beginSeparator: true);
            DetailLayouts()[CateId.Detail].Children.Add(line5);

            // NAVIGATION
            var lblNavigation2 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, AppResources.display_and_operation_during_navigation, "ATLabel_NavigationLabel2");
            DetailLayouts()[CateId.Detail].Children.Add(lblNavigation2);

            // The text of the four callouts and the bottom callout is placed around the watch
            // image by LayoutLabels, using corner-relative positions.
            var lblWatch1 = new DordarioLabel
            {
                AutomationId = "ATLabel_WatchLabel1",
                Text = AppResources.switch_information_display,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblWatch1);

            var lblWatch2 = new DordarioLabel
            {
                AutomationId = "ATLabel_WatchLabel2",
                Text = AppResources.return_to_the_watch_screen,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblWatch2);

            // The balloon views pair a short title with a detail text. LayoutLabels later splits
            // their 135 width between the two parts.
            var viewWatch3 = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title = AppResources.short_press_rotate,
                TitleAutomationId = "ATLabel_WatchLabel3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.change_the_scale,
                DetailAutomationId = "ATLabel_WatchLabel3Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(viewWatch3);

            var viewWatch4 = new GuideBalloonView(GuideBalloonView.WinType.H_TitleAndLinkNone)
            {
                Title = AppResources.guide_gx7_hold_2s,
                TitleAutomationId = "ATLabel_WatchLabel4Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.record_your_current_location,
                DetailAutomationId = "ATLabel_WatchLabel4Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(viewWatch4);

            var lblWatch5 = new DordarioLabel
            {
                AutomationId = "ATLabel_WatchLabel5",
                Text = AppResources.open_the_menu,
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblWatch5);

            // These three info rows are built by CreateLineDescription2. Each returned layout
            // carries a precomputed HeightRequest that LayoutLabels uses to advance its Y cursor.
            var line1 = CreateLineDescription2(AppResources.guide_number_1, "Number1AutomationId", AppResources.information_display, "Title1AutomationId", AppResources.display_memory_capacity_distance_to_destination_etc, "Description1AutomationId", App.Model.Navigation.ContentsArea.Width);
            DetailLayouts()[CateId.Detail].Children.Add(line1);

            var line2_2 = CreateLineDescription2(AppResources.guide_number_2, "Number2AutomationId", AppResources.navigation_screen, "Title2AutomationId", AppResources.display_goal_g_current_location_navigation_route_thin_line_traced_path_bold_line_etc, "Description2AutomationId", App.Model.Navigation.ContentsArea.Width);
            DetailLayouts()[CateId.Detail].Children.Add(line2_2);

            var line3_2 = CreateLineDescription2(AppResources.guide_number_3, "Number3AutomationId", AppResources.information_display_2, "Title3AutomationId", AppResources.display_scale_elapsed_time, "Description3AutomationId", App.Model.Navigation.ContentsArea.Width);
            DetailLayouts()[CateId.Detail].Children.Add(line3_2);

            // GOAL
            var lblNavigation3 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, AppResources.guide_goal_settings, "ATLabel_NavigationLabel3");
            DetailLayouts()[CateId.Detail].Children.Add(lblNavigation3);

            var lblRouteSetting = new DordarioLabel
            {
                AutomationId = "ATLabel_RouteSetting",
                Text = AppResources.set_using_the_app,
                FontSize = 15,
                Margin = new Thickness(15, 15, 15, 15),
                MaxLines = 1,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblRouteSetting);

            // The red background matches the red number badges that CreateLineDescription2 draws.
            var btnRouteSetting = new GuideButton
            {
                AutomationId = "ATBtn_RouteSetting",
                Text = AppResources.go_to_route_settings_screen,
                FontSize = 12,
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(227, 11, 32),

            };
            // The route settings screen opens only when the app reports a connection and
            // BLEManager has a connected watch. That watch's Identifier is passed as the device
            // id; in every other case the tap does nothing.
            btnRouteSetting.Clicked += (sender, args) =>
            {
                string selectedDeviceUuid = null;
                if (App.Model.IsConnected && mBLEManager.ConnectingWatch != null)
                {
                    selectedDeviceUuid = mBLEManager.ConnectingWatch.Identifier;
                }
                if (selectedDeviceUuid != null)
                {
                    ShowRouteSettingQXGX7(selectedDeviceUuid);
                }
            };
            // Read once, when the controls are built. This line alone does not update the enabled
            // state if the connection changes later.
            btnRouteSetting.IsEnabled = App.Model.IsConnected;
            DetailLayouts()[CateId.Detail].Children.Add(btnRouteSetting);

            var lblPointMemorySetting = new DordarioLabel
            {
                AutomationId = "ATLabel_PointMemorySetting",
                Text = AppResources.set_from_point_memory_with_watch,
                FontSize = 15,
            };
            // The fit width is the content width minus the 15-point left and right margins that
            // the next line applies.
            GarrezoAppPage.GuideFitFontSize(lblPointMemorySetting, App.Model.Navigation.ContentsArea.Width - 15 - 15, 1, 3, false);
            lblPointMemorySetting.Margin = new Thickness(15, 30, 15, 15);
            DetailLayouts()[CateId.Detail].Children.Add(lblPointMemorySetting);

            var line6 = CreateLineDescription("qx_gx7_guide01_img06", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_1, "ATImage_Line6", AppResources.select_setting_from_the_gps_menu, "ATLabel_Line6", beginSeparator: true);
            DetailLayouts()[CateId.Detail].Children.Add(line6);

            var line7 = CreateLineDescription("qx_gx7_guide01_img07", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_2, "ATImage_Line7", AppResources.guide_select_goal, "ATLabel_Line7");
            DetailLayouts()[CateId.Detail].Children.Add(line7);

            var line8 = CreateLineDescription("qx_gx7_guide01_img08", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_3, "ATImage_Line8", AppResources.select_point_recall, "ATLabel_Line8");
            DetailLayouts()[CateId.Detail].Children.Add(line8);

            var line9 = CreateLineDescription("qx_gx7_guide01_img09", App.Model.Navigation.ContentsArea.Width, AppResources.guide_number_4, "ATImage_Line9", AppResources.select_the_goal_point, "ATLabel_Line9");
            DetailLayouts()[CateId.Detail].Children.Add(line9);

            // 詳細
            mDetailLabels.Add(LabelId.ImgBackground, imgGuide);
            // Each LabelId is added once, and each maps to the view built above. For example,
            // LabelId.Line1 holds the variable line2 and LabelId.InfoLine2 holds line2_2.
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LblNavigation1, lblNavigation1);
            mDetailLabels.Add(LabelId.Line1, line2);
            mDetailLabels.Add(LabelId.Line2, line3);
            mDetailLabels.Add(LabelId.Line3, line4);
            mDetailLabels.Add(LabelId.LblOr, lblOr);
            mDetailLabels.Add(LabelId.Line4, line5);
            mDetailLabels.Add(LabelId.LblNavigation2, lblNavigation2);
            mDetailLabels.Add(LabelId.LblWatch1, lblWatch1);
            mDetailLabels.Add(LabelId.LblWatch2, lblWatch2);
            mDetailLabels.Add(LabelId.LblWatch3, viewWatch3);
            mDetailLabels.Add(LabelId.LblWatch4, viewWatch4);
            mDetailLabels.Add(LabelId.LblWatch5, lblWatch5);
            mDetailLabels.Add(LabelId.InfoLine1, line1);
            mDetailLabels.Add(LabelId.InfoLine2, line2_2);
            mDetailLabels.Add(LabelId.InfoLine3, line3_2);
            mDetailLabels.Add(LabelId.LblNavigation3, lblNavigation3);
            mDetailLabels.Add(LabelId.LblRouteSetting, lblRouteSetting);
            mDetailLabels.Add(LabelId.BtnRouteSetting, btnRouteSetting);
            mDetailLabels.Add(LabelId.LblPointMemorySetting, lblPointMemorySetting);
            mDetailLabels.Add(LabelId.Line6, line6);
            mDetailLabels.Add(LabelId.Line7, line7);
            mDetailLabels.Add(LabelId.Line8, line8);
            mDetailLabels.Add(LabelId.Line9, line9);
        }

        /// <summary>
        /// レイアウトの作成
        /// </summary>
        protected override void LayoutLabels()
        {
            // xy is the running top-left cursor and starts at (0, 0). Each block sets height and
            // then usually moves xy.Y down by it, so reordering blocks moves everything below
            // them.
            var screenUtils = DependencyService.Get<IDependencyUtils>();
            var xy = new Point();
            double width = 0;
            double height = 0;

            // 背景
            var imgGuide = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The background's size comes from a 320 x 115 design size. The same width and height
            // are reused for the description label.
            var imgSize = CalcImageSize(320, 115);
            width = imgSize.Width; height = imgSize.Height;
            AbsoluteLayout.SetLayoutFlags(imgGuide, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgGuide, new Rectangle(xy.X, xy.Y, width, height));

            // ガイド手順
            var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            // The description gets the background's exact rectangle, so its text sits on the
            // image. The cursor moves past both only once.
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(xy.X, xy.Y, width, height));
            xy.Y += height;

            // ナビゲーション
            var lblNavigation1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation1);
            // The group header rows use their own HeightRequest for both the bounds and the cursor
            // step. Width 1 under WidthProportional means the full container width.
            height = lblNavigation1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lblNavigation1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblNavigation1, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            // 線 1
            var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            height = line1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            // 線 2
            var line2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = line2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            // 線 3
            var line3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            height = line3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            // 線 4
            var lblOr = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblOr);
            // The "or" label is auto-sized, but the cursor advances a fixed 60 regardless of its
            // measured height.
            height = 60;
            AbsoluteLayout.SetLayoutFlags(lblOr, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblOr, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            xy.Y += height;

            var line4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            height = line4.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(xy.X, xy.Y, 1, height));
            // Adds a 50-point gap before the navigation display section.
            xy.Y += height + 50;

            var lblNavigation2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation2);
            height = lblNavigation2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lblNavigation2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblNavigation2, new Rectangle(xy.X, xy.Y, 1, height));
            // The watch image starts directly under this header and is 316 tall, so its center is
            // 158 below its top. Example: header top 800 with height 40 puts the image top at 840
            // and imageCenterY at 998.
            double imageCenterY = xy.Y + 158 + height;

            var imgWatch = GuideImage();
            // X 0.5 is proportional, which centers the image. Y and the 320 x 316 size are
            // absolute and match the values given in InitializeView.
            AbsoluteLayout.SetLayoutBounds(imgWatch, new Rectangle(0.5, xy.Y + height, 320, 316));

            var lblWatch1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblWatch1);
            // The left callouts get a 130-point width. ctrlMargin1 is added to the offset and also
            // passed as the control height argument.
            double wtWatch1 = 130;
            double ctrlMargin1 = 10;
            var posWatch1 = ToScreenPositonTopLeft(imageCenterY, 140, 125 + ctrlMargin1, wtWatch1, ctrlMargin1);
            AbsoluteLayout.SetLayoutFlags(lblWatch1, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblWatch1, new Rectangle(posWatch1.X, posWatch1.Y, wtWatch1, AbsoluteLayout.AutoSize));

            var lblWatch2 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblWatch2);
            double wtWatch2 = 130;
            // This label's height is measured at its 130 width and reduced by 10 before it is used
            // to place it from the bottom-left.
            double htWatch2 = screenUtils.GetHeight2(lblWatch2, wtWatch2) - 10;
            var posWatch2 = ToScreenPositonBottomLeft(imageCenterY, 140, 125, wtWatch2, htWatch2);
            AbsoluteLayout.SetLayoutFlags(lblWatch2, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblWatch2, new Rectangle(posWatch2.X, posWatch2.Y, wtWatch2, AbsoluteLayout.AutoSize));

            var lblWatch3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.LblWatch3);
            double wtWatch3 = 135;
            // The balloon title takes its measured text width, capped at 60. The detail gets the
            // rest of the 135 width plus 5. Example: a title measuring 48 leaves the detail 92; a
            // title measuring 80 is capped at 60 and leaves 80.
            double wt3_1 = Math.Min(screenUtils.GetMeasureText(lblWatch3.TitleControl), 60);
            lblWatch3.TitleControl.WidthRequest = wt3_1;
            lblWatch3.DetailControl.WidthRequest = wtWatch3 - wt3_1 + 5;
            // The height is read after both widths are set, so the text wraps at its final widths.
            double htWatch3 = lblWatch3.GetHeight();
            var posWatch3 = ToScreenPositonTopRight(imageCenterY, 135, 135, wtWatch3, htWatch3);
            AbsoluteLayout.SetLayoutFlags(lblWatch3, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblWatch3, new Rectangle(posWatch3.X, posWatch3.Y, wtWatch3, AbsoluteLayout.AutoSize));

            var lblWatch4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.LblWatch4);
            double wtWatch4 = 135;
            // Same split as the balloon above, but with 1 added to the measured title width. A
            // title measuring 48 gets 49 and leaves the detail 91.
            double wt4_1 = Math.Min(screenUtils.GetMeasureText(lblWatch4.TitleControl) + 1, 60);
            lblWatch4.TitleControl.WidthRequest = wt4_1;
            lblWatch4.DetailControl.WidthRequest = wtWatch4 - wt4_1 + 5;
            double htWatch4 = lblWatch4.GetHeight();
            // The offset subtracts the previous balloon's height, so this one sits relative to it
            // and moves if that balloon's text wraps to more lines.
            var posWatch4 = ToScreenPositonTopRight(imageCenterY, 135, 122 - htWatch3 + ctrlMargin1, wtWatch4, htWatch4);
            AbsoluteLayout.SetLayoutFlags(lblWatch4, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblWatch4, new Rectangle(posWatch4.X, posWatch4.Y, wtWatch4, AbsoluteLayout.AutoSize));

            var lblWatch5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblWatch5);
            // Width is this label's own width, capped at the 130 used by the left callouts. That
            // value feeds only the position calculation below.
            double wtWatch5 = Math.Min(GetWidth(lblWatch5), wtWatch1);
            double ctrlMargin2 = 10;
            var posWatch5 = ToScreenPositonBottomRight(imageCenterY, 140, 125 + ctrlMargin2, wtWatch5, ctrlMargin2);
            AbsoluteLayout.SetLayoutFlags(lblWatch5, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblWatch5, new Rectangle(posWatch5.X, posWatch5.Y, wtWatch3, AbsoluteLayout.AutoSize));
            // Moves the cursor to the bottom edge of the watch image, which is its center plus
            // half of 316. The callouts placed above do not move the cursor.
            xy.Y = imageCenterY + 158;

            var line1_1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.InfoLine1);
            // Bounds use AutoSize height, but the cursor advances by the HeightRequest computed in
            // CreateLineDescription2.
            height = line1_1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line1_1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line1_1, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            xy.Y += height;

            var line2_1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.InfoLine2);
            height = line2_1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line2_1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line2_1, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            xy.Y += height;

            var line3_1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.InfoLine3);
            height = line3_1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line3_1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line3_1, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            // Adds a 40-point gap before the goal settings section.
            xy.Y += height + 40;

            var lblNavigation3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblNavigation3);
            height = lblNavigation3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lblNavigation3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblNavigation3, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            var lblRouteSetting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblRouteSetting);
            // The route setting label is auto-sized, but the cursor advances a fixed 45.
            height = 45;
            AbsoluteLayout.SetLayoutFlags(lblRouteSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblRouteSetting, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            xy.Y += height;

            var btnRouteSetting = (GuideButton)mDetailLabels.GetValueOrDefault(LabelId.BtnRouteSetting);
            // The button gets a fixed 40 height at full width.
            height = 40;
            AbsoluteLayout.SetLayoutFlags(btnRouteSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(btnRouteSetting, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            var lblPointMemorySetting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblPointMemorySetting);
            // The point memory label is auto-sized, but the cursor advances a fixed 60, covering
            // its 30 top margin and 15 bottom margin.
            height = 60;
            AbsoluteLayout.SetLayoutFlags(lblPointMemorySetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblPointMemorySetting, new Rectangle(xy.X, xy.Y, 1, AbsoluteLayout.AutoSize));
            xy.Y += height;

            var line6 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line6);
            height = line6.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line6, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line6, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            var line7 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line7);
            height = line7.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line7, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line7, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            var line8 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line8);
            height = line8.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line8, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line8, new Rectangle(xy.X, xy.Y, 1, height));
            xy.Y += height;

            var line9 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line9);
            height = line9.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(line9, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(line9, new Rectangle(xy.X, xy.Y, 1, height));
            // The container's height is the last row's bottom edge plus 35 of bottom padding.
            // Every fixed step and gap above adds to it.
            double totalHeight = xy.Y + height + 35;

            // 詳細
            var layoutDetail = DetailLayouts().GetValueOrDefault(CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(layoutDetail, AbsoluteLayoutFlags.WidthProportional);
            // This explicit height is what makes the Detail container tall enough for every
            // stacked view; DetailViewHeight returns 0.
            AbsoluteLayout.SetLayoutBounds(layoutDetail, new Rectangle(0, 0, 1, totalHeight));

            // GC参照解除: 画面の描画が完了してラベル作成が不要となった時点
            mDetailLabels = null;
        }

        /// <summary>
        /// 横並びの番号＼見出し＼説明text 作成
        /// </summary>
        /// <param name="aNumber">数字テキスト</param>
        /// <param name="aNumberAutomationId">数字 Control アクセスID</param>
        /// <param name="aTitle">見出しテキスト</param>
        /// <param name="aTitleAutomationId">見出し Control アクセスID</param>
        /// <param name="aDescription">説明テキスト</param>
        /// <param name="aDescriptionAutomationId">説明 Control アクセスID</param>
        /// <param name="aLineWidth">使用可能な横幅を指定(Widthは使用しない)</param>
        /// <returns>class Layout</returns>
        Layout CreateLineDescription2(string aNumber, string aNumberAutomationId, string aTitle, string aTitleAutomationId, string aDescription, string aDescriptionAutomationId, double aLineWidth)
        {
            // The title and description heights are measured here, before the views are shown. The
            // badge position and the row's HeightRequest both depend on those measurements.
            var screenUtils = DependencyService.Get<IDependencyUtils>();

            // 番号＿開始
            var svNumber = new DordarioShapeView
            {
                Shape = DordarioShapeView.ShapeType.Oval,
                BackgroundColor = Color.FromRgb(227, 11, 32),
            };
            AbsoluteLayout.SetLayoutFlags(svNumber, AbsoluteLayoutFlags.None);
            // The badge is a 24 x 24 oval. The number label is centered inside it through
            // proportional position 0.5, 0.5.
            AbsoluteLayout.SetLayoutBounds(svNumber, new Rectangle(0, 0, 24, 24));

            var lblNumber1 = new DordarioLabel
            {
                AutomationId = aNumberAutomationId,
                Text = aNumber,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 15,
            };
            AbsoluteLayout.SetLayoutFlags(lblNumber1, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(lblNumber1, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            double htLblNumber = screenUtils.GetHeight2(lblNumber1, -1);

            var layNumber = new AbsoluteLayout();
            layNumber.Children.Add(svNumber);
            layNumber.Children.Add(lblNumber1);
            // 番号＿終了

            // 見出し説明＿開始
            var lblMidashi = new DordarioLabel
            {
                AutomationId = aTitleAutomationId,
                Text = aTitle,
                DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
                FontSize = 12,
            };

            // The text column width is the line width minus the 49 left and 15 right margins set
            // on layMidashi below. Example: a 375 line width gives 311.
            double lblMidWidth = aLineWidth - 49 - 15;
            double htLblMidashi = screenUtils.GetHeight2(lblMidashi, lblMidWidth);

            var lblSetsumei = new DordarioLabel
            {
                AutomationId = aDescriptionAutomationId,
                Text = aDescription,
                FontSize = 10,
                LineSpacingExtra = 3,
            };
            double htLblSetsumei = screenUtils.GetHeight2(lblSetsumei, lblMidWidth);

            // The title and description stack with no spacing. The stack starts 15 below the row
            // top.
            var layMidashi = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,

                Margin = new Thickness(49, 0, 15, 0),
                Spacing = 0,
            };
            layMidashi.Children.Add(lblMidashi);
            layMidashi.Children.Add(lblSetsumei);

            AbsoluteLayout.SetLayoutFlags(layMidashi, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(layMidashi, new Rectangle(0, 15, 1, AbsoluteLayout.AutoSize));
            // 見出し説明＿終了

            // テキスト左上から番号までオフセットを小さく
            AbsoluteLayout.SetLayoutFlags(layNumber, AbsoluteLayoutFlags.None);
            // X 15 puts the badge between 15 and 39, leaving a 10-point gap before the text at 49.
            // Y is 3 plus the title height minus half the number height. Example: a title of
            // height 17 and a number of height 18 give 3 + 17 − 9 = 11.
            AbsoluteLayout.SetLayoutBounds(layNumber, new Rectangle(15, 3 + htLblMidashi - htLblNumber / 2, 24, 24));
            var layLine = new AbsoluteLayout
            {
                HeightRequest = 15 + htLblMidashi + htLblSetsumei + 10,
            };
            layLine.Children.Add(layNumber);
            layLine.Children.Add(layMidashi);

            return layLine;
        }
    }
}
