/*
 * Drives a home-page status card with two parts: a watch-status button, and a self-check panel
 * that shows the last stored result and can run a new check on the connected watch. The card
 * builds its views once in InitContent and places them in LayoutContents. It then reacts to the
 * host's appearing, disappearing, transition and connection callbacks. A check started from the
 * panel plays one 6100 ms Animation: it hides SelfCheckView, shows SelfCheckingView with its
 * looping waves, and only in the last step's finish calls SelfCheck, which queries the watch,
 * appends a log entry and refreshes the panel through getLastSelfCheckLog. SelfCheck also sets
 * pending-overlay flags that a later OnAppearingStarted can turn into guidance overlays. The two
 * inner panels report taps through events the card handles, and SelfCheckView.isAnimating is
 * shared state that both the panel and the card set and clear around every animation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// The status card shown on the home page of QXUS9.
    /// </summary>
    internal class HomeStatusCardQXUS9 : CardItem
    {
        /// <summary>
        /// The current watch instance.
        /// </summary>
        /// <remarks>
        /// Please note that the value can be null when a watch is not connected.
        /// </remarks>
        IWatch Watch { get { return (mHomePage == null) ? null : mHomePage.GetWatch(); } }

        /// <summary>
        /// Represents a rectangular button which shows a START label.
        /// </summary>
        private class StartButton : DordarioCompoundControl
        {
            /// <summary>
            /// Rounded, bordered background that LayoutContent stretches over the full button area.
            /// </summary>
            private DordarioShapeView mBackground;
            private DordarioLabel mLabel;
            /// <summary>
            /// Measured width of the START text plus one, computed once in the constructor;
            /// LayoutContent centres the label with it, so it does not follow later changes to the
            /// label text.
            /// </summary>
            private double mLabelWidth;

            /// <summary>
            /// StartButton constructor
            /// </summary>
            public StartButton()
            {
                DordarioTheme theme = App.Model.AppTheme();

                this.AutomationId = "ATButton_Start";

                mBackground = new DordarioShapeView { BackgroundColor = Color.FromHex("1A000000"), Color = theme.GetTextColor(AppTheme.COLOR_CELL_FATALTEXT), BorderWidth = 1, BorderRadius = 2, CornerRadius = 2 };
                this.Children.Add(mBackground);

                mLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_LogImport",
                    Text = "START",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_MEDIUM),
                    FontSize = 14,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_FATALTEXT)
                };
                this.Children.Add(mLabel);
                mLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel) + 1;
            }

            /// <summary>
            /// Layout all views at the runtime.
            /// </summary>
            public void LayoutContent(double width, double height)
            {

                AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));

                // Centres the label horizontally as (width - mLabelWidth) / 2, e.g. width 165 and
                // mLabelWidth 41 give x 62; with the YProportional flag set below, y 0.5 puts the
                // 14-tall label at mid-height.
                AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle((width - mLabelWidth) / 2, 0.5, mLabelWidth, 14));

                // Only Y is proportional; x, width and height stay absolute units, so the x
                // computed from width above remains a plain offset.
                AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.YProportional);
            }
        }

        /// <summary>
        /// Represents a button which has text label and an arrow button.
        /// </summary>
        private class ButtonWithChevron : DordarioCompoundControl
        {
            /// <summary>
            /// Created in InitLayoutContent and null until that call.
            /// </summary>
            private DordarioLabel mLabel;

            /// <summary>
            /// Width of the arrow icon
            /// </summary>
            public double IconWidth { get; set; }

            /// <summary>
            /// Height of the arrow icon
            /// </summary>
            public double IconHeight { get; set; }

            /// <summary>
            /// Resource file name of the arrow icon.
            /// </summary>
            public string IconResource { get; set; }

            /// <summary>
            /// Left margin of the arrow icon (right margin of the text label)
            /// </summary>
            public double IconMargin { get; set; }

            /// <summary>
            /// Font size of the text label.
            /// </summary>
            public double FontSize { get; set; }

            /// <summary>
            /// Text which the button shows.
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// Colour of the text.
            /// </summary>
            public Color TextColor { get; set; }

            /// <summary>
            /// Layout all views at the runtime.
            /// </summary>
            public void InitLayoutContent()
            {
                // InitLayoutContent reads the properties once, so every property has to be set (as
                // the object initializers do) before the call; later changes to Text, FontSize or
                // the icon values do not reach the built views or the size requests.
                mLabel = new DordarioLabel()
                {
                    FontSize = FontSize,
                    Text = Text,
                    TextColor = TextColor,
                };
                // The design font is replaced only when the running application implements
                // IBraroVex; otherwise the label keeps its default font, and that choice also
                // changes the width measured below.
                if (Application.Current is IBraroVex)
                {
                    DordarioTheme theme = App.Model.AppTheme();
                    mLabel.DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR);
                }

                // Height is calculated from Max(FontSize, IconHeight) to minimize margin
                double height = FontSize;
                // For FontSize 15 and IconHeight 12 the height stays 15; for the log button (16
                // and 12) it is 16.
                if (IconHeight > height) height = IconHeight;

                var util = DependencyService.Get<IDependencyUtils>();

                // Measured after the font is chosen so the width matches the rendered text; both
                // the icon position and the overall width request build on it.
                var labelWidth = util.GetMeasureText(mLabel);

                AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                DordarioImage iconImage = new DordarioImage()
                {
                    WidthRequest = IconWidth,
                    HeightRequest = IconHeight,
                    Source = IconResource,
                };
                AbsoluteLayout.SetLayoutFlags(iconImage, AbsoluteLayoutFlags.None);
                // The icon starts IconMargin to the right of the text: with a measured label 80
                // wide and a margin of 12 it sits at x 92.
                AbsoluteLayout.SetLayoutBounds(iconImage, new Rectangle(labelWidth + IconMargin, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // The size requests sum label, gap and icon, e.g. 80 + 12 + 10 gives WidthRequest
                // 102; the card and SelfCheckView read these requests to position the button.
                WidthRequest = (labelWidth + IconMargin + IconWidth);
                HeightRequest = height;

                // Children are added only after both layout bounds are set; each call appends
                // another label and icon to Children.
                Children.Add(mLabel);
                Children.Add(iconImage);
            }

            /// <summary>
            /// Sets the opacity of all child views.
            /// </summary>
            /// <param name="opacity">Opacity value</param>
            public void SetViewsVisibility(double opacity)
            {
                // Fades the label and icon while leaving the button's own Opacity alone;
                // SetStartButtonEnabled relies on this to dim the first CHECK button without
                // overwriting the Opacity that SetSelfCheckResult and the animations use to show
                // or hide it.
                foreach (View view in Children)
                {
                    view.Opacity = opacity;
                }
            }
        }

        /// <summary>
        /// The parent HomePage instance.
        /// </summary>
        private readonly HomePage mHomePage;
        /// <summary>
        /// Same object as mHomePage cast to HomePageQXUS9, null when the owner is another HomePage
        /// type; the overlay, walkthrough and checking-view code dereference it directly, so the
        /// card needs a HomePageQXUS9 owner.
        /// </summary>
        private readonly HomePageQXUS9 mOwner;

        /// <summary>
        /// A provider to access a watch instance.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// An indicator whether the HomePage is transiting or not.
        /// </summary>
        private bool mPageTransition = false;
        /// <summary>
        /// An indicator whether the graph data is needed to load from database.
        /// </summary>
        private bool mIsNeedGraphData = false;
        /// <summary>
        /// An indicator whether the animation is needed or not.
        /// </summary>
        private bool mIsNeedAnimation = false;
        /// <summary>
        /// An instance of Adjust button.
        /// </summary>
        private ButtonWithChevron mWatchStatusButton;
        // placeholder for self check view
        private SelfCheckView mSelfCheckView;
        /// <summary>
        /// Panel shown while a check runs; InitContent sets all its children to opacity 0, and
        /// StartSelfCheck and CancelSelfCheck drive them from there.
        /// </summary>
        private SelfCheckingView mSelfCheckingView;
        /// <summary>
        /// Grey band behind the result area, visible in the idle state and faded out while a check
        /// runs.
        /// </summary>
        private DordarioImage mSelfCheckBackgroundImage1;
        /// <summary>
        /// Backdrop and two stripes shown only while a check runs: they fade in at 800–1100 ms and
        /// out at 4700–5000 ms of the StartSelfCheck timeline, and every return to the idle state
        /// forces them to 0.
        /// </summary>
        private DordarioImage mCheckingBackgroundImage;
        private DordarioImage mCheckingBackgroundImage1;
        private DordarioImage mCheckingBackgroundImage2;
        /// <summary>
        /// Non-null only while the confirmation popup is on screen; DisplaySelfCheckMessage uses it
        /// to avoid a second popup, and the popup's handlers clear it on OK, cancel or erase.
        /// </summary>
        SelfCheckPopup mSelfCheckPopup;
        /// <summary>
        /// Last log read by getLastSelfCheckLog; ShowChargingOverlay walks its Histories, and it is
        /// null until a log exists for the current key.
        /// </summary>
        AppSettings.SelfCheckLogInfo mLastSelfCheckLogInfo;
        /// <summary>
        /// Set when the first-time walkthrough flag for the watch is found, and consumed in the
        /// same OnAppearingStarted call to force a check.
        /// </summary>
        private bool showSelfCheckResult;
        /// <summary>
        /// Pending-overlay flags set by SelfCheck from its results; OnAppearingStarted shows each
        /// matching overlay once and clears its flag, but only when mShowOverlay is set and
        /// appearCount is 2.
        /// </summary>
        private bool mShowTimeAdjustOverlay;
        private bool showBatteryAOverlay;
        private bool showBatteryBOverlay;
        private bool showSolarCellAOverlay;
        private bool showSolarCellBOverlay;
        private bool showMagneticAOverlay;
        private bool showMagneticBOverlay;
        /// <summary>
        /// Set by SelfCheck to its showOverlay argument; it gates the pending-overlay block in
        /// OnAppearingStarted, which clears it.
        /// </summary>
        private bool mShowOverlay;
        /// <summary>
        /// Number of completed appearances, incremented in OnAppearingFinished; nothing in this
        /// class resets it.
        /// </summary>
        private int appearCount;
        /// <summary>
        /// Name returned by StartAnimation for the self-check timeline; it stays null until the
        /// first check starts, and OnAnimationAborted and the disconnect handler compare against
        /// it.
        /// </summary>
        public string mSelfCCheckAnimationName;
        readonly BLEManager mBLEManager = BLEManager.Instance;
        readonly StatusData mModel = StatusData.Instance;
        public string mWaveAnimationName = "wave_animation";
        /// <summary>
        /// Limits the home-status analytics call to the first OnAppearingFinished of this instance.
        /// </summary>
        private bool mIsFirstVisit = true;

        /// <summary>
        /// Replaced by a new overlay on each showDisConnectDialog call.
        /// </summary>
        private BtOnGuidanceOverlayQXUS9 mRequestConnectionOverlay = null;

        /// <summary>
        /// Culture Info
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The constructor of the StatusCard class.
        /// </summary>
        /// <param name="aWatchProvider">A provider to access a watch instance</param>
        /// <param name="aOwner">The parent HomePage instance</param>
        public HomeStatusCardQXUS9(IWatchProvider aWatchProvider, HomePage aOwner)
        {
            TabTitle = AppResources.status;

            mOwner = aOwner as HomePageQXUS9;
            mWatchProvider = aWatchProvider;
            mHomePage = aOwner;
            // Both handlers are detached again in DisposeItem; the two places must stay in step,
            // because a subscribed handler keeps this card reachable from the home page.
            mHomePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;
            mHomePage.OnBatteryAnimation += HomePage_OnBatteryAnimation;

            SwipeAnimDuration = 400;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;
            // True for the 16:9 screen type; it is only forwarded to HomeSatusPage when the status
            // button is pressed.
            mOblong = (App.ScreenType == App.AppScreenType.ScreenType16_9);

            // Views are built before the two flags are raised, so the first OnAppearingStarted
            // that has a page transition loads graph data for the watch.
            InitContent();
            mIsNeedGraphData = true;
            mIsNeedAnimation = true;
        }

        private readonly bool mOblong;

        /// <summary>
        /// This method is invoked by the HomePage instance when page transition is starting for an appearance.
        /// </summary>
        /// <param name="isPageTransition">An indicator whether the HomePage is transiting or not.</param>
        public override void OnAppearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeStatusCard.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            // Sticky OR: once any appearance arrives with a page transition the flag stays true,
            // since nothing in this class sets it back to false, so later appearances also run the
            // transition block below.
            mPageTransition |= isPageTransition;


            DisplayMode mode;

            // Classifies the watch: a ConnectingWatch counts as Connected and enables START, a
            // RegisteredWatch counts as Unconnect, and anything else, including no watch, counts
            // as Another; START is only dimmed, and its click handler repeats the connection test.
            if (Watch is ConnectingWatch)
            {
                mode = DisplayMode.Connected;
                mSelfCheckView.SetStartButtonEnabled(true);
            }
            else if (Watch is RegisteredWatch)
            {
                mode = DisplayMode.Unconnect;
                mSelfCheckView.SetStartButtonEnabled(false);
            }
            else
            {
                mode = DisplayMode.Another;
                mSelfCheckView.SetStartButtonEnabled(false);

            }

            // DateTime.MinValue stands for no adjust date; for a watch of either known kind the
            // date is shifted by the home city's offset, read as minutes, so an offset of 540
            // moves it nine hours forward.
            DateTime lastAdjustDate = (Watch == null) ? DateTime.MinValue : mModel.LastAdjustDate(Watch.Identifier);
            if (lastAdjustDate != DateTime.MinValue)
            {
                if (mode == DisplayMode.Connected || mode == DisplayMode.Unconnect)
                {
                    City city = (mode == DisplayMode.Connected) ? ((ConnectingWatch)Watch).HTCity : ((RegisteredWatch)Watch).HTCity;
                    lastAdjustDate = lastAdjustDate.AddMinutes(city.CityTimeInfo.TimeZone);
                }
            }

            // Transition path: restores full opacity of the card elements and switches the shared
            // watch view to the status-top menu mode before any graph data is read.
            if (mPageTransition)
            {
                SaturateCardItemElement(null, 1);

                WatchView watchView = CardNavigation.WatchView;
                watchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop);

                // For a watch of either known kind, the animation request raised by the
                // constructor or by a reconnect is dropped here; with no watch it stays set.
                if (mode == DisplayMode.Connected)
                {
                    mIsNeedAnimation = false;
                }
                else if (mode == DisplayMode.Unconnect)
                {
                    mIsNeedAnimation = false;
                }

                // Graph data is read at most once per request: the flag is cleared before reading,
                // and HomePage_OnConnectionStateChanged raises it again on reconnect.
                if (mIsNeedGraphData && Watch != null)
                {
                    mIsNeedGraphData = false;

                    // Reference time for the graph helpers is the watch's home-city time when its
                    // kind is known, and the phone's local time otherwise.
                    DateTime dateTime = mode == DisplayMode.Connected
                                      ? ((ConnectingWatch)Watch).HTCityTimeInfo.DateTime
                                      : mode == DisplayMode.Unconnect
                                      ? ((RegisteredWatch)Watch).HTCityTimeInfo.DateTime
                                      : DateTime.Now;

                    var points = new List<double>();
                    HomeStatusUtilsUS9.CreateGraphEdgePoint(Watch.Identifier, points, DordarioGraphView.GraphState.adjust, dateTime);

                    var stringList = new List<string>();
                    HomeStatusUtilsUS9.CreateVerticalLabelStrings(Watch.Identifier, stringList, DordarioGraphView.GraphState.adjust, dateTime);

                    var moonPhas = HomeStatusUtilsUS9.StatusCount(Watch.Identifier, DordarioGraphView.GraphState.adjust, dateTime);

                    if (mode == DisplayMode.Connected)
                    {
                        WatchConstants.BatteryLevel batteryLevel = ((ConnectingWatch)Watch).BatteryLevel;
                        int level = HomeStatusUtilsUS9.CreateBatteryLevel4Mini(batteryLevel);
                    }
                }
            }

            // Deferred guidance: SelfCheck only records which overlays apply, and this block shows
            // them in the third OnAppearingStarted, the only call that sees appearCount equal to
            // 2. Flags set by a SelfCheck further down in the same call have to wait for a later
            // call.
            if (appearCount == 2 && mShowOverlay)
            {
                mShowOverlay = false;
                // True and false pick the A and B variants of the magnetic-environment overlay,
                // matching the flag names.
                if (showMagneticAOverlay)
                {
                    showMagneticAOverlay = false;
                    mOwner.ShowDAMagneticSelfCheckEnvironmentOverlay(true);
                }
                if (showMagneticBOverlay)
                {
                    showMagneticBOverlay = false;
                    mOwner.ShowDAMagneticSelfCheckEnvironmentOverlay(false);
                }
                // Battery and solar-cell findings open the same charging overlay, with false as
                // the first argument for an A finding and true for a B finding, so the two A
                // flags, and likewise the two B flags, show identical overlays.
                if (showBatteryAOverlay)
                {
                    showBatteryAOverlay = false;
                    mOwner.ShowDAChargingSelfCheckOverlay(false, false, true);
                }
                if (showBatteryBOverlay)
                {
                    showBatteryBOverlay = false;
                    mOwner.ShowDAChargingSelfCheckOverlay(true, false, true);
                }
                if (showSolarCellAOverlay)
                {
                    showSolarCellAOverlay = false;
                    mOwner.ShowDAChargingSelfCheckOverlay(false, false, true);
                }
                if (showSolarCellBOverlay)
                {
                    showSolarCellBOverlay = false;
                    mOwner.ShowDAChargingSelfCheckOverlay(true, false, true);
                }
                // The time-adjust dialog is pending only after a check run with showOverlay true
                // that found a time difference.
                if (mShowTimeAdjustOverlay)
                {
                    mShowTimeAdjustOverlay = false;
                    DependencyService.Get<IDependencyUtils>().ShowSelfCheckTimeAdjustmentFailedDialog();
                }
            }


            // First-time path: the walkthrough flag is keyed by the watch identifier plus a fixed
            // suffix, and it is cleared at once, so the forced check below runs only once per
            // watch and never in demo mode.
            if (!App.Model.IsDemoMode && Watch != null && AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier + "SelfCheck"))
            {
                showSelfCheckResult = true;
                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier + "SelfCheck", false);

            }

            // Runs a check with showOverlay true, either once for a new watch or whenever the last
            // check is over 24 hours old; SelfCheck only queries the watch when it is connected
            // and not in demo mode.
            if (showSelfCheckResult)
            {
                SelfCheck(true);
                showSelfCheckResult = false;
            }
            else if (Watch != null && AppSettings.Instance.LastSelfCheckOver24Hours(Watch.Identifier))
            {
                SelfCheck(true);
            }
            // Refreshes the panel from the stored log whether or not a check ran, so every
            // appearance reflects the latest stored result.
            getLastSelfCheckLog();

        }

        /// <summary>
        /// This method is invoked by the HomePage instance when page transition is finished for an appearance.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeStatusCard.OnAppearingFinished() : mPageTransition={0}, mIsNeedAnimation={1}",
                mPageTransition, mIsNeedAnimation);

            base.OnAppearingFinished();


            mOwner.ShowWalkthroughPage(this);
            // Counts completed appearances for the deferred overlay block in OnAppearingStarted.
            appearCount++;
            // Home-status analytics is sent once per card instance; context data is attached only
            // for a connected watch, otherwise the state is tracked with a null context.
            if (mIsFirstVisit)
            {
                AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
                Dictionary<string, string> contextInfo = null;

                DisplayMode mode;

                if (Watch is ConnectingWatch)
                {
                    mode = DisplayMode.Connected;
                }
                else if (Watch is RegisteredWatch)
                {
                    mode = DisplayMode.Unconnect;
                }
                else
                {
                    mode = DisplayMode.Another;
                }

                if (mode == DisplayMode.Connected)
                {
                    contextInfo = new Dictionary<string, string>();

                    DateTime dateTime = mode == DisplayMode.Connected
                                      ? ((ConnectingWatch)Watch).HTCityTimeInfo.DateTime
                                      : mode == DisplayMode.Unconnect
                                      ? ((RegisteredWatch)Watch).HTCityTimeInfo.DateTime
                                      : DateTime.Now;

                    var points = new List<double>();
                    HomeStatusUtilsUS9.CreateGraphEdgePoint(Watch.Identifier, points, DordarioGraphView.GraphState.adjust, dateTime);

                    // Uses the first graph edge point as the adjust value, which requires
                    // CreateGraphEdgePoint to have added at least one point for this watch.
                    contextInfo.Add("self_adjust", points[0].ToString());

                    WatchConstants.BatteryLevel batteryLevel = ((ConnectingWatch)Watch).BatteryLevel;
                    int level = HomeStatusUtilsUS9.CreateBatteryLevel4Mini(batteryLevel);
                    contextInfo.Add("battery_info", level.ToString());

                    // Version of the first self-update entry, or an empty string when the list is
                    // empty.
                    List<SelfUpdateStatus> selfUpdateList = mModel.SelfUpdateStatusList(Watch.Identifier);

                    string version = "";

                    if(selfUpdateList.Count > 0)
                    {
                        version = selfUpdateList[0].Version;
                    }

                    contextInfo.Add("self_update", version);
                }
                analytics.TrackState(AdobeTrackState.HomeStatus, contextInfo);
                mIsFirstVisit = false;
            }
        }

        /// <summary>
        /// This method is invoked by the HomePage instance when page transition is starting for a disappearance.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeStatusCard.OnDisappearingStarted({0})", isPageTransition);

            // Leaving the page in the middle of a check snaps every view to the idle state at
            // once, the same end state as the last step of StartSelfCheck; this branch does not
            // call SelfCheck.
            if (isPageTransition && mSelfCheckView.isAnimating)
            {
                mWatchStatusButton.Opacity = 1;
                mSelfCheckingView.Opacity = 0;
                mSelfCheckView.SetAllViewsVisibility(1);
                mSelfCheckingView.setAllViewsVisibility(0);
                mSelfCheckView.isAnimating = false;
                mSelfCheckBackgroundImage1.Opacity = 1;
                mCheckingBackgroundImage.Opacity = 0;
                mCheckingBackgroundImage1.Opacity = 0;
                mCheckingBackgroundImage2.Opacity = 0;
                // START is re-enabled only for a connected watch, as in OnAppearingStarted.
                if (Watch is ConnectingWatch)
                {
                    mSelfCheckView.SetStartButtonEnabled(true);
                }
                else
                {
                    mSelfCheckView.SetStartButtonEnabled(false);
                }
            }

            base.OnDisappearingStarted(isPageTransition);
        }

        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// This method is invoked by the parent HomePage instance or its CardNavigation instance when this instance is disposed.
        /// </summary>
        protected override void DisposeItem()
        {
            Log.Debug("", "HomeStatusCard.DisposeItem()");

            // Removes the click handler added in InitContent and the two home-page handlers added
            // in the constructor before the base class disposes the card.
            mWatchStatusButton.Clicked -= AdjustButton_Clicked;
            mWatchStatusButton = null;

            mHomePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            mHomePage.OnBatteryAnimation -= HomePage_OnBatteryAnimation;

            base.DisposeItem();
        }

        /// <summary>
        /// Initializes all child views.
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeStatusCard.InitContent()");

            // Retrieves the current theme to make design style of views.
            DordarioTheme theme = App.Model.AppTheme();

            mWatchStatusButton = new ButtonWithChevron()
            {
                AutomationId = "ATButton_WatchStatus",
                Text = AppResources.watch_status,
                TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHEVRON_BUTTON),
                FontSize = 15,
                IconMargin = 12,
                IconWidth = 10,
                IconHeight = 12,
                IconResource = "cmn_button_status_arrow",
            };
            // The properties must be set before InitLayoutContent, which measures the text and
            // fixes the size requests that LayoutContents later reads.
            mWatchStatusButton.InitLayoutContent();
            mWatchStatusButton.Clicked += AdjustButton_Clicked;
            // Element order matters. SaturateCardItemElement walks Elements and stops at the first
            // checking background, so it reaches the status button, checking view, grey band and
            // self-check view. AddWatchAnimations stops at the grey band and reaches only the
            // first two.
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mWatchStatusButton });

            mSelfCheckingView = new SelfCheckingView(mOwner);
            mSelfCheckingView.CancelButtonClicked += MSelfCheckingView_CancelButtonClicked;
            // The checking panel starts with every child transparent; StartDisplayAnimation raises
            // them when a check begins.
            mSelfCheckingView.setAllViewsVisibility(0);
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mSelfCheckingView });

            // Background image
            mSelfCheckBackgroundImage1 = new DordarioImage
            {
                BackgroundColor = Color.FromHex("334f4f4f"),
                Aspect = Aspect.Fill,
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mSelfCheckBackgroundImage1 });

            // Placeholder for self checking status
            mSelfCheckView = new SelfCheckView();
            // The card decides how to react to each panel action; the panel raises these events
            // only when it is not animating.
            mSelfCheckView.StartButtonClicked += MSelfCheckView_StartButtonClicked;
            mSelfCheckView.CheckLabel1Clicked += MSelfCheckView_CheckLabel1Clicked;
            mSelfCheckView.CheckLabel2AClicked += MSelfCheckView_CheckLabel2AClicked;
            mSelfCheckView.CheckLabel3AClicked += MSelfCheckView_CheckLabel3AClicked;
            mSelfCheckView.CheckLabel2BClicked += MSelfCheckView_CheckLabel2BClicked;
            mSelfCheckView.CheckLabel3BClicked += MSelfCheckView_CheckLabel3BClicked;
            mSelfCheckView.LogLabelClicked += MSelfCheckView_LogLabelClicked;
            Elements.Add(new CardItemElement { IsBehindWatch = false, View = mSelfCheckView });

            // Background image
            mCheckingBackgroundImage = new DordarioImage
            {
                BackgroundColor = Color.FromHex("334f4f4f"),
                Aspect = Aspect.Fill,
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mCheckingBackgroundImage });
            // The three checking backgrounds start hidden and appear only during the
            // StartSelfCheck timeline.
            mCheckingBackgroundImage.Opacity = 0;

            // Background image
            mCheckingBackgroundImage1 = new DordarioImage
            {
                Aspect = Aspect.Fill,
                Source = "qx_us9_selfcheck_bg1",
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mCheckingBackgroundImage1 });
            mCheckingBackgroundImage1.Opacity = 0;

            // Background image
            mCheckingBackgroundImage2 = new DordarioImage
            {
                Aspect = Aspect.Fill,
                Source = "qx_us9_selfcheck_bg2",
            };
            Elements.Add(new CardItemElement { IsBehindWatch = true, View = mCheckingBackgroundImage2 });
            mCheckingBackgroundImage2.Opacity = 0;
        }

        /// <summary>
        /// START with a connected watch starts a check directly if the user chose not to see the
        /// confirmation again, otherwise after the popup's OK; any other watch state shows the
        /// connect-your-watch dialog.
        /// </summary>
        private void MSelfCheckView_StartButtonClicked(object sender, EventArgs e)
        {
            if ((Watch is ConnectingWatch))
            {
                if (AppSettings.Instance.IsSelfCheckPopShowNoMore)
                {
                    StartSelfCheck();
                }
                else
                {
                    DisplaySelfCheckMessage();
                }
            }
            else
            {
                showDisConnectDialog();
            }

        }

        private void MSelfCheckView_CheckLabel1Clicked(object sender, EventArgs e)
        {
            // Time-adjust CHECK shows the connect dialog when there is no connection, and opens
            // the time-adjustment-failed dialog directly when there is one.
            if (!(Watch is ConnectingWatch))
            {
                showDisConnectDialog();
            }
            else
            {
                DependencyService.Get<IDependencyUtils>().ShowSelfCheckTimeAdjustmentFailedDialog();

            }
        }

        private void MSelfCheckView_CheckLabel2AClicked(object sender, EventArgs e)
        {
            // Both battery CHECK variants share ShowChargingOverlay, which picks the overlay from
            // the stored log rather than from the event that fired.
            ShowChargingOverlay();

        }

        private void MSelfCheckView_CheckLabel2BClicked(object sender, EventArgs e)
        {
            ShowChargingOverlay();

        }

        private void MSelfCheckView_CheckLabel3AClicked(object sender, EventArgs e)
        {
            // True opens the A variant of the magnetic-environment overlay and false the B
            // variant, the same mapping the deferred overlays use.
            mOwner.ShowDAMagneticSelfCheckEnvironmentOverlay(true);

        }
        private void MSelfCheckView_CheckLabel3BClicked(object sender, EventArgs e)
        {
            mOwner.ShowDAMagneticSelfCheckEnvironmentOverlay(false);

        }
        private void MSelfCheckView_LogLabelClicked(object sender, EventArgs e)
        {
            // Tracks the log-screen state, then pushes the self-check history page for the current
            // watch, which is null when no watch is known.
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.TrackState(AdobeTrackState.SettingSelfCheckLog, null);
            SettingsGuidanceSelfCheckListPage settingsGuidanceSelfCheckListPage = new SettingsGuidanceSelfCheckListPage(Watch);
            mOwner.Navigation.Push(settingsGuidanceSelfCheckListPage, AppModel.CreateBackgroundView());

        }
        private void MSelfCheckingView_CancelButtonClicked(object sender, EventArgs e)
        {
            CancelSelfCheck();
        }

        /// <summary>
        /// Opens charging guidance from the last stored log. Nothing happens without a log or when
        /// it has no histories. Each battery-type entry opens an overlay: the first through
        /// ShowDAChargingSelfCheckOverlay and any later one through
        /// ShowDAChargingSelfCheckOverlay2, with true as the first argument for a B entry.
        /// </summary>
        private void ShowChargingOverlay()
        {
            //check last selfcheck log
            if (mLastSelfCheckLogInfo == null)
            {
                return;
            }
            else
            {
                if (mLastSelfCheckLogInfo.Histories.Count > 0)
                {
                    // SelfCheck logs solar-cell findings with the same battery history types, so
                    // one log can hold two such entries. Example: TimeAdjust, BatteryA, BatteryB
                    // skips TimeAdjust, opens ShowDAChargingSelfCheckOverlay(false, ...) for
                    // BatteryA at count 1, then ShowDAChargingSelfCheckOverlay2(true, ...) for
                    // BatteryB at count 2.
                    int mBatteryPageCount = 0;
                    foreach (var childItem in mLastSelfCheckLogInfo.Histories)
                    {
                        switch (childItem.Type)
                        {
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA:
                                mBatteryPageCount++;
                                // charging guidance page
                                if (mBatteryPageCount > 1)
                                {
                                    mOwner.ShowDAChargingSelfCheckOverlay2(false, false, true);
                                }
                                else
                                {
                                    mOwner.ShowDAChargingSelfCheckOverlay(false, false, true);
                                }
                                break;
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB:
                                mBatteryPageCount++;
                                // charging guidance warning page
                                if (mBatteryPageCount > 1)
                                {
                                    mOwner.ShowDAChargingSelfCheckOverlay2(true, false, true);
                                }
                                else
                                {
                                    mOwner.ShowDAChargingSelfCheckOverlay(true, false, true);
                                }
                                break;
                            // Other entry types are skipped without changing the counter.
                            default:
                                continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the 6100 ms self-check timeline as one Animation whose children use fractions of
        /// that length as start and end, e.g. 300 ms becomes 300 / 6100, about 0.049; the check
        /// itself runs only in the finish callback of the last step.
        /// </summary>
        private void StartSelfCheck()
        {
            uint duration = 6100;

            // Marks the panel busy so its tap handlers ignore input; the last step's finish
            // callback and CancelSelfCheck clear it.
            mSelfCheckView.isAnimating = true;

            Animation animation = new Animation();
            // 0–300 ms: the status button fades out, and its finish sets it to 0 and calls
            // SetAnimViewAnimationTime on the panel.
            animation.Add(0, 300.0 / duration, new Animation(
                (double o) => { mWatchStatusButton.Opacity = o; },
                1, 0,
                Easing.Linear, () => { mWatchStatusButton.Opacity = 0; mSelfCheckView.SetAnimViewAnimationTime(0); }));

            // Both panels add their own steps to the same Animation and so share its clock:
            // StartHideAnimation fades the result panel over 0–300 ms, and StartDisplayAnimation
            // brings in the checking view from 500 ms on.
            mSelfCheckView.StartHideAnimation(animation, duration);
            mSelfCheckingView.StartDisplayAnimation(animation, duration);

            // 0–300 ms: the grey band fades out while shifting right, (1 - o) * 20 going from 0 to
            // 20 as o runs from 1 to 0, then snaps back to x 0 while hidden.
            animation.Add(0.0 / duration, 300.0 / duration, new Animation(
                (double o) => { mSelfCheckBackgroundImage1.Opacity = o; mSelfCheckBackgroundImage1.TranslationX = (1 - o) * 20.0; },
                1, 0,
                Easing.Linear, () => { mSelfCheckBackgroundImage1.Opacity = 0; mSelfCheckBackgroundImage1.TranslationX = 0; }));

            // 800–1100 ms the checking backdrop and stripes fade in; at 4700–5000 ms below they
            // fade out as the checking view leaves.
            animation.Add(800.0 / duration, 1100.0 / duration, new Animation(
                (double o) => { mCheckingBackgroundImage.Opacity = o; mCheckingBackgroundImage1.Opacity = o; mCheckingBackgroundImage2.Opacity = o; },
                0, 1,
                Easing.Linear, () => { mCheckingBackgroundImage.Opacity = 1; mCheckingBackgroundImage1.Opacity = 1; mCheckingBackgroundImage2.Opacity = 1; }));

            animation.Add(4700.0 / duration, 5000.0 / duration, new Animation(
                (double o) => { mCheckingBackgroundImage.Opacity = o; mCheckingBackgroundImage1.Opacity = o; mCheckingBackgroundImage2.Opacity = o; },
                1, 0,
                Easing.Linear, () => { mCheckingBackgroundImage.Opacity = 0; mCheckingBackgroundImage1.Opacity = 0; mCheckingBackgroundImage2.Opacity = 0; }));

            // 5800–6100 ms: o runs from 1 to 0, so the result panel, status button and band fade
            // in through 1 - o, and the panel slides in from 50 to 0. SetAllViewsVisibility keeps
            // the inactive badge and each row's unused label hidden, using the flags of the
            // previous result.
            animation.Add(5800.0 / duration, 6100.0 / duration, new Animation(
                (double o) =>
                {
                    mSelfCheckView.SetAnimViewAnimationTime(1);
                    mSelfCheckView.SetAllViewsVisibility(1 - o);
                    mSelfCheckView.IsVisible = true;
                    mSelfCheckView.Opacity = 1;
                    mWatchStatusButton.Opacity = 1 - o;
                    mSelfCheckBackgroundImage1.Opacity = (1 - o);
                    mSelfCheckView.TranslationX = 50 * o;
                },
                1, 0,
                Easing.Linear, () =>
                {
                    // Clears mIsRunning, then runs SelfCheck(false), which stores a new log and
                    // updates the panel flags, and only afterwards restores the idle opacities, so
                    // SetAllViewsVisibility(1) already uses the new result; isAnimating is still
                    // true during SelfCheck, which stops SetSelfCheckResult from raising the OK
                    // labels on its own.
                    mSelfCheckingView.mIsRunning = false;
                    SelfCheck(false); // here to run self check
                    mWatchStatusButton.Opacity = 1;
                    mSelfCheckingView.Opacity = 0;
                    mSelfCheckView.SetAllViewsVisibility(1);
                    mSelfCheckingView.setAllViewsVisibility(0);
                    mSelfCheckView.isAnimating = false;
                    mSelfCheckBackgroundImage1.Opacity = 1;
                    mCheckingBackgroundImage.Opacity = 0;
                    mCheckingBackgroundImage1.Opacity = 0;
                    mCheckingBackgroundImage2.Opacity = 0;
                    mSelfCheckView.TranslationX = 0;
                }
                ));
            // The returned name is what CancelSelfCheck aborts and what OnAnimationAborted and the
            // disconnect handler recognise.
            mSelfCCheckAnimationName = CardNavigation.Owner.StartAnimation(animation, duration, null, null, 16);

            // The wave motion runs as a separate committed animation on the checking view; the
            // timeline stops it when its 4700 ms step begins.
            mSelfCheckingView.StartWaveAnimation(mOwner);
        }

        private void CancelSelfCheck()
        {
            // Aborts the running timeline by its saved name and clears mIsRunning before building
            // a 1000 ms return to the idle panel.
            mOwner.AbortAnimation(mSelfCCheckAnimationName);
            mSelfCheckingView.mIsRunning = false;
            Animation animation = new Animation();
            uint duration = 1000;
            // One step spans the whole second: o runs from 1 to 0, so the panel, status button and
            // band fade in through 1 - o, while the checking view and its backdrops are held at 0
            // on every tick.
            animation.Add(0, 1000.0 / duration, new Animation(
                (double o) =>
                {
                    mSelfCheckView.SetAnimViewAnimationTime(1);
                    mSelfCheckView.SetAllViewsVisibility(1 - o);
                    mSelfCheckView.IsVisible = true;
                    mSelfCheckView.Opacity = 1;
                    mWatchStatusButton.Opacity = 1 - o;
                    mSelfCheckingView.setAllViewsVisibility(0);
                    mSelfCheckBackgroundImage1.Opacity = (1 - o);
                    mCheckingBackgroundImage.Opacity = 0;
                    mCheckingBackgroundImage1.Opacity = 0;
                    mCheckingBackgroundImage2.Opacity = 0;
                },
                1, 0,
                Easing.Linear, () =>
                {
                    mWatchStatusButton.Opacity = 1;
                    mSelfCheckingView.Opacity = 0;
                    mSelfCheckView.SetAllViewsVisibility(1);
                    mSelfCheckingView.setAllViewsVisibility(0);
                    mSelfCheckView.isAnimating = false;
                    mSelfCheckBackgroundImage1.Opacity = 1;
                    mCheckingBackgroundImage.Opacity = 0;
                    mCheckingBackgroundImage1.Opacity = 0;
                    mCheckingBackgroundImage2.Opacity = 0;

                    // The finish restores the idle state like the last step of StartSelfCheck but
                    // runs no check, so the panel keeps the previous result; START is enabled only
                    // for a connected watch.
                    if (Watch is ConnectingWatch)
                    {

                        mSelfCheckView.SetStartButtonEnabled(true);
                    }
                    else
                    {
                        mSelfCheckView.SetStartButtonEnabled(false);
                    }
                }
                ));
            CardNavigation.Owner.StartAnimation(animation, duration, null, null, 16);

        }

        /// <summary>
        /// Layout all views at the runtime.
        /// </summary>
        /// <param name="parentWidth">Width of its parent view</param>
        /// <param name="parentHeight">Height of its parent view</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            IDependencyUtils util = DependencyService.Get<IDependencyUtils>();

            Log.Debug("", "HomeStatusCard.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            double width = parentWidth - 133;
            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;
            // The watch is centred horizontally on x 15 and vertically at 48% of the height, so
            // most of it lies off the left edge; for a 200 by 200 watch and parentHeight 800,
            // WatchBounds is (-85, 284, 200, 200).
            double left = 15 - watchWidth / 2.0;
            double top = parentHeight * 0.48 - watchHeight / 2.0;
            WatchBounds = new Rectangle(left, top, watchWidth, watchHeight);
            int SELF_CHECK_HEIGHT = 380;

            var mWatchStatusButtonWidth = mWatchStatusButton.WidthRequest;
            var mWatchStatusButtonHeight = mWatchStatusButton.HeightRequest;
            // Status button centred horizontally and placed 30 above the tab bar, using the size
            // requests fixed by InitLayoutContent; width 375 and WidthRequest 110 give x 132.5.
            var mWatchStatusButtonX = parentWidth / 2.0 - mWatchStatusButtonWidth / 2.0;
            var mWatchStatusButtonY = parentHeight - CardNavigationControl.TAB_HEIGHT - mWatchStatusButtonHeight - 30.0;
            var mWatchStatusButtonRect = new Rectangle(mWatchStatusButtonX, mWatchStatusButtonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            FindElement(mWatchStatusButton).Bounds = mWatchStatusButtonRect;


            // SELF_CHECK_HEIGHT / 2 is integer division and gives 190. The result panel is centred
            // at 45% of the height below the status bar, is 380 tall, and fills the right 48% of
            // the width from x = 0.52 × width; bottom keeps its lower edge for the checking view.
            double checkingHeight = parentHeight - DordarioViewConstants.STATUS_BAR_HEIGHT;
            // Example: with a status bar of 40 and checkingHeight 760, top = 40 + 342 - 190 = 192
            // and bottom = 572.
            top = DordarioViewConstants.STATUS_BAR_HEIGHT + checkingHeight * 0.45 - SELF_CHECK_HEIGHT / 2;
            double bottom = DordarioViewConstants.STATUS_BAR_HEIGHT + checkingHeight * 0.45 + SELF_CHECK_HEIGHT / 2;
            double checkingX = parentWidth * 0.52;
            FindElement(mSelfCheckView).Bounds = new Rectangle(checkingX, top, parentWidth * 0.48, SELF_CHECK_HEIGHT);
            mSelfCheckView.LayoutContent(parentWidth * 0.48, SELF_CHECK_HEIGHT);
            // The grey band spans the full width, is 74 tall, and starts 44 below the panel's top.
            FindElement(mSelfCheckBackgroundImage1).Bounds = new Rectangle(0, top + 44, parentWidth, 74);

            // The checking view starts lower, at 52% instead of 45%, but ends at the same bottom
            // as the panel, so its height is 380 - 0.07 × checkingHeight; for checkingHeight 760
            // that is 380 - 53.2 = 326.8.
            top = DordarioViewConstants.STATUS_BAR_HEIGHT + checkingHeight * 0.52 - SELF_CHECK_HEIGHT / 2;
            FindElement(mSelfCheckingView).Bounds = new Rectangle(0, top, parentWidth, bottom - top);
            // LayoutContent returns the progress bar's y inside the checking view, 76, so waveTop
            // is top + 96.
            double waveY = mSelfCheckingView.LayoutContent(parentWidth, (bottom - top), top);
            double waveTop = top + waveY + 20;

            // The 100-tall backdrop is edged by the two 20-tall stripes placed at its top
            // (waveTop) and at its bottom (waveTop + 80).
            FindElement(mCheckingBackgroundImage).Bounds = new Rectangle(0, waveTop, parentWidth, 100);

            FindElement(mCheckingBackgroundImage1).Bounds = new Rectangle(0, waveTop, parentWidth, 20);
            FindElement(mCheckingBackgroundImage2).Bounds = new Rectangle(0, waveTop + 80, parentWidth, 20);
        }

        /// <summary>
        /// When the HomePage instance is connected or disconnected to a watch, it invokes this method.
        /// </summary>
        /// <param name="isConnected">Whether it is connected to a watch or not</param>
        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            Log.Debug("", "HomeStatusCard.HomePage_OnConnectionStateChanged({0})", isConnected);

            // A reconnect re-arms the graph-data and animation flags for the next appearance; a
            // disconnect cancels a check whose timeline has been started and whose checking view
            // is still marked running.
            if (isConnected)
            {
                mIsNeedGraphData = true;
                mIsNeedAnimation = true;
            }
            else
            {
                if (mSelfCCheckAnimationName != null && mSelfCheckingView.mIsRunning)
                {
                    CancelSelfCheck();
                }

            }
        }

        /// <summary>
        /// When a battery level of the watch is changed of the BatteryIndicatorView instance, it invokes this method.
        /// </summary>
        /// <param name="aValue">Battery level</param>
        private void HomePage_OnBatteryAnimation(double aValue)
        {
        }

        /// <summary>
        /// When users push the Adjust button, it invokes this method.
        /// </summary>
        /// <param name="sender">A DordarioButton instance of Adjust button</param>
        /// <param name="e">A empty event arguments</param>
        private void AdjustButton_Clicked(object sender, EventArgs e)
        {
            // Opens the status detail page in Adjust mode for the current watch, which may be
            // null, together with the screen-shape flag.
            var page = new HomeSatusPage(HomeSatusPage.DisplayMode.Adjust, mOblong, Watch);
            mHomePage.Navigation.Push(page);
        }

        /// <summary>
        /// This method is invoked by the parent HomePage instance when the state of its page transition is changed to another state.
        /// </summary>
        /// <param name="willAppear">An indicator of an appearance</param>
        /// <param name="aAnimate">Whether the animation is needed for the page transition or not.</param>
        [Obsolete]
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeStatusCard.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);

            base.InitTransitionAnimations(willAppear, aAnimate);

            // Appearing with animation prepares the watch view for the status-top mode and adds
            // two card animations that fade it and the card's views in with values from 0 to 1.
            // Disappearing without animation adds the same element animation with values 1 and 0.
            // The other two combinations add nothing here.
            if (willAppear)
            {
                if (aAnimate)
                {
                    CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_StatusTop);


                    // WatchView
                    CardAnimation watchViewOpacityAnimation = new CardAnimation(0, 1,
                    (double o) =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop, o);
                    },
                    0, 1, null, null, null, false);
                    AddPageCardAnimation(watchViewOpacityAnimation);


                    CardAnimation elementsOpacityAnimation = new CardAnimation(0, 1,
                    (double o) =>
                    {
                        // SaturateCardItemElement sets the first four elements, then the status
                        // button, the panel and the grey band get o directly as well.
                        SaturateCardItemElement(null, o);

                        mWatchStatusButton.Opacity = o;

                        // Self Check View
                        mSelfCheckView.Opacity = o;

                        mSelfCheckBackgroundImage1.Opacity = o;

                    },
                    0, 1, null, null, null, false);
                    AddPageCardAnimation(elementsOpacityAnimation);
                }
            }
            else
            {
                if (!aAnimate)
                {
                    CardAnimation elementsOpacityAnimation = new CardAnimation(0, 1,
                    (double o) =>
                    {
                        SaturateCardItemElement(null, o);

                        mWatchStatusButton.Opacity = o;

                        // Self Check View
                        mSelfCheckView.Opacity = o;

                        mSelfCheckBackgroundImage1.Opacity = o;

                    },
                    1, 0, null, null, null, false);
                    AddPageCardAnimation(elementsOpacityAnimation);
                }
            }
        }

        /// <summary>
        /// This method is invoked by the parent HomePage instance when the current page transition is finished.
        /// </summary>
        /// <param name="willAppear">An indicator of an appearance</param>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeStatusCard.OnTransitionAnimationFinished({0})", willAppear);

            base.OnTransitionAnimationFinished(willAppear);

            // Appearing ends with the watch view fully visible at its laid-out position in
            // status-top mode and the card elements at opacity 1; disappearing leaves the elements
            // at 0.
            if (willAppear)
            {
                WatchView watchView = CardNavigation.WatchView;
                watchView.Opacity = 1;
                watchView.TranslationX = 0;
                watchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_StatusTop);
                SaturateCardItemElement(null, 1);
            }
            else
            {
                SaturateCardItemElement(null, 0);
            }
        }

        /// <summary>
        /// Appends animations for the transition between Intro card and Home card.
        /// </summary>
        /// <param name="aAnimation">An Animation instance</param>
        /// <param name="aDuration">A duration of animations</param>
        internal void AddWatchAnimations(Animation aAnimation, double aDuration)
        {
            Log.Debug("", "HomeStatusCard.AddWatchAnimations(aAnimation, {0})", aDuration);

            // Starts the intro-to-home sequence with the card elements transparent; the steps
            // below join the caller's Animation, with millisecond times divided by aDuration.
            SaturateCardItemElement(null, 0);

            WatchView watchView = CardNavigation.WatchView;

            // watchDx is the distance from WatchBounds.Left to the horizontally centred position,
            // so relative to a layout at WatchBounds, p running from 1 to 0 slides the watch from
            // the centre to its card position during 1200–2300 ms. For ContentsArea width 375,
            // BODY_WIDTH 200 and WatchBounds.Left -85, watchDx = 87.5 + 85 = 172.5.
            double watchDx = (mHomePage.Navigation.ContentsArea.Width - watchView.BODY_WIDTH) / 2 - WatchBounds.Left;
            aAnimation.Add(1200.0 / aDuration, 2300.0 / aDuration, new Animation(
                (double p) => { watchView.TranslationX = watchDx * p; },
                1, 0,
                Easing.CubicInOut, () => { AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds); }));

            double height = mHomePage.Navigation.ContentsArea.Height;
            // 1200–4500 ms sweep: y runs from 0 to twice the content height, and each element
            // whose top Y is at most y fades in as (y - top) / height, capped at 1 by
            // SaturateCardItemElement. For height 800 and an element at y 600, the opacity reaches
            // 0.5 when y is 1000. The loop stops at the grey band, and the finish sets the swept
            // elements to 1.
            aAnimation.Add(1200.0 / aDuration, 4500.0 / aDuration, new Animation(
                (double y) =>
                {
                    foreach (var item in Elements)
                    {
                        if (item.View == mSelfCheckBackgroundImage1 || item.View == mCheckingBackgroundImage || item.View == mCheckingBackgroundImage1 || item.View == mCheckingBackgroundImage2)
                            break;
                        double bottom = item.Bounds.Y;
                        if (y >= bottom)
                        {
                            double o = (y - bottom) / height;
                            SaturateCardItemElement(item, o);
                        }
                    }
                },
                0, height * 2,
                Easing.CubicInOut, () =>
                {
                    SaturateCardItemElement(null, 1);
                }));

            // The panel's children start hidden while the panel itself is opaque, so the
            // StartDisplayAnimation steps (2600–3500 ms) decide what appears; the grey band
            // follows at 2900–3200 ms.
            mSelfCheckView.SetAllViewsVisibility(0);
            mSelfCheckView.Opacity = 1;
            mSelfCheckView?.StartDisplayAnimation(aAnimation, aDuration);

            aAnimation.Add(2900.0 / aDuration, 3200.0 / aDuration, new Animation(
            (double o) => { mSelfCheckBackgroundImage1.Opacity = o; },
            0, 1,
            Easing.Linear, () => { mSelfCheckBackgroundImage1.Opacity = 1; }));
        }

        /// <summary>
        /// This method is invoked by the HomePage instance when the animation on the current location is aborted.
        /// </summary>
        internal void OnAppearingAnimationAborted()
        {
            // Jumps straight to the end state of AddWatchAnimations: watch at WatchBounds, panel
            // fully visible and no longer busy, and band shown.
            CardNavigation.WatchView.Opacity = 1;
            AbsoluteLayout.SetLayoutBounds(CardNavigation.WatchView, WatchBounds);

            // Self Check View
            mSelfCheckView.SetAllViewsVisibility(1);
            mSelfCheckView.SetAnimViewAnimationTime(1);
            mSelfCheckView.isAnimating = false;

            mSelfCheckBackgroundImage1.Opacity = 1;

            // The normal appear finish then restores the watch view and raises the card elements
            // to full opacity.
            OnTransitionAnimationFinished(true);
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeStatusCardQXUS9.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);
            // Only an abort of the self-check timeline becomes a cancel; other aborted animations
            // are left to the base class.
            if (name == mSelfCCheckAnimationName)
            {
                CancelSelfCheck();
            }
        }

        /// <summary>
        /// Make a target CardItemElement saturated.
        /// </summary>
        /// <param name="aElement">A target CardItemElement</param>
        /// <param name="aOpacity">Saturation</param>
        private void SaturateCardItemElement(CardItemElement aElement, double aOpacity)
        {
            // With this list empty, IndexOf returns -1 for every view, so each cap is 1 and an
            // element's opacity becomes Math.Min(1, aOpacity).
            View[] doNotSaturatedViews =
                        {
            };
            // All elements should be saturated except doNotSaturatedViews
            DisplayMode mode;
            double saturation;
            // The saturation is 1.0 for a connected watch and 0.25 otherwise, and it only caps
            // views listed in doNotSaturatedViews.
            if (Watch is ConnectingWatch)
            {
                mode = DisplayMode.Connected;
                saturation = 1.0;
            }
            else
            {
                mode = DisplayMode.Unconnect;
                saturation = 0.25;
            }

            if (aElement != null)
            {
                double maxSaturation = (Array.IndexOf(doNotSaturatedViews, aElement.View) < 0) ? 1 : saturation;
                double op = Math.Min(maxSaturation, aOpacity);
                aElement.View.Opacity = op;
            }
            else
            {
                // With no element given, elements are set in list order up to the first checking
                // background, so the checking backgrounds keep the opacity the self-check
                // animations give them.
                foreach (CardItemElement element in Elements)
                {
                    if (element.View == mCheckingBackgroundImage || element.View == mCheckingBackgroundImage1 || element.View == mCheckingBackgroundImage2)
                        break;

                    double maxSaturation2 = (Array.IndexOf(doNotSaturatedViews, element.View) < 0) ? 1 : saturation;
                    double op = Math.Min(maxSaturation2, aOpacity);
                    element.View.Opacity = op;
                }
            }
        }

        /// <summary>
        /// Queries the watch only when not in demo mode and a connection is up. It tracks
        /// analytics, grades the time, battery, solar-cell and magnetic results, sets the
        /// pending-overlay flags, appends a log entry, and refreshes the panel. In demo mode it
        /// stores demo data instead; when disconnected it only refreshes the panel from the stored
        /// log.
        /// </summary>
        private void SelfCheck(bool showOverlay)
        {
            if (!App.Model.IsDemoMode && mBLEManager.ConnectionState == ConnectionState.CONNECTED)
            {
                AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
                // Communication start, and then a progress action carrying the reason, are tracked
                // before the watch is queried.
                analytics.TrackAction(AdobeTrackAction.DeviceCommunicationStart, new Dictionary<string, string>());

                var contextData = new Dictionary<string, string>();
                contextData.Add("communication_reason", "SELF CHECK");
                analytics.TrackAction(AdobeTrackAction.DeviceCommunicationProgress, contextData);

                // The checks run against the watch that BLEManager reports as connecting, not
                // through the card's Watch property.
                var selfCheck = new DORDARIO_Lib.SelfCheck(mBLEManager.ConnectingWatch.Identifier);
                // Read before any check runs; the magnetic branch reads the flag again after
                // CheckMagneticField, and the log stores this earlier value.
                var beforeAlgorythmIsA = selfCheck.Algorithm3FlagIsA;

                List<AppSettings.SelfCheckLogHistory> histories = new List<AppSettings.SelfCheckLogHistory>();

                // Magnetic checking

                AppSettings.SelfCheckLogInfo selfInfo = AppSettings.Instance.GetLastSelfCheck(mBLEManager.ConnectingWatch.Identifier, false);
                bool isOldMagneticA = false;
                if (selfInfo != null)
                {
                    foreach (var childItem in selfInfo.Histories)
                    {
                        if (childItem.Type == AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA)
                        {
                            isOldMagneticA = true;
                        }
                    }
                }

                AdobeAnalytics.SelfCheck selfCheckStatus = new AdobeAnalytics.SelfCheck();
                bool missTimeAdjust = false;
                selfCheckStatus.TimeAjustStatus = false;
                selfCheckStatus.BattelyStatus = false;
                selfCheckStatus.SolarStatus = false;
                selfCheckStatus.HandStatus = false;
                // A time difference between watch and app adds a TimeAdjust entry, timestamped
                // with the watch's home-city time; for a check with showOverlay true it also
                // queues the time-adjust dialog.
                bool isTimeAdjust = mBLEManager.IsDifferentWatchTimeState(mBLEManager.ConnectingWatch.Identifier);
                if (isTimeAdjust)
                {
                    selfCheckStatus.TimeAjustStatus = true;
                    missTimeAdjust = true;
                    AppSettings.SelfCheckLogHistory childItemElem = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.TimeAdjust
                    };
                    histories.Add(childItemElem);
                }

                // The size of DisplayTypeSet grades each result: two or more gives a B entry,
                // exactly one gives an A entry, and zero adds nothing. Example: one battery
                // display type and two magnetic ones yield histories BatteryA then
                // MagneticInfluenceB, with showBatteryAOverlay and showMagneticBOverlay set.
                SelfCheckResult batteryResult = selfCheck.CheckBattery();
                if (batteryResult.DisplayTypeSet.Count >= 2)
                {
                    selfCheckStatus.BattelyStatus = true;
                    showBatteryBOverlay = true;
                    batteryResult.SetToShowSupportCenter();
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB
                    };
                    histories.Add(childItemElemA);
                }
                else if (batteryResult.DisplayTypeSet.Count >= 1)
                {
                    selfCheckStatus.BattelyStatus = true;
                    showBatteryAOverlay = true;
                    batteryResult.SetToCloseChargeWarning();
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA
                    };
                    histories.Add(childItemElemA);
                }

                // Solar-cell results use the same grading but are logged with the battery history
                // types and raise the solar overlay flags.
                SelfCheckResult solarResult = selfCheck.CheckSolarCell();
                if (solarResult.DisplayTypeSet.Count >= 2)
                {
                    selfCheckStatus.SolarStatus = true;
                    showSolarCellBOverlay = true;
                    solarResult.SetToShowSupportCenter();
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB
                    };
                    histories.Add(childItemElemA);
                }
                else if (solarResult.DisplayTypeSet.Count >= 1)
                {
                    selfCheckStatus.SolarStatus = true;
                    showSolarCellAOverlay = true;
                    solarResult.SetToCloseChargeWarning();
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA
                    };
                    histories.Add(childItemElemA);
                }

                SelfCheckResult handResult = selfCheck.CheckMagneticField();
                // The magnetic result is passed to the app model before it is graded.
                App.Model.SetSelfCheckResult(handResult);
                if (handResult.DisplayTypeSet.Count >= 2)
                {
                    selfCheckStatus.HandStatus = true;
                    showMagneticBOverlay = true;
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB
                    };
                    histories.Add(childItemElemA);
                }
                else if (handResult.DisplayTypeSet.Count >= 1)
                {
                    // A single magnetic finding escalates to the B overlay when the previous log
                    // already held magnetic A and the algorithm flag is no longer A. The log entry
                    // stays MagneticInfluenceA in both cases, and SetToCloseMagneticField is
                    // called only when the A overlay is chosen.
                    if (isOldMagneticA && !selfCheck.Algorithm3FlagIsA)
                    {
                        showMagneticBOverlay = true;
                    }

                    else
                    {
                        showMagneticAOverlay = true;
                        handResult.SetToCloseMagneticField();
                    }
                    selfCheckStatus.HandStatus = true;
                    AppSettings.SelfCheckLogHistory childItemElemA = new AppSettings.SelfCheckLogHistory
                    {
                        DateTime = BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        Type = AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA
                    };
                    histories.Add(childItemElemA);
                }
                // The overall watch status is the OR of the four partial flags, so any single
                // finding sets it.
                selfCheckStatus.WatchStatus = selfCheckStatus.TimeAjustStatus || selfCheckStatus.BattelyStatus || selfCheckStatus.SolarStatus || selfCheckStatus.HandStatus;
                analytics.ActionSelfChackResult(selfCheckStatus);

                // True records the Self check type and false records Auto; OnAppearingStarted
                // passes true, and the end of the StartSelfCheck timeline passes false.
                AppSettings.SelfCheckLog.CheckType checkType = (showOverlay) ? AppSettings.SelfCheckLog.CheckType.Self : AppSettings.SelfCheckLog.CheckType.Auto;

                {
                    // mShowOverlay takes the argument even when nothing was found; the deferred
                    // block then shows only the overlays whose flags are set.
                    mShowOverlay = showOverlay;
                    AppSettings.Instance.AddSelfCheckLog(mBLEManager.ConnectingWatch.Identifier,
                        BLEManager.Instance.ConnectingWatch.HTCityTimeInfo.DateTime,
                        checkType, histories, beforeAlgorythmIsA);


                    if (showOverlay)
                    {
                        if (missTimeAdjust)
                        {
                            mShowTimeAdjustOverlay = true;
                        }
                    }
                }
            }
            // Demo mode skips the watch query above and stores demo data, after which
            // getLastSelfCheckLog reads the demo key.
            if (App.Model.IsDemoMode)
            {
                AppSettings.Instance.AddSelfCheckDemoData();
            }

            // Runs after the log entry is stored, so the panel and ShowChargingOverlay see the new
            // result.
            getLastSelfCheckLog();
        }


        /// <summary>
        /// Loads the newest stored log, for the watch or for the fixed demo key in demo mode, and
        /// pushes it to the panel. Without a watch outside demo mode the method returns early and
        /// everything keeps its old value. With no stored log the panel keeps its old display, but
        /// mLastSelfCheckLogInfo becomes null.
        /// </summary>
        public void getLastSelfCheckLog()
        {
            var identifier = "";
            if (App.Model.IsDemoMode)
            {
                identifier = "DEMO_MODE";
            }
            else
            {
                if (Watch == null)
                {
                    return;
                }
                identifier = Watch.Identifier;
            }
            mLastSelfCheckLogInfo = AppSettings.Instance.GetLastSelfCheck(identifier);
            if (mLastSelfCheckLogInfo != null)
            {
                mSelfCheckView.SetSelfCheckResult(mLastSelfCheckLogInfo);
            }
        }
        private void DisplaySelfCheckMessage()
        {
            // Only one confirmation popup at a time: a tap on START while it is open does nothing.
            if (mSelfCheckPopup == null)
            {
                mSelfCheckPopup = new SelfCheckPopup();
                mSelfCheckPopup.Title = AppResources.start_selfcheck;
                mSelfCheckPopup.Description = AppResources.this_function_is_used_to_diagnose_whether_each_function_of_the_watch_is_working_normally;
                mSelfCheckPopup.RightButtonMessage = AppResources.ok;
                mSelfCheckPopup.LeftButtonMessage = AppResources.cancel;
                AbsoluteLayout.SetLayoutFlags(mSelfCheckPopup, AbsoluteLayoutFlags.None);
                // The popup covers the whole navigation area and is shown before its handlers are
                // attached.
                AbsoluteLayout.SetLayoutBounds(mSelfCheckPopup, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
                mSelfCheckPopup.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mSelfCheckPopup);

                // OK stores the don't-show-again choice when the box is ticked, closes the popup,
                // then tests the connection again, because it can change while the popup is open,
                // and either starts the check or shows the connect dialog.
                mSelfCheckPopup.OnOK += (sender, e) =>
                    {
                        if (mSelfCheckPopup != null)
                        {
                            if (mSelfCheckPopup.isCheckBoxChecked)
                            {
                                AppSettings.Instance.IsSelfCheckPopShowNoMore = true;
                            }

                            CardNavigation.Owner.Navigation.HideOverlay(mSelfCheckPopup);
                        }
                        mSelfCheckPopup = null;

                        if ((Watch is ConnectingWatch))
                        {
                            StartSelfCheck();
                        }
                        else
                        {
                            showDisConnectDialog();
                        }

                    };

                mSelfCheckPopup.OnCancel += (sender, e) =>
                    {
                        if (mSelfCheckPopup != null)
                        {
                            CardNavigation.Owner.Navigation.HideOverlay(mSelfCheckPopup);
                        }
                        mSelfCheckPopup = null;
                    };

                // If the overlay is removed another way, clearing the field lets the next START
                // open a new popup.
                mSelfCheckPopup.OnErased += (sender, e) =>
                    {
                        mSelfCheckPopup = null;
                    };
            }
        }

        /// <summary>
        /// Builds a fresh connection-request overlay on each call, with a 270 by 400 popup, laid
        /// out over the full content area of the app's navigation.
        /// </summary>
        private void showDisConnectDialog()
        {
            double width = App.Model.Navigation.ContentsArea.Width;
            double height = App.Model.Navigation.ContentsArea.Height;

            // Dim background overlay view
            mRequestConnectionOverlay = new BtOnGuidanceOverlayQXUS9();
            mRequestConnectionOverlay.Description = AppResources.connecting_the_watch_is_necessary_for_this_function_connect_the_watch;
            mRequestConnectionOverlay.PopupWidth = 270;
            mRequestConnectionOverlay.PopupHeight = 400;
            AbsoluteLayout.SetLayoutFlags(mRequestConnectionOverlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mRequestConnectionOverlay, new Rectangle(0, 0, width, height));
            mRequestConnectionOverlay.LayoutContent(width, height);
            App.Model.Navigation.ShowOverlay(mRequestConnectionOverlay);
        }

        /// <summary>
        /// Watch classification used by the card: ConnectingWatch, RegisteredWatch, and everything
        /// else including no watch.
        /// </summary>
        private enum DisplayMode
        {
            Connected,
            Unconnect,
            Another
        }

        /// <summary>
        /// For SelfCheckingView view;
        /// </summary>
        internal class SelfCheckingView : AbsoluteLayout
        {
            /// <summary>
            /// Name under which StartWaveAnimation commits the looping wave motion and
            /// StopWaveAnimation aborts it.
            /// </summary>
            static string ANIMATION_HANDLE = "ANIMATION_WAVE_VIEW";

            /// <summary>
            /// Each wave layer is a pair of 484-wide copies of one image side by side at x 0 and
            /// 484; moving both left by up to 484 keeps the pair spanning the view while it
            /// scrolls.
            /// </summary>
            private DordarioImage mWaveImage1;
            private DordarioImage mWaveImagePlus1;

            private DordarioImage mWaveImage2;
            private DordarioImage mWaveImagePlus2;
            private DordarioImage mWaveImage3;
            private DordarioImage mWaveImagePlus3;
            private StackLayout mCheckPercentLayout;
            private DordarioLabel mCheckPercentLabel;
            private DordarioLabel mCheckPercentUnitLabel;
            private CheckProgressView mCheckProgressView;
            private DordarioImage mProgressPoint1;
            private DordarioImage mProgressPoint2;
            private WhiteButton mCancelButton;
            private DordarioLabel mCheckDetailLabel;
            private DordarioLabel mCheckCompleteLabel;
            /// <summary>
            /// Set when the display animation starts and cleared by the timeline's finish or by
            /// CancelSelfCheck; volatile, so each read sees the latest write.
            /// </summary>
            public volatile bool mIsRunning = false;

            /// <summary>
            /// Distance the progress point travels from 0 to 100 percent, set in LayoutContent.
            /// </summary>
            double checkingWidth;

            internal event EventHandler CancelButtonClicked;
            /// <summary>
            /// Top of the wave images in this view's coordinates; LayoutContent sets it and the
            /// height loops in StartWaveAnimation read it, so layout has to run before the waves
            /// start.
            /// </summary>
            double mWaveInitialY = 0;

            /// <summary>
            /// Page on which StopWaveAnimation aborts the wave animation by name.
            /// </summary>
            DordarioContentPage mAnimator;
            public SelfCheckingView(DordarioContentPage animator)
            {
                mAnimator = animator;

                InitLayout();
            }

            private void InitLayout()
            {

                DordarioTheme theme = App.Model.AppTheme();     // Retrieves the current theme to make design style of views.

                //Image wave 1
                mWaveImage1 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave1",
                };
                Children.Add(mWaveImage1);

                //Image wave 1 plus
                mWaveImagePlus1 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave1",
                };
                Children.Add(mWaveImagePlus1);

                //Image wave 2
                mWaveImage2 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave2",
                };
                Children.Add(mWaveImage2);

                //Image wave 2 plus
                mWaveImagePlus2 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave2",
                };
                Children.Add(mWaveImagePlus2);

                //Image wave 3
                mWaveImage3 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave3",
                };
                Children.Add(mWaveImage3);

                //Image wave 3 plus
                mWaveImagePlus3 = new DordarioImage
                {
                    Aspect = Aspect.Fill,
                    Source = "qx_mj9_selfcheck_wave3",
                };
                Children.Add(mWaveImagePlus3);

                mCheckPercentLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.End,
                    Spacing = 0,
                };
                Children.Add(mCheckPercentLayout);

                mCheckPercentLabel = new DordarioLabel()
                {
                    Text = "0",
                    FontSize = 30,
                    TextColor = Color.Black,
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_LIGHT),
                };
                mCheckPercentLayout.Children.Add(mCheckPercentLabel);

                mCheckPercentUnitLabel = new DordarioLabel()
                {
                    Text = "%",
                    FontSize = 22,
                    TextColor = Color.Black,
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_MEDIUM),
                    VerticalTextAlignment = TextAlignment.End,
                };
                mCheckPercentLayout.Children.Add(mCheckPercentUnitLabel);

                mCheckProgressView = new CheckProgressView();
                Children.Add(mCheckProgressView);

                mProgressPoint1 = new DordarioImage()
                {
                    WidthRequest = 16,
                    HeightRequest = 16,
                    Aspect = Aspect.Fill,
                    Source = "qx_us9_selfcheck_point"
                };
                Children.Add(mProgressPoint1);

                mProgressPoint2 = new DordarioImage()
                {
                    WidthRequest = 160,
                    HeightRequest = 160,
                    Aspect = Aspect.Fill,
                    Source = "qx_us9_selfcheck_point2"
                };
                // Starts at a tenth of its 160-unit size; the progress step's finish grows it to
                // full size over 400 ms.
                mProgressPoint2.Scale = 0.1;
                Children.Add(mProgressPoint2);

                mCancelButton = new WhiteButton()
                {
                    AutomationId = "ATBtn_Cancel",
                    BackgroundColor = Color.FromRgb(227, 11, 32),
                    Spacing = 0,
                    Text = AppResources.guide_cancel,
                    FontSize = 14,
                    TextColor = Color.White,
                };
                // The checking panel only forwards the tap; the card handles it by cancelling the
                // check.
                mCancelButton.Clicked += CancelButton_Clicked;
                Children.Add(mCancelButton);

                mCheckDetailLabel = new DordarioLabel()
                {
                    AutomationId = "ATButton_CheckDetail",
                    Text = "…",
                    FontSize = 10,
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    TextColor = Color.Black,
                    MaxLines = 10,
                    LineSpacingExtra = 8,
                };
                Children.Add(mCheckDetailLabel);

                mCheckCompleteLabel = new DordarioLabel()
                {
                    AutomationId = "ATButton_CheckDetail",
                    Text = "COMPLETE",
                    FontSize = 27,
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    TextColor = Color.Black,
                };
                Children.Add(mCheckCompleteLabel);
            }

            /// <summary>
            /// Lays out the checking panel and returns the progress bar's y, which the card uses to
            /// place the backdrop. For parentWidth 375: percent label at x 175 and y 40, bar at y
            /// 76 from x 173 with width 187, detail text at y 106, COMPLETE at y 45, and Cancel at
            /// y 214, 30 tall.
            /// </summary>
            public double LayoutContent(double parentWidth, double parentHeight, double watchTop)
            {
                // All positions are relative to this view's top, so the passed value is replaced
                // by 0.
                watchTop = 0;
                // The waves occupy the bottom 80 units of the view.
                mWaveInitialY = parentHeight - 80;
                var mWaveImage1Rect = new Rectangle(0.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImage1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImage1, mWaveImage1Rect);

                var mWaveImagePlus1Rect = new Rectangle(484.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImagePlus1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImagePlus1, mWaveImagePlus1Rect);

                var mWaveImage2Rect = new Rectangle(0.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImage2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImage2, mWaveImage2Rect);

                var mWaveImagePlus2Rect = new Rectangle(484.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImagePlus2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImagePlus2, mWaveImagePlus2Rect);

                var mWaveImage3Rect = new Rectangle(0.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImage3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImage3, mWaveImage3Rect);

                var mWaveImagePlus3Rect = new Rectangle(484.0 /*aX*/, parentHeight-80 /*aY*/, 484 /*aW*/, 80 /*aH*/);
                AbsoluteLayout.SetLayoutFlags(mWaveImagePlus3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mWaveImagePlus3, mWaveImagePlus3Rect);

                var mCheckPercentLayoutX = parentWidth * 0.52 - 20;
                var mCheckPercentLayoutY = watchTop + 40;
                var mCheckPercentLayoutRect = new Rectangle(mCheckPercentLayoutX, mCheckPercentLayoutY,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);        // location by pixel
                AbsoluteLayout.SetLayoutFlags(mCheckPercentLayout, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckPercentLayout, mCheckPercentLayoutRect);

                var mCheckProgressViewY = mCheckPercentLayoutY + 36;
                // Bar length is 48% of the width plus 5; for a width of 375 that is 185.
                checkingWidth = parentWidth * 0.48 + 20 - 15;

                var mCheckProgressViewRect = new Rectangle(mCheckPercentLayoutX - 2, mCheckProgressViewY, checkingWidth + 2, 10);
                AbsoluteLayout.SetLayoutFlags(mCheckProgressView, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckProgressView, mCheckProgressViewRect);

                // The 16-square point is centred vertically on the bar: its centre y is 73 + 8 =
                // 81, the same as the bar's 76 + 5.
                var progressPoint1Rect = new Rectangle(mCheckPercentLayoutX - 5, mCheckProgressViewY - 3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(mProgressPoint1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mProgressPoint1, progressPoint1Rect);

                // The 160-square end marker is centred at x parentWidth - 14 and y 81, next to the
                // bar's right end at parentWidth - 15, so scaling it about its centre keeps it on
                // the end of the bar.
                var progressPoint2Rect = new Rectangle(parentWidth - 14 - 80, mCheckProgressViewY - 3 - 72, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(mProgressPoint2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mProgressPoint2, progressPoint2Rect);

                var CancelBtnY = mCheckProgressViewY + 20 + 100 + 18;
                var CancelBtnRect = new Rectangle(mCheckPercentLayoutX, CancelBtnY, checkingWidth, 30);
                AbsoluteLayout.SetLayoutFlags(mCancelButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCancelButton, CancelBtnRect);

                var checkDetailLabelY = mCheckProgressViewY + 20 + 10;
                var checkDetailLabelRect = new Rectangle(mCheckPercentLayoutX + 22, checkDetailLabelY, checkingWidth - 20, 90);
                AbsoluteLayout.SetLayoutFlags(mCheckDetailLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckDetailLabel, checkDetailLabelRect);

                var CheckCompleteLabelY = mCheckPercentLayoutY + 5;
                var CheckCompleteLabelRect = new Rectangle(mCheckPercentLayoutX, CheckCompleteLabelY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(mCheckCompleteLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckCompleteLabel, CheckCompleteLabelRect);
                return mCheckProgressViewY;
            }

            /// <summary>
            /// The single-argument overload includes the wave images.
            /// </summary>
            public void setAllViewsVisibility(double opacity)
            {
                setAllViewsVisibility(opacity, true);
            }

            public void setAllViewsVisibility(double opacity, bool hideWave)
            {
                foreach (View view in Children)
                {
                    // && binds tighter than ||, so with hideWave true every child is set, and with
                    // false only the non-wave children are.
                    if (hideWave ||
                        view != mWaveImage1 &&
                        view != mWaveImagePlus1 &&
                        view != mWaveImage2 &&
                        view != mWaveImagePlus2 &&
                        view != mWaveImage3 &&
                        view != mWaveImagePlus3)
                    {
                        view.Opacity = opacity;
                    }
                }
            }

            /// <summary>
            /// Adds the checking panel's steps to the shared timeline (milliseconds over duration):
            /// waves rise 500–1400, content slides in 800–1100, progress counts 1100–3400, COMPLETE
            /// appears 3400–3800, and everything leaves 4700–5700. Progress and child opacities are
            /// reset first, so a repeated check starts from 0.
            /// </summary>
            public void StartDisplayAnimation(Animation anim, double duration)
            {
                mCheckProgressView.TranslationY = 0;
                
                SetCheckingProgress(0);
                
                setAllViewsVisibility(0);
                Opacity = 1;

                mIsRunning = true;

                anim.Add(500.0 / duration, 1100.0 / duration, new Animation(
                (double o) =>
                {
                    mWaveImage1.Opacity = o;  
                    // (1 - o) * 80 - 14 moves the waves from 66 below their place to 14 above it
                    // as o goes from 0 to 1; the next step settles them from -14 to 0.
                    mWaveImage1.TranslationY = ((1 - o) * 80.0 - 14);
                    mWaveImagePlus1.Opacity = o;  
                    mWaveImagePlus1.TranslationY = ((1 - o) * 80.0 - 14);

                    mWaveImage2.Opacity = o;  
                    mWaveImage2.TranslationY = ((1 - o) * 80.0 - 14);
                    mWaveImagePlus2.Opacity = o;  
                    mWaveImagePlus2.TranslationY = ((1 - o) * 80.0 - 14);

                    mWaveImage3.Opacity = o;  
                    mWaveImage3.TranslationY = ((1 - o) * 80.0 - 14);
                    mWaveImagePlus3.Opacity = o;  
                    mWaveImagePlus3.TranslationY = ((1 - o) * 80.0 - 14);
                },
                0, 1,
                Easing.Linear, () => {
                    mWaveImage1.Opacity = 1;
                    mWaveImagePlus1.Opacity = 1;
                    mWaveImage1.TranslationY = -14;
                    mWaveImagePlus1.TranslationY = -14;

                    mWaveImage2.Opacity = 1;
                    mWaveImagePlus2.Opacity = 1;
                    mWaveImage2.TranslationY = -14;
                    mWaveImagePlus2.TranslationY = -14;

                    mWaveImage3.Opacity = 1;
                    mWaveImagePlus3.Opacity = 1;
                    mWaveImage3.TranslationY = -14;
                    mWaveImagePlus3.TranslationY = -14;
                }));
                anim.Add(1100.0 / duration, 1400.0 / duration, new Animation(
                (double o) => {
                    mWaveImage1.TranslationY = ((1 - o) * (-14));
                    mWaveImagePlus1.TranslationY = ((1 - o) * (-14));

                    mWaveImage2.TranslationY = ((1 - o) * (-14));
                    mWaveImagePlus2.TranslationY = ((1 - o) * (-14));

                    mWaveImage3.TranslationY = ((1 - o) * (-14));
                    mWaveImagePlus3.TranslationY = ((1 - o) * (-14));
                },
                0, 1,
                Easing.Linear, () => {
                    mWaveImage1.TranslationY = 0;
                    mWaveImagePlus1.TranslationY = 0;

                    mWaveImage2.TranslationY = 0;
                    mWaveImagePlus2.TranslationY = 0;

                    mWaveImage3.TranslationY = 0;
                    mWaveImagePlus3.TranslationY = 0;
                }));
                anim.Add(800.0 / duration, 1100.0 / duration, new Animation(
                (double o) =>
                {
                    mCheckPercentLayout.Opacity = o;
                    // Content slides in from 44 units to the right while fading in.
                    mCheckPercentLayout.TranslationX = ((1 - o) * 44);
                    mCheckProgressView.Opacity = o;
                    mCheckProgressView.TranslationX = ((1 - o) * 44);
                    mProgressPoint1.Opacity = o;
                    mProgressPoint1.TranslationX = ((1 - o) * 44);
                    mCancelButton.Opacity = o;
                    mCancelButton.TranslationX = ((1 - o) * 44);
                    mCheckDetailLabel.Opacity = o;
                    mCheckDetailLabel.TranslationX = ((1 - o) * 44);
                 },
                0, 1,
                Easing.Linear, () => {
                    mCheckPercentLayout.Opacity = 1;
                    mCheckPercentLayout.TranslationX = 0;
                    mCheckProgressView.Opacity = 1;
                    mCheckProgressView.TranslationX = 0;
                    mProgressPoint1.Opacity = 1;
                    mProgressPoint1.TranslationX = 0;
                    mCancelButton.Opacity = 1;
                    mCancelButton.TranslationX = 0;
                    mCheckDetailLabel.Opacity = 1;
                    mCheckDetailLabel.TranslationX = 0;
                }
                ));

                anim.Add(1100.0 / duration, 3400.0 / duration, new Animation(
                (double o) => {
                    // Progress goes from 0 to 100 as an int; at 100, SetCheckingProgress swaps the
                    // moving point for the end marker.
                    SetCheckingProgress((int)(o * 100));
                },
                0, 1,
                Easing.Linear, () => {
                    // The finish shrinks the end marker back to a tenth, hides the percent text
                    // and the moving point, and grows the marker over 400 ms with a separate
                    // ScaleTo outside the shared timeline.
                    mProgressPoint2.Scale = 0.1;
                    mCheckPercentLayout.Opacity = 0;
                    mProgressPoint2.Opacity = 1;
                    mProgressPoint1.Opacity = 0;

                    mProgressPoint2.ScaleTo(1,400, Easing.Linear);
                }
                ));

                anim.Add(3400.0 / duration, 3800.0 / duration, new Animation(
                (double o) => {
                    mCheckCompleteLabel.Opacity = o;
                    // COMPLETE rises 27 units into place while the end marker fades out.
                    mCheckCompleteLabel.TranslationY = (27 * (1 - o));

                    mProgressPoint2.Opacity = (1 - o);
                },
                0, 1,
                Easing.Linear, () => {
                    mCheckCompleteLabel.Opacity = 1;
                    mCheckCompleteLabel.TranslationY = 0;

                    mProgressPoint2.Opacity = 0;

                }));

                // TranslationX values captured when the final wave step starts, so the waves drift
                // 50 left from wherever the scroll loop left them.
                double wave1TranX = 0;
                double wave1PlusTranX = 0;

                double wave2TranX = 0;
                double wave2PlusTranX = 0;

                double wave3TranX = 0;
                double wave3PlusTranX = 0;
                anim.Add(4700.0 / duration, 5000.0 / duration, new Animation(
                (double o) => {
                    // On the tick where o is 0, the looping wave animation is stopped before the
                    // exit begins.
                    if (o == 0)
                    {
                        StopWaveAnimation();
                    }

                    mCheckCompleteLabel.TranslationX = (1 * o) * 40;
                    mCheckProgressView.TranslationX = (1 * o) * 40;
                    mCancelButton.TranslationX = (1 * o) * 40;
                    mCheckDetailLabel.TranslationX = (1 * o) * 40;

                    mCheckCompleteLabel.Opacity = 1 - o;
                    mCheckProgressView.Opacity = 1 - o;
                    mCancelButton.Opacity = 1 - o;
                    mCheckDetailLabel.Opacity = 1 - o;
                },
                0, 1,
                Easing.Linear, () => {
                    // The finish hides every non-wave child; the waves are handled by the parallel
                    // 4700–5700 step.
                    setAllViewsVisibility(0, false);
                    mCheckCompleteLabel.TranslationX = 0;
                    mCheckProgressView.TranslationX = 0;
                    mCancelButton.TranslationX = 0;
                    mCheckDetailLabel.TranslationX = 0;
                }
                ));

                anim.Add(4700.0 / duration, 5700.0 / duration, new Animation(
                (double o) =>
                {
                    mWaveImage1.Opacity = (1 - o);
                    mWaveImagePlus1.Opacity = (1 - o);
                    mWaveImage2.Opacity = (1 - o);
                    mWaveImagePlus2.Opacity = (1 - o);
                    mWaveImage3.Opacity = (1 - o);
                    mWaveImagePlus3.Opacity = (1 - o);

                    // The waves sink 90 and fade out over 1000 ms, ending at TranslationY 90 and X
                    // 0; the next StartDisplayAnimation moves them from 66 back into place.
                    mWaveImage1.TranslationY = o * 90;
                    mWaveImagePlus1.TranslationY = o * 90;
                    mWaveImage2.TranslationY = o * 90;
                    mWaveImagePlus2.TranslationY = o * 90;
                    mWaveImage3.TranslationY = o * 90;
                    mWaveImagePlus3.TranslationY = o * 90;

                    if (o == 0)
                    {
                        wave1TranX = mWaveImage1.TranslationX;
                        wave1PlusTranX = mWaveImagePlus1.TranslationX;

                        wave2TranX = mWaveImage2.TranslationX;
                        wave2PlusTranX = mWaveImagePlus2.TranslationX;

                        wave3TranX = mWaveImage3.TranslationX;
                        wave3PlusTranX = mWaveImagePlus3.TranslationX;
                    }


                    mWaveImage1.TranslationX = wave1TranX - (o * 50);
                    mWaveImagePlus1.TranslationX = wave1PlusTranX - (o * 50);

                    mWaveImage2.TranslationX = wave2TranX - (o * 50);
                    mWaveImagePlus2.TranslationX = wave2PlusTranX - (o * 50);

                    mWaveImage3.TranslationX = wave3TranX - (o * 50);
                    mWaveImagePlus3.TranslationX = wave3PlusTranX - (o * 50);
                },
                0, 1,
                Easing.Linear, () => {
                    mWaveImage1.Opacity = 0;
                    mWaveImagePlus1.Opacity = 0;
                    mWaveImage2.Opacity = 0;
                    mWaveImagePlus2.Opacity = 0;
                    mWaveImage3.Opacity = 0;
                    mWaveImagePlus3.Opacity = 0;
                    mWaveImage1.TranslationY = 90;
                    mWaveImagePlus1.TranslationY = 90;
                    mWaveImage2.TranslationY = 90;
                    mWaveImagePlus2.TranslationY = 90;
                    mWaveImage3.TranslationY = 90;
                    mWaveImagePlus3.TranslationY = 90;
                    mWaveImage1.TranslationX = 0;
                    mWaveImagePlus1.TranslationX = 0;
                    mWaveImage2.TranslationX = 0;
                    mWaveImagePlus2.TranslationX = 0;
                    mWaveImage3.TranslationX = 0;
                    mWaveImagePlus3.TranslationX = 0;

                }));


            }
            /// <summary>
            /// Commits a 4700 ms wave animation on this view, the same length as the gap before the
            /// timeline stops it at 4700 ms: each layer scrolls left by 484 while its height
            /// shrinks and grows, with different timing values per layer.
            /// </summary>
            public void StartWaveAnimation(IAnimatable animatable)
            {
                int DELTA = 484 * 2;
                Layout<View> watchViewFrontView = this;
                Animation animationWaveFront = new Animation();
                uint duration1 = 3200;
                uint duration2 = 4500;
                uint duration3 = 3500;
                uint durationLoop = 4700;
                // Scroll loops: both copies in a layer use the same timing value (3200, 4500 or
                // 3500), so they move together and keep touching edge to edge.
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImage1.TranslationX = -value;
                }, durationLoop, duration1, 0, 484, Easing.Linear);
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImage2.TranslationX = -value;
                }, durationLoop, duration2, 0, 484, Easing.Linear);
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImage3.TranslationX = -value;
                }, durationLoop, duration3, 0, 484, Easing.Linear);
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImagePlus1.TranslationX = -value;
                }, durationLoop, duration1, 0, 484, Easing.Linear);
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImagePlus2.TranslationX = -value;
                }, durationLoop, duration2, 0, 484, Easing.Linear);
                AnimUtils.AddLoopAnimation(animationWaveFront, (double value) =>
                {
                    mWaveImagePlus3.TranslationX = -value;
                }, durationLoop, duration3, 0, 484, Easing.Linear);

                uint height1 = 1800;
                uint height2 = 2300;
                uint height3 = 2000;
                Action<double> member_action_height = (double value) =>
                {
                    // Height loop: value goes from 0 to 56 and back; the image is 80 - value tall
                    // and moves down by value / 2, so its centre stays at mWaveInitialY + 40. At
                    // value 56 the layer is 24 tall at y mWaveInitialY + 28.
                    SetLayoutBounds(mWaveImage1, new Rectangle(0, mWaveInitialY + (value / 2), 484, 80 - value));
                    SetLayoutBounds(mWaveImagePlus1, new Rectangle(484, mWaveInitialY + (value / 2), 484, 80 - value));
                };
                // Each layer's height loop has two halves, 0 to 56 with CubicOut and 56 to 0 with
                // CubicIn; the layers use timing values 1800, 2300 and 2000.
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height, durationLoop,
                0, height1 * 2, height1, 0, 56, Easing.CubicOut);
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height, durationLoop,
                    height1, height1 * 2, height1, 56, 0, Easing.CubicIn);


                Action<double> member_action_height2 = (double value) =>
                {
                    SetLayoutBounds(mWaveImage2, new Rectangle(0, mWaveInitialY + (value / 2), 484, 80 - value));
                    SetLayoutBounds(mWaveImagePlus2, new Rectangle(484, mWaveInitialY + (value / 2), 484, 80 - value));
                };
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height2, durationLoop,
                0, height2 * 2, height2, 0, 56, Easing.CubicOut);
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height2, durationLoop,
                    height2, height2 * 2, height2, 56, 0, Easing.CubicIn);

                Action<double> member_action_height3 = (double value) =>
                {
                    SetLayoutBounds(mWaveImage3, new Rectangle(0, mWaveInitialY + (value / 2), 484, 80 - value));
                    SetLayoutBounds(mWaveImagePlus3, new Rectangle(484, mWaveInitialY + (value / 2), 484, 80 - value));

                };
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height3, durationLoop,
                0, height3 * 2, height3, 0, 56, Easing.CubicOut);
                AnimUtils.AddLoopAnimation(animationWaveFront, member_action_height3, durationLoop,
                    height3, height3 * 2, height3, 56, 0, Easing.CubicIn);

                // Committed on this view with a 20 ms frame rate, a single 4700 ms length, and no
                // repeat callback.
                animationWaveFront.Commit(this, 
                    ANIMATION_HANDLE, 20, durationLoop, 
                    null, null, null);
            }

            private void StopWaveAnimation()
            {
                // Aborts the wave animation by name through the page given to the constructor.
                mAnimator.AbortAnimation(ANIMATION_HANDLE);
            }

            /// <summary>
            /// Shows progress as text, bar and moving point. Below 100 the point travels
            /// checkingWidth × progress / 100 (185 × 50 / 100 = 92.5 at half way), and the detail
            /// text gains a line per quarter: 0–25 one, 26–50 two, 51–75 three, 76–99 four. At 100
            /// the point gives way to the end marker and the text stays at four lines.
            /// </summary>
            private void SetCheckingProgress(int progress)
            {
                mCheckPercentLabel.Text = progress.ToString();
                mCheckProgressView.updateProgress(progress);
                if (progress < 100)
                {
                    mProgressPoint1.TranslationX = checkingWidth * progress / 100;
                    mProgressPoint1.Opacity = 1;
                    mProgressPoint2.Opacity = 0;
                    
                    var str1 = AppResources.checking_time + "...\n";
                    var str2 = str1 + AppResources.checking_battery + "...\n";
                    var str3 = str2 + AppResources.checking_solar_cells + "...\n";
                    var str4 = str3 + AppResources.checking_watch_hand_movement + "...";

                    if (progress > 75)
                    {
                        mCheckDetailLabel.Text = str4;
                    }
                    else if (progress > 50)
                    {
                        mCheckDetailLabel.Text = str3;
                    }
                    else if (progress > 25)
                    {
                        mCheckDetailLabel.Text = str2;
                    }
                    else if (progress >= 0)
                    {
                        mCheckDetailLabel.Text = str1;
                    }
                }
                else
                {
                    mProgressPoint1.Opacity = 0;
                    mProgressPoint2.Opacity = 1;
                }
                    
            }

            private void CancelButton_Clicked(object aSender, EventArgs aArg)
            {
                CancelButtonClicked?.Invoke(this, aArg);
            }
        }

        /// <summary>
        /// For SelfCheckView view;
        /// </summary>
        internal class SelfCheckView : AbsoluteLayout
        {
            private DordarioLabel mSelfCheckLabel;
            /// <summary>
            /// Result badges: the OK view is shown for a clean log and the warning view otherwise,
            /// never both.
            /// </summary>
            private AnimSelfCheckOKView mSelfCheckOKView;
            private AnimSelfCheckWarningView mSelfCheckWarningView;
            private DordarioImage mCheckImage1;
            private DordarioImage mCheckImage2;
            private DordarioImage mCheckImage3;
            private DordarioLabel mCheckLabel1;
            private DordarioLabel mCheckLabel2;
            private DordarioLabel mCheckLabel3;
            private DordarioLabel mCheckOKLabel1;
            private DordarioLabel mCheckOKLabel2;
            private DordarioLabel mCheckOKLabel3;
            /// <summary>
            /// The CHECK buttons share row positions with the OK labels; each row shows either its
            /// OK label or its CHECK button, depending on its result flag.
            /// </summary>
            private ButtonWithChevron mCheckCheckLabel1;
            private ButtonWithChevron mCheckCheckLabel2;
            private ButtonWithChevron mCheckCheckLabel3;
            private BoxView mCheckVerticalLine1;
            private BoxView mCheckVerticalLine2;
            private StartButton mStartButton;
            private ButtonWithChevron mLogButton;
            private DordarioLabel mCheckResultLabel;
            private DordarioLabel mCheckTimeLabel;
            private IDependencyUtils mUtil;

            DordarioTheme theme;
            internal event EventHandler StartButtonClicked;
            internal event EventHandler CheckLabel1Clicked;
            internal event EventHandler CheckLabel2AClicked;
            internal event EventHandler CheckLabel2BClicked;
            internal event EventHandler CheckLabel3AClicked;
            internal event EventHandler CheckLabel3BClicked;
            internal event EventHandler LogLabelClicked;

            /// <summary>
            /// Indent of the row texts and the result text, leaving room for the 30-wide icons at x
            /// 0.
            /// </summary>
            private const double IMAGEPADDING = 36d;

            /// <summary>
            /// Overall result flag, false once the applied log has any history entry.
            /// </summary>
            bool isCheckResultOk = true;
            /// <summary>
            /// Decide whether the battery and hand-movement CHECK buttons raise the A or the B
            /// event; set from the last matching entry of an applied log and not reset between
            /// logs.
            /// </summary>
            bool isCheckButton2A = true;
            bool isCheckButton3A = true;
            /// <summary>
            /// Per-row results for time adjustment, battery and hand movement; false shows the
            /// row's CHECK button instead of its OK label.
            /// </summary>
            bool isCheckResultOk1 = true;
            bool isCheckResultOk2 = true;
            bool isCheckResultOk3 = true;
            /// <summary>
            /// True while a hide or display animation owns the panel; every tap handler returns
            /// early while it is set.
            /// </summary>
            public bool isAnimating = false;

            /// <summary>
            /// Padding around the chevron buttons; layout shifts their position back by it so the
            /// visible text lines up with the OK labels.
            /// </summary>
            private int DISTANCE_BUTTON_PADDING = 20;

            /// <summary>
            /// Last size given to LayoutContent, reused when SetSelfCheckResult lays the panel out
            /// again.
            /// </summary>
            double screenWidth = 0;
            double screenHeight = 0;
            public SelfCheckView()
            {
                mUtil = DependencyService.Get<IDependencyUtils>();
                InitLayout();
            }

            private void InitLayout()
            {

                theme = App.Model.AppTheme();

                mSelfCheckLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheck",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 22,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHEVRON_BUTTON),
                    Text = AppResources.self_check,
                };
                Children.Add(mSelfCheckLabel);

                mSelfCheckOKView = new AnimSelfCheckOKView();
                Children.Add(mSelfCheckOKView);

                mSelfCheckWarningView = new AnimSelfCheckWarningView();
                Children.Add(mSelfCheckWarningView);

                //Image checkImage1
                mCheckImage1 = new DordarioImage
                {
                    AutomationId = "ATImage_SelfCheckImage1",
                    WidthRequest = 30,
                    HeightRequest = 30,
                    Source = "qx_us9_selfcheck_icon1",
                };
                Children.Add(mCheckImage1);

                mCheckLabel1 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheck1",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    FontSize = 10,
                    TextColor = Color.Black,
                    Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                    MaxLines = 2,
                    Text = AppResources.time_adjustment,
                };
                Children.Add(mCheckLabel1);

                mCheckOKLabel1 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheckOK1",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                    Text = AppResources.ok,
                };
                Children.Add(mCheckOKLabel1);

                mCheckVerticalLine1 = new BoxView()
                {
                    BackgroundColor = Color.Black,
                    InputTransparent = true
                };
                Children.Add(mCheckVerticalLine1);

                //Image checkImage2
                mCheckImage2 = new DordarioImage
                {
                    AutomationId = "ATImage_SelfCheckImage2",
                    WidthRequest = 30,
                    HeightRequest = 30,
                    Source = "qx_us9_selfcheck_icon2",
                };
                Children.Add(mCheckImage2);

                mCheckLabel2 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheck2",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    FontSize = 10,
                    TextColor = Color.Black,
                    Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                    MaxLines = 2,
                    Text = AppResources.battery,
                };
                Children.Add(mCheckLabel2);

                mCheckOKLabel2 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheckOK2",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                    Text = AppResources.ok,
                };
                Children.Add(mCheckOKLabel2);

                mCheckVerticalLine2 = new BoxView()
                {
                    BackgroundColor = Color.Black,
                    InputTransparent = true
                };
                Children.Add(mCheckVerticalLine2);

                //Image checkImage3
                mCheckImage3 = new DordarioImage
                {
                    AutomationId = "ATImage_SelfCheckImage3",
                    WidthRequest = 30,
                    HeightRequest = 30,
                    Source = "qx_us9_selfcheck_icon3",
                };
                Children.Add(mCheckImage3);

                mCheckLabel3 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheck3",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    FontSize = 10,
                    TextColor = Color.Black,
                    Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                    MaxLines = 2,
                    Text = AppResources.hand_movement,
                };
                Children.Add(mCheckLabel3);

                mCheckOKLabel3 = new DordarioLabel()
                {
                    AutomationId = "ATLabel_SelfCheckOK3",
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                    Text = AppResources.ok,
                };
                Children.Add(mCheckOKLabel3);

                mStartButton = new StartButton();
                mStartButton.Clicked += StartButton_Clicked;
                Children.Add(mStartButton);

                mLogButton = new ButtonWithChevron()
                {
                    AutomationId = "ATButton_Log",
                    Text = AppResources.log,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHEVRON_BUTTON),
                    FontSize = 16,
                    IconMargin = 12,
                    IconWidth = 8,
                    IconHeight = 12,
                    IconResource = "qx_us9_selfcheck_log_arrow",
                    Padding = new Thickness(DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING),
                };
                mLogButton.InitLayoutContent();
                mLogButton.Clicked += LogLabel_Clicked;
                Children.Add(mLogButton);

                mCheckCheckLabel1 = new ButtonWithChevron()
                {
                    AutomationId = "ATButton_CheckLabel1",
                    Text = "CHECK",
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHECK_BTN),
                    IconMargin = 12,
                    IconWidth = 8,
                    IconHeight = 12,
                    IconResource = "qx_us9_selfcheck_log_yellow_arrow",
                    Padding = new Thickness(DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING),
                };
                mCheckCheckLabel1.InitLayoutContent();
                mCheckCheckLabel1.Clicked += CheckLabel1_Clicked;
                Children.Add(mCheckCheckLabel1);

                mCheckCheckLabel2 = new ButtonWithChevron()
                {
                    AutomationId = "ATButton_CheckLabel2",
                    Text = "CHECK",
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHECK_BTN),
                    IconMargin = 12,
                    IconWidth = 8,
                    IconHeight = 12,
                    IconResource = "qx_us9_selfcheck_log_yellow_arrow",
                    Padding = new Thickness(DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING),
                };
                mCheckCheckLabel2.InitLayoutContent();
                mCheckCheckLabel2.Clicked += CheckLabel2_Clicked;
                Children.Add(mCheckCheckLabel2);

                mCheckCheckLabel3 = new ButtonWithChevron()
                {
                    AutomationId = "ATButton_CheckLabel3",
                    Text = "CHECK",
                    FontSize = 12,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_STATUS_CHECK_BTN),
                    IconMargin = 12,
                    IconWidth = 8,
                    IconHeight = 12,
                    IconResource = "qx_us9_selfcheck_log_yellow_arrow",
                    Padding = new Thickness(DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING, DISTANCE_BUTTON_PADDING),
                };
                mCheckCheckLabel3.InitLayoutContent();
                mCheckCheckLabel3.Clicked += CheckLabel3_Clicked;
                Children.Add(mCheckCheckLabel3);


                mCheckResultLabel = new DordarioLabel
                {
                    AutomationId = "ATButton_CheckResult",
                    Text = AppResources.watch_is_normal,
                    FontSize = 15,
                    
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    TextColor = Color.Black,
                    MaxLines = 3,
                };
                Children.Add(mCheckResultLabel);

                mCheckTimeLabel = new DordarioLabel
                {
                    AutomationId = "ATButton_CheckTime",
                    Text = "",
                    FontSize = 9,
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                    TextColor = Color.Black,
                };
                Children.Add(mCheckTimeLabel);

                // In demo mode the time label starts with the current time, in the same English
                // format SetSelfCheckResult uses.
                if (App.Model.IsDemoMode)
                {
                    mCheckTimeLabel.Text = DateTime.Now.ToString("MMM.dd,yyyy (ddd) HH:mm", new CultureInfo("en-US"));
                }
            }

            /// <summary>
            /// Stacks the panel from the top: title at y 10, the result text and time centred
            /// together in a band of height resultMargin, then three icon rows 53 apart joined by
            /// thin lines, with START pinned to the bottom and LOG above it on the right.
            /// </summary>
            public void LayoutContent(double parentWidth, double parentHeight)
            {
                int TOP_MARGIN = 0;
                int LEFT_MARGIN = 0;
                screenWidth = parentWidth;
                screenHeight = parentHeight;

                double currentY = TOP_MARGIN;

                currentY = currentY + 10;

                var mSelfCheckLabelRect =
                   new Rectangle(
                   LEFT_MARGIN,    // aX
                   currentY,    // aY
                   AbsoluteLayout.AutoSize, // aW
                   AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mSelfCheckLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mSelfCheckLabel, mSelfCheckLabelRect);

                // The result text leaves the 36 indent and 15 on the right; for a panel 180 wide
                // it is 129 wide.
                var resultLabelWidth = parentWidth - IMAGEPADDING - 15;
                var resultLabelHeight = mUtil.GetHeight2(mCheckResultLabel, resultLabelWidth);
                var timeLabelHeight = mUtil.GetHeight2(mCheckTimeLabel, resultLabelWidth);

                // The result band is 74 tall, or 84 when the text measures taller than 50; text
                // over 25 characters switches to font 12 and needs only more than 40 for 84.
                // resultLabelHeight was measured above, before this font change.
                var resultMargin = 74;
                if (resultLabelHeight > 50)
                {
                    resultMargin = 84;
                }
                if (mCheckResultLabel.Text.Length > 25)
                {
                    mCheckResultLabel.FontSize = 12;
                    if (resultLabelHeight > 40)
                    {
                        resultMargin = 84;
                    }
                }
                else
                {
                    mCheckResultLabel.FontSize = 15;
                }


                currentY = currentY + mUtil.GetHeight2(mSelfCheckLabel, -1) + 10;

                // The result and time labels are centred as a block inside the band: with band 74,
                // result 18 and time 11, the result starts (74 - 18 - 11 - 4) / 2 = 20.5 below
                // currentY, and the time starts 4 below the result.
                var mCheckResultLabelRect = new Rectangle(
                    LEFT_MARGIN + IMAGEPADDING,
                    currentY + (resultMargin - resultLabelHeight - timeLabelHeight - 4) / 2,
                    resultLabelWidth,    // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckResultLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckResultLabel, mCheckResultLabelRect);

                var mCheckTimeLabelRect = new Rectangle(
                    LEFT_MARGIN + IMAGEPADDING,
                    currentY + (resultMargin - resultLabelHeight - timeLabelHeight - 4) / 2 + resultLabelHeight + 4,
                    AbsoluteLayout.AutoSize,    // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckTimeLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckTimeLabel, mCheckTimeLabelRect);


                // The first row starts 18 below the result band.
                currentY = currentY + resultMargin + 18;

                var mCheckImage1Rect =
                    new Rectangle(
                    LEFT_MARGIN,    // aX
                    currentY,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mCheckImage1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckImage1, mCheckImage1Rect);

                var textImagePadding = 10;
                var checkLabelY = currentY + textImagePadding;
                var checkLabelX = LEFT_MARGIN + IMAGEPADDING;
                var checkWidth = parentWidth - IMAGEPADDING - 15;

                var mCheckLabel1Rect = new Rectangle(checkLabelX,
                    checkLabelY,
                    checkWidth,    // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckLabel1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckLabel1, mCheckLabel1Rect);

                var labelHeight1 = mUtil.GetHeight2(mCheckLabel1, checkWidth);
                var okLabelY = checkLabelY + labelHeight1 + 4;
                var okLabelX = LEFT_MARGIN + IMAGEPADDING;
                var mCheckOKLabel1Rect = new Rectangle(
                    okLabelX,
                    okLabelY,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckOKLabel1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckOKLabel1, mCheckOKLabel1Rect);

                // The CHECK button is shifted up and left by its padding so its text lines up with
                // the OK label it replaces.
                var mCheckCheckLabel1Rect = new Rectangle(
                    okLabelX - DISTANCE_BUTTON_PADDING,
                    okLabelY - DISTANCE_BUTTON_PADDING,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckCheckLabel1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckCheckLabel1, mCheckCheckLabel1Rect);



                // The connector line runs at x 15, the middle of the 30-wide icon, from just below
                // the icon (y + 30) for 23 units, and the next row starts where it ends, giving a
                // row pitch of 53.
                var verticalLineX = LEFT_MARGIN + 15;
                var verticalLineY = currentY + 30;

                var mCheckVerticalLine1Rect =
                    new Rectangle(
                    verticalLineX,    // aX
                    verticalLineY,    // aY
                    0.5, // aW
                    23);        // aH
                AbsoluteLayout.SetLayoutFlags(mCheckVerticalLine1, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckVerticalLine1, mCheckVerticalLine1Rect);

                currentY = verticalLineY + 23;

                var mCheckImage2Rect =
                    new Rectangle(
                    LEFT_MARGIN,    // aX
                    currentY,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mCheckImage2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckImage2, mCheckImage2Rect);

                var checkLabel2Y = currentY + textImagePadding;
                var check2Width = parentWidth - IMAGEPADDING - 15;

                var mCheckLabel2Rect = new Rectangle(checkLabelX,
                    checkLabel2Y,
                    check2Width,    // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckLabel2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckLabel2, mCheckLabel2Rect);

                var labelHeight2 = mUtil.GetHeight2(mCheckLabel2, check2Width);
                var okLabel2Y = checkLabel2Y + labelHeight2 + 4;
                var mCheckOKLabel2Rect = new Rectangle(
                    okLabelX,
                    okLabel2Y,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckOKLabel2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckOKLabel2, mCheckOKLabel2Rect);

                var mCheckCheckLabel2Rect = new Rectangle(
                    okLabelX - DISTANCE_BUTTON_PADDING,
                    okLabel2Y - DISTANCE_BUTTON_PADDING,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckCheckLabel2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckCheckLabel2, mCheckCheckLabel2Rect);


                verticalLineY = currentY + 30;

                mCheckVerticalLine1Rect =
                    new Rectangle(
                    verticalLineX,    // aX
                    verticalLineY,    // aY
                    0.5, // aW
                    23);        // aH
                AbsoluteLayout.SetLayoutFlags(mCheckVerticalLine2, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckVerticalLine2, mCheckVerticalLine1Rect);

                currentY = verticalLineY + 23;

                mCheckImage1Rect =
                    new Rectangle(
                    LEFT_MARGIN,    // aX
                    currentY,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mCheckImage3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckImage3, mCheckImage1Rect);

                var checkLabel3Y = currentY + textImagePadding;
                var check3Width = parentWidth - IMAGEPADDING - 15;

                var mCheckLabel3Rect = new Rectangle(checkLabelX,
                    checkLabel3Y,
                    check3Width,    // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckLabel3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckLabel3, mCheckLabel3Rect);
                var labelHeight3 = mUtil.GetHeight2(mCheckLabel3, check3Width);
                var okLabel3Y = checkLabel3Y + labelHeight3 + 4;
                var mCheckOKLabel3Rect = new Rectangle(
                    okLabelX,
                    okLabel3Y,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckOKLabel3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckOKLabel3, mCheckOKLabel3Rect);

                var mCheckCheckLabel3Rect = new Rectangle(
                    okLabelX - DISTANCE_BUTTON_PADDING,
                    okLabel3Y - DISTANCE_BUTTON_PADDING,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize); // aH
                AbsoluteLayout.SetLayoutFlags(mCheckCheckLabel3, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCheckCheckLabel3, mCheckCheckLabel3Rect);

                // START is 30 tall, sits 10 above the panel bottom and is 15 narrower than the
                // panel; its inner layout gets the same size.
                var mStartButtonRect =
                    new Rectangle(
                        LEFT_MARGIN,    // aX
                        parentHeight - 30 - 10,    // aY
                        AbsoluteLayout.AutoSize, // aW
                        AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mStartButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mStartButton, mStartButtonRect);
                mStartButton.LayoutContent(parentWidth - 15, 30);


                // LOG is right-aligned: after the padding offset its content ends 15 from the
                // panel's right edge, level with START's right edge, and 20 above START.
                var mLogButtonX = parentWidth - mLogButton.WidthRequest - 15 - DISTANCE_BUTTON_PADDING;
                var mLogButtonY = mStartButtonRect.Y - 20 - mLogButton.HeightRequest - DISTANCE_BUTTON_PADDING;
                var mLogButtonRect = new Rectangle(mLogButtonX, mLogButtonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

                AbsoluteLayout.SetLayoutFlags(mLogButton, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mLogButton, mLogButtonRect);


                // The badge top is 11 above the result text's vertical middle; the OK badge sits 2
                // lower and 3 further right than the warning badge.
                currentY = mCheckResultLabelRect.Y + (resultLabelHeight / 2) - 11;

                var mSelfCheckOKViewRect =
                    new Rectangle(
                    LEFT_MARGIN + 5,    // aX
                    currentY+2,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mSelfCheckOKView, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mSelfCheckOKView, mSelfCheckOKViewRect);

                var mSelfCheckWarningViewRect =
                    new Rectangle(
                    LEFT_MARGIN + 2,    // aX
                    currentY,    // aY
                    AbsoluteLayout.AutoSize, // aW
                    AbsoluteLayout.AutoSize);        // aH
                AbsoluteLayout.SetLayoutFlags(mSelfCheckWarningView, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mSelfCheckWarningView, mSelfCheckWarningViewRect);
            }

            /// <summary>
            /// Applies one opacity to all children except the badge that does not match the overall
            /// result. For a positive opacity it also skips each row's inactive view: the CHECK
            /// button when the row is OK, the OK label when it is not. At 0 those are hidden too.
            /// Example: with the battery row failing, SetAllViewsVisibility(1) shows
            /// mCheckCheckLabel2 and leaves mCheckOKLabel2 unchanged.
            /// </summary>
            public void SetAllViewsVisibility(double opacity)
            {
                foreach (View view in Children)
                {
                    if (isCheckResultOk)
                    {
                        if (view is AnimSelfCheckWarningView)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (view is AnimSelfCheckOKView)
                        {
                            continue;
                        }
                    }
                    
                    if (opacity > 0)
                    {
                        if (isCheckResultOk1)
                        {
                            if (view == mCheckCheckLabel1)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (view ==  mCheckOKLabel1)
                            {
                                continue;
                            }
                        }
                        if (isCheckResultOk2)
                        {
                            if (view == mCheckCheckLabel2)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (view ==  mCheckOKLabel2)
                            {
                                continue;
                            }
                        }
                        if (isCheckResultOk3)
                        {
                            if (view == mCheckCheckLabel3)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (view ==  mCheckOKLabel3)
                            {
                                continue;
                            }
                        }
                    }
                    view.Opacity = opacity;
                }
            }

            public void SetAnimViewAnimationTime(float time)
            {
                mSelfCheckOKView.AnimationTime = 1;
                mSelfCheckWarningView.AnimationTime = 1;
            }

            /// <summary>
            /// Enabling only changes appearance: START drops to half opacity, and so do the
            /// children of the first CHECK button; taps still reach the handlers, and the card's
            /// START handler checks the connection itself.
            /// </summary>
            public void SetStartButtonEnabled(Boolean enable)
            {
                if(enable)
                {
                    mStartButton.Opacity = 1;
                    mCheckCheckLabel1.SetViewsVisibility(1);
                }
                else
                {
                    mStartButton.Opacity = 0.5;
                    mCheckCheckLabel1.SetViewsVisibility(0.5);
                }
            }

            /// <summary>
            /// Applies a stored log. The time label gets the log time as English month, day, year,
            /// weekday and 24-hour time. No history entries means a normal result; otherwise each
            /// listed problem marks its row, and the last battery or magnetic entry picks the A or
            /// B event. Ends by laying the panel out again, because the result text length changes
            /// the band height.
            /// </summary>
            public void SetSelfCheckResult(AppSettings.SelfCheckLogInfo logInfo)
            {
                string lastDateTimeStr = logInfo.DateTime.ToString("MMM.dd,yyyy (ddd) HH:mm", new CultureInfo("en-US"));
                mCheckTimeLabel.Text = lastDateTimeStr;
                isCheckResultOk1 = true;
                isCheckResultOk2 = true;
                isCheckResultOk3 = true;
                // Example: histories BatteryA then BatteryB, which SelfCheck writes for a battery
                // A and solar B finding, leave row 2 failing with isCheckButton2A false, so its
                // CHECK raises CheckLabel2BClicked.
                if (logInfo.Histories.Count > 0)
                {
                    isCheckResultOk = false;
                    mCheckResultLabel.Text = AppResources.premium_please_check;
                    foreach (var childItem in logInfo.Histories)
                    {
                        switch (childItem.Type)
                        {
                            case AppSettings.SelfCheckLogHistory.DisplayType.TimeAdjust:
                                isCheckResultOk1 = false;
                                break;
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryA:
                                isCheckButton2A = true;
                                isCheckResultOk2 = false;
                                break;
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfBatteryB:
                                isCheckButton2A = false;
                                isCheckResultOk2 = false;
                                break;
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceA:
                                isCheckButton3A = true;
                                isCheckResultOk3 = false;
                                break;
                            case AppSettings.SelfCheckLogHistory.DisplayType.PossibilityOfMagneticInfluenceB:
                                isCheckButton3A = false;
                                isCheckResultOk3 = false;
                                break;
                        }
                    }

                    mSelfCheckOKView.Opacity = 0;
                    mSelfCheckWarningView.Opacity = 1;

                    mCheckOKLabel1.Opacity = isCheckResultOk1 ? 1 : 0;
                    mCheckOKLabel2.Opacity = isCheckResultOk2 ? 1 : 0;
                    mCheckOKLabel3.Opacity = isCheckResultOk3 ? 1 : 0;

                    mCheckCheckLabel1.Opacity = isCheckResultOk1 ? 0 : 1;
                    mCheckCheckLabel2.Opacity = isCheckResultOk2 ? 0 : 1;
                    mCheckCheckLabel3.Opacity = isCheckResultOk3 ? 0 : 1;
                }
                else
                {
                    isCheckResultOk = true;
                    mCheckResultLabel.Text = AppResources.watch_is_normal;

                    mSelfCheckOKView.Opacity = 1;
                    mSelfCheckWarningView.Opacity = 0;

                    mCheckCheckLabel1.Opacity = 0;
                    mCheckCheckLabel2.Opacity = 0;
                    mCheckCheckLabel3.Opacity = 0;

                    // While an animation runs, the OK labels are left alone; the code that ends
                    // the animation restores them.
                    if (!isAnimating)
                    {
                        mCheckOKLabel1.Opacity = 1;
                        mCheckOKLabel2.Opacity = 1;
                        mCheckOKLabel3.Opacity = 1;
                    }
                }
                
                // Uses the size saved by the last LayoutContent; before any layout both values are
                // 0.
                LayoutContent(screenWidth, screenHeight);
            }

            /// <summary>
            /// Adds the panel's entrance to a caller's timeline. Title, LOG and START fade in at
            /// 2600–2900 ms. The rows follow at 2900–3200 ms, each with only the label that
            /// applies, together with the matching badge animation. The result and time text come
            /// in at 3200–3500 ms, and that step's finish clears isAnimating.
            /// </summary>
            public void StartDisplayAnimation(Animation aAnimation, double aDuration)
            {
                isAnimating = true;
                Opacity = 1;

                aAnimation.Add(2600.0 / aDuration, 2900.0 / aDuration, new Animation(
                (double o) => { mSelfCheckLabel.Opacity = o; mLogButton.Opacity = o; mStartButton.Opacity = o; },
                0, 1,
                Easing.Linear, () => { mSelfCheckLabel.Opacity = 1; mLogButton.Opacity = 1; mStartButton.Opacity = 1; }));

                aAnimation.Add(2900.0 / aDuration, 3200.0 / aDuration, new Animation(
                (double o) =>
                {
                    mCheckImage1.Opacity = o;
                    mCheckLabel1.Opacity = o;
                    mCheckVerticalLine1.Opacity = o;
                    mCheckImage2.Opacity = o;
                    mCheckLabel2.Opacity = o;
                    mCheckVerticalLine2.Opacity = o;
                    mCheckImage3.Opacity = o;
                    mCheckLabel3.Opacity = o;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel1.Opacity = o;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel2.Opacity = o;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel3.Opacity = o;
                    }
                },
                0, 1,
                Easing.Linear, () =>
                {
                    mCheckImage1.Opacity = 1;
                    mCheckLabel1.Opacity = 1;
                    mCheckVerticalLine1.Opacity = 1;
                    mCheckImage2.Opacity = 1;
                    mCheckLabel2.Opacity = 1;
                    mCheckVerticalLine2.Opacity = 1;
                    mCheckImage3.Opacity = 1;
                    mCheckLabel3.Opacity = 1;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.Opacity = 1;
                    }
                    else
                    {
                        mCheckCheckLabel1.Opacity = 1;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.Opacity = 1;
                    }
                    else
                    {
                        mCheckCheckLabel2.Opacity = 1;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.Opacity = 1;
                    }
                    else
                    {
                        mCheckCheckLabel3.Opacity = 1;
                    }

                }
                ));

                if (isCheckResultOk)
                {
                    mSelfCheckOKView.StartAnimation(aAnimation, 2900.0 / aDuration, 3200.0 / aDuration, 0.3f);
                }
                else
                {
                    mSelfCheckWarningView.StartAnimation(aAnimation, 2900.0 / aDuration, 3200.0 / aDuration, 0.3f);
                }

                aAnimation.Add(3200.0 / aDuration, 3500.0 / aDuration, new Animation(
                (double o) => { mCheckResultLabel.Opacity = o; mCheckTimeLabel.Opacity = o; },
                0, 1,
                Easing.Linear, () => { mCheckResultLabel.Opacity = 1; mCheckTimeLabel.Opacity = 1; isAnimating = false; }));
            }

            /// <summary>
            /// Adds a 0–300 ms exit: o runs from 1 to 0, so every visible part fades while sliding
            /// 20 to the right. The finish zeroes opacity, resets translation and hides the panel,
            /// but leaves isAnimating true, so the card has to clear it when it restores the panel.
            /// </summary>
            public void StartHideAnimation(Animation aAnimation, double aDuration)
            {
                isAnimating = true;
                aAnimation.Add(0, 300.0 / aDuration, new Animation(
                (double o) =>
                {
                    mSelfCheckLabel.Opacity = o;
                    mCheckImage1.Opacity = o;
                    mCheckImage2.Opacity = o;
                    mCheckImage3.Opacity = o;
                    mCheckLabel1.Opacity = o;
                    mCheckLabel2.Opacity = o;
                    mCheckLabel3.Opacity = o;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel1.Opacity = o;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel2.Opacity = o;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.Opacity = o;
                    }
                    else
                    {
                        mCheckCheckLabel3.Opacity = o;
                    }
                    mCheckVerticalLine1.Opacity = o;
                    mCheckVerticalLine2.Opacity = o;
                    mStartButton.Opacity = o;
                    mLogButton.Opacity = o;
                    mCheckResultLabel.Opacity = o;
                    mCheckTimeLabel.Opacity = o;
                    mSelfCheckLabel.TranslationX = (1 - o) * 20;
                    mCheckImage1.TranslationX = (1 - o) * 20;
                    mCheckImage2.TranslationX = (1 - o) * 20;
                    mCheckImage3.TranslationX = (1 - o) * 20;
                    mCheckLabel1.TranslationX = (1 - o) * 20;
                    mCheckLabel2.TranslationX = (1 - o) * 20;
                    mCheckLabel3.TranslationX = (1 - o) * 20;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.TranslationX = (1 - o) * 20;
                    }
                    else
                    {
                        mCheckCheckLabel1.TranslationX = (1 - o) * 20;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.TranslationX = (1 - o) * 20;
                    }
                    else
                    {
                        mCheckCheckLabel2.TranslationX = (1 - o) * 20;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.TranslationX = (1 - o) * 20;
                    }
                    else
                    {
                        mCheckCheckLabel3.TranslationX = (1 - o) * 20;
                    }
                    mCheckVerticalLine1.TranslationX = (1 - o) * 20;
                    mCheckVerticalLine2.TranslationX = (1 - o) * 20;
                    mStartButton.TranslationX = (1 - o) * 20;
                    mLogButton.TranslationX = (1 - o) * 20;
                    mCheckResultLabel.TranslationX = (1 - o) * 20;
                    mCheckTimeLabel.TranslationX = (1 - o) * 20;
                    if (isCheckResultOk)
                    {
                        mSelfCheckOKView.Opacity = o;
                        mSelfCheckOKView.TranslationX = (1 - o) * 20;
                    }
                    else
                    {
                        mSelfCheckWarningView.Opacity = o;
                        mSelfCheckWarningView.TranslationX = (1 - o) * 20;
                    }
                },
                1, 0,
                Easing.Linear, () =>
                {
                    mSelfCheckLabel.Opacity = 0;
                    mCheckImage1.Opacity = 0;
                    mCheckImage2.Opacity = 0;
                    mCheckImage3.Opacity = 0;
                    mCheckLabel1.Opacity = 0;
                    mCheckLabel2.Opacity = 0;
                    mCheckLabel3.Opacity = 0;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.Opacity = 0;
                    }
                    else
                    {
                        mCheckCheckLabel1.Opacity = 0;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.Opacity = 0;
                    }
                    else
                    {
                        mCheckCheckLabel2.Opacity = 0;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.Opacity = 0;
                    }
                    else
                    {
                        mCheckCheckLabel3.Opacity = 0;
                    }
                    mCheckVerticalLine1.Opacity = 0;
                    mCheckVerticalLine2.Opacity = 0;
                    mStartButton.Opacity = 0;
                    mLogButton.Opacity = 0;
                    mCheckResultLabel.Opacity = 0;
                    mCheckTimeLabel.Opacity = 0;
                    mSelfCheckLabel.TranslationX = 0;
                    mCheckImage1.TranslationX = 0;
                    mCheckImage2.TranslationX = 0;
                    mCheckImage3.TranslationX = 0;
                    mCheckLabel1.TranslationX = 0;
                    mCheckLabel2.TranslationX = 0;
                    mCheckLabel3.TranslationX = 0;
                    if (isCheckResultOk1)
                    {
                        mCheckOKLabel1.TranslationX = 0;
                    }
                    else
                    {
                        mCheckCheckLabel1.TranslationX = 0;
                    }
                    if (isCheckResultOk2)
                    {
                        mCheckOKLabel2.TranslationX = 0;
                    }
                    else
                    {
                        mCheckCheckLabel2.TranslationX = 0;
                    }
                    if (isCheckResultOk3)
                    {
                        mCheckOKLabel3.TranslationX = 0;
                    }
                    else
                    {
                        mCheckCheckLabel3.TranslationX = 0;
                    }
                    mCheckVerticalLine1.TranslationX = 0;
                    mCheckVerticalLine2.TranslationX = 0;
                    mStartButton.TranslationX = 0;
                    mLogButton.TranslationX = 0;
                    mCheckResultLabel.TranslationX = 0;
                    mCheckTimeLabel.TranslationX = 0;
                    if (isCheckResultOk)
                    {
                        mSelfCheckOKView.Opacity = 0;
                        mSelfCheckOKView.TranslationX = 0;
                    }
                    else
                    {
                        mSelfCheckWarningView.Opacity = 0;
                        mSelfCheckWarningView.TranslationX = 0;
                    }

                    IsVisible = false;
                    isAnimating = true;
                }
                ));
            }

            void StartButton_Clicked(object aSender, EventArgs aArg)
            {
                // Taps are ignored while the panel is animating.
                if(isAnimating)
                {
                    return;
                }
                StartButtonClicked?.Invoke(this, aArg);
            }

            void CheckLabel1_Clicked(object aSender, EventArgs aArg)
            {
                if (isAnimating)
                {
                    return;
                }
                CheckLabel1Clicked?.Invoke(this, aArg);
            }

            void CheckLabel2_Clicked(object aSender, EventArgs aArg)
            {
                if (isAnimating)
                {
                    return;
                }
                // Routes to the A or B battery event according to the last battery-type entry in
                // the applied log.
                if (isCheckButton2A)
                {
                    CheckLabel2AClicked?.Invoke(this, aArg);
                }
                else
                {
                    CheckLabel2BClicked?.Invoke(this, aArg);
                }
            }

            void CheckLabel3_Clicked(object aSender, EventArgs aArg)
            {
                if (isAnimating)
                {
                    return;
                }
                // Routes to the A or B magnetic event in the same way.
                if (isCheckButton3A)
                {
                    CheckLabel3AClicked?.Invoke(this, aArg);
                }
                else
                {
                    CheckLabel3BClicked?.Invoke(this, aArg);
                }
            }

            void LogLabel_Clicked(object aSender, EventArgs aArg)
            {
                if (isAnimating)
                {
                    return;
                }
                LogLabelClicked?.Invoke(this, aArg);
            }
        }
    }
}
