 /*
  * A home page for one watch model: it builds four cards, keeps the mission stamp card in a field,
  * and stages its appearing animations. OnAppearingStarted chooses what to build: the
  * connected-watch animation for a new watch, or a 2800 ms watch-and-map animation when the last
  * point changed. OnAppearingFinished then plays it. Until it completes, user input is blocked and
  * the clock updater is paused; on completion the mask is removed and the pointer label popup
  * starts. OnAppearingAnimationAborted undoes the same state. OnDisappearingStarted records
  * whether the Bluetooth-off popup was up, so the next appearance can show it once.
  */
 using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using ObvaLix.Resx;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class HomePageQXSB1 : HomePage
    {
        /// <summary>
        /// Reset to true in OnDisappearingStarted and cleared when the Bluetooth popup is
        /// requested, so that popup is asked for at most once per appearance.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// Captured from IsBtOffPopup in OnDisappearingStarted and read on the next
        /// OnAppearingStarted.
        /// </summary>
        private bool mIsShowBtOffOverlay;
        /// <summary>
        /// Assigned in CreateCardItems; the animation methods below dereference it without a null
        /// check, so they rely on CreateCardItems having run first.
        /// </summary>
        private HomeMissionStampCardQXSB1 mMissionStampCard;
        private readonly LocationManager mLocationManager = LocationManager.Instance;

        protected override string ScreenNameForAnalytics => AppResources.sr_gravitymaster_home;
        /// <summary>
        /// The result is the time-adjusted text, plus a second line about the stored point when
        /// location info has been set.
        /// </summary>
        protected override string GetTimeConnectPopupMessage
        {
            get
            {
                var message = new StringBuilder(AppResources.the_watch_time_has_been_adjusted);
                var utils = DependencyService.Get<IDependencyUtils>();
                var isInputLocationInfo = utils.IsSetLocationInfo();

                // 位置情報の入力がある場合はメッセージに言及追加
                if (isInputLocationInfo)
                {
                    message.AppendLine();
                    message.Append(AppResources.point_memory_performed);
                }

                return message.ToString();
            }
        }

        protected override string BackgroundSourceName => "qx_sb1_bg";
        protected override string TitleLogoSourceName => "cmn_gm_title_logo";

        /// <summary>
        /// The mission stamp card is stored in a field as well as the list so this page can drive
        /// its animations directly.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            var items = new List<CardItem>();
            items.Add(new HomeGuideCardQXSB1(this, this));
            mMissionStampCard = new HomeMissionStampCardQXSB1(this);
            items.Add(mMissionStampCard);
            items.Add(new HomeWorldtimeCardQXSB1(this));
            items.Add(new HomeUtilityCardQXSB1(this));
            return items;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXSB1(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        public HomePageQXSB1(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
        }

        /// <summary>
        /// When only content changed and not the connection state, a paused pointer label animation
        /// on the visible mission stamp card is resumed.
        /// </summary>
        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            base.InnerUpdateViewImpl(isConnectionStateChanged);

            if (!isConnectionStateChanged && CardNavigation.CurrentCard is HomeMissionStampCardQXSB1)
            {
                mMissionStampCard.ResumePointerLabelAnimationIfNecessary();
            }
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // Reads the page at the top of the navigation stack; coming from a ConnectingPage
            // resets the shown card to the default index.
            var poppedUpPage = Navigation.PageAt(Navigation.CountPages - 1);

            // ConnectingPageから来た場合は表示カードを最初の文字盤にする
            if (poppedUpPage is ConnectingPage)
            {
                CardNavigation.SetCardIndex(this.DefaultCardIndex, false);
            }

            //カードコントローラの更新
            InnerUpdateView();

            CardNavigation.OnAppearingStarted();

            // 文字盤のアニメーション
            if (CardNavigation.CurrentCard is HomeMissionStampCardQXSB1)
            {
                if (IsNewWatch)
                {
                    // Cleared here so the connected animation is staged once per new watch rather
                    // than on every appearance.
                    IsNewWatch = false;

                    // 別のアニメーションが再生中だったら中止
                    if (mAppearingAnimName != null)
                    {
                        this.AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    // Input stays disabled until the completion callback in OnAppearingFinished or
                    // OnAppearingAnimationAborted turns it back on.
                    Navigation.IsUserInteractionEnable = false;
                    this.PrepareConnectedAnimation();
                }
                else if (mMissionStampCard.IsLastPointChanged)
                {
                    // 別のアニメーションが再生中だったら中止
                    if (mAppearingAnimName != null)
                    {
                        this.AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    // コンテンツ入力無効
                    Navigation.IsUserInteractionEnable = false;

                    // アニメーション開始
                    mAppearingAnimDuration = 2800;
                    // Only built here; OnAppearingFinished plays it with mAppearingAnimDuration,
                    // and the watch-and-map animations run from 0 over the full 2800 ms.
                    mAppearingAnimation = new Xamarin.Forms.Animation();
                    mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, false, 0, mAppearingAnimDuration);
                }
            }

            // Both must hold: the popup was up when the page last disappeared, and it hasn't been
            // re-requested since.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;

                // BT ON表示
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            UpdateNavigationBar();

            CardNavigation.OnAppearingFinished();

            // Non-null only when OnAppearingStarted staged an animation that hasn't finished or
            // been aborted.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;

                // The clock is held still while the animation moves the watch and restarted in the
                // completion callback.
                CardNavigation.StopClockUpdater();
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    // Clearing both fields marks the animation as done, so
                    // OnAppearingAnimationAborted does nothing afterwards and the next appearance
                    // starts fresh.
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;

                    this.StartBatteryIndicatorAnimation();
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;

                    // マスクしてたブラックアウトを解除する
                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }

                    // 距離獲得ポップアップ開始
                    mMissionStampCard.PlayPointerLabelAnimationIfReady(true, true);

                }, 30);
            }
            else
            {
                // No animation is pending, so the state that the callback would restore is
                // restored at once, and the popup is started with its first flag false.
                CardNavigation.StartClockUpdater();
                this.StartBatteryIndicatorAnimation();
                Navigation.IsUserInteractionEnable = true;

                // 距離獲得ポップアップ開始
                if (CardNavigation.CurrentCard is HomeMissionStampCardQXSB1)
                {
                    mMissionStampCard.PlayPointerLabelAnimationIfReady(false, true);
                }
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXSB1.OnDisappearingStarted()");

            // Sampled before the base call, while the popup state still reflects what the user
            // saw.
            mIsShowBtOffOverlay = this.IsBtOffPopup();

            mIsFirstTime = true;

            base.OnDisappearingStarted();
        }

        protected override void OnAppearingAnimationAborted()
        {
            // The null check keeps this from touching state when nothing was staged or the
            // animation already completed.
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;

                mMissionStampCard.OnWatchAndMapAnimationAborted();

                // ブラックアウトを解除する
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }
                // Undoes the zero opacity set in PrepareConnectedAnimation, which the aborted
                // first step would otherwise have reset.
                CardNavigation.WatchView.Opacity = 1;

                Navigation.IsUserInteractionEnable = true;
            }
        }

        protected override void PrepareConnectedAnimation()
        {
            // Child animations are placed by fractions of this 4100 ms timeline, e.g. 200 ms maps
            // to 200/4100 ≈ 0.049 and 1300 ms to ≈ 0.317.
            mAppearingAnimation = new Xamarin.Forms.Animation();
            mAppearingAnimDuration = 4100;

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // LEDの立ち上がりと重なるので、ブラックアウトをマスクして見えないようにする
            mWatchMask = new DordarioAnimatableImage(watchWidth, watchHeight)
            {
                Source = "qx_sb1_watch_bg",
                ClippingRadius = 0.1,
            };
            // Centres the mask in the content area, e.g. a 400-wide area and a 300-wide watch give
            // x = (400 − 300) / 2 = 50.
            var maskLayoutBounds = new Rectangle(
                (Navigation.ContentsArea.Width - watchWidth) / 2,
                (Navigation.ContentsArea.Height - watchHeight) / 2,
                watchWidth, watchHeight);
            AbsoluteLayout.SetLayoutBounds(mWatchMask, maskLayoutBounds);
            var layout = this.Content as AbsoluteLayout;
            layout.Children.Add(mWatchMask);

            // 距離獲得ポップアップが見えない時のブラックアウト対策
            var watchView = CardNavigation.WatchView;
            watchView.Opacity = 0;

            // 10ms経ったら表示する(先にlayoutさせる)
            var isWatchLayedOut = false;
            // Covers the first 10 ms (≈ 0.0024 of the timeline); the callback fires every frame,
            // so isWatchLayedOut makes its body run once, showing and centring the watch view.
            mAppearingAnimation.Add(0, 10 / (float)mAppearingAnimDuration, new Xamarin.Forms.Animation(
                    r =>
                    {
                        if (!isWatchLayedOut)
                        {
                            isWatchLayedOut = true;
                            watchView.Opacity = 1;
                            var contentsWidth = Navigation.ContentsArea.Width;
                            var contentsHeight = Navigation.ContentsArea.Height;
                            AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle((contentsWidth - watchWidth) / 2, (contentsHeight - watchHeight) / 2, watchWidth, watchHeight));
                        }
                    },
                    0, 1));

            // The mask's clip radius grows from 0.1 to this value over 200–700 ms, then eases to
            // half the watch height over 700–1300 ms.
            var clippingRadiusMax = 100.0;

            // 半径0.1 →　100
            mAppearingAnimation.Add(200 / (float)mAppearingAnimDuration,
                                    700 / (float)mAppearingAnimDuration,
                                    new Xamarin.Forms.Animation(
                                        r => mWatchMask.ClippingRadius = r,
                                        0.1, clippingRadiusMax,
                                        Easing.CubicOut));
            // 半径→　画像の縦長さ/ 2
            mAppearingAnimation.Add(700 / (float)mAppearingAnimDuration,
                                    1300 / (float)mAppearingAnimDuration,
                                    new Xamarin.Forms.Animation(
                                        r => mWatchMask.ClippingRadius = r,
                                        clippingRadiusMax, watchHeight / 2,
                                        Easing.CubicInOut));

            // Over the same 200–1300 ms span the mask fades from 1 to 0 and is then hidden,
            // revealing the watch view beneath it.
            mAppearingAnimation.Add(200 / (float)mAppearingAnimDuration,
                                    1300 / (float)mAppearingAnimDuration,
                                    new Xamarin.Forms.Animation(
                                        o => mWatchMask.Opacity = o, 1, 0, null,
                                        () => mWatchMask.IsVisible = false));

            // The card's own map clipping is added over the full timeline, and its watch-and-map
            // animations start at 1300 ms, once the mask has faded.
            mMissionStampCard.AddMapClippingAnimation(mAppearingAnimation, mAppearingAnimDuration);
            mMissionStampCard.AddWatchAndMapAnimations(mAppearingAnimation, true, 1300, mAppearingAnimDuration);
        }
    }
}
