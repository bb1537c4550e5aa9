/*
 * Builds the home page's card carousel for one watch model and keeps the step tracker, interval
 * and stopwatch cards fed with activity data fetched from the step tracker library for the
 * connected watch. CreateCardItems must run before the appearing handlers, since they use the card
 * fields it fills. On appearing, data and card visibility are refreshed, then a 700 ms connected
 * animation may be prepared and played once appearing finishes. User interaction and the clock
 * updater are suspended while that animation runs. A Bluetooth-off state noted on disappearing can
 * trigger one popup on the next appearing.
 */
using BraroVex;
using Xamarin.Forms;
using DORDARIO_Lib;
using System.Collections.Generic;
using SyvoVik.StepTracker;
using SyvoVik.StepTracker.Native;
using System.Linq;
using System.Globalization;
using ObvaLix.Resx;
using DordarioEventLogger;

namespace ObvaLix
{
    /// <summary>
    /// Pages that extend from Gshock App Page
    /// </summary>
    sealed class HomePageQXGY8 : HomePage
    {
        /// <summary>
        /// Kept after CreateCardItems so that later refreshes can push data and visibility to these
        /// three cards.
        /// </summary>
        private HomeStepTrackerQXGY8 mStepTrackerCard;
        private HomeIntervalCardQXGY8 mIntervalCard;
        private HomeStopWatchCardQXGY8 mStopWatchCard;
        /// <summary>
        /// Fixed culture so the logged LastUpdate timestamp is formatted the same whatever the
        /// device locale is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        protected override string ScreenNameForAnalytics => AppResources.sr_garrezo_home;
        protected override string BackgroundSourceName => "qx_sa8_bg";
        /// <summary>
        /// Forwards visibility to the navigation control and the step tracker card; the null check
        /// allows the setter to run before CreateCardItems has made the card.
        /// </summary>
        public override bool IsVisiblePageContent
        {
            set
            {
                mIsVisiblePageContent = value;
                CardNavigation.IsVisibleCardContent = value;
                mStepTrackerCard?.IsVisibleCardContent(mIsVisiblePageContent);
            }
        }

