/*
 * Builds a scrolling help page that shows the right half of a watch face beside a stack of hidden
 * guide balloons, connector line images and description labels, then positions and reveals them.
 * The constructor runs three steps in a fixed order: InitializeContentLayout creates the watch
 * view, a full-width detail layout with a background image, and every guide view; SetGuideLabels
 * registers those views in mDetailLabels and measures the bottom description height;
 * LayoutGuideLabels reads them back, stacks them vertically from a point near the watch, and sets
 * the base layout height. The two lookup dictionaries live only for that sequence and are cleared
 * afterwards. Tapping the home-position balloon pushes a further guide page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using BraroVex;
using ObvaLix.Resx;

using static ObvaLix.GuideCategoryPage;
using DORDARIO_Lib;

namespace ObvaLix
{
    class GuideTimeReceptionPageQXSB1 : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => string.Empty;

        //ガイドコンテンツ
        private readonly Dictionary<CateId, GuideContent> mGuideContent = new Dictionary<CateId, GuideContent>
        {
            {
                CateId.Detail, new GuideContent
                {
                    ImageSourceName = "qx_sb1_guide_line_detai_jushin",
                    ImagePosX = 0,
                    ImagePosY = new WatchTopYpos(186, 0).y - 5,
                    ImageWidth = 115,
                    ImageHeight = 264,
                    LayoutFlags = AbsoluteLayoutFlags.None,
                }
            },
        };

        /// <summary>
        /// Drives the loop in InitializeContentLayout; each entry also needs an entry in
        /// mGuideContent for its image settings, and must appear only once because the loop adds it
        /// to a dictionary with Add, which throws on a duplicate key.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>
        {
            CateId.Detail,
        };

        // Watchレイアウトを左寄せ配置
        private readonly double mWatchPosX = -146;
        /// <summary>
        /// WatchTopYpos(186, 480) gives 186 - 240 - NAVIGATION_BAR_HEIGHT, minus a further 20 on
        /// iOS, so the 480-high watch is centred on y 186 of the full screen and shifted into
        /// content coordinates.
        /// </summary>
        private readonly double mWatchPosY = new WatchTopYpos(186, 480).y;

        // ガイドView
        private WatchView mWatchView;
        private AbsoluteLayout mBaseLayout;
        /// <summary>
        /// Readonly and filled once per category during InitializeContentLayout; it stays valid for
        /// the page's lifetime, unlike the two dictionaries below.
        /// </summary>
        private readonly Dictionary<CateId, AbsoluteLayout> mDetailLayouts;
        /// <summary>
        /// Looked up by LayoutGuideLabels through LabelId keys; set to null once the constructor
        /// has finished, so it must not be used from later events.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;//ラベル格納用ディクショナリ
        private Dictionary<CateId, View> mDetailBackground;//背景格納用ディクショナリ、ページPOP時にページ表示を一時的に消すため
        /// <summary>
        /// Height measured in SetGuideLabels for the bottom description label and reused by
        /// LayoutGuideLabels both as that label's height and in the minimum page height.
        /// </summary>
        private double mLabelHeight;

        /// <summary>
        /// The order matters: the dictionaries must exist before InitializeContentLayout fills
        /// them, and LayoutGuideLabels must run after Content is set because it reads the views
        /// those calls registered.
        /// </summary>
        public GuideTimeReceptionPageQXSB1()
        {
            Title = AppResources.guide_time_adjustment;

            // 詳細画面用
            // ディクショナリ初期化
            mDetailLayouts = new Dictionary<CateId, AbsoluteLayout>();
            mDetailLabels = new Dictionary<LabelId, View>();
            mDetailBackground = new Dictionary<CateId, View>();

            // レイアウトのセットアップ
            var mainLayout = InitializeContentLayout();
            Content = mainLayout;

            LayoutGuideLabels();

            // データクリア
            mDetailLabels = null;
            // Both lookup dictionaries are dropped here; the views themselves stay referenced by
            // the layouts they were added to.
            mDetailBackground = null;
        }
        // レイアウトのセットアップ
        private Layout InitializeContentLayout()
        {
            // Watchメインセットアップ
            mWatchView = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSB1, WatchView.WatchMode.GuideDetail_TimeRecept);
            // With x at -146 and width 292, exactly half the watch (292 / 2 = 146) lies off the
            // left edge, so only its right half, from x 0 to 146, is on screen.
            Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(mWatchPosX, mWatchPosY, 292, 480));
            Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);    // サイズを絶対値で指定

            // ヘルプテキスト詳細画面スクロール、ガイド画像透過ビューAbsoluteLayout生成
            foreach (CateId c in mCategories)
            {
                // 生成
                var detailArea = new AbsoluteLayout();
                mDetailLayouts.Add(c, detailArea);
                // Supplies image name, bounds and flags for this category's background.
                var content = mGuideContent.GetValueOrDefault(c);

                // 背景画像生成
                var backgroundImage = new DordarioImage { Source = content.ImageSourceName };
                // Hidden until LayoutGuideLabels has placed everything, where it is shown together
                // with the guide views.
                backgroundImage.IsVisible = false;

                // 背景画像サイズ、位置決定
                Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(backgroundImage, new Rectangle(content.ImagePosX, content.ImagePosY, content.ImageWidth, content.ImageHeight));
                Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(backgroundImage, content.LayoutFlags);     // サイズを絶対値で指定

                 // 背景ビュー格納
                detailArea.Children.Add(backgroundImage);
                mDetailBackground.Add(c, backgroundImage);

                // サイズ、位置決定
                Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(detailArea, new Rectangle(0, 0, 1, 480));
                Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(detailArea, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);    // サイズを相対値（絶対値も）で指定
            }

            // ヘルプテキスト格納
            SetGuideLabels();

            // ベースレイアウトを作成
            mBaseLayout = new Xamarin.Forms.AbsoluteLayout();

            // ベースレイアウトに各種ビューを設定
            mBaseLayout.Children.Add(mWatchView);
            // Added after the watch view, so the guide balloons and lines are drawn above the
            // watch image.
            mBaseLayout.Children.Add(mDetailLayouts[CateId.Detail]);

            // The scroll view lets the content scroll when mBaseLayout.HeightRequest, set at the
            // end of LayoutGuideLabels, exceeds the visible area.
            var scrollView = new ScrollView();
            scrollView.Content = mBaseLayout;
            return scrollView;
        }
        //ヘルプメッセージ初期化.
        private void SetGuideLabels()
        {
            // 受信結果説明ガイドビュー生成
            var rcvBlnAdjustResult = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                //最近の時刻修正結果は
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_the_most_recently_time_adjust_result,
                DetailAutomationId="ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnAdjustResult, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            // Every guide view starts at (0, 0) with auto size and hidden; LayoutGuideLabels later
            // overwrites the bounds with computed positions before it makes them visible.
            AbsoluteLayout.SetLayoutBounds(rcvBlnAdjustResult, new Rectangle(0,0,AbsoluteLayout.AutoSize,AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnAdjustResult.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnAdjustResult);


            // 受信開始説明ガイドビュー生成
            var rcvBlnSmartPhoneTime = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                //0.5秒長押し
                Title = AppResources.guide_hold_0_5s_a,
                TitleAutomationId = "ATLabel_DetailView2Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_smartphone_time_position + "\n" + AppResources.guide_point_memory,
                DetailAutomationId = "ATLabel_DetailView2Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnSmartPhoneTime, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvBlnSmartPhoneTime, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnSmartPhoneTime.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnSmartPhoneTime);


            // 受信停止説明ガイドビュー生成
            var rcvBlnGPSTime = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                //スマホ時刻位置を登録
                Title = AppResources.guide_hold_1_5s_a,
                TitleAutomationId = "ATLabel_DetailView3Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_gps_time,
                DetailAutomationId = "ATLabel_DetailView3Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnGPSTime, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvBlnGPSTime, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnGPSTime.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnGPSTime);


            // 受信停止位置説明ガイドビュー生成
            var rcvBlnGPSTimePos = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                //スマホ時刻位置を修正
                Title = AppResources.guide_short_press_a,
                TitleAutomationId = "ATLabel_DetailView4Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_gps_time_position,
                DetailAutomationId = "ATLabel_DetailView4Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnGPSTimePos, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvBlnGPSTimePos, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnGPSTimePos.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnGPSTimePos);


            // ホーム表示IF位置表示ガイドビュー生成
            var rcvBlnDispHTPos = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkNext)
            {
                Detail = AppResources.guide_display_home_time_position,
                DetailAutomationId = "ATLabel_DetailView5Detail",
                DetailHorizontalOptions = LayoutOptions.Start
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnDispHTPos, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvBlnDispHTPos, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnDispHTPos.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnDispHTPos);

            // ホーム表示IF位置表示タップエリアビュー生成
            var rcvBlnDispHTPosTapArea = new DordarioCompoundControl
            {
                AutomationId = "ATControl_Detail1"
            };

            // View内部をタップした時のアクションセットアップ
            rcvBlnDispHTPosTapArea.Clicked += (object sender, EventArgs e) =>
            {
                // A new page instance is created on every tap, and because it is never null
                // OnTapAction always pushes rather than pops.
                OnTapAction((DordarioCompoundControl)sender, new GuideDisplayHTPositionPageQXSB1());
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvBlnDispHTPosTapArea, AbsoluteLayoutFlags.None);   // サイズを絶対値指定
            // Placeholder bounds; LayoutGuideLabels gives the tap area the same rectangle as the
            // home-position balloon so a tap anywhere on the balloon reaches this control.
            AbsoluteLayout.SetLayoutBounds(rcvBlnDispHTPosTapArea, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));     // サイズを絶対値指定
            rcvBlnDispHTPosTapArea.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvBlnDispHTPosTapArea);

            // 直線画像生成
            var rcvImgLine1 = new DordarioImage { Source = "cmn_guide_line_detai_dot" };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvImgLine1, AbsoluteLayoutFlags.None);    // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvImgLine1, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            rcvImgLine1.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvImgLine1);

            // 直線画像生成
            var rcvImgLine2 = new DordarioImage { Source = "cmn_guide_line_detai_dot" };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutFlags(rcvImgLine2, AbsoluteLayoutFlags.None);    // サイズを絶対値指定
            AbsoluteLayout.SetLayoutBounds(rcvImgLine2, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            rcvImgLine2.IsVisible = false;
            mDetailLayouts[CateId.Detail].Children.Add(rcvImgLine2);

            // ラベル生成
            var rcvLblDescription1 = new DordarioLabel
            {
                Text = AppResources.guide_adjust_the_time_using_the_watch_button_operation,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideDescriptionStyle(),    // 構成要件書準拠フォント
                Margin = new Thickness(0)
            };

            mDetailLayouts[CateId.Detail].Children.Add(rcvLblDescription1);

            // ラベル生成
            var rcvLblDescription2 = new DordarioLabel
            {
                Text = AppResources.press_and_hold_for_0_5_seconds + "\r\n" + AppResources.gps1_does_not_receive_position,
                AutomationId = "ATLabel_DetailLabel2",
                Style = GuideStyle.GuideDescriptionStyle(),
                MaxLines = 20
            };

            // 画面上のビューの位置を決定
            AbsoluteLayout.SetLayoutBounds(rcvLblDescription2, new Rectangle(0, 0, 1, AbsoluteLayout.AutoSize));   // サイズを相対値で指定して配置)
            // Width is proportional, so the 1 in the bounds means the full width of the detail
            // area, while the height is left to auto size here.
            AbsoluteLayout.SetLayoutFlags(rcvLblDescription2, AbsoluteLayoutFlags.WidthProportional);
            rcvLblDescription2.IsVisible = false;

            var dependency = DependencyService.Get<IDependencyUtils>();
            // Measures the label's height for the contents-area width less 15 on each side; with a
            // 360-wide area the text is measured at 330. The result fixes the label's height in
            // LayoutGuideLabels instead of relying on auto size.
            mLabelHeight = dependency.GetHeight2(rcvLblDescription2, App.Model.Navigation.ContentsArea.Width - 15 - 15);

            rcvLblDescription2.Text = AppResources.press_and_hold_for_0_5_seconds + "\r\n" + AppResources.gps1_does_not_receive_position;
            mDetailLayouts[CateId.Detail].Children.Add(rcvLblDescription2);

            //ディクショナリに格納
            mDetailLabels.Add(LabelId.Recv_BlnAdjustResult, rcvBlnAdjustResult);
            mDetailLabels.Add(LabelId.Recv_BlnSmartPhoneTime, rcvBlnSmartPhoneTime);
            mDetailLabels.Add(LabelId.Recv_BlnGPSTime, rcvBlnGPSTime);
            mDetailLabels.Add(LabelId.Recv_BlnGPSTimePos, rcvBlnGPSTimePos);
            mDetailLabels.Add(LabelId.Recv_BlnDispHTPos, rcvBlnDispHTPos);
            mDetailLabels.Add(LabelId.Recv_BlnDispHTPosTapArea, rcvBlnDispHTPosTapArea);
            mDetailLabels.Add(LabelId.Recv_ImgLine1, rcvImgLine1);
            mDetailLabels.Add(LabelId.Recv_ImgLine2, rcvImgLine2);
            mDetailLabels.Add(LabelId.Recv_LblDescription1, rcvLblDescription1);
            // All ten views are registered under their LabelId so LayoutGuideLabels can read them
            // back; keys must stay unique because Add throws on duplicates.
            mDetailLabels.Add(LabelId.Recv_LblDescription2, rcvLblDescription2);
        }
        /// <summary>
        /// Stacks the guide views downward from a start point near the watch, accumulating a
        /// running offsetPos.Y from each measured balloon height plus fixed gaps, so heights must
        /// be read before any view below them is placed.
        /// </summary>
        private void LayoutGuideLabels()
        {
            // 画面左上の時計画像の上に文字が乗る配置調整
            // 左上時計画像の位置を取得
            var watchPos = ToScreenPositonLeft(
                aXOffset: 0,
                aX: 115,
                aY: 62,
                aSizeWidth: 0,
                aSizeHeight: 0);

            // Looks up views registered in SetGuideLabels and casts them to their concrete types;
            // this fails if mDetailLabels has already been cleared or the key is missing.
            var rcvBlnAdjustResult = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnAdjustResult);
            // View幅を設定
            var labelW = (double)(App.Model.Navigation.ContentsArea.Width - watchPos.X - 15);  //画面右端主 -15
            // Width is set before GetHeight so the height is measured for the wrapped text at this
            // width; for a 360-wide area and watchPos.X 115, labelW is 360 - 115 - 15 = 230.
            rcvBlnAdjustResult.SetWidth(labelW);

            //ラベル高を取得
            var rcvBlnAdjustResultH = rcvBlnAdjustResult.GetHeight();

            // スマホ、GPSの間に説明出す
            var posX = watchPos.X + 15 + 20 + 5;
            // The home-position balloon starts 40 points right of watchPos.X (15 + 20 + 5), so
            // with watchPos.X 115, posX is 155 and its width on a 360-wide area is 360 - 155 - 15
            // = 190.
            var rcvBlnDispHTPos = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnDispHTPos);
            // View幅を設定
            var HTPosW = (double)(App.Model.Navigation.ContentsArea.Width - posX - 15);  //画面右端主 -15
            rcvBlnDispHTPos.SetWidth(HTPosW);

            //ラベル高を取得
            var rcvBlnDispHTPosH = rcvBlnDispHTPos.GetHeight();
            // Fixes the balloon's measured height so it matches the rectangle given to its tap
            // area, which has the same bounds.
            rcvBlnDispHTPos.SetHeight(rcvBlnDispHTPosH);

            //スマートフォンの時刻を参考に登録
            var rcvBlnSmartPhoneTime = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnSmartPhoneTime);
            //ラベル高を取得
            var rcvBlnSmartPhoneTimeH = rcvBlnSmartPhoneTime.GetHeight();

            //GPSの時刻を参考に登録
            var rcvBlnGPSTime = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnGPSTime);//スマートフォンの時刻位置登録
            //ラベル高を取得
            var rcvBlnGPSTimeH = rcvBlnGPSTime.GetHeight();

            //時刻修正位置を登録
            var rcvBlnGPSTimePos = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnGPSTimePos);
            //ラベル高を取得
            var rcvBlnGPSTimePosH = rcvBlnGPSTimePos.GetHeight();

            // 縦オフセット
            var offsetY = 10.0;
            // ガイド間距離
            var distanceY = 15.0;
            // 線と文字の縦方向オフセット
            var lineYSub = 6.0;

            // 受信結果が反映されました
            AbsoluteLayout.SetLayoutBounds(rcvBlnAdjustResult, new Rectangle((watchPos.X), (watchPos.Y), labelW, -1));
            // 配置位置を補正してOffsetYを算出
            Point offsetPos = watchPos;
            // From here offsetPos.Y marks the bottom of the last placed view; each later step adds
            // a height and a gap before placing the next one.
            offsetPos.Y += rcvBlnAdjustResultH;

            //最近の時刻修正結果は
            var rcvLblDescription1 = mDetailLabels.GetValueOrDefault(LabelId.Recv_LblDescription1);
            // Uses a fixed y of 60 rather than the running offset, so this label does not move
            // with the balloon heights.
            AbsoluteLayout.SetLayoutBounds(rcvLblDescription1, new Rectangle(watchPos.X, 60, (double)(App.Model.Navigation.ContentsArea.Width - watchPos.X - 15), -1));

            //接続完了表示直線背景
            var rcvImgLine2 = mDetailLabels.GetValueOrDefault(LabelId.Recv_ImgLine2);
            // Both connector lines share this x, 15 right of watchPos.X, so with 115 they sit at x
            // 130.
            var lineX = offsetPos.X + 15;
            // Placed 6 below the first balloon's bottom at its natural size (-1 width and height)
            // and before the 10-point offset is added, so it sits in the gap above the next
            // balloon.
            AbsoluteLayout.SetLayoutBounds(rcvImgLine2, new Rectangle(lineX, offsetPos.Y + lineYSub, -1, -1));
			
            //オフセットY加算
            offsetPos.Y += offsetY;

			//ホーム表示IF位置表示
            AbsoluteLayout.SetLayoutBounds(rcvBlnDispHTPos, new Rectangle(posX, offsetPos.Y, HTPosW, rcvBlnDispHTPosH));

            //ホーム表示IF位置表示タップエリア
            var rcvBlnDispHTPosTapArea = mDetailLabels.GetValueOrDefault(LabelId.Recv_BlnDispHTPosTapArea);
            // Same rectangle as the balloon so the invisible control covers exactly the area the
            // balloon draws.
            AbsoluteLayout.SetLayoutBounds(rcvBlnDispHTPosTapArea, new Rectangle(posX, offsetPos.Y, HTPosW, rcvBlnDispHTPosH));
            // 配置位置を補正してOffsetYを算出
            offsetPos.Y += rcvBlnDispHTPosH + distanceY;

            //スマートフォンの時刻を参考に登録
            AbsoluteLayout.SetLayoutBounds(rcvBlnSmartPhoneTime, new Rectangle(offsetPos.X, offsetPos.Y, -1, -1));
            // 配置位置を補正してOffsetYを算出
            offsetPos.Y += rcvBlnSmartPhoneTimeH + distanceY;

            //GPSの時刻を参考に登録
            AbsoluteLayout.SetLayoutBounds(rcvBlnGPSTime, new Rectangle(offsetPos.X, offsetPos.Y, -1, -1));
            // 配置位置を補正してOffsetYを算出
            offsetPos.Y += rcvBlnGPSTimeH;

            // 直線背景位置
            var rcvImgLine1 = mDetailLabels.GetValueOrDefault(LabelId.Recv_ImgLine1);
            AbsoluteLayout.SetLayoutBounds(rcvImgLine1, new Rectangle(lineX, offsetPos.Y + lineYSub, -1, -1));
            // Skips past the line offset and a gap; after the GPS balloon the total added is its
            // height plus 6 plus 15 before the last balloon is placed.
            offsetPos.Y += lineYSub + distanceY;

            //時刻修正位置を登録
            AbsoluteLayout.SetLayoutBounds(rcvBlnGPSTimePos, new Rectangle(posX, offsetPos.Y, -1, -1));

            //接続開始ヘルプメッセージ
            var lblDescription = mDetailLabels.GetValueOrDefault(LabelId.Recv_LblDescription2) as DordarioLabel;
            // Resets the offset to a fixed 232 below the start point instead of following the
            // stacked balloons, putting the long description under the watch area.
            offsetPos.Y = watchPos.Y + 202 + 30;     // ウオッチ画面直下
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(0, offsetPos.Y, 1, mLabelHeight));
            // Width is proportional, so the 1 above spans the full width of the detail area while
            // y and the measured mLabelHeight stay absolute.
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);

            // 背景設定
            var detailBg = mDetailBackground.GetValueOrDefault(CateId.Detail);
            var detailLayout = mDetailLayouts.GetValueOrDefault(CateId.Detail);
            // Lays the detail area out again at its current bounds after the child bounds above
            // have changed.
            detailLayout.Layout(detailLayout.Bounds);
            // The page needs room down to 30 below the description label; for example with
            // offsetPos.Y 300 and mLabelHeight 100 this is 430.
            var minHeight = offsetPos.Y + mLabelHeight + 30;     // 文言直下

            if (Device.OS == TargetPlatform.iOS)
            {
                double calcScreenHeight = (double)App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT + 2;
                // On iOS the height is never less than the visible area below the navigation and
                // status bars plus 2, so the page always fills the screen.
                minHeight = Math.Max(minHeight, calcScreenHeight);
            }
            // Applied to the base layout inside the scroll view, so the scroll range equals
            // minHeight.
            mBaseLayout.HeightRequest = minHeight;  // コンテンツ領域をMinの場合に伸ばしてスクロールは行わせない
            // Views become visible only now, after every bounds value has been set, so none are
            // shown at their placeholder (0, 0) positions.
            rcvBlnAdjustResult.IsVisible = true;
            rcvBlnSmartPhoneTime.IsVisible = true;
            rcvBlnGPSTime.IsVisible = true;
            rcvBlnGPSTimePos.IsVisible = true;
            rcvBlnDispHTPos.IsVisible = true;
            rcvBlnDispHTPosTapArea.IsVisible = true;
            rcvImgLine1.IsVisible = true;
            rcvImgLine2.IsVisible = true;
            lblDescription.IsVisible = true;
            detailBg.IsVisible = true;
        }
        /// <summary>
        /// Turns a point relative to the watch into page coordinates: x is simply aXOffset + aX,
        /// and y adds aY to 186 minus the navigation bar height and 20 more on iOS. For the call
        /// above, x is 115 and y on Android is 248 - NAVIGATION_BAR_HEIGHT. The size arguments do
        /// not affect the result.
        /// </summary>
        private Point ToScreenPositonLeft(double aXOffset, double aX, double aY, double aSizeWidth, double aSizeHeight)
        {
            // 左上配置用の位置調整
            // GuideNoteViewの配置位置がWatchViewの左に配置されているため
            // WatchViewの中心位置から左上位置に移動する
            double posX = aXOffset + aX;
            double posY = 186 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(iOS: 20, Android: 0, WinPhone: 0) + aY;

            return new Point(posX, posY);
        }
        // タップされた、次画面に遷移する場合情報もセット、戻る場合はnullを渡す
        private void OnTapAction(DordarioCompoundControl tapped_control, DordarioContentPage next_page)
        {
            // A null page means go back; any other page is pushed on top of this one.
            if (next_page == null)
            {
                Navigation.Pop();
                return;
            }
            Navigation.Push(next_page);
        }
 
        // 画面下部の１つ目のウオッチ View配置位置
        private class WatchTopYpos
        {
            /// <summary>
            /// Computed once in the constructor and exposed read-only through y.
            /// </summary>
            private double mAbsoluteY;
            public double y { get { return mAbsoluteY; } }
            // Watchレイアウト下寄せ配置でのViewのY値を算出
            public WatchTopYpos(double y, double height)
            {
                // Returns the top y of a view of the given height centred on screen y, shifted
                // into content coordinates; with height 480 the result is y - 240 -
                // NAVIGATION_BAR_HEIGHT, minus a further 20 on iOS.
                mAbsoluteY = y - (height / 2) - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform(iOS: 20, Android: 0, WinPhone: 0);       // ガイド下のビュー高 ユーザーガイドのビュー全体から引く
            }
        }

        // User Guide 時刻受信ヘルプビューに配置するパーツのId
        private enum LabelId
        {
            /// <summary>
            /// Used only as keys into mDetailLabels; each value maps to exactly one view created in
            /// SetGuideLabels.
            /// </summary>
            Recv_BlnAdjustResult,
            Recv_BlnDispHTPos,
            Recv_BlnDispHTPosTapArea,
            Recv_BlnSmartPhoneTime,
            Recv_BlnGPSTime,
            Recv_BlnGPSTimePos,
            Recv_ImgLine1,
            Recv_ImgLine2,
            Recv_LblDescription1,
            Recv_LblDescription2,
        }
    }
}
