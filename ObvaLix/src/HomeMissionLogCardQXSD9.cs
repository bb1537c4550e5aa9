/*
 * Builds and runs one home-screen card that shows the watch's mission log state, its last saved
 * location point on a map, and links to the activity list and altitude settings. The constructor
 * creates every view once through InitContent, and LayoutContents positions them from the parent
 * size and the watch image's place. UpdateLabels refreshes the views from the stored location
 * point and live watch data; it runs while the card is appearing and then once a minute while a
 * mission log is measuring. Appearing transitions queue views with target opacities in
 * mFadedInViews; an animation scales those opacities, and OnTransitionAnimationFinished applies
 * the final values and empties the list. Button handlers are attached in OnAppearingStarted and
 * removed in OnDisappearingFinished and DisposeItem, and the page and MudMaster subscriptions made
 * in the constructor are removed in DisposeItem.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using ObvaLix.Resx;

namespace ObvaLix
{
    public class HomeMissionLogCardQXSD9 : CardItem
    {
        /// <summary>
        /// Used only to dismiss the home page's alerts before the first walk-through is shown.
        /// </summary>
        readonly HomePage mHomePage;
        /// <summary>
        /// Every member reads the watch through this provider at the moment of use, so a different
        /// watch can be returned between two calls.
        /// </summary>
        readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Container for the location-point button, line image, center dot and two labels. Its
        /// children get bounds relative to the container, and the container itself is placed as a
        /// card element.
        /// </summary>
        AbsoluteLayout mLocationPointLayout;
        SimpleButton mLocationPointButton;
        DordarioImage mLocationPointLine;
        DordarioImage mLocationPointCenter;
        DordarioLabel mLocationPointDateLabel;
        DordarioLabel mLocationPointCoordLabel;
        /// <summary>
        /// The four "no data" views below are shown only when no valid location point is stored.
        /// The background and the compound control share the same bounds.
        /// </summary>
        DordarioShapeView mLocationPointNoDataBg;
        DordarioCompoundControl mLocationPointNoDataButton;
        DordarioImage mLocationPointNoDataArrow;
        DordarioLabel mLocationPointNoData;
        SimpleButton mAllActivityButton;
        DordarioImage mMissionLogBg;
        BoxView mMissionLogBgSub;
        AltitudeSettingButton mAltitudeSettingButton;
        MissionLogStartView mMissionLogStartView;
        DordarioSeparator mMissionLogSeparator;
        HomeMapView mMap;

        readonly LocationManager mLocationManager = LocationManager.Instance;
        /// <summary>
        /// Set on every OnAppearingStarted. When true, the coordinate label, line, center dot and
        /// map get opacity 0 while the date stays visible.
        /// </summary>
        bool mIsChina;
        double ChinaOpacity => mIsChina ? 0.3 : 1;

        /// <summary>
        /// Non-null only while a mission log is measuring; see StartMissionLogTimer.
        /// </summary>
        Timer mTimer;

        /// <summary>
        /// Pairs of a view and the opacity it should reach. InitTransitionAnimations(true, ...)
        /// fills the list, the fade animation scales the stored values, and
        /// OnTransitionAnimationFinished(true) applies them and clears the list. Entries pile up if
        /// the list is filled twice before that clear.
        /// </summary>
        List<Tuple<View, double>> mFadedInViews = new List<Tuple<View, double>>();

        /// <summary>
        /// Transparent tap target laid over both the location-point button and the no-data box, so
        /// one handler serves both states.
        /// </summary>
        BoxView mCommonLocationPointButton;
        /// <summary>
        /// Holds the map-setting overlay while it is shown. It is reset to null by any of the
        /// overlay's close events or by HideMapSettingMessage, which is what lets
        /// DisplayMapSettingMessage show it again later.
        /// </summary>
        AlertOverlay mAlertOverlay;
        /// <summary>
        /// Starts true so that the first qualifying OnAppearingFinished shows the time-adjustment
        /// dialog; later ones show the map-setting message instead.
        /// </summary>
        private bool mOnceSkipAlert = true;
        CardNavigationControl mCardNavigation = null;

        /// <summary>
        /// The HomePage event subscription made here is removed in DisposeItem.
        /// </summary>
        public HomeMissionLogCardQXSD9(IWatchProvider watchProvider, HomePage homePage)
        {
           

            mWatchProvider = watchProvider;
            TabTitle = AppResources.top_mission_log;
            mHomePage = homePage;

			homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            // Animation durations used by the base card item; hiding the page has a duration of 0.
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            InitContent();
            MudMaster.Instance.ShowLocationIndicatorGuideRequest += SYVOVIK_ShowLocationIndicatorGuideRequest;
        }

        public override CardNavigationControl CardNavigation
        {
            get => mCardNavigation;
            set => mCardNavigation = value;
        }

        /// <summary>
        /// Can be null when the provider is null or returns null. Most members below dereference
        /// Watch.Identifier, so they need a watch to be present.
        /// </summary>
        public IWatch Watch => mWatchProvider?.GetWatch();

        /// <summary>
        /// Loaded again from App.Model on every read, so code that uses it several times in a row
        /// loads it each time.
        /// </summary>
        AppSettings.LocationPoint LocationPoint => App.Model.LoadLastLocationPoint(Watch.Identifier);

        /// <summary>
        /// Creates every child view and registers it as a card element. Only sizes, sources and
        /// styling are set here; LayoutContents assigns every element's bounds. The map and both
        /// mission-log backgrounds are flagged as behind the watch, and all other elements are not.
        /// </summary>
        void InitContent()
        {
            Log.Debug("", "HomeActivityCardQXSD9.InitContent()");

			var theme = App.Model.AppTheme();
            var navigation = App.Model.Navigation;

			// Spans the whole card (see the end of LayoutContents), and its anchor is moved onto
			// the location-point center dot.
			mMap = new HomeMapView("qx_sb1_ms_map", 1050, 582);
            Elements.Add(new CardItemElement { View = mMap, IsBehindWatch = true });

            mLocationPointLayout = new AbsoluteLayout();
            Elements.Add(new CardItemElement { View = mLocationPointLayout, IsBehindWatch = false });

            mLocationPointButton = new SimpleButton(AppResources.top_location_point, "LocationPoint");
            mLocationPointLayout.Children.Add(mLocationPointButton);

            // The 78 × 86 request is read back in LayoutContents to size this image and to put the
            // center dot on its bottom-right corner.
            mLocationPointLine = new DordarioImage
            {
                WidthRequest = 78,
                HeightRequest = 86,
                Source = "qx_sd9_point"
            };
            mLocationPointLayout.Children.Add(mLocationPointLine);

            // Centered on the line image's bottom-right corner, which LayoutContents also uses as
            // the map anchor.
            mLocationPointCenter = new DordarioImage
            {
                WidthRequest = 50.5,
                HeightRequest = 50.5,
                Source = "qx_sd9_point_center"
            };
            mLocationPointLayout.Children.Add(mLocationPointCenter);

            // Both label texts set here are replaced by UpdateLabels whenever a valid location
            // point exists.
            mLocationPointDateLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LocationPointDate",
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10,
                TextColor = Color.White,
                Text = "Feb.13.2018 0:03"
            }; 
            mLocationPointLayout.Children.Add(mLocationPointDateLabel);

            mLocationPointCoordLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LocationPointCoord",
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10,
                TextColor = Color.White,
                Text = "N62'0'10.6″/W6'46'38.6"
            };
            mLocationPointLayout.Children.Add(mLocationPointCoordLabel);

            // -- end of Location Point

            mMissionLogBg = new DordarioImage
            {
                WidthRequest = 60,
                HeightRequest = 146,
                Source = "qx_sd9_missionlog_base",
            };
            Elements.Add(new CardItemElement { View = mMissionLogBg, IsBehindWatch = true });

            // Half-transparent black band that runs from the right edge of the mission-log image
            // to the card edge. InputTransparent lets taps pass through it.
            mMissionLogBgSub = new BoxView
            {
                InputTransparent = true,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
            };
            Elements.Add(new CardItemElement { View = mMissionLogBgSub, IsBehindWatch = true });

            // Its Clicked handler is attached in OnAppearingStarted, not here.
            mAllActivityButton = new SimpleButton(AppResources.top_allactivity, "AllActivity");
            Elements.Add(new CardItemElement { View = mAllActivityButton, IsBehindWatch = false });

            mMissionLogStartView = new MissionLogStartView();
            Elements.Add(new CardItemElement { View = mMissionLogStartView, IsBehindWatch = false });

            mAltitudeSettingButton = new AltitudeSettingButton
            {
                AutomationId = "ATButton_AltitudeSetting",
            };
            Elements.Add(new CardItemElement { View = mAltitudeSettingButton, IsBehindWatch = false });

            mMissionLogSeparator = new DordarioSeparator
            {
                BackgroundColor = Color.FromHex("#666666")
            };
            Elements.Add(new CardItemElement { View = mMissionLogSeparator, IsBehindWatch = false });

            // The eight-digit hex is ARGB, so this is black at about half alpha.
            mLocationPointNoDataBg = new DordarioShapeView
            {
                BackgroundColor = Color.FromHex("80000000"),
                Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
                BorderWidth = 0.5,
                BorderRadius = 0
            };

            Elements.Add(new CardItemElement { View = mLocationPointNoDataBg, IsBehindWatch = false });

            mLocationPointNoDataArrow = new DordarioImage
            {
                Source = theme.GetImageString(AppTheme.IMAGE_SETTING_INDICATOR)
            };
            Elements.Add(new CardItemElement { View = mLocationPointNoDataArrow, IsBehindWatch = false });

            mLocationPointNoData = new DordarioLabel
            {
                AutomationId = "ATLabel_LocationPointNoData",
                TextColor = Color.White,
                FontSize = 10,
                Text = AppResources.location_indicator_function
            };

            Elements.Add(new CardItemElement { View = mLocationPointNoData, IsBehindWatch = false });

            // Given the same bounds as the background; taps in this area are handled by
            // mCommonLocationPointButton.
            mLocationPointNoDataButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_LocationPointNoData"
            };

            Elements.Add(new CardItemElement { View = mLocationPointNoDataButton, IsBehindWatch = false });
            // The alpha is the smallest positive double rather than zero.
            mCommonLocationPointButton = new BoxView
            {
              BackgroundColor = Color.FromRgba(0, 0, 0, double.Epsilon),
            };

            Elements.Add(new CardItemElement { View = mCommonLocationPointButton, IsBehindWatch = false });
            // Recognizer_Tapped decides between the location-point screen and the indicator
            // dialog.
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();

            tapGestureRecognizer.Tapped += Recognizer_Tapped;
            mCommonLocationPointButton.GestureRecognizers.Add(tapGestureRecognizer);
        }

        /// <summary>
        /// Opens the platform activity list for the current watch's identifier and model.
        /// </summary>
        void MAllActivityButton_Clicked(object sender, EventArgs e)
        {
			DependencyService.Get<IDependencyUtils>().ShowActivityListQXSD9(Watch.Identifier, Watch.WatchModel);
        }

        /// <summary>
        /// Gets the watch again at click time and pushes the altitude settings page onto the
        /// owner's navigation.
        /// </summary>
        void MAltitudeSettingButton_Clicked(object sender, EventArgs e)
        {
            var page = new SettingsAltitudePageQXSD9(mWatchProvider.GetWatch());
          CardNavigation.Owner.Navigation.Push(page);
        }

        /// <summary>
        /// Raised by the MudMaster singleton; a request whose ShowGuideView is false is ignored.
        /// The handler stays subscribed from construction until DisposeItem and does not check
        /// whether this card is visible.
        /// </summary>
        void SYVOVIK_ShowLocationIndicatorGuideRequest(object sender, ShowLocationIndicatorGuideEventArgs e)
        {
            if (e.ShowGuideView)
            {
                CardNavigation.Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
            }
        }

        /// <summary>
        /// Acts only when the owner page is in the foreground and this card is the current one.
        /// With a valid stored point it passes the point's time, latitude and longitude to the
        /// platform location-point screen; otherwise it opens the location indicator dialog.
        /// </summary>
        void Recognizer_Tapped(object sender, EventArgs e)
        {
            if (CardNavigation.Owner.IsForegroundPage && CardNavigation.CurrentCard == this)
            {
                if (LocationPoint.IsValid)
                {
                DependencyService.Get<IDependencyUtils>().ShowLocationPointQXSD9(
                    new LocationPointData{
                        Date = LocationPoint.DateTime,
                        Latitude = LocationPoint.Latitude,
                        Longitude = LocationPoint.Longitude
                    } 
            , Watch.Identifier);
                }
                else
                {
                    if (CardNavigation.Owner.IsForegroundPage)
                    {
                        DependencyService.Get<IDependencyUtils>().ShowLocationIndicatorDialogQXSD9(Watch.Identifier, Watch.WatchModel);
                    }
                }
            }
        }

        /// <summary>
        /// Places every element from the parent size. Example: parentWidth 375, status bar 20,
        /// contents area height 667, tab height 49 gives marginTop 80 and mainContentHeight 538.
        /// Most other positions are offsets from these two values or from parentWidth / 2.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeActivityCardQXSD9.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            var dependencyUtils = DependencyService.Get<IDependencyUtils>();

			var statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;

			double marginTop = 60 + statusBarHeight;
            // Height between the top margin and the tab bar; the vertical middle of this band
            // anchors both the watch and the mission log.
            double mainContentHeight = CardNavigation.Owner.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - marginTop;

            // The watch's center X is parentWidth / 2 - 87; the location-point dot is later placed
            // at parentWidth / 2 + 87, the mirror position.
            double watchPointX = parentWidth / 2 - 87 - CardNavigation.WATCH_WIDTH / 2;
            double watchPointY = marginTop - CardNavigation.WATCH_HEIGHT / 2 + mainContentHeight / 2;

            WatchBounds = new Rectangle(
                watchPointX,
                watchPointY,
                CardNavigation.WATCH_WIDTH,
                CardNavigation.WATCH_HEIGHT);

            //
            // MissionLog
            //

			double missionLogPointX = parentWidth / 2 - 16;
            // The mission-log block starts 4 below the vertical middle of the content band. In the
            // example: X = 187.5 - 16 = 171.5 and Y = 80 + 269 + 4 = 353.
            double missionLogPointY = marginTop + mainContentHeight / 2 + 4;

            var missionLogWidth = mMissionLogBg.WidthRequest;
            var missionLogHeight = mMissionLogBg.HeightRequest;

            FindElement(mMissionLogBg).Bounds =
                new Rectangle(missionLogPointX, missionLogPointY, missionLogWidth, missionLogHeight);

            // Fills from the right edge of the 60-wide image to the card edge: 375 - 171.5 - 60 =
            // 143.5 in the example.
            var missionLogSubWidth = parentWidth - missionLogPointX - missionLogWidth;
            var missionLogSubHeight = missionLogHeight;
            FindElement(mMissionLogBgSub).Bounds =
                new Rectangle(missionLogPointX + missionLogWidth, missionLogPointY, missionLogSubWidth, missionLogSubHeight);

            // 75 - 6 - 5 puts the start view at X + 64 (235.5 in the example), 15 below the block
            // top, with a fixed height of 56.
            var missionLogStartViewPointX = missionLogPointX + 75 - 6 - 5;
            var missionLogStartViewPointY = missionLogPointY + 15;
            var missionLogStartViewWidth = parentWidth - missionLogStartViewPointX;
            var missionLogStartViewHeight = 56;

            FindElement(mMissionLogStartView).Bounds =
                new Rectangle(missionLogStartViewPointX, missionLogStartViewPointY, missionLogStartViewWidth, missionLogStartViewHeight);
            // Must run before TextWidth is read on the next line, because LayoutContent is where
            // TextWidth is measured.
            mMissionLogStartView.LayoutContent(missionLogStartViewWidth, missionLogStartViewHeight);

            // Absolute X where the mission-log caption text ends. Each button below subtracts its
            // own absolute X from this value, so all three red arrows line up under that text end.
            var mMissionLogStartViewTextWidth = mMissionLogStartView.TextWidth + missionLogStartViewPointX;

            var missionLogAltitudeSttingPointX = missionLogPointX + 75;
            // Twelve below the separator, which sits at Y + 73.
            var missionLogAltitudeSttingPointY = missionLogPointY + 73 + 12;
            var missionLogAltitudeSttingWidth = parentWidth;
            var missionLogAltitudeSttingHeight = 49;

            FindElement(mAltitudeSettingButton).Bounds =
                new Rectangle(missionLogAltitudeSttingPointX, missionLogAltitudeSttingPointY, missionLogAltitudeSttingWidth, missionLogAltitudeSttingHeight);
            mAltitudeSettingButton.LayoutContent(missionLogAltitudeSttingWidth, missionLogAltitudeSttingHeight, -1, mMissionLogStartViewTextWidth - missionLogAltitudeSttingPointX);

            var missionLogSeparatorPointX = missionLogPointX + 55;
            var missionLogSeparatorPointY = missionLogPointY + 73;
            var missionLogSeparatorWidth = 112;
            var missionLogSeparatorHeight = 0.5;
            FindElement(mMissionLogSeparator).Bounds = 
                new Rectangle(missionLogSeparatorPointX, missionLogSeparatorPointY, missionLogSeparatorWidth, missionLogSeparatorHeight);

            // These coordinates are inside mLocationPointLayout, which starts at parentWidth / 2.
            // The button's absolute X is therefore parentWidth / 2 + 9, and that is why the arrow
            // offset subtracts both 9 and parentWidth / 2.
            double buttonLocationPointX = 9;
            double buttonLocationPointY = 0;
            double buttonLocationPointWidth = parentWidth / 2 - 9;
            double buttonLocationPointHeight = 40;

            mLocationPointButton.LayoutContent(buttonLocationPointWidth, buttonLocationPointHeight, 100, mMissionLogStartViewTextWidth - buttonLocationPointX - (parentWidth / 2));
            AbsoluteLayout.SetLayoutFlags(mLocationPointButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointButton, new Rectangle(buttonLocationPointX, buttonLocationPointY, buttonLocationPointWidth, buttonLocationPointHeight));

            var buttonLocationPointLineX = buttonLocationPointX;
            // The line image starts 55 below the container top, under the 40-high button.
            var buttonLocationPointLineY = 55;

            var buttonLocationPointLineWidth = mLocationPointLine.WidthRequest;
            var buttonLocationPointLineHeight = mLocationPointLine.HeightRequest; 

            AbsoluteLayout.SetLayoutFlags(mLocationPointLine, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointLine, new Rectangle(buttonLocationPointLineX, buttonLocationPointLineY, buttonLocationPointLineWidth, buttonLocationPointLineHeight));

            // Date and coordinate labels sit 5 inside the line image and are auto-sized, with the
            // coordinate label 12 below the date.
            var buttonLocationPointLabelDateX = buttonLocationPointLineX + 5;
            var buttonLocationPointLabelDateY = 55;

            var buttonLocationPointLabelDateWidth = mLocationPointDateLabel.WidthRequest;
            var buttonLocationPointLabelDateHeight = mLocationPointDateLabel.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(mLocationPointDateLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointDateLabel, new Rectangle(buttonLocationPointLabelDateX, buttonLocationPointLabelDateY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var buttonLocationPointLabelCoordX = buttonLocationPointLabelDateX;
            var buttonLocationPointLabelCoordY = buttonLocationPointLabelDateY + 12;

            var buttonLocationPointLabelCoordWidth = mLocationPointCoordLabel.WidthRequest;
            var buttonLocationPointLabelCoordHeight = mLocationPointCoordLabel.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(mLocationPointCoordLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointCoordLabel, new Rectangle(buttonLocationPointLabelCoordX, buttonLocationPointLabelCoordY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Puts the dot's center on the line image's bottom-right corner: 9 + 78 - 25.25 =
            // 61.75 and 55 + 86 - 25.25 = 115.75, so the center is at (87, 141) inside the
            // container.
            var buttonLocationPointCenterX = buttonLocationPointX + buttonLocationPointLineWidth - (mLocationPointCenter.WidthRequest / 2);
            var buttonLocationPointCenterY = buttonLocationPointLineY + buttonLocationPointLineHeight - (mLocationPointCenter.HeightRequest / 2);
            var buttonLocationPointCenterWidth = mLocationPointCenter.WidthRequest;
            var buttonLocationPointCenterHeight = mLocationPointCenter.HeightRequest;

            AbsoluteLayout.SetLayoutFlags(mLocationPointCenter, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLocationPointCenter, new Rectangle(buttonLocationPointCenterX, buttonLocationPointCenterY, buttonLocationPointCenterWidth, buttonLocationPointCenterHeight));

            // N62'0'10.6″/W6'46'38.6  
            double x = parentWidth / 2;
            // Subtracting 55 + 86 makes the line image's bottom, and so the dot's center, land at
            // 37% of the content band: in the example 80 + 199.06 - 141 = 138.06.
            double y = marginTop + (mainContentHeight * 0.37) - (55 + buttonLocationPointLineHeight);
            double width = parentWidth / 2;
            double height = 166;
            Rectangle locationPointLayoutBounds = new Rectangle(x, y, width, height);
            FindElement(mLocationPointLayout).Bounds = locationPointLayoutBounds;

            // The 4 widens the label's measuring width and is taken back when the arrow is placed.
            var no = 4d;
            double mLocationPointNoDataLabelWidth = 98 + no;
            double mLocationPointNoDataLabelHeight = dependencyUtils.GetHeight2(mLocationPointNoData, mLocationPointNoDataLabelWidth);
            double locationPointNoDataBgBoundsWidth = 69.0 * 2;
            // The box is 138 wide and its right edge sits at 96% of the card width: 360 - 138 =
            // 222 in the example. Its top is at 14% of the content band (0.37 - 0.23). Its height
            // is the measured label height plus 10 padding above and 10 below.
            double locationPointNoDataBgBoundsX = parentWidth * 0.96 - locationPointNoDataBgBoundsWidth;
            double locationPointNoDataBgBoundsY = (marginTop + mainContentHeight * 0.37) - mainContentHeight * 0.23;
            double locationPointNoDataBgBoundsHeight = mLocationPointNoDataLabelHeight + 10 + 10;
            Rectangle locationPointNoDataBgBounds = new Rectangle(locationPointNoDataBgBoundsX, locationPointNoDataBgBoundsY, locationPointNoDataBgBoundsWidth, locationPointNoDataBgBoundsHeight);
            FindElement(mLocationPointNoDataBg).Bounds = locationPointNoDataBgBounds;
            FindElement(mLocationPointNoDataButton).Bounds = locationPointNoDataBgBounds;

            // Uses the container's X, not the button's X of 9, so the tap area begins 9 to the
            // left of the visible button.
            Rectangle buttonLocationPointBgBounds = new Rectangle(locationPointLayoutBounds.X, locationPointLayoutBounds.Y,buttonLocationPointWidth ,buttonLocationPointHeight);
            // The union covers the location-point button area and the no-data box, so the one
            // transparent tap target works whichever of the two is showing.
            Rectangle CommonButtonLocationPointBounds = Rectangle.Union(buttonLocationPointBgBounds,locationPointNoDataBgBounds);
            FindElement(mCommonLocationPointButton).Bounds = CommonButtonLocationPointBounds;

            double mLocationPointNoDataLabelPointX = locationPointNoDataBgBoundsX + 10;
            double mLocationPointNoDataLabelPointY = locationPointNoDataBgBoundsY + 10;
            Rectangle locationPointNoDataBounds = new Rectangle(mLocationPointNoDataLabelPointX, mLocationPointNoDataLabelPointY, mLocationPointNoDataLabelWidth, AbsoluteLayout.AutoSize);
            FindElement(mLocationPointNoData).Bounds = locationPointNoDataBounds;

            // labelX + 102 - 4 + 10 equals box X + 118. With the 10-wide arrow, its right edge
            // ends 10 inside the 138-wide box, matching the label's left padding. Its Y centers
            // the 15-high arrow on the label's height.
            double mLocationPointNoDataArrowPointX = mLocationPointNoDataLabelPointX + (mLocationPointNoDataLabelWidth) - no + 10;
            double mLocationPointNoDataArrowPointY = mLocationPointNoDataLabelPointY + ((mLocationPointNoDataLabelHeight - 15) / 2);
            Rectangle locationPointNoDataArrow = new Rectangle(mLocationPointNoDataArrowPointX, mLocationPointNoDataArrowPointY, 10, 15); 
            FindElement(mLocationPointNoDataArrow).Bounds = locationPointNoDataArrow;


            // parentWidth / 2 + 9 is the same absolute X as the location-point button, so the two
            // buttons line up; this one goes 12 below the mission-log image.
            double buttonAllActivityPointX = parentWidth / 2 + 87 - 78;
            double buttonAllActivityPointY = missionLogPointY + missionLogHeight + 12;
            double buttonAllActivityWidth = parentWidth / 2;
            double buttonAllActivityHeight = 40;
            mAllActivityButton.LayoutContent(buttonAllActivityWidth, buttonAllActivityHeight, 100, mMissionLogStartViewTextWidth - buttonAllActivityPointX);
            Rectangle buttonAllActivityBounds = new Rectangle(buttonAllActivityPointX, buttonAllActivityPointY, buttonAllActivityWidth, buttonAllActivityHeight);
            FindElement(mAllActivityButton).Bounds = buttonAllActivityBounds;

            FindElement(mMap).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);

            // Converts the dot's center from container coordinates to card coordinates: in the
            // example (61.75 + 25.25 + 187.5, 115.75 + 25.25 + 138.06) = (274.5, 279.06). The map
            // receives this point as its anchor.
            double mapAnchorPointX = (buttonLocationPointCenterX + buttonLocationPointCenterWidth / 2) + (locationPointLayoutBounds).X;
            double mapAnchorPointY = (buttonLocationPointCenterY + buttonLocationPointCenterHeight / 2) + (locationPointLayoutBounds).Y;
            mMap.AnchorPoint = new Point(mapAnchorPointX, mapAnchorPointY);

        }

        /// <summary>
        /// Runs before the card becomes visible. It refreshes the country flag, watch display state
        /// and button handlers, shows the first-time walk-through once per watch, and ends with
        /// UpdateLabels, which also sets IsMeasuring for the timer started in OnAppearingFinished.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeActivityCardQXSD9.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

			var theme = App.Model.AppTheme();

            // An unknown country, CountryCode.Unknown, is treated the same as China. In that case the
            // map, coordinates and marker get opacity 0.
            mIsChina=
                mLocationManager.GetCountryCode() == CountryCode.CN 
                || mLocationManager.GetCountryCode() == CountryCode.Unknown;
            
            var watch = mWatchProvider.GetWatch();
            if (isPageTransition)
            {
                // Switches the watch image to the mission-stamp menu only when arriving through a
                // page transition.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }

            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Level_0);
            }
            // Removing each handler before adding it keeps at most one subscription, however often
            // the card appears.
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;
            mAllActivityButton.Clicked += MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked += MAltitudeSettingButton_Clicked;
            // Skipped in demo mode. The flag is cleared right after the walk-through is shown, so
            // it appears once per watch identifier.
            if (!App.Model.IsDemoMode && AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
            {
                mHomePage.DismissGlobalAlert();
                mHomePage.DismissAlert();
                App.Model.IsShouldReturnHomeFromTF = false;

                // Stays false when no registered watch or no sensor settings are found; otherwise
                // it is the inverse of the setting's own flag. For example, a setting value of
                // true passes false.
                var IsNecessaryForFixUnitHT = false;
                WatchSettingForSensorData watchSettingForSensorData = null;
                var registeredWatch = BLEManager.Instance.GetRegisteredWatch(Watch.Identifier);
                if(registeredWatch!=null){
                    watchSettingForSensorData = registeredWatch.WatchSettingForSensorDataLatest();
                }
        
                if(watchSettingForSensorData != null){
                    IsNecessaryForFixUnitHT = !watchSettingForSensorData.IsNecessaryForFixUnitHT;
                }


                DependencyService.Get<IDependencyUtils>().ShowWalkThroughQXSD9(Watch.Identifier, false, IsNecessaryForFixUnitHT, Watch.WatchModel);
                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
            }

            // UpdateLabels, called right after, sets this opacity again from whether a location
            // point is valid.
            mLocationPointLayout.Opacity = ChinaOpacity;
            mAllActivityButton.Opacity = 1;
            mAltitudeSettingButton.Opacity = 1;

            UpdateLabels();
        }

        /// <summary>
        /// Starts the minute timer, then picks at most one follow-up, outside demo mode only. After
        /// a time-adjustment notification tap it may open settings. If the step-complete
        /// notification flag is not set, the first time it shows the time-adjustment dialog, and
        /// later times it shows the map-setting message while the map of activity is off.
        /// </summary>
        public override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            StartMissionLogTimer();

			if (!App.Model.IsDemoMode)
			{  
                if (AppSettings.Instance.IsTimeAdjustmentNotificationClick)
                {
                    if (!App.Model.IsRemovePagesWhenTimeAdjustmentPushClick)
                    {
                        App.Model.GotoSettingByClick();
                    }
                    // Clearing both flags here makes the next appearance take the normal branch,
                    // and skips the time-adjustment dialog it would have shown the first time.
                    AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
                    mOnceSkipAlert = false;
                }
                else if (!AppSettings.Instance.IsStepCompleteNotificationClick)
                {

                if (!mOnceSkipAlert)
                {
                    if (!AppSettings.Instance.IsShowMapOfActivity)
                        DisplayMapSettingMessage();
                }
                else
                {
                    // The argument is true only while the pending flag is set, and the flag is
                    // cleared once it has been used.
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                    {
                        var t = App.Model.ShowTimeAdjustmentDialog(true);
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        var t = App.Model.ShowTimeAdjustmentDialog(false);
                    }

                    }
                    // Reached only in the step-complete branch. When that notification flag is
                    // set, nothing is shown and the flag keeps its value.
                    mOnceSkipAlert = false;
				} 

            }
        }

        /// <summary>
        /// Removes a still-open map-setting overlay as soon as the card starts leaving.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            base.OnDisappearingStarted(isPageTransition);
            HideMapSettingMessage();
        }

        /// <summary>
        /// Does nothing while an overlay is already shown. Otherwise it creates one that covers the
        /// owner's navigation area and shows it, then attaches close handlers. Each handler clears
        /// mAlertOverlay, so a later call builds a fresh overlay.
        /// </summary>
        void DisplayMapSettingMessage()
        {
            if (mAlertOverlay == null)
            {
                var vUtils = DependencyService.Get<IDependencyUtils>();

                mAlertOverlay = new AlertOverlay();
                mAlertOverlay.Description = AppResources.when_show_map_of_activity_is_on_the_app_shows_the_location_of_your_activity;
                mAlertOverlay.RightButtonMessage = AppResources.ok;
                mAlertOverlay.LeftButtonMessage = AppResources.do_not_display_this_screen_later;
                AbsoluteLayout.SetLayoutFlags(mAlertOverlay, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mAlertOverlay, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));

                mAlertOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mAlertOverlay);

                // Hides the overlay and opens the platform map-setting screen for this watch.
                mAlertOverlay.OnCancel += (sender, e) =>
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        vUtils.ShowDisplayMapSettingQXSD9(Watch.Identifier);
                    }
                    mAlertOverlay = null;
                };

                // Turning IsShowMapOfActivity on stops OnAppearingFinished from showing this
                // message again.
                mAlertOverlay.OnOK += (sender, e) =>
                {
                    // If HideMapSettingMessage has already cleared the field, a late OK or cancel
                    // only clears it again and changes no setting.
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        AppSettings.Instance.IsShowMapOfActivity = true;
                    }

                    mAlertOverlay = null;
                };

                mAlertOverlay.OnErased += (sender, e) =>
                {
                    mAlertOverlay = null;
                };
            }
        }

        /// <summary>
        /// Safe to call repeatedly: it does nothing once the field is null.
        /// </summary>
        void HideMapSettingMessage()
        {
            if (mAlertOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                mAlertOverlay = null;
            }
        }

        /// <summary>
        /// Called from OnAppearingStarted and by the minute timer. It takes the measuring state
        /// from MudMaster, then shows either the location-point views with date, coordinates and
        /// map position, or the no-data box. In both cases it ends by updating the altitude switch.
        /// </summary>
        void UpdateLabels()
        {
            mMissionLogStartView.IsMeasuring = MudMaster.Instance.SendNowMissionLogStatus(Watch.Identifier);

            if (LocationPoint.IsValid)
            {
                // Hiding the map, coordinates, line and dot when mIsChina is true leaves only the
                // date visible.
                mMap.Opacity = mIsChina ? 0 : 1;
                mLocationPointLayout.Opacity = 1;
                mLocationPointDateLabel.Opacity = 1;

                mLocationPointDateLabel.TextColor = Color.White;

                mLocationPointCoordLabel.Opacity = mIsChina ? 0 : 1;
                mLocationPointLine.Opacity = mIsChina ? 0 : 1;
                mLocationPointCenter.Opacity = mIsChina ? 0 : 1;
                mLocationPointNoDataBg.Opacity = 0;
                mLocationPointNoDataArrow.Opacity = 0;
                mLocationPointNoData.Opacity = 0;
                mLocationPointNoDataButton.Opacity = 0;

                double latitude = LocationPoint.Latitude;
                double longitude = LocationPoint.Longitude;

                var watch = mWatchProvider.GetWatch();
				if (watch != null)
				{
                    // Stays 0 for a watch of any other type, so the stored time is shown
                    // unshifted.
                    int timeZone = 0;
                    if (watch is ConnectingWatch) {
                        timeZone = (watch as ConnectingWatch).HTCityTimeInfo.TimeZone;
                    } 
                    else if (watch is RegisteredWatch) 
                    {
						timeZone = (watch as RegisteredWatch).HTCityTimeInfo.TimeZone;
					}

                    // The time zone value is added as minutes: for example, 540 moves the time 9
                    // hours later.
                    var date = LocationPoint.DateTime.AddMinutes(timeZone);
                    // A fixed en-US culture keeps English month abbreviations whatever the device
                    // language: abbreviated month, day without a leading zero, four-digit year and
                    // 24-hour time. When there is no watch the previous text stays.
                    mLocationPointDateLabel.Text = date.ToString("MMM.d.yyyy H:mm", new CultureInfo("en-US"));
				}

                mLocationPointCoordLabel.Text = MapUtil.Latitude2String(latitude) + " / " + MapUtil.Longitude2String(longitude);

                // The point is built as (longitude, latitude), so X carries longitude.
                mMap.Coord = new Point(longitude, latitude);
            }
            else
            {
                mMap.Opacity = 0;
                mLocationPointLayout.Opacity = 0;
                mLocationPointNoDataBg.Opacity = 1;
                mLocationPointNoDataArrow.Opacity = 1;
                mLocationPointNoData.Opacity = 1;
                mLocationPointNoDataButton.Opacity = 1;
            }

            // Runs whether or not the point is valid; setting it re-lays out the switch label.
            mAltitudeSettingButton.IsAutomaticAltitudeCorrection = LocationAndHeightManager.Instance.GetAutoCorrectAltimeter(Watch.Identifier);
        }

        /// <summary>
        /// Undoes what OnAppearingStarted and OnAppearingFinished set up: button handlers and the
        /// minute timer.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeActivityCardQXSD9.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;
            StopMissionLogTimer();
        }

        /// <summary>
        /// On disconnect, filling the fade list and then finishing it at once leaves every faded
        /// view at its final opacity without a visible fade.
        /// </summary>
        void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                // Transition に入る前の状態にしておく必要がある
                InitTransitionAnimations(true, false);
                OnTransitionAnimationFinished(true);
            }
        }

        /// <summary>
        /// result starts false, so this always returns whatever the base returns.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            var result = false;
            
            if (!result)
            {
                result = base.OnBackButtonPressed();
            }

            return result;
        }

        /// <summary>
        /// The connection handler is removed from the page reached through CardNavigation.Owner, so
        /// it comes off only when that owner is a HomePage. The mission-log views are set to null
        /// after their handlers are removed, so no layout, update or transition may run on this
        /// card afterwards.
        /// </summary>
        protected override void DisposeItem()
        {
			var homePage = CardNavigation.Owner as HomePage;
			if (homePage != null)
			{
                homePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
			}

            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAltitudeSettingButton.Clicked -= MAltitudeSettingButton_Clicked;
            mMissionLogBg = null;
            mMissionLogBgSub = null;
            mLocationPointButton = null;
            mAllActivityButton = null;
            mMissionLogStartView = null;
            mAltitudeSettingButton = null;
            mMissionLogSeparator = null;
            MudMaster.Instance.ShowLocationIndicatorGuideRequest -= SYVOVIK_ShowLocationIndicatorGuideRequest;
            base.DisposeItem();
        }

        /// <summary>
        /// For appearing, it records each view's target opacity, sets the views to 0 and queues two
        /// animations. For disappearing, it sets the main views to 0 at once.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool bAnimate)
        {
            Log.Debug("", "HomeActivityCardQXSD9.InitTransitionAnimations({0}, {1}", willAppear, bAnimate);

            base.InitTransitionAnimations(willAppear, bAnimate);

			var watch = mWatchProvider.GetWatch();
			var isConnectingWatch = (watch is ConnectingWatch);

            if (willAppear)
            {
                const double animationSpeed = 300;
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);

                // The chosen group matches what UpdateLabels shows: detail views when a point is
                // valid, the no-data views otherwise. Targets of 0 for mIsChina stay hidden
                // throughout the fade.
                if (LocationPoint.IsValid)
                {
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointLayout, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointCoordLabel, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointDateLabel, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointLine, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointCenter, mIsChina ? 0 : 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mMap, mIsChina ? 0 : 1));
                }
                else
                {
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoDataBg, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoData, 1));
                    mFadedInViews.Add(Tuple.Create<View, double>(mLocationPointNoDataArrow, 1));
                }

                mFadedInViews.Add(Tuple.Create<View, double>(mAllActivityButton, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogBg, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogBgSub, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mAltitudeSettingButton, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogStartView, 1));
                mFadedInViews.Add(Tuple.Create<View, double>(mMissionLogSeparator, 1));

                // The watch image is faded in together with the card's own views.
                mFadedInViews.Add(Tuple.Create<View, double>(mCardNavigation.WatchView, 1));

                // Every queued view starts fully transparent, so the fade grows from 0.
                foreach (var tuple in mFadedInViews)
                {
                    tuple.Item1.Opacity = 0;
                }

                //
                // Casio Menu. In Menu
                //
                var cardAnimation0 = new CardAnimation(
                        0, 800.0 / animationSpeed,
                        (val) =>
                        {
                            mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp, val);
                        },
                        0, 1,
                        Easing.Linear, 
                        () => 
                        {
                            mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_MissionStamp);
                        }
                   );
                AddPageCardAnimation(cardAnimation0);
                 
                //
                // Others
                //
                var cardAnimation1 = new CardAnimation(
                        0, 400.0 / animationSpeed,
                        (val) =>
                        {
                            // Each animation step scales the stored target by val, which runs from
                            // 0 to 1: a target of 1 at val 0.5 gives 0.5, and a target of 0 stays
                            // 0.
                            foreach (var tuple in mFadedInViews)
                            {
                                tuple.Item1.Opacity = tuple.Item2 * val;
                            }
                        },
                        0, 1,
                        Easing.Linear
                   );
                AddPageCardAnimation(cardAnimation1);
            }
            else
            {
                mMissionLogBg.Opacity = 0;
                mMissionLogBgSub.Opacity = 0;
                mLocationPointLayout.Opacity = 0;
                mAllActivityButton.Opacity = 0;
                mMissionLogStartView.Opacity = 0;
                mMissionLogSeparator.Opacity = 0;
                mAltitudeSettingButton.Opacity = 0;

                mCardNavigation.WatchView.Opacity = 0;
            }
        }

        /// <summary>
        /// Sets the exact final opacities in case the last animation step fell short, empties the
        /// list for the next transition, and leaves the watch in mission-stamp menu mode.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                foreach (var tuple in mFadedInViews)
                {
                    tuple.Item1.Opacity = tuple.Item2;
                }
                mFadedInViews.Clear(); 
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_MissionStamp);
            }
        }

        /// <summary>
        /// Stopping first keeps at most one timer. A timer is started only when UpdateLabels last
        /// reported measuring, and each tick calls UpdateLabels again.
        /// </summary>
        void StartMissionLogTimer()
        {
            StopMissionLogTimer();

            if (mMissionLogStartView.IsMeasuring)
            {
                mTimer = new Timer();
                mTimer.Start(
                    TimeSpan.FromMinutes(1),
                    new Action(UpdateLabels),
                    -1
                );
            }
        }

        /// <summary>
        /// Disposing the timer and clearing the field lets StartMissionLogTimer and
        /// OnDisappearingFinished both call this without checks.
        /// </summary>
        void StopMissionLogTimer()
        {
            if (mTimer != null)
            {
                mTimer.Dispose();
                mTimer = null;
            }
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeActivityCardQXSD9.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);
        }

        /// <summary>
        /// Same reset as a disconnect: the card is shown at its appeared state without animating.
        /// </summary>
        public void OnConnectedAnimationAborted()
        {
            InitTransitionAnimations(true, false);
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// Forwards with a null animation name.
        /// </summary>
        public void OnWatchAnimationAborted()
        {
            OnAnimationAborted(null);
        }

        /// <summary>
        /// Red caption with a red arrow. The owner passes a caption width and an arrow X offset so
        /// that the arrows of several buttons line up.
        /// </summary>
        private class SimpleButton : DordarioCompoundControl
        {
            DordarioLabel Caption;
            DordarioImage ArrowImage;

            public SimpleButton(string aText, string aAutoID)
            {
                var theme = App.Model.AppTheme();

                BackgroundColor = Color.Transparent;
                AutomationId = "ATButton_" + aAutoID;

                Caption = new DordarioLabel
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 18,
                    LineSpacingExtra = 4,
                    TextColor = Color.FromHex("#e30b20"),
                    Text = aText

                };
                Children.Add(Caption);

                ArrowImage = new DordarioImage
                {
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(ArrowImage);
            }

            /// <summary>
            /// The caption is measured at aTextWidth, and the 8 × 14 arrow's bottom sits 2 above
            /// the caption's bottom. For example, a caption height of 22 puts the arrow at Y 6,
            /// ending at 20.
            /// </summary>
            public void LayoutContent(double width, double height, double aTextWidth, double aArrowOffset)
            {
                var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                var captionHeight = dependencyUtils.GetHeight2(Caption, aTextWidth);
                var captionBounds = new Rectangle(0, 0, aTextWidth, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutBounds(Caption, captionBounds);

                var arrowImageX = aArrowOffset;
                var arrowImageY = captionHeight - 16;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(arrowImageX, arrowImageY, 8, 14));
            }
        }

        /// <summary>
        /// Shows either the start prompt (caption, "start" line, hold hint and arrow) or the
        /// measuring caption, depending on IsMeasuring. Visibility uses opacity only, so layout is
        /// the same in both states.
        /// </summary>
        private class MissionLogStartView : AbsoluteLayout
        {
            DordarioLabel Caption1;
            DordarioLabel Caption2;
            DordarioLabel Caption3;
            DordarioLabel Description;
            DordarioImage ArrowImage;

            double mTextWidth;
            bool mIsMeasuring;

            public double TextWidth => mTextWidth;

            /// <summary>
            /// The setter applies the change to the child views at once, so UpdateLabels only needs
            /// to assign it.
            /// </summary>
            public bool IsMeasuring
            {
                get => mIsMeasuring;
                set
                {
                    mIsMeasuring = value;
                    UpdateViewVisibilities();
                }
            }

            public MissionLogStartView()
            {
                var theme = App.Model.AppTheme();

                AutomationId = "ATButton_MissionLog";
                BackgroundColor = Color.Transparent;

                Caption1 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption1",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.top_mission_log,
                };
                Children.Add(Caption1);

                Caption2 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption2",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.start_en
                };
                Children.Add(Caption2);

                Caption3 = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption3",
                    DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
                    TextColor = Color.White,
                    FontSize = 11,
                    Text = AppResources.measuring
                };
                Children.Add(Caption3);

                Description = new DordarioLabel
                {
                    AutomationId = "ATLabel_Description",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = Color.White,
                    FontSize = 13,
                    Text = AppResources.hold_50s
                };
                Children.Add(Description);

                ArrowImage = new DordarioImage
                {
                    Source = "qx_gx7_white_arrow",
                    WidthRequest = 6,
                    HeightRequest = 8
                };
                Children.Add(ArrowImage);

                UpdateViewVisibilities();
            }

            public void LayoutContent(double width, double height)
            {
                var dependencyUtils = DependencyService.Get<IDependencyUtils>();
                var x = 11d;
                // Right edge of Caption1 within this view: its measured width plus the 11 left
                // inset. The card adds the view's X to get the arrow alignment point.
                mTextWidth = dependencyUtils.GetMeasureText(Caption1) + x;

                AbsoluteLayout.SetLayoutBounds(Caption1, new Rectangle(x, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var y = 14d; 
                AbsoluteLayout.SetLayoutBounds(Caption2, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var descriptionHeight = dependencyUtils.GetHeight2(Description, -1);

                // Bottom-aligns the hint at Y 44 whatever its height: a height of 16 gives Y 28.
                // The arrow sits at X 0 on the same Y.
                y = 33d + (11d - descriptionHeight);
				AbsoluteLayout.SetLayoutBounds(Description, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var arrowX = 0d;
                var arrowY = y;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(arrowX, arrowY, ArrowImage.WidthRequest, ArrowImage.HeightRequest));

                var measuringY = height - 9;
                // Centers the measuring caption below a 9 offset, assuming an 11-high line; with
                // the height of 56 used by the card this is 9 + 18 = 27.
                y = 9 + (measuringY - 11) / 2; 
                AbsoluteLayout.SetLayoutBounds(Caption3, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            void UpdateViewVisibilities()
            {
                var baseOpacity = Opacity;

                if (IsMeasuring)
                {
                    Caption2.Opacity = 0;
                    Caption3.Opacity = 1;
                    Description.Opacity = 0;
                    ArrowImage.Opacity = 0;
                }
                else
                {
                    Caption2.Opacity = 1;
                    Caption3.Opacity = 0;
                    Description.Opacity = 1;
                    ArrowImage.Opacity = 1;
                }
            }
        }

        /// <summary>
        /// Red two-line "altitude settings" caption with an arrow, above a red pill that shows an
        /// on/off text. The pill text is re-centered whenever it changes.
        /// </summary>
        private class AltitudeSettingButton : DordarioCompoundControl
        {
            DordarioLabel Caption1;
            DordarioLabel Caption2;
            DordarioImage ArrowImage;

            bool mIsAutomaticAltitudeCorrection;

            DordarioShapeView StateBackground;
            DordarioLabel AltitudeSwitch;

            double mWidth;
            double mHeight;
            double mArrowOffset;

            /// <summary>
            /// Write-only. Setting it swaps the pill text and lays the view out again, because the
            /// new text has a different width and so a different centered X.
            /// </summary>
            public bool IsAutomaticAltitudeCorrection
            {
                set
                {
                    mIsAutomaticAltitudeCorrection = value;
                    AltitudeSwitch.Text = value ? AppResources.on_a : AppResources.off_a;
                    UpdateContent();
                }
            }

            public AltitudeSettingButton()
            {
                var theme = App.Model.AppTheme();

                Caption1 = new DordarioLabel
                {
                    AutomationId = "ATLabel_AltitudeSetting1",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 2,
                    TextColor = Color.FromRgb(227, 11, 32),
                    Text = AppResources.top_altitude
                };
                Children.Add(Caption1);

                Caption2 = new DordarioLabel
                {
                    AutomationId = "ATLabel_AltitudeSetting2",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 2,
                    TextColor = Color.FromRgb(227, 11, 32),
                    Text = AppResources.top_settings
                };
                Children.Add(Caption2);

                ArrowImage = new DordarioImage
                {
                    Source = "cmn_button_red_arrow",
                    WidthRequest = 8,
                    HeightRequest = 14
                };
                Children.Add(ArrowImage);

                StateBackground = new DordarioShapeView
                {
                    BackgroundColor = Color.FromRgb(227, 11, 32),
                    CornerRadius = 2    
                };
                Children.Add(StateBackground);

                AltitudeSwitch = new DordarioLabel
                {
                    AutomationId = "ATLabel_Switch",
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 10,
                    LineSpacingExtra = 3,
                    TextColor = Color.White,
                    Text = AppResources.on_a
                };
                Children.Add(AltitudeSwitch);
            }

            /// <summary>
            /// Stores the size and arrow offset so that UpdateContent can repeat the layout. The
            /// captions stack at Y 0 and 14, the arrow sits at the shared offset, and the 66 × 16
            /// pill starts at Y 33.
            /// </summary>
            public void LayoutContent(double width, double height, double aTextWidth, double aArrowOffset)
            {
                var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                mWidth = width;
                mHeight = height;
                mArrowOffset = aArrowOffset;

                var captionX = 0d;
                var captionY = 0d;
                AbsoluteLayout.SetLayoutBounds(Caption1, new Rectangle(captionX, captionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                captionX = 0d;
                captionY = 14d;
                AbsoluteLayout.SetLayoutBounds(Caption2, new Rectangle(captionX, captionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                var arrowX = aArrowOffset - captionX;
                var arrowY = 4.5;
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(arrowX, arrowY, 8, 14));

                captionY = 33d;
                var backgroundBounds = new Rectangle(0, captionY, 66, 16);
                AbsoluteLayout.SetLayoutBounds(StateBackground, backgroundBounds);

                // Centers the text horizontally in the 66-wide pill and vertically with the font
                // descent added back. Example: width 20 gives X 23; height 13 with descent 3 gives
                // Y 33 + 3 = 36.
                var minimumWidth = dependencyUtils.GetMeasureText(AltitudeSwitch);
                var labelHeight = dependencyUtils.GetHeight2(AltitudeSwitch,-1);
                var descent = dependencyUtils.GetFontMetricsDescent(AltitudeSwitch.DesignFont, AltitudeSwitch.FontSize);

                var labelX = (backgroundBounds.Width - minimumWidth) / 2 ;
                var labelY = backgroundBounds.Y + ((backgroundBounds.Height - labelHeight + descent) / 2);

                AbsoluteLayout.SetLayoutBounds(AltitudeSwitch, new Rectangle(labelX, labelY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            /// <summary>
            /// Reuses the last stored size and offset. Before the first LayoutContent these are all
            /// 0, so the arrow sits at X 0 until the card is laid out.
            /// </summary>
            public void UpdateContent()
            {
                LayoutContent(mWidth, mHeight, -1, mArrowOffset);
            }
        }
    }
}
