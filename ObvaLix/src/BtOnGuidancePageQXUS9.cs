/************************************************************/
/*    Bluetooth on 誘導ページ                              */
/*                                                          */
/************************************************************/
using System;
using Xamarin.Forms;
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using AdobeAnalytics;
using ObvaLix.Resx;
using Xamarin.Forms.Internals;

namespace ObvaLix
{
    /*
     *  Bluetooth 接続誘導ページ
     */
    sealed class BtOnGuidancePageQXUS9 : BtOnGuidancePage
    {
        /// <summary>
        /// A fixed model for this page. It drives the analytics screen name, the watch drawing and
        /// the title text.
        /// </summary>
        private readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXUS9;
        private HomeGuideUsageButton mShowGuideButton;

        protected override string ScreenNameForAnalytics => AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(mWatchModel);

        protected override WatchConstants.WatchModel WatchModel => mWatchModel;

        protected override string GuideTitle => AppResources.hold_25_s;

        protected override string GuideMessage => AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c;

        public BtOnGuidancePageQXUS9(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch) { }

        /// <summary>
        /// 上位レイヤーを構成する
        /// </summary>
        protected override Layout InitContentLayout()
        {
            DordarioTheme theme = App.Model.AppTheme();
            double sw = App.Model.Navigation.ContentsArea.Width;
            double sh = App.Model.Navigation.ContentsArea.Height;

            // The root layout is sized to the navigation content area, and every child below is
            // positioned in its coordinates.
            RootLayout = new AbsoluteLayout()
            {
                WidthRequest = sw,
                HeightRequest = sh
            };

            // Only the modal slide-up presentation gets a full-size background. It is added first
            // so it sits behind everything else.
            if (mShowType == ShowType.ModalSlideUp)
            {
                View backgroundView = AppModel.CreateBackgroundView();
                AbsoluteLayout.SetLayoutFlags(backgroundView, AbsoluteLayoutFlags.SizeProportional);
                AbsoluteLayout.SetLayoutBounds(backgroundView, new Rectangle(0, 0, 1, 1));
                RootLayout.Children.Add(backgroundView);
            }

            mWatchView = WatchView.Create(WatchModel, WatchMode);
            double cw = mWatchView.BODY_WIDTH;
            double ch = mWatchView.BODY_HEIGHT;
            // Places the watch so its centre sits at 44% of the content height. With a height of
            // 600 and a 200-tall body, the top is 264 − 100 = 164. InitAnimation later positions
            // the balloon from this value.
            mWatchTop = App.Model.Navigation.ContentsArea.Height * 0.44 - mWatchView.BODY_HEIGHT / 2;

            // 座標指定で表示
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle((sw - cw) / 2, mWatchTop, cw, ch));
            RootLayout.Children.Add(mWatchView);

            // タイトルを表示
            double LineSpacingExtra = 3.0;
            // The title is raised by PlatformMargin and centred horizontally through the
            // proportional x of 0.5.
            double offsetY = 92.0 - PlatformMargin;
            double offsetX = 20.0;
            mWatchNameLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_ModelName",
                Margin = new Thickness(offsetX, offsetY, offsetX, 0),
                Text = WatchUtils.GetShortModelName(WatchModel),
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 14
            };
            mWatchNameLabel.LineSpacingExtra = LineSpacingExtra;
            AbsoluteLayout.SetLayoutFlags(mWatchNameLabel, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(mWatchNameLabel, new Rectangle(0.5, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mWatchNameLabel);


            // ここから下　ボタン表示
            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide",
                CaptionAutomationId = "ATLabel_Guide"
            };
            mShowGuideButton.Clicked += ShowGuideButton_Clicked;
            RootLayout.Children.Add(mShowGuideButton);
            // On the 16:9 screen type, the button sits 40 units above the tab bar instead of 10.
            bool is16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;
            {
                // The button width is half the content width left after 45 units of margin, plus
                // the button's own offsets. For a width of 375, that is 165 plus the offsets,
                // placed at x = (375 − width)/2.
                double width = ((App.Model.Navigation.ContentsArea.Width - 45) / 2)
                    + mShowGuideButton.OffsetLeft + mShowGuideButton.OffsetRight;
                mShowGuideButton.UpdateLayout(width);
                double x = (App.Model.Navigation.ContentsArea.Width - width) / 2;
                double y = sh - CardNavigationControl.TAB_HEIGHT - (is16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;
                AbsoluteLayout.SetLayoutFlags(mShowGuideButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mShowGuideButton, new Rectangle(x, y, width, AbsoluteLayout.AutoSize));
            }

            return RootLayout;
        }

        /// <summary>
        /// Aborts and drops the connect-guide animation before leaving the page. It then reports
        /// the guide action to analytics and pushes the guide category page with a slide-up
        /// transition.
        /// </summary>
        void ShowGuideButton_Clicked(object sender, EventArgs e)
        {
            if (AnimConnectGuideView != null)
            {
                AnimConnectGuideView.AbortAnimation();
                AnimConnectGuideView = null;
            }
            AdobeMobileAnalytics aa = AdobeMobileAnalytics.Instance;
            aa.ActionShowGuide();
            GuideCategoryPage pg = GuideCategoryPage.Create(WatchModel, GuideCategoryPage.ShowType.ModalSlideUp);
            Navigation.Push(pg, true, GarrezoAppPage.SlideUpAnimation, null, false);
        }

        protected override void InitAnimation()
        {
            mBalloonView = new DordarioBalloonView()
            {
                AutomationId = "ATBalloonView_Guide",
                Title = GuideTitle,
                TitleNonJapaneseFontFamily = GuideTitleNonJapaneseFontFamily,
                Message = GuideMessage,
                MessageNonJapaneseFontFamily = GuideMessageNonJapaneseFontFamily,
                AlternativeMessage = AlternativeMessage
            };
            // The balloon's layout is updated before it is positioned and added to the root.
            mBalloonView.UpdateLayout();

            // Uses mWatchTop, mWatchView and RootLayout, which InitContentLayout assigns, so
            // InitContentLayout must run first. The balloon's top is 110 units below the watch
            // centre.
            double balloonViewTop = mWatchTop + mWatchView.BODY_HEIGHT / 2 + 110;
            AbsoluteLayout.SetLayoutFlags(mBalloonView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mBalloonView, new Rectangle(0.5, balloonViewTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(mBalloonView);

            AnimConnectGuideView = ObvaLix.AnimConnectGuideView.Create(WatchModel);

            // The animated guide sits 76 units right of the horizontal centre, with its bottom
            // edge on the balloon's top.
            double animConnectGuideViewLeft = App.Model.Navigation.ContentsArea.Width / 2 + 76;
            double animConnectGuideViewTop = balloonViewTop - AnimConnectGuideView.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(AnimConnectGuideView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(AnimConnectGuideView, new Rectangle(animConnectGuideViewLeft, animConnectGuideViewTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            RootLayout.Children.Add(AnimConnectGuideView);

            // The balloon is handed to the guide view when its animation is started.
            AnimConnectGuideView.StartAnimation(mBalloonView);
        }
    }
}
