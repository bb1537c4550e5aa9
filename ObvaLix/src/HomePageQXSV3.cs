/*
 * Home page variant that builds four cards (guide, status, world time, utility) and a matching
 * card navigation control, and can play a "connected" animation that moves the watch image from
 * the status card to the centre. OnAppearingStarted shows the default card when the last page in
 * the navigation stack is a ConnectingPage, refreshes the view and, if the status card is current
 * and the refresh reported a change, prepares the animation. OnAppearingFinished then plays it, or
 * starts the clock updater and battery indicator straight away. OnDisappearingStarted records
 * whether the Bluetooth-off popup was up so the next appearance can show it once more.
 */
using System.Collections.Generic;
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class HomePageQXSV3 : HomePage
    {
        protected override string ScreenNameForAnalytics => AppResources.sr_garrezo_home;

        protected override string BackgroundSourceName => "qx_sv3_bg";

        protected override string TitleLogoSourceName => "cmn_mtg_title_logo";

        /// <summary>
        /// Cards are added in display order. The status card is also kept in mStatusCard because
        /// the animation methods below call into it directly.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            List<CardItem> cardItems = new List<CardItem>();
            cardItems.Add(new HomeGuideCardQXSV3(this, this));
            mStatusCard = new HomeStatusCard(this, this);
            cardItems.Add(mStatusCard);
            cardItems.Add(new HomeWorldtimeCardQXSV3(this, this));
            cardItems.Add(new HomeUtilityCardQXSV3(this));
            return cardItems;
        }

        /// <summary>
        /// Any navigation control built through this page is the QXSV3 variant, with the same
        /// arguments passed through unchanged.
        /// </summary>
        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0u)
            => new CardNavigationControlQXSV3(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        
        /// <summary>
        /// Assigned only in CreateCardItems, so PrepareConnectedAnimation and
        /// OnAppearingAnimationAborted rely on the cards having been created first.
        /// </summary>
        private HomeStatusCard mStatusCard;
        /// <summary>
        /// Together with mIsShowBtOffOverlay, this limits the popup to one showing per appearance.
        /// Both are set on disappearing, and the first appearance never shows it because
        /// mIsShowBtOffOverlay starts false.
        /// </summary>
        private bool mIsFirstTime = true;
        private bool mIsShowBtOffOverlay = false;

        public HomePageQXSV3(IWatch watch, bool isNewWatch)
            : base(watch, isNewWatch)
        {}

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage) // コネクトから HOME に戻ったら、最初のカードを表示する
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            var updated = InnerUpdateView();
            CardNavigation.OnAppearingStarted();

            var card = CardNavigation.CurrentCard;
            // The animation is prepared only when both conditions hold. Otherwise
            // mAppearingAnimation stays as it was, and OnAppearingFinished takes its non-animated
            // branch if it is null.
            if (card is HomeStatusCard && updated)
            {
                if (mAppearingAnimName != null) // まだ残っている appearing animation を中止
                {
                    AbortAnimation(mAppearingAnimName);
                    mAppearingAnimName = null;
                }

                Navigation.IsUserInteractionEnable = false; // この隙に BatteryCard の appearing animation が始まらないようにする。
                PrepareConnectedAnimation();
            }

            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();

            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();
                // The clock updater is stopped while the animation runs. The completion callback
                // restarts it, starts the battery indicator, re-enables input and removes the mask
                // from the layout, so all of these stay paused until the animation ends.
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;
                    StartBatteryIndicatorAnimation();
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;
                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }
                }, 30);
            }
            else
            {
                // Without an animation, the same startup steps as the completion callback run at
                // once, apart from removing the mask.
                CardNavigation.StartClockUpdater();
                StartBatteryIndicatorAnimation();
                Navigation.IsUserInteractionEnable = true;
            }
        }

        /// <summary>
        /// Undoes what PrepareConnectedAnimation set up: the watch view had opacity 0 and a mask
        /// over it. Without this, an aborted run could leave the watch invisible and input
        /// disabled.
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
                CardNavigation.WatchView.Opacity = 1.0;
                mStatusCard.OnAppearingAnimationAborted();
                Navigation.IsUserInteractionEnable = true;
            }
        }

        protected override void OnDisappearingStarted()
        {
            // Sampled before the base call, while the popup state is still the one from this
            // appearance.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;

            base.OnDisappearingStarted();
        }

        protected override void PrepareConnectedAnimation()
        {
            // Duration is in milliseconds. Every segment below is given as a fraction of it, e.g.
            // 200/4500 ≈ 0.044 to 700/4500 ≈ 0.156.
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 4500;
            var watchView = CardNavigation.WatchView;

            // create WatchView animations
            watchView.Opacity = 0;

            // The watch view is first placed at the status card's watch bounds and then shifted by
            // TranslationX. It keeps its layout position but is drawn over the mask.
            var rect = mStatusCard.WatchBounds;
            AbsoluteLayout.SetLayoutBounds(watchView, rect);

            // prepare Mask
            var width = CardNavigation.WATCH_WIDTH;
            var height = CardNavigation.WATCH_HEIGHT;
            mWatchMask = new DordarioAnimatableImage(width, height) {Source = "qx_sv3_watch_bg", ClippingRadius = 0.1};

            // create Mask animations
            var centerX = (Navigation.ContentsArea.Width - width) / 2.0;
            var r2 = new Rectangle(centerX, rect.Top, width, height);

            AbsoluteLayout.SetLayoutFlags(mWatchMask, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mWatchMask, r2);

            var layout = Content as AbsoluteLayout;
            layout.Children.Add(mWatchMask);

            var isWatchLayedOut = false;
            // The first 10 ms only make the watch visible and shift it by centerX minus rect.Left.
            // The flag keeps this from repeating on every tick of that short segment.
            mAppearingAnimation.Add(0, 10.0f / mAppearingAnimDuration, new Animation(p =>
            {
                if (!isWatchLayedOut) // force double layout
                {
                    isWatchLayedOut = true;
                    watchView.Opacity = 1;
                    watchView.TranslationX = centerX - rect.Left;
                }
            }));

            const double endClippingRadius = 100;
            // The clipping radius eases from 0.1 to 100, then to height / 2 over the next segment,
            // and the mask fades from 1 to 0 across both. At the end it is hidden.
            mAppearingAnimation.Add(200.0 / mAppearingAnimDuration, 700.0 / mAppearingAnimDuration, new Animation(r => mWatchMask.ClippingRadius = r, 0.1, endClippingRadius, Easing.CubicOut));
            mAppearingAnimation.Add(700.0 / mAppearingAnimDuration, 1300.0 / mAppearingAnimDuration, new Animation(r => mWatchMask.ClippingRadius = r, endClippingRadius, height / 2, Easing.CubicInOut));
            mAppearingAnimation.Add(200.0 / mAppearingAnimDuration, 1300.0 / mAppearingAnimDuration, new Animation(o => mWatchMask.Opacity = o, 1, 0, null, () =>
            {
                mWatchMask.IsVisible = false;
            }));
            
            // The status card adds its own segments to the same parent, so they share the 4500 ms
            // timeline.
            mStatusCard.AddWatchAnimations(mAppearingAnimation, mAppearingAnimDuration);
        }
    }
}
