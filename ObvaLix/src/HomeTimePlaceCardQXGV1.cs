/*
 * Shows a home-page card for the last recorded time-and-place point: a map, a pointer, date and
 * coordinate labels, buttons that open the detail and list screens, and an about button when no
 * point exists. The owning page supplies the point data and raises an event with the region
 * result; until that result arrives the state stays Unresolved and the place views stay hidden.
 * LayoutContents computes the watch bounds and pointer geometry that RefreshLayoutContents then
 * reads to place bands, buttons and captions, so it has to run first. Visibility goes through
 * UpdateViewVisibilities, which either snaps opacities and enabled flags or fades views in, and
 * defers itself through a pending flag while a transition or fade is still running.
 * InitTransitionAnimations builds the timed entrance and exit fades, and Update refreshes the
 * labels when the minute changes while this card is current.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static ObvaLix.HomeMapView;
using System.Collections.Generic;
using System.Globalization;

namespace ObvaLix
{
    /// <summary>
    /// The card passes itself to CardNavigation.RegisterClock as the clock view, so
    /// Update(DateTime) is the method that receives the time values.
    /// </summary>
    public class HomeTimePlaceCardQXGV1 : CardItem, IDordarioClockView
    {
        /// <summary>
        /// The page that created the card; the data property, the event subscription and its
        /// removal all cast it to HomePageQXGV1.
        /// </summary>
        private readonly GarrezoAppPage Owner;
        /// <summary>
        /// Queried on every use rather than cached, so the watch type at call time (connecting or
        /// registered) decides which city and time zone are read.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        private BoxView mLastPlaceBase;
        private PlaceButton mLastPlaceButton;
        private BoxView mAllPlaceBase;
        private PlaceButton mAllPlaceButton;
        private DordarioAnimatableImage mLastPlacePointerLine;
        private DordarioImage mLastPlacePointer;
        private DordarioLabel mLastPlaceDateLabel;
        private DordarioLabel mLastPlaceCoordLabel;
        private DordarioLabel mPointMemoryCaption;
        private DordarioLabel mShortPressCaption;
        private DordarioImage mShortPressIcon;
        private HomeMapView mMap;
        private DordarioButton mAboutButton;
        /// <summary>
        /// Name returned by StartAnimation for the running fade-in; while it is non-null every
        /// other visibility request only sets the pending flag, and the fade's finished callback
        /// clears it.
        /// </summary>
        private string mViewUpdateAnimAname;
        private bool mIsChina = false;
        private TimeStampAlertOverlay mTimeStampAlert;

        /// <summary>
        /// Last size passed to LayoutContents; RefreshLayoutContents and the time-stamp alert
        /// overlay reuse it, so both see zero before the first layout.
        /// </summary>
        private double mParentWidth;
        private double mParentHeight;
        /// <summary>
        /// Stays Unresolved until HandleOnIsDisplayedResult receives the page's result; the
        /// visibility and animation code picks its view set from this value.
        /// </summary>
        private ChinaDetectionStates ChinaDetectionState = ChinaDetectionStates.Unresolved;

        /// <summary>
        /// Read through the owner on every access, so the labels and visibility checks always see
        /// the point the page currently holds.
        /// </summary>
        private HomePageQXGV1.TimePlaceData LastTimePlaceData
        {
            get
            {
                HomePageQXGV1 owner = Owner as HomePageQXGV1;
                return owner.LastTimePlaceData;
            }
        }

        /// <summary>
        /// DateTime.MinValue in the stored date is the sentinel for no recorded point.
        /// </summary>
        private bool IsDataExist
        {
            get { return LastTimePlaceData.Date != DateTime.MinValue; }
        }

        /// <summary>
        /// True only between OnTransitionAnimationFinished(true) and OnDisappearingFinished;
        /// animated visibility updates requested outside that window are deferred.
        /// </summary>
        private bool IsTransitionAnimationFinished
        {
            get;
            set;
        }

        /// <summary>
        /// Pending flag set whenever a visibility update had to wait; the fade's finished callback
        /// and UpdateTimePlaceInfo read it to run the missed pass.
        /// </summary>
        private bool NeedsUpdateViewVisibilities
        {
            get;
            set;
        }

        /// <summary>
        /// Time of the last label refresh done by Update; reset to MinValue when the card
        /// disappears.
        /// </summary>
        private DateTime mLastUpdated = DateTime.MinValue;
        private readonly LocationManager mLocationManager = LocationManager.Instance;

        public HomeTimePlaceCardQXGV1(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            this.Owner = owner;
            mWatchProvider = watchProvider;

            HomePageQXGV1 pageQXGV1 = owner as HomePageQXGV1;
            // This subscription keeps the card referenced by the page; DisposeItem removes it.
            pageQXGV1.OnIsDisplayedResultEvent += HandleOnIsDisplayedResult;

            TabTitle = "cmn_st_navi_tp";
            TabTitleOffImage = "cmn_st_navi_tp_off";
            TabTitleWidth = 70;
            TabTitleHeight = 12;
            SwipeAnimDuration = 500;
            // The 1500 ms show duration matches animDuration in InitTransitionAnimations, where
            // each entrance step is given as a fraction of it.
            PageShowAnimDuration = 1500;
            PageHideAnimDuration = 300;

            InitContent();
        }


        /// <summary>
        /// Unsubscribes so the page stops calling HandleOnIsDisplayedResult on a disposed card.
        /// </summary>
        protected override void DisposeItem()
        {
            base.DisposeItem();

            HomePageQXGV1 pageQXGV1 = Owner as HomePageQXGV1;
            pageQXGV1.OnIsDisplayedResultEvent -= HandleOnIsDisplayedResult;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);
            // Non-animated pass; it still returns early if a fade is running, the page has
            // disappeared or another card is current.
            UpdateViewVisibilities();
        }

        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.OnAppearingFinished()");
            base.OnAppearingFinished();

            // The updater's running state is recorded so that stopping it, registering this card
            // and restarting it leaves it as it was; registration happens while it is stopped.
            bool wasClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            HomePageQXGV1 homePageQXGV1 = CardNavigation.Owner as HomePageQXGV1;
            if (homePageQXGV1 != null)
            {
                City htCity = null;

                // Only connecting and registered watches carry an HT city; for any other watch or
                // none, htCity stays null and no clock is registered.
                var watch = mWatchProvider.GetWatch();

                if (watch is ConnectingWatch)
                {
                    htCity = (watch as ConnectingWatch).HTCity;
                }
                else if (watch is RegisteredWatch)
                {
                    htCity = (watch as RegisteredWatch).HTCity;
                }

                if (htCity != null)
                {
                    CardNavigation.RegisterClock(this, htCity);
                }
            }
            if (wasClockUpdaterRunning)
            {
                CardNavigation.StartClockUpdater();
            }

            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;

            if (connectingWatch != null)
            {
                // Skipped in demo mode; the per-identifier setting is cleared right after the
                // overlay is shown, so each watch sees the alert once.
                if (!App.Model.IsDemoMode &&
                    AppSettings.Instance.GetFirstTimeTimeStampAlert(connectingWatch.Identifier))
                {

                    mTimeStampAlert = new TimeStampAlertOverlay();
                    mTimeStampAlert.Description =
                        AppResources.depending_on_the_country_and_region_some_actions_using_gps_2;
                    Xamarin.Forms.AbsoluteLayout.SetLayoutFlags(mTimeStampAlert, AbsoluteLayoutFlags.None);
                    // Flags None makes the rectangle absolute, sized from the last LayoutContents
                    // call, and LayoutContent is given the same size.
                    Xamarin.Forms.AbsoluteLayout.SetLayoutBounds(mTimeStampAlert,
                        new Xamarin.Forms.Rectangle(0, 0, mParentWidth, mParentHeight));
                    mTimeStampAlert.LayoutContent(mParentWidth, mParentHeight);

                    homePageQXGV1.Navigation.ShowOverlay(mTimeStampAlert);

                    AppSettings.Instance.SetFirstTimeTimeStampAlert(connectingWatch.Identifier, false);
                }
            }


        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.OnDisappearingStarted({0})", isPageTransition);
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            // Clearing the flag makes animated updates wait for the next entrance transition, and
            // resetting mLastUpdated makes the first Update after reappearing compare against
            // MinValue instead of a stale time.
            IsTransitionAnimationFinished = false;
            mLastUpdated = DateTime.MinValue;
        }

        public void Update(DateTime dateTime)
        {
            // Ticks are ignored unless this card is the one shown, so hidden cards do no label
            // work.
            if (CardNavigation.CurrentCard is HomeTimePlaceCardQXGV1)
            {
                // The labels refresh when the span holds a positive minutes component or the
                // minute-of-hour differs; e.g. last update 10:05:30 and tick 10:06:10 gives a
                // 40-second span with Minutes 0, but minute 5 differs from 6, so it refreshes.
                if ((dateTime - mLastUpdated).Minutes > 0
                    || mLastUpdated.Minute != dateTime.Minute)
                {
                    HomePage homePage = CardNavigation.Owner as HomePage;
                    if (homePage != null)
                    {
                        // The app date is only sent when the owner is a HomePage; the labels and
                        // mLastUpdated are updated either way.
                        homePage.SendAppDate(homePage.HTCityTimeInfo());
                    }

                    UpdateLabels();

                    mLastUpdated = dateTime;
                }
            }
        }

        /// <summary>
        /// Receives the page's region result, maps it onto the three-state value, re-reads the
        /// localized texts and re-lays out, since the button and caption widths are measured from
        /// their text.
        /// </summary>
        private void HandleOnIsDisplayedResult(bool isChina)
        {
            ChinaDetectionState = isChina ? ChinaDetectionStates.InChina : ChinaDetectionStates.NotInChina;
            mIsChina = isChina;

            mLastPlaceButton.Text = AppResources.last_place;
            mLastPlaceButton.FontSize = PlaceButton.TextSize;
            mAllPlaceButton.Text = AppResources.all_place;
            mAllPlaceButton.FontSize = PlaceButton.TextSize;
            mPointMemoryCaption.Text = AppResources.point_memory;
            mAboutButton.Text = AppResources.about_time_and_place;

            // RefreshLayoutContents re-measures the buttons and captions with their new text; the
            // pointer and map bounds from LayoutContents are kept.
            RefreshLayoutContents();

            TabTitle = "cmn_st_navi_tp";
            TabTitleOffImage = "cmn_st_navi_tp_off";
            TabTitleWidth = 70;
            TabTitleHeight = 12;

            // After the entrance transition the new state is faded in at once; before it, only the
            // pending flag is set so a later pass applies it.
            if (IsTransitionAnimationFinished)
            {
                UpdateLabels();
                UpdateViewVisibilities(true);

            }
            else
            {
                NeedsUpdateViewVisibilities = true;
            }
        }

        /// <summary>
        /// Refreshes the labels, then asks for an animated pass; if that pass was deferred because
        /// the transition is not finished, the following non-animated pass applies the final state
        /// right away unless a fade is already running.
        /// </summary>
        public void UpdateTimePlaceInfo()
        {
            UpdateLabels();
            UpdateViewVisibilities(true);

            if (NeedsUpdateViewVisibilities)
            {
                UpdateViewVisibilities();
            }

        }

        /// <summary>
        /// Fills the date and coordinate labels and the map position; with no point both labels
        /// become empty and the map gets (0, 0).
        /// </summary>
        private void UpdateLabels()
        {
            bool isDataExist = LastTimePlaceData.Date != DateTime.MinValue;
            string dateString = "";
            string coordString = "";
            double latitude = 0;
            double longitude = 0;
            if (isDataExist)
            {
                var watch = mWatchProvider.GetWatch();

                if (watch != null)
                {
                    // TimeZone is added as minutes; e.g. a stored time of 12:00 with TimeZone 540
                    // is shown as 21:00. Without a watch the date stays empty but the coordinates
                    // are still filled.
                    var timeZone = 0;
                    if (watch is ConnectingWatch)
                    {
                        timeZone = (watch as ConnectingWatch).HTCityTimeInfo.TimeZone;
                    }
                    else if (watch is RegisteredWatch)
                    {
                        timeZone = (watch as RegisteredWatch).HTCityTimeInfo.TimeZone;
                    }
                    // The en-US culture fixes the month abbreviation and digits regardless of the
                    // device's locale.
                    dateString = LastTimePlaceData.Date.AddMinutes(timeZone).ToString("MMM.d.yyyy H:mm", new CultureInfo("en-US"));
                }
                coordString = MapUtil.Latitude2String(LastTimePlaceData.Latitude) + " / " + MapUtil.Longitude2String(LastTimePlaceData.Longitude);
                latitude = LastTimePlaceData.Latitude;
                longitude = LastTimePlaceData.Longitude;
            }

            mLastPlaceDateLabel.Text = dateString;
            mLastPlaceCoordLabel.Text = coordString;

            // Point takes X then Y, so longitude is the X value and latitude the Y value.
            mMap.Coord = new Point(longitude, latitude);
        }

        /// <summary>
        /// Two modes: animate fades the target views in over 200 ms, otherwise opacities, enabled
        /// flags and leftover entrance transforms are set directly. Both modes are held back by the
        /// same guards and share the pending flag.
        /// </summary>
        private void UpdateViewVisibilities(bool animate = false)
        {
			// An animated request before the entrance transition ends only records that an update
			// is pending.
			if (animate && !IsTransitionAnimationFinished)
			{
				NeedsUpdateViewVisibilities = true;
				return;
			}

			// While a fade runs, any request is deferred; the fade's finished callback replays it.
			if (mViewUpdateAnimAname != null)
            {
                NeedsUpdateViewVisibilities = true;
                return;
            }

            // The flag is cleared before the page and card check, so a request dropped by that
            // check is not retried later.
            NeedsUpdateViewVisibilities = false;

            if (Owner.State == DordarioContentPage.PageState.Disappeared
				|| CardNavigation.CurrentCard != this)
            {
                return;
            }

            // The fade only raises opacity and never sets IsEnabled or hides anything; the
            // non-animated pass run from the finished callback does that.
            if (animate)
            {
                List<View> fadeInViews = new List<View>();

                fadeInViews.Add(mPointMemoryCaption);
                fadeInViews.Add(mShortPressIcon);
                fadeInViews.Add(mShortPressCaption);

                // Unresolved fades in only the three captions; InChina leaves out the coordinate
                // label, pointer, pointer line and map; NotInChina includes them when a point
                // exists.
                switch (ChinaDetectionState)
                {
                    case ChinaDetectionStates.Unresolved:
                        // Nothing to do
                        break;

                    case ChinaDetectionStates.InChina:
                        if (IsDataExist)
                        {
                            fadeInViews.Add(mLastPlaceBase);
                            fadeInViews.Add(mLastPlaceButton);
                            fadeInViews.Add(mLastPlaceDateLabel);
                        }
                        else
                        {
                            fadeInViews.Add(mAboutButton);
                        }

                        fadeInViews.Add(mAllPlaceBase);
                        fadeInViews.Add(mAllPlaceButton);

                        break;

                    case ChinaDetectionStates.NotInChina:
                        if (IsDataExist)
                        {
                            fadeInViews.Add(mLastPlaceBase);
                            fadeInViews.Add(mLastPlaceButton);
                            fadeInViews.Add(mLastPlaceDateLabel);
                            fadeInViews.Add(mLastPlaceCoordLabel);
                            fadeInViews.Add(mLastPlacePointer);
                            fadeInViews.Add(mLastPlacePointerLine);
                        }
                        else
                        {
                            fadeInViews.Add(mAboutButton);
                        }

                        fadeInViews.Add(mAllPlaceBase);
                        fadeInViews.Add(mAllPlaceButton);
                        fadeInViews.Add(mMap);

                        break;
                }

                // Input is blocked for the 200 ms fade and released in the finished callback.
                CardNavigation.Owner.Navigation.IsUserInteractionEnable = false;

                Animation animation = new Animation((double obj) =>
                {
                    foreach (View view in fadeInViews)
                    {
                        // Math.Max only raises opacity, so a view already at 0.6 stays there until
                        // the ramp passes 0.6 and visible views do not flicker.
                        view.Opacity = Math.Max(view.Opacity, obj);
                    }
                }, 0, 1, easing: null, finished: null);

                // When the fade ends the name is cleared and the method runs again with the
                // pending flag as its animate argument: false gives the non-animated pass that
                // hides views not in the list and sets IsEnabled, true starts another fade.
                mViewUpdateAnimAname = CardNavigation.Owner.StartAnimation(animation, 200, easing: null, finished: () =>
                {
                    mViewUpdateAnimAname = null;

                    CardNavigation.Owner.Navigation.IsUserInteractionEnable = true;
                    UpdateViewVisibilities(NeedsUpdateViewVisibilities);

                });
            }
            else
            {
                // IsEnabled follows opacity for every button, so a hidden button cannot be
                // activated; the tap handlers check it.
                switch (ChinaDetectionState)
                {
                    case ChinaDetectionStates.Unresolved:
                        mLastPlaceBase.Opacity = 0;
                        mLastPlaceButton.Opacity = 0;
                        mLastPlaceButton.IsEnabled = false;
                        mLastPlacePointer.Opacity = 0;
                        mLastPlacePointerLine.Opacity = 0;
                        mLastPlaceDateLabel.Opacity = 0;
                        mLastPlaceCoordLabel.Opacity = 0;
                        mAllPlaceBase.Opacity = 0;
                        mAllPlaceButton.Opacity = 0;
                        mAllPlaceButton.IsEnabled = false;
                        mAboutButton.Opacity = 0;
                        mAboutButton.IsEnabled = false;
                        mMap.Opacity = 0;
                        break;

                    case ChinaDetectionStates.InChina:
                        // InChina with a point shows the last-place band, button and date label;
                        // coordinates, pointer, line and map stay hidden. The about button shows
                        // only when no point exists.
                        mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.IsEnabled = IsDataExist;
                        mLastPlacePointer.Opacity = 0;
                        mLastPlacePointerLine.Opacity = 0;
                        mLastPlaceDateLabel.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceCoordLabel.Opacity = 0;
                        mAllPlaceBase.Opacity = 1;
                        mAllPlaceButton.Opacity = 1;
                        mAllPlaceButton.IsEnabled = true;
                        mAboutButton.Opacity = IsDataExist ? 0 : 1;
                        mAboutButton.IsEnabled = !IsDataExist;
                        mMap.Opacity = 0;
                        break;

                    case ChinaDetectionStates.NotInChina:
                        // NotInChina shows every last-place view and the map only when a point
                        // exists; the all-place band and button always show.
                        mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.IsEnabled = IsDataExist;
                        mLastPlacePointer.Opacity = IsDataExist ? 1 : 0;
                        mLastPlacePointerLine.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceDateLabel.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceCoordLabel.Opacity = IsDataExist ? 1 : 0;
                        mAllPlaceBase.Opacity = 1;
                        mAllPlaceButton.Opacity = 1;
                        mAllPlaceButton.IsEnabled = true;
                        mAboutButton.Opacity = IsDataExist ? 0 : 1;
                        mAboutButton.IsEnabled = !IsDataExist;
                        mMap.Opacity = IsDataExist ? 1 : 0;
                        break;
                }

                // Undoes what the entrance animation leaves behind (band slide offsets, pointer
                // scale, partial line clip), so a snap gives the same look as a finished
                // transition.
                mLastPlaceBase.TranslationX = 0;
                mAllPlaceBase.TranslationX = 0;
                mPointMemoryCaption.Opacity = 1;
                mShortPressIcon.Opacity = 1;
                mShortPressCaption.Opacity = 1;
                mLastPlacePointer.Scale = 1;
                // A full-size clip rectangle shows the whole pointer line again after the growing
                // reveal.
                mLastPlacePointerLine.ClippingRect = new Xamarin.Forms.Rectangle(
                    0, 0, mLastPlacePointerLine.DisplayingWidth, mLastPlacePointerLine.DisplayingHeight);
            }
        }

        /// <summary>
        /// Creates every view once and adds it to Elements; the map and the two translucent bands
        /// are flagged IsBehindWatch, the buttons, labels and pointer are not.
        /// </summary>
        private void InitContent()
        {
            DordarioTheme theme = App.Model.AppTheme();
            DordarioNavigationPage navigation = App.Model.Navigation;

            mMap = new HomeMapView("qx_gv1_tp_map", 1050, 582);
            Elements.Add(new CardItemElement() { View = mMap, IsBehindWatch = true });
            // The map starts invisible; the visibility and animation code raises it only in the
            // NotInChina state with a point.
            mMap.Opacity = 0;

            // A 45 percent opaque white band; InputTransparent lets taps pass through to the views
            // beneath it.
            mLastPlaceBase = new BoxView()
            {
                BackgroundColor = Color.FromRgba(1, 1, 1, 0.45),
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mLastPlaceBase, IsBehindWatch = true });

            mAllPlaceBase = new BoxView()
            {
                BackgroundColor = Color.FromRgba(1, 1, 1, 0.45),
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mAllPlaceBase, IsBehindWatch = true });

            mLastPlaceButton = new PlaceButton("ATButton_LastPlace");
            // PlaceButton is a layout, not a button, so taps come through a TapGestureRecognizer;
            // the same variable is reused for the all-place button's recognizer.
            TapGestureRecognizer gestureListener = new TapGestureRecognizer();
            gestureListener.Tapped += Recognizer_LastPlaceTapped;
            mLastPlaceButton.GestureRecognizers.Add(gestureListener);
            Elements.Add(new CardItemElement() { View = mLastPlaceButton });

            mAllPlaceButton = new PlaceButton("ATButton_AllPlace");
            gestureListener = new TapGestureRecognizer();
            gestureListener.Tapped += Recognizer_AllPlaceTapped;
            mAllPlaceButton.GestureRecognizers.Add(gestureListener);
            Elements.Add(new CardItemElement() { View = mAllPlaceButton });

            mLastPlacePointer = new DordarioImage() { Source = "qx_gv1_point_dot" };
            Elements.Add(new CardItemElement() { View = mLastPlacePointer });

            mLastPlacePointerLine = new DordarioAnimatableImage(80, 80) { Source = "qx_gv1_point" };
            Elements.Add(new CardItemElement() { View = mLastPlacePointerLine });

            mLastPlaceDateLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LastPlaceDate",
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                FontSize = 10,
            };
            Elements.Add(new CardItemElement() { View = mLastPlaceDateLabel });

            mLastPlaceCoordLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LastPlaceCoord",
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                FontSize = 10,
            };
            Elements.Add(new CardItemElement() { View = mLastPlaceCoordLabel });

            mPointMemoryCaption = new DordarioLabel
            {
                AutomationId = "ATLabel_PointMemory",
                Text = AppResources.point_memory,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.ROBOTO_BOLD,
                FontSize = 14,
            };
            Elements.Add(new CardItemElement() { View = mPointMemoryCaption });

            mShortPressCaption = new DordarioLabel
            {
                AutomationId = "ATLabel_ShortPress",
                Text = AppResources.short_press,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.ROBOTO_BOLD,
                FontSize = 14,
            };
            Elements.Add(new CardItemElement() { View = mShortPressCaption });

            mShortPressIcon = new DordarioImage()
            {
                Source = "qx_gv1_pointmemory_arrow"
            };
            Elements.Add(new CardItemElement() { View = mShortPressIcon });

            mAboutButton = new DordarioButton
            {
                AutomationId = "ATButtonAbout",
                Text = AppResources.about_time_and_place,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 13,   
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                CornerRadius = 2,
            };
            // The about button is a real button, so it uses Clicked and has no IsEnabled check in
            // its handler.
            mAboutButton.Clicked += MAboutButton_Clicked;
            Elements.Add(new CardItemElement() { View = mAboutButton });
        }

        /// <summary>
        /// Stores the parent size, places the watch, the pointer line and its dot, then calls
        /// RefreshLayoutContents, which depends on those bounds, and finally the map and about
        /// button.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            mParentWidth = parentWidth;
            mParentHeight = parentHeight;

            // 4:3 screens follow the height (parentHeight 600 gives 280); other screens use a
            // fixed 264.
            double watchBaseTop = App.ScreenType == App.AppScreenType.ScreenType4_3 ? parentHeight / 2 - 20 : 264;
            // Taking half the watch height from watchBaseTop as the top edge puts the watch's
            // vertical center at watchBaseTop.
            double watchCenterY = watchBaseTop - CardNavigation.WATCH_HEIGHT / 2;
            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;

            // Horizontally the watch is centered on x = 60.
            WatchBounds = new Rectangle(
                        60 - watchWidth / 2,
                        watchCenterY,
                        watchWidth,
                        watchHeight);

            // The pointer line box ends at 77 percent of the width and its bottom sits 26 above
            // the watch center; e.g. width 400 puts its right edge at 308.
            Rectangle lastPlacePointerLayoutBounds = new Rectangle(
                parentWidth * 0.77 - mLastPlacePointerLine.DisplayingWidth,
                WatchBounds.Center.Y - 26 - mLastPlacePointerLine.DisplayingHeight,
                mLastPlacePointerLine.DisplayingWidth,
                mLastPlacePointerLine.DisplayingHeight);
            // Must be assigned before RefreshLayoutContents, which reads these bounds to place the
            // date and coordinate labels.
            FindElement(mLastPlacePointerLine).Bounds = lastPlacePointerLayoutBounds;

            double dotSize = 8;
            // An 8-by-8 dot in the line box's bottom-right corner; e.g. right 308 and bottom 200
            // give (300, 192, 8, 8) with center (304, 196).
            Rectangle lastPlacePointerDotBounds = new Rectangle(
                lastPlacePointerLayoutBounds.Right - dotSize,
                lastPlacePointerLayoutBounds.Bottom - dotSize,
                dotSize,
                dotSize);
            FindElement(mLastPlacePointer).Bounds = lastPlacePointerDotBounds;

            RefreshLayoutContents();

            // Map
            FindElement(mMap).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
            // The map covers the whole card while its anchor point coincides with the pointer
            // dot's center.
            mMap.AnchorPoint = lastPlacePointerDotBounds.Center;

            // A 290-by-40 button centered horizontally, with its bottom 30 above the tab bar, so
            // its top is parentHeight minus TAB_HEIGHT minus 70.
            Rectangle aboutButtonBounds = new Rectangle(
                (parentWidth - 290) / 2,
                parentHeight - CardNavigationControl.TAB_HEIGHT - 30 - 40,
                290,
                40);
            FindElement(mAboutButton).Bounds = aboutButtonBounds;
        }

        /// <summary>
        /// Relies on mParentWidth, mParentHeight, WatchBounds and the pointer line bounds set by
        /// LayoutContents. Each view gets both AbsoluteLayout bounds and its element's Bounds, and
        /// the two are kept equal.
        /// </summary>
        private void RefreshLayoutContents()
        {
            double parentWidth = mParentWidth;
            double parentHeight = mParentHeight;

            // Last#Place base
            Rectangle lastPlaceBaseBounds = new Rectangle(0, WatchBounds.Center.Y - 114 - 52, parentWidth, 52);
            // Both bands are 52 high: the last-place band ends 114 above the watch center and the
            // all-place band starts 114 below it; a center of 200 gives 34 to 86 and 314 to 366.
            AbsoluteLayout.SetLayoutFlags(mLastPlaceBase, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceBase, lastPlaceBaseBounds);
            FindElement(mLastPlaceBase).Bounds = lastPlaceBaseBounds;

            // Last#Place button
            Size lastPlaceButtonSize = mLastPlaceButton.MeasureSize();
            Rectangle lastPlacePointerLayoutBounds = FindElement(mLastPlacePointerLine).Bounds;
            // The right edge lands at parentWidth minus 20, and with TapMargin of padding inside,
            // the text and arrow end 30 from the edge; the button is centered vertically in its
            // band.
            Rectangle lastPlaceButtonBounds = new Rectangle(
                parentWidth - lastPlaceButtonSize.Width + PlaceButton.TapMargin - 30,
                lastPlaceBaseBounds.Center.Y - lastPlaceButtonSize.Height / 2,
                lastPlaceButtonSize.Width,
                lastPlaceButtonSize.Height);
            AbsoluteLayout.SetLayoutFlags(mLastPlaceButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceButton, lastPlaceButtonBounds);
            FindElement(mLastPlaceButton).Bounds = lastPlaceButtonBounds;

            // Last#Place date label
            double placeLabelLeft = lastPlacePointerLayoutBounds.X + 5;
            // The date label starts 5 right of the pointer line box and 4 below its top, lifted by
            // the font descent; it runs to the right edge and is one font size tall.
            Rectangle lastPlaceDateLabelBounds = new Rectangle(
                placeLabelLeft,
                lastPlacePointerLayoutBounds.Y + 4 - mLastPlaceDateLabel.GetFontMetricDescent(),
                parentWidth - placeLabelLeft,
                mLastPlaceDateLabel.FontSize);
            AbsoluteLayout.SetLayoutFlags(mLastPlaceDateLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceDateLabel, lastPlaceDateLabelBounds);
            FindElement(mLastPlaceDateLabel).Bounds = lastPlaceDateLabelBounds;

            // Last#Place coord label
            Rectangle lastPlaceCoordLabelBounds = new Rectangle(
                    lastPlaceDateLabelBounds.X,
                    lastPlaceDateLabelBounds.Bottom + 5 - mLastPlaceCoordLabel.GetFontMetricDescent(),
                    lastPlaceDateLabelBounds.Width,
                    mLastPlaceCoordLabel.FontSize);
            // The coordinate label sits 5 below the date label's bottom, lifted by its own
            // descent, with the same left edge and width.
            AbsoluteLayout.SetLayoutFlags(mLastPlaceCoordLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceCoordLabel, lastPlaceCoordLabelBounds);
            FindElement(mLastPlaceCoordLabel).Bounds = lastPlaceCoordLabelBounds;

            // All#Place base
            Rectangle allPlaceBaseBounds = new Rectangle(0, WatchBounds.Center.Y + 114, parentWidth, 52);
            AbsoluteLayout.SetLayoutFlags(mAllPlaceBase, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mAllPlaceBase, allPlaceBaseBounds);
            FindElement(mAllPlaceBase).Bounds = allPlaceBaseBounds;

            // All#Place button
            Size allPlaceButtonSize = mAllPlaceButton.MeasureSize();
            // Same right alignment as the last-place button, centered in the lower band.
            Rectangle allPlaceButtonBounds = new Rectangle(
                parentWidth - allPlaceButtonSize.Width + PlaceButton.TapMargin - 30,
                allPlaceBaseBounds.Center.Y - allPlaceButtonSize.Height / 2,
                allPlaceButtonSize.Width,
                allPlaceButtonSize.Height);
            AbsoluteLayout.SetLayoutFlags(mAllPlaceButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mAllPlaceButton, allPlaceButtonBounds);
            FindElement(mAllPlaceButton).Bounds = allPlaceButtonBounds;

            // ShortPress icon
            Rectangle shortPressIconBounds = new Rectangle(
                        WatchBounds.Right + 5,
                        WatchBounds.Center.Y + 50 - 12,
                        8,
                        12);
            // The 8-by-12 arrow sits 5 right of the watch with its bottom 50 below the watch
            // center.
            AbsoluteLayout.SetLayoutFlags(mShortPressIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mShortPressIcon, shortPressIconBounds);
            FindElement(mShortPressIcon).Bounds = shortPressIconBounds;

            // ShortPress caption
            double offsetY = 0;
            // The caption is centered on the icon and then nudged by a quarter of its font
            // descent, down on iOS and up elsewhere; a descent of 4 gives +1 or -1.
            if (Device.RuntimePlatform == Device.iOS)
            {
                offsetY = mShortPressCaption.GetFontMetricDescent() / 4;
            }
            else
            {
                offsetY = -(mShortPressCaption.GetFontMetricDescent() / 4);
            }
            // The width comes from the platform's text measurement, so a text change needs another
            // RefreshLayoutContents pass.
            double width = DependencyService.Get<IDependencyUtils>().GetMeasureText(mShortPressCaption);
            Rectangle shortPressLabelBounds = new Rectangle(
                        shortPressIconBounds.Right + 7,
                        shortPressIconBounds.Center.Y - mShortPressCaption.FontSize / 2 + offsetY,
                        width,
                        mShortPressCaption.FontSize);
            AbsoluteLayout.SetLayoutFlags(mShortPressCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mShortPressCaption, shortPressLabelBounds);
            FindElement(mShortPressCaption).Bounds = shortPressLabelBounds;

            // PointMemory caption
            width = DependencyService.Get<IDependencyUtils>().GetMeasureText(mPointMemoryCaption);
            // Placed above the short-press caption by 7 plus its font size, then moved down by
            // both descents; Y 250, size 14 and descents 3 and 3 give 250 - 7 - 14 + 6 = 235.
            Rectangle pointMemoryLabelBounds = new Rectangle(
                        shortPressLabelBounds.X,
                        shortPressLabelBounds.Y - 7 - mPointMemoryCaption.FontSize + mShortPressCaption.GetFontMetricDescent() + mPointMemoryCaption.GetFontMetricDescent(),
                        width,
                        mPointMemoryCaption.FontSize);
            AbsoluteLayout.SetLayoutFlags(mPointMemoryCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mPointMemoryCaption, pointMemoryLabelBounds);
            FindElement(mPointMemoryCaption).Bounds = pointMemoryLabelBounds;

        }


        /// <summary>
        /// Gesture recognizers fire even on hidden buttons, so the handler returns unless
        /// UpdateViewVisibilities left the button enabled.
        /// </summary>
        private void Recognizer_LastPlaceTapped(object sender, EventArgs e)
        {
            PlaceButton button = sender as PlaceButton;
            if (!button.IsEnabled)
            {
                return;
            }

            // Both place buttons set IsShouldReturnHomeFromTF to false before navigating; the
            // about button sets it to true.
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowTimePlaceDetailQXGV1();
        }

        private void Recognizer_AllPlaceTapped(object sender, EventArgs e)
        {
            PlaceButton button = sender as PlaceButton;
            if (!button.IsEnabled)
            {
                return;
            }

            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowTimePlaceListQXGV1();
        }

        private void MAboutButton_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = true;
            // Opens the walk-through with true as its argument, after setting the return flag to
            // true.
            CardNavigation.Owner.ShowWalkThroughQXGV1(true);
        }

        /// <summary>
        /// On appear it fills the labels, snaps the visibilities and queues timed steps; on
        /// disappear it queues one fade-out over the whole duration. Each CardAnimation's first two
        /// values are start and end fractions of the transition.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                UpdateLabels();
                // The snap first applies the final enabled flags and the opacity of views that no
                // step below animates, such as the hidden pointer in the InChina state.
                UpdateViewVisibilities();

                WatchViewQXGV1 watchView = (WatchViewQXGV1)CardNavigation.WatchView;
                // The watch's menu-mode fade is set to 0 here and ramped back up by the last step.
                watchView.FadeDordarioMenuMode4SwapCity(0);

                // Steps are fractions of this 1500 ms timeline; e.g. 500.0 / 1500 = 0.333 covers
                // the first third.
                double animDuration = 1500.0;

                // The first third fades in the bands and buttons for the current state; without a
                // point the about button fades in instead of the last-place views, and the map
                // only joins when NotInChina with a point.
                if (ChinaDetectionState == ChinaDetectionStates.InChina)
                {
                    if (IsDataExist)
                    {
                        CardAnimation lastAllPlaceFadeAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mLastPlaceButton.Opacity = obj;
                            mLastPlaceBase.Opacity = obj;
                            mAllPlaceButton.Opacity = obj;
                            mAllPlaceBase.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(lastAllPlaceFadeAnimation);
                    }
                    else
                    {
                        CardAnimation allPlaceFadeAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mAllPlaceButton.Opacity = obj;
                            mAllPlaceBase.Opacity = obj;
                            mAboutButton.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(allPlaceFadeAnimation);
                    }
                }
                else if (ChinaDetectionState == ChinaDetectionStates.NotInChina)
                {
                    if (IsDataExist)
                    {
                        CardAnimation lastAllMapPlaceFadeAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mLastPlaceButton.Opacity = obj;
                            mLastPlaceBase.Opacity = obj;
                            mAllPlaceButton.Opacity = obj;
                            mAllPlaceBase.Opacity = obj;
                            mMap.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(lastAllMapPlaceFadeAnimation);
                    }
                    else
                    {
                        CardAnimation allMapPlaceFadeAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mAllPlaceButton.Opacity = obj;
                            mAllPlaceBase.Opacity = obj;
                            mAboutButton.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(allMapPlaceFadeAnimation);
                    }
                }

                // In the same window the bands slide from -100 to 0 with CubicOut; the last-place
                // band slides only when a point exists.
                if (ChinaDetectionState != ChinaDetectionStates.Unresolved)
                {
                    if (IsDataExist)
                    {
                        CardAnimation lastAllPlaceBaseTranslateAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mLastPlaceBase.TranslationX = obj;
                            mAllPlaceBase.TranslationX = obj;
                        }, -100, 0, Easing.CubicOut);
                        AddPageCardAnimation(lastAllPlaceBaseTranslateAnimation);
                    }
                    else
                    {
                        CardAnimation allPlaceBaseTranslateAnimation = new CardAnimation(0, 500.0 / animDuration, (double obj) =>
                        {
                            mAllPlaceBase.TranslationX = obj;
                        }, -100, 0, Easing.CubicOut);
                        AddPageCardAnimation(allPlaceBaseTranslateAnimation);
                    }
                }

                // Between 500 and 700 ms the dot fades in and grows; scale is 0.5 + 0.5 times the
                // eased value, so an input of 0.5 eases to 0.875 and gives scale 0.9375.
                if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
                {
                    CardAnimation lastPlacePointerFadeAnimation = new CardAnimation(500.0 / animDuration, 700.0 / animDuration, (double obj) =>
                    {
                        mLastPlacePointer.Opacity = obj;
                        double easedRatio = Easing.CubicOut.Ease(obj);

                        double scale = 0.5 + 0.5 * easedRatio;
                        mLastPlacePointer.Scale = scale;
                    }, 0, 1);
                    AddPageCardAnimation(lastPlacePointerFadeAnimation);
                }

                // The line is revealed bottom-up: the clip starts as a 1-pixel strip at the bottom
                // and grows to full height from 700 to 1400 ms; with height 80, the value 40 shows
                // the lower half.
                if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
                {
                    Rectangle pointerLineBounds = FindElement(mLastPlacePointerLine).Bounds;
                    mLastPlacePointerLine.ClippingRect = new Xamarin.Forms.Rectangle(
                        0, pointerLineBounds.Height - 1, pointerLineBounds.Width, 1);
                    mLastPlacePointerLine.Opacity = 1;

                    CardAnimation lastPlacePointerClipAnimation = new CardAnimation(700.0 / animDuration, 1400.0 / animDuration, (double obj) =>
                    {
                        Rectangle newClipRect = new Xamarin.Forms.Rectangle(
                            0, pointerLineBounds.Height - obj, pointerLineBounds.Width, obj);
                        mLastPlacePointerLine.ClippingRect = newClipRect;
                    }, 1, pointerLineBounds.Height, Easing.CubicOut);
                    AddPageCardAnimation(lastPlacePointerClipAnimation);
                }

                // The captions fade in over the last fifth, from 1200 to 1500 ms.
                CardAnimation map4PointMemFadeAnimation = new CardAnimation(1200.0 / animDuration, 1, (double obj) =>
                {
                    mPointMemoryCaption.Opacity = obj;
                    mShortPressIcon.Opacity = obj;
                    mShortPressCaption.Opacity = obj;
                }, 0, 1);
                AddPageCardAnimation(map4PointMemFadeAnimation);

                // Also in the last fifth, the date label fades in for InChina and the date and
                // coordinate labels for NotInChina, each only when a point exists.
                if (ChinaDetectionState == ChinaDetectionStates.InChina)
                {
                    if (IsDataExist)
                    {
                        CardAnimation map4LastPlaceDateFadeAnimation = new CardAnimation(1200.0 / animDuration, 1, (double obj) =>
                        {
                            mLastPlaceDateLabel.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(map4LastPlaceDateFadeAnimation);
                    }
                }
                else if (ChinaDetectionState == ChinaDetectionStates.NotInChina)
                {
                    if (IsDataExist)
                    {
                        CardAnimation map4CoordFadeAnimation = new CardAnimation(1200.0 / animDuration, 1, (double obj) =>
                        {
                            mLastPlaceDateLabel.Opacity = obj;
                            mLastPlaceCoordLabel.Opacity = obj;
                        }, 0, 1);
                        AddPageCardAnimation(map4CoordFadeAnimation);
                    }
                }

                // Ramps the watch's time-and-place menu mode in over the last fifth; when the step
                // finishes the watch view prepares for that mode.
                CardAnimation watchRotateTimeIndicatorAnimation = new CardAnimation(1200.0 / animDuration, 1, (double obj) =>
                {
                    watchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace, obj);
                }, 0, 1, Easing.Linear, () =>
                {
                    watchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_TimeAndPlace);
                });
                AddPageCardAnimation(watchRotateTimeIndicatorAnimation);
            }
            else
            {
                // Runs 1 to 0 over the whole duration with Math.Min, so a view already dimmer is
                // never brightened; a hidden map stays at 0.
                CardAnimation fadeOutAnimation = new CardAnimation(0, 1, (double obj) =>
                {
                    mLastPlaceButton.Opacity = Math.Min(mLastPlaceButton.Opacity, obj);
                    mLastPlaceBase.Opacity = Math.Min(mLastPlaceBase.Opacity, obj);
                    mAllPlaceButton.Opacity = Math.Min(mAllPlaceButton.Opacity, obj);
                    mAllPlaceBase.Opacity = Math.Min(mAllPlaceBase.Opacity, obj);
                    mMap.Opacity = Math.Min(mMap.Opacity, obj);
                    mLastPlacePointer.Opacity = Math.Min(mLastPlacePointer.Opacity, obj);
                    mLastPlacePointerLine.Opacity = Math.Min(mLastPlacePointerLine.Opacity, obj);
                    mPointMemoryCaption.Opacity = Math.Min(mPointMemoryCaption.Opacity, obj);
                    mShortPressIcon.Opacity = Math.Min(mShortPressIcon.Opacity, obj);
                    mShortPressCaption.Opacity = Math.Min(mShortPressCaption.Opacity, obj);
                    mLastPlaceDateLabel.Opacity = Math.Min(mLastPlaceDateLabel.Opacity, obj);
                    mLastPlaceCoordLabel.Opacity = Math.Min(mLastPlaceCoordLabel.Opacity, obj);
                }, 1, 0);
                AddPageCardAnimation(fadeOutAnimation);
            }
        }

        /// <summary>
        /// On appear it opens the window for animated updates, switches the watch menu mode and
        /// snaps all views to their final state, which also applies a state change that arrived
        /// during the transition.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeTimePlaceCardQXGV1.OnTransitionAnimationFinished({0})", willAppear);
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                IsTransitionAnimationFinished = true;
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace);
                UpdateViewVisibilities();
            }

        }



        /// <summary>
        /// Label plus arrow icon in an absolute layout; TapMargin pads both sides so the tap area
        /// is larger than the visible content.
        /// </summary>
        class PlaceButton : AbsoluteLayout
        {
            private DordarioLabel mLabel;
            private DordarioImage mIcon;

            /// <summary>
            /// Write-only; after changing Text or FontSize the owner re-measures through
            /// RefreshLayoutContents.
            /// </summary>
            public string Text
            {
                set { mLabel.Text = value; }
            }

            public double FontSize
            {
                set { mLabel.FontSize = value; }
            }

            public PlaceButton(string automationId)
            {
                DordarioTheme theme = App.Model.AppTheme();
                mLabel = new DordarioLabel
                {
                    AutomationId = automationId,
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    FontSize = TextSize,
                };
                base.Children.Add(mLabel);

                mIcon = new DordarioImage() { Source = "qx_gv1_arrow" };
                base.Children.Add(mIcon);
            }

            /// <summary>
            /// Width is text plus a 10 gap, the 12 icon and both margins, height is 19 plus both
            /// margins; text 80 wide gives 122 by 39.
            /// </summary>
            public Size MeasureSize()
            {
                double width = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
                return new Size(width + 10 + IconSize + TapMargin * 2, TextSize + TapMargin * 2);
            }

            /// <summary>
            /// Layout is skipped while the size is zero; otherwise the label starts at TapMargin
            /// and the icon follows 10 to its right.
            /// </summary>
            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);

                if (width > 0 && height > 0)
                {
                    double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
                    // Vertical position is (height - 19 - descent / 2) / 2; height 39 and descent
                    // 4 give 9.
                    Rectangle labelBounds = new Rectangle(TapMargin, (height - TextSize - mLabel.GetFontMetricDescent() / 2) / 2, labelWidth, TextSize);
                    AbsoluteLayout.SetLayoutBounds(mLabel, labelBounds);

                    // The icon is centered vertically; height 39 gives (39 - 12) / 2 = 13.5.
                    Rectangle iconBounds = new Rectangle(labelBounds.Right + 10, (height - IconSize) / 2, IconSize, IconSize);
                    AbsoluteLayout.SetLayoutBounds(mIcon, iconBounds);
                }
            }

            /// <summary>
            /// Shared by MeasureSize and LayoutChildren, so both agree on the button's geometry;
            /// TextSize is also the font size the owner applies.
            /// </summary>
            public static readonly double TapMargin = 10;
            public static readonly double TextSize = 19;
            public static readonly double IconSize = 12;
        }

        /// <summary>
        /// Unresolved until the owner page reports its result; the other two states choose which
        /// place views, pointer and map show.
        /// </summary>
        private enum ChinaDetectionStates
        {
            Unresolved, InChina, NotInChina,
        }
    }
}
