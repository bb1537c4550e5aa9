/*
 * Builds the home screen for one watch model: a card carousel holding guide, mission stamp, world
 * time and utility cards, plus an entrance animation when the page appears. OnAppearingStarted
 * decides whether to build an animation, either right after pairing or when the stamp card reports
 * a changed last point, and stores it in mAppearingAnimation with its duration.
 * OnAppearingFinished then plays it with user input disabled and the clock updater stopped, or,
 * when none was built, starts the clock, battery indicator and pointer lamp at once.
 * OnAppearingAnimationAborted restores views and input if the animation is cut short.
 * OnDisappearingStarted records the Bluetooth-off popup state so the next appearance can request
 * that popup once.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using System.Text;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// HOME画面(QXSQ9用)クラス
    /// </summary>
    sealed class HomePageQXSQ9 : HomePage
    {
        /// <summary>
        /// Set only in CreateCardItems. Every later method here dereferences it without a null
        /// check, so CreateCardItems must run before them.
        /// </summary>
        private HomeMissionStampCardQXSQ9 mMissionStampCard;
        /// <summary>
        /// Captured from IsBtOffPopup in OnDisappearingStarted and read on the next
        /// OnAppearingStarted.
        /// </summary>
        private bool mIsShowBtOffOverlay;
        /// <summary>
        /// Reset to true on each disappearance and cleared on first use, so
        /// ShowBluetoothOffPopupIfNeed is called at most once per return to this page.
        /// </summary>
        private bool mIsFirstTime = true;
        private readonly LocationManager mLocationManager = LocationManager.Instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="watch">機種インスタンス</param>
        /// <param name="isNewWatch">連携直後か</param>
        public HomePageQXSQ9(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
        }

        // @override 基底の同名メソッド
        protected override string ScreenNameForAnalytics => Resx.AppResources.sr_gravitymaster_home;

        // @override 基底の同名メソッド
        protected override string GetTimeConnectPopupMessage
        {
            get
            {
                // The time-adjusted message is always included. The point-memory line is appended
                // on a new line only when IsSetLocationInfo returns true.
                var buf = new StringBuilder(Resx.AppResources.the_watch_time_has_been_adjusted);
                var res = DependencyService.Get<IDependencyUtils>().IsSetLocationInfo();
                if (res) {
                    buf.AppendLine();
                    buf.Append(Resx.AppResources.point_memory_performed);
                }
                return buf.ToString();
            }
        }

        // @override 基底の同名プロパティ
        protected override string BackgroundSourceName => "qx_sb1_bg";

        // @override 基底の同名プロパティ
        protected override string TitleLogoSourceName => "cmn_gm_title_logo";

        // @override 基底の同名メソッド
        protected override List<CardItem> CreateCardItems()
        {
            // List order sets each card's position in the carousel. The mission stamp card is
            // second and is also kept in mMissionStampCard.
            var cardItems = new List<CardItem>();
            cardItems.Add(new HomeGuideCardQXSQ9(this, this));
            mMissionStampCard = new HomeMissionStampCardQXSQ9(this);
            cardItems.Add(mMissionStampCard);
            cardItems.Add(new HomeWorldtimeCardQXSQ9(this));
            cardItems.Add(new HomeUtilityCardQXSQ9(this));
            return cardItems;
        }

        // @override 基底の同名メソッド
        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            // Supplies the model-specific navigation control with the same arguments the base page
            // passes in.
            return new CardNavigationControlQXSQ9(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        // @override 基底の同名メソッド
        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            base.InnerUpdateViewImpl(isConnectionStateChanged);

            // タイマーの再開始が必要か？
            if (!isConnectionStateChanged && CardNavigation.CurrentCard is HomeMissionStampCardQXSQ9) {
                mMissionStampCard.ResumePointerLabelAnimationIfNecessary();
            }
        }

        // @override 基底の同名メソッド
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // The last page in the stack is the top one. When it is ConnectingPage, the carousel
            // is reset to DefaultCardIndex.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage) {
                // ConnectingPageからの戻りの時は先頭ページとする
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            InnerUpdateView();                                  // 表示物更新

            CardNavigation.OnAppearingStarted();                // カード遷移制御の表示開始イベントを送る

            if (CardNavigation.CurrentCard is HomeMissionStampCardQXSQ9) {
                // IsNewWatch is cleared here, so the pairing animation is built only on the first
                // appearance after pairing.
                if (IsNewWatch) {
                    // 連携直後の時は接続直後の表示演出を準備する
                    IsNewWatch = false;
                    // Any appearing animation still running is aborted by name and its name
                    // cleared before a new one is built.
                    if (mAppearingAnimName != null) {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
                else if (mMissionStampCard.IsLastPointChanged) {
                    // クリア済みポイントに変化があった場合は、時計とマップのアニメーションを予定する
                    if (mAppearingAnimName != null) {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    Navigation.IsUserInteractionEnable = false;

                    // 2800 ms timeline with the watch-and-map animations at offset 0 and flag
                    // false. The post-pairing path uses flag true and offset 1300 within 4100 ms
                    // instead.
                    mAppearingAnimDuration = 2800;
                    mAppearingAnimation = new Animation();
                    mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, false, 0, mAppearingAnimDuration);
                }
            }
            if (mIsShowBtOffOverlay) {
                if (mIsFirstTime) {
                    mIsFirstTime = false;
                    App.Model.ShowBluetoothOffPopupIfNeed();
                }
            }
        }

        // @override 基底の同名メソッド
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            UpdateNavigationBar();      // 表示目的は戻るボタン表示の有無

            CardNavigation.OnAppearingFinished();               // カード遷移制御の表示終了イベントを送る

            // A non-null mAppearingAnimation means OnAppearingStarted built one. The completion
            // callback undoes the temporary state in one place: it clears the animation fields,
            // starts the battery indicator and clock, re-enables input and removes the watch mask.
            // It then starts the pointer lamp with connectingAnimation true.
            if (mAppearingAnimation != null) {
                // 表示演出が必要な時
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    // 表示演出終了時
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;

                    StartBatteryIndicatorAnimation();           //電池残量確認処理

                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;
                    if (mWatchMask != null) {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }

                    // ポインタランプも開始する
                    mMissionStampCard.PlayPointerLabelAnimationIfReady(connectingAnimation: true, verifyUnknownPoint: true);
                }, 30);
            }
            else {
                // 表示演出開始無しの時
                CardNavigation.StartClockUpdater();
                // Without an animation the same start-up steps run immediately. The pointer lamp
                // starts only if the stamp card is current, with connectingAnimation false.
                StartBatteryIndicatorAnimation();               //電池残量確認処理

                Navigation.IsUserInteractionEnable = true;

                // ポインタランプも開始する
                if (CardNavigation.CurrentCard is HomeMissionStampCardQXSQ9) {
                    mMissionStampCard.PlayPointerLabelAnimationIfReady(connectingAnimation: false, verifyUnknownPoint: true);
                }
            }
        }

        // @override 基底の同名メソッド
        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXSQ9.OnDisappearingStarted()");
            // The popup state is saved before the base handler runs, and mIsFirstTime is re-armed
            // for the next appearance.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            base.OnDisappearingStarted();
        }

        // @override 基底の同名メソッド
        protected override void OnAppearingAnimationAborted()
        {
            // Acts only when an animation was prepared. It tells the stamp card its watch-and-map
            // animation was aborted, removes the mask and restores the watch view opacity that
            // PrepareConnectedAnimation set to 0. It then re-enables input, which
            // OnAppearingStarted and OnAppearingFinished turned off.
            if (mAppearingAnimation != null) {
                mAppearingAnimation = null;

                mMissionStampCard.OnWatchAndMapAnimationAborted();

                if (mWatchMask != null) {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }
                CardNavigation.WatchView.Opacity = 1;

                Navigation.IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// 表示演出生成：接続直後
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            // Sub-animations are placed on this timeline as fractions of 4100 ms. For example,
            // 200f / 4100 ≈ 0.049 and 1300f / 4100 ≈ 0.317.
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 4100;

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // 丸抜きアニメーションで見せる時計のマスク
            mWatchMask = new DordarioAnimatableImage(watchWidth, watchHeight) {
                Source = "qx_sq9_watch_bg",
                ClippingRadius = 0.1,
            };
            // Centres the mask in the content area. For example, width 400 and watch width 300
            // give x = (400 − 300) / 2 = 50.
            var bounds = new Rectangle(
                (Navigation.ContentsArea.Width - watchWidth) / 2, (Navigation.ContentsArea.Height - watchHeight) / 2,
                watchWidth, watchHeight);
            AbsoluteLayout.SetLayoutBounds(mWatchMask, bounds);
            // The mask is added over the page content, and the cast expects Content to be an
            // AbsoluteLayout.
            var contents = Content as AbsoluteLayout;
            contents.Children.Add(mWatchMask);

            var watchView = CardNavigation.WatchView;
            // The watch stays hidden until the first frame of the timeline, which shows it and
            // centres it under the mask.
            watchView.Opacity = 0;
            // The callback fires on every frame in the 0–10 ms window. This flag makes the layout
            // change run only once.
            bool isWatchLayedOut = false;

            mAppearingAnimation.Add(0, 10f / mAppearingAnimDuration, new Animation((double p) =>
            {
                if (!isWatchLayedOut) {
                    //		0～10ms:レイアウト情報変更（中央寄せ）
                    isWatchLayedOut = true;
                    watchView.Opacity = 1;
                    double scrWidth = Navigation.ContentsArea.Width;
                    double scrHeight = Navigation.ContentsArea.Height;
                    AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle(
                        (scrWidth - watchWidth) / 2, (scrHeight - watchHeight) / 2,
                        watchWidth, watchHeight));
                }
                return;
            }, 0, 1));  // 0～10ms:時計を中央に配置して表示

            //		200～700ms:丸抜き半径を0.1から100まで広げる
            var initialClipping = 100d;
            mAppearingAnimation.Add(200f / mAppearingAnimDuration, 700f / mAppearingAnimDuration,
                                    new Animation((double r) => mWatchMask.ClippingRadius = r, 0.1, initialClipping, Easing.CubicOut));
            //		700～1300ms:丸抜き半径を時計の高さの半分まで広げる
            mAppearingAnimation.Add(700f / mAppearingAnimDuration, 1300f / mAppearingAnimDuration,
                                    new Animation((double r) => mWatchMask.ClippingRadius = r, initialClipping, watchHeight / 2, Easing.CubicInOut));
            //		200～1300ms:マスクを透過して消す
            mAppearingAnimation.Add(200f / mAppearingAnimDuration, 1300f / mAppearingAnimDuration,
                                    new Animation((double o) => mWatchMask.Opacity = o, 1, 0,
                                                  finished: () => { mWatchMask.IsVisible = false; }));

            // マップのクリッピングアニメーション
            mMissionStampCard.AddMapClippingAnimation(mAppearingAnimation, mAppearingAnimDuration);

            // 時計とマップのアニメーション（1300ms～）
            mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, true, 1300, mAppearingAnimDuration);
        }
    }
}