        /// <summary>
        /// The order of the list is the order of the cards in the navigation, and DefaultCardIndex
        /// refers to a position in it.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            List<CardItem> cards = new List<CardItem>();
            cards.Add(new HomeGuideCardQXGY8(this, this));
            mStepTrackerCard = new HomeStepTrackerQXGY8(this, this);
            cards.Add(mStepTrackerCard);
            mIntervalCard = new HomeIntervalCardQXGY8(this);
            cards.Add(mIntervalCard);
            mStopWatchCard = new HomeStopWatchCardQXGY8(this);
            cards.Add(mStopWatchCard);
            cards.Add(new HomeWorldtimeCardQXGY8(this));
            cards.Add(new HomeUtilityCardQXGY8(this));
            return cards;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner,
            IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0u)
        {
            return new CardNavigationControlQXGY8(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        // The StepTrackerLib object which handles all the calculations required for ST feature
        private StepTracker mExtSTLibrary = StepTracker.Instance;

        private readonly LocationManager mLocationManager = LocationManager.Instance;

        private bool mIsShowBtOffOverlay;
        /// <summary>
        /// Starts true and is set back to true on every disappearing, so the Bluetooth-off popup is
        /// requested at most once per appearing.
        /// </summary>
        private bool mIsFirstTime = true;
        private bool mIsChina;
        private bool mIsVisiblePageContent;

        public HomePageQXGY8(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            EnableBatteryIndicator = false;
        }

        /// <summary>
        /// Fetches the home menu activity data for this watch's identifier and hands the same
        /// object to all three data cards; it throws if CreateCardItems has not assigned the card
        /// fields yet.
        /// </summary>
        public void UpdateData()
        {
            SendAppDate(HTCityTimeInfo());

            WatchIFReceptorOutput stepTrackerData = mExtSTLibrary.SendActivityHomeMenuData(Watch.Identifier);
            var lastUpdateTime = stepTrackerData.StepTrackerTop.LastUpdate;
            stepTrackerData.StepTrackerTop.LastUpdate = lastUpdateTime;
            Log.Debug("", "HomePageQXGY8.OnAppearingStarted() LastUpdate:" + lastUpdateTime.ToString(CULTUREINFO_US));

            mStepTrackerCard.UpdateData(stepTrackerData);
            mIntervalCard.UpdateData(stepTrackerData);
            mStopWatchCard.UpdateData(stepTrackerData);
        }

        /// <summary>
        /// Only logs here; the connection-change view work is left to the base class.
        /// </summary>
        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            Log.Debug("", "HomePageQXGY8.InnerUpdateViewImpl(): isConnectionStateChanged = {0}", isConnectionStateChanged);
        }

        protected override void OnAppearingStarted()
        {
            Log.Debug("", "HomePageQXGY8.OnAppearingStarted()");
            UpdateData();
            UpdateChinaArea();

            // Card data and the JP/CN visibility are set before the base appearing logic runs.
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();

            // When the page on top of the navigation stack is a ConnectingPage, the carousel jumps
            // back to the default card, passing false.
            if(Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
                CardNavigation.SetCardIndex(DefaultCardIndex, false);

            bool isPlayingConnectedAnim = InnerUpdateView();
            CardNavigation.OnAppearingStarted();

            // The connected animation is prepared only if the step tracker card is showing and
            // InnerUpdateView reports that the connected animation is playing; any appearing
            // animation still pending is aborted first.
            if (CardNavigation.CurrentCard is HomeStepTrackerQXGY8 && isPlayingConnectedAnim)
            {
                if ( mAppearingAnimName != null )
                {
                    AbortAnimation(mAppearingAnimName);
                    mAppearingAnimName = null;
                }

                // Disable watch circle view tap, page swipe while connected animation
                Navigation.IsUserInteractionEnable = false;
                PrepareConnectedAnimation();
            }

            // mIsShowBtOffOverlay was recorded in OnDisappearingStarted, so this acts on the
            // Bluetooth state seen when the page last went away.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }

        protected override void OnAppearingFinished()
        {
            Log.Debug("", "HomePageQXGY8.OnAppearingFinished()");
            base.OnAppearingFinished();
            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();

            // Data is fetched again after appearing so that the step tracker card can show its
            // completion popup from current values.
            var stepTrackerData = mExtSTLibrary.SendActivityHomeMenuData(Watch.Identifier);
            mStepTrackerCard.UpdateDataForCompletePop(stepTrackerData);

            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();

                // The completion callback undoes everything suspended for the animation: it
                // restarts the clock, enables interaction again and removes the watch mask if
                // there is one.
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;
                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }
                }, 30u);
            }
            else
            {
                // With no animation to play, the card is told its connected animation was aborted
                // so that it can reset its state.
                mStepTrackerCard.OnConnectedAnimationAborted();
                CardNavigation.StartClockUpdater();
                Navigation.IsUserInteractionEnable = true;
            }
        }

        protected override void OnAppearingAnimationAborted()
        {
            Log.Debug("", "HomePageQXGY8.OnAppearingAnimationAborted()");
            // Does the same cleanup as the completion callback, and also restores the watch view
            // to full opacity.
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }
                CardNavigation.WatchView.Opacity = 1.0;
                Navigation.IsUserInteractionEnable = true;
                mStepTrackerCard.OnConnectedAnimationAborted();
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXGY8.OnDisappearingStarted()");

            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
           
            base.OnDisappearingStarted();
        }

        /// <summary>
        /// The 700 ms is both stored as the page's duration and passed to the card, so the card's
        /// animation parts match the page's run time.
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 700U;
            mStepTrackerCard.AddConnectedAnimation(mAppearingAnimation, 700U);
        }

        private void UpdateChinaArea()
        {
            // Any country code other than JP or CN leaves mIsChina false, so the three data cards
            // are shown.
            mIsChina = mLocationManager.GetCountryCode() == CountryCode.JP || mLocationManager.GetCountryCode() == CountryCode.CN;
            mStepTrackerCard.UpdateDisplayed(!mIsChina);

            mIntervalCard.UpdateDisplayed(!mIsChina);
            mStopWatchCard.UpdateDisplayed(!mIsChina);
        }
    }
}
