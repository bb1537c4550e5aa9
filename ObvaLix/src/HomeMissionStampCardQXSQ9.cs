/*
 * Drives a home-page card that shows the current watch's last mission stamp on a world map image,
 * with a target marker, labels and buttons for the point detail, all points and a usage
 * walkthrough. The card reads the stamp from the GravityMaster singleton and picks a display mode
 * (no data, before connect, after connect) and a hemisphere. LayoutContentsImpl then places the
 * watch, the base strip, the north or south view and two side-by-side copies of the map so the
 * stamp lands under the target mark. On appearing, OnAppearingStarted refreshes state and layout,
 * and PlayPointerLabel and PlayPointerLabelAnimationIfReady build the 1700 ms reveal animation
 * behind several gates; OnTransitionAnimationFinished, OnAnimationAborted and OnGeocodingResult
 * retry it. A stamp with unknown points prompts the user and may request UnknownDatafix, whose
 * result comes back through the OnGeocodingResult event, so boolean fields carry state between
 * these callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Forms;
using AdobeAnalytics;
using DORDARIO_Lib;
using DordarioEventLogger;
using SyvoVik.GravityMaster;
using SyvoVik.GravityMaster.Native;
using DORDARIO_Lib.Native;
using BraroVex;
using ObvaLix.Resx;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
    /// <summary>
    /// A card shown inside the home page's card navigation. It owns seven views, registered in
    /// Elements in a fixed order (two maps, base view, north view, south view, all-points button,
    /// usage button). It subscribes to the owner's connection event and the views' click events,
    /// and detaches from both in DisposeItem.
    /// </summary>
    internal class HomeMissionStampCardQXSQ9 : CardItem
    {
        #region Constants

        /// <summary>
        /// Display mode derived from the stamp and the watch: NoData when the stamp is not Valid,
        /// PostConnect when the watch is a ConnectingWatch, PreConnect otherwise. The same
        /// three-way rule is repeated in OnAppearingStarted, PlayPointerLabel and
        /// OnGeocodingResult.
        /// </summary>
        private enum DisplayMode
        {
            NoData,
            PreConnect,
            PostConnect,
        }

        /// <summary>
        /// Fixed culture so the stamp date formats the same way whatever the device locale is.
        /// </summary>
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Projection built with the same 1050 by 582 size as the map images, so the point it
        /// returns for a latitude and longitude is a pixel offset inside one map image.
        /// </summary>
        private readonly GallPetersProjectionQXSQ9 mProjection = new GallPetersProjectionQXSQ9(1050, 582);
        #endregion Constants

        #region Properties
        #endregion Properties

        #region Fields
        /// <summary>
        /// Owning page. It starts and aborts named animations, shows overlays and alerts, and
        /// controls user interaction.
        /// </summary>
        private readonly GarrezoAppPage mOwner;
        /// <summary>
        /// Supplies the current watch. It is the same object as mOwner, and GetWatch is called
        /// again each time it is needed, so the watch type can change between calls.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// True on 16:9 screens. It selects the larger of each pair of vertical offsets in the
        /// layout code, for example 182 instead of 163.
        /// </summary>
        private readonly bool mOblong;

        /// <summary>
        /// Gate for InvokeIsDisplayedIfNecessary and for the end of OnGeocodingResult.
        /// OnDisappearingFinished sets it true, and PlayPointerLabel sets it back to true on entry.
        /// </summary>
        private bool mIsCalledIsDisplayed = true;
        /// <summary>
        /// True while no UnknownDatafix request is outstanding. It is cleared when the request is
        /// sent and set again on a geocoding result, on the user's refusal and on disappearing.
        /// While it is false, OnAppearingStarted keeps the old stamp and PlayPointerLabel does
        /// nothing.
        /// </summary>
        private bool mIsCalledUnknownDatafix = true;
        private DisplayMode mDisplayMode;
        /// <summary>
        /// Set once InitContent has built the views and cleared in DisposeItem. Layout and
        /// visibility updates touch the views only while it is true.
        /// </summary>
        private bool mIsMadePart;
        private readonly GravityMaster mModel = GravityMaster.Instance;
        /// <summary>
        /// Stamp currently laid out. Its latitude sign chooses the hemisphere, and its position
        /// feeds the map projection.
        /// </summary>
        private MissionStamp mMissionStamp;
        /// <summary>
        /// Set when the stamp or display mode changed and a new layout is needed; any
        /// LayoutContents call clears it.
        /// </summary>
        private bool mIsNeedRelayout;
        /// <summary>
        /// Gate for PlayPointerLabelAnimationIfReady. OnAppearingStarted clears it, and it becomes
        /// true only after PlayPointerLabel or OnGeocodingResult has refreshed the views.
        /// </summary>
        private bool mIsLocationResolved;
        /// <summary>
        /// Name returned by StartAnimation for the running reveal animation. While it is non-null
        /// no second reveal starts, and it is cleared by the finish callback or by
        /// OnAnimationAborted.
        /// </summary>
        private string mPointerLabelAnimName;
        /// <summary>
        /// Set when the reveal animation was aborted, so ResumePointerLabelAnimationIfNecessary
        /// knows to replay it; cleared when the reveal gate next passes.
        /// </summary>
        private bool mIsPointerLabelAnimAborted;
        /// <summary>
        /// True during a card swipe (appearing without a page transition) until the transition or
        /// the appearing finishes. It blocks the reveal animation meanwhile.
        /// </summary>
        private bool mIsTransitionAnimRunning;
        /// <summary>
        /// Set by the first frame of AddMapClippingAnimation once the maps are placed, so
        /// AddWatchAndMapAnimations does not place them again; cleared after the map move completes
        /// or is aborted.
        /// </summary>
        private bool mIsMapAnimationPrepared;
        private readonly LocationManager mLocationManager = LocationManager.Instance;
        /// <summary>
        /// Limits the analytics state call in OnAppearingFinished to the first appearance of this
        /// card instance.
        /// </summary>
        private bool mIsFirstVisit = true;
        /// <summary>
        /// True when the location manager reports CountryCode.CN. Then the maps stay hidden or at
        /// zero opacity, and the target and guide animations are skipped.
        /// </summary>
        private bool mIsChina;
        /// <summary>
        /// Consent overlay, shown once per watch identifier from PlayPointerLabelAnimationIfReady.
        /// </summary>
        private TimeStampAlertOverlay mTimeStampAlert;
        /// <summary>
        /// Loading overlay shown while an UnknownDatafix request is pending; OnGeocodingResult
        /// hides it.
        /// </summary>
        private LoadingOverlay mLoadingOverlay;
        // [Arrange views]
        private DordarioAnimatableImage mMapView;
        /// <summary>
        /// Second copy of the map, placed one map width (1050) left or right of mMapView so the
        /// screen stays covered whichever way the first copy is shifted.
        /// </summary>
        private DordarioAnimatableImage mMapView2;
        private HomeMissionBaseViewQXSQ9 mBaseView;
        private HomeMissionNorthViewQXSQ9 mNorthView;
        private HomeMissionSouthViewQXSQ9 mSouthView;
        private HomeMissionPointButtonQXSQ9 mAllPoint;
        private HomeMissionUsageButton mUsageButton;

        /// <summary>
        /// Latitude 0 counts as northern. Invalid stamps have their coordinates zeroed by
        /// RetrieveMissionStamp, so they use the north layout.
        /// </summary>
        private bool IsSouthernHemisphere
        {
            get
            {
                return mMissionStamp.Latitude < 0;
            }
        }

        /// <summary>
        /// Compares the stamp saved for this watch with the one on screen through the local Equals,
        /// which looks only at validity and coordinates. Once the map move finishes,
        /// SaveLastMissionStamp stores the current stamp, so this becomes false.
        /// </summary>
        internal bool IsLastPointChanged
        {
            get
            {
                MissionStamp point = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
                return !Equals(ref point, ref mMissionStamp);
            }
        }

        /// <summary>
        /// Last size passed to LayoutContentsImpl. OnAppearingStarted reuses it to relayout before
        /// a new size arrives, and the consent overlay uses it as its size.
        /// </summary>
        double mWidth = 0.0;
        double mHeight = 0.0;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Owner is stored both as page and as watch provider. The views are created before
        /// mIsMadePart is set, so any layout pass up to then skips LayoutContentsImpl.
        /// </summary>
        public HomeMissionStampCardQXSQ9(HomePage aOwner)
        {
            TabTitle = AppResources.flight_log_a;
            mOwner = aOwner;
            mWatchProvider = aOwner;
            // Detached again in DisposeItem through a cast of mOwner back to HomePage.
            aOwner.OnConnectionStateChanged += AOwner_OnConnectionStateChanged;
            mOblong = App.ScreenType == App.AppScreenType.ScreenType16_9;

            // Card animation durations in milliseconds, set through base class properties.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1;
            PageHideAnimDuration = 300;

            // [Create an view instance]
            InitContent();
            mIsMadePart = true;
        }
        #endregion Constructors

        #region Methods
        #region ShowCardの処理

        /// <summary>
        /// Starts each appearance. It refreshes the country flag and view layouts, resets the
        /// reveal gates, re-subscribes to geocoding results and, on a page transition, reloads the
        /// stamp and relays out if anything changed. It then tries to start the reveal through
        /// InvokeIsDisplayedIfNecessary and, when no watch is connected, shows an unknown battery
        /// level.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeMissionStampCardQXSQ9.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // The country code decides the layouts of the views and whether the maps are shown, so
            // it is read again on every appearance.
            mIsChina = (mLocationManager.GetCountryCode() == CountryCode.CN);
            mSouthView.UpdateLayout(mIsChina);
            mNorthView.UpdateLayout(mIsChina);
            mAllPoint.UpdateLayout(AppResources.all_point, true);
            mBaseView.UpdateLayout(mIsChina);

            // Lays out with the cached size, because later steps read element bounds such as the
            // base view's size.
            LayoutContentsImpl(mWidth, mHeight);
            if (!isPageTransition)
            {
                SwipeAnimDuration = 600;
            }
            // Clears the reveal gates, so the reveal runs only after PlayPointerLabel or a
            // geocoding result has marked the location as resolved.
            mIsLocationResolved = false;
            mPointerLabelAnimName = null;
            // Removing before adding keeps a single subscription when the card appears again
            // without having disappeared.
            mModel.OnGeocodingResult -= OnGeocodingResult;
            mModel.OnGeocodingResult += OnGeocodingResult;
            SetPointerLabelAnimationState(false);
            mIsNeedRelayout = false;

            // A swipe to this card (no page transition) marks the transition as running;
            // OnTransitionAnimationFinished or OnAppearingFinished clears it.
            mIsTransitionAnimRunning = !isPageTransition;

            // A post-connect layout whose watch is no longer connected is stale, so the full
            // refresh branch runs even on a swipe.
            if (mDisplayMode == DisplayMode.PostConnect && !(mWatchProvider.GetWatch() is ConnectingWatch))
            {
                isPageTransition = true; // Refresh all
            }

            // Maps start invisible; the reveal or watch-and-map animations fade them in.
            mMapView.Opacity = 0;
            mMapView2.Opacity = 0;

            // On a swipe the stamp is not reloaded here; any pending fix state is dropped so
            // PlayPointerLabel can run.
            if (!isPageTransition)
            {
                mIsCalledUnknownDatafix = true;
            }
            else
            {
                // first open
                MissionStamp missionstamp;
                // Hemisphere of the old stamp, captured before mMissionStamp may be replaced, so a
                // flip between north and south forces a relayout.
                bool isSouthern = IsSouthernHemisphere;

                RetrieveMissionStamp(out missionstamp);
                var oldMode = mDisplayMode;
                if (!missionstamp.Valid)
                {
                    mDisplayMode = DisplayMode.NoData;
                }
                else
                {
                    IWatch watch = mWatchProvider.GetWatch();
                    if (watch is ConnectingWatch)
                    {
                        mDisplayMode = DisplayMode.PostConnect;
                    }
                    else
                    {
                        mDisplayMode = DisplayMode.PreConnect;
                    }
                }
                // An invalid stamp, or one with no unknown points, needs no fix, so any pending
                // fix state is dropped and the new stamp is accepted.
                if (!missionstamp.Valid || missionstamp.UnknownCount <= 0)
                {
                    mIsCalledUnknownDatafix = true;
                }
                // While a fix request is pending the old stamp stays on screen; the geocoding
                // result replaces it later.
                if (mIsCalledUnknownDatafix)
                {
                    mIsNeedRelayout = !Equals(ref missionstamp, ref mMissionStamp);
                    mMissionStamp = missionstamp;
                }
                // Relayout runs when the stamp moved, the mode changed or the hemisphere flipped.
                // For example, a stamp going from latitude 35 to -10 flips from the north view to
                // the south view.
                if (mIsNeedRelayout || oldMode != mDisplayMode || isSouthern != IsSouthernHemisphere)
                {
                    CardNavigation.LayoutContents(this);
                    UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);
                }
            }
            InvokeIsDisplayedIfNecessary();
            CardNavigation.IsClippedToBounds = true;

            // The base view background is expanded to its full laid-out size at once, and the
            // watch face is switched to the mission stamp menu with full fade.
            if (isPageTransition)
            {
                var tmpRect = FindElement(mBaseView).Bounds;
                var rect = new Rectangle(0, 0, tmpRect.Width, tmpRect.Height);
                AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, rect);
                CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, 1);
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }

            // With no connected watch there is no battery reading, so the watch view shows an
            // unknown level.
            IWatch watchHS = mWatchProvider.GetWatch();
            if (!(watchHS is ConnectingWatch)) {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);
            }
        }

        /// <summary>
        /// After the first appearance, reports the analytics state once, unless the last connection
        /// was a fake one. For a connected watch it attaches a battery percentage string, for
        /// example Medium maps to "60" and any level not listed maps to "0". It also clears the
        /// transition flag.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeMissionStampCardQXSQ9.OnAppearingFinished()");
            base.OnAppearingFinished();
            if (mIsFirstVisit && KindOfConnection.FakeConnection != App.Model.LastKindOfConnection)
            {
                var mobileAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                // Remains null when no watch is connected, so the state is tracked without context
                // data.
                Dictionary<string, string> contextData = null;
                if (mWatchProvider.GetWatch() is ConnectingWatch)
                {
                    contextData = new Dictionary<string, string>();
                    var statusBatteryLevel = ((ConnectingWatch)mWatchProvider.GetWatch()).BatteryLevel;
                    string batteryLevel = "100";
                    switch (statusBatteryLevel)
                    {
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.Full:
                            batteryLevel = "100";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.High:
                            batteryLevel = "80";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.Medium:
                            batteryLevel = "60";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.Low:
                            batteryLevel = "40";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.VeryLow:
                            batteryLevel = "20";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.Bleed:
                            batteryLevel = "15";
                            break;
                        case DORDARIO_Lib.WatchConstants.BatteryLevel.Danger:
                            batteryLevel = "10";
                            break;
                        default:
                            batteryLevel = "0";
                            break;
                    }
                    contextData.Add("battery_info", batteryLevel);
                }

                mobileAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.HomeMissionStamp, contextData);
                mIsFirstVisit = false;
            }
            mIsTransitionAnimRunning = false;
        }

        /// <summary>
        /// Running the appearing transition's finish path clears mIsTransitionAnimRunning and tries
        /// the reveal animation again after a disconnect.
        /// </summary>
        private void AOwner_OnConnectionStateChanged(bool isConnected)
        {
            if (isConnected == false)
            {
                // Fake再生中に切断したとき用
                OnTransitionAnimationFinished(true);
            }
        }
        #endregion ShowCardの処理

        /// <summary>
        /// Runs only while mIsCalledIsDisplayed is true. It stops the active hemisphere's target
        /// animation before PlayPointerLabel restarts the reveal sequence.
        /// </summary>
        private void InvokeIsDisplayedIfNecessary()
        {
            if (mIsCalledIsDisplayed)
            {
                HomeMissionTargetButtonQXSQ9 targetMark;
                if (IsSouthernHemisphere)
                {
                    targetMark = mSouthView.TargetMark;
                }
                else
                {
                    targetMark = mNorthView.TargetMark;
                }
                if (targetMark != null)
                {
                    targetMark.StopTargetAnimation();
                }
                // Cleared before the call; PlayPointerLabel sets it back to true on entry, so it
                // is true again once this returns.
                mIsCalledIsDisplayed = false;
                PlayPointerLabel();
            }
        }

        /// <summary>
        /// Replays the reveal only when the previous one was aborted, through the same gates as a
        /// first play.
        /// </summary>
        internal void ResumePointerLabelAnimationIfNecessary()
        {
            if (mIsPointerLabelAnimAborted)
            {
                PlayPointerLabelAnimationIfReady(false);
            }
        }

        /// <summary>
        /// Loads the latest stamp for the current watch's identifier from GravityMaster. When the
        /// singleton is missing, or the stamp is not Valid, the result has UnknownCount 0,
        /// coordinates (0, 0) and the current UTC time, so later code can project and compare it
        /// without special cases.
        /// </summary>
        private void RetrieveMissionStamp(out MissionStamp aLastPoint)
        {
            GravityMaster gravitymaster = GravityMaster.Instance;
            // Each field of the out parameter is set before returning, because an out struct must
            // be fully assigned on every path.
            if (gravitymaster == null)
            {
                aLastPoint.Valid = false;
                aLastPoint.UnknownCount = 0;
                aLastPoint.Latitude = 0;
                aLastPoint.Longitude = 0;
                aLastPoint.DateTime = System.DateTime.UtcNow;
                return;
            }

            aLastPoint = GravityMaster.Instance.SendHomeMenuData(mWatchProvider.GetWatch().Identifier);
            var valid = aLastPoint.Valid;
            var latitude = aLastPoint.Latitude;
            var longitude = aLastPoint.Longitude;
            string datetime = aLastPoint.DateTime.ToString("yyyy-MM-dd HH:mm:ss", CULTUREINFO_US);
            int unknown = aLastPoint.UnknownCount;
            if (!aLastPoint.Valid)
            {
                aLastPoint.UnknownCount = 0;
                aLastPoint.Latitude = 0;
                aLastPoint.Longitude = 0;
                aLastPoint.DateTime = System.DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Stops the target animation of the view in use for the current hemisphere, and resets the
        /// swipe duration when leaving without a page transition.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            base.OnDisappearingStarted(isPageTransition);
            HomeMissionTargetButtonQXSQ9 targetMark;
            if (IsSouthernHemisphere)
            {
                targetMark = mSouthView.TargetMark;
            }
            else
            {
                targetMark = mNorthView.TargetMark;
            }
            if (targetMark != null)
            {
                targetMark.StopTargetAnimation();
            }

            if (!isPageTransition)
            {
                if (CardNavigation.CurrentCard is HomeGuideCardQXSQ9)
                {
                    SwipeAnimDuration = 600;
                }
                else
                {
                    SwipeAnimDuration = 600;
                }
            }
        }
        /// <summary>
        /// Restores full opacity on every element view so the next transition starts from a known
        /// state. It also drops the overlay reference, stops listening for geocoding results and
        /// reopens both gates for the next appearance.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            foreach (var item in Elements)
            {
                if (item.View != null)
                {
                    item.View.Opacity = 1;
                }
            }
            mLoadingOverlay = null;
            mModel.OnGeocodingResult -= OnGeocodingResult;
            mIsCalledIsDisplayed = true;
            mIsCalledUnknownDatafix = true;
        }

        /// <summary>
        /// On a page transition the base class handles visibility. On a swipe, every view is
        /// hidden, or every view except the two maps is shown; map visibility is left to the layout
        /// and animations, which consult mIsChina.
        /// </summary>
        public override void SetElementVisibilities(bool isVisible, bool isPageTransition = false)
        {
            if (isPageTransition)
            {
                base.SetElementVisibilities(isVisible, isPageTransition);
            }
            else
            {
                foreach (var item in Elements)
                {
                    if (isVisible)
                    {
                        DordarioAnimatableImage casioAnimatableImage = item.View as DordarioAnimatableImage;
                        if (casioAnimatableImage != null)
                        {
                            // Maps are skipped so a swipe does not show them where the country
                            // flag keeps them hidden.
                            if (casioAnimatableImage == mMapView || casioAnimatableImage == mMapView2)
                            {
                                continue;
                            }
                        }
                        item.View.IsVisible = true;
                    }
                    else
                    {
                        item.View.IsVisible = false;
                    }
                }
                // Showing the card by swipe also tries to start the reveal.
                if (isVisible)
                {
                    InvokeIsDisplayedIfNecessary();
                }
            }
        }

        /// <summary>
        /// Detaches event handlers and drops the view references. mIsMadePart is cleared so no
        /// later layout or visibility update touches the nulled views.
        /// </summary>
        protected override void DisposeItem()
        {
            HomePage homepage = mOwner as HomePage;
            if (homepage != null)
            {
                homepage.OnConnectionStateChanged -= AOwner_OnConnectionStateChanged;
            }
            mMapView = null;
            mMapView2 = null;
            mBaseView = null;
            mNorthView.Clicked -= LastPointButton_Clicked;
            mNorthView = null;
            mSouthView.Clicked -= LastPointButton_Clicked;
            mSouthView = null;
            mAllPoint.Clicked -= AlllPointButton_Clicked;
            mAllPoint = null;
            mUsageButton.Clicked -= UsageButton_Clicked;
            mUsageButton = null;
            mIsMadePart = false;
            base.DisposeItem();
        }

        /// <summary>
        /// Builds the views in the order that sets their stacking in Elements. The two maps and the
        /// base view are registered behind the watch; the north and south views and the two buttons
        /// are in front of it. Both hemisphere views share one click handler.
        /// </summary>
        private void InitContent()
        {
            DordarioTheme theme = App.Model.AppTheme();
            mMapView = new DordarioAnimatableImage(1050, 582)
            {
                Source = "qx_sb1_ms_map"
            };
            // Both map copies load the same image at the projection's 1050 by 582 size.
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mMapView });
            mMapView2 = new DordarioAnimatableImage(1050, 582)
            {
                Source = "qx_sb1_ms_map"
            };
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mMapView2 });

            DordarioNavigationPage navigation = App.Model.Navigation;
            // Does not take input, so touches pass through to what lies beneath.
            mBaseView = new HomeMissionBaseViewQXSQ9()
            {
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mBaseView });
            mNorthView = new HomeMissionNorthViewQXSQ9();
            mNorthView.Clicked += LastPointButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mNorthView });
            mSouthView = new HomeMissionSouthViewQXSQ9();
            mSouthView.Clicked += LastPointButton_Clicked; ;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mSouthView });
            mAllPoint = new HomeMissionPointButtonQXSQ9
            {
                AutomationId = "ATButton_AllPoints"
            };
            mAllPoint.Clicked += AlllPointButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mAllPoint });

            mUsageButton = new HomeMissionUsageButton
            {
                AutomationId = "ATButton_WalkThrough",
                Text = AppResources.usage_of_the_flight_log,
            };
            mUsageButton.Clicked += UsageButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mUsageButton });
        }

        /// <summary>
        /// Base layout runs first, then the card's own positions once the views exist. Any pending
        /// relayout request is satisfied afterwards.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            if (mIsMadePart)
            {
                LayoutContentsImpl(parentWidth, parentHeight);
            }
            mIsNeedRelayout = false;
        }

        // [Arrange views]
        private void LayoutContentsImpl(double parentWidth, double parentHeight)
        {
            // Places every view for the current mode and hemisphere. The stamp's projected point
            // lines up with the target mark so the map appears centred on the stamp, and a second
            // map copy fills the gap beside it. It also sets WatchBounds, which the watch move
            // animations use as their destination.
            mWidth = parentWidth;
            mHeight = parentHeight;
            Log.Debug("", "HomeMissionStampCardQXSQ9.LayoutContentsImpl({0}, {1}) : mDisplayMode = {2}", parentWidth, parentHeight, mDisplayMode);
            double halfWidth = parentWidth / 2;
            double halfHeight = parentHeight / 2;
            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // Pixel position of the stamp on a 1050 by 582 map image. It is subtracted from the
            // target's screen position to offset the map.
            var point = mProjection.Project(mMissionStamp.Latitude, mMissionStamp.Longitude);
            // All-points button: centred horizontally, with its bottom area reserved. For example,
            // with parentHeight 600, a non-oblong screen and OffsetBottom 0, tempY = 600 - 40 - 15
            // - 0 = 545.
            var tempX = (parentWidth - mAllPoint.WidthRequest) / 2;
            var tempY = parentHeight - 40 - (mOblong ? 30 : 15) - mAllPoint.OffsetBottom;

            FindElement(mAllPoint).Bounds = new Rectangle(
                    tempX,
                    tempY,
                    mAllPoint.WidthRequest,
                    mAllPoint.HeightRequest);

            // Set Watch Position
            switch (mDisplayMode)
            {
                case DisplayMode.NoData:
                    {
                        // No data: the watch sits near the top, at 33% of the width, with the base
                        // strip 30 below the watch's centre line and starting at half the width.
                        var mapBase = mOblong ? (200) : (169);
                        var baseX = parentWidth / 2;
                        var baseY = mapBase + 30;
                        FindElement(mBaseView).Bounds = new Rectangle(baseX, baseY, halfWidth, 60);

                        var watchX = parentWidth * 0.33 - watchWidth / 2;
                        var watchY = mapBase - watchHeight / 2;
                        WatchBounds = new Rectangle(watchX, watchY, watchWidth, watchHeight);
                        var buttonX = 15;
                        // Usage button is inset 15 on each side and sits above the all-points
                        // button, 25 or 50 higher depending on the screen.
                        var buttonY = tempY - (mOblong ? 50 : 25) - mUsageButton.HeightRequest;
                        var buttonWidth = parentWidth - buttonX * 2;
                        FindElement(mUsageButton).Bounds = new Rectangle(
                                buttonX,
                                buttonY,
                                buttonWidth,
                                mUsageButton.HeightRequest);
                        // The map is centred horizontally on where the south view's target would
                        // be (525 is half the map width), and vertically on the south target row,
                        // even though the south view is hidden in this mode.
                        var tmpX = (parentWidth - mSouthView.WidthRequest) / 2 + mSouthView.TargetOffsetX - 525;
                        var tmpY = parentHeight - (mOblong ? 180 : 157) - point.Y;

                        FindElement(mMapView).Bounds = new Rectangle(
                                tmpX,
                                tmpY,
                                1050,
                                582);
                        mMapView2.IsVisible = !mIsChina;
                    }
                    break;
                default:
                    {
                        // South layout: the watch sits near the top and the south view near the
                        // bottom, with the map shifted so the stamp sits under the south target.
                        if (IsSouthernHemisphere)
                        {
                            var mapBase = mOblong ? (200) : (169);
                            var baseX = parentWidth / 2;
                            var baseY = mapBase + 30;
                            FindElement(mBaseView).Bounds = new Rectangle(baseX, baseY, halfWidth, 60);

                            var watchX = parentWidth * 0.33 - watchWidth / 2;
                            var watchY = mapBase - watchHeight / 2;
                            WatchBounds = new Rectangle(watchX, watchY, watchWidth, watchHeight);

                            // The target row is 157 or 180 above the bottom. TargetOffsetY moves
                            // the view up so its target lands on that row.
                            var southX = (parentWidth - mSouthView.WidthRequest) / 2;
                            var southY = parentHeight - (mOblong ? 180 : 157) - mSouthView.TargetOffsetY;
                            FindElement(mSouthView).Bounds = new Rectangle(
                                southX,
                                southY,
                                mSouthView.WidthRequest,
                                mSouthView.HeightRequest);

                            // Example: if southX + TargetOffsetX = 150 and point.X = 100, then
                            // tmpX = 50 and the map spans 50 to 1100 on screen with the stamp at
                            // 150.
                            var tmpX = southX + mSouthView.TargetOffsetX - point.X;
                            var tmpY = parentHeight - (mOblong ? 180 : 157) - point.Y;
                            FindElement(mMapView).Bounds = new Rectangle(
                                    tmpX,
                                    tmpY,
                                    1050,
                                    582);
                            // The second copy goes on the side of the map that is not covered. In
                            // the example point.X 100 < 150, so it goes at -1000, spanning -1000
                            // to 50.
                            if (point.X < southX + mSouthView.TargetOffsetX)
                            {
                                FindElement(mMapView2).Bounds = new Rectangle(
                                        tmpX - 1050,
                                        tmpY,
                                        1050,
                                        582);
                                mMapView2.IsVisible = !mIsChina;
                            }
                            else
                            {
                                FindElement(mMapView2).Bounds = new Rectangle(
                                        tmpX + 1050,
                                        tmpY,
                                        1050,
                                        582);
                                mMapView2.IsVisible = !mIsChina;
                            }
                        }
                        else
                        {
                            // North layout mirrors the south one: the watch and base strip sit
                            // near the bottom, and the north view and map target row sit near the
                            // top (163 or 182 down).
                            var mapBase = mOblong ? (250) : (202);
                            var baseX = parentWidth / 2;
                            var baseY = parentHeight - mapBase + 30;
                            FindElement(mBaseView).Bounds = new Rectangle(baseX, baseY, halfWidth, 60);

                            var watchX = parentWidth * 0.33 - watchWidth / 2;
                            var watchY = parentHeight - mapBase - watchHeight / 2;
                            WatchBounds = new Rectangle(watchX, watchY, watchWidth, watchHeight);

                            var northX = ((parentWidth - mNorthView.WidthRequest) / 2);
                            var northY = (mOblong ? 182 : 163) - mNorthView.TargetOffsetY;
                            FindElement(mNorthView).Bounds = new Rectangle(
                                    northX,
                                    northY,
                                    mNorthView.WidthRequest,
                                    mNorthView.HeightRequest);

                            var tmpX = northX + mNorthView.TargetOffsetX - point.X;
                            var tmpY = (mOblong ? 182 : 163) - point.Y;
                            FindElement(mMapView).Bounds = new Rectangle(
                                    tmpX,
                                    tmpY,
                                    1050,
                                    582);
                            // Same wrap rule as the south case, measured against the north
                            // target's X.
                            if (point.X < northX + mNorthView.TargetOffsetX)
                            {
                                FindElement(mMapView2).Bounds = new Rectangle(
                                        tmpX - 1050,
                                        tmpY,
                                        1050,
                                        582);
                                mMapView2.IsVisible = !mIsChina;
                            }
                            else
                            {
                                FindElement(mMapView2).Bounds = new Rectangle(
                                        tmpX + 1050,
                                        tmpY,
                                        1050,
                                        582);
                                mMapView2.IsVisible = !mIsChina;
                            }
                        }
                    }
                    break;
            }

            var watchView = CardNavigation.WatchView;
            Log.Debug("", "HomeMissionStampCardQXSQ9.LayoutContentsImpl(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
        }

        /// <summary>
        /// Sets which views show for the mode and fills the visible hemisphere view with the
        /// stamp's time and position. Buttons are left at zero opacity so the reveal animation can
        /// fade them in.
        /// </summary>
        private void UpdateViewVisibilities(DisplayMode aDisplayMode, ref MissionStamp aMissionStamp)
        {
            CityTimeInfo time = HTCityTimeInfo();
            // The watch's city time zone offset, in minutes, is added to the stamp time; without
            // city time info the offset is 0.
            int timeZone = time == null ? 0 : time.TimeZone;

            if (mIsMadePart)
            {
                switch (aDisplayMode)
                {
                    case DisplayMode.NoData:
                        {
                            // With no data, only the usage and all-points buttons are shown; both
                            // hemisphere views are hidden.
                            mUsageButton.Opacity = 0;
                            mUsageButton.IsVisible = true;
                            mAllPoint.Opacity = 0;
                            mAllPoint.IsVisible = true;
                            mNorthView.IsVisible = false;
                            mSouthView.IsVisible = false;
                        }
                        break;
                    default:
                        {
                            mAllPoint.Opacity = 0;
                            mAllPoint.IsVisible = true;
                            mUsageButton.Opacity = 0;
                            // With data, the usage button is hidden.
                            mUsageButton.IsVisible = false;
                            System.DateTime missionDT;
                            // AddMinutes throws when the result falls outside the DateTime range.
                            // For example, DateTime.MinValue plus -300 minutes fails, and the
                            // fallback adds one day first, giving 19:00 on the first day.
                            try
                            {
                                missionDT = aMissionStamp.DateTime.AddMinutes(timeZone);
                            }
                            catch (Exception)
                            {
                                missionDT = aMissionStamp.DateTime.AddDays(1).AddMinutes(timeZone);
                            }
                            // Only the view for the stamp's hemisphere gets the data and becomes
                            // visible, made transparent for the animation; the other is hidden.
                            if (IsSouthernHemisphere)
                            {
                                mSouthView.Timestamp = missionDT;
                                mSouthView.Latitude = aMissionStamp.Latitude;
                                mSouthView.Longitude = aMissionStamp.Longitude;
                                mSouthView.SetOpacityForAnimation(0);
                                mSouthView.IsVisible = true;
                                mNorthView.IsVisible = false;
                            }
                            else
                            {
                                mNorthView.Timestamp = missionDT;
                                mNorthView.Latitude = aMissionStamp.Latitude;
                                mNorthView.Longitude = aMissionStamp.Longitude;
                                mNorthView.SetOpacityForAnimation(0);
                                mNorthView.IsVisible = true;
                                mSouthView.IsVisible = false;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// false puts the active hemisphere's views, the base view and the buttons into the
        /// reveal's start state: zero opacity, no translation and a 10-wide base background. true
        /// snaps them to the reveal's end state, with the target and labels only when there is
        /// data.
        /// </summary>
        private void SetPointerLabelAnimationState(bool finished)
        {

            if (!finished)
            {
                AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, new Rectangle(0, 0, 10, 60));
                mBaseView.SetOpacityForAnimation(0);
                HomeMissionTargetButtonQXSQ9 targetMark;
                if (IsSouthernHemisphere)
                {
                    targetMark = mSouthView.TargetMark;
                }
                else
                {
                    targetMark = mNorthView.TargetMark;
                }
                targetMark.Opacity = 0;
                targetMark.Rotation = 0;

                DordarioAnimatableImage guideImage;
                if (IsSouthernHemisphere)
                {
                    guideImage = mSouthView.GuideImage;
                }
                else
                {
                    guideImage = mNorthView.GuideImage;
                }
                guideImage.Opacity = 0;

                View lastPointBtn;
                if (IsSouthernHemisphere)
                {
                    lastPointBtn = mSouthView.PointButton;
                }
                else
                {
                    lastPointBtn = mNorthView.PointButton;
                }
                lastPointBtn.Opacity = 0;
                lastPointBtn.TranslationX = 0;

                if (IsSouthernHemisphere)
                {
                    mSouthView.LabelTranslationX = 0;
                    mSouthView.LabelOpacity = 0;
                }
                else
                {
                    mNorthView.LabelTranslationX = 0;
                    mNorthView.LabelOpacity = 0;
                }

                mAllPoint.Opacity = 0;
                mBaseView.BackgroundView.Opacity = 0;
                mBaseView.LabelOpacity = 0;

                mUsageButton.Opacity = 0;
            }
            else
            {
                if (mDisplayMode != DisplayMode.NoData)
                {
                    HomeMissionTargetButtonQXSQ9 targetMark;
                    if (IsSouthernHemisphere)
                    {
                        targetMark = mSouthView.TargetMark;
                    }
                    else
                    {
                        targetMark = mNorthView.TargetMark;
                    }
                    targetMark.Opacity = 1;
                    targetMark.Scale = 1;

                    var guideImage = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
                    // Guide image clip height differs by hemisphere: 44 in the south view and 73
                    // in the north view, with width 218 in both.
                    var content = IsSouthernHemisphere ? 44 : 73;
                    guideImage.Opacity = 1;
                    guideImage.ClippingRect = new Rectangle(0, 0, 218, content);

                    View lastPointBtn;
                    if (IsSouthernHemisphere)
                    {
                        lastPointBtn = mSouthView.PointButton;
                    }
                    else
                    {
                        lastPointBtn = mNorthView.PointButton;
                    }
                    lastPointBtn.TranslationX = 0;
                    lastPointBtn.Opacity = 1;

                    if (IsSouthernHemisphere)
                    {
                        mSouthView.LabelTranslationX = 0;
                        mSouthView.LabelOpacity = 1;
                    }
                    else
                    {
                        mNorthView.LabelTranslationX = 0;
                        mNorthView.LabelOpacity = 1;
                    }
                }

                mAllPoint.Opacity = 1;

                var baseBg = mBaseView.BackgroundView;
                // An empty rectangle is used as the layout bounds of the base background when it
                // is fully shown.
                var toRect = Rectangle.Zero;
                baseBg.Opacity = 1;
                AbsoluteLayout.SetLayoutBounds(baseBg, toRect);
                mBaseView.LabelOpacity = 1;
                if (mDisplayMode == DisplayMode.NoData)
                {
                    mUsageButton.Opacity = 1;
                }
            }

        }

        /// <summary>
        /// Adds to a caller-owned Animation, whose segments are fractions of duration in
        /// milliseconds. The first 10 ms places both map copies once for the saved last stamp.
        /// Unless mIsChina is set, a second segment from 300 to 1100 ms opens a vertical clip on
        /// the first map.
        /// </summary>
        internal void AddMapClippingAnimation(Animation animations, uint duration)
        {
            var pageW = mOwner.Navigation.ContentsArea.Width;
            var pageH = mOwner.Navigation.ContentsArea.Height;

            // The first map starts fully clipped and transparent, so it stays hidden until the
            // clip segment runs.
            mMapView.ClippingRect = Rectangle.Zero;
            mMapView.Opacity = 0;

            // Prepare map animation a little bit early.
            bool isMapPlaced = false;
            // The animation callback runs on every frame of the segment; the local flag makes the
            // placement happen only on the first frame.
            animations.Add(0, 10f / duration, new Animation(p =>
            {
                if (!isMapPlaced)
                {
                    isMapPlaced = true;
                    MissionStamp pointMs = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
                    var pos = mProjection.Project(pointMs.Latitude, pointMs.Longitude);
                    // Puts the stamp at three quarters of the page width. For example, with pageW
                    // 400 and pos.X 500, mapX = 200 - 500 + 100 = -200, and the stamp lands at
                    // 300.
                    var mapX = (pageW / 2) - pos.X + pageW / 4;
                    var mapY = FindElement(mMapView).Bounds.Y;

                    var imgR = new Rectangle(mapX, mapY, 1050, 582);
                    // When the stamp lies in the right half of the map image, the copy to its
                    // right is the second map. Otherwise the first map moves one width left and
                    // the second takes the computed spot. In the example 500 > 200, so the second
                    // map goes at 850.
                    if (pos.X > pageW / 2)
                    {
                        AbsoluteLayout.SetLayoutBounds(mMapView, imgR);
                        imgR = imgR.Offset(1050, 0);
                        AbsoluteLayout.SetLayoutBounds(mMapView2, imgR);
                    }
                    else
                    {
                        AbsoluteLayout.SetLayoutBounds(mMapView2, imgR);
                        imgR = imgR.Offset(-1050, 0);
                        AbsoluteLayout.SetLayoutBounds(mMapView, imgR);
                    }

                    mIsMapAnimationPrepared = true;
                }
            }));

            if (!mIsChina)
            {
                animations.Add(300f / duration, 1100f / duration, new Animation(h =>
                {
                    // The clip height grows from 10 to 582, centred vertically. At h = 10 the clip
                    // starts at y 286; at h = 582 it covers the whole image.
                    var r = new Rectangle(0, (582 - h) / 2, 1050, h);
                    mMapView.ClippingRect = r;
                    if (mMapView.Opacity <= 0)
                    {
                        mMapView.Opacity = 1;
                    }
                }, 10, 582, Easing.CubicInOut));
            }
        }

        /// <summary>
        /// Adds the watch move, the map placement and the map move to a caller-owned Animation,
        /// with times in milliseconds from start, divided by duration. A new watch slides to
        /// WatchBounds from 700 to 1700 ms; otherwise it is placed there at once and the maps are
        /// placed in the first frames. When the saved stamp differs from the current one, the maps
        /// slide from 700 to 2000 ms, then the current stamp is saved.
        /// </summary>
        internal void AddWatchAndMapAnimations(Animation animations, bool isNewWatch, double start, uint duration)
        {
            // Any timer-driven watch move is stopped first, so it does not fight the translations
            // set here.
            CardNavigation.StopWatchMoveAnimationTimer();

            var watchView = CardNavigation.WatchView;

            if (isNewWatch)
            {
                // Move watch.
                animations.Add((start + 700) / duration, (start + 1700) / duration, new Animation(p =>
                {
                    // Translation carries the watch from its laid-out spot to WatchBounds; the
                    // finish callback then makes the bounds real and zeroes the translation.
                    watchView.TranslationX = (WatchBounds.X - watchView.X) * p;
                    watchView.TranslationY = (WatchBounds.Y - watchView.Y) * p;
                }, 0, 1, Easing.CubicInOut, () =>
                {
                    AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
                    watchView.TranslationX = 0;
                    watchView.TranslationY = 0;
                }));
            }
            else
            {
                AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
            }

            // For a known watch the maps are placed in the first 10 ms after start and made
            // visible, unless AddMapClippingAnimation already placed them.
            if (!isNewWatch)
            {
                // Move translated map to the upper left corner immediately.
                bool mapMoved = false;
                animations.Add(0, (start + 10) / duration, new Animation(p =>
                {
                    if (!mapMoved)
                    {
                        mapMoved = true;
                        if (!mIsMapAnimationPrepared)
                        {
                            MissionStamp pointMs = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
                            var pos = mProjection.Project(pointMs.Latitude, pointMs.Longitude);
                            double pageW = mOwner.Navigation.ContentsArea.Width;
                            double pageH = mOwner.Navigation.ContentsArea.Height;

                            var mapX = (pageW / 2) - pos.X + pageW / 4;
                            // Vertical placement: keep the current Y when the stamp time is
                            // DateTime.MinValue or earlier, use the north target row for latitude
                            // above zero, and the south row otherwise.
                            var mapY =
                                pointMs.DateTime <= DateTime.MinValue ? FindElement(mMapView).Bounds.Y :
                                pointMs.Latitude > 0 ?
                                ((mOblong ? 182 : 163) - pos.Y) :
                                (pageH - (mOblong ? 180 : 157) - pos.Y);

                            var imgR = new Rectangle(mapX, mapY, 1050, 582);
                            if (pos.X > pageW / 2)
                            {
                                AbsoluteLayout.SetLayoutBounds(mMapView, imgR);
                                imgR = imgR.Offset(1050, 0);
                                AbsoluteLayout.SetLayoutBounds(mMapView2, imgR);
                            }
                            else
                            {
                                AbsoluteLayout.SetLayoutBounds(mMapView2, imgR);
                                imgR = imgR.Offset(-1050, 0);
                                AbsoluteLayout.SetLayoutBounds(mMapView, imgR);
                            }

                            mIsMapAnimationPrepared = true;
                        }
                        // The maps stay at zero opacity when mIsChina is set.
                        mMapView.Opacity = mIsChina ? 0 : 1;
                        mMapView2.Opacity = mIsChina ? 0 : 1;
                    }
                }));
            }

            // Checked when the animation is built, not when it runs. If the shown stamp equals the
            // saved one, the maps do not slide.
            if (IsLastPointChanged)
            {
                // Move map.
                bool isMapDeltaCalculated = false;
                double mapDx = 0;
                double mapDy = 0;
                animations.Add((start + 700) / duration, (start + 2000) / duration, new Animation(p =>
                {
                    var pageW = CardNavigation.Owner.Navigation.ContentsArea.Width;
                    if (!isMapDeltaCalculated)
                    {
                        isMapDeltaCalculated = true;
                        // The offset between the laid-out bounds and the maps' current position is
                        // computed once, on the first frame, after earlier segments may have
                        // placed the maps.
                        mapDx = FindElement(mMapView).Bounds.X - mMapView.X;
                        mapDy = FindElement(mMapView).Bounds.Y - mMapView.Y;
                        // A positive offset is turned into a leftward one by one map width, so the
                        // slide always moves left. For example, +200 becomes -850.
                        if (mapDx > 0)
                        {
                            mapDx -= 1050;
                        }
                        mMapView.Opacity = mIsChina ? 0 : 1;
                        mMapView2.Opacity = mIsChina ? 0 : 1;
                    }

                    var dx = mapDx * p;
                    var dy = mapDy * p;

                    mMapView2.TranslationX = dx;
                    mMapView2.TranslationY = dy;
                    // When the first map has slid far enough left to leave the screen, it jumps
                    // two widths right, ahead of the second copy. For example, with pageW 375 the
                    // threshold is -(375 + 337.5) = -712.5.
                    if (dx <= -(pageW + (1050 - pageW) / 2))
                    {
                        dx += 2100;
                    }
                    mMapView.TranslationX = dx;
                    mMapView.TranslationY = dy;
                }, 0, 1, Easing.CubicInOut, () =>
                {
                    // At the end the layout bounds become the laid-out ones and translations are
                    // cleared. Saving the stamp makes IsLastPointChanged false for later calls.
                    AbsoluteLayout.SetLayoutBounds(mMapView, FindElement(mMapView).Bounds);
                    mMapView.TranslationX = 0;
                    mMapView.TranslationY = 0;
                    AbsoluteLayout.SetLayoutBounds(mMapView2, FindElement(mMapView2).Bounds);
                    mMapView2.TranslationX = 0;
                    mMapView2.TranslationY = 0;
                    App.Model.SaveLastMissionStamp(mWatchProvider.GetWatch(), mMissionStamp);
                    mIsMapAnimationPrepared = false;
                }));
            }
        }

        /// <summary>
        /// Starts the 1700 ms reveal only when the page is not disappearing, the home page's
        /// appearing animation has finished, the location is resolved, no transition runs and no
        /// reveal is already running. A valid stamp with unknown points first asks the user. The
        /// once-per-watch consent overlay is shown in either branch.
        /// </summary>
        internal void PlayPointerLabelAnimationIfReady(bool connectingAnimation, bool verifyUnknownPoint = true)
        {
            if (mOwner.State == DordarioContentPage.PageState.Disappearing)
            {
                return;
            }
            // CardNavigation.Owner is expected to be a HomePage here.
            HomePage homepage = CardNavigation.Owner as HomePage;
            if (homepage.IsAppearingAnimationFinished && mIsLocationResolved
                && !mIsTransitionAnimRunning && mPointerLabelAnimName == null)
            {
                // verifyUnknownPoint is false on retries after the user's answer or a geocoding
                // result, so the question is asked once per round.
                if (verifyUnknownPoint && mMissionStamp.Valid && 0 < mMissionStamp.UnknownCount)
                {
                    // Unknown point found! Ask the user whether they want to see it or not...
                    mOwner.Navigation.IsUserInteractionEnable = false;
                    // The question runs on the main thread. Interaction stays off until then, and
                    // the page state is checked again before and after the dialog because it may
                    // disappear meanwhile.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        if (mOwner.State == DordarioContentPage.PageState.Disappearing)
                        {
                            return;
                        }
                        mOwner.Navigation.IsUserInteractionEnable = true;
                        string title;
                        // Three or more unknown points choose the other wording.
                        if (3 <= mMissionStamp.UnknownCount)
                        {
                            title = AppResources.there_is_an_unregistered_point_memory_a;
                        }
                        else
                        {
                            title = AppResources.there_is_an_unregistered_point_memory;
                        }

                        bool a = await mOwner.DisplayAlert(null,
                                title,
                                AppResources.yes, AppResources.no);
                        if (mOwner.State == DordarioContentPage.PageState.Disappearing)
                        {
                            return;
                        }
                        // Declining drops any pending fix state and replays the reveal without
                        // asking again.
                        if (!a)
                        {
                            // cancel
                            mIsCalledUnknownDatafix = true;
                            PlayPointerLabelAnimationIfReady(false, false);
                        }
                        else
                        {
                            // Accepting sends one fix request only. The black loading overlay
                            // stays until OnGeocodingResult hides it.
                            if (mIsCalledUnknownDatafix)
                            {
                                mIsCalledUnknownDatafix = false;
                                mLoadingOverlay = new LoadingOverlay() { BackgroundColor = Color.Black };
                                mOwner.Navigation.ShowOverlay(mLoadingOverlay);
                                mModel.UnknownDatafix(mWatchProvider.GetWatch().Identifier);
                            }
                        }
                    });
                }
                else
                {
                    // Containers become opaque while their parts were reset to transparent, so the
                    // animation segments reveal the parts one by one.
                    mBaseView.Opacity = 1;
                    if (IsSouthernHemisphere)
                    {
                        mSouthView.SetOpacityForAnimation(0);
                        mSouthView.Opacity = 1;
                    }
                    else
                    {
                        mNorthView.SetOpacityForAnimation(0);
                        mNorthView.Opacity = 1;
                    }
                    mAllPoint.Opacity = 0;
                    mUsageButton.Opacity = 0;

                    // アニメーション開始
                    var anims = new Animation();

                    WatchView.WatchMode watchMode = WatchView.WatchMode.DordarioMenu_MissionStamp;
                    // Watch face fades into the mission stamp menu from 500 to 800 ms of the 1700
                    // ms run (5/17 to 8/17), and switches mode when that segment ends.
                    anims.Add(5.0 / 17.0, 8.0 / 17.0, new Animation(
                        o =>
                        {
                            CardNavigation.WatchView.FadeDordarioMenuMode(watchMode, o);
                        }, 0, 1, Easing.Linear,
                        () =>
                        {
                            CardNavigation.WatchView.ChangeDordarioMenuMode(watchMode);
                        }));

                    // NoData uses the variant with the usage button and no target or point button.
                    if (mDisplayMode == DisplayMode.NoData)
                    {
                        // 地図の表示
                        AddNoDataPointerLabelAnimation(anims, 1700, connectingAnimation);
                    }
                    else
                    {
                        // 地図の表示
                        AddPointerLabelAnimation(anims, 1700, connectingAnimation);
                    }

                    CardNavigation.StopWatchMoveAnimationTimer();
                    var watchView = CardNavigation.WatchView;
                    var watchBounds = WatchBounds;

                    // When the watch is not already at WatchBounds' position, it slides there from
                    // 0 to 700 ms (7/17); otherwise only leftover translation is cleared.
                    if (!DordarioViewUtils.IsSameSize(watchView.X, watchView.Y, watchBounds.X, watchBounds.Y))
                    {
                        // 必要に応じてウォッチの位置を動かす
                        var dx = watchBounds.X - watchView.X;
                        var dy = watchBounds.Y - watchView.Y;
                        anims.Add(0, 7.0 / 17.0, new Animation(p =>
                        {
                            watchView.TranslationX = dx * p;
                            watchView.TranslationY = dy * p;
                        }, 0, 1, Easing.CubicInOut, () =>
                        {
                            AbsoluteLayout.SetLayoutBounds(watchView, watchBounds);
                            watchView.TranslationX = 0;
                            watchView.TranslationY = 0;
                        }));
                    }
                    else
                    {
                        watchView.TranslationX = 0;
                        watchView.TranslationY = 0;
                    }

                    // The stored name blocks a second start and lets OnAnimationAborted and
                    // InitTransitionAnimations recognise or stop this run. Completion re-enables
                    // interaction and clears it.
                    mPointerLabelAnimName = mOwner.StartAnimation(anims, 1700, null, () =>
                    {
                        mOwner.Navigation.IsUserInteractionEnable = true;
                        mPointerLabelAnimName = null;
                    });
                }
                // Cleared once the gate passes, so ResumePointerLabelAnimationIfNecessary replays
                // only after a new abort.
                mIsPointerLabelAnimAborted = false;

                // Show date consent.
                ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
                // Only for a connected watch outside demo mode, and only while the per-identifier
                // first-time setting is true; it is set false right after, so the overlay shows
                // once per watch.
                if (watch != null && !App.Model.IsDemoMode
                    && AppSettings.Instance.GetFirstTimeTimeStampAlert(watch.Identifier))
                {
                    mTimeStampAlert = new TimeStampAlertOverlay();
                    mTimeStampAlert.Description = AppResources.depending_on_the_country_and_region_some_actions_using_gps_2;
                    AbsoluteLayout.SetLayoutFlags(mTimeStampAlert, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(mTimeStampAlert, new Rectangle(0, 0, mWidth, mHeight));
                    mTimeStampAlert.LayoutContent(mWidth, mHeight);
                    mOwner.Navigation.ShowOverlay(mTimeStampAlert);

                    AppSettings.Instance.SetFirstTimeTimeStampAlert(watch.Identifier, false);
                }
            }
        }

        /// <summary>
        /// Reveal segments for a stamp with data; times are milliseconds out of duration. Target
        /// mark scales (inner 0 to 300 ms, outer 0 to 700 ms, both from 0.2 to 1) with its looping
        /// animation started on the first frame. The guide clip widens from 500 to 1200 ms, and the
        /// point button fades and slides 10 right from 800 to 1500 ms. The base strip widens from
        /// 700 to 1300 ms, labels and all-points fade from 1000 ms, and the maps fade in over the
        /// first 400 ms unless connectingAnimation is set.
        /// </summary>
        private void AddPointerLabelAnimation(Animation anim, uint duration, bool connectingAnimation)
        {
            View lastPointBtn;
            if (IsSouthernHemisphere)
            {
                lastPointBtn = mSouthView.PointButton;
            }
            else
            {
                lastPointBtn = mNorthView.PointButton;
            }
            // The button starts 10 to the left so it can slide into place during its fade.
            lastPointBtn.TranslationX = -10;
            anim.Add(800d / duration, 1500d / duration, new Animation(p =>
            {
                lastPointBtn.Opacity = p;
            }));
            anim.Add(800d / duration, 1500d / duration, new Animation(p =>
            {
                lastPointBtn.TranslationX = p;
            }, -10, 0, Easing.CubicInOut, () =>
            {
                lastPointBtn.TranslationX = 0;
            }));
            // With mIsChina set, the target mark and guide image are neither animated nor started.
            if (!mIsChina)
            {
                HomeMissionTargetButtonQXSQ9 targetMark;
                if (IsSouthernHemisphere)
                {
                    targetMark = mSouthView.TargetMark;
                }
                else
                {
                    targetMark = mNorthView.TargetMark;
                }
                bool isTargetAnimStarted = false;
                // Runs over the whole animation, but the flag starts the target mark's own named
                // animation only once, on the first frame.
                anim.Add(0, 1, new Animation(v =>
                {
                    if (!isTargetAnimStarted)
                    {
                        isTargetAnimStarted = true;
                        targetMark.StartTargetAnimation(mOwner);
                    }
                }));

                DordarioAnimatableImage guideImage;
                if (IsSouthernHemisphere)
                {
                    guideImage = mSouthView.GuideImage;
                }
                else
                {
                    guideImage = mNorthView.GuideImage;
                }
                var content = IsSouthernHemisphere ? 44 : 73;
                // The guide image is revealed left to right by widening its clip from the smallest
                // positive double to 218.
                anim.Add(500d / duration, 1200d / duration, new Animation(p =>
                {
                    guideImage.ClippingRect = new Rectangle(0, 0, p, content);
                    guideImage.Opacity = 1;
                }, double.Epsilon, 218, Easing.CubicOut));
                anim.Add(0d / duration, 300d / duration, new Animation(p =>
                {
                    targetMark.InnerImage.Scale = p;
                    targetMark.Opacity = 1;
                }, 0.2, 1));
                anim.Add(0d / duration, 700d / duration, new Animation(p =>
                {
                    targetMark.OuterImage.Scale = p;
                    targetMark.Opacity = 1;
                }, 0.2, 1));
            }

            if (IsSouthernHemisphere)
            {
                anim.Add(1000d / duration, 1700d / duration, new Animation(p =>
                {
                    mSouthView.LabelOpacity = p;
                }));
            }
            else
            {
                anim.Add(1000d / duration, 1700d / duration, new Animation(p =>
                {
                    mNorthView.LabelOpacity = p;
                }));
            }
            anim.Add(1000d / duration, 1700d / duration, new Animation(o =>
            {
                mAllPoint.Opacity = o;
            }));
            {
                // The base background first collapses to width 10 at the base view's height. Its
                // start and end rectangles are read on the first frame of its segment, because
                // layout may change before then.
                var fromR = new Rectangle(0, 0, 10, FindElement(mBaseView).Bounds.Height);
                AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, fromR);
                mBaseView.SetOpacityForAnimation(0);
                bool isBaseRectCalculated = false;
                var baseBg = mBaseView.BackgroundView;
                var baseFromRect = Rectangle.Zero;
                var baseToRect = Rectangle.Zero;
                anim.Add(700d / duration, 1300d / duration, new Animation(
                        p =>
                        {
                            if (!isBaseRectCalculated)
                            {
                                isBaseRectCalculated = true;
                                baseFromRect = baseBg.Bounds;
                                var original = FindElement(mBaseView).Bounds;
                                baseToRect = new Rectangle(
                                        0,
                                        0,
                                        original.Width,
                                        original.Height);
                                baseBg.Opacity = 1;
                            }
                            // The width interpolates from the start width to the full width. For
                            // example, from 10 to 190 at p = 0.5 gives 5 + 95 = 100.
                            var fromV = (1 - p) * baseFromRect.Width;
                            var toV = p * baseToRect.Width;
                            var baseRect = new Rectangle(
                                 baseToRect.X,
                                 baseToRect.Y,
                                 fromV + toV,
                                 baseToRect.Height);
                            baseBg.Layout(baseRect);
                        }, 0d, 1d, Easing.CubicInOut, () =>
                        {
                            // After the segment the full-size rectangle becomes the real layout
                            // bounds, since Layout alone is not kept by the layout system.
                            AbsoluteLayout.SetLayoutBounds(baseBg, baseToRect);
                        }));
                anim.Add(1000d / duration, 1500d / duration, new Animation(o =>
                {
                    mBaseView.LabelOpacity = o;
                }));
            }

            // Connecting animations leave the maps as they are; otherwise both maps are reset to
            // transparent and shown unless mIsChina is set.
            if (!connectingAnimation)
            {
                mMapView.Opacity = 0;
                mMapView.IsVisible = !mIsChina;
                mMapView2.Opacity = 0;
                mMapView2.IsVisible = !mIsChina;
                // The second map fades in only when there is data; with NoData it stays at zero
                // opacity.
                bool isMap2Visible = (mDisplayMode != DisplayMode.NoData);
                anim.Add(0, 400d / duration, new Animation(p =>
                {
                    foreach (CardItemElement item in Elements)
                    {
                        DordarioAnimatableImage element = item.View as DordarioAnimatableImage;
                        if (element == mMapView)
                        {
                            element.Opacity = p;
                        }
                        else if (element == mMapView2)
                        {
                            if (isMap2Visible)
                            {
                                element.Opacity = p;
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Reveal segments for the no-data layout: all-points fades from 1000 to 1700 ms, the guide
        /// clip widens from 500 to 1200 ms unless mIsChina is set, and the usage button fades from
        /// 100 to 1700 ms. The base strip and map fades follow the same scheme as
        /// AddPointerLabelAnimation.
        /// </summary>
        private void AddNoDataPointerLabelAnimation(Animation anim, uint duration, bool connectingAnimation)
        {
            anim.Add(1000d / duration, 1700d / duration, new Animation(o =>
            {
                mAllPoint.Opacity = o;
            }));
            if (!mIsChina)
            {
                DordarioAnimatableImage guideImage;
                if (IsSouthernHemisphere)
                {
                    guideImage = mSouthView.GuideImage;
                }
                else
                {
                    guideImage = mNorthView.GuideImage;
                }
                var content = IsSouthernHemisphere ? 44 : 73;
                anim.Add(500d / duration, 1200d / duration, new Animation(p =>
                {
                    guideImage.ClippingRect = new Rectangle(0, 0, p, content);
                    guideImage.Opacity = 1;
                }, double.Epsilon, 218, Easing.CubicInOut));
            }
            anim.Add(100d / duration, 1700d / duration, new Animation(o =>
            {
                mUsageButton.Opacity = o;
            }));
            {
                var fromR = new Rectangle(0, 0, 10, FindElement(mBaseView).Bounds.Height);
                AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, fromR);
                mBaseView.SetOpacityForAnimation(0);
                bool isBaseRectCalculated = false;
                var baseBg = mBaseView.BackgroundView;
                var baseFromRect = Rectangle.Zero;
                var baseToRect = Rectangle.Zero;
                anim.Add(700d / duration, 1300d / duration, new Animation(
                        p =>
                        {
                            if (!isBaseRectCalculated)
                            {
                                isBaseRectCalculated = true;
                                baseFromRect = baseBg.Bounds;
                                var original = FindElement(mBaseView).Bounds;
                                baseToRect = new Rectangle(
                                        0,
                                        0,
                                        original.Width,
                                        original.Height);
                                baseBg.Opacity = 1;
                            }
                            var fromV = (1 - p) * baseFromRect.Width;
                            var toV = p * baseToRect.Width;
                            var baseRect = new Rectangle(
                                 baseToRect.X,
                                 baseToRect.Y,
                                 fromV + toV,
                                 baseToRect.Height);
                            baseBg.Layout(baseRect);
                        }, 0d, 1d, Easing.CubicInOut, () =>
                        {
                            AbsoluteLayout.SetLayoutBounds(baseBg, baseToRect);
                        }));
                anim.Add(1000d / duration, 1500d / duration, new Animation(o =>
                {
                    mBaseView.LabelOpacity = o;
                }));
            }

            if (!connectingAnimation)
            {
                mMapView.Opacity = 0;
                mMapView.IsVisible = !mIsChina;
                mMapView2.Opacity = 0;
                mMapView2.IsVisible = !mIsChina;
                // Reached only from the NoData branch, so isMap2Visible is false there and only
                // the first map fades in.
                bool isMap2Visible = (mDisplayMode != DisplayMode.NoData);
                anim.Add(0, 400d / duration, new Animation(p =>
                {
                    foreach (CardItemElement item in Elements)
                    {
                        DordarioAnimatableImage element = item.View as DordarioAnimatableImage;
                        if (element == mMapView)
                        {
                            element.Opacity = p;
                        }
                        else if (element == mMapView2)
                        {
                            if (isMap2Visible)
                            {
                                element.Opacity = p;
                            }
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// An aborted reveal is flagged and, when the page has appeared and this card is current,
        /// replayed at once. Any other abort that matches the active target mark's animation name
        /// restarts that animation.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            base.OnAnimationAborted(name);

            if (name == mPointerLabelAnimName)
            {
                mIsPointerLabelAnimAborted = true;
                mPointerLabelAnimName = null;
                if (mOwner.State == DordarioContentPage.PageState.Appeared
                    && CardNavigation.CurrentCard == this)
                {
                    PlayPointerLabelAnimationIfReady(false);
                }
            }
            else
            {
                HomeMissionTargetButtonQXSQ9 target;
                if (IsSouthernHemisphere)
                {
                    target = mSouthView.TargetMark;
                }
                else
                {
                    target = mNorthView.TargetMark;
                }
                if (target != null && name == target.TargetAnimName && mOwner != null)
                {
                    target.TargetAnimName = null;
                    target.StartTargetAnimation(mOwner);
                }
            }
        }

        /// <summary>
        /// Snaps the watch and both maps to their final laid-out state, as the finish callbacks of
        /// AddWatchAndMapAnimations would. It saves the current stamp and then tries the reveal if
        /// the page is appearing or has appeared.
        /// </summary>
        public void OnWatchAndMapAnimationAborted()
        {
            CardNavigation.StopWatchMoveAnimationTimer();
            double pageW = CardNavigation.Owner.Navigation.ContentsArea.Width;
            double pageH = CardNavigation.Owner.Navigation.ContentsArea.Height;

            // The first map's clip opens to full width and page height, replacing any partial clip
            // from AddMapClippingAnimation.
            mMapView.ClippingRect = new Rectangle(0, 0, 1050, pageH);
            mMapView.Opacity = mIsChina ? 0 : 1;
            mMapView2.Opacity = mIsChina ? 0 : 1;

            var watchView = CardNavigation.WatchView;
            AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
            watchView.TranslationX = 0;
            watchView.TranslationY = 0;

            AbsoluteLayout.SetLayoutBounds(mMapView, FindElement(mMapView).Bounds);
            AbsoluteLayout.SetLayoutBounds(mMapView2, FindElement(mMapView2).Bounds);
            mMapView.TranslationX = 0;
            mMapView.TranslationY = 0;
            mMapView2.TranslationX = 0;
            mMapView2.TranslationY = 0;
            mIsMapAnimationPrepared = false;

            // Saving here, as at normal completion, makes IsLastPointChanged false afterwards.
            App.Model.SaveLastMissionStamp(mWatchProvider.GetWatch(), mMissionStamp);

            if (mOwner.State == DordarioContentPage.PageState.Appeared
                || mOwner.State == DordarioContentPage.PageState.Appearing)
            {
                PlayPointerLabelAnimationIfReady(false);
            }
        }

        /// <summary>
        /// Appearing: every view goes transparent except the base view, whose background collapses
        /// to width 10, ready for the reveal. Disappearing: a page animation runs r from 1 to 0 and
        /// lowers each view's opacity to r, never raising it. The reveal, if running, is aborted.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                // Height read before opacities change; it is the base view's laid-out height used
                // for the collapsed background.
                var height = FindElement(mBaseView).Bounds.Height;
                foreach (var item in Elements)
                {
                    if (item.View != null)
                    {
                        item.View.Opacity = 0;
                    }
                }
                mBaseView.Opacity = 1;
                {
                    var fromRect = new Rectangle(0, 0, 10, height);
                    AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, fromRect);
                    mBaseView.SetOpacityForAnimation(0);
                }
            }
            else
            {
                CardAnimation anims = new CardAnimation(0, 1, r =>
                    {
                        foreach (var item in Elements)
                        {
                            if (item.View != null)
                            {
                                if (item.View.Opacity > r)
                                {
                                    item.View.Opacity = r;
                                }
                            }
                        }
                    }, 1d, 0d);
                AddPageCardAnimation(anims);
                if (mPointerLabelAnimName != null)
                {
                    mOwner.AbortAnimation(mPointerLabelAnimName);
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            Log.Debug("", "HomeMissionStampCardQXSQ9.OnTransitionAnimationFinished({0})", willAppear);

            // Clearing this flag can open the reveal gate, so the reveal is tried after an
            // appearing transition; a disappearing one hides the maps instead.
            mIsTransitionAnimRunning = false;

            if (willAppear)
            {
                PlayPointerLabelAnimationIfReady(false);
                var watchView = CardNavigation.WatchView;
                Log.Debug("", "HomeMissionStampCardQXSQ9.OnTransitionAnimationFinished(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
            }
            else
            {
                mMapView.Opacity = 0;
                mMapView2.Opacity = 0;
            }
        }

        /// <summary>
        /// Recomputes the display mode from the stored stamp and, unless a fix request is pending,
        /// relays out if the mode changed. It then updates view visibility, marks the location as
        /// resolved and tries the reveal. It returns early when the card content is not visible or
        /// the page is neither appearing nor appeared.
        /// </summary>
        private void PlayPointerLabel()
        {
            // Set first, so the gate is reopened even when one of the early returns below is
            // taken.
            mIsCalledIsDisplayed = true;
            if (!CardNavigation.IsVisibleCardContent)// IsVisible
            {
                return;
            }
            if (mOwner.State != DordarioContentPage.PageState.Appeared
                && mOwner.State != DordarioContentPage.PageState.Appearing)
            {
                return;
            }


            DisplayMode oldMode = mDisplayMode;
            if (!mMissionStamp.Valid)
            {
                mDisplayMode = DisplayMode.NoData;
            }
            else
            {
                IWatch watch = mWatchProvider.GetWatch();
                if (watch is ConnectingWatch)
                {
                    mDisplayMode = DisplayMode.PostConnect;
                }
                else
                {
                    mDisplayMode = DisplayMode.PreConnect;
                }
            }
            // Only a mode change triggers relayout here; a changed stamp is handled by
            // OnAppearingStarted and OnGeocodingResult.
            mIsNeedRelayout = (oldMode != mDisplayMode);
            if (mIsCalledUnknownDatafix)
            {
                if (mIsNeedRelayout)
                {
                    CardNavigation.LayoutContents(this);
                }
                UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);
                mIsLocationResolved = true;
                PlayPointerLabelAnimationIfReady(false);
            }
        }
        /// <summary>
        /// Handles the end of a fix request. After a one-second wait on a background task it
        /// switches to the main thread, drops the pending state and hides the loading overlay. On
        /// success it reloads the stamp and mode. If the display gate is open, it relays out when
        /// needed, refreshes views and replays the reveal without asking about unknown points
        /// again.
        /// </summary>
        private void OnGeocodingResult(object aSender, OnGeocodingResultEventArgs aArg)
        {
            Task.Run(async () =>
            {
                await Task.Delay(1000);
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A retrieval order has been completed.
                    mIsCalledUnknownDatafix = true;
                    if (mLoadingOverlay != null)
                    {
                        mOwner.Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }
                    // On failure the old stamp stays, and no relayout is requested.
                    if (!aArg.Success)
                    {
                        // Failed!
                        mIsNeedRelayout = false;
                    }
                    else
                    {
                        MissionStamp missionStamp;
                        RetrieveMissionStamp(out missionStamp);
                        if (!missionStamp.Valid)
                        {
                            mDisplayMode = DisplayMode.NoData;
                        }
                        else
                        {
                            IWatch watch = mWatchProvider.GetWatch();
                            if (watch is ConnectingWatch)
                            {
                                mDisplayMode = DisplayMode.PostConnect;
                            }
                            else
                            {
                                mDisplayMode = DisplayMode.PreConnect;
                            }
                        }
                        // Relayout only when the coordinates or validity changed, per the local
                        // Equals.
                        mIsNeedRelayout = !Equals(ref missionStamp, ref mMissionStamp);
                        mMissionStamp = missionStamp;
                    }
                    if (mIsCalledIsDisplayed)
                    {
                        if (mIsNeedRelayout)
                        {
                            CardNavigation.LayoutContents(this);
                        }
                        UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);
                        mIsLocationResolved = true;
                        PlayPointerLabelAnimationIfReady(false, false);
                    }
                });
            });
        }

        /// <summary>
        /// Records the analytics action and opens the last point's detail for the current watch.
        /// The return-home flag is set to false before leaving.
        /// </summary>
        private void LastPointButton_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics mobileAnalytics = AdobeMobileAnalytics.Instance;
            mobileAnalytics.ActionLastPoint();

            App.Model.IsShouldReturnHomeFromTF = false;
            mOwner.SendAppDate(HTCityTimeInfo());
            mOwner.ShowMissionDetail(mWatchProvider.GetWatch().Identifier);
        }
        private void AlllPointButton_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics mobileAnalytics = AdobeMobileAnalytics.Instance;
            mobileAnalytics.ActionAllPoint();

            App.Model.IsShouldReturnHomeFromTF = false;
            mOwner.SendAppDate(HTCityTimeInfo());
            mOwner.ShowMissionAllData(mWatchProvider.GetWatch().Identifier);
        }
        /// <summary>
        /// Opens the walkthrough with the return-home flag set true, unlike the two point buttons.
        /// </summary>
        private void UsageButton_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = true;
            mOwner.SendAppDate(HTCityTimeInfo());
            mOwner.ShowWalkThrough(true);
        }
        /// <summary>
        /// City time info comes from connected or registered watches; any other watch type yields
        /// null, which UpdateViewVisibilities treats as a zero offset.
        /// </summary>
        private CityTimeInfo HTCityTimeInfo()
        {
            IWatch watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch)
            {
                return (watch as ConnectingWatch).HTCityTimeInfo;
            }
            else if (watch is RegisteredWatch)
            {
                return (watch as RegisteredWatch).HTCityTimeInfo;
            }
            return null;
        }
        /// <summary>
        /// Two invalid stamps count as equal whatever their fields; valid stamps are equal when
        /// latitude and longitude match exactly. Time and UnknownCount are not compared, so a stamp
        /// at the same place with a new time counts as unchanged.
        /// </summary>
        private static bool Equals(ref MissionStamp aVal1, ref MissionStamp aVal2)
        {
            if (aVal1.Valid != aVal2.Valid)
            {
                return false;
            }
            if (!aVal1.Valid)
            {
                return true;
            }
            return (((aVal1.Latitude == aVal2.Latitude) && (aVal1.Longitude == aVal2.Longitude)));
        }
        #endregion Methods 
    }
}
