/*
 * Builds a scrollable connection guide screen for the QXSB1 watch: a watch view, with an overlay
 * on top that holds a background image, a disconnect balloon, a tap area, a description label and
 * a "connecting" label. The constructor creates the lookup dictionaries. InitializeContentLayout
 * then builds the views and calls SetGuideLabels, which creates the overlay controls hidden.
 * LayoutGuideLabels then positions them from measured sizes and shows them. mDetailLabels and
 * mDetailBackground are needed only during that sequence and are nulled afterward, so calling
 * those steps again later would dereference null. Tapping the area laid over the balloon pops back
 * to the previous page.
 */
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using System.Collections.Generic;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// BLEコネクト説明ガイド
    /// </summary>
	internal class GuideBLEConnectionPageQXSB1 : GarrezoAppPage
    {
        /// <summary>
        /// Keys for mDetailLabels; SetGuideLabels registers one view per value, and
        /// LayoutGuideLabels looks each one up to position and reveal it.
        /// </summary>
        public enum LabelId
		{
            Conn_BlnDisconnect,
            Conn_LblConnecting,
            Conn_LblDescription,
            Conn_BlnDisconnectTapArea,
        }

        /// <summary>
        /// Holds one computed top position, so the background image (height 420) and the watch view
        /// (height 480) can both be centered on the same y of 316.
        /// </summary>
        private class WatchTopYpos
		{
            public double y { get { return mAbsoluteY; } }
            private double mAbsoluteY;

            public WatchTopYpos(double y, double height)
			{
                // Turns a center y and a height into a top y within the page content by
                // subtracting half the height, the navigation bar height and, on iOS only, 20
                // more; e.g. center 316 and height 420 give 316 - 210 = 106, minus the bar height
                // (and 20 on iOS).
                mAbsoluteY = y - height / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(20, 0, 0);
            }
        }

        protected override string ScreenNameForAnalytics
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Image settings per category, read in InitializeContentLayout; the only entry is Detail,
        /// matching mCategories, so the lookup there finds it.
        /// </summary>
        private readonly Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> mGuideContent;
        private WatchView mWatchView;
        private Layout mBaseLayout;
        /// <summary>
        /// Overlay layout per category; it is kept for the page's lifetime, unlike mDetailLabels
        /// and mDetailBackground, which are nulled in the constructor.
        /// </summary>
        private Dictionary<GuideCategoryPage.CateId, AbsoluteLayout> mDetailLayouts;
        private Dictionary<LabelId, View> mDetailLabels;
        private Dictionary<GuideCategoryPage.CateId, View> mDetailBackground;
        /// <summary>
        /// Drives the loop in InitializeContentLayout; with this single entry, exactly one overlay
        /// layout and one background are built.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
        {
            GuideCategoryPage.CateId.Detail,
        };

        public GuideBLEConnectionPageQXSB1()
        {
			Title = AppResources.guide_connection;

			mDetailLayouts = new Dictionary<GuideCategoryPage.CateId, AbsoluteLayout>();
            mDetailLabels = new Dictionary<LabelId, View>();
            mDetailBackground = new Dictionary<GuideCategoryPage.CateId, View>();
            // With XProportional, ImagePosX 0.5 centers the 290-wide image horizontally, while Y,
            // width and height stay in absolute units.
            mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
            {
                {GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent(){
                    ImageSourceName = "qx_sb1_guide_line_detai_connect",
                    ImagePosX = 0.5,
                    ImagePosY = new WatchTopYpos(316, 420).y,
                    ImageWidth = 290,
                    ImageHeight = 420,
                    LayoutFlags = AbsoluteLayoutFlags.XProportional
                } },
            };

            // Order matters: InitializeContentLayout fills the three dictionaries created above,
            // and LayoutGuideLabels reads mDetailLabels and mDetailBackground, so it must run
            // before they are nulled below.
            mBaseLayout = InitializeContentLayout();
            Content = mBaseLayout;
            LayoutGuideLabels();

            // 参照が不要になったので削除
            mDetailLabels = null;
            mDetailBackground = null;
        }


        /// <summary>
        /// 表示コンテンツ作成
        /// </summary>
        private Layout InitializeContentLayout()
        {
            //
            // 時計本体の初期化
            //
            mWatchView = WatchView.Create(WatchModel.QXSB1, WatchView.WatchMode.GuideDetail_Connect);
            // The watch is centered horizontally and shares the background's center of 316, but
            // with its own 292 x 480 size, so its top lands 240 - 210 = 30 units above the
            // 420-high image.
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, new WatchTopYpos(316, 480).y, 292, 480));
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

            //
            // ガイド詳細画面を表示するレイアウト
            //
            foreach (GuideCategoryPage.CateId cat_id in mCategories)
            {
                // ガイドカテゴリ画面の表示を担当するAbsoluteLayout
                AbsoluteLayout display_layout = new AbsoluteLayout();
                // Dictionary.Add throws on a duplicate key, so each category in mCategories must
                // be unique.
                mDetailLayouts.Add(cat_id, display_layout);

                // 背景画像の追加
                GuideCategoryPage.GuideContent guide_info = mGuideContent.GetValueOrDefault(cat_id);
                // Starts hidden; LayoutGuideLabels shows it only after the overlay has been
                // positioned.
                var background = new DordarioImage()
                {
                    Source = guide_info.ImageSourceName,
                    IsVisible = false,
                };
                AbsoluteLayout.SetLayoutBounds(background, new Rectangle(guide_info.ImagePosX, guide_info.ImagePosY, guide_info.ImageWidth, guide_info.ImageHeight));
                AbsoluteLayout.SetLayoutFlags(background, guide_info.LayoutFlags);
                display_layout.Children.Add(background);

                // 比率計算で使用するため背景を記憶しておく
                mDetailBackground.Add(cat_id, background);

                // Proportional position 0,0 pins the overlay to the top-left, proportional width 1
                // spans the full width, and the height is a fixed 528.
                AbsoluteLayout.SetLayoutBounds(display_layout, new Rectangle(0, 0, 1, 528));
                AbsoluteLayout.SetLayoutFlags(display_layout, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            }

            // ガイドメッセージの設定
            SetGuideLabels();

            // 全体のView
            AbsoluteLayout absolute_layout = new AbsoluteLayout() { };
            // この順番に追加してください
            absolute_layout.Children.Add(mWatchView);
            // Later children are drawn above earlier ones, so this overlay sits over the watch
            // view.
            absolute_layout.Children.Add(mDetailLayouts[GuideCategoryPage.CateId.Detail]);

            // Wrapping in a ScrollView lets the fixed-height content scroll on shorter screens; it
            // is returned as the Layout assigned to Content.
            ScrollView layout = new ScrollView();
            layout.Content = absolute_layout;
            return layout;
        }

        /// <summary>
        /// 詳細ガイド画面コントロールの初期化
        /// </summary>
        private void SetGuideLabels()
        {
            // 切断(前の画面に戻る)バルーンの追加
            var ba2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_disconnect,
                DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };
            AbsoluteLayout.SetLayoutFlags(ba2, AbsoluteLayoutFlags.None);
            // The origin is a placeholder; LayoutGuideLabels moves the balloon once its size can
            // be read.
            AbsoluteLayout.SetLayoutBounds(ba2, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            ba2.IsVisible = false;
            // 一度詳細レイアウトに紐づけてから
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(ba2);

			// スクリーンショットで表示されないHack
			var tap_area = new DordarioCompoundControl()
			{
				AutomationId = "ATControl_Detail1"
			};

			// The handler passes null as the next page, so a tap takes OnTapAction's pop branch
			// and returns to the previous screen.
			tap_area.Clicked += (sender, e) => OnTapAction((DordarioCompoundControl)sender, null);
			AbsoluteLayout.SetLayoutFlags(tap_area, AbsoluteLayoutFlags.None);
			// Placeholder bounds; LayoutGuideLabels later gives this control the balloon's
			// position and the balloon's explicit size.
			AbsoluteLayout.SetLayoutBounds(tap_area, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			tap_area.IsVisible = false;

			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(tap_area);

			// 図説明テキストの追加
			var description = new DordarioLabel()
            {
                Text = AppResources.guide_connected_pointing_at_position_c,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideDescriptionStyle(),
            };
            // A fixed y of 45 with full proportional width; LayoutGuideLabels does not move this
            // label, so these bounds are final.
            AbsoluteLayout.SetLayoutBounds(description, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(description, AbsoluteLayoutFlags.WidthProportional);
            description.IsVisible = false;
            // 一度詳細レイアウトに紐づけてから
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(description);

            // 「通信中」テキストの追加
            var connecting = new DordarioLabel()
            {
                Text = AppResources.guide_connected,
                AutomationId = "ATLabel_DetailLabel2",
                Style = GuideStyle.GuideLabelStyle(),
                HorizontalTextAlignment = TextAlignment.Start,
            };
            AbsoluteLayout.SetLayoutFlags(connecting, AbsoluteLayoutFlags.None);
            // Placeholder bounds, replaced in LayoutGuideLabels by a position computed from the
            // measured text size.
            AbsoluteLayout.SetLayoutBounds(connecting, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            connecting.IsVisible = false;
            // 一度詳細レイアウトに紐づけてから
            mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(connecting);

            // Registering under LabelId lets LayoutGuideLabels retrieve each control; each key is
            // added once, and a second call would throw on the duplicates.
            mDetailLabels.Add(LabelId.Conn_BlnDisconnect, ba2);
			mDetailLabels.Add(LabelId.Conn_BlnDisconnectTapArea, tap_area);
			mDetailLabels.Add(LabelId.Conn_LblDescription, description);
            mDetailLabels.Add(LabelId.Conn_LblConnecting, connecting);
        }

        /// <summary>
        /// ガイドメッセージのレイアウト
        /// </summary>
        private void LayoutGuideLabels()
        {
            // ボタンエリアの高さを算出
            double area_height = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(20, 0, 0);

            // 詳細ガイド
            {
                // --- --- balloon --- ---
                // バルーン位置
                var balloon_view = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Conn_BlnDisconnect);
                // area_height above uses the same offsets as WatchTopYpos with a height of zero,
                // so it is the content-space y of the 316 center line; it is the first argument to
                // both position helpers.
                double balloon_width = balloon_view.GetWidth();
                double balloon_height = balloon_view.GetHeight();
                // The point comes from the balloon's measured width and height; it is reused below
                // for the tap area.
                Point pos = GuideCategoryPage.ToScreenPositonBottomLeft(area_height, 140, 190, balloon_width, balloon_height);
                AbsoluteLayout.SetLayoutBounds(balloon_view, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // バルーン位置(スクリーンショット用) ※表示はしない
                var tap_area = mDetailLabels.GetValueOrDefault(LabelId.Conn_BlnDisconnectTapArea);
                // The tap area gets the balloon's explicit width and height at the same point, and
                // it was added after the balloon, so it covers the balloon and receives taps on
                // it.
                AbsoluteLayout.SetLayoutBounds(tap_area, new Rectangle(pos.X, pos.Y, balloon_width, balloon_height));

                // --- --- label1 --- ---
                // 説明文
                var lbl_description = mDetailLabels.GetValueOrDefault(LabelId.Conn_LblDescription);

                // --- --- label2 --- ---
                var lbl_connecting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Conn_LblConnecting);
                // Width is measured from the text first, then height for that width; both feed
                // ToScreenPositonTopRight.
                double measured_width = DependencyService.Get<IDependencyUtils>().GetMeasureText((DordarioLabel)lbl_connecting);
                double measured_height = DependencyService.Get<IDependencyUtils>().GetHeight((DordarioLabel)lbl_connecting, measured_width);
                pos = GuideCategoryPage.ToScreenPositonTopRight(area_height, 140, 144, measured_width, measured_height);
                AbsoluteLayout.SetLayoutBounds(lbl_connecting, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // --- --- background --- ---
                var background = mDetailBackground.GetValueOrDefault(GuideCategoryPage.CateId.Detail);

                // レイアウト完了を通知
                var display_layout = mDetailLayouts.GetValueOrDefault(GuideCategoryPage.CateId.Detail);
                // Forces a layout pass at the overlay's current bounds so the new positions take
                // effect before the hidden views are shown.
                display_layout.Layout(display_layout.Bounds);

                // All five overlay views become visible only here, after positioning, so none is
                // shown at its placeholder origin.
                balloon_view.IsVisible = true;      // 切断バルーン
                ((View)tap_area).IsVisible = true;      // 切断バルーン(スクショ用)
                lbl_description.IsVisible = true;   // 説明文
                lbl_connecting.IsVisible = true;    // 「通信中」テキスト
                background.IsVisible = true;        // 表示領域
            }
        }

        /// <summary>
        /// ボタンのタップを受け取る
        /// ※GuideBalloonViewの仕様により、XAMLでCommandを設定できないため
        /// ※TapGesture処理でルーティング処理
        /// </summary>
        private void OnTapAction(DordarioCompoundControl tapped_control, DordarioContentPage next_page)
        {
            // A null next_page pops this page with animation; any other page is pushed. The tap
            // area is the only caller and always passes null.
            if (next_page == null)
            {
                // 戻る
                Navigation.Pop(true, null, null);
            }
            else
            {
                // 次ページへ進む
                Navigation.Push(next_page, true, null, null, false);
            }
        }
    }
}
