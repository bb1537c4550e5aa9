/*
 * Home page for one watch model that asks the watch library for time-and-place data and offers to
 * register unknown point-memory entries. On appearing it subscribes to two library events and
 * calls UpdateData, which sends a request and waits for the result handler to set a completion
 * flag. Each result is copied into the shared cdv object, and the time-place card is refreshed on
 * the main thread. Once the connected animation ends, or after a delay,
 * QueryUnknownDataFixIfNecessary may prompt the user, show a loading overlay and start the update.
 * The update's result hides the overlay and fetches again, and the handlers are removed on
 * disappearing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik.GarreZo;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    ///<summary>
    /// QXG-V1-1B-JR用ホーム画面
    ///</summary>
    internal sealed class HomePageQXGV3 : HomePage
    {
        /// <summary>
        /// Shared library instance; its result events are attached in OnAppearingStarted and
        /// detached in OnDisappearingStarted, so results only reach this page while it is shown.
        /// </summary>
        private readonly SyvoVik.GarreZo.QXGV1 mExtGV3Library = SyvoVik.GarreZo.QXGV1.Instance;
        /// <summary>
        /// Captured from IsBtOffPopup when the page disappears; together with mIsFirstTime it lets
        /// the next appearance show the Bluetooth-off popup once.
        /// </summary>
        private bool mIsShowBtOffOverlay;
        /// <summary>
        /// Filled field by field by OnHomeMenuOnTPResults rather than replaced, so
        /// IsUnknownDataFixAsked keeps its value across updates; nothing in this class clears it.
        /// </summary>
        private TimePlaceData cdv = new TimePlaceData();
        /// <summary>
        /// Milliseconds to wait before the first unknown-data prompt when no animation runs; it is
        /// set to 0 after the first wait, so later appearances prompt at once.
        /// </summary>
        private int mUnknownDataFixQueryDelay = 1000;
        private LoadingOverlay mLoadingOverlay;
        private HomeWorldtimeCardQXGV3 mWorldtimeCard;
        private bool mIsVisiblePageContent;
        public TimePlaceData LastTimePlaceData => cdv;
        /// <summary>
        /// Cleared by UpdateData before each request and set by the result handler; UpdateData
        /// polls it to know when the result has arrived.
        /// </summary>
        private bool IsExecHomeMenuOnTPCompleted { get; set; }

        protected override string ScreenNameForAnalytics { get => AppResources.sr_garrezo_home; }

        private bool mIsFirstTime = true;
        protected override string GetTimeConnectPopupMessage
        {
            get
            {
                // A second line about point memory is added only when the platform reports that
                // location info is set.
                var tmpSb = new StringBuilder(AppResources.the_watch_time_has_been_adjusted);
                var loc = DependencyService.Get<IDependencyUtils>().IsSetLocationInfo();
                if (loc)
                {
                    tmpSb.AppendLine();
                    tmpSb.Append(AppResources.point_memory_performed);
                }

                return tmpSb.ToString();
            }
        }

        protected override string BackgroundSourceName
        {
            get { return "qx_gv1_bg_graphic"; }
        }

        public override bool IsVisiblePageContent
        {
            // Stores the value and forwards it to the card navigation so the cards follow the
            // page's visibility.
            set
            {
                mIsVisiblePageContent = value;
                CardNavigation.IsVisibleCardContent = value;
            }
        }
      
        public delegate void HandleOnIsDisplayedResult(bool isChina);
        public event HandleOnIsDisplayedResult OnIsDisplayedResultEvent = (isChina) => { };

        private readonly LocationManager mLocationManager = LocationManager.Instance;

        public HomePageQXGV3(IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            // Turns the base battery indicator on; its animation is started in
            // OnAppearingFinished.
            EnableBatteryIndicator = true;
        }

        private void HideLoadingOverlay()
        {
            // Nulling the field makes a repeated call a no-op and lets callers hide any old
            // overlay before showing a new one.
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        public class TimePlaceData
        {
            public double Latitude;
            public double Longitude;
            /// <summary>
            /// -1 and DateTime.MinValue mark "no result yet"; IsValidData only becomes true once a
            /// result has set Date.
            /// </summary>
            public int UnknownCount = -1;
            public DateTime Date = DateTime.MinValue;
            public bool IsUnknownDataFixAsked;
            public bool IsValidData => Date != DateTime.MinValue;
        }

        /// <summary>
        /// async void, so callers cannot await it; the method itself awaits a task that checks the
        /// completion flag every 10 ms.
        /// </summary>
        public async void UpdateData()
        {
            SendAppDate(HTCityTimeInfo());
            // The flag must be cleared before the request so that the poll waits for this
            // request's result and not an earlier one.
            IsExecHomeMenuOnTPCompleted = false;
            mExtGV3Library.ExecHomeMenuOnTP(Watch.Identifier, SyvoVikUtils.ConvertWatchName(App.Model.SelectedWatchModel));
            
            var task = Task.Run(async () =>
            {
                while (!IsExecHomeMenuOnTPCompleted)
                {
                    await Task.Delay(10);
                }
            });
            await task;
        }


        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        protected override void InnerUpdateViewImpl(bool isConnectionStateChanged)
        {
            Log.Debug("", "HomePageQXGV3.InnerUpdateViewImpl(): isConnectionStateChanged = {0}", isConnectionStateChanged);
        }

        protected override void OnAppearingStarted()
        {
            Log.Debug("", "HomePageQXGV3.OnAppearingStarted()");
            // Handlers are attached before UpdateData so a quick result is not lost.
            mExtGV3Library.OnHomeMenuOnTPResults += OnHomeMenuOnTPResults;
            mExtGV3Library.OnUnknownDataResults += HandleOnUnknownDataResults;
            UpdateData();

            // Both mainland China and Hong Kong count as true; the value is passed straight to
            // OnIsDisplayedResultEvent subscribers.
            var isChina = mLocationManager.GetCountryCode().Equals(CountryCode.CN) ||
                          mLocationManager.GetCountryCode().Equals(CountryCode.HK);
            OnIsDisplayedResult(isChina);
            var navigationControlQX = CardNavigation as CardNavigationControlQXGV3;
            navigationControlQX.UpdateTabs();
            base.OnAppearingStarted();
            App.Model.NotifyThemeChanged();
            // When the page on top of the stack is a ConnectingPage, the card index is reset to
            // DefaultCardIndex with the second argument false.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage) CardNavigation.SetCardIndex(DefaultCardIndex, false);
            var isViewChanged = InnerUpdateView();
            CardNavigation.OnAppearingStarted();
            // The connected animation is prepared only when the world-time card is current and
            // InnerUpdateView reported a change; any running appearing animation is aborted first
            // and user input is disabled until it ends.
            if (CardNavigation.CurrentCard is HomeWorldtimeCardQXGV3)
            {
                if (isViewChanged)
                {
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }

                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
            }

            // mIsFirstTime is reset on each disappearance, so the popup check runs at most once
            // per appearance.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false; 
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
        }

        protected override void OnAppearingFinished()
        {
            Log.Debug("", "HomePageQXGV3.OnAppearingFinished()");
            base.OnAppearingFinished();
            UpdateNavigationBar();
            CardNavigation.OnAppearingFinished();

            // When an animation is prepared it runs for mAppearingAnimDuration. Its completion
            // restores the clock, battery animation, input and mask, then queries unknown data;
            // the early return skips the delayed query below.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, delegate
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

                    Device.BeginInvokeOnMainThread(() => { QueryUnknownDataFixIfNecessary(); });
                }, 30);
                return;
            }

            // Without a prepared animation the world-time card is still told the animation was
            // aborted when it is the current card.
            if (CardNavigation.CurrentCard == mWorldtimeCard) mWorldtimeCard.OnConnectedAnimationAborted();

            CardNavigation.StartClockUpdater();
            StartBatteryIndicatorAnimation();
            Navigation.IsUserInteractionEnable = true;

            // First appearance: wait 1000 ms, then prompt only if the page is still Appeared and
            // interactive; afterwards the delay is 0 and the prompt is posted at once.
            if (mUnknownDataFixQueryDelay > 0)
                Task.Run(async () =>
                {
                    await Task.Delay(mUnknownDataFixQueryDelay);
                    mUnknownDataFixQueryDelay = 0;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (State == PageState.Appeared && IsUserInteractionEnable)
                            QueryUnknownDataFixIfNecessary();
                    });
                });
            else
                Device.BeginInvokeOnMainThread(() =>
                {
                    QueryUnknownDataFixIfNecessary();
                });
        }

        protected override void OnAppearingAnimationAborted()
        {
            Log.Debug("", "HomePageQXGV3.OnAppearingAnimationAborted()");
            // Clearing mAppearingAnimation also lets QueryUnknownDataFixIfNecessary pass its first
            // check.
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
                mWorldtimeCard.OnConnectedAnimationAborted();
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXGV3.OnDisappearingStarted()");
            HideLoadingOverlay();
            // Popup state is read here so the next OnAppearingStarted can decide on the
            // Bluetooth-off popup.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            mExtGV3Library.OnHomeMenuOnTPResults -= OnHomeMenuOnTPResults;
            mExtGV3Library.OnUnknownDataResults -= HandleOnUnknownDataResults;
            base.OnDisappearingStarted();
        }

        protected override List<CardItem> CreateCardItems()
        {
            // The world-time card is kept in a field for the connected animation; card order is
            // guide, world time, time-place, utility.
            mWorldtimeCard = new HomeWorldtimeCardQXGV3(this, this);
            List<CardItem> cardItems = new List<CardItem>();
            cardItems.Add(new HomeGuideCardQXGV3(this, this));
            cardItems.Add(mWorldtimeCard);
            cardItems.Add(new HomeTimePlaceCardQXGV3(this, this));
            cardItems.Add(new HomeUtilityCardQXGV3(this));
            return cardItems;
        }

        protected override CardNavigationControl CreateNavigationControl(
            GarrezoAppPage owner,
            IWatchProvider watchProvider,
            string backgroundImage,
            IList<CardItem> cardItems,
            uint defaultItemIndex = 0)
        {
            // Scales a 568-unit design height to the content area; for example height 1136 gives
            // ratio 2, an engraving of 1500 by 560, placed at y = 1136 − 560 = 576 so it sits on
            // the bottom edge.
            var DESIGN_RATIO = App.Model.Navigation.ContentsArea.Height / 568.0;
            var engraveWidth = 750 * DESIGN_RATIO;
            var engraveHeight = 280 * DESIGN_RATIO;

            // 背景みの画像
            var backgroundView = new DordarioImage
            {
                Source = backgroundImage,
            };

            // Input-transparent so touches reach the cards above the background.
            var parentView = new AbsoluteLayout { InputTransparent = true };
            AbsoluteLayout.SetLayoutBounds(parentView,
                new Rectangle(0, 0, engraveWidth, App.Model.Navigation.ContentsArea.Height));
            parentView.Children.Add(backgroundView,
                new Rectangle(0, App.Model.Navigation.ContentsArea.Height - engraveHeight, engraveWidth, engraveHeight));

            return new CardNavigationControlQXGV3(owner, watchProvider, parentView, cardItems, defaultItemIndex);
        }

        protected override void PrepareConnectedAnimation()
        {
            mAppearingAnimation = new Animation();
            // The same 800 ms is stored as the page duration and passed to the world-time card so
            // both run for the same time.
            mAppearingAnimDuration = 800;
            mWorldtimeCard.AddConnectedAnimation(mAppearingAnimation, 800);
        }

        void OnIsDisplayedResult(Boolean isChina)
        {
            OnIsDisplayedResultEvent(isChina);
        }
      

        void OnHomeMenuOnTPResults(Object sender, SyvoVik.GarreZo.Native.OnHomeMenuOnTPResultsEventArgs args)
        {
            // Setting the flag lets UpdateData's wait finish; the card refresh is posted to the
            // main thread because the event may arrive on another thread.
            IsExecHomeMenuOnTPCompleted = true;
            LastTimePlaceData.Date = args.Date;
            LastTimePlaceData.UnknownCount = args.UnknownCount;
            LastTimePlaceData.Latitude = args.Lat;
            LastTimePlaceData.Longitude = args.Lng;

            Device.BeginInvokeOnMainThread(() => 
            {
                foreach (var cardItem in CardNavigation.CardItems)
                {
                    // Only the first time-place card found is refreshed.
                    if (cardItem is HomeTimePlaceCardQXGV3)
                    {
                        var timePlaceCardV3 = cardItem as HomeTimePlaceCardQXGV3;
                        timePlaceCardV3.UpdateTimePlaceInfo();
                        break;
                    }
                }
            });
        }

        /// <summary>
        /// 時差ログにH/Lのタイムスポット情報があったらQX-GV3の時差ログに反映してよいか確認し、Yesならば、そう設定する。
        /// </summary>
        public async void QueryUnknownDataFixIfNecessary()
        {
            // Prompts only when no appearing animation is pending, a result has arrived, it
            // reports at least one unknown entry, and the user has not been asked yet.
            if (mAppearingAnimation == null &&
                LastTimePlaceData.IsValidData &&
                LastTimePlaceData.UnknownCount > 0 &&
                !LastTimePlaceData.IsUnknownDataFixAsked)
            {
                string message;
                // One or two unknown entries use one message; three or more use the other.
                if (LastTimePlaceData.UnknownCount < 3)
                {
                    message = AppResources.there_is_an_unregistered_point_memory;
                }
                else
                {
                    message = AppResources.there_is_an_unregistered_point_memory_a;
                }
                var result = await DisplayAlert(null, message, AppResources.yes, AppResources.no);
                // Marked as asked whatever the answer, so the prompt does not come back on later
                // appearances or updates.
                LastTimePlaceData.IsUnknownDataFixAsked = true;
                // The update starts only if the page is still shown after the alert; the overlay
                // it shows is hidden in HandleOnUnknownDataResults or when the page disappears.
                if (result && State == PageState.Appeared)
                {
                    HideLoadingOverlay();
                    mLoadingOverlay = new LoadingOverlay();
                    Navigation.ShowOverlay(mLoadingOverlay);
                    mExtGV3Library.UpdateUnknownData();
                }
            }
        }

        private void HandleOnUnknownDataResults(Object sender,
            SyvoVik.GarreZo.Native.OnUnknownDataResultsEventArgs args)
        {
            // Posted to the main thread; the overlay is hidden whatever the result, and only
            // success triggers UpdateData to fetch the corrected data and refresh the card.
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
