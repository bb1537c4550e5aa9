/*
 * Shows a home card for a watch's last mission stamp: a world map placed so that the stamp's
 * projected coordinates sit under a target marker, a label view for the northern or southern
 * hemisphere, and buttons for all points and usage. The lifecycle overrides pick a display mode
 * (no data, pre-connect or post-connect) from the stamp's validity and the watch type, lay the
 * views out for that mode and hemisphere, and then run one 1700 ms pointer-label animation once
 * the page, location and transition flags allow it. Two copies of the map image sit 1050 pixels
 * apart so that the map covers the screen on either side of the marker. When the stamp differs
 * from the saved one, the maps slide to the new position and the stamp is saved. When the stamp
 * reports unknown points, the user is asked about fixing them, and a later geocoding-result event
 * reloads the stamp and resumes the display.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.GravityMaster;
using SyvoVik.GravityMaster.Native;
using ObvaLix.Resx;
using Xamarin.Forms;
using WatchViewConstants = DORDARIO_Lib.WatchConstants;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
	/// <summary>
	/// A card item whose views are registered as Elements in InitContent and positioned by
	/// LayoutContentsImpl. Visibility and opacity are then driven by the lifecycle overrides and by
	/// animations built on Xamarin.Forms Animation, whose child windows are fractions of the parent
	/// duration.
	/// </summary>
	class HomeMissionStampCardQXSH5 : CardItem
	{
		/// <summary>
		/// The owning page, used for navigation, overlays, alerts and starting or aborting
		/// animations; the constructor stores the same HomePage here and in mWatchProvider.
		/// </summary>
		readonly GarrezoAppPage mOwner;
		readonly IWatchProvider mWatchProvider;
		/// <summary>
		/// True on 16:9 screens; many vertical offsets below choose between a larger oblong value
		/// and a smaller one from this flag.
		/// </summary>
		readonly bool mOblong;
		/// <summary>
		/// Fixed culture so the formatted date string does not depend on the device locale.
		/// </summary>
		static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

		/// <summary>
		/// Built with the same 1050 by 582 size as both map images, so a projected point is treated
		/// as a pixel offset inside a map image when the maps are positioned.
		/// </summary>
		readonly GallPetersProjectionQXSH5 mProjection = new GallPetersProjectionQXSH5(1050, 582);
		readonly GravityMaster mModel = GravityMaster.Instance;

		/// <summary>
		/// NoData when the stamp is invalid, PostConnect when the current watch is a
		/// ConnectingWatch, otherwise PreConnect; the same rule is repeated in OnAppearingStarted,
		/// PlayPointerLabel and OnGeocodingResult.
		/// </summary>
		DisplayMode mDisplayMode;
		/// <summary>
		/// Set only after InitContent has created every view and cleared in DisposeItem; layout and
		/// visibility updates do nothing while it is false.
		/// </summary>
		bool mIsMadePart;
		/// <summary>
		/// Tells OnGeocodingResult whether to refresh the views; PlayPointerLabel sets it back to
		/// true each time it runs, and OnDisappearingFinished resets it.
		/// </summary>
		bool mIsCalledIsDisplayed = true;
		/// <summary>
		/// Gate for replacing the stamp and running the display pass. It is cleared only when the
		/// user accepts the unknown-point fix and the request is sent, and it is reopened by a
		/// declined prompt, a geocoding result, a stamp without unknown points, or leaving the
		/// page.
		/// </summary>
		bool mIsCalledUnknownDatafix = true;
		/// <summary>
		/// The stamp currently shown. It is compared with the saved last stamp to decide whether
		/// the maps must slide, and it is saved once that slide ends or is aborted.
		/// </summary>
		MissionStamp mMissionStamp;
		/// <summary>
		/// Set when the stamp or display mode changed and the card must be laid out again;
		/// LayoutContents clears it.
		/// </summary>
		bool mIsNeedRelayout;

		readonly LocationManager mLocationManager = LocationManager.Instance;
		/// <summary>
		/// One of the preconditions for PlayPointerLabelAnimationIfReady; it is set only after the
		/// stamp and views have been refreshed for this appearance.
		/// </summary>
		bool mIsLocationResolved;
		/// <summary>
		/// Name returned by StartAnimation for the running pointer-label animation, or null when
		/// none runs. A non-null value blocks a second start and lets the animation be aborted or
		/// its abort be recognised.
		/// </summary>
		string mPointerLabelAnimName;
		/// <summary>
		/// Set when the pointer-label animation was aborted, so that
		/// ResumePointerLabelAnimationIfNecessary knows to restart it.
		/// </summary>
		bool mIsPointerLabelAnimAborted;

		/// <summary>
		/// Makes analytics tracking happen only once per card instance, at the first finished
		/// appearance that qualifies.
		/// </summary>
		bool mIsFirstVisit = true;
		/// <summary>
		/// While true, the pointer-label animation will not start; it is cleared when the appearing
		/// or transition animation finishes.
		/// </summary>
		bool mIsTransitionAnimRunning;
		/// <summary>
		/// Set once the maps have been positioned at the saved stamp's point, so the later
		/// watch-and-map step does not position them again; cleared when the map slide ends or is
		/// aborted.
		/// </summary>
		bool mIsMapAnimationPrepared;
		/// <summary>
		/// True when the location manager reports CN or HK; the maps are then kept hidden or
		/// transparent and the target and guide-line animations are skipped.
		/// </summary>
		bool mIsChina;
		/// <summary>
		/// Reads the current stamp; an invalid stamp has latitude 0 after RetrieveMissionStamp, so
		/// it counts as northern.
		/// </summary>
		bool IsSouthernHemisphere => mMissionStamp.Latitude < 0;

		/// <summary>
		/// True when the saved last stamp differs from the shown one under Equals below, meaning
		/// that only validity and coordinates count. The value drives the map slide in
		/// AddWatchAndMapAnimations.
		/// </summary>
		internal bool IsLastPointChanged
		{
			get
			{
				MissionStamp last = App.Model.LoadLastMissionStamp (mWatchProvider.GetWatch ());
				return !Equals (ref last, ref mMissionStamp);
			}
		}

		/// <summary>
		/// Overlay shown at most once per watch identifier by PlayPointerLabelAnimationIfReady.
		/// </summary>
		TimeStampAlertOverlay mTimeStampAlert;
		/// <summary>
		/// Loading overlay shown while an unknown-point fix runs; OnGeocodingResult hides it when
		/// it is still set.
		/// </summary>
		LoadingOverlay mLoadingOverlay = null;

		/// <summary>
		/// Primary map image; mMapView2 is a second copy placed one image width (1050) to its left
		/// or right.
		/// </summary>
		DordarioAnimatableImage mMapView;
		DordarioAnimatableImage mMapView2;
		HomeMissionBaseViewQXSH5 mBaseView;
		HomeMissionNorthViewQXSH5 mNorthView;
		HomeMissionSouthViewQXSH5 mSouthView;
		HomeMissionPointButtonQXSH5 mAllPoint;
		HomeMissionUsageButton mUsageButton;
		/// <summary>
		/// Last size passed to LayoutContentsImpl, reused when OnAppearingStarted lays out again
		/// and for the bounds of the time stamp alert.
		/// </summary>
		double mWidth;
		double mHeight;

		enum DisplayMode
		{
			NoData,
			PreConnect,
			PostConnect,
		}

		/// <summary>
		/// The owner is stored both as the page and as the watch provider, and its connection event
		/// is hooked here. That event is unhooked in DisposeItem, which needs the owner to still be
		/// a HomePage.
		/// </summary>
		public HomeMissionStampCardQXSH5 (HomePage aOwner )
		{
			TabTitle = AppResources.flight_log_a;

			mOwner = aOwner;
			mWatchProvider = aOwner;
			aOwner.OnConnectionStateChanged += AOwner_OnConnectionStateChanged;

			mOblong = (App.ScreenType == App.AppScreenType.ScreenType16_9);
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 1;
			PageHideAnimDuration = 300;

			// Views must exist before mIsMadePart opens layout, because a LayoutContents call
			// before this point skips LayoutContentsImpl.
			InitContent ();
			mIsMadePart = true;
		}

		/// <summary>
		/// Prepares the card for showing. It refreshes the China flag and sub-view layouts, resets
		/// the animation state, and on a page transition reloads the stamp and lays out again only
		/// when the stamp, mode or hemisphere changed. After that it runs the display pass and, for
		/// transitions, switches the watch view to the mission stamp menu mode.
		/// </summary>
		public override void OnAppearingStarted (bool isPageTransition)
		{
			Log.Debug ("", "HomeMissionStampCardQXSH5.OnAppearingStarted({0})", isPageTransition);
			base.OnAppearingStarted (isPageTransition);

			mIsChina = mLocationManager.GetCountryCode () == CountryCode.CN ||
				mLocationManager.GetCountryCode () == CountryCode.HK;

			// The hemisphere views and the base view re-lay out their own content before this card
			// positions them with the size stored from the last layout.
			mSouthView.UpdateLayout (mIsChina);
			mNorthView.UpdateLayout (mIsChina);
			mAllPoint.UpdateLayout (AppResources.all_point, true);
			mBaseView.UpdateLayout (false);
			LayoutContentsImpl (mWidth, mHeight);

			if (!isPageTransition) {
				SwipeAnimDuration = 600;
			}

			mIsLocationResolved = false;
			mPointerLabelAnimName = null;

			// Removing before adding keeps exactly one subscription when the card appears several
			// times; OnDisappearingFinished removes it again.
			mModel.OnGeocodingResult -= OnGeocodingResult;
			mModel.OnGeocodingResult += OnGeocodingResult;

			// Puts every animated view into its hidden start state so the pointer-label animation
			// can fade them in.
			SetPointerLabelAnimationState (false);
			mIsNeedRelayout = false;
			// A non-transition appearance is animated by the card swipe, so the label animation
			// waits for OnTransitionAnimationFinished; a page transition allows it at once.
			mIsTransitionAnimRunning = !isPageTransition;

			// A card last shown as post-connect whose watch is no longer connecting is handled
			// like a page transition, so that the stamp and mode are reloaded and PreConnect is
			// chosen.
			if (mDisplayMode == DisplayMode.PostConnect
				&& !(mWatchProvider.GetWatch () is ConnectingWatch)) {
				isPageTransition = true;
			}

			mMapView.Opacity = 0;
			mMapView2.Opacity = 0;

			if ( isPageTransition ) {
				MissionStamp missign;
				// The hemisphere is captured before mMissionStamp may be replaced, so a flip
				// between north and south forces a relayout even when the mode stays the same.
				bool isSouthernHemisphere = IsSouthernHemisphere;
				RetrieveMissionStamp (out missign);
				DisplayMode prevMode = mDisplayMode;
				if (!missign.Valid) {
					mDisplayMode = DisplayMode.NoData;
				} else {
					IWatch watch = mWatchProvider.GetWatch ();
					if (watch is ConnectingWatch) {
						mDisplayMode = DisplayMode.PostConnect;
					} else {
						mDisplayMode = DisplayMode.PreConnect;
					}
				}
				// A stamp without unknown points needs no fix prompt, so the gate reopens and the
				// new stamp is accepted even if a fix request is pending.
				if( !missign.Valid || missign.UnknownCount <= 0 )
				{
					mIsCalledUnknownDatafix = true;
				}
				// While a fix is pending, the shown stamp is kept and the geocoding result
				// supplies the new one instead.
				if ( mIsCalledUnknownDatafix )
				{
					mIsNeedRelayout = !Equals(ref missign, ref mMissionStamp);
					mMissionStamp = missign;
				}
				// Relayout is needed for a changed stamp, a new mode or a hemisphere flip; for
				// example, a stamp moving from latitude 10 to -5 needs the southern branch of
				// LayoutContentsImpl.
				if (mIsNeedRelayout || prevMode != mDisplayMode || isSouthernHemisphere != IsSouthernHemisphere) {
					CardNavigation.LayoutContents (this);
					UpdateViewVisibilities (mDisplayMode, ref mMissionStamp);
				}
				
			} else {
				// Without a page transition the stamp is not reloaded, but the gate reopens so
				// that PlayPointerLabel can run.
				mIsCalledUnknownDatafix = true;
			}

			InvokeIsDisplayedIfNecessary ();
			CardNavigation.IsClippedToBounds = true;

			if (isPageTransition) {
				
				// The base background is stretched to the full base bounds at once, which gives
				// the final look of the band without its grow animation.
				Rectangle displayBounds = FindElement (mBaseView).Bounds;
				Rectangle layoutBounds = new Rectangle (
                    0,
                    0,
                    displayBounds.Width,
                    displayBounds.Height
				);
				AbsoluteLayout.SetLayoutBounds (mBaseView.BackgroundView, layoutBounds);
				CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, 1);
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);

			}
			IWatch watchHTC = mWatchProvider.GetWatch();
			// Without a connected watch there is no battery reading, so the watch view is set to
			// the invalid battery level.
			if (!(watchHTC is ConnectingWatch)) {
				CardNavigation.WatchView.AdjustBatteryLevel(WatchViewConstants.BatteryLevel.INVALID);
			}
		}

		/// <summary>
		/// Sends a FlightLog analytics state once per card, skipped while the last connection kind
		/// is SYNCH_MASTER; mIsFirstVisit stays true in that case, so a later appearance can still
		/// send it. It then allows the pointer-label animation by clearing the transition flag.
		/// </summary>
		public override void OnAppearingFinished ()
		{
			Log.Debug ("", "HomeMissionStampCardQXSH5.OnAppearingFinished()");
			base.OnAppearingFinished ();
			if ( mIsFirstVisit && App.Model.LastKindOfConnection != KindOfConnection.SYNCH_MASTER)
			{
				AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
				// Stays null for a watch that is not connecting, so the state is tracked without
				// attributes.
				Dictionary<string, string> attribute = null;
				if (mWatchProvider.GetWatch() is ConnectingWatch)
				{
					attribute = new Dictionary<string, string>();
					WatchViewConstants.BatteryLevel mBatteryLevel = ((ConnectingWatch)mWatchProvider.GetWatch()).BatteryLevel;
					string batteryInfo = "100";
					// Maps the watch's battery level to a percentage string for the attribute; for
					// example, L3 gives "60", L7 gives "15", L6 gives "10", and any unlisted level
					// gives "0".
					switch(mBatteryLevel) {
						 case WatchViewConstants.BatteryLevel.L1:{
							batteryInfo = "100";
						}break;
						case WatchViewConstants.BatteryLevel.L2:{
							batteryInfo = "80";
						}break;
						case WatchViewConstants.BatteryLevel.L3:{
							batteryInfo = "60";
						}break;
						case WatchViewConstants.BatteryLevel.L4:{
							batteryInfo = "40";
						}break;
						case WatchViewConstants.BatteryLevel.L5:{
							batteryInfo = "20";
						}break;
						case WatchViewConstants.BatteryLevel.L7:{
							batteryInfo = "15";
						}break;

						case WatchViewConstants.BatteryLevel.L6:
						{
							batteryInfo = "10"; 
						} break;
						default:{
							batteryInfo = "0"; 
						}break;
					}


                

					attribute.Add("battery_info", batteryInfo);
				}
				analytics.TrackState(AdobeTrackState.FlightLog, attribute);
				mIsFirstVisit = false;
			}
			mIsTransitionAnimRunning = false;
		}

		/// <summary>
		/// A disconnect is treated as a finished appearing transition, which clears the running
		/// flag and tries to start the pointer-label animation.
		/// </summary>
		void AOwner_OnConnectionStateChanged (bool isConnected)
		{
			if (!isConnected) {
				OnTransitionAnimationFinished (true);
			}
		}

		/// <summary>
		/// Runs the display pass when it is pending. The target animation of the visible hemisphere
		/// is stopped first so it can restart cleanly, and PlayPointerLabel sets
		/// mIsCalledIsDisplayed back to true.
		/// </summary>
		void InvokeIsDisplayedIfNecessary()
		{
			if (mIsCalledIsDisplayed) {

				HomeMissionTargetButtonQXSH5 targetButton = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				if (targetButton != null) 
				{
					targetButton.StopTargetAnimation ();
				}
				mIsCalledIsDisplayed = false;
				PlayPointerLabel ();
			}
		}

		/// <summary>
		/// Restarts the pointer-label animation only after an abort. The normal readiness checks
		/// still apply, and unknown points are checked again.
		/// </summary>
		internal void ResumePointerLabelAnimationIfNecessary() {
			if (mIsPointerLabelAnimAborted) {
				PlayPointerLabelAnimationIfReady(false, true);
			}
		}

		/// <summary>
		/// Fetches the current stamp for the watch from GravityMaster. When no model exists, or the
		/// stamp is invalid, the count and coordinates are zeroed and the time is set to now, so
		/// that an invalid stamp always lays out as a northern point at (0, 0).
		/// </summary>
		void RetrieveMissionStamp (out MissionStamp aLastPoint)
		{
			GravityMaster model = GravityMaster.Instance;
			if (model == null)
			{
				aLastPoint.Valid = false;
				aLastPoint.UnknownCount = 0;
				aLastPoint.Latitude = 0;
				aLastPoint.Longitude = 0;
				aLastPoint.DateTime = DateTime.UtcNow;
				return;
			}
			aLastPoint = GravityMaster.Instance.SendHomeMenuData(mWatchProvider.GetWatch().Identifier);
			bool valid = aLastPoint.Valid;
			double latitude = aLastPoint.Latitude;
			double longitude = aLastPoint.Longitude;
			string dateTime = aLastPoint.DateTime.ToString("yyyy-MM-dd HH:mm:ss", CULTUREINFO_US);
			int unknownCount = aLastPoint.UnknownCount;
			
			if (!aLastPoint.Valid)
			{
				aLastPoint.UnknownCount = 0;
				aLastPoint.Latitude = 0;
				aLastPoint.Longitude = 0;
				aLastPoint.DateTime = DateTime.UtcNow;
			}

		}

		/// <summary>
		/// Stops the target animation of the hemisphere in use before the card leaves the screen.
		/// </summary>
		public override void OnDisappearingStarted (bool isPageTransition = false)
		{
			base.OnDisappearingStarted (isPageTransition);

			HomeMissionTargetButtonQXSH5 targetButton = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
			if (targetButton != null) {
				targetButton.StopTargetAnimation ();
			}
			if ( !isPageTransition ) {
				if (CardNavigation.CurrentCard is HomeGuideCardQXSH5) {
					SwipeAnimDuration = 600;
				} else
					SwipeAnimDuration = 600;
			}
		}

		/// <summary>
		/// Restores full opacity on every element so the next appearance starts from a known state.
		/// It also drops the event subscription and reopens the display pass and the fix gate.
		/// </summary>
		public override void OnDisappearingFinished ()
		{
			base.OnDisappearingFinished ();

			foreach (var element in Elements) {
				if (element.View != null) {
					element.View.Opacity = 1;
				}
			}
			mLoadingOverlay = null; 
			mModel.OnGeocodingResult -= OnGeocodingResult;
			mIsCalledIsDisplayed = true;
			mIsCalledUnknownDatafix = true;
		}

		/// <summary>
		/// Outside page transitions, showing makes each element visible except the two maps, whose
		/// visibility is set by layout and the China flag, and then runs the display pass; hiding
		/// hides every element.
		/// </summary>
		public override void SetElementVisibilities (bool isVisible, bool isPageTransition = false)
		{
			if (!isPageTransition) {
				foreach (var element in Elements) {
					if (isVisible) {
						if (element.View != mMapView && element.View != mMapView2) {
							element.View.IsVisible = true;
						}
					} else {
						element.View.IsVisible = false;
					}
				}
				if (isVisible) {
					InvokeIsDisplayedIfNecessary ();
				}
			} else {
				base.SetElementVisibilities (isVisible, isPageTransition);
			}
		}

		/// <summary>
		/// Unhooks every event hooked in the constructor and InitContent before the views are
		/// released, and clears mIsMadePart so that later layout and visibility calls do nothing.
		/// </summary>
		protected override void DisposeItem ()
		{
			HomePage homePage = mOwner as HomePage;
			if (homePage != null) {
				homePage.OnConnectionStateChanged -= AOwner_OnConnectionStateChanged;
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
		 
			base.DisposeItem ();
		}

		/// <summary>
		/// Creates all card views once and registers each as a card element. The two maps and the
		/// base band sit behind the watch, while the hemisphere views and both buttons sit in front
		/// of it and take taps.
		/// </summary>
		void InitContent ()
		{
			DordarioTheme theme = App.Model.AppTheme ();

			// Both map images have the same fixed 1050 by 582 size as the projection, so the
			// offsets computed from projected points line up with the picture.
			mMapView = new DordarioAnimatableImage(1050, 582)
			{
				Source = "qx_sb1_ms_map"
			};
			Elements.Add (new CardItemElement {
				IsBehindWatch = true,
				View = mMapView
			});

			mMapView2 = new DordarioAnimatableImage(1050, 582)
			{
				Source = "qx_sb1_ms_map"
			};
			Elements.Add (new CardItemElement {
				IsBehindWatch = true,
				View = mMapView2
			});

			DordarioNavigationPage navigation = App.Model.Navigation;

			// Input-transparent so that taps on the base band reach the views below it.
			mBaseView = new HomeMissionBaseViewQXSH5
			{
				InputTransparent = true
			};

			Elements.Add (new CardItemElement {
				IsBehindWatch = true,
				View = mBaseView
			});

			mNorthView = new HomeMissionNorthViewQXSH5();
			mNorthView.Clicked += LastPointButton_Clicked;
			Elements.Add (new CardItemElement {
				IsBehindWatch = false,
				View = mNorthView
			});

			mSouthView = new HomeMissionSouthViewQXSH5();
			mSouthView.Clicked += LastPointButton_Clicked;
			Elements.Add (new CardItemElement {
				IsBehindWatch = false,
				View = mSouthView
			});

			mAllPoint = new HomeMissionPointButtonQXSH5{AutomationId = "ATButton_AllPoints"};
			mAllPoint.Clicked += AlllPointButton_Clicked;
			Elements.Add (new CardItemElement {
				IsBehindWatch = false,
				View = mAllPoint
			});

			mUsageButton = new HomeMissionUsageButton
			{
				AutomationId = "ATButton_WalkThrough",
				Text = AppResources.usage_of_the_flight_log
			};
			mUsageButton.Clicked += UsageButton_Clicked;
			Elements.Add (new CardItemElement {
				IsBehindWatch = false,
				View = mUsageButton
			});

		}


		/// <summary>
		/// Lays out the base first, then this card's views once they exist; clearing
		/// mIsNeedRelayout marks any pending relayout as done.
		/// </summary>
		public override void LayoutContents (double parentWidth, double parentHeight)
		{
			base.LayoutContents (parentWidth, parentHeight);
			if (mIsMadePart) {
				LayoutContentsImpl (parentWidth, parentHeight);
			}
			mIsNeedRelayout = false;
		}

		/// <summary>
		/// Positions the all-points button, base band, watch, hemisphere view and maps for the
		/// current mode and hemisphere. The maps are placed so that the projected stamp point lands
		/// exactly under the target mark, and the second map fills the gap beside the first.
		/// </summary>
		void LayoutContentsImpl (double parentWidth, double parentHeight)
		{
			mWidth = parentWidth;
			mHeight = parentHeight;
			Log.Debug ("", "HomeMissionStampCardQXSH5.LayoutContentsImpl({0}, {1}) : mDisplayMode = {2}", parentWidth, parentHeight, mDisplayMode);

			double halfWidth = parentWidth / 2;
			double halfHeight = parentHeight / 2;

			double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

			// Projects the shown stamp into map-image pixels; its X and Y are subtracted from the
			// target position to place the map.
			Point point = mProjection.Project (mMissionStamp.Latitude, mMissionStamp.Longitude);

			double btnX = (parentWidth - mAllPoint.WidthRequest) / 2;
			// Bottom-anchored: for a 600-high area on a non-oblong screen, btnY = 600 - 40 - 15 -
			// OffsetBottom = 545 - OffsetBottom.
			double btnY = parentHeight - 40 - (mOblong ? 30 : 15) - mAllPoint.OffsetBottom;
			FindElement (mAllPoint).Bounds = new Rectangle (
				btnX,
				btnY,
				mAllPoint.WidthRequest,
				mAllPoint.HeightRequest
			);

			// No data: there is no hemisphere view, and the map is centred horizontally on where
			// the southern view's target would be.
			if (mDisplayMode == DisplayMode.NoData) {
				float baseX = 0;
				double baseY = (mOblong ? 218 : 195) - 30;
				FindElement (mBaseView).Bounds = new Rectangle (
					baseX,
					baseY,
					halfWidth,
					60
				);

				// The watch is centred at 74% of the width and vertically on the base band's
				// centre line.
				double watchX = parentWidth * 0.74f - watchWidth / 2;
				double watchY = (mOblong ? 218d : 195) - watchHeight / 2;
				WatchBounds = new Rectangle (
					watchX,
					watchY,
					watchWidth,
					watchHeight
				);

				double dataX = 15;
				// The usage button sits above the all-points button, with a gap of 50 or 25
				// pixels, and spans the width minus 15 pixels on each side.
				double dataY = btnY - (mOblong ? 50 : 25) - mUsageButton.HeightRequest;
				double dataWidth = parentWidth - dataX * 2;
				FindElement (mUsageButton).Bounds = new Rectangle (
					dataX,
					dataY,
					dataWidth,
					mUsageButton.HeightRequest
				);

				double viewX = (parentWidth - mSouthView.WidthRequest) / 2;
				double viewX2 = viewX + mSouthView.TargetOffsetX;
				double viewY = parentHeight - (mOblong ? 180 : 157) - point.Y;
				// Centres the 1050-wide map on the target x by subtracting half the width (525).
				FindElement (mMapView).Bounds = new Rectangle (
					viewX2 - 1050 * 0.5,
					viewY,
					1050,
					582
				);
				mMapView2.IsVisible = !mIsChina;
			}
			else if (IsSouthernHemisphere) {
				float baseX = 0;
				double baseY = (mOblong ? 218 : 195) - 30;
				FindElement (mBaseView).Bounds = new Rectangle (
					baseX,
					baseY,
					halfWidth,
					60
				);

				double watchX = parentWidth * 0.74f - watchWidth / 2;
				double watchY = (mOblong ? 218d : 195) - watchHeight / 2;
				WatchBounds = new Rectangle (
					watchX,
					watchY,
					watchWidth,
					watchHeight
				);

				// The hemisphere view starts at 13% of the width and extends to the right edge.
				double viewX = parentWidth * 0.13d;
				double viewY = parentHeight - (mOblong ? 180 : 157) - mSouthView.TargetOffsetY;
				mSouthView.WidthRequest = (parentWidth - viewX);
				FindElement (mSouthView).Bounds = new Rectangle (
					viewX,
					viewY,
					mSouthView.WidthRequest,
					mSouthView.HeightRequest
				);

				// Places the map so that the projected point meets the target. For example, with
				// viewX 48.75, TargetOffsetX 20 and point.X 300, viewX2 = -231.25, which puts map
				// pixel 300 at screen x 68.75.
				double viewX2 = viewX + mSouthView.TargetOffsetX - point.X;
				double viewY2 = parentHeight - (mOblong ? 180 : 157) - point.Y;
				FindElement (mMapView).Bounds = new Rectangle (
					viewX2,
					viewY2,
					1050,
					582
				);

				// When the point lies left of the target x, the main map's left edge is on screen
				// (viewX2 > 0), so the copy goes one width to the left; otherwise it goes to the
				// right.
				if (point.X < viewX + mSouthView.TargetOffsetX) // left pane
				{
					FindElement (mMapView2).Bounds = new Rectangle (
						viewX2 - 1050,
						viewY2,
						1050,
						582
					);
					mMapView2.IsVisible = !mIsChina;
				}
				else // right pane
				{
					FindElement (mMapView2).Bounds = new Rectangle (
						viewX2 + 1050,
						viewY2,
						1050,
						582
					);
					mMapView2.IsVisible = !mIsChina;
				}
				 
			} else {
				float baseX = 0;
				double baseY = (mOblong ? 320 : 270) - 30;
				FindElement (mBaseView).Bounds = new Rectangle (
					baseX,
					baseY,
					halfWidth,
					60
				);

				double watchX = parentWidth * 0.74f - watchWidth / 2;
				double watchY = (mOblong ? 320d : 270) - watchHeight / 2;
				WatchBounds = new Rectangle (
					watchX,
					watchY,
					watchWidth,
					watchHeight
				);

				double viewX = parentWidth * 0.13d;
				double viewY = (mOblong ? 182 : 163) - mNorthView.TargetOffsetY;
				mNorthView.WidthRequest = (parentWidth - viewX);
				FindElement (mNorthView).Bounds = new Rectangle (
					viewX,
					viewY,
					mNorthView.WidthRequest,
					mNorthView.HeightRequest
				);

				double viewX2 = viewX + mNorthView.TargetOffsetX - point.X;
				double viewY2 = (mOblong ? 182 : 163) - point.Y;
				FindElement (mMapView).Bounds = new Rectangle (
					viewX2,
					viewY2,
					1050,
					582
				);

				if (point.X < viewX + mNorthView.TargetOffsetX) // left pane
				{
					FindElement (mMapView2).Bounds = new Rectangle (
						viewX2 - 1050,
						viewY2,
						1050,
						582
					);
					mMapView2.IsVisible = !mIsChina;
				}
				else // right pane
				{
					FindElement (mMapView2).Bounds = new Rectangle (
						viewX2 + 1050,
						viewY2,
						1050,
						582
					);
					mMapView2.IsVisible = !mIsChina;
				}

			}
			WatchView tmpWatchView = CardNavigation.WatchView;
		}

		/// <summary>
		/// Makes the mode's views visible at opacity 0 so that the pointer-label animation can fade
		/// them in. For stamps it also fills the hemisphere view with the local time, latitude and
		/// longitude and hides the other hemisphere.
		/// </summary>
		void UpdateViewVisibilities (DisplayMode aDisplayMode, ref MissionStamp aMissionStamp)
		{
			CityTimeInfo HTCityTime = HTCityTimeInfo();
			// The city time zone, in minutes, is added to the stamp time; without city info the
			// offset is 0.
			int timeZone = HTCityTime == null ? 0 : HTCityTime.TimeZone;
			if ( mIsMadePart ) {
				if (aDisplayMode == DisplayMode.NoData) {
					mUsageButton.Opacity = 0;
					mUsageButton.IsVisible = true;
					mAllPoint.Opacity = 0;
					mAllPoint.IsVisible = true;

					mNorthView.IsVisible = false;
					mSouthView.IsVisible = false;
				} else {
					mAllPoint.Opacity = 0;
					mAllPoint.IsVisible = true;

					mUsageButton.Opacity = 0;
					mUsageButton.IsVisible = false;

					DateTime timestamp;
					try
					{
						timestamp = aMissionStamp.DateTime.AddMinutes(timeZone);
					} 
					catch (Exception)
					{
						timestamp = aMissionStamp.DateTime.AddDays(1).AddMinutes(timeZone);
					}
					if( IsSouthernHemisphere ) {
						mSouthView.Timestamp = timestamp;
						mSouthView.Latitude = aMissionStamp.Latitude;
						mSouthView.Longitude = aMissionStamp.Longitude;
						mSouthView.SetOpacityForAnimation (0);
						mSouthView.IsVisible = true;

						mNorthView.IsVisible = false;
					} else {
						mNorthView.Timestamp = timestamp;
						mNorthView.Latitude = aMissionStamp.Latitude;
						mNorthView.Longitude = aMissionStamp.Longitude;
						mNorthView.SetOpacityForAnimation (0);
						mNorthView.IsVisible = true;

						mSouthView.IsVisible = false;
					}
				}
			}
		}

		/// <summary>
		/// With false, puts every animated view into the hidden start state: the base background is
		/// collapsed to a 10 by 60 strip and the target, guide line, point button, label, buttons
		/// and band are transparent. With true, it sets the finished state of the same views.
		/// </summary>
		void SetPointerLabelAnimationState (bool finished)
		{
			if (!finished) {
				AbsoluteLayout.SetLayoutBounds (
					mBaseView.BackgroundView, new Rectangle (0, 0, 10, 60)
				);
				mBaseView.SetOpacityForAnimation (0);

				HomeMissionTargetButtonQXSH5 targetMarkView = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				targetMarkView.Opacity = 0;
				targetMarkView.Rotation = 0;

				DordarioAnimatableImage guideImageView = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
				guideImageView.Opacity = 0;

				View pointButtonView = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
				pointButtonView.Opacity = 0;
				pointButtonView.TranslationX = 0;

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
			} else {
				if (mDisplayMode != DisplayMode.NoData)
				{
					HomeMissionTargetButtonQXSH5 targetMarkView = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
					targetMarkView.Opacity = 1;
					targetMarkView.Scale = 1;

					DordarioAnimatableImage guideImageView = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
					// The guide line is clipped to 218 pixels wide and to a height that depends on
					// the hemisphere: 44 for southern, 73 for northern.
					double lineHeight = IsSouthernHemisphere ? 44 : 73;
					
					guideImageView.Opacity = 1;
					guideImageView.ClippingRect = new Rectangle (0, 0, 218, lineHeight);

					View pointButtonView = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
					pointButtonView.TranslationX = 0;
					pointButtonView.Opacity = 1;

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

				BoxView baseBgView = mBaseView.BackgroundView;
				Rectangle targetRect = Rectangle.Zero;
				
				baseBgView.Opacity = 1;
				AbsoluteLayout.SetLayoutBounds (baseBgView, targetRect);
				mBaseView.LabelOpacity = 1;

				if (mDisplayMode == DisplayMode.NoData) {
					mUsageButton.Opacity = 1;
				}
			}
		}

		/// <summary>
		/// Adds a map reveal to a caller's timeline. On the first frame the maps are placed so that
		/// the saved last stamp, not the shown one, sits at three quarters of the width, and the
		/// map is marked as prepared. Outside China, a centred clip then grows to the full map
		/// height.
		/// </summary>
		internal void AddMapClippingAnimation (Animation animations, uint duration)
		{
			double parentWidth = mOwner.Navigation.ContentsArea.Width;
			double parentHeight = mOwner.Navigation.ContentsArea.Height;

			mMapView.ClippingRect = Rectangle.Zero;
			mMapView.Opacity = 0;
			bool isMapPlaced = false;

			// The first window covers 10 ms of the duration; the isMapPlaced flag makes the
			// placement run once even though the callback fires on several frames.
			animations.Add(
                0, 10 / (float)duration,
                new Animation(p =>
                    {
                        if (!isMapPlaced) {
							isMapPlaced = true;
							MissionStamp last = App.Model.LoadLastMissionStamp (mWatchProvider.GetWatch ());
							Point point = mProjection.Project(last.Latitude, last.Longitude);
							// Puts the point at x = W/2 + W/4. For example, with W 400 and point.X
							// 600, viewX = 200 - 600 + 100 = -300.
							double viewX = parentWidth / 2 - point.X + parentWidth / 4;
							double viewY = FindElement(mMapView).Bounds.Y;
							Rectangle layout = new Rectangle(
								viewX,
								viewY,
								1050,
								582
							);
							// A point in the right part of the map keeps mMapView at the layout
							// and puts the copy 1050 to its right; otherwise the copy takes the
							// layout and mMapView goes 1050 to its left.
							if (point.X > parentWidth / 2)
							{
								AbsoluteLayout.SetLayoutBounds(mMapView, layout);

								layout = layout.Offset(1050, 0);
								AbsoluteLayout.SetLayoutBounds(mMapView2, layout);
							}
							else
							{
								AbsoluteLayout.SetLayoutBounds(mMapView2, layout);

								layout = layout.Offset(-1050, 0);
								AbsoluteLayout.SetLayoutBounds(mMapView, layout);
							}
							mIsMapAnimationPrepared = true;
                        }
                    }, 0, 1
                )
            );

			if (!mIsChina) {
				// From 300 ms to 1100 ms, the clip height goes from 10 to 582 and stays centred
				// vertically; for example, h = 10 gives a clip top at (582 - 10) / 2 = 286.
				animations.Add(
                    300 / (float)duration, 1100 / (float)duration,
                    new Animation(h =>
                        {
                            Rectangle r = new Rectangle(
                                0,
                                (582 - h) / 2,
                                1050,
                                h
                            );

                            mMapView.ClippingRect = r;
                            if (mMapView.Opacity <= 0)
                            {
                                mMapView.Opacity = 1;
                            }
                        }, 10, 582,
                        Easing.CubicInOut
                    )
                );
			}
		}

		/// <summary>
		/// Adds the watch move and map slide to a caller's timeline, where start shifts the windows
		/// in milliseconds. A new watch glides to WatchBounds and an existing one snaps to it. When
		/// the maps were not prepared they are placed at the saved stamp, and if the shown stamp
		/// differs they slide to their laid-out bounds and the stamp is saved.
		/// </summary>
		internal void AddWatchAndMapAnimations (Animation animations, bool isNewWatch, double start, uint duration)
		{
			CardNavigation.StopWatchMoveAnimationTimer ();

			WatchView watchView = CardNavigation.WatchView;

			if (isNewWatch) {
				animations.Add(
					(start + 700) / duration, (start + 1700) / duration,
					new Animation(p =>
						{
							// The view keeps its layout position while it animates by translation;
							// the finish callback then commits WatchBounds and zeroes the
							// translation so the two do not add up.
							watchView.TranslationX = (WatchBounds.X - watchView.X) * p;
							watchView.TranslationY = (WatchBounds.Y - watchView.Y) * p;
						},
						0, 1,
						Easing.CubicInOut,
						delegate {
							AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
							watchView.TranslationX = 0;
							watchView.TranslationY = 0;
						}
					)
				);
			} else {
				AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
			}

			if ( !isNewWatch ) {
				bool mapMoved = false;
				animations.Add(
					0, (start+10) / duration,
					new Animation(p =>
						{
							if (!mapMoved) {
								mapMoved = true;
								if (!mIsMapAnimationPrepared) {
									MissionStamp last = App.Model.LoadLastMissionStamp (mWatchProvider.GetWatch ());
									Point point = mProjection.Project (last.Latitude, last.Longitude);
									double parentWidth = mOwner.Navigation.ContentsArea.Width;
									double parentHeight = mOwner.Navigation.ContentsArea.Height;
									double viewX = parentWidth / 2 - point.X + parentWidth / 4;
									double viewY;
									// The vertical map position follows the saved stamp: with a
									// time at or before DateTime.MinValue the current y is kept, a
									// positive latitude uses the top anchor, and any other
									// latitude uses the bottom anchor.
									if (last.DateTime <= DateTime.MinValue) {
										viewY = FindElement(mMapView).Bounds.Y;
									} else if (last.Latitude > 0) {
										viewY = (mOblong ? 182 : 163) - point.Y;
									} else {
										viewY = parentHeight - (mOblong ? 180 : 157) - point.Y;
									}
									Rectangle layout = new Rectangle (
										viewX,
										viewY,
										1050,
										582
									);
									if (point.X > parentWidth / 2)
									{
										AbsoluteLayout.SetLayoutBounds(mMapView, layout);
										 
										layout = layout.Offset(1050, 0);
										AbsoluteLayout.SetLayoutBounds(mMapView2, layout);
									}
									else
									{
										AbsoluteLayout.SetLayoutBounds(mMapView2, layout);

										layout = layout.Offset(-1050, 0);
										AbsoluteLayout.SetLayoutBounds(mMapView, layout);
									}
									mIsMapAnimationPrepared = true;
								}
								// The maps become visible at the same moment they are placed,
								// except in China.
								mMapView.Opacity = mIsChina ? 0 : 1;
								mMapView2.Opacity = mIsChina ? 0 : 1;
							}
						}, 0, 1
					)
				);
			}

			if (IsLastPointChanged)
			{
				// The slide delta is measured on the first frame as the laid-out bounds minus the
				// current position, so that any earlier placement is taken into account.
				bool isMapDeltaCalculated = false;
				double mapDx = 0;
				double mapDy = 0;
				animations.Add(
					(start+700) / duration, (start+2000) / duration,
					new Animation(p =>
						{
							double parentWidth = CardNavigation.Owner.Navigation.ContentsArea.Width;
							if (!isMapDeltaCalculated) {
								isMapDeltaCalculated = true;
								mapDx = FindElement (mMapView).Bounds.X - mMapView.X;
								mapDy = FindElement (mMapView).Bounds.Y - mMapView.Y;
								// A positive delta is reduced by one image width, so the maps move
								// left; for example, 200 becomes -850.
								if (mapDx > 0) {
									mapDx -= 1050;
								}
								mMapView.Opacity = mIsChina ? 0 : 1;
								mMapView2.Opacity = mIsChina ? 0 : 1;
							}

							double mapDeltaX2 = mapDx * p;
							double mapDeltaY2 = mapDy * p;

							mMapView2.TranslationX = mapDeltaX2;
							mMapView2.TranslationY = mapDeltaY2;

							// Once mMapView has moved past the left threshold, it jumps two widths
							// to the right so that it follows the copy. For example, with W 375
							// the threshold is -(375 + 337.5) = -712.5.
							if (mapDeltaX2 <= -(parentWidth + (1050 - parentWidth) / 2))
							{
								mapDeltaX2 += 2100;
							}

							mMapView.TranslationX = mapDeltaX2;
							mMapView.TranslationY = mapDeltaY2;
						},
						0, 1,
						Easing.CubicInOut,
						delegate {
							// Commits the laid-out bounds and zeroes the translations so that
							// layout alone holds the final position.
							AbsoluteLayout.SetLayoutBounds(mMapView, FindElement(mMapView).Bounds);
							mMapView.TranslationX = 0;
							mMapView.TranslationY = 0;

							AbsoluteLayout.SetLayoutBounds(mMapView2, FindElement(mMapView2).Bounds);
							mMapView2.TranslationX = 0;
							mMapView2.TranslationY = 0;

							// Mission stamp opened, so we save the last one
							App.Model.SaveLastMissionStamp (mWatchProvider.GetWatch (), mMissionStamp);
							mIsMapAnimationPrepared = false;
						}
					)
				);
			}
		}

		/// <summary>
		/// Starts the pointer-label animation only when the page is not disappearing, the home
		/// page's appearing animation has finished, the location is resolved, no transition runs
		/// and no label animation is already running. With verifyUnknownPoint, a valid stamp with
		/// unknown points first leads to a yes/no prompt instead of the animation.
		/// </summary>
		internal void PlayPointerLabelAnimationIfReady (bool connectingAnimation, bool verifyUnknownPoint = true) {
			if (mOwner.State == DordarioContentPage.PageState.Disappearing) {
				return;
			}
			if ((CardNavigation.Owner as HomePage).IsAppearingAnimationFinished && mIsLocationResolved && !mIsTransitionAnimRunning && mPointerLabelAnimName == null)
			{
				if (verifyUnknownPoint && mMissionStamp.Valid && mMissionStamp.UnknownCount > 0)
				{
					// Input is blocked until the prompt is queued on the main thread, so that no
					// tap slips in before it.
					mOwner.Navigation.IsUserInteractionEnable = false;
					Device.BeginInvokeOnMainThread(async () =>
					{
						if (mOwner.State == DordarioContentPage.PageState.Disappearing) {
							return;
						}
						mOwner.Navigation.IsUserInteractionEnable = true;
						string confirmationMessage;
						// Three or more unknown points use the plural message; one or two use the
						// other message.
						if (mMissionStamp.UnknownCount >= 3) {
							confirmationMessage = AppResources.there_is_an_unregistered_point_memory_a;
						} else {
							confirmationMessage = AppResources.there_is_an_unregistered_point_memory;
						}

						bool result = await mOwner.DisplayAlert (null, confirmationMessage, AppResources.yes, AppResources.no);

						if (mOwner.State == DordarioContentPage.PageState.Disappearing) {
							return;
						}
						// Declining reopens the gate and retries without verification, so the user
						// is not asked again; accepting sends one fix request, shows a black
						// loading overlay and waits for OnGeocodingResult.
						if (!result) {
							mIsCalledUnknownDatafix = true;
							PlayPointerLabelAnimationIfReady(false, false);
						} else if (mIsCalledUnknownDatafix) {
							mIsCalledUnknownDatafix = false;
							mLoadingOverlay = new LoadingOverlay ();
							mLoadingOverlay.BackgroundColor = Color.Black;
							mOwner.Navigation.ShowOverlay (mLoadingOverlay);
							mModel.UnknownDatafix (mWatchProvider.GetWatch ().Identifier);
					}
					});

					return;
				}
				// The visible views start transparent so that the timeline below can fade them in.
				mBaseView.Opacity = 1;
				if (IsSouthernHemisphere) {
					mSouthView.SetOpacityForAnimation (0);
					mSouthView.Opacity = 1;
				} else {
					mNorthView.SetOpacityForAnimation (0);
					mNorthView.Opacity = 1;
				}
				mAllPoint.Opacity = 0;
				mUsageButton.Opacity = 0;

				Animation anim = new Animation ();

				WatchView.WatchMode watchMode = WatchView.WatchMode.DordarioMenu_MissionStamp;
				// The watch view fades into mission stamp mode during an early window and switches
				// to that mode when the fade completes.
				anim.Add (0.29411764705882354, 0.47058823529411764, new Animation (p => CardNavigation.WatchView.FadeDordarioMenuMode(watchMode, p), 0, 1, Easing.Linear, () => CardNavigation.WatchView.ChangeDordarioMenuMode(watchMode)));

				if (mDisplayMode == DisplayMode.NoData)
				{
					AddNoDataPointerLabelAnimation(anim, 1700, connectingAnimation);
				}
				else
				{
					AddPointerLabelAnimation(anim, 1700, connectingAnimation);
				}

				CardNavigation.StopWatchMoveAnimationTimer ();
				WatchView watchView = CardNavigation.WatchView;
				Rectangle watchBounds = WatchBounds;
				// The watch glides only when its position differs from WatchBounds, which keeps it
				// from animating when it is already in place.
				if (!DordarioViewUtils.IsSameSize (watchView.X, watchView.Y, watchBounds.X, watchBounds.Y)) {
					double dx = watchBounds.X - watchView.X;
					double dy = watchBounds.Y - watchView.Y;
					anim.Add(
						0, 0.4117647058823529,
						new Animation(p =>
							{
								watchView.TranslationX = dx * p;
								watchView.TranslationY = dy * p;
							},
							0, 1,
							Easing.CubicInOut,
							delegate {
								AbsoluteLayout.SetLayoutBounds(watchView, watchBounds);
								watchView.TranslationX = 0;
								watchView.TranslationY = 0;
							}
						)
					);
				}

				// Runs the 1700 ms timeline; the finish callback re-enables input and clears the
				// name, which allows a later start.
				mPointerLabelAnimName = mOwner.StartAnimation (anim, 1700, null, delegate {
					mOwner.Navigation.IsUserInteractionEnable = true;
					mPointerLabelAnimName = null;
				},
	30);
				mIsPointerLabelAnimAborted = false;

				ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
				// The time stamp alert is shown once per watch, only for a connected watch outside
				// demo mode, and the per-watch setting is cleared right after it is shown.
				if (watch != null && !App.Model.IsDemoMode && AppSettings.Instance.GetFirstTimeTimeStampAlert(watch.Identifier))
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
		/// Adds the post-connect and pre-connect reveal to a 1700 ms timeline. The point button
		/// slides in from -10 pixels while fading, the target pulses and the guide line draws
		/// outside China, the label and all-points button fade in, and the base band grows across.
		/// When not part of a connection animation, the maps fade in too.
		/// </summary>
		void AddPointerLabelAnimation (Animation anim, uint duration, bool connectingAnimation)
		{
			Log.Debug("", "HomeMissionStampCardQXSH5.AddPointerLabelAnimation({0})", duration);

			View lastPointBtn = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
			lastPointBtn.TranslationX = -10;

			anim.Add(
                800d / duration, 1500d / duration,
                new Animation(p => lastPointBtn.Opacity = p, 0, 1)
            );

			anim.Add(
                800d / duration, 1500d / duration,
                new Animation(
                    p => { lastPointBtn.TranslationX = p; },
                    -10, 0,
                    Easing.CubicInOut,
                    delegate
                    {
                        lastPointBtn.TranslationX = 0;
                    }
                )
            );

			if (!mIsChina)
			{
				HomeMissionTargetButtonQXSH5 targetMarkView = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				bool isTargetAnimStarted = false;
				// The window spans the whole timeline, but the flag starts the target animation
				// only once, on the first frame.
				anim.Add(
					0, 1 / (double)1,
					new Animation(v =>
						{
							if (!isTargetAnimStarted) {
								isTargetAnimStarted = true;
								targetMarkView.StartTargetAnimation(mOwner);
							}
						},
						0, 1
					)
				);

				DordarioAnimatableImage guideImageView = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
				double lineHeight = IsSouthernHemisphere ? 44 : 73;
				anim.Add(
                    500d / duration, 1200d / duration,
                    new Animation(
                        p =>
                            {
                                // The clip width grows from double.Epsilon to 218 pixels, which
                                // draws the guide line from left to right.
                                guideImageView.ClippingRect = new Rectangle (0, 0, p, lineHeight);
                                guideImageView.Opacity = 1;
                            },
                        double.Epsilon, 218,
                        Easing.CubicOut
                    )
                );


				// Both target rings scale up from 0.2 to 1, the inner one by 300 ms and the outer
				// one by 700 ms.
				anim.Add(
					0d / duration, 300d / duration,
					new Animation (p => {
						targetMarkView.InnerImage.Scale = p;
						targetMarkView.Opacity = 1;
					}, 0.2, 1)
				);
				anim.Add(
					0d / duration, 700d / duration,
					new Animation (p => {
						targetMarkView.OuterImage.Scale = p;
						targetMarkView.Opacity = 1;
					}, 0.2, 1)
				);
			}
			if (IsSouthernHemisphere) {
				anim.Add(
                    1000d / duration, 1700d / duration,
                    new Animation(
                        p => mSouthView.LabelOpacity = p,
                        0, 1
                    )
                );
			} else {
				anim.Add(
                    1000d / duration, 1700d / duration,
                    new Animation(
                        p => mNorthView.LabelOpacity = p,
                        0, 1
                    )
                );
			}

			anim.Add(
                1000d / duration, 1700d / duration,
                new Animation(o => mAllPoint.Opacity = o, 0, 1)
            );

			{
				// The band's background starts as a 10-pixel-wide strip at the left, and its first
				// frame reads that size as the start size.
				Rectangle sourceRect = new Rectangle(0, 0, 10, FindElement (mBaseView).Bounds.Height);
				AbsoluteLayout.SetLayoutBounds (mBaseView.BackgroundView, sourceRect);
				mBaseView.SetOpacityForAnimation (0);

				bool isBaseRectCalculated = false;
				BoxView baseBgView = mBaseView.BackgroundView;
				Rectangle baseFromRect = Rectangle.Zero;
				Rectangle baseToRect = Rectangle.Zero;
				anim.Add(
                    700d / duration, 1300d / duration,
                    new Animation(
                        p => {
							
                            Rectangle r;
                            if (!isBaseRectCalculated) {
                                isBaseRectCalculated = true;
                                baseFromRect = baseBgView.Bounds;
                                Rectangle a = FindElement(mBaseView).Bounds;
                                baseToRect = new Rectangle(0, 0, a.Width, a.Height);
                                baseBgView.Opacity = 1;
                            }
							// Grows the band from its right end leftwards. For example, with a
							// target width of 180, a start width of 10 and p = 0.5, x = 90 and
							// width = 95; at p = 1, x is 0 and the width is 180.
							r = new Rectangle(
                                            baseToRect.X + baseToRect.Width * (1-p),
                                            baseToRect.Y,
                                            (1 - p) * baseFromRect.Width + baseToRect.Width * p,
                                            baseToRect.Height);
							 
                            baseBgView.Layout(r);
                        },
                        0, 1,
                        Easing.CubicInOut,
                        delegate
                        {
                            AbsoluteLayout.SetLayoutBounds(baseBgView, baseToRect);
                        }
                    )
                );

				anim.Add(
                    1000d / duration, 1500d / duration,
                    new Animation(
                        o => mBaseView.LabelOpacity = o,
                        0, 1
                    )
                );
			}

			if (!connectingAnimation) {
				mMapView.Opacity = 0;
				mMapView.IsVisible = !mIsChina;
				mMapView2.Opacity = 0;
				mMapView2.IsVisible = !mIsChina;

				// In no-data mode the map copy stays at opacity 0, so only the main map fades in.
				bool isMap2Visible = mDisplayMode != DisplayMode.NoData;
				anim.Add(
                    0d / duration, 400d / duration,
                    new Animation(
                        p => {
                            foreach (CardItemElement element in Elements) {
                                View view = element.View;
								if (view == mMapView) 
								{
									view.Opacity = p;
								}
								else if (view == mMapView2) 
								{
									if (isMap2Visible)
									{
										view.Opacity = p;
									}
								}
                            }
                        }
                    )
                );
			}
		}

		/// <summary>
		/// No-data version of the reveal: it fades in the all-points and usage buttons, draws the
		/// guide line outside China, grows the base band and, when not part of a connection
		/// animation, fades in the main map.
		/// </summary>
		void AddNoDataPointerLabelAnimation(Animation anim, uint duration, bool connectingAnimation)
		{
			anim.Add(
				1000d / duration, 1700d / duration,
				new Animation(o => mAllPoint.Opacity = o, 0, 1)
			);

			if (!mIsChina)
			{
				DordarioAnimatableImage guideImageView = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
				double lineHeight = IsSouthernHemisphere ? 44 : 73;
				anim.Add(
					500d / duration, 1200d / duration,
					new Animation(
						p =>
						{
							guideImageView.ClippingRect = new Rectangle(0, 0, p, lineHeight);
							guideImageView.Opacity = 1;
						},
						double.Epsilon, 218,
						Easing.CubicInOut
					)
				);
			}

			// The usage button fades slowly, starting at 100 ms and running to the end of the
			// timeline.
			anim.Add(
				100d / duration, 1700d / duration,
				new Animation(o => mUsageButton.Opacity = o, 0, 1)
			);

			{
				Rectangle sourceRect = new Rectangle(0, 0, 10, FindElement(mBaseView).Bounds.Height);
				AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, sourceRect);
				mBaseView.SetOpacityForAnimation(0);

				bool isBaseRectCalculated = false;
				BoxView baseBgView = mBaseView.BackgroundView;
				Rectangle baseFromRect = Rectangle.Zero;
				Rectangle baseToRect = Rectangle.Zero;
				anim.Add(
					700d / duration, 1300d / duration,
					new Animation(
						p =>
						{

							Rectangle r;
							if (!isBaseRectCalculated)
							{
								isBaseRectCalculated = true;
								baseFromRect = baseBgView.Bounds;
								Rectangle a = FindElement(mBaseView).Bounds;
								baseToRect = new Rectangle(0, 0, a.Width, a.Height);
								baseBgView.Opacity = 1;
							}
							r = new Rectangle(
											baseToRect.X + baseToRect.Width * (1 - p),
											baseToRect.Y,
											(1 - p) * baseFromRect.Width + baseToRect.Width * p,
											baseToRect.Height);

							baseBgView.Layout(r);
						},
						0, 1,
						Easing.CubicInOut,
						delegate
						{
							AbsoluteLayout.SetLayoutBounds(baseBgView, baseToRect);
						}
					)
				);

				anim.Add(
					1000d / duration, 1500d / duration,
					new Animation(
						o => mBaseView.LabelOpacity = o,
						0, 1
					)
				);
			}

			if (!connectingAnimation)
			{
				mMapView.Opacity = 0;
				mMapView.IsVisible = !mIsChina;
				mMapView2.Opacity = 0;
				mMapView2.IsVisible = !mIsChina;

				bool isMap2Visible = mDisplayMode != DisplayMode.NoData;
				anim.Add(
					0d / duration, 400d / duration,
					new Animation(
						p =>
						{
							foreach (CardItemElement element in Elements)
							{
								View view = element.View;
								if (view == mMapView)
								{
									view.Opacity = p;
								}
								else if (view == mMapView2)
								{
									if (isMap2Visible)
									{
										view.Opacity = p;
									}
								}
							}
						}
					)
				);
			}
		}

		/// <summary>
		/// An abort of the pointer-label animation is recorded and replayed when the page has
		/// appeared and this is the current card. An abort of the target animation restarts that
		/// animation; any other name is ignored.
		/// </summary>
		public override void OnAnimationAborted (string name)
		{
			base.OnAnimationAborted (name);
			if (name == mPointerLabelAnimName) {
				mIsPointerLabelAnimAborted = true;
				mPointerLabelAnimName = null;

				if (mOwner.State == DordarioContentPage.PageState.Appeared && CardNavigation.CurrentCard == this) {
					PlayPointerLabelAnimationIfReady (false);
				}
			} else {
				HomeMissionTargetButtonQXSH5 targetMarkView = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				if (targetMarkView != null && name == targetMarkView.TargetAnimName && mOwner != null) {
					targetMarkView.TargetAnimName = null;
					targetMarkView.StartTargetAnimation (mOwner);
				}
			}
		}

		/// <summary>
		/// Brings the watch and maps straight to their end state when the combined animation is cut
		/// short. It also saves the shown stamp as the last one, just as the finished slide does,
		/// and tries to start the pointer-label animation while the page is appearing or has
		/// appeared.
		/// </summary>
		internal void OnWatchAndMapAnimationAborted() {
			CardNavigation.StopWatchMoveAnimationTimer ();
			double parentWidth = CardNavigation.Owner.Navigation.ContentsArea.Width;
			double parentHeight = CardNavigation.Owner.Navigation.ContentsArea.Height;
			mMapView.ClippingRect = new Rectangle (0, 0, 1050, parentHeight);
			mMapView.Opacity = mIsChina ? 0 : 1;
			mMapView2.Opacity = mIsChina ? 0 : 1;
			WatchView watchView = CardNavigation.WatchView;
			AbsoluteLayout.SetLayoutBounds (watchView, WatchBounds);
			watchView.TranslationX = 0;
			watchView.TranslationY = 0;

			AbsoluteLayout.SetLayoutBounds (mMapView, FindElement(mMapView).Bounds);
			AbsoluteLayout.SetLayoutBounds (mMapView2, FindElement(mMapView2).Bounds);

			mMapView.TranslationX = 0;
			mMapView.TranslationY = 0;
			mMapView2.TranslationX = 0;
			mMapView2.TranslationY = 0;
			mIsMapAnimationPrepared = false;
			App.Model.SaveLastMissionStamp (mWatchProvider.GetWatch (), mMissionStamp);

			if ( mOwner.State == DordarioContentPage.PageState.Appeared || mOwner.State == DordarioContentPage.PageState.Appearing )
			{
				PlayPointerLabelAnimationIfReady (false);
			}
		}

		/// <summary>
		/// For appearing, every element is made transparent except the base view, whose background
		/// collapses to a 10-pixel strip for its grow animation. For disappearing, a card animation
		/// lowers each element's opacity as the animation runs from 1 to 0, and it only lowers it,
		/// never raises it; any running pointer-label animation is aborted.
		/// </summary>
		public override void InitTransitionAnimations (bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations (willAppear, aAnimate);
			if (willAppear) {
				double parentHeight = FindElement(mBaseView).Bounds.Height;
				foreach (var element in Elements) {
					if (element.View != null) {
						element.View.Opacity = 0;
					}
				}
				
				mBaseView.Opacity = 1;
				Rectangle sourceRect = new Rectangle(0, 0, 10, parentHeight);
				AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, sourceRect);
				mBaseView.SetOpacityForAnimation(0);
			} else {
				CardAnimation animation =
					new CardAnimation (0, 1,
						delegate(double p) {
							foreach (var element in Elements) {
								if (element.View != null) {
									if (element.View.Opacity > p) {
										element.View.Opacity = p;
									}
								}

							}
						},
						1, 0);
				AddPageCardAnimation (animation);

				if (mPointerLabelAnimName != null) {
					mOwner.AbortAnimation (mPointerLabelAnimName);
				}
			}
		}

		/// <summary>
		/// Clears the running flag. After appearing, it tries to start the pointer-label animation;
		/// after disappearing, it hides both maps.
		/// </summary>
		public override void OnTransitionAnimationFinished (bool willAppear)
		{
			base.OnTransitionAnimationFinished (willAppear);
			Log.Debug ("", "HomeMissionStampCardQXSH5.OnTransitionAnimationFinished({0})", willAppear);
			mIsTransitionAnimRunning = false;
			if (willAppear) {
				PlayPointerLabelAnimationIfReady (false);
				WatchView watchView = CardNavigation.WatchView;
				Log.Debug ("", "HomeMissionStampCardQXSH5.OnTransitionAnimationFinished(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
			} else {
				mMapView.Opacity = 0;
				mMapView2.Opacity = 0;
			}
		}

		/// <summary>
		/// The display pass. It leaves the card alone unless its content is visible and the page is
		/// appearing or has appeared. It then updates the mode, and only while the fix gate is open
		/// does it lay out if the mode changed, refresh the views, mark the location resolved and
		/// try the animation with the unknown-point check.
		/// </summary>
		void PlayPointerLabel ()
		{
			mIsCalledIsDisplayed = true;
			if (!CardNavigation.IsVisibleCardContent) {
				return;
			}
			
			if (mOwner.State != DordarioContentPage.PageState.Appeared && mOwner.State != DordarioContentPage.PageState.Appearing) {
				return;
			}
			DisplayMode prevMode = mDisplayMode;
			if (!mMissionStamp.Valid) {
				mDisplayMode = DisplayMode.NoData;
			} else {
				IWatch watch = mWatchProvider.GetWatch ();
				if (watch is ConnectingWatch) {
					mDisplayMode = DisplayMode.PostConnect;
				} else {
					mDisplayMode = DisplayMode.PreConnect;
				}
			}
			mIsNeedRelayout = (prevMode != mDisplayMode);

			if (mIsCalledUnknownDatafix)
			{
				if (mIsNeedRelayout) {
					CardNavigation.LayoutContents (this);

                }
				UpdateViewVisibilities (mDisplayMode, ref mMissionStamp);
				mIsLocationResolved = true;
				PlayPointerLabelAnimationIfReady(false, true);
			}
		}

		/// <summary>
		/// Handles the fix result on a pool thread, waits one second and then works on the main
		/// thread. It reopens the fix gate and hides the loading overlay. On success it reloads the
		/// stamp and mode; on failure it leaves them as they are and skips relayout.
		/// </summary>
		void OnGeocodingResult (object aSender, OnGeocodingResultEventArgs aArg)
		{
			async Task Run()
			{
				await Task.Delay(1000);
				Device.BeginInvokeOnMainThread(() =>
				{
					 
					mIsCalledUnknownDatafix = true;
					if (mLoadingOverlay != null)
					{
						mOwner.Navigation.HideOverlay(mLoadingOverlay);
						mLoadingOverlay = null;
					}
					if (!aArg.Success)
					{
						mIsNeedRelayout = false;
					}
					else
					{
						MissionStamp ms;
						RetrieveMissionStamp(out ms);
						if (!ms.Valid)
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
						mIsNeedRelayout = !Equals(ref ms, ref mMissionStamp);
						mMissionStamp = ms;
					}
					// The views are refreshed only while the display pass is marked as pending,
					// and the animation then starts without the unknown-point check, so the prompt
					// does not repeat.
					if (mIsCalledIsDisplayed)
					{
						if (mIsNeedRelayout) {
							CardNavigation.LayoutContents (this);

                        }
						UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);
						mIsLocationResolved = true;
						PlayPointerLabelAnimationIfReady(false, false);
					}
				});
			}
			Task.Run(Run);
		}

		/// <summary>
		/// Records the analytics action, clears the return-home flag, sends the city time and opens
		/// the detail view for the last point.
		/// </summary>
		void LastPointButton_Clicked (object sender, EventArgs e)
		{
			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionLastPoint();
			App.Model.IsShouldReturnHomeFromTF = false;
			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowMissionDetail (mWatchProvider.GetWatch ().Identifier);
		}

		void AlllPointButton_Clicked (object sender, EventArgs e)
		{
			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionAllPoint();
			App.Model.IsShouldReturnHomeFromTF = false;
			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowMissionAllData (mWatchProvider.GetWatch ().Identifier);
		}

		/// <summary>
		/// Unlike the point buttons, this sets the return-home flag before it opens the
		/// walkthrough.
		/// </summary>
		void UsageButton_Clicked(object sender, EventArgs e)
		{
			App.Model.IsShouldReturnHomeFromTF = true;
			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowWalkThrough(true);
		}

		/// <summary>
		/// Returns the city time info of a connecting or registered watch, and null for any other
		/// watch type.
		/// </summary>
		CityTimeInfo HTCityTimeInfo()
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
		/// Two invalid stamps are equal whatever their coordinates. Valid stamps are compared only
		/// by exact latitude and longitude, so a new time or unknown count at the same place counts
		/// as unchanged.
		/// </summary>
		static bool Equals (ref MissionStamp aVal1, ref MissionStamp aVal2)
		{
			if (aVal1.Valid != aVal2.Valid) {
				return false;
			}
			if (!aVal1.Valid) {
				return true;
			}
			if (aVal1.Latitude != aVal2.Latitude || aVal1.Longitude != aVal2.Longitude) {
				return false;
			}

			return true;
		}
	}
}
