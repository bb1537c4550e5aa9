/*
 * Shows the newest diving-log position as a marker point over a world map image inside a card of
 * the home card navigation, and places the shared watch view, a tide-point row and a north or
 * south summary view around it. The latitude and longitude of mTopDivingLog go through a map
 * projection, and the result offsets two copies of the map so the projected point lands under the
 * summary view's target offset. mTopDivingLog and mDisplayMode together decide the layout branch
 * and which views are visible. The constructor builds every element before setting mIsMadePart,
 * and the layout and visibility code skip their work until that flag is set. On appearing,
 * UpdateLastPoint reloads the log and triggers a relayout only when the data, mode or hemisphere
 * changed. The button handlers record an analytics state and then navigate through the owning
 * page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Essentials;
using BraroVex;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using SyvoVik.FrogMan.Native;
using ObvaLix.Resx;
using System.Resources;

namespace ObvaLix
{
    /// <summary>
    /// Card item whose elements are laid out by hand in absolute coordinates: the map images and
    /// info rows sit behind the watch view, and the buttons sit in front of it.
    /// </summary>
    class HomeMissionStampCardQXMZ1 : CardItem
    {
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
        
        /// <summary>
        /// Layout and visibility mode chosen in UpdateLastPoint: NoData when the log is all zeros,
        /// PostConnect when the current watch is a ConnectingWatch, and PreConnect for a valid log
        /// with any other watch.
        /// </summary>
        private enum DisplayMode
        {
            NoData,
            PreConnect,
            PostConnect,
        }

        /// <summary>
        /// Projection sized 1050 × 582, which matches the map images created in InitContent, so
        /// projected coordinates are pixel offsets inside one map image.
        /// </summary>
        private readonly HomeMissionGallPetersProjectionQXMZ1 mProjection = new HomeMissionGallPetersProjectionQXMZ1(1050, 582);
		private readonly SyvoVik.FrogMan.FrogMan mModel = SyvoVik.FrogMan.FrogMan.Instance;
		private readonly GarrezoAppPage mOwner;
		private readonly IWatchProvider mWatchProvider;
		private readonly bool mOblong;

		/// <summary>
		/// Reads the stored log, so a latitude of exactly 0 counts as northern. The value changes
		/// whenever mTopDivingLog is replaced.
		/// </summary>
		private bool IsSouthernHemisphere => this.mTopDivingLog.Latitude < 0;

		/// <summary>
		/// Reloads the last log through App.Model.LoadLastDivingLog, not through
		/// RetrieveMissionStamp, and compares it field by field with the stored one using the
		/// private Equals below.
		/// </summary>
		internal bool IsLastPointChanged
		{
			get
			{
				var changeLastPoint = App.Model.LoadLastDivingLog(mWatchProvider.GetWatch());
				return !Equals(ref changeLastPoint, ref mTopDivingLog);
			}
		}

		/// <summary>
		/// Returns null only when there is no provider. The rest of the class calls
		/// mWatchProvider.GetWatch() directly.
		/// </summary>
		public IWatch Watch
        {
            get
            {
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                return null;
            }
        }

        /// <summary>
        /// Starts as NoData, the enum default, until UpdateLastPoint runs.
        /// </summary>
        private DisplayMode mDisplayMode;

		/// <summary>
		/// Cleared in OnAppearingStarted.
		/// </summary>
		private bool mIsLocationResolved;
		/// <summary>
		/// Guard flag: true only between the end of the constructor and DisposeItem. LayoutContents
		/// and both UpdateViewVisibilities overloads do nothing while it is false.
		/// </summary>
		private bool mIsMadePart;
        /// <summary>
        /// Last diving log applied to the layout. Its default value has zero coordinates, so the
        /// first projection uses latitude 0 and longitude 0.
        /// </summary>
        private TopDivingLog mTopDivingLog;
        private bool mIsCalledIsDisplayed = true;
        private readonly LocationManager mLocationManager = LocationManager.Instance;
        /// <summary>
        /// Set by UpdateLastPoint when the reloaded log differs from the stored one. LayoutContents
        /// and OnAppearingStarted reset it.
        /// </summary>
        private bool mIsNeedRelayout;
        /// <summary>
        /// Allows the Home_Open analytics state to be sent once. It is cleared only after a send,
        /// so a visit while disconnected does not use it up.
        /// </summary>
        private bool mIsFirstVisit = true;
		/// <summary>
		/// True for the CN and HK country codes. The map images are then kept transparent or
		/// hidden.
		/// </summary>
		private bool mIsChina;
        /// <summary>
        /// First map copy, placed so the projected log point sits under the summary view's target.
        /// </summary>
        private DordarioAnimatableImage mMapView;
        /// <summary>
        /// Second map copy, placed one map width to the left or right of the first so the
        /// horizontal gap left by the offset is filled.
        /// </summary>
        private DordarioAnimatableImage mMapView2;
        private HomeMissionBaseViewQXMZ1 mBaseView;
        private HomeMissionTidePointViewQXMZ1 mTidePointView;
        private DordarioCompoundControl mTidePoint;
        private HomeMissionNorthViewQXMZ1 mNorthView;
        private HomeMissionSouthViewQXMZ1 mSouthView;
		private HomeMissionPointButtonQXMZ1 mAllPoint;
		private HomeMissionUsageButton mUsageButton;
        /// <summary>
        /// Last parent size passed to LayoutContentsImpl. OnAppearingStarted and UpdateLastPoint
        /// reuse it when they relayout outside a layout pass.
        /// </summary>
        private double mWidth;
        private double mHeight;
        private BtOnGuidanceOverlayQXMZ1 mRequestConnectionOverlay;
        /// <summary>
        /// Cached by the ref overload of UpdateViewVisibilities in non-NoData modes, and sent as
        /// analytics context by the click handlers.
        /// </summary>
        private long totalTime;
        private long totalDive;
        private int allPoint;

        /// <summary>
        /// The HomePage serves as both the navigation owner and the watch provider, so it must be a
        /// GarrezoAppPage and an IWatchProvider.
        /// </summary>
        public HomeMissionStampCardQXMZ1(HomePage aOwner)
        {
            TabTitle = "DIVING LOG";
            mOwner = aOwner;
            mWatchProvider = aOwner;

            // Unsubscribed in DisposeItem. A disconnect calls OnTransitionAnimationFinished(true)
            // to restore the watch menu mode.
            aOwner.OnConnectionStateChanged += AOwner_OnConnectionStateChanged;

            // Tall 16:9 screens use larger fixed margins in LayoutContentsImpl, for example 30
            // instead of 15 under the all-point button.
            mOblong = App.ScreenType == App.AppScreenType.ScreenType16_9;
            SwipeAnimDuration = 400;
            // Used as the denominator of the animation time fractions in InitTransitionAnimations,
            // so changing it shifts when those fades start and end.
            PageShowAnimDuration = 500;
            PageHideAnimDuration = 0;

            InitContent();
            // QXB107対応：マップ表示非同期化により、InitContent()の中の処理に依存するため、InitContent()の後に配置
            mIsMadePart = true;
            // Subscribes to an event on a singleton that outlives the card, so DisposeItem must
            // remove this handler.
            SyvoVik.FrogMan.FrogMan.Instance.ShowLocationIndicatorGuideRequest += SYVOVIK_ShowLocationIndicatorGuideRequest;
        }

        /// <summary>
        /// Detaches every handler from the child controls before dropping the references, and
        /// clears mIsMadePart so any later layout or visibility call skips them.
        /// </summary>
        protected override void DisposeItem()
        {
            // mOwner is typed as GarrezoAppPage, so the event is reached through a cast to
            // HomePage.
            if (mOwner is HomePage)
            {
                ((HomePage)mOwner).OnConnectionStateChanged -= AOwner_OnConnectionStateChanged;
            }
            mMapView = null;
            mMapView2 = null;
            mBaseView = null;
            mTidePointView = null;
            mTidePoint.Clicked -= TidePointButton_Clicked;
            mTidePoint = null;
            mNorthView.Clicked -= LastPointButton_Clicked;
            mNorthView = null;
            mSouthView.Clicked -= LastPointButton_Clicked;
            mSouthView = null;
            mAllPoint.Clicked -= AlllPointButton_Clicked;
            mAllPoint = null;
            mUsageButton.Clicked -= UsageButton_Clicked;
            mUsageButton = null;
            mIsMadePart = false;
            SyvoVik.FrogMan.FrogMan.Instance.ShowLocationIndicatorGuideRequest -= SYVOVIK_ShowLocationIndicatorGuideRequest;
            base.DisposeItem();
        }

        /// <summary>
        /// Re-applies the layouts that depend on region and watch position, then refreshes the data
        /// when a page transition happened. The map starts transparent, and either ShowMapView or
        /// the transition animation reveals it.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeMissionStampCardQXMZ1.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // China and Hong Kong switch the hemisphere views to their China layout and later
            // suppress the map.
            mIsChina = (mLocationManager.GetCountryCode() == CountryCode.CN || mLocationManager.GetCountryCode() == CountryCode.HK);
			mSouthView.UpdateLayout(mIsChina);
            mNorthView.UpdateLayout(mIsChina);
            IWatch watch;
            // Uses the watch bounds from the previous layout pass. LayoutContentsImpl recomputes
            // them and repeats these two updates at its end.
            double x = WatchBounds.Center.X;
            mBaseView.UpdateLayout(x);
            mTidePointView.UpdateLayout(x);
			mAllPoint.UpdateLayout(ObvaLix.Resx.AppResources.all_point, true);
            // Relayouts with the stored size, because no new parent size is available here.
            LayoutContentsImpl(mWidth, mHeight);
            mIsLocationResolved = false;
            mIsNeedRelayout = false;

            // 接続状態で表示していたが、現在は未接続の場合は、マップ表示を再描画する
            if ((mDisplayMode == DisplayMode.PostConnect) && !(mWatchProvider.GetWatch() is ConnectingWatch))
            {
                // Forces the page-transition path, which makes UpdateLastPoint recompute the mode
                // away from PostConnect.
                isPageTransition = true;
            }

            if (isPageTransition)
            {
                // May change mDisplayMode and relayout before the visibility update below uses
                // that mode.
                UpdateLastPoint();
            }

            // Only the first map is made visible here. The second one gets its visibility in
            // LayoutContentsImpl.
            mMapView.IsVisible = true;
            mMapView.Opacity = 0;
            mMapView2.Opacity = 0;

            if (isPageTransition)
            {
                ShowMapView();
                // This overload also shows and enables the tide-point button, and it works even
                // when this card is not the current one.
                UpdateViewVisibilities(mDisplayMode);
            }

            CardNavigation.IsClippedToBounds = true;

            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }

            watch = mWatchProvider.GetWatch();
            if (!(watch is ConnectingWatch))
            {
                // Resets the battery indicator when no connected watch can report a level.
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Undefined);
            }

            // Shows the walkthrough once per watch identifier and then clears the per-watch flag.
            // Demo mode never shows it.
            if (!App.Model.IsDemoMode)
            {
                if (AppSettings.Instance.GetFirstTimeWalkThrough(this.Watch.Identifier))
                {
                    App.Model.IsShouldReturnHomeFromTF = false;
                    CardNavigation.Owner.ShowWalkThroughQXMZ1(false);
                    AppSettings.Instance.SetFirstTimeWalkThrough(this.Watch.Identifier, false);
                }
            }
        }

        /// <summary>
        /// Sends the Home_Open analytics state once per card lifetime, with battery context only
        /// when the current watch is connected.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeMissionStampCardQXMZ1.OnAppearingFinished()");
            base.OnAppearingFinished();
            if (mIsFirstVisit)
            {
                if (App.Model.LastKindOfConnection != KindOfConnection.DISCONNECT)
                {
                    var mobileAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                    Dictionary<string, string> context = null;

                    var watch = mWatchProvider.GetWatch();
                    if (watch is ConnectingWatch)
                    {
                        context = new Dictionary<string, string>();
                        // Maps each battery level to a percentage string. For example, P15 is sent
                        // as "15", and every level not listed, including Undefined, is sent as
                        // "0".
                        switch (((ConnectingWatch)watch).BatteryLevel)
                        {
                            case WatchConstants.BatteryLevel.P100:
                                context.Add("battery_info", "100");
                                break;
                            case WatchConstants.BatteryLevel.P80:
                                context.Add("battery_info", "80");
                                break;
                            case WatchConstants.BatteryLevel.P60:
                                context.Add("battery_info", "60");
                                break;
                            case WatchConstants.BatteryLevel.P40:
                                context.Add("battery_info", "40");
                                break;
                            case WatchConstants.BatteryLevel.P20:
                                context.Add("battery_info", "20");
                                break;
                            case WatchConstants.BatteryLevel.P15:
                                context.Add("battery_info", "15");
                                break;
                            case WatchConstants.BatteryLevel.P10:
                                context.Add("battery_info", "10");
                                break;
                            default:
                                context.Add("battery_info", "0");
                                break;
                        }
                    }
                    mobileAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.Home_Open, context);
                    mIsFirstVisit = false;
                }
            }
        }

        /// <summary>
        /// The map images are hidden only for page transitions, not for card swipes.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            base.OnDisappearingStarted(isPageTransition);

            if (isPageTransition)
            {
                mMapView.IsVisible = false;
                mMapView2.IsVisible = false;
            }
        }

        /// <summary>
        /// Restores full opacity on every element except the views hidden in the current mode: the
        /// north and south views in NoData, otherwise the usage button.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            foreach (var item in Elements)
            {
                if (item.View != null)
                {
                    if (mDisplayMode == DisplayMode.NoData)
                    {
                        if (item.View == mNorthView || item.View == mSouthView) continue;
                    }
                    else
                    {
                        if (item.View == mUsageButton) continue;
                    }
                    item.View.Opacity = 1;
                }
            }
            mIsCalledIsDisplayed = true;
        }

        /// <summary>
        /// On appear, the info rows are shown at once, and the other elements fade in through card
        /// animations. On hide, every element and the shared watch view become transparent
        /// immediately.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                mBaseView.Opacity = 1;
                mTidePointView.Opacity = 1;
                mTidePoint.Opacity = 1;

                // Times are fractions of PageShowAnimDuration: with 500, this fade spans 200/500 =
                // 0.4 to 500/500 = 1.0, and each step sets opacity o from 0 to 1.
                var mapViewAnim = new CardAnimation(200.0 / PageShowAnimDuration, 500.0 / PageShowAnimDuration,
                    (o) =>
                    {
                        foreach (var item in Elements)
                        {
                            if (item.View != null)
                            {
                                if (mDisplayMode == DisplayMode.NoData)
                                {
                                    if (item.View == mNorthView || item.View == mSouthView) continue;
                                }
                                else
                                {
                                    if (item.View == mUsageButton) continue;
                                    // Only the summary view for the current hemisphere fades in.
                                    // The other one stays at the opacity set by
                                    // UpdateViewVisibilities.
                                    if (IsSouthernHemisphere)
                                    {
                                        if (item.View == mNorthView) continue;
                                    }
                                    else
                                    {
                                        if (item.View == mSouthView) continue;
                                    }
                                }
                                if (mIsChina)
                                {
                                    // QXB-215: 中国/香港は地図表示をさせない
                                    if (item.View == mMapView || item.View == mMapView2) continue;
                                }
                                item.View.Opacity = o;
                            }
                        }
                    }, 0, 1, Easing.Linear
                );
                this.AddPageCardAnimation(mapViewAnim);

                // Fades the shared watch view over 0 to 300/500 = 0.6 of the show duration, then
                // fades in the menu mode when the animation completes.
                var watchMenuFadeAnim = new CardAnimation(0, 300.0 / PageShowAnimDuration,
                    (o) => {
                        CardNavigation.WatchView.Opacity = o;
                    }, 0, 1, Easing.Linear,
                    () => {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, 1);
                }
                );
                AddPageCardAnimation(watchMenuFadeAnim);
            }
            else
            {
                foreach (var item in Elements)
                {
                    if (item.View != null)
                    {
                        item.View.Opacity = 0;
                    }
                }
                CardNavigation.WatchView.Opacity = 0;
            }
        }

        /// <summary>
        /// Re-applies the menu mode after appearing. After hiding, the maps are reset to
        /// transparent so the next appearance starts from opacity 0.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            Log.Debug("", "HomeMissionStampCardQXMZ1.OnTransitionAnimationFinished({0})", willAppear);
            if (willAppear)
            {
                var watchView = CardNavigation.WatchView;
                watchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
                Log.Debug("", "HomeMissionStampCardQXMZ1.OnTransitionAnimationFinished(): WatchPoint={0}, WatchView.TranslationY={1}", WatchBounds.Location, watchView.TranslationY);
            }
            else
            {
                mMapView.Opacity = 0;
                mMapView2.Opacity = 0;
            }
        }

        /// <summary>
        /// Creates the views in drawing order: both map copies, the base row and the tide row go
        /// behind the watch, and the clickable controls go in front. Each view is registered in
        /// Elements so FindElement can set its bounds later.
        /// </summary>
        private void InitContent()
        {
            var theme = App.Model.AppTheme();

            // Both copies use the same image at the projection size, so one copy can sit exactly
            // one width beside the other.
            mMapView = new DordarioAnimatableImage(1050, 582) { Source = "qx_mz1_dl_map" };
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mMapView });

            mMapView2 = new DordarioAnimatableImage(1050, 582) { Source = "qx_mz1_dl_map" };
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mMapView2 });

            mBaseView = new HomeMissionBaseViewQXMZ1();
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mBaseView });

            mTidePointView = new HomeMissionTidePointViewQXMZ1();
            Elements.Add(new CardItemElement() { IsBehindWatch = true, View = mTidePointView });

            mTidePoint = new DordarioCompoundControl { AutomationId = "ATButton_TidePoint" };
            mTidePoint.Clicked += TidePointButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mTidePoint });

            mNorthView = new HomeMissionNorthViewQXMZ1();
            mNorthView.Clicked += LastPointButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mNorthView });

            mSouthView = new HomeMissionSouthViewQXMZ1();
            mSouthView.Clicked += LastPointButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mSouthView });

			mAllPoint = new HomeMissionPointButtonQXMZ1 { AutomationId = "ATButton_AllPoints" };
			mAllPoint.Clicked += AlllPointButton_Clicked;
			Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mAllPoint });

            mUsageButton = new HomeMissionUsageButton { AutomationId = "ATButton_WalkThrough", Text = AppResources.main_191209_01 };
            mUsageButton.Clicked += UsageButton_Clicked;
            Elements.Add(new CardItemElement() { IsBehindWatch = false, View = mUsageButton });
        }

		/// <summary>
		/// Skips the custom layout until InitContent has finished and after disposal, since
		/// mIsMadePart is false in both cases.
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

		/// <summary>
		/// Computes absolute bounds for every element, and WatchBounds, from the parent size and
		/// the projected log position. There are three branches: NoData, southern hemisphere and
		/// northern hemisphere.
		/// </summary>
		private void LayoutContentsImpl(double parentWidth, double parentHeight)
        {
			mWidth = parentWidth;
            mHeight = parentHeight;
            Log.Debug("", "HomeMissionStampCardQXMZ1.LayoutContentsImpl({0}, {1}) : mDisplayMode = {2}", parentWidth, parentHeight, mDisplayMode);

            // The watch body size is needed to center WatchBounds on the computed point.
            double watchWidth = (CardNavigation.WatchView.BODY_WIDTH);
            double watchHeight = (CardNavigation.WatchView.BODY_HEIGHT);

            // マップ位置算出
            var projection = mProjection.Project(mTopDivingLog.Latitude, mTopDivingLog.Longitude);

            bool relayoutTide = mTidePointView.UpdateLayout();
            Log.Debug("", "HomeMissionStampCardQXMZ1.LayoutContentsImpl() : relayoutTide={0}", relayoutTide);

            // PointボタンLayout
            var allPointX = (parentWidth - mAllPoint.WidthRequest) / 2;
            var allPointY = parentHeight - 40 - (mOblong ? 30 : 15) - mAllPoint.OffsetBottom;
			FindElement(mAllPoint).Bounds = new Rectangle(allPointX, allPointY, mAllPoint.WidthRequest, mAllPoint.HeightRequest);

            // The watch center and the info rows are anchored at 73% of the width. With a width of
            // 375, that is 273.75.
            double dw = parentWidth * 0.73;
            if (mDisplayMode == DisplayMode.NoData)
            {
                // The watch center sits 34% down the area below the status bar. For example,
                // height 700 and a status bar of 20 give 680 × 0.34 + 20 = 251.2, so dhTop = 251.2
                // + 89 - 50 = 290.2.
                double dhCenter = (parentHeight - DordarioViewConstants.STATUS_BAR_HEIGHT) * 0.34 + DordarioViewConstants.STATUS_BAR_HEIGHT;
                double dhTop = dhCenter + 89 - 50;

                // Location発見
                var locationFoundView = FindElement(mBaseView);
                locationFoundView.Bounds = new Rectangle(0, dhTop, dw, 50);

                double tpy = mTidePointView.HeightRequest;
                // The tide row sits directly above the 50-high base row, with a 1-point gap.
                var js = dhTop - 1 - tpy;

                // Tide point
                var pot = FindElement(mTidePointView);
                pot.Bounds = new Rectangle(0, js, dw, tpy);
				AbsoluteLayout.SetLayoutFlags(mTidePointView, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mTidePointView, new Rectangle(0, js, dw, tpy));

				var potbtn = FindElement(mTidePoint);
				// The clickable tide area is 136 narrower than the row, so it stops short of the
				// watch.
				potbtn.Bounds = new Rectangle(0, js, dw - 136, tpy);

                double x = (dw - watchWidth / 2.0);
                double y = (dhCenter - watchHeight / 2.0);
                WatchBounds = new Rectangle(x, y, watchWidth, watchHeight);

                var usageX = 15;
                // Puts the usage button above the all-point button, with a gap of 50 on 16:9
                // screens and 25 otherwise, spanning the width minus 15 on each side.
                var usageY = allPointY - (mOblong ? 50 : 25) - mUsageButton.HeightRequest;
                var usageWidth = parentWidth - usageX * 2;
				FindElement(mUsageButton).Bounds = new Rectangle(usageX, usageY, usageWidth, mUsageButton.HeightRequest);

                var southWidth = mSouthView.WidthRequest;
                var southX = (parentWidth - southWidth) / 2;
                var southY = parentHeight - (mOblong ? 180 : 157) - projection.Y;
                // In NoData the map is centered horizontally on the south view target, not on the
                // projected X, and only projection.Y sets its height.
                var southOffsetX = southX + mSouthView.TargetOffsetX - 1050 / 2;
				FindElement(mMapView).Bounds = new Rectangle(southOffsetX, southY, 1050, 582);
                // The second map's bounds are left as they were in this branch; only its
                // visibility is refreshed.
                mMapView2.IsVisible = !mIsChina;
            }
            else if (IsSouthernHemisphere)
            {
                // 南半球用レイアウト
                double dwCenter = (parentHeight - DordarioViewConstants.STATUS_BAR_HEIGHT) * 0.34 + DordarioViewConstants.STATUS_BAR_HEIGHT;
                double dwTop = dwCenter + 89 - 50;

                // Location発見
                var locationFoundView = FindElement(mBaseView);
                locationFoundView.Bounds = new Rectangle(0, dwTop, dw, 50);

                // Tide point
                double djs = mTidePointView.HeightRequest;
                var pjs = dwTop - 1 - djs;

                var pot = FindElement(mTidePointView);
                pot.Bounds = new Rectangle(0, pjs, dw, djs);
				AbsoluteLayout.SetLayoutFlags(mTidePointView, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mTidePointView, new Rectangle(0, pjs, dw, djs));

				var potbtn = FindElement(mTidePoint);
				potbtn.Bounds = new Rectangle(0, pjs, dw - 136, djs);

                double x = (dw - watchWidth / 2.0);
                double y = (dwCenter - watchHeight / 2.0);
                WatchBounds = new Rectangle(x, y, watchWidth, watchHeight);

                // 南半球/北半球ビュー
                var southWidth = mSouthView.WidthRequest;
                var southX = (parentWidth - southWidth) / 2;
                // Places the south view 66% down the area between the status bar and the tab bar,
                // shifted up by its target offset.
                var southY = 0.66 * (parentHeight - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT) + DordarioViewConstants.STATUS_BAR_HEIGHT - mSouthView.TargetOffsetY;
				FindElement(mSouthView).Bounds = new Rectangle(southX, southY, mSouthView.WidthRequest, mSouthView.HeightRequest);
                // Moves the map so the projected X lands exactly on the south view's target point.
                var centerOffset = southX + mSouthView.TargetOffsetX - projection.X;

                var mapOffsetY = parentHeight - (mOblong ? 180 : 157) - projection.Y;

                // 基準座標
                FindElement(mMapView).Bounds = new Rectangle(centerOffset, mapOffsetY, 1050, 582);

                // 左(West)に寄った場合は、右側(約半分)を表示する
                if (projection.X < southX + mSouthView.TargetOffsetX)
                {
                    FindElement(mMapView2).Bounds = new Rectangle(centerOffset - 1050, mapOffsetY, 1050, 582);
                    mMapView2.IsVisible = !mIsChina;
                }
                else
                {
                    // 右側(East)に寄った場合は左側(約半分)を表示する
                    FindElement(mMapView2).Bounds = new Rectangle(centerOffset + 1050, mapOffsetY, 1050, 582);
                    mMapView2.IsVisible = !mIsChina;
                }
            }
            else
            {
                // 北半球用レイアウト
                double dwCenter = (parentHeight - DordarioViewConstants.STATUS_BAR_HEIGHT) * 0.55 + DordarioViewConstants.STATUS_BAR_HEIGHT;
                double dwTop = dwCenter + 89 - 50;

                // Location発見
                var locationFoundView = FindElement(mBaseView);
                locationFoundView.Bounds = new Rectangle(0, dwTop, dw, 50);

                // Tide point
                double pjs = mTidePointView.HeightRequest;
                var hjs = dwTop - 1 - pjs;

                var pot = FindElement(mTidePointView);
                pot.Bounds = new Rectangle(0, hjs, dw, pjs);
				AbsoluteLayout.SetLayoutFlags(mTidePointView, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mTidePointView, new Rectangle(0, hjs, dw, pjs));

				var potbtn = FindElement(mTidePoint);
				potbtn.Bounds = new Rectangle(0, hjs, dw - 136, pjs);

                double x = (dw - watchWidth / 2.0);
                double y = (dwCenter - watchHeight / 2.0);
                WatchBounds = new Rectangle(x, y, watchWidth, watchHeight);

                // 南半球/北半球ビュー
                var northWidth = mNorthView.WidthRequest;
                var northX = (parentWidth - northWidth) / 2;
                // The same constant is used for the north view and the map top, so the projected Y
                // lines up with the view's target offset.
                var northY = (mOblong ? 182 : 163) - mNorthView.TargetOffsetY;
				FindElement(mNorthView).Bounds = new Rectangle(northX, northY, mNorthView.WidthRequest, mNorthView.HeightRequest);
                var centerOffset = northX + mNorthView.TargetOffsetX - projection.X;

                // 基準座標
                var mapOffsetY = (mOblong ? 182 : 163) - projection.Y;
				FindElement(mMapView).Bounds = new Rectangle(centerOffset, mapOffsetY, 1050, 582);

                // 左(West)に寄った場合は、右側(約半分)を表示する
                if (projection.X < northX + mNorthView.TargetOffsetX)
                {
                    FindElement(mMapView2).Bounds = new Rectangle(centerOffset - 1050, mapOffsetY, 1050, 582);
                    mMapView2.IsVisible = !mIsChina;
                }
                else
                {
                    // 右側(East)に寄った場合は左側(約半分)を表示する
                    FindElement(mMapView2).Bounds = new Rectangle(centerOffset + 1050, mapOffsetY, 1050, 582);
                    mMapView2.IsVisible = !mIsChina;
                }
            }

            // The watch view is shared by the navigation, so it is moved only while this card is
            // the current one.
            if (CardNavigation.CurrentCard is HomeMissionStampCardQXMZ1)
            {
                AbsoluteLayout.SetLayoutBounds(CardNavigation.WatchView, WatchBounds);
            }

            // The base and tide rows depend on the final watch center, so they must be updated
            // after WatchBounds is set.
            double cx = WatchBounds.Center.X;
            mBaseView.UpdateLayout(cx);
            mTidePointView.UpdateLayout(cx);
        }

        /// <summary>
        /// Reloads the log, recomputes the mode and relayouts only if the data, the mode or the
        /// hemisphere changed. The hemisphere is read before the reload because the property reads
        /// mTopDivingLog, which is replaced below.
        /// </summary>
        internal void UpdateLastPoint()
        {
            TopDivingLog lastPoint;
            var tmpIsSouthernHemisphere = IsSouthernHemisphere;

            RetrieveMissionStamp(out lastPoint);
            var tmpDisplayMode = mDisplayMode;
            if (!IsTopDivingLogValid(lastPoint))
            {
                mDisplayMode = DisplayMode.NoData;
            }
            else
            {
                var watch = mWatchProvider.GetWatch();
                if (watch is ConnectingWatch)
                {
                    mDisplayMode = DisplayMode.PostConnect;
                }
                else
                {
                    mDisplayMode = DisplayMode.PreConnect;
                }
            }
            // The comparison includes TideName, so a rename alone also triggers a relayout.
            mIsNeedRelayout = !Equals(ref lastPoint, ref mTopDivingLog);
            mTopDivingLog = lastPoint;

            if (mIsNeedRelayout || (tmpDisplayMode != mDisplayMode) || (tmpIsSouthernHemisphere != IsSouthernHemisphere))
            {
                // Lets the navigation lay the card out, then applies visibility with the new log,
                // then repeats the custom layout with the stored size.
                CardNavigation.LayoutContents(this);
                Log.Debug("", "HomeMissionStampCardQXMZ1.OnAppearingStarted() : calling UpdateViewVisibilities({0})", mDisplayMode);
                UpdateViewVisibilities(mDisplayMode, ref mTopDivingLog);
                LayoutContentsImpl(mWidth, mHeight);
            }
        }

        /// <summary>
        /// Only disconnection is handled. It re-applies the watch menu mode as if an appear
        /// transition had just finished.
        /// </summary>
        private void AOwner_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                OnTransitionAnimationFinished(true);
            }
        }

        /// <summary>
        /// Without a model, it produces an all-zero log, which IsTopDivingLogValid reports as
        /// invalid, so the card falls back to NoData.
        /// </summary>
        private void RetrieveMissionStamp(out TopDivingLog aLastPoint)
        {
            if (mModel == null)
            {
                aLastPoint = new TopDivingLog() 
                {
                    Longitude = 0,
                    Latitude = 0,
                    TotalTime = 0,
                    TotalDive = 0,
                    TideName = "",
                };
            }
            else
            {
                aLastPoint = mModel.SendHomeMenuData(mWatchProvider.GetWatch().Identifier);
            }
        }

		/// <summary>
		/// マップ位置をあるべき位置に置き直す。
		/// </summary>
		internal void ShowMapView()
		{
			// Clears clipping and opacity first, then sets the watch bounds. In China and Hong
			// Kong the maps stay transparent with an empty clip.
			mMapView.ClippingRect = Rectangle.Zero;
			mMapView2.ClippingRect = Rectangle.Zero;
			mMapView.Opacity = 0;
			mMapView2.Opacity = 0;

			// 中国/香港は表示させない
			WatchView layoutView = CardNavigation.WatchView;
			AbsoluteLayout.SetLayoutBounds(layoutView, WatchBounds);
			if (!mIsChina)
			{
				Rectangle rect = new Rectangle(0, 0, 1050, 582);
				mMapView.ClippingRect = rect;
				if (mMapView.Opacity <= 0)
				{
					mMapView.Opacity = 1;
				}
				mMapView2.ClippingRect = rect;
				if (mMapView2.Opacity <= 0)
				{
					mMapView2.Opacity = 1;
				}
			}
		}

        /// <summary>
        /// Applies visibility and copies the log's values into the views, but only while this card
        /// is current and built. NoData leaves the usage and all-point buttons visible yet
        /// transparent, so the appear animation can fade them in.
        /// </summary>
        private void UpdateViewVisibilities(DisplayMode aDisplayMode, ref TopDivingLog aTopDivingLog)
        {
            Log.Debug("", "HomeMissionStampCardQXMZ1.UpdateViewVisibilities({0})", aDisplayMode);
            if ((CardNavigation.CurrentCard is HomeMissionStampCardQXMZ1) && mIsMadePart)
            {
                if (aDisplayMode == DisplayMode.NoData)
                {
                    mTidePointView.TideName = aTopDivingLog.TideName;
                    mUsageButton.Opacity = 0;
                    mUsageButton.IsVisible = true;
                    mAllPoint.Opacity = 0;
                    mAllPoint.IsVisible = true;
                    mNorthView.IsVisible = false;
                    mSouthView.IsVisible = false;
                }
                else
                {
                    mTidePointView.TideName = aTopDivingLog.TideName;
                    mAllPoint.Opacity = 1;
                    mAllPoint.IsVisible = true;
                    mUsageButton.Opacity = 0;
                    mUsageButton.IsVisible = false;

                    if (IsSouthernHemisphere)
                    {
                        mSouthView.TotalTime = aTopDivingLog.TotalTime;
                        mSouthView.TotalDive = aTopDivingLog.TotalDive;
                        mSouthView.IsVisible = true;
                        mSouthView.Opacity = 1;
                        mNorthView.IsVisible = false;
                        mNorthView.Opacity = 0;
                    }
                    else
                    {
                        mNorthView.TotalTime = aTopDivingLog.TotalTime;
                        mNorthView.TotalDive = aTopDivingLog.TotalDive;
                        mNorthView.IsVisible = true;
                        mNorthView.Opacity = 1;
                        mSouthView.IsVisible = false;
                        mSouthView.Opacity = 0;
                    }

                    // These cached values feed the analytics context of the last-point and
                    // all-point handlers.
                    totalTime = aTopDivingLog.TotalTime;
                    totalDive = aTopDivingLog.TotalDive;
                    allPoint = aTopDivingLog.AllPointCount;
                }
            }
        }

        /// <summary>
        /// Sets opacities directly instead of leaving them to the animation, and re-enables the
        /// tide-point button. It changes no data shown in the views.
        /// </summary>
        private void UpdateViewVisibilities(DisplayMode aDisplayMode)
        {
            Log.Debug("", "HomeMissionStampCardQXMZ1.UpdateViewVisibilities({0})", aDisplayMode);
            if (mIsMadePart)
            {
                if (aDisplayMode == DisplayMode.NoData)
                {
                    mTidePoint.Opacity = 1;
                    mTidePoint.IsVisible = true;
                    mTidePoint.IsEnabled = true;
                    mUsageButton.Opacity = 1;
                    mUsageButton.IsVisible = true;
                    mAllPoint.Opacity = 1;
                    mAllPoint.IsVisible = true;
                    mNorthView.IsVisible = false;
                    mSouthView.IsVisible = false;
                }
                else
                {
                    mTidePoint.Opacity = 1;
                    mTidePoint.IsVisible = true;
                    mTidePoint.IsEnabled = true;
                    mAllPoint.Opacity = 1;
                    mAllPoint.IsVisible = true;
                    mUsageButton.Opacity = 0;
                    mUsageButton.IsVisible = false;

                    if (IsSouthernHemisphere)
                    {
                        mSouthView.IsVisible = true;
                        mSouthView.Opacity = 1;
                        mNorthView.IsVisible = false;
                        mNorthView.Opacity = 0;
                    }
                    else
                    {
                        mNorthView.IsVisible = true;
                        mNorthView.Opacity = 1;
                        mSouthView.IsVisible = false;
                        mSouthView.Opacity = 0;
                    }
                }
                mBaseView.Opacity = 1;
                mTidePointView.Opacity = 1;
            }
        }

        /// <summary>
        /// A log is invalid only when all four numbers are zero, and TideName is ignored. For
        /// example, latitude 0, longitude 0 and TotalDive 3 still count as valid.
        /// </summary>
        private bool IsTopDivingLogValid(TopDivingLog aTopDivingLog)
        {
            bool aInvalidEntry =
                (aTopDivingLog.Longitude == 0) &&
                (aTopDivingLog.Latitude == 0) &&
                (aTopDivingLog.TotalTime == 0) &&
                (aTopDivingLog.TotalDive == 0);
            return !aInvalidEntry;
        }

        /// <summary>
        /// Records the cached totals, clears the return-home flag, passes the watch's city time
        /// info (possibly null) to the owner, and then opens the diving-log detail.
        /// </summary>
        private void LastPointButton_Clicked(object sender, EventArgs e)
        {
            var mobileAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;

            var context = new Dictionary<string, string>();
            // The totals are formatted with the current culture's default integer format.
            context.Add("total_time", totalTime.ToString());
            context.Add("total_dive", totalDive.ToString());

            mobileAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.Home_showLastPoint, context);
            App.Model.IsShouldReturnHomeFromTF = false;
            mOwner.SendAppDate(HTCityTimeInfo());
            mOwner.ShowDivingLogDetailQXMZ1(mWatchProvider.GetWatch().Identifier);
        }

		/// <summary>
		/// Same sequence as the last-point handler, but it sends the cached point count and opens
		/// the diving-log list.
		/// </summary>
		private void AlllPointButton_Clicked(object sender, EventArgs e)
		{
            var mobileAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;

            var context = new Dictionary<string, string>();
            context.Add("all_point", allPoint.ToString());

            mobileAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.Home_showAllPoint, context);
            App.Model.IsShouldReturnHomeFromTF = false;
			mOwner.SendAppDate(HTCityTimeInfo());
			mOwner.ShowDivingLogListQXMZ1(mWatchProvider.GetWatch().Identifier);
		}

        /// <summary>
        /// Unlike the log buttons, this sets the return-home flag to true before opening the
        /// location indicator dialog.
        /// </summary>
        private void UsageButton_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = true;
            mOwner.SendAppDate(HTCityTimeInfo());
            mOwner.ShowLocationIndicatorDialogQXMZ1(mWatchProvider.GetWatch().Identifier);
        }

        /// <summary>
        /// The tide setting requires a connected watch. A RegisteredWatch gets an overlay asking
        /// for a connection instead, and any other watch type opens the settings.
        /// </summary>
        private void TidePointButton_Clicked(object sender, EventArgs e)
        {
            var watch = mWatchProvider.GetWatch();
            var mobileAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            mobileAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.Home_TideSettings, null);

            if (watch is RegisteredWatch)
            {
                // ConnectingWatchでないため「マイウォッチ検出開始」をオーバーレイ表示
                var pw = App.Model.Navigation.ContentsArea.Width;
                var ph = App.Model.Navigation.ContentsArea.Height;

                // A new overlay sized to the whole contents area is created on each click, and the
                // field is replaced with it.
                mRequestConnectionOverlay = new BtOnGuidanceOverlayQXMZ1();
                mRequestConnectionOverlay.Description = AppResources.connecting_the_watch_is_necessary_for_this_function_connect_the_watch;

                mRequestConnectionOverlay.PopupWidth = 270;
                mRequestConnectionOverlay.PopupHeight = 400;

				AbsoluteLayout.SetLayoutFlags(mRequestConnectionOverlay, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mRequestConnectionOverlay, new Rectangle(0, 0, pw, ph));
                mRequestConnectionOverlay.LayoutContent(pw, ph);
                App.Model.Navigation.ShowOverlay(mRequestConnectionOverlay);
            }
            else
            {

                App.Model.IsShouldReturnHomeFromTF = true;
                mOwner.ShowTideSettingQXMZ1(mWatchProvider.GetWatch().Identifier);
            }
        }

        /// <summary>
        /// Pushes the guide category page only when the event asks for the guide view. The model is
        /// taken from the current watch.
        /// </summary>
        private void SYVOVIK_ShowLocationIndicatorGuideRequest(object sender, ShowLocationIndicatorGuideEventArgs e)
        {
            if (e.ShowGuideView)
            {
                CardNavigation.Owner.Navigation.Push(
                    GuideCategoryPage.Create(
                        mWatchProvider.GetWatch().WatchModel,
                        GuideCategoryPage.ShowType.Push,
                        5),
                    true);
            }
        }

        /// <summary>
        /// Returns the city time info for connected or registered watches, and null for any other
        /// watch type.
        /// </summary>
        private CityTimeInfo HTCityTimeInfo()
        {
            var watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch)
            {
                return ((ConnectingWatch)watch).HTCityTimeInfo;
            }
            else if (watch is RegisteredWatch)
            {
                return ((RegisteredWatch)watch).HTCityTimeInfo;
            }

            return null;
        }

        /// <summary>
        /// Exact field comparison: the two coordinates, both totals and TideName by string
        /// equality. It is used to detect whether the shown log changed.
        /// </summary>
        private static bool Equals(ref TopDivingLog aVal1, ref TopDivingLog aVal2)
        {
            return (aVal1.Longitude == aVal2.Longitude) && (aVal1.Latitude == aVal2.Latitude) && (aVal1.TotalTime == aVal2.TotalTime) && (aVal1.TotalDive == aVal2.TotalDive) && (aVal1.TideName == aVal2.TideName);
        }
    }
}
