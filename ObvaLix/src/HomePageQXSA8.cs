/*
 * A home page for one watch model that builds a fixed carousel of cards, pulls activity data for
 * the current watch from the step tracker singleton, and pushes that data into the step tracker,
 * interval and stopwatch cards. Those three cards are hidden when the location manager reports CN
 * or HK. When the connection state changes while the step tracker card is showing, appearing
 * prepares a 700 ms connected animation; OnAppearingFinished then runs it, and the abort path
 * undoes it. The Bluetooth-off popup request depends on a flag captured when the page last
 * disappeared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using DORDARIO_Lib;
using SyvoVik.StepTracker;
using SyvoVik.StepTracker.Native;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    internal sealed class HomePageQXSA8 : HomePage
    {
        private StepTracker         mExtSTLibrary   = StepTracker.Instance;
        /// <summary>
        /// Set back to true in OnDisappearingStarted and cleared once the popup request is made, so
        /// ShowBluetoothOffPopupIfNeed is called at most once per appearance.
        /// </summary>
        private bool                mIsFirstTime    = true;
        /// <summary>
        /// These three cards are assigned only in CreateCardItems, and UpdateData, UpdateChinaArea
        /// and the animation methods dereference them directly, so card creation must happen before
        /// any of those run.
        /// </summary>
        private HomeStepTrackerQXSA8    mStepTrackerCard    = null;
        private HomeIntervalCardQXSA8   mIntervalCard       = null;
        private HomeStopWatchCardQXSA8  mStopWatchCard      = null;
        /// <summary>
        /// Captured from IsBtOffPopup when the page starts disappearing and read on the next
        /// appearance.
        /// </summary>
        private bool                mIsShowBtOffOverlay     = false;
        private readonly LocationManager mLocationManager   = LocationManager.Instance;
        private bool                    mIsChina            = false;
        private bool mIsVisiblePageContent = false;

        /// <summary>
        /// Fixed en-US culture keeps the logged LastUpdate timestamp format the same whatever the
        /// device culture is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        protected override string   ScreenNameForAnalytics  => AppResources.sr_garrezo_home;
        protected override string   BackgroundSourceName    => "qx_sa8_bg";
        public override bool        IsVisiblePageContent
        {
            // Stores the flag and forwards it to the navigation control and the step tracker card;
            // the null-conditional call tolerates the card not existing yet.
            set
            {
                this.mIsVisiblePageContent      = value;
                this.CardNavigation.IsVisibleCardContent   = value;
                this.mStepTrackerCard?.IsVisibleCardContent(this.mIsVisiblePageContent);
            }        
        }

        public HomePageQXSA8(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            EnableBatteryIndicator  = false;
        }

        protected override List<CardItem> CreateCardItems()
        {
            // Insertion order fixes the card positions: guide 0, step tracker 1, interval 2,
            // stopwatch 3, world time 4, utility 5.
            List<CardItem> cardItems    = new List<CardItem>();
            cardItems.Add(new HomeGuideCardQXSA8(this, this));
            mStepTrackerCard    = new HomeStepTrackerQXSA8(this, this);
            cardItems.Add(this.mStepTrackerCard);
            mIntervalCard       = new HomeIntervalCardQXSA8(this);
            cardItems.Add(mIntervalCard);
            mStopWatchCard      = new HomeStopWatchCardQXSA8(this);
            cardItems.Add(mStopWatchCard);
            cardItems.Add(new HomeWorldtimeCardQXSA8(this));
            cardItems.Add(new HomeUtilityCardQXSA8(this));
            return cardItems;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXSA8(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        public void UpdateData()
        {
            // The app date is sent to the watch before the activity data is fetched.
            SendAppDate(HTCityTimeInfo());

            WatchIFReceptorOutput dataIfOuput           = this.mExtSTLibrary.SendActivityHomeMenuData(this.Watch.Identifier);
            DateTime svcTime                            = dataIfOuput.StepTrackerTop.LastUpdate;
            dataIfOuput.StepTrackerTop.LastUpdate       = svcTime;
            Log.Debug("", "HomePageQXSA8.OnAppearingStarted() LastUpdate:" + svcTime.ToString(CULTUREINFO_US));
            // All three data cards receive the same output object from a single fetch.
            this.mStepTrackerCard.UpdateData(dataIfOuput);
            this.mIntervalCard.UpdateData(dataIfOuput);
            this.mStopWatchCard.UpdateData(dataIfOuput);
        }

        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            Log.Debug("", "HomePageQXSA8.InnerUpdateViewImpl(): isConnectionStateChanged = {0}", isConnectionStateChanged);
        }

        protected override void OnAppearingStarted()
        {
            Log.Debug("", "HomePageQXSA8.OnAppearingStarted()");

            UpdateData();
            // Runs after UpdateData, so region-based visibility is applied to cards that already
            // hold fresh data.
            this.UpdateChinaArea();
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();

            // If the top page of the stack is a ConnectingPage, the carousel is reset to the
            // default card, passing false.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            // InnerUpdateView reports whether the connection state changed; that result decides
            // whether the connected animation is prepared.
            bool isConnectionStateChanged   = InnerUpdateView();            
            this.CardNavigation.OnAppearingStarted();
            if (this.CardNavigation.CurrentCard is HomeStepTrackerQXSA8)
            {
                if (isConnectionStateChanged)
                {
                    if (mAppearingAnimName != null)
                    {
                        // Any running appearing animation is aborted and its name cleared first,
                        // so only one named animation is tracked at a time.
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName  = null;
                    }
                    // Interaction stays disabled until the completion callback in
                    // OnAppearingFinished or OnAppearingAnimationAborted turns it back on.
                    Navigation.IsUserInteractionEnable  = false;
                    PrepareConnectedAnimation();
                }
            }
            if (this.mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime    = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }

        protected override void OnAppearingFinished()
        {
            Log.Debug("", "HomePageQXSA8.OnAppearingFinished()");
            base.OnAppearingFinished();
            UpdateNavigationBar();

            this.CardNavigation.OnAppearingFinished();
            // Fetches the activity data again here instead of reusing the result from UpdateData.
            WatchIFReceptorOutput dataIfOutput = this.mExtSTLibrary.SendActivityHomeMenuData(this.Watch.Identifier);
            this.mStepTrackerCard.UpdateDataForCompletePop(dataIfOutput);
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable  = false;
                CardNavigation.StopClockUpdater();
                // The clock updater is stopped while the animation plays, and the completion
                // callback restarts it, clears both animation fields and removes the watch mask if
                // one exists.
                mAppearingAnimName  = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, delegate ()
                {
                    mAppearingAnimName  = null;
                    mAppearingAnimation = null;
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable  = true;
                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask  = null;
                    }
                }, 30);
            }
            else
            {
                // With no animation prepared, the card gets the same abort notification used on
                // the abort path, and the clock and interaction are restored at once.
                this.mStepTrackerCard.OnConnectedAnimationAborted();
                CardNavigation.StartClockUpdater();
                Navigation.IsUserInteractionEnable  = true;
            }
        }

        protected override void OnAppearingAnimationAborted()
        {
            Log.Debug("", "HomePageQXSA8.OnAppearingAnimationAborted()");
            // Does nothing unless an animation is still pending; otherwise it removes the mask,
            // restores full watch opacity and re-enables interaction.
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation             = null;
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask  = null;
                }
                CardNavigation.WatchView.Opacity    = 1;
                Navigation.IsUserInteractionEnable  = true;
                this.mStepTrackerCard.OnConnectedAnimationAborted();
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXSA8.OnDisappearingStarted()");
            // Records whether a Bluetooth-off popup is present and re-arms mIsFirstTime for the
            // next appearance.
            this.mIsShowBtOffOverlay    = IsBtOffPopup();
            this.mIsFirstTime           = true;
            base.OnDisappearingStarted();
        }

        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation     = new Animation();
            // The 700 ms duration matches the length passed to the step tracker card's connected
            // animation.
            mAppearingAnimDuration  = 700;
            mStepTrackerCard.AddConnectedAnimation(mAppearingAnimation, 700);
        }

        private void UpdateChinaArea()
        {
            CountryCode countryCode = mLocationManager.GetCountryCode();
            // Only CN and HK count as the China region, and the three data cards are displayed
            // only outside it.
            mIsChina    = countryCode == CountryCode.CN || countryCode == CountryCode.HK;
            mStepTrackerCard.UpdateDisplayed(!mIsChina);
            mIntervalCard.UpdateDisplayed(!mIsChina);
            mStopWatchCard.UpdateDisplayed(!mIsChina);
        }
    }
}
