/*
 * Defines a home page variant that supplies its own background, analytics screen name, four cards
 * and a custom top bar in place of the standard navigation bar. When the page starts to appear, it
 * may reset the card index, refresh the view, attach a diving-log handler that updates the mission
 * stamp card, and then install its top bar. When appearing finishes, it either runs a pending
 * appearing animation with user input and the clock updater paused, or starts them directly. When
 * the page starts to disappear, it detaches the handler and records whether a Bluetooth-off popup
 * applies. On the next appearance, that record decides whether the popup is shown once.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using static BraroVex.DordarioThemes;

namespace ObvaLix
{
    class HomePageQXMZ1 : HomePage
    {
        /// <summary>
        /// The card is kept from CreateCardItems so the diving-log handler and the appearing logic
        /// can reach it directly. It is null until CreateCardItems runs.
        /// </summary>
        private HomeMissionStampCardQXMZ1 mMissionStampCard;

        /// <summary>
        /// Set in OnDisappearingStarted from IsBtOffPopup and read on the next appearance.
        /// </summary>
        private bool mIsShowBtOffOverlay = false;

        /// <summary>
        /// The top bar shows a centered logo, a right navigation button, a connection indicator at
        /// the left, and a battery indicator placed under that indicator.
        /// </summary>
        class HomeTopConnectedBar : HomeTopBarBase
        {
            private ConnectionIndicatorView mLeftIndicator;
            private BatteryIndicatorViewQXMZ1 mBatteryIndicator;

            /// <summary>
            /// Holds the last value passed to UpdateConnected. Animations start or stop only when
            /// the new state differs from it. Because it starts false, a first call with true
            /// starts them.
            /// </summary>
            private bool mOldConnection;

            public override double VerticalLayoutCenter => 22.5;
            public override double BarHeight => 56;

            internal HomeTopConnectedBar() : base() { }

            public override void InitContent(IDordarioTheme aTheme)
            {
                // 中央にロゴ表示
                DordarioImage title = new DordarioImage
                {
                    AutomationId = "ATNavigationImage_Title",
                    WidthRequest = 160,
                    HeightRequest = 10,
                    Source = "cmn_frogman_title_logo",
                };
                double layoutY = base.TopMargin + VerticalLayoutCenter - (title.HeightRequest / 2);
                // With XProportional, an X of 0.5 centers the logo horizontally, while Y, width
                // and height stay absolute.
                AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.XProportional);
                AbsoluteLayout.SetLayoutBounds(title, new Rectangle(0.5, layoutY, title.WidthRequest, title.HeightRequest));
                Children.Add(title);

                // 右ボタン、アイコンの表示位置を調整
                mImgRight = new DordarioImage
                {
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(8, 0)
                };
                // PositionProportional with (1, 0.5) pins the icon to the right edge and the
                // vertical middle of its button.
                AbsoluteLayout.SetLayoutFlags(mImgRight, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(mImgRight, new Rectangle(1, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var testBtn = new DordarioNavigationBarButton
                {
                    AutomationId = "ATNavigationButton_Right",
                    WidthRequest = 40,
                    HeightRequest = 40
                };
                testBtn.Children.Add(mImgRight);

                DordarioNavigationBarButton right = testBtn;
                right.Clicked += RightButton_Clicked;
                // The button wraps mImgRight and is handed to ChangeRightButton only after its
                // click handler is attached.
                ChangeRightButton(right);

                // 左ボタン（接続アイコン）
                mLeftIndicator = new ConnectionIndicatorView();
                mLeftIndicator.Clicked += LeftButton_Clicked;
                AbsoluteLayout.SetLayoutFlags(mLeftIndicator, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mLeftIndicator, new Rectangle(0, TopMargin, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                Children.Add(mLeftIndicator);

                // バッテリー表示
                mBatteryIndicator = new BatteryIndicatorViewQXMZ1(this)
                {
                    Margin = new Thickness(0),
                };

                // 位置は計算で算出
                double bx = (mLeftIndicator.WidthRequest - mBatteryIndicator.WidthRequest) / 2;
                double by = TopMargin + 42;
                AbsoluteLayout.SetLayoutFlags(mBatteryIndicator, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mBatteryIndicator, new Rectangle(bx, by, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                Children.Add(mBatteryIndicator);
            }

            public override void UpdateConnected(bool aIsConnected)
            {
                base.UpdateConnected(aIsConnected);

                //ローディングダイアログ表示中に画面遷移してしまった場合の対応
                mLeftIndicator.IsEnabled = !(Library.Instance.RunningMode == RunningMode.Loading);

                mLeftIndicator.IsConnected = aIsConnected;

                mBatteryIndicator.IsVisible = aIsConnected;
                if (aIsConnected == true)
                {
                    // The battery level is read from the model's connecting watch, and only while
                    // connected.
                    var caWatch = (ConnectingWatch)App.Model.ConnectingWatch;
                    mBatteryIndicator.BatteryLevel = caWatch.BatteryLevel;
                    // Animations start only on a transition from disconnected to connected, so
                    // repeated updates while connected do not restart them.
                    if (aIsConnected != mOldConnection)
                    {
                        mBatteryIndicator.StartAnimationIfNecessary();
                        mLeftIndicator.StartAnimationIfNecessary();
                    }
                }
                else
                {
                    if (aIsConnected != mOldConnection)
                    {
                        mBatteryIndicator.StopAnimation();
                        mLeftIndicator.StopAnimation();
                    }
                }
                // The state is recorded after both comparisons so the next call can detect a
                // transition.
                mOldConnection = aIsConnected;
            }
        }
        private HomeTopConnectedBar mHomeTopBar;


        protected override string ScreenNameForAnalytics => "FROGMAN_HOME";
        protected override string GetTimeConnectPopupMessage
        {
            get
            {
                string message = AppResources.the_watch_time_has_been_adjusted;
                // The point-memory line is appended on a new line only when location info is set.
                if (DependencyService.Get<IDependencyUtils>().IsSetLocationInfo())
                    message += "\n" + AppResources.point_memory_performed;
                return message;
            }
        }

        protected override string BackgroundSourceName => "qx_mz1_bg";

        /// <summary>
        /// The list order is the card order in navigation. The mission stamp card instance is also
        /// stored in mMissionStampCard.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            var result = new List<CardItem>();
            // ガイドカード
            result.Add(new HomeGuideCardQXMZ1(this, this));
            // ミッションスタンプカード
            mMissionStampCard = new HomeMissionStampCardQXMZ1(this);
            result.Add(mMissionStampCard);
            // ワールドタイム
            result.Add(new HomeWorldtimeCardQXMZ1(this));
            // ユーティリティ
            result.Add(new HomeUtilityCardQXMZ1(this));
            return result;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            // This passes BackgroundSourceName rather than the backgroundImage argument, together
            // with a fixed 425-by-684 size.
            return new CardNavigationControlQXMZ1(owner, watchProvider, BackgroundSourceName, new Size(425, 684), cardItems, defaultItemIndex);
        }

        public HomePageQXMZ1(IWatch watch, bool isNewWatch)
            : base(watch, isNewWatch)
        {
            // The page draws its own top bar, so the standard navigation bar and battery indicator
            // are turned off before the bar is built.
            IsUseNavigationBar = false;
            EnableBatteryIndicator = false;
            DordarioTheme tl = App.Model.AppTheme();

            mHomeTopBar = new HomeTopConnectedBar();
            mHomeTopBar.InitContent(tl);
            // Taps on the bar's left side, where the connection indicator sits, are routed to
            // MExchangeButton_ClickedAsync.
            mHomeTopBar.LeftButtonTapped += MExchangeButton_ClickedAsync;
        }

        /// <summary>
        /// Stays true until the Bluetooth-off popup check runs after an appearance. It is reset to
        /// true in OnDisappearingStarted.
        /// </summary>
        bool mIsFirstTime = true;

        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            base.InnerUpdateViewImpl(isConnectionStateChanged);
            if (!isConnectionStateChanged)
            {
                var card = CardNavigation.CurrentCard as HomeMissionStampCardQXMZ1;
            }
        }

        /// <summary>
        /// Attached in OnAppearingStarted and detached in OnDisappearingStarted. It depends on
        /// mMissionStampCard having been created by CreateCardItems.
        /// </summary>
        private void OnUpdateDivingLogHandler(object sender, System.EventArgs e)
        {
            mMissionStampCard.UpdateLastPoint();
        }
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // ConnectingPageから戻ってきたときはいつも表示位置をリセットする
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }
            // The isChanged value decides, below, whether the connected animation is prepared or
            // the plain branch runs.
            bool isChanged = InnerUpdateView();
            CardNavigation.OnAppearingStarted();

            FrogManIFController.Instance.AttachUpdateDivingLogHandler(OnUpdateDivingLogHandler);
            var stampCard = CardNavigation.CurrentCard as HomeMissionStampCardQXMZ1;
            if (stampCard != null)
            {
                if (isChanged)
                {
                    // 上下位置調整アニメーションがあれば終了
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    // ユーザ操作を禁止する
                    Navigation.IsUserInteractionEnable = false;
                    // 接続時アニメーションの準備を行う
                    PrepareConnectedAnimation();
                }
                else
                {
                    bool isLastPointChanged = mMissionStampCard.IsLastPointChanged;
                }
            }
            // The popup is shown only when the last disappearance recorded a Bluetooth-off popup,
            // and only once until the page disappears again.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
            // The page's own top bar is installed again on every appearance.
            ChangeHomeTopBar(mHomeTopBar);
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();

            // mAppearingAnimation is an inherited field. When it is set, input and the clock
            // updater stay paused until the animation finishes.
            if (mAppearingAnimation != null)
            {
                // ユーザによる誤操作を避けるため、入力を禁止する
                Navigation.IsUserInteractionEnable = false;

                // カードの時計更新を止めておく
                CardNavigation.StopClockUpdater();

                // The finished callback clears the animation state, starts the battery animation,
                // restarts the clock updater, re-enables input, and removes the watch mask if
                // present.
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration,
                                                    finished: () =>
                                                    {
                                                        mAppearingAnimName = null;
                                                        mAppearingAnimation = null;
                                                        // バッテリーインジケータ開始アニメーションを行う
                                                        StartBatteryIndicatorAnimation();

                                                        // ボタン画像のみのときは画像無しで開始することがあるので再開しておく
                                                        CardNavigation.StartClockUpdater();

                                                        // ユーザ入力禁止を解除する
                                                        Navigation.IsUserInteractionEnable = true;
                                                        if (mWatchMask != null)
                                                        {
                                                            mLayout.Children.Remove(mWatchMask);
                                                            mWatchMask = null;
                                                        }
                                                    }, rate: 30);
            }
            else
            {
                CardNavigation.StartClockUpdater();
                StartBatteryIndicatorAnimation();
                // ユーザ入力禁止を解除する
                Navigation.IsUserInteractionEnable = true;

                var quartzCard = CardNavigation.CurrentCard as HomeMissionStampCardQXMZ1;
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXMZ1.OnDisappearingStarted()");
            App.Model.SetWatchSettingMode(); // 通信モードに戻しておく

            // Remembers the popup state for the next appearance. Resetting mIsFirstTime allows
            // that appearance to show the popup.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            // This call pairs with AttachUpdateDivingLogHandler in OnAppearingStarted.
            FrogManIFController.Instance.DetachUpdateDivingLogHandler();
            base.OnDisappearingStarted();
        }

        /// <summary>
        /// Mirrors the finished callback for an aborted appearing animation: it clears the
        /// animation, removes the mask, restores the watch view to full opacity, and re-enables
        /// input. The battery animation and clock updater are not restarted here.
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }
                CardNavigation.WatchView.Opacity = 1;
                var card = CardNavigation.CurrentCard as HomeMissionStampCardQXMZ1;
                Navigation.IsUserInteractionEnable = true;
            }
        }

        protected override void PrepareConnectedAnimation()
        {}

    }
}
