/*
 * Drives the home page for one watch model: it builds its cards, asks the watch library for time
 * and place data each time the page appears, and offers to fix unregistered point memory entries.
 * OnAppearingStarted subscribes to the library events and calls UpdateData, which sends the
 * request and then polls until OnHomeMenuOnTPResults marks it complete. That handler stores the
 * results in the shared TimePlaceData and refreshes the time/place card on the main thread. When
 * appearing finishes, after the connected animation or a short delay,
 * QueryUnknownDataFixIfNecessary may prompt the user, and HandleOnUnknownDataResults reloads the
 * data after a successful fix. OnDisappearingStarted removes the event handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik.GarreZo;
using SyvoVik.GarreZo.Native;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal sealed class HomePageQXGV1 : HomePage
    {
        /// <summary>
        /// Library singleton whose result events are subscribed while the page is appearing and
        /// removed in OnDisappearingStarted.
        /// </summary>
        private SyvoVik.GarreZo.QXGV1 mExtGV1Library = SyvoVik.GarreZo.QXGV1.Instance;
        private readonly LocationManager mLocationManager = LocationManager.Instance;

        /// <summary>
        /// Set from IsBtOffPopup when the page starts disappearing, and read on the next appearance
        /// together with mIsFirstTime.
        /// </summary>
        private bool mIsShowBtOffOverlay = false;
        private LoadingOverlay mLoadingOverlay;
        private HomeWorldtimeCardQXGV1 mWorldtimeCard;
        /// <summary>
        /// Latest time/place results, exposed through LastTimePlaceData and overwritten by each
        /// OnHomeMenuOnTPResults.
        /// </summary>
        private TimePlaceData bvf = new TimePlaceData();
        /// <summary>
        /// Milliseconds to wait before the first unknown-data prompt when no connected animation
        /// runs; it becomes 0 after that first wait, so later appearances prompt without delay.
        /// </summary>
        private int mUnknownDataFixQueryDelay = 1000;

        /// <summary>
        /// Reset to true on every disappearance and cleared once the Bluetooth-off popup has been
        /// shown, so the popup is shown at most once per appearance.
        /// </summary>
        private bool mIsFirstTime = true;

        private bool mIsVisiblePageContent;

        /// <summary>
        /// Cleared by UpdateData before each request and set by OnHomeMenuOnTPResults; UpdateData
        /// polls it to know when the result has arrived.
        /// </summary>
        private bool IsExecHomeMenuOnTPCompleted { get; set; }

        public delegate void HandleOnIsDisplayedResult(bool isChina);
        
        /// <summary>
        /// Starts with a no-op handler, so raising the event with no subscribers does not throw.
        /// </summary>
        public event HandleOnIsDisplayedResult OnIsDisplayedResultEvent = isChina => { return; };

        public HomePageQXGV1(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            EnableBatteryIndicator = true;
        }

        protected override string ScreenNameForAnalytics { get { return AppResources.sr_garrezo_home; } }

        /// <summary>
        /// The second line about point memory is added only when the dependency service reports
        /// that location info is set.
        /// </summary>
        protected override string GetTimeConnectPopupMessage 
        { 
            get
            {
                StringBuilder message = new StringBuilder(AppResources.the_watch_time_has_been_adjusted);
                bool isSetLocationInfo = DependencyService.Get<IDependencyUtils>().IsSetLocationInfo();
                if (isSetLocationInfo)
                {
                    message.AppendLine();
                    message.Append(AppResources.point_memory_performed);
                }
                return message.ToString();
            }
        }

        protected override string BackgroundSourceName { get { return "qx_gv1_bg_graphic"; } }
        public HomePageQXGV1.TimePlaceData LastTimePlaceData { get { return bvf; } }

        /// <summary>
        /// Also forwards the visibility to the card navigation, so page and card content stay in
        /// step.
        /// </summary>
        public override bool IsVisiblePageContent
        {
            set
            {
                mIsVisiblePageContent = value;
                CardNavigation.IsVisibleCardContent = value;
            }
        }

        /// <summary>
        /// Card order is guide, world time, time/place, utility; the world time card is kept in a
        /// field because the animation methods call it directly.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            mWorldtimeCard = new HomeWorldtimeCardQXGV1(this, this);
            List<CardItem> items = new List<CardItem>();
            items.Add(new HomeGuideCardQXGV1(this, this));
            items.Add(mWorldtimeCard);
            items.Add(new HomeTimePlaceCardQXGV1(this, this));
            items.Add(new HomeUtilityCardQXGV1(this));
            return items;
        }

        protected override CardNavigationControl CreateNavigationControl(
                    GarrezoAppPage owner,
                    IWatchProvider watchProvider,
                    string backgroundImage, IList<CardItem> cardItems,
                    uint defaultItemIndex = 0)
        {
            // Sizes are scaled from a 568-point reference height, e.g. a content height of 1136
            // gives scale 2, so the watch image is 1500×560 and is placed at y = 1136 − 560 = 576,
            // along the bottom edge.
            double scale = App.Model.Navigation.ContentsArea.Height / 568d;
            double watchWidth = 750d * scale;
            double watchHeight = 280d * scale;

            var watchView = new DordarioImage { Source = backgroundImage };

            // InputTransparent lets touches pass through the background graphic to the cards.
            var layout = new AbsoluteLayout() { InputTransparent = true };
            AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, watchWidth, App.Model.Navigation.ContentsArea.Height));
            layout.Children.Add(watchView, new Rectangle(0, App.Model.Navigation.ContentsArea.Height - watchHeight, watchWidth, watchHeight));

            return new CardNavigationControlQXGV1(
                        owner,
                        watchProvider,
                        layout,
                        cardItems,
                        defaultItemIndex);
        }

        /// <summary>
        /// Clearing the field makes repeated calls harmless: a second call finds null and does
        /// nothing.
        /// </summary>
        private void HideLoadingOverlay()
        {
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        /// <summary>
        /// Callers cannot await this async void method; it sends the app date, issues the request,
        /// then checks the completion flag every 10 ms, and the wait ends only once
        /// OnHomeMenuOnTPResults sets the flag.
        /// </summary>
        public async void UpdateData()
        {
            SendAppDate(HTCityTimeInfo());
            // The flag is cleared before the request so that a true left over from an earlier
            // result cannot end the wait at once.
            IsExecHomeMenuOnTPCompleted = false;
            mExtGV1Library.ExecHomeMenuOnTP(Watch.Identifier, SyvoVikUtils.ConvertWatchName(App.Model.SelectedWatchModel));
            await Task.Run(async () =>
            {
                while (!IsExecHomeMenuOnTPCompleted)
                {
                    await Task.Delay(10);
                }
            });
        }

        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            Log.Debug("", "HomePageQXGV1.InnerUpdateViewImpl(): isConnectionStateChanged = {0}",
                isConnectionStateChanged);
        }
        
        protected override void OnAppearingStarted()
        {
            Log.Debug("", "HomePageQXGV1.OnAppearingStarted()");
            
            // Handlers are attached before UpdateData sends its request, so its result cannot
            // arrive without a handler.
            mExtGV1Library.OnHomeMenuOnTPResults += OnHomeMenuOnTPResults;
            mExtGV1Library.OnUnknownDataResults += HandleOnUnknownDataResults;
            UpdateData();

            // An unknown country code is handled the same way as CN.
            bool isChina = mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.Unknown;
            OnIsDisplayedResult(isChina);

            // The cast relies on CreateNavigationControl having returned a
            // CardNavigationControlQXGV1.
            var tabLayout = CardNavigation as CardNavigationControlQXGV1;
            tabLayout.UpdateTabs();
            
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();

            // When the page on top of the stack is a ConnectingPage, the carousel returns to the
            // default card without animation.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }
            // InnerUpdateView reports whether the date changed; only then, and only on the world
            // time card, is the connected animation restarted.
            bool isDateChanged = InnerUpdateView();

            // Update card navigation control
            CardNavigation.OnAppearingStarted();
            if (CardNavigation.CurrentCard is HomeWorldtimeCardQXGV1)
            {
                if (isDateChanged)
                {
                    // Abort appearing animation if this is starting
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    // Reset animation
                    Navigation.IsUserInteractionEnable = false;
                    // This sets mAppearingAnimation, which OnAppearingFinished then starts instead
                    // of taking the no-animation path.
                    PrepareConnectedAnimation();
                }
            }

            // Show bt off popup if necessary
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }
        
        protected override void OnAppearingFinished()
        {
            Log.Debug("", "HomePageQXGV1.OnAppearingFinished()");
            base.OnAppearingFinished();

            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();
            // With a prepared animation, interaction and the clock stay off until it completes;
            // otherwise both resume at once.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                // Stop clock update for safety
                CardNavigation.StopClockUpdater();
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    // Cleaning up
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;

                    // Start battery indicator animation
                    StartBatteryIndicatorAnimation();

                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;

                    if (mWatchMask != null)
                    {
                        mLayout.Children.Remove(mWatchMask);
                        mWatchMask = null;
                    }

                    // The query runs after mAppearingAnimation has been cleared, because
                    // QueryUnknownDataFixIfNecessary does nothing while an animation is set.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        QueryUnknownDataFixIfNecessary();
                    });
                }, 30u);
            }
            else
            {
                // If controlling watchView opacity, reset it
                if (CardNavigation.CurrentCard == mWorldtimeCard)
                {
                    mWorldtimeCard.OnConnectedAnimationAborted();
                }

                CardNavigation.StartClockUpdater();
                StartBatteryIndicatorAnimation();
                Navigation.IsUserInteractionEnable = true;

                // On the first appearance the prompt waits, e.g. 1000 ms, and the delay is then
                // set to 0 for later appearances.
                if (mUnknownDataFixQueryDelay > 0)
                {
                    Task.Run(async() =>
                    {
                        await Task.Delay(mUnknownDataFixQueryDelay);
                        mUnknownDataFixQueryDelay = 0;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // The state is checked again because the page may have disappeared, or
                            // interaction may have been disabled, during the delay.
                            if (State == PageState.Appeared && IsUserInteractionEnable)
                            {
                                QueryUnknownDataFixIfNecessary();
                            }
                        });
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        QueryUnknownDataFixIfNecessary();
                    });
                }
            }
        }
        
        /// <summary>
        /// Does the same clean-up as the animation's completion callback, but also restores full
        /// watch opacity and tells the world time card its animation stopped.
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            Log.Debug("", "HomePageQXGV1.OnAppearingAnimationAborted()");
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;

                // Remove watch mask if not already
                if (mWatchMask != null)
                {
                    mLayout.Children.Remove(mWatchMask);
                    mWatchMask = null;
                }

                // Cancel alpha control and re-enable user interaction
                CardNavigation.WatchView.Opacity = 1;
                Navigation.IsUserInteractionEnable = true;

                // Update worldtime card animation
                mWorldtimeCard.OnConnectedAnimationAborted();
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXGV1.OnDisappearingStarted()");
            HideLoadingOverlay();
            // The Bluetooth-off state is recorded here so that the next OnAppearingStarted can
            // decide whether to show the popup.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;

            // Removing the handlers stops a hidden page from reacting to library results.
            mExtGV1Library.OnHomeMenuOnTPResults -= OnHomeMenuOnTPResults;
            mExtGV1Library.OnUnknownDataResults -= HandleOnUnknownDataResults;

            base.OnDisappearingStarted();
        }

        /// <summary>
        /// The same 800 ms is used for the page's duration and for the world time card's part of
        /// the animation.
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            mAppearingAnimDuration = 800;
            mWorldtimeCard.AddConnectedAnimation(mAppearingAnimation, 800);
        }

        private void OnIsDisplayedResult (bool isChina)
        {
            OnIsDisplayedResultEvent(isChina);
        }

        /// <summary>
        /// Setting the flag releases the polling loop in UpdateData; card updates are marshalled to
        /// the main thread because they touch views.
        /// </summary>
        private void OnHomeMenuOnTPResults(object sender, OnHomeMenuOnTPResultsEventArgs args)
        {
            IsExecHomeMenuOnTPCompleted = true;

            this.LastTimePlaceData.Date = args.Date;
            this.LastTimePlaceData.UnknownCount = args.UnknownCount;
            this.LastTimePlaceData.Latitude = args.Lat;
            this.LastTimePlaceData.Longitude = args.Lng;

            Device.BeginInvokeOnMainThread(() =>
            {
                // Only the first time/place card found is refreshed.
                foreach (var item in CardNavigation.CardItems)
                {
                    if (item is HomeTimePlaceCardQXGV1)
                    {
                        var timeplaceCard = item as HomeTimePlaceCardQXGV1;
                        timeplaceCard.UpdateTimePlaceInfo();
                        break;
                    }
                }
            });
        }

        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The defaults mean "no data yet": Date at MinValue makes IsValidData false, and
        /// UnknownCount is -1.
        /// </summary>
        public class TimePlaceData
        {
            public double Latitude;
            public double Longitude;
            /// <summary>
            /// Set once the user has answered the prompt; nothing in this class clears it, so the
            /// same data triggers at most one prompt.
            /// </summary>
            public bool IsUnknownDataFixAsked;

            public bool IsValidData { get { return Date != DateTime.MinValue; } }

            public int UnknownCount = -1;
            public DateTime Date = DateTime.MinValue;
        }

        /// <summary>
        /// Prompts only when no animation is pending, the data is valid, there are unknown entries,
        /// and the user has not been asked yet. For example, a count of 2 uses the first message, 5
        /// uses the second, and 0 or -1 shows no prompt.
        /// </summary>
        public async void QueryUnknownDataFixIfNecessary()
        {
            if (mAppearingAnimation == null && LastTimePlaceData.IsValidData &&
                LastTimePlaceData.UnknownCount > 0 && !LastTimePlaceData.IsUnknownDataFixAsked)
            {
                string message;
                if (LastTimePlaceData.UnknownCount < 3)
                {
                    message = AppResources.there_is_an_unregistered_point_memory;
                }
                else
                {
                    message = AppResources.there_is_an_unregistered_point_memory_a;
                }
                bool executeUpdate = await DisplayAlert(null, message, AppResources.yes, AppResources.no);
                // The prompt is marked as asked whether the user answered yes or no.
                LastTimePlaceData.IsUnknownDataFixAsked = true;

                // The page may have disappeared while the alert was open, so the update starts
                // only if it is still shown.
                if (executeUpdate && State == PageState.Appeared)
                {
                    // Any existing overlay is hidden first, so the field never loses track of an
                    // overlay that is still visible.
                    HideLoadingOverlay();
                    mLoadingOverlay = new LoadingOverlay();
                    Navigation.ShowOverlay(mLoadingOverlay);
                    mExtGV1Library.UpdateUnknownData();
                }
            }
        }

        /// <summary>
        /// After a successful fix, UpdateData runs again to reload the date, position and unknown
        /// count; on failure only the overlay is removed.
        /// </summary>
        private void HandleOnUnknownDataResults(object sender, OnUnknownDataResultsEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                HideLoadingOverlay();
                if (args.Result)
                {
                    UpdateData();
                }
            });
        }
    }
}
