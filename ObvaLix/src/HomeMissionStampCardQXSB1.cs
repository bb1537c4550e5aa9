/*
 * Shows the last recorded mission stamp on a home card: a world map image is shifted so the
 * stamp's projected point sits under a target marker, with the watch graphic, a base bar and
 * buttons around it. OnAppearingStarted reads the country code, lays out with the last known size,
 * subscribes to geocoding results and picks a display mode from the stamp and the watch type. The
 * display pass (InvokeIsDisplayedIfNecessary, PlayPointerLabel) and OnGeocodingResult both end in
 * PlayPointerLabelAnimationIfReady. That method starts the 1700 ms label animation only when the
 * page's appearing animation is done, the location is resolved, no card transition runs and no
 * label animation is in flight. The shared fields mMissionStamp, mDisplayMode and the m...Is flags
 * carry state between these callbacks. Map movement between the saved and the current stamp is
 * built by AddMapClippingAnimation and AddWatchAndMapAnimations and committed by their completion
 * or by OnWatchAndMapAnimationAborted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using DordarioEventLogger;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.GravityMaster;
using SyvoVik.GravityMaster.Native;
using ObvaLix.Resx;
using Rectangle = Xamarin.Forms.Rectangle;
using Point = Xamarin.Forms.Point;
using Xamarin.Forms;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
	/// <summary>
	/// Card whose Elements list, filled in InitContent, holds the two map copies and the base view
	/// behind the watch, then the north view, south view, all-points button and usage button in
	/// front of it.
	/// </summary>
	internal class HomeMissionStampCardQXSB1 : CardItem
	{
		/// <summary>
		/// Fixed culture so the stamp time formatted in RetrieveMissionStamp does not follow the
		/// device locale.
		/// </summary>
		private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

		private readonly GarrezoAppPage mOwner;
		private readonly IWatchProvider mWatchProvider;
		/// <summary>
		/// Projection sized to the 1050 by 582 map image; Project returns the stamp's pixel offset
		/// inside that image, which the layout subtracts so that pixel lands on the target mark.
		/// </summary>
		private readonly GallPetersProjectionQXSB1 mProjection = new GallPetersProjectionQXSB1(1050, 582);
		private readonly SyvoVik.GravityMaster.GravityMaster mModel = SyvoVik.GravityMaster.GravityMaster.Instance;
		/// <summary>
		/// Checked by InvokeIsDisplayedIfNecessary and OnGeocodingResult; it is cleared only inside
		/// InvokeIsDisplayedIfNecessary, and PlayPointerLabel sets it back to true at its start.
		/// </summary>
		private bool mIsCalledIsDisplayed = true;
		/// <summary>
		/// True while no unknown-data fix is in progress. It goes false when the user accepts the
		/// fix prompt and back to true on a geocoding result, on a declined prompt, on a new card
		/// transition or after disappearing; while false the displayed stamp is not replaced.
		/// </summary>
		private bool mIsCalledUnknownDatafix = true;
		/// <summary>
		/// True on 16:9 screens; it selects the larger vertical constants in layout, for example a
		/// watch centre at 200 instead of 169.
		/// </summary>
		private readonly bool mOblong;
		/// <summary>
		/// NoData for an invalid stamp, PostConnect when the watch is a ConnectingWatch, otherwise
		/// PreConnect; the same three-way choice is repeated in OnAppearingStarted,
		/// PlayPointerLabel and OnGeocodingResult.
		/// </summary>
		private DisplayMode mDisplayMode;
		private readonly LocationManager mLocationManager = LocationManager.Instance;
		/// <summary>
		/// True from the end of the constructor until DisposeItem, so layout and visibility updates
		/// run only while all views exist.
		/// </summary>
		private bool mIsMadePart;
		/// <summary>
		/// Stamp currently shown; the sign of its latitude decides whether the south or the north
		/// view is used.
		/// </summary>
		private MissionStamp mMissionStamp;
		/// <summary>
		/// Set when the stamp or mode changed and the card must be laid out again; LayoutContents
		/// clears it.
		/// </summary>
		private bool mIsNeedRelayout;
		/// <summary>
		/// Must be true before the label animation may start; set once a display pass or geocoding
		/// result has updated the views.
		/// </summary>
		private bool mIsLocationResolved;
		/// <summary>
		/// Name returned by StartAnimation while the label animation runs; null means none is
		/// running, which PlayPointerLabelAnimationIfReady requires.
		/// </summary>
		private string mPointerLabelAnimName;
		/// <summary>
		/// Set when the label animation was aborted so ResumePointerLabelAnimationIfNecessary can
		/// replay it.
		/// </summary>
		private bool mIsPointerLabelAnimAborted;
		/// <summary>
		/// True while the card's own transition animation runs; it blocks the label animation until
		/// OnAppearingFinished or OnTransitionAnimationFinished clears it.
		/// </summary>
		private bool mIsTransitionAnimRunning;
		/// <summary>
		/// True once the two map copies were placed at the saved stamp's position, so the
		/// same-watch path does not place them a second time; cleared when the map move finishes or
		/// is aborted.
		/// </summary>
		private bool mIsMapAnimationPrepared;
		/// <summary>
		/// True for country code CN or TW; both map copies are then kept hidden or transparent and
		/// the target and guide animations are skipped.
		/// </summary>
		private bool mIsChina;
		/// <summary>
		/// Limits the analytics state call in OnAppearingFinished to the first finished appearance
		/// of this card instance.
		/// </summary>
		private bool mIsFirstVisit = true;

		/// <summary>
		/// Time-stamp alert overlay shown once per watch identifier.
		/// </summary>
		private TimeStampAlertOverlay mTimeStampAlert;
		/// <summary>
		/// Loading overlay shown while UnknownDatafix runs; OnGeocodingResult hides it.
		/// </summary>
		private LoadingOverlay mLoadingOverlay;

		/// <summary>
		/// Two copies of the same map image laid side by side 1050 apart, so whichever way the map
		/// is shifted horizontally, one copy fills the gap left by the other.
		/// </summary>
		private DordarioAnimatableImage mMapView;
		private DordarioAnimatableImage mMapView2;
		private HomeMissionBaseViewQXSB1 mBaseView;
		private HomeMissionNorthViewQXSB1 mNorthView;
		private HomeMissionSouthViewQXSB1 mSouthView;
		private HomeMissionPointButtonQXSB1 mAllPoint;
		private HomeMissionUsageButton mUsageButton;

		/// <summary>
		/// The owner is both the page and the watch provider. The connection event subscribed here
		/// is removed in DisposeItem.
		/// </summary>
		public HomeMissionStampCardQXSB1(HomePage aOwner)
		{
			TabTitle = AppResources.flight_log_a;
			mOwner = aOwner;
			mWatchProvider = aOwner;
			aOwner.OnConnectionStateChanged += AOwner_OnConnectionStateChanged;
			mOblong = App.ScreenType == App.AppScreenType.ScreenType16_9;
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 1;
			PageHideAnimDuration = 300;
			// Views are created before mIsMadePart is set, so layout code guarded by that flag
			// never sees half-built content.
			InitContent();

			mIsMadePart = true;
		}

		/// <summary>
		/// Last size passed to LayoutContentsImpl; reused by OnAppearingStarted and to size the
		/// time-stamp alert. Both stay 0 until the first layout.
		/// </summary>
		private double mWidth;
		private double mHeight;

		public override void OnAppearingStarted(bool isPageTransition)
		{
			Log.Debug("", "HomeMissionStampCardQXSB1.OnAppearingStarted({0})", isPageTransition);
			base.OnAppearingStarted(isPageTransition);

			// Decides whether the map is hidden and how region-dependent layouts are drawn for
			// this appearance.
			mIsChina = mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.TW;

			// Region-dependent view layouts must be updated before LayoutContentsImpl measures
			// their WidthRequest and offsets.
			mSouthView.UpdateLayout(mIsChina);
			mNorthView.UpdateLayout(mIsChina);
			mAllPoint.UpdateLayout(AppResources.all_point, true);
			mBaseView.UpdateLayout(false);
			LayoutContentsImpl(mWidth, mHeight);

			// Restores the swipe duration for card-to-card moves.
			if (!isPageTransition)
				SwipeAnimDuration = 600;

			// Per-appearance reset: the label animation needs a fresh location resolution and has
			// no running name.
			mIsLocationResolved = false;
			mPointerLabelAnimName = null;
			// Removing before adding keeps a single handler even when the card appears again
			// without disappearing first.
			mModel.OnGeocodingResult -= OnGeocodingResult;
			mModel.OnGeocodingResult += OnGeocodingResult;
			// Puts the target mark, guide line, labels, base bar and buttons into their
			// transparent start state before any animation.
			SetPointerLabelAnimationState(false);
			mIsNeedRelayout = false;
			// A card swipe (not a page transition) is about to animate, so the label animation is
			// blocked until that animation ends.
			mIsTransitionAnimRunning = !isPageTransition;
			// If the card was showing connected data but the watch is no longer connecting, it
			// takes the reload path below, as on a page transition.
			if (mDisplayMode == DisplayMode.PostConnect && !(mWatchProvider.GetWatch() is ConnectingWatch))
				isPageTransition = true;

			//for Quickaccess
			mMapView.Opacity = 0d;
			// Both map copies start transparent; the map animations or the label animation fade
			// them in later.
			mMapView2.Opacity = 0d;
			// for Quickaccess 

			if (!isPageTransition)
			{
				// this is a new transition.
				mIsCalledUnknownDatafix = true;
			}
			else
			{
				// The hemisphere is captured before the reload so a flip between north and south
				// forces a relayout even when nothing else changed.
				MissionStamp lastPoint;
				bool wasSouthernHemisphere = IsSouthernHemisphere;
				RetrieveMissionStamp(out lastPoint);
				DisplayMode oldDisplayMode = mDisplayMode;

				// Same mode rule as in PlayPointerLabel and OnGeocodingResult.
				if (!lastPoint.Valid)
				{
					mDisplayMode = DisplayMode.NoData;
				}
				else
				{
					IWatch watch = mWatchProvider.GetWatch();
					if (watch is ConnectingWatch)
						mDisplayMode = DisplayMode.PostConnect;
					else
						mDisplayMode = DisplayMode.PreConnect;
				}

				// With no unknown points there is nothing left to fix, so the new stamp may
				// replace the shown one.
				if (!lastPoint.Valid || lastPoint.UnknownCount <= 0)
				{
					mIsCalledUnknownDatafix = true;
				}

				// While a fix is pending, mMissionStamp is kept; OnGeocodingResult installs the
				// fixed stamp later.
				if (mIsCalledUnknownDatafix)
				{
					// Equals compares only Valid and the coordinates, so a stamp with new time but
					// the same place does not trigger a relayout.
					mIsNeedRelayout = !Equals(ref lastPoint, ref mMissionStamp);
					mMissionStamp = lastPoint;
				}
				// Views are laid out again and refilled only when position, mode or hemisphere
				// differs from what is on screen.
				if (mIsNeedRelayout || oldDisplayMode != mDisplayMode || wasSouthernHemisphere != IsSouthernHemisphere)
				{
					CardNavigation.LayoutContents(this);
					UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);
				}
			}

			InvokeIsDisplayedIfNecessary();

			Log.Debug("", "HomeMissionStampCardQXSB1.OnAppearingStarted() : mDisplayMode = {0}", mDisplayMode);

			CardNavigation.IsClippedToBounds = true;
			// On a page transition the base bar background is set to the full size of the base
			// view at once and the watch menu mode is applied at full strength, without the label
			// animation's widening.
			if (isPageTransition)
			{
				var boundies = FindElement(mBaseView).Bounds;
				var zero = new Rectangle(0, 0, boundies.Width, boundies.Height);
				AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, zero);
				CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, 1.0);
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);

			}

			// The battery level shown on the watch graphic is cleared when no watch is connecting.
			IWatch w = mWatchProvider.GetWatch();
			if (!(w is ConnectingWatch))
				CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.None);
		}

		/// <summary>
		/// Sends the analytics state once and ends the transition block so the label animation may
		/// start.
		/// </summary>
		public override void OnAppearingFinished()
		{
			Log.Debug("", "HomeMissionStampCardQXSB1.OnAppearingFinished()");
			base.OnAppearingFinished();

			// Skipped when the last connection attempt was cancelled.
			if ((mIsFirstVisit) && (App.Model.LastKindOfConnection != KindOfConnection.KocCancelConnecting))
			{
				var adobe = AdobeMobileAnalytics.Instance;

				Dictionary<string, string> eventDetail = null;

				if (mWatchProvider.GetWatch() is ConnectingWatch)
				{
					eventDetail = new Dictionary<string, string>();
					WatchConstants.BatteryLevel battery = ((ConnectingWatch)mWatchProvider.GetWatch()).BatteryLevel;
					string batlevel = "100";
					// Maps the watch battery level to a percentage string: L_4 gives "100", L_3
					// "80", down to L_0 "20", L_Empty "15", Warning "10", anything else "0".
					switch (battery)
					{
						case WatchConstants.BatteryLevel.L_4:
							batlevel = "100";
							break;
						case WatchConstants.BatteryLevel.L_3:
							batlevel = "80";
							break;
						case WatchConstants.BatteryLevel.L_2:
							batlevel = "60";
							break;
						case WatchConstants.BatteryLevel.L_1:
							batlevel = "40";
							break;
						case WatchConstants.BatteryLevel.L_0:
							batlevel = "20";
							break;
						case WatchConstants.BatteryLevel.L_Empty:
							batlevel = "15";
							break;
						case WatchConstants.BatteryLevel.Warning:
							batlevel = "10";
							break;
						default:
							batlevel = "0";
							break;
					}
					eventDetail.Add("battery_info", batlevel);
				}

				// eventDetail stays null when no watch is connecting, so the state is tracked
				// without battery info.
				adobe.TrackState(AdobeTrackState.FlightLogNormal_Top, eventDetail);
				mIsFirstVisit = false;
			}

			mIsTransitionAnimRunning = false;
		}

		/// <summary>
		/// On disconnect the card behaves as if its appearing transition had just finished, which
		/// clears the transition flag and retries the label animation.
		/// </summary>
		private void AOwner_OnConnectionStateChanged(bool isConnected)
		{
			if (!isConnected)
				OnTransitionAnimationFinished(true);
		}

		/// <summary>
		/// A latitude of exactly 0, which is also what an invalid stamp gets in
		/// RetrieveMissionStamp, counts as northern.
		/// </summary>
		private bool IsSouthernHemisphere => mMissionStamp.Latitude < 0;

		/// <summary>
		/// Compares the stamp saved in App.Model with the shown one; true means the map should move
		/// from the saved point to the new one. Saving mMissionStamp after that move makes it false
		/// again.
		/// </summary>
		internal bool IsLastPointChanged
		{
			get
			{
				MissionStamp lastPoint = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
				return !Equals(ref lastPoint, ref mMissionStamp);
			}
		}

		/// <summary>
		/// Stops the active hemisphere's target animation and runs the display pass, which may then
		/// start the label animation.
		/// </summary>
		private void InvokeIsDisplayedIfNecessary()
		{
			if (mIsCalledIsDisplayed)
			{
				HomeMissionTargetButtonQXSB1 now = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				now?.StopTargetAnimation();

				mIsCalledIsDisplayed = false;
				PlayPointerLabel();
			}
		}

		/// <summary>
		/// Replays the label animation only if OnAnimationAborted marked it as aborted.
		/// </summary>
		internal void ResumePointerLabelAnimationIfNecessary()
		{
			if (mIsPointerLabelAnimAborted)
				PlayPointerLabelAnimationIfReady(false);
		}


		/// <summary>
		/// With no GravityMaster instance the result is an invalid stamp at the current UTC time.
		/// Otherwise the stamp comes from SendHomeMenuData for the current watch identifier; an
		/// invalid result gets zero coordinates, no unknown points and the current UTC time, so
		/// later layout and time code always has defined values.
		/// </summary>
		private void RetrieveMissionStamp(out MissionStamp aLastPoint)
		{
			SyvoVik.GravityMaster.GravityMaster result = SyvoVik.GravityMaster.GravityMaster.Instance;
			if (result == null)
			{
				aLastPoint.Valid = false;
				aLastPoint.UnknownCount = 0;
				aLastPoint.Latitude = 0;
				aLastPoint.Longitude = 0;
				aLastPoint.DateTime = DateTime.UtcNow;
				return;
			}

			aLastPoint = SyvoVik.GravityMaster.GravityMaster.Instance.SendHomeMenuData(mWatchProvider.GetWatch().Identifier);
			var aValid = aLastPoint.Valid;
			var aLatitude = aLastPoint.Latitude;
			var aLongitude = aLastPoint.Longitude;
			var aDateTime = aLastPoint.DateTime.ToString("yyyy-MM-dd HH:mm:ss", CULTUREINFO_US);
			var aUnknownCount = aLastPoint.UnknownCount;
			
			if (!aLastPoint.Valid)
			{
				aLastPoint.UnknownCount = 0;
				aLastPoint.Latitude = 0;
				aLastPoint.Longitude = 0;
				aLastPoint.DateTime = DateTime.UtcNow;
			}
		}



		/// <summary>
		/// Stops the target animation of the hemisphere currently shown before the card leaves.
		/// </summary>
		public override void OnDisappearingStarted(bool isPageTransition = false)
		{
			base.OnDisappearingStarted(isPageTransition);

			HomeMissionTargetButtonQXSB1 now = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
			now?.StopTargetAnimation();

			if (!isPageTransition)
			{
				if (CardNavigation.CurrentCard is HomeGuideCardQXSB1)
					SwipeAnimDuration = 600;
				else
					SwipeAnimDuration = 600;
			}
		}

		/// <summary>
		/// Restores full opacity on every element view, detaches from geocoding results and re-arms
		/// both flags so the next appearance runs a full display pass.
		/// </summary>
		public override void OnDisappearingFinished()
		{
			base.OnDisappearingFinished();

			foreach (CardItemElement element in Elements)
			{
				if (element.View == null)
					continue;

				// 初回起動時の見えてない要素だけを見えない状態で表示し、後でフェードインする処理対策
				element.View.Opacity = 1;
			}

			// Dropping the reference means a later geocoding result no longer hides this overlay.
			mLoadingOverlay = null;

			mModel.OnGeocodingResult -= OnGeocodingResult;

			mIsCalledIsDisplayed = true;
			mIsCalledUnknownDatafix = true;
		}

		/// <summary>
		/// For card swipes it toggles each element directly; for page transitions it defers to the
		/// base class.
		/// </summary>
		public override void SetElementVisibilities(bool isVisible, bool isPageTransition = false)
		{
			if (!isPageTransition)
			{
				foreach (CardItemElement element in Elements)
				{
					// QXSB-1683 地図はページ遷移完了時にまとめて表示するため除外する
					if (isVisible)
					{
						// The map copies are left to the map and label animations; only the other
						// views are made visible here.
						if (!ReferenceEquals(element.View, mMapView) && !ReferenceEquals(element.View, mMapView2))
						{
							element.View.IsVisible = true;
						}
					}
					else
					{
						element.View.IsVisible = false;
					}
				}

				// Showing the card starts the display pass.
				if (isVisible)
				{
					InvokeIsDisplayedIfNecessary();
				}
			}
			else
			{
				base.SetElementVisibilities(isVisible, isPageTransition);
			}
		}

		/// <summary>
		/// Event handlers are removed before each field is nulled; doing it in the other order
		/// would dereference null.
		/// </summary>
		protected override void DisposeItem()
		{
			if (mOwner is HomePage home)
				home.OnConnectionStateChanged -= AOwner_OnConnectionStateChanged;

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

		//--------------------------------------------------------------------
		// INITIAL CONTENTS MAKING
		//--------------------------------------------------------------------

		private void InitContent()
		{
			// Element order matters: views added first are drawn first, so the map copies end up
			// under the base view, and everything marked IsBehindWatch sits under the watch
			// graphic.
			DordarioTheme theme = App.Model.AppTheme();
			var nav = App.Model.Navigation;

			mMapView = new DordarioAnimatableImage(1050, 582) {
				Source = "qx_sb1_ms_map",
			};
			Elements.Add(new CardItemElement {
				IsBehindWatch = true,
				View = mMapView,
			});

			mMapView2 = new DordarioAnimatableImage(1050, 582) {
				Source = "qx_sb1_ms_map"
			};
			Elements.Add(new CardItemElement {
				IsBehindWatch = true,
				View = mMapView2,
			});

			// Input-transparent so touches pass through the base bar to views beneath it.
			mBaseView = new HomeMissionBaseViewQXSB1 {
				InputTransparent = true,
			};
			Elements.Add(new CardItemElement {
				IsBehindWatch = true,
				View = mBaseView,
			});

			mNorthView = new HomeMissionNorthViewQXSB1();
			mNorthView.Clicked += LastPointButton_Clicked;
			Elements.Add(new CardItemElement {
				IsBehindWatch = false,
				View = mNorthView,
			});

			mSouthView = new HomeMissionSouthViewQXSB1();
			mSouthView.Clicked += LastPointButton_Clicked;
			Elements.Add(new CardItemElement {
				IsBehindWatch = false,
				View = mSouthView,
			});

			mAllPoint = new HomeMissionPointButtonQXSB1();
			mAllPoint.AutomationId = "ATButton_AllPoints";
			mAllPoint.Clicked += AlllPointButton_Clicked;
			Elements.Add(new CardItemElement {
				IsBehindWatch = false,
				View = mAllPoint,
			});

			mUsageButton = new HomeMissionUsageButton() {
				AutomationId = "ATButton_WalkThrough",
				Text = AppResources.usage_of_the_flight_log
			};
			mUsageButton.Clicked += UsageButton_Clicked;
			Elements.Add(new CardItemElement {
				IsBehindWatch = false,
				View = mUsageButton,
			});
		}

		/// <summary>
		/// Base layout runs first; the card's own bounds are applied only once all views exist.
		/// Afterwards the layout matches the state, so the relayout request is cleared.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			base.LayoutContents(parentWidth, parentHeight);
			if (mIsMadePart)
				LayoutContentsImpl(parentWidth, parentHeight);

			mIsNeedRelayout = false;
		}

		/// <summary>
		/// Computes every element's bounds from the parent size and the shown stamp. The watch is
		/// centred at one third of the width and the base bar fills the right half, 50 below the
		/// watch centre. Southern stamps put the watch near the top and the target near the bottom;
		/// northern stamps do the reverse.
		/// </summary>
		private void LayoutContentsImpl(double parentWidth, double parentHeight)
		{
			mWidth = parentWidth;
			mHeight = parentHeight;
			Log.Debug("", "HomeMissionStampCardQXSB1.LayoutContentsImpl({0}, {1}) : mDisplayMode = {2}", parentWidth, parentHeight, mDisplayMode);

			// halfHeight and the watch body size feed the bounds below; the watch left edge is
			// parentWidth × 0.33 minus half the body width.
			double halfWidth = parentWidth / 2;
			double halfHeight = parentHeight / 2;
			double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

			// Pixel position of the shown stamp inside the 1050 by 582 map image.
			Point mapOffset = mProjection.Project(mMissionStamp.Latitude, mMissionStamp.Longitude);

			// 全ポイントボタンは共通化しているので先にレイアウトする
			const double padingBottom = 30d;
			// The all-points button is centred horizontally. For example, with height 667 on a
			// non-16:9 screen its top is 667 − 40 − 15 − OffsetBottom.
			double allPointBtnX = (parentWidth - mAllPoint.WidthRequest) / 2;
			double allPointBtnY = parentHeight - 40 - (mOblong ? padingBottom : 15) - mAllPoint.OffsetBottom;
			FindElement(mAllPoint).Bounds = new Rectangle(allPointBtnX, allPointBtnY, mAllPoint.WidthRequest, mAllPoint.HeightRequest);

			// With no data the watch and bar use the southern positions and only the usage button
			// and the map are placed.
			if (mDisplayMode == DisplayMode.NoData)
			{
				double actualWatchCenterY = (mOblong ? 200 : 169) + 50;
				FindElement(mBaseView).Bounds = new Rectangle(parentWidth - halfWidth, actualWatchCenterY, halfWidth, 60);

				double watchLeft = parentWidth * 0.33 - watchWidth / 2;
				double watchTop = (mOblong ? 200 : 169) - watchHeight / 2;
				WatchBounds = new Rectangle(watchLeft, watchTop, watchWidth, watchHeight);

				double usageBtnX = 15;
				// The usage button sits 25 (50 on 16:9) above the all-points button and spans the
				// width minus 15 on each side.
				double usageBtnY = allPointBtnY - (mOblong ? 50 : 25) - mUsageButton.HeightRequest;
				double usageBtnWidth = parentWidth - usageBtnX * 2;
				FindElement(mUsageButton).Bounds = new Rectangle(usageBtnX, usageBtnY, usageBtnWidth, mUsageButton.HeightRequest);

				double targetPointLeft = (parentWidth - mSouthView.WidthRequest) / 2;
				// The map's horizontal centre (525 is half of 1050) is placed under where the
				// target would be, while its vertical offset still uses mapOffset.Y.
				double southViewX = targetPointLeft + mSouthView.TargetOffsetX - 525; // 1050/2
				double southViewY = parentHeight - (mOblong ? 180 : 157) - mapOffset.Y;
				FindElement(mMapView).Bounds = new Rectangle(southViewX, southViewY, 1050, 582);
				// Only visibility of the second copy is set in this mode.
				mMapView2.IsVisible = !mIsChina;
			}
			else if (IsSouthernHemisphere)
			{
				double actualWatchCenterY = (mOblong ? 200 : 169) + 50;
				FindElement(mBaseView).Bounds = new Rectangle(parentWidth - halfWidth, actualWatchCenterY, halfWidth, 60);

				double watchLeft = parentWidth * 0.33 - watchWidth / 2;
				double watchTop = (mOblong ? 200 : 169) - watchHeight / 2;
				WatchBounds = new Rectangle(watchLeft, watchTop, watchWidth, watchHeight);

				// The target mark's anchor point is the view's left edge plus TargetOffsetX and
				// TargetOffsetY, placed 157 (180 on 16:9) above the bottom.
				double targetPointLeft = (parentWidth - mSouthView.WidthRequest) / 2;
				double targetPointTop = (parentHeight - (mOblong ? 180 : 157)) - mSouthView.TargetOffsetY;
				FindElement(mSouthView).Bounds = new Rectangle(targetPointLeft, targetPointTop, mSouthView.WidthRequest, mSouthView.HeightRequest);

				// The map is shifted so the stamp pixel lands on the target anchor. For example,
				// with an anchor at x 100 and mapOffset.X 600, the map starts at −500 and covers
				// −500 to 550.
				double southViewX = targetPointLeft + mSouthView.TargetOffsetX - mapOffset.X;
				double southViewY = parentHeight - (mOblong ? 180 : 157) - mapOffset.Y;
				FindElement(mMapView).Bounds = new Rectangle(southViewX, southViewY, 1050, 582);
				// If the stamp pixel is left of the anchor, the map starts right of it and leaves
				// a gap on the left, so the second copy goes 1050 to the left; otherwise it goes
				// 1050 to the right, as in the −500 example above, where the copy covers 550 to
				// 1600.
				if (mapOffset.X < targetPointLeft + mSouthView.TargetOffsetX)
				{
					FindElement(mMapView2).Bounds = new Rectangle(southViewX - 1050, southViewY, 1050, 582);
					mMapView2.IsVisible = !mIsChina;
				}
				else
				{
					FindElement(mMapView2).Bounds = new Rectangle(southViewX + 1050, southViewY, 1050, 582);
					mMapView2.IsVisible = !mIsChina;
				}
			}
			else
			{
				// For northern stamps the watch centre sits 202 (250 on 16:9) above the bottom and
				// the bar 50 lower.
				double actualWatchCenterY = parentHeight - (mOblong ? 250 : 202) + 50;
				FindElement(mBaseView).Bounds = new Rectangle(parentWidth - halfWidth, actualWatchCenterY, halfWidth, 60);

				double watchLeft = parentWidth * 0.33 - watchWidth / 2;
				double watchTop = parentHeight - (mOblong ? 250 : 202) - watchHeight / 2;
				WatchBounds = new Rectangle(watchLeft, watchTop, watchWidth, watchHeight);

				// The target anchor is 163 (182 on 16:9) from the top; the map top is that value
				// minus the stamp's pixel row.
				double targetPointLeft = (parentWidth - mNorthView.WidthRequest) / 2;
				double targetPointTopDiff = mOblong ? 182 : 163;
				double targetPointTop = (mOblong ? 182 : 163) - mNorthView.TargetOffsetY;
				FindElement(mNorthView).Bounds = new Rectangle(targetPointLeft, targetPointTop, mNorthView.WidthRequest, mNorthView.HeightRequest);

				double northViewX = targetPointLeft + mNorthView.TargetOffsetX - mapOffset.X;
				double northViewY = targetPointTopDiff - mapOffset.Y;
				FindElement(mMapView).Bounds = new Rectangle(northViewX, northViewY, 1050, 582);

				// Same gap rule as in the southern branch: the second copy goes to whichever side
				// the first leaves uncovered.
				if (mapOffset.X < targetPointLeft + mNorthView.TargetOffsetX)
				{
					FindElement(mMapView2).Bounds = new Rectangle(northViewX - 1050, northViewY, 1050, 582);
					mMapView2.IsVisible = !mIsChina;
				}
				else
				{
					FindElement(mMapView2).Bounds = new Rectangle(northViewX + 1050, northViewY, 1050, 582);
					mMapView2.IsVisible = !mIsChina;
				}
			}

			// for Quickaccess
			WatchView watchView = CardNavigation.WatchView;
			Log.Debug("", "HomeMissionStampCardQXSB1.LayoutContentsImpl(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
		}

		/// <summary>
		/// Fills the active hemisphere view with the stamp's local time and coordinates and sets
		/// which views are visible. Buttons are made visible but transparent so the label animation
		/// can fade them in.
		/// </summary>
		private void UpdateViewVisibilities(DisplayMode aDisplayMode, ref MissionStamp aMissionStamp)
		{
			// Offset of the home time city in minutes; 0 when the watch kind has no such info. For
			// example, an offset of 540 turns a 10:00 stamp into 19:00.
			CityTimeInfo cityTimeInfo = HTCityTimeInfo();
			int zoneOffset = cityTimeInfo?.TimeZone ?? 0;

			if (mIsMadePart)
			{
				if (aDisplayMode == DisplayMode.NoData)
				{
					mUsageButton.Opacity = 0;
					mUsageButton.IsVisible = true;
					mAllPoint.Opacity = 0;
					mAllPoint.IsVisible = true;
					mNorthView.IsVisible = false;
					mSouthView.IsVisible = false;
				}
				else
				{
					// With data, the usage button is hidden and the all-points button waits at
					// opacity 0.
					mAllPoint.Opacity = 0;
					mAllPoint.IsVisible = true;
					mUsageButton.Opacity = 0;
					mUsageButton.IsVisible = false;

					DateTime dtLocal;
					// AddMinutes throws when the result falls outside the DateTime range; the
					// fallback adds one day first and then the offset.
					try
					{
						dtLocal = aMissionStamp.DateTime.AddMinutes(zoneOffset);
					}
					catch (Exception ignore)
					{
						dtLocal = aMissionStamp.DateTime.AddDays(1).AddMinutes(zoneOffset);
					}

					// Only the hemisphere view that matches the stamp is shown; the other is
					// hidden.
					if (IsSouthernHemisphere)
					{
						mSouthView.Timestamp = dtLocal;
						mSouthView.Latitude = aMissionStamp.Latitude;
						mSouthView.Longitude = aMissionStamp.Longitude;
						mSouthView.SetOpacityForAnimation(0);
						mSouthView.IsVisible = true;
						mNorthView.IsVisible = false;
					}
					else
					{
						mNorthView.Timestamp = dtLocal;
						mNorthView.Latitude = aMissionStamp.Latitude;
						mNorthView.Longitude = aMissionStamp.Longitude;
						mNorthView.SetOpacityForAnimation(0);
						mNorthView.IsVisible = true;
						mSouthView.IsVisible = false;
					}
				}
			}
		}

		/// <summary>
		/// false puts every animated part into its start state (zero opacity, no offset, a 10 wide
		/// bar background); true writes the end values the label animation would reach, with the
		/// guide line clipped 218 wide and 44 (south) or 73 (north) tall.
		/// </summary>
		private void SetPointerLabelAnimationState(bool finished)
		{
			Log.Debug("", "HomeMissionStampCardQXSB1.SetPointerLabelAnimationState({0})", finished);
			if (!finished)
			{
				AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, new Rectangle(0, 0, 10, 60));
				mBaseView.SetOpacityForAnimation(0);

				HomeMissionTargetButtonQXSB1 view = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				view.Opacity = 0;
				view.Rotation = 0;

				DordarioAnimatableImage imageGuide = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
				imageGuide.Opacity = 0;

				View labelBtn = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
				labelBtn.Opacity = 0;
				labelBtn.TranslationX = 0;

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
				// In NoData mode there is no target or point label to finish; only the buttons and
				// bar are set.
				if (mDisplayMode != DisplayMode.NoData)
				{
					HomeMissionTargetButtonQXSB1 view = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
					view.Opacity = 1;
					view.Scale = 1;

					DordarioAnimatableImage imageGuide = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
					double lineHeight = IsSouthernHemisphere ? 44 : 73;
					imageGuide.Opacity = 1;
					imageGuide.ClippingRect = new Rectangle(0, 0, 218, lineHeight);

					View labelBtn = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
					labelBtn.TranslationX = 0;
					labelBtn.Opacity = 1;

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

				BoxView rectView = mBaseView.BackgroundView;
				Rectangle rect = Rectangle.Zero;
				rectView.Opacity = 1;
				AbsoluteLayout.SetLayoutBounds(rectView, rect);
				mBaseView.LabelOpacity = 1;
				// The usage button is shown only in NoData mode, matching UpdateViewVisibilities.
				if (mDisplayMode == DisplayMode.NoData)
					mUsageButton.Opacity = 1;
			}
		}

		/// <summary>
		/// Adds the map reveal to an outer animation. Time spans are fractions of duration, so with
		/// duration 2000 the placing step covers 0 to 0.005 and the reveal covers 0.15 to 0.55.
		/// </summary>
		internal void AddMapClippingAnimation(Animation animations, uint duration)
		{
			var width = mOwner.Navigation.ContentsArea.Width;
			var height = mOwner.Navigation.ContentsArea.Height;
			// The map starts fully clipped and transparent until the reveal step.
			mMapView.ClippingRect = Rectangle.Zero;
			mMapView.Opacity = 0;

			// The callback fires each frame, so this guard places the maps only once.
			bool isMapPlaced = false;
			// まずは地図を正しい場所に表示しないと、アニメーションで表示される地図のエッジが
			// 一瞬表示されるため、事前に地図を正しい場所に配置しておく。
			animations.Add(0, 10f / duration, new Animation(p => {
				if (!isMapPlaced)
				{
					isMapPlaced = true;
					// The start position comes from the stamp saved in App.Model, not the new one;
					// AddWatchAndMapAnimations later moves from it to the new layout.
					MissionStamp lastPoint = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
					Point mapOffset = mProjection.Project(lastPoint.Latitude, lastPoint.Longitude);

					// The saved stamp pixel lands at three quarters of the width. For example,
					// with width 400 and mapOffset.X 700, left is 200 − 700 + 100 = −400, so the
					// first copy covers −400 to 650 and the second starts at 650.
					double left = width / 2 - mapOffset.X + width / 4;
					double top = FindElement(mMapView).Bounds.Y;
					Rectangle mapRect = new Rectangle(left, top, 1050, 582);
					// When the stamp pixel is at or left of half the width, left is positive;
					// mMapView2 then takes that spot and mMapView fills the gap 1050 to the left.
					if (mapOffset.X > width / 2)
					{
						AbsoluteLayout.SetLayoutBounds(mMapView, mapRect);
						mapRect = mapRect.Offset(1050, 0);
						AbsoluteLayout.SetLayoutBounds(mMapView2, mapRect);
					}
					else
					{
						AbsoluteLayout.SetLayoutBounds(mMapView2, mapRect);
						mapRect = mapRect.Offset(-1050, 0);
						AbsoluteLayout.SetLayoutBounds(mMapView, mapRect);
					}
					mIsMapAnimationPrepared = true;
				}
			}, 0, 1));

			// Outside CN/TW the map opens vertically from a 10 high strip to the full 582,
			// centred, eased, between 300 and 1100 ms; at h 10 the clip starts at y 286.
			if (!mIsChina)
			{
				animations.Add(300f / duration, 1100f / duration, new Animation(h => {
					// 地図初期状態
					Rectangle mapRect = new Rectangle(0, (582-h)/2, 1050, h);
					// Opacity is raised on the first frame of the reveal so the clipped image is
					// not shown earlier.
					mMapView.ClippingRect = mapRect;
					if (mMapView.Opacity <= 0)
					{
						mMapView.Opacity = 1;
					}
				}, 10, 582, Easing.CubicInOut));
			}
		}

		/// <summary>
		/// Adds the watch move and the map move between the saved and the current stamp. start is
		/// an offset in ms and duration the total length used to turn ms into fractions.
		/// </summary>
		internal void AddWatchAndMapAnimations(Animation animations, bool isNewWatch, double start, uint duration)
		{
			// Stops the navigation's own watch-move timer so it does not move the watch while
			// these animations run.
			CardNavigation.StopWatchMoveAnimationTimer();

			WatchView watchView = CardNavigation.WatchView;
			// A new watch glides to WatchBounds between start+700 and start+1700 ms; the
			// completion commits the bounds and clears the translation so later layouts start from
			// zero.
			if (isNewWatch)
			{
				animations.Add((start + 700) / duration, (start + 1700) / duration, new Animation(p => {
					watchView.TranslationX = (WatchBounds.X - watchView.X) * p;
					watchView.TranslationY = (WatchBounds.Y - watchView.Y) * p;
				}, 0, 1, Easing.CubicInOut, () => {
					AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
					watchView.TranslationX = 0;
					watchView.TranslationY = 0;
				}));
			}
			else
			{
				// The same watch jumps to its bounds at once.
				AbsoluteLayout.SetLayoutBounds(watchView, WatchBounds);
			}

			// The map copies must already be on screen at the right spot because the map reveal is
			// skipped for the same watch.
			if (!isNewWatch)
			{
				// 同じ機器に繋いでいる場合は地図アニメーションをスキップするため
				// 地図は正しい場所に置いておく
				bool mapMoved = false;
				animations.Add(0, (start + 10) / duration, new Animation(p => {
					if (!mapMoved)
					{
						mapMoved = true;

						// Skipped when AddMapClippingAnimation already placed the copies.
						if (!mIsMapAnimationPrepared)
						{
							// 世界地図開始位置に地図を設定する。
							MissionStamp lastPoint = App.Model.LoadLastMissionStamp(mWatchProvider.GetWatch());
							Point mapOffset = mProjection.Project(lastPoint.Latitude, lastPoint.Longitude);
							double width = mOwner.Navigation.ContentsArea.Width;
							double height = mOwner.Navigation.ContentsArea.Height;

							// Same placement as AddMapClippingAnimation, with the saved pixel at
							// three quarters of the width.
							double left = width / 2 - mapOffset.X + width / 4;
							double top;
							// A saved time at or below DateTime.MinValue leaves the top where the
							// home layout put it; a positive latitude uses the northern vertical
							// constants, anything else the southern ones.
							if (lastPoint.DateTime <= DateTime.MinValue)
							{
								// 表示すべき緯度・経度が不明なので、ホーム画面と同様の表示開始位置とする。
								top = FindElement(mMapView).Bounds.Y;
							}
							else if (lastPoint.Latitude > 0)
							{
								top = (mOblong ? 182 : 163) - mapOffset.Y;
							}
							else
							{
								top = height - (mOblong ? 180 : 157) - mapOffset.Y;
							}

							Rectangle mapRect = new Rectangle(left, top, 1050, 582);
							if (mapOffset.X > width / 2)
							{
								AbsoluteLayout.SetLayoutBounds(mMapView, mapRect);
								mapRect = mapRect.Offset(1050, 0);
								AbsoluteLayout.SetLayoutBounds(mMapView2, mapRect);
							}
							else
							{
								AbsoluteLayout.SetLayoutBounds(mMapView2, mapRect);
								mapRect = mapRect.Offset(-1050, 0);
								AbsoluteLayout.SetLayoutBounds(mMapView, mapRect);
							}
							mIsMapAnimationPrepared = true;
						}

						// Maps become fully visible except for CN/TW.
						mMapView.Opacity = mIsChina ? 0 : 1;
						mMapView2.Opacity = mIsChina ? 0 : 1;
					}
				}, 0, 1));
			}

			// The map move runs only when the shown stamp differs from the saved one.
			if (IsLastPointChanged)
			{
				bool isMapDeltaCalculated = false;
				double mapDx = 0;
				double mapDy = 0;

				// The offset is measured on the first frame, from where the map currently is to
				// its laid-out bounds, then scaled by eased progress p between start+700 and
				// start+2000 ms.
				animations.Add((start + 700) / duration, (start + 2000) / duration, new Animation(p => {
					double width = CardNavigation.Owner.Navigation.ContentsArea.Width;
					if (!isMapDeltaCalculated)
					{
						isMapDeltaCalculated = true;
						mapDx = FindElement(mMapView).Bounds.X - mMapView.X;
						mapDy = FindElement(mMapView).Bounds.Y - mMapView.Y;
						// A positive horizontal offset is turned into the equal move one tile to
						// the left, so the map always scrolls leftwards.
						if (mapDx > 0)
							mapDx -= 1050;

						mMapView.Opacity = mIsChina ? 0 : 1;
						mMapView2.Opacity = mIsChina ? 0 : 1;
					}

					double dx = mapDx * p;
					double dy = mapDy * p;
					mMapView2.TranslationX = dx;
					mMapView2.TranslationY = dy;
					// When mMapView has moved past the left threshold, it jumps 2100 (two tiles)
					// to the right so it keeps covering the screen. For example, with width 400
					// the threshold is −725, so at dx −730 its translation becomes 1370.
					if (dx <= -(width + (1050 - width) / 2))
						dx += 2100;
					mMapView.TranslationX = dx;
					mMapView.TranslationY = dy;
				}, 0, 1, Easing.CubicInOut, () => {
					// Commits final bounds, clears translations and saves the shown stamp, which
					// makes IsLastPointChanged false until the stamp changes again.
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
		/// Starts the 1700 ms label animation once all readiness conditions hold; otherwise it
		/// returns and waits for the next trigger. verifyUnknownPoint false skips the unknown-point
		/// prompt.
		/// </summary>
		internal void PlayPointerLabelAnimationIfReady(bool connectingAnimation, bool verifyUnknownPoint = true)
		{
			// Nothing is started while the page is leaving.
			if (mOwner.State == DordarioContentPage.PageState.Disappearing)
			{
				return;
			}

			HomePage home = CardNavigation.Owner as HomePage;
			// All four conditions are set by separate callbacks: appearing animation done,
			// location resolved, card transition over, and no label animation already running.
			if (home.IsAppearingAnimationFinished && mIsLocationResolved && !mIsTransitionAnimRunning && mPointerLabelAnimName == null)
			{
				// Position取得完了済み
				if (verifyUnknownPoint && mMissionStamp.Valid && mMissionStamp.UnknownCount > 0)
				{
					//仮データがあり
					mOwner.Navigation.IsUserInteractionEnable = false;
					// The prompt runs on the main thread; user interaction stays off until it is
					// shown, and page state is checked again before and after the await because
					// the page may leave meanwhile.
					Xamarin.Forms.Device.BeginInvokeOnMainThread(async () => {
						if (mOwner.State == DordarioContentPage.PageState.Disappearing)
						{
							return;
						}

						mOwner.Navigation.IsUserInteractionEnable = true;
						string log;
						// Three or more unknown points select the other message text.
						if (mMissionStamp.UnknownCount >= 3)
						{
							log = AppResources.there_is_an_unregistered_point_memory_a;
						}
						else
						{
							log = AppResources.there_is_an_unregistered_point_memory;
						}
						
						bool result = await mOwner.DisplayAlert(null, log, AppResources.yes, AppResources.no);
						if (mOwner.State == DordarioContentPage.PageState.Disappearing)
						{
							return;
						}

						// Declining re-arms the fix flag and replays without the prompt, so the
						// normal label sequence runs with the shown stamp.
						if (!result)
						{
							//Noが押された場合は、OnGeocodingResultを呼び通常ライン表示シーケンスを流す
							mIsCalledUnknownDatafix = true;
							PlayPointerLabelAnimationIfReady(false,false);
						}
						else
						{
							//Loading表示下で仮データ確定処理を動作させる
							if (mIsCalledUnknownDatafix)
							{
								// Guarded so the fix is started only once; the flag stays false
								// until OnGeocodingResult, which also removes this overlay.
								mIsCalledUnknownDatafix = false;
								mLoadingOverlay = new LoadingOverlay {
									BackgroundColor = Color.Black,
								};
								mOwner.Navigation.ShowOverlay(mLoadingOverlay);
								mModel.UnknownDatafix(mWatchProvider.GetWatch().Identifier);
							}
						}

					});
					return;
				}
				else
				{
					//仮データなし
					mBaseView.Opacity = 1;
					// Only the active hemisphere view is made opaque; its parts keep their own
					// zero opacity until the animation raises them.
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

					//for Quickaccess
					mUsageButton.Opacity = 0;
					//for Quickaccess
					Animation animation = new Animation();
					// The watch menu fades in from 500 to 800 ms of the 1700 (10/34 and 16/34),
					// then the mode is applied outright.
					WatchView.WatchMode mode = WatchView.WatchMode.DordarioMenu_MissionStamp;
					animation.Add(10d / 34d, 16d / 34d, new Animation(p => {
						CardNavigation.WatchView.FadeDordarioMenuMode(mode, p);
					}, 0, 1, Easing.Linear, () => {
						CardNavigation.WatchView.ChangeDordarioMenuMode(mode);
					}));

					// NoData uses the variant without target and point label.
					if (mDisplayMode == DisplayMode.NoData)
					{
						AddNoDataPointerLabelAnimation(animation, 1700, connectingAnimation);
					}
					else
					{
						AddPointerLabelAnimation(animation, 1700, connectingAnimation);
					}

					CardNavigation.StopWatchMoveAnimationTimer();
					WatchView watchView = CardNavigation.WatchView;
					Rectangle watchBounds = WatchBounds;
					// If the watch is not yet at WatchBounds, it slides there during the first 700
					// ms (14/34) and the bounds are committed at the end.
					if (!DordarioViewUtils.IsSameSize(watchView.X, watchView.Y, watchBounds.X, watchBounds.Y))
					{
						double dx = watchBounds.X - watchView.X;
						double dy = watchBounds.Y - watchView.Y;
						animation.Add(0, 14d / 34d, new Animation(p => {
							watchView.TranslationX = dx * p;
							watchView.TranslationY = dy * p;
						}, 0, 1, Easing.CubicInOut, () => {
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
					
					// The completion re-enables interaction and clears the name so a later call
					// may start the animation again.
					mPointerLabelAnimName = mOwner.StartAnimation(animation, 1700, null, () => {
						mOwner.Navigation.IsUserInteractionEnable = true;
						mPointerLabelAnimName = null;
					}, 30);
				}

				// Reached only when the animation started or the prompt branch was not taken, so a
				// pending replay request is dropped.
				mIsPointerLabelAnimAborted = false;

				// For a connecting, non-demo watch the time-stamp alert is shown once, sized to
				// the last layout size, and the per-watch setting is then cleared so it does not
				// show again.
				ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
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
		/// Builds the data-mode timeline in ms of duration. The point button slides from −10 to 0
		/// and fades in (800–1500); the guide line grows to 218 wide (500–1200). The target mark's
		/// inner and outer images scale from 0.2 to 1 (0–300, 0–700), and the label and all-points
		/// button fade in (1000–1700).
		/// </summary>
		private void AddPointerLabelAnimation(Animation anim, uint duration, bool connectingAnimation)
		{
			Log.Debug("", "HomeMissionStampCardQXSB1.AddPointerLabelAnimation({0})", duration);
			View lastPointBtn = IsSouthernHemisphere ? mSouthView.PointButton : mNorthView.PointButton;
			// The start offset is set now so the first frame does not jump.
			lastPointBtn.TranslationX = -10;
			anim.Add(800d / duration, 1500d / duration, new Animation(p => {
				lastPointBtn.Opacity = p;
			}, 0, 1));
			anim.Add(800d / duration, 1500d / duration, new Animation(p => {
				lastPointBtn.TranslationX = p;
			}, -10, 0, Easing.CubicInOut, () => {
				lastPointBtn.TranslationX = 0;
			}));

			// The target mark and guide line are animated only outside CN/TW.
			if (!mIsChina)
			{
				HomeMissionTargetButtonQXSB1 targetMark = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				bool isTargetAnimStarted = false;
				// Runs across the whole timeline, but the guard starts the target's own animation
				// only on the first frame.
				anim.Add(0, 1, new Animation(v => {
					if (!isTargetAnimStarted)
					{
						isTargetAnimStarted = true;
						targetMark.StartTargetAnimation(mOwner);
					}
				}));

				DordarioAnimatableImage guideImage = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;

				double lineHeight = IsSouthernHemisphere ? 44 : 73;
				anim.Add(500d / duration, 1200d / duration, new Animation(p => {
					guideImage.ClippingRect = new Rectangle(0, 0, p, lineHeight);
					guideImage.Opacity = 1;
				}, double.Epsilon, 218, Easing.CubicOut));
				anim.Add(0d / duration, 300d / duration, new Animation(p => {
					targetMark.InnerImage.Scale = p;
					targetMark.Opacity = 1;
				}, 0.2, 1));
				anim.Add(0d / duration, 700d / duration, new Animation(p => {
					targetMark.OuterImage.Scale = p;
					targetMark.Opacity = 1;
				}, 0.2, 1));
			}

			if (IsSouthernHemisphere)
			{
				anim.Add(1000d / duration, 1700d / duration, new Animation(p => {
					mSouthView.LabelOpacity = p;
				}, 0, 1));
			}
			else
			{
				anim.Add(1000d / duration, 1700d / duration, new Animation(p => {
					mNorthView.LabelOpacity = p;
				}, 0, 1));
			}

			// Default start 0 and end 1 make the callback value the opacity directly.
			anim.Add(1000d / duration, 1700d / duration, new Animation(o => { mAllPoint.Opacity = o; }));

			// The bar background starts 10 wide at the base view's height.
			Rectangle newRect = new Rectangle(0, 0, 10, FindElement(mBaseView).Bounds.Height);
			AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, newRect);
			mBaseView.SetOpacityForAnimation(0);

			bool isBaseRectCalculated = false;
			BoxView baseBg = mBaseView.BackgroundView;
			Rectangle baseFromRect = Rectangle.Zero;
			Rectangle baseToRect = Rectangle.Zero;
			// The start width is read on the first frame, then width is interpolated linearly in
			// eased p. For example, from 10 to 300 at p 0.5 gives 155. The end bounds are
			// committed on completion.
			anim.Add(700d / duration, 1300d / duration, new Animation(p => {
				if (!isBaseRectCalculated)
				{
					isBaseRectCalculated = true;
					baseFromRect = baseBg.Bounds;
					Rectangle rect = FindElement(mBaseView).Bounds;
					baseToRect = new Rectangle(0, 0, rect.Width, rect.Height);
					baseBg.Opacity = 1;
				}

				Rectangle curRect = new Rectangle(
					baseToRect.X, baseToRect.Y, (1 - p) * baseFromRect.Width + baseToRect.Width * p, baseToRect.Height);
				baseBg.Layout(curRect);
			}, 0, 1, Easing.CubicInOut, () => {
				AbsoluteLayout.SetLayoutBounds(baseBg, baseToRect);
			}));
			anim.Add(1000d / duration, 1500d / duration, new Animation(o => { mBaseView.LabelOpacity = o; }));

			// When this is not part of the connecting animation, the maps fade in during the first
			// 400 ms; the second copy fades only outside NoData mode.
			if (!connectingAnimation)
			{
				mMapView.Opacity = 0;
				mMapView.IsVisible = !mIsChina;
				mMapView2.Opacity = 0;
				mMapView2.IsVisible = !mIsChina; bool isMap2Visible = mDisplayMode != DisplayMode.NoData;
				anim.Add(0d / duration, 400d / duration, new Animation(p => {
					foreach (CardItemElement element in Elements)
					{
						View view = element.View;
						if (view == mMapView)
						{
							view.Opacity = p;
						}
						else if (view == mMapView2)
						{
							if (isMap2Visible) { view.Opacity = p; }
						}
					}
				}));
			}
		}

		/// <summary>
		/// NoData variant of the timeline: no target mark or point label. The guide line, base bar,
		/// all-points button and the usage button (100–1700) fade or grow in.
		/// </summary>
		private void AddNoDataPointerLabelAnimation(Animation anim, uint duration, bool connectingAnimation)
		{
			Log.Debug("", "HomeMissionStampCardQXSB1.AddNoDataPointerLabelAnimation({0})", duration);
			// Same timing as in AddPointerLabelAnimation so both modes end together.
			anim.Add(1000d / duration, 1700d / duration, new Animation(o => { mAllPoint.Opacity = o; }));

			if (!mIsChina)
			{
				DordarioAnimatableImage guideImage = IsSouthernHemisphere ? mSouthView.GuideImage : mNorthView.GuideImage;
				double lineHeight = IsSouthernHemisphere ? 44 : 73;
				anim.Add(500d / duration, 1200d / duration, new Animation(p => {
					guideImage.ClippingRect = new Rectangle(0, 0, p, lineHeight);
					guideImage.Opacity = 1;
				}, double.Epsilon, 218, Easing.CubicInOut));
			}
			anim.Add(100d / duration, 1700d / duration, new Animation(o => { mUsageButton.Opacity = o; }));

			// Same bar-widening sequence as AddPointerLabelAnimation, starting from a 10 wide
			// background.
			Rectangle newRect = new Rectangle(0, 0, 10, FindElement(mBaseView).Bounds.Height);
			AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, newRect);
			mBaseView.SetOpacityForAnimation(0);
			bool isBaseRectCalculated = false;
			BoxView baseBg = mBaseView.BackgroundView;
			Rectangle baseFromRect = Rectangle.Zero;
			Rectangle baseToRect = Rectangle.Zero;
			anim.Add(700d / duration, 1300d / duration, new Animation(p => {
				if (!isBaseRectCalculated)
				{
					isBaseRectCalculated = true;
					baseFromRect = baseBg.Bounds;
					Rectangle rect = FindElement(mBaseView).Bounds;
					baseToRect = new Rectangle(0, 0, rect.Width, rect.Height);
					baseBg.Opacity = 1;
				}

				Rectangle curRect = new Rectangle(
					baseToRect.X, baseToRect.Y, (1 - p) * baseFromRect.Width + baseToRect.Width * p, baseToRect.Height);
				baseBg.Layout(curRect);
			}, 0, 1, Easing.CubicInOut, () => {
				AbsoluteLayout.SetLayoutBounds(baseBg, baseToRect);
			}));
			anim.Add(1000d / duration, 1500d / duration, new Animation(o => { mBaseView.LabelOpacity = o; }));

			// In NoData mode isMap2Visible is false, so only mMapView fades in here.
			if (!connectingAnimation)
			{
				mMapView.Opacity = 0;
				mMapView.IsVisible = !mIsChina;
				mMapView2.Opacity = 0;
				mMapView2.IsVisible = !mIsChina; bool isMap2Visible = mDisplayMode != DisplayMode.NoData;
				anim.Add(0d / duration, 400d / duration, new Animation(p => {
					foreach (CardItemElement element in Elements)
					{
						View view = element.View;
						if (view == mMapView)
						{
							view.Opacity = p;
						}
						else if (view == mMapView2)
						{
							if (isMap2Visible) { view.Opacity = p; }
						}
					}
				}));
			}
		}

		/// <summary>
		/// If the aborted animation is the label animation, it is marked and replayed when the page
		/// has appeared and this card is current. If it is the active target mark's animation, its
		/// name is cleared and it is started again.
		/// </summary>
		public override void OnAnimationAborted(string name)
		{
			base.OnAnimationAborted(name);
			if (name == mPointerLabelAnimName)
			{
				mIsPointerLabelAnimAborted = true;
				mPointerLabelAnimName = null;
				if (mOwner.State == DordarioContentPage.PageState.Appeared && CardNavigation.CurrentCard == this)
				{
					PlayPointerLabelAnimationIfReady(false);
				}
			}
			else
			{
				HomeMissionTargetButtonQXSB1 targetMark = IsSouthernHemisphere ? mSouthView.TargetMark : mNorthView.TargetMark;
				if (targetMark != null && name == targetMark.TargetAnimName)
				{
					if (mOwner != null)
					{
						targetMark.TargetAnimName = null;
						targetMark.StartTargetAnimation(mOwner);
					}
				}
			}
		}

		/// <summary>
		/// Jumps straight to the end state of the watch and map animations: full-height map, watch
		/// and both copies at their laid-out bounds, translations cleared. The shown stamp is saved
		/// as the last one and the label animation is retried while the page is appearing or
		/// appeared.
		/// </summary>
		public void OnWatchAndMapAnimationAborted()
		{
			CardNavigation.StopWatchMoveAnimationTimer();

			double width = CardNavigation.Owner.Navigation.ContentsArea.Width;
			double height = CardNavigation.Owner.Navigation.ContentsArea.Height;
			mMapView.ClippingRect = new Rectangle(0, 0, 1050, height);
			mMapView.Opacity = mIsChina ? 0 : 1;
			mMapView2.Opacity = mIsChina ? 0 : 1;
			WatchView watchView = CardNavigation.WatchView;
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
			App.Model.SaveLastMissionStamp(mWatchProvider.GetWatch(), mMissionStamp);

			if (mOwner.State == DordarioContentPage.PageState.Appeared || mOwner.State == DordarioContentPage.PageState.Appearing)
			{
				PlayPointerLabelAnimationIfReady(false);
			}
		}

		/// <summary>
		/// Appearing: every element goes transparent except the base view itself, whose bar
		/// background shrinks to 10 wide for the widening step. Disappearing: a card animation
		/// fades all views and any running label animation is aborted.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear)
			{
				double height = FindElement(mBaseView).Bounds.Height;
				foreach (CardItemElement element in Elements)
				{
					if (element.View != null)
					{
						element.View.Opacity = 0;
					}
				}
				mBaseView.Opacity = 1;

				Rectangle newRect = new Rectangle(0, 0, 10, height);
				AbsoluteLayout.SetLayoutBounds(mBaseView.BackgroundView, newRect);
				mBaseView.SetOpacityForAnimation(0);
			}
			else
			{
				CardAnimation animation = new CardAnimation(0, 1, o => {
					foreach (CardItemElement element in Elements)
					{
						// Opacity is only ever lowered, so a view that is already dimmer than the
						// fade level does not brighten.
						if (element.View != null && element.View.Opacity > o)
						{
							element.View.Opacity = o;
						}
					}
				}, 1, 0);
				AddPageCardAnimation(animation);

				if (mPointerLabelAnimName != null)
					mOwner.AbortAnimation(mPointerLabelAnimName);
			}
		}

		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);
			Log.Debug("", "HomeMissionStampCardQXSB1.OnTransitionAnimationFinished({0})", willAppear);
			// Clearing this unblocks PlayPointerLabelAnimationIfReady.
			mIsTransitionAnimRunning = false;

			// Appearing replays the label; disappearing hides both map copies.
			if (willAppear)
			{
				// 場面移動アニメーション終了後に位置ラベルを再生する
				PlayPointerLabelAnimationIfReady(false);

				// for Quickaccess
				WatchView watchView = CardNavigation.WatchView;
				Log.Debug("", "HomeMissionStampCardQXSB1.OnTransitionAnimationFinished(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
			}
			else
			{
				mMapView.Opacity = 0;
				mMapView2.Opacity = 0;
			}
		}

		// 位置情報が更新されたら現在地を再表示する
		private void PlayPointerLabel()
		{
			// The pass is skipped when the card content is hidden or the page is neither appearing
			// nor appeared. Otherwise the mode is recomputed from the current stamp, and a
			// relayout is requested only if the mode changed.
			mIsCalledIsDisplayed = true;
			if (!CardNavigation.IsVisibleCardContent)
				return;

			if (mOwner.State != DordarioContentPage.PageState.Appeared && mOwner.State != DordarioContentPage.PageState.Appearing)
				return;

			DisplayMode oldDisplayMode = mDisplayMode;
			if (!mMissionStamp.Valid)
			{
				mDisplayMode = DisplayMode.NoData;
			}
			else
			{
				IWatch watch = mWatchProvider.GetWatch();
				if (watch is ConnectingWatch)
					mDisplayMode = DisplayMode.PostConnect;
				else
					mDisplayMode = DisplayMode.PreConnect;
			}

			mIsNeedRelayout = !(oldDisplayMode == mDisplayMode);


			// While an unknown-data fix is pending, views are left unchanged and the location
			// stays unresolved; OnGeocodingResult does the update instead.
			if (mIsCalledUnknownDatafix)
			{
				if (mIsNeedRelayout)
					CardNavigation.LayoutContents(this);
				UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);

				mIsLocationResolved = true;
				PlayPointerLabelAnimationIfReady(false);
			}

		}

		/// <summary>
		/// Raised by the model after geocoding. It waits one second on a worker, then does all view
		/// work on the main thread.
		/// </summary>
		private void OnGeocodingResult(object aSender, OnGeocodingResultEventArgs aArg)
		{
			Task.Run(async () => {
				// GeocodingResultが呼ばれてから1秒待たせる
				await Task.Delay(1000);
				Device.BeginInvokeOnMainThread( () => {

					// Any fix in progress is over, so the flag is re-armed and the loading overlay
					// removed.
					mIsCalledUnknownDatafix = true;
					if (mLoadingOverlay != null)
					{
						mOwner.Navigation.HideOverlay(mLoadingOverlay);
						mLoadingOverlay = null;
					}

					// On failure the shown stamp and mode are kept and no relayout is requested.
					if (!aArg.Success)
					{
						mIsNeedRelayout = false;
					}
					else
					{
						// On success the stamp is reloaded and the mode recomputed; a relayout is
						// requested only if position or validity changed.
						MissionStamp lastPoint;
						RetrieveMissionStamp(out lastPoint);

						if (!lastPoint.Valid)
							mDisplayMode = DisplayMode.NoData;
						else
						{
							IWatch watch = mWatchProvider.GetWatch();
							if (watch is ConnectingWatch)
								mDisplayMode = DisplayMode.PostConnect;
							else
								mDisplayMode = DisplayMode.PreConnect;
						}

						mIsNeedRelayout = !Equals(ref lastPoint, ref mMissionStamp);
						mMissionStamp = lastPoint;
					}

					// Views are refreshed and the label animation retried, as in PlayPointerLabel.
					if (mIsCalledIsDisplayed)
					{
						if (mIsNeedRelayout)
							CardNavigation.LayoutContents(this);
						UpdateViewVisibilities(mDisplayMode, ref mMissionStamp);

						mIsLocationResolved = true;
						PlayPointerLabelAnimationIfReady(false);
					}

				});
			});
		}

		/// <summary>
		/// Passes the home time city info to the owner before opening the detail page for the
		/// current watch.
		/// </summary>
		private void LastPointButton_Clicked(object sender, EventArgs e)
		{
			var adobe = AdobeMobileAnalytics.Instance;
			adobe.ActionLastPoint();

			App.Model.IsShouldReturnHomeFromTF = false;

			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowMissionDetail(mWatchProvider.GetWatch().Identifier);
		}

		private void AlllPointButton_Clicked(object sender, EventArgs e)
		{
			var adobe = AdobeMobileAnalytics.Instance;
			adobe.ActionAllPoint();

			App.Model.IsShouldReturnHomeFromTF = false;

			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowMissionAllData(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Unlike the two point buttons, this sets the return-home flag to true before opening the
		/// walkthrough.
		/// </summary>
		private void UsageButton_Clicked(object sender, EventArgs e)
		{
			App.Model.IsShouldReturnHomeFromTF = true;

			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowWalkThrough(true);
		}

		/// <summary>
		/// Returns the home time city info for a connecting or registered watch, and null for any
		/// other watch kind.
		/// </summary>
		private CityTimeInfo HTCityTimeInfo()
		{
			var w = mWatchProvider.GetWatch();
			if (w is ConnectingWatch)
				return (w as ConnectingWatch).HTCityTimeInfo;
			else if (w is RegisteredWatch)
				return (w as RegisteredWatch).HTCityTimeInfo;

			return null;
		}
		/// <summary>
		/// Two invalid stamps are equal whatever their coordinates; valid stamps are equal when
		/// latitude and longitude match exactly. DateTime and UnknownCount are not compared.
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

			return aVal1.Latitude == aVal2.Latitude && aVal1.Longitude == aVal2.Longitude;
		}
		/// <summary>
		/// Chosen from the stamp's validity and whether the current watch is a ConnectingWatch.
		/// </summary>
		private enum DisplayMode
		{
			NoData = 0,
			PreConnect,
			PostConnect
		}
	}
}
