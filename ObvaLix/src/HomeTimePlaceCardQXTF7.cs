/*
 * Shows a home card for the last recorded time and place: two translucent bars with "last place"
 * and "all place" buttons, a date/coordinate readout under a pointer line, an optional map,
 * captions beside the watch, and an about button when nothing is recorded. The owner page's
 * display-result event sets the China detection state, and that state plus whether a record exists
 * decide which views are shown. LayoutContents stores the parent size and positions the watch,
 * pointer line, map and about button, then calls RefreshLayoutContents to place the rest relative
 * to WatchBounds. UpdateViewVisibilities either snaps views to their final state or runs a 200 ms
 * fade, and defers requests through NeedsUpdateViewVisibilities while a page transition or an
 * earlier fade is still running. Once registered as the watch's clock view, Update refreshes the
 * labels when the clock minute changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Card that is registered as a clock view for the home-time city and is laid out around the
    /// watch drawn by CardNavigation.
    /// </summary>
    public class HomeTimePlaceCardQXTF7 : CardItem, IDordarioClockView
    {
        /// <summary>
        /// Starts as Unresolved, its default value, until HandleOnIsDisplayedResult runs.
        /// Unresolved hides and disables every place view, InChina shows places without
        /// coordinates, pointer line or map, and NotInChina shows all of them when a record exists.
        /// </summary>
        private enum ChinaDetectionStates
        {
            /// <summary>
            /// 解析前
            /// </summary>
            Unresolved,
            /// <summary>
            /// 中国国内
            /// </summary>
            InChina,
            /// <summary>
            /// 中国国外
            /// </summary>
            NotInChina
        }

        /// <summary>
        /// Cast to HomePageQXTF7 wherever events or LastTimePlaceData are used, so the owner must
        /// be that page type for those paths to work.
        /// </summary>
        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;
        private BoxView mLastPlaceBase;
        private PlaceButton mLastPlaceButton;
        private BoxView mAllPlaceBase;
        private PlaceButton mAllPlaceButton;
        /// <summary>
        /// Revealed by shrinking or growing its ClippingRect rather than only by opacity.
        /// </summary>
        private DordarioAnimatableImage mLastPlacePointerLine;
        private DordarioLabel mLastPlaceDateLabel;
        private DordarioLabel mLastPlaceCoordLabel;
        private DordarioLabel mPointMemoryCaption;
        private DordarioLabel mShortPressCaption;
        private DordarioImage mShortPressIcon;
        private HomeMapView mMap;
        private DordarioButton mAboutButton;
        /// <summary>
        /// Holds the name returned by StartAnimation while a visibility fade runs; while it is
        /// non-null, UpdateViewVisibilities only records that another update is wanted.
        /// </summary>
        private string mViewUpdateAnimAname;
        private bool mIsChina;
        /// <summary>
        /// DateTime.MinValue means the labels have not been refreshed since the card last
        /// disappeared; OnDisappearingFinished resets it to that value.
        /// </summary>
        private DateTime mLastUpdated = DateTime.MinValue;
        private readonly LocationManager mLocationManager = LocationManager.Instance;
        /// <summary>
        /// Read through the owner on each access, so the labels always use the page's current
        /// record rather than a copy.
        /// </summary>
        private HomePageQXTF7.TimePlaceData LastTimePlaceData => (Owner as HomePageQXTF7).LastTimePlaceData;
        /// <summary>
        /// A Date of DateTime.MinValue marks that no time and place has been recorded yet.
        /// </summary>
        private bool IsDataExist => LastTimePlaceData.Date != DateTime.MinValue;
        /// <summary>
        /// True from the end of the appearing transition until the disappearing transition
        /// finishes; animated visibility updates are deferred while it is false.
        /// </summary>
        private bool IsTransitionAnimationFinished { get; set; }
        /// <summary>
        /// Set whenever a visibility update is postponed; UpdateTimePlaceInfo and the fade's
        /// completion handler replay it.
        /// </summary>
        private bool NeedsUpdateViewVisibilities { get; set; }
        private TimeStampAlertOverlay mTimeStampAlert;
        /// <summary>
        /// Stored by LayoutContents and used by RefreshLayoutContents, by the first-time alert
        /// overlay and as the slide-in start offset, so they are 0 until layout has run.
        /// </summary>
        private double mParentWidth;
        private double mParentHeight;
        private ChinaDetectionStates ChinaDetectionState;

        /// <summary>
        /// The owner must be a HomePageQXTF7, because its display-result event is subscribed here
        /// and unsubscribed in DisposeItem.
        /// </summary>
        public HomeTimePlaceCardQXTF7(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            (owner as HomePageQXTF7).OnIsDisplayedResultEvent += HandleOnIsDisplayedResult;

            TabTitle = "TIME & PLACE";
            SwipeAnimDuration = 500;
            PageShowAnimDuration = 1500;
            PageHideAnimDuration = 300;

            // Creates every view before anything can use them; HandleOnIsDisplayedResult and the
            // layout methods dereference these fields without null checks.
            InitContent();
        }

        /// <summary>
        /// Removes the handler added in the constructor so the owner page no longer calls into a
        /// disposed card.
        /// </summary>
        protected override void DisposeItem()
        {
            base.DisposeItem();
            (Owner as HomePageQXTF7).OnIsDisplayedResultEvent -= HandleOnIsDisplayedResult;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.OnAppearingStarted({0})", new object[] { isPageTransition });
            base.OnAppearingStarted(isPageTransition);
            // Snaps views to the current detection state without fading, so the card starts from a
            // consistent opacity before its transition.
            UpdateViewVisibilities(false);
        }

        /// <summary>
        /// Registers this card as the clock view for the watch's home-time city, then shows the
        /// first-time timestamp alert for a connecting watch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.OnAppearingFinished()", new object[] { });
            base.OnAppearingFinished();

            // The updater is stopped around RegisterClock and restarted only if it was running
            // before, so this call does not change whether clocks tick.
            var isRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            var owner = CardNavigation.Owner as HomePageQXTF7;
            if (owner != null)
            {
                City city = null;
                IWatch watch = mWatchProvider.GetWatch();
                // Both watch kinds expose the home-time city the same way; any other watch type or
                // a null watch leaves city null and no clock is registered.
                if (watch is ConnectingWatch)
                {
                    city = ((ConnectingWatch)watch).HTCity;
                }
                else if (watch is RegisteredWatch)
                {
                    city = ((RegisteredWatch)watch).HTCity;
                }

                if (city != null)
                {
                    CardNavigation.RegisterClock(this, city);
                }
            }

            if (isRunning)
            {
                CardNavigation.StartClockUpdater();
            }

            // The alert appears at most once per connected watch identifier, because the setting
            // is cleared right after showing it, and never in demo mode or for a registered watch.
            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch is not null &&
                !App.Model.IsDemoMode &&
                AppSettings.Instance.GetFirstTimeTimeStampAlert(connectingWatch.Identifier))
            {
                mTimeStampAlert = new();
                mTimeStampAlert.Description = AppResources.depending_on_the_country_and_region_some_actions_using_gps_2;
                AbsoluteLayout.SetLayoutFlags(mTimeStampAlert, AbsoluteLayoutFlags.None);
                // Sized from the parent size stored by the last LayoutContents call, covering the
                // whole card area.
                AbsoluteLayout.SetLayoutBounds(mTimeStampAlert, new Rectangle(0, 0, mParentWidth, mParentHeight));
                mTimeStampAlert.LayoutContent(mParentWidth, mParentHeight);
                owner.Navigation.ShowOverlay(mTimeStampAlert);

                AppSettings.Instance.SetFirstTimeTimeStampAlert(connectingWatch.Identifier, false);
            }
        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.OnDisappearingStarted({0})", new object[] { isPageTransition });
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.OnDisappearingFinished()", new object[] { });
            base.OnDisappearingFinished();
            // Clearing these makes the next appearance wait for a fresh transition before
            // animating, and makes the next Update refresh the labels at once.
            IsTransitionAnimationFinished = false;
            mLastUpdated = DateTime.MinValue;
        }

        /// <summary>
        /// Called with the current clock time; does nothing unless this card is the one on screen.
        /// </summary>
        public void Update(DateTime dateTime)
        {
            if (CardNavigation.CurrentCard is HomeTimePlaceCardQXTF7)
            {
                // Minutes is the TimeSpan's 0–59 minute component, so the second test catches a
                // change of clock minute when less than a minute has passed: from 10:05:59 to
                // 10:06:00 Minutes is 0, but Minute changes from 5 to 6 and the labels refresh.
                if ((dateTime - mLastUpdated).Minutes > 0 || mLastUpdated.Minute != dateTime.Minute)
                {
                    var homePage = CardNavigation.Owner as HomePage;
                    if (homePage is not null)
                    {
                        // When the owner is a HomePage, its home-time city time info is sent
                        // through SendAppDate before the labels are redrawn.
                        homePage.SendAppDate(homePage.HTCityTimeInfo());
                    }

                    UpdateLabels();
                    mLastUpdated = dateTime;
                }
            }
        }

        /// <summary>
        /// Receives the China detection result and resets the localized texts, which changes the
        /// measured button and caption widths.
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
            // Re-run so the buttons and captions get bounds that match the new text widths.
            RefreshLayoutContents();

            TabTitle = "TIME & PLACE";

            // Before the appearing transition has finished, the labels are not touched here and
            // only a pending visibility update is recorded; InitTransitionAnimations and
            // OnTransitionAnimationFinished apply the state later.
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
        /// Public refresh after the record changes: redraws the labels and fades in newly shown
        /// views.
        /// </summary>
        public void UpdateTimePlaceInfo()
        {
            UpdateLabels();
            UpdateViewVisibilities(true);
            // If the animated call was postponed, the flag is still set and a snap is tried
            // instead; if a fade is running, that snap is postponed again and the fade's
            // completion handler replays it.
            if (NeedsUpdateViewVisibilities)
            {
                UpdateViewVisibilities(false);
            }
        }

        /// <summary>
        /// Builds the date and coordinate texts from LastTimePlaceData; with no record both labels
        /// become empty and the map coordinate becomes (0, 0).
        /// </summary>
        private void UpdateLabels()
        {
            var dateExist = LastTimePlaceData.Date != DateTime.MinValue;
            string lastDateTimeString = "";
            string lastLatLngString = "";
            double lastLat = 0, lastLng = 0;

            if (dateExist)
            {
                var watch = mWatchProvider.GetWatch();
                if (watch is not null)
                {
                    // Offset in minutes added to the stored date; for example a TimeZone of 540
                    // turns a stored 23:30 into 8:30 on the following day.
                    int lastTimeZone = 0;
                    if (watch is ConnectingWatch)
                    {
                        lastTimeZone = (watch as ConnectingWatch).HTCityTimeInfo.TimeZone;
                    }
                    else if (watch is RegisteredWatch)
                    {
                        lastTimeZone = (watch as RegisteredWatch).HTCityTimeInfo.TimeZone;
                    }

                    // The en-US culture keeps the month abbreviation in English whatever the
                    // device language is.
                    lastDateTimeString = LastTimePlaceData.Date
                        .AddMinutes(lastTimeZone)
                        .ToString("MMM.d.yyyy H:mm", new CultureInfo("en-US"));
                }

                lastLatLngString = MapUtil.Latitude2String(LastTimePlaceData.Latitude) + " / " + MapUtil.Longitude2String(LastTimePlaceData.Longitude);
                lastLat = LastTimePlaceData.Latitude;
                lastLng = LastTimePlaceData.Longitude;
            }
            mLastPlaceDateLabel.Text = lastDateTimeString;
            mLastPlaceCoordLabel.Text = lastLatLngString;
            // The map point takes longitude as X and latitude as Y.
            mMap.Coord = new Point(lastLng, lastLat);
        }

        /// <summary>
        /// Checks run in order: an animated request before the transition has finished, or any
        /// request while a fade is running, is only recorded; otherwise the flag is cleared, and
        /// the request is dropped if the page has disappeared or another card is current.
        /// </summary>
        private void UpdateViewVisibilities(bool animate = false)
        {
            if (animate && !IsTransitionAnimationFinished)
            {
                NeedsUpdateViewVisibilities = true;
                return;
            }
            if (mViewUpdateAnimAname != null)
            {
                NeedsUpdateViewVisibilities = true;
                return;
            }
            NeedsUpdateViewVisibilities = false;

            if (Owner.State == DordarioContentPage.PageState.Disappeared
                || CardNavigation.CurrentCard != this)
            {
                return;
            }

            // The animated path only fades views in and never hides or disables anything; the snap
            // that follows sets the final state.
            if (animate)
            {
                var fadeInViews = new List<View>();
                fadeInViews.Add(mPointMemoryCaption);
                fadeInViews.Add(mShortPressIcon);
                fadeInViews.Add(mShortPressCaption);
                // Unresolved adds nothing here, so only the three captions fade in.
                switch (ChinaDetectionState)
                {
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
                            fadeInViews.Add(mLastPlacePointerLine);
                        }
                        else
                        {
                            fadeInViews.Add(mAboutButton);
                        }
                        fadeInViews.Add(mAllPlaceBase);
                        fadeInViews.Add(mAllPlaceButton);
                        break;
                    case ChinaDetectionStates.Unresolved:
                        break;
                }

                // Taps are blocked for the 200 ms fade and re-enabled in its completion handler.
                CardNavigation.Owner.Navigation.IsUserInteractionEnable = false;
                var anim = new Animation(
                    (o) =>
                    {
                        foreach (var v in fadeInViews)
                        {
                            // Math.Max keeps views that are already visible from dimming while o
                            // rises from 0 to 1.
                            v.Opacity = Math.Max(v.Opacity, o);
                        }
                    },
                    0,
                    1
                );
                mViewUpdateAnimAname = CardNavigation.Owner.StartAnimation(
                    anim,
                    200, null,
                    () =>
                    {
                        mViewUpdateAnimAname = null;
                        CardNavigation.Owner.Navigation.IsUserInteractionEnable = true;
                        // If no update was requested during the fade the flag is false and this
                        // call snaps every view to its final state, including IsEnabled and hidden
                        // views the fade never touches; a pending request makes it animate again.
                        UpdateViewVisibilities(NeedsUpdateViewVisibilities);
                    }
                );
            }
            else
            {
                // Non-animated path: sets the final opacity and enabled state of every place view
                // from the detection state and IsDataExist.
                switch (ChinaDetectionState)
                {
                    case ChinaDetectionStates.Unresolved:
                        mLastPlaceBase.Opacity = 0;
                        mLastPlaceButton.Opacity = 0;
                        mLastPlaceButton.IsEnabled = false;
                        mLastPlacePointerLine.Opacity = 0;
                        mLastPlaceDateLabel.Opacity = 0;
                        mLastPlaceCoordLabel.Opacity = 0;
                        mAllPlaceBase.Opacity = 0;
                        mAllPlaceButton.Opacity = 0;
                        mAllPlaceButton.IsEnabled = false;
                        mAboutButton.Opacity = 0;
                        mAboutButton.IsEnabled = false;
                        // The map is shown only for NotInChina with a record;
                        // OnTransitionAnimationFinished lowers it to 0.6 after its own snap.
                        mMap.Opacity = 0;
                        break;
                    case ChinaDetectionStates.InChina:
                        mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.IsEnabled = IsDataExist;
                        mLastPlacePointerLine.Opacity = 0;
                        mLastPlaceDateLabel.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceCoordLabel.Opacity = 0;
                        mAllPlaceBase.Opacity = 1;
                        mAllPlaceButton.Opacity = 1;
                        mAllPlaceButton.IsEnabled = true;
                        // The about button takes the last-place bar's role when nothing has been
                        // recorded, and is disabled whenever it is hidden.
                        mAboutButton.Opacity = IsDataExist ? 0 : 1;
                        mAboutButton.IsEnabled = !IsDataExist;
                        mMap.Opacity = 0;
                        break;
                    case ChinaDetectionStates.NotInChina:
                        mLastPlaceBase.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.Opacity = IsDataExist ? 1 : 0;
                        mLastPlaceButton.IsEnabled = IsDataExist;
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
                // Cancels any slide-in offset left by the transition animation.
                mLastPlaceBase.TranslationX = 0;
                mAllPlaceBase.TranslationX = 0;

                // The captions are shown in every state, including Unresolved.
                mPointMemoryCaption.Opacity = 1;
                mShortPressIcon.Opacity = 1;
                mShortPressCaption.Opacity = 1;

                // Resets the clip to the whole image, removing the partial clip used by the
                // grow-in animation.
                mLastPlacePointerLine.ClippingRect = new Rectangle(0, 0, mLastPlacePointerLine.DisplayingWidth, mLastPlacePointerLine.DisplayingHeight);
            }
        }

        /// <summary>
        /// Creates every view and adds it as a card element; the map and both bars are marked to
        /// sit behind the watch.
        /// </summary>
        private void InitContent()
        {
            DordarioTheme theme = App.Model.AppTheme();
            DordarioNavigationPage navi = App.Model.Navigation;

            mMap = new HomeMapView("qx_gv1_tp_map", 1050, 582);
            Elements.Add(new CardItemElement()
            {
                View = mMap,
                IsBehindWatch = true
            });
            // The map starts hidden and is shown only by the NotInChina paths.
            mMap.Opacity = 0;

            // Translucent black bar behind the last-place button; InputTransparent keeps it from
            // taking touches itself.
            mLastPlaceBase = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.45),
                InputTransparent = true
            };
            Elements.Add(new CardItemElement()
            {
                View = mLastPlaceBase,
                IsBehindWatch = true
            });

            mAllPlaceBase = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.45),
                InputTransparent = true
            };
            Elements.Add(new CardItemElement()
            {
                View = mAllPlaceBase,
                IsBehindWatch = true
            });

            // PlaceButton is a layout, so taps come from a TapGestureRecognizer, and the handlers
            // check IsEnabled themselves.
            mLastPlaceButton = new PlaceButton("ATButton_LastPlace");
            var mLastPlaceButtonTappedRecognizer = new TapGestureRecognizer();
            mLastPlaceButtonTappedRecognizer.Tapped += Recognizer_LastPlaceTapped;
            mLastPlaceButton.GestureRecognizers.Add(mLastPlaceButtonTappedRecognizer);
            Elements.Add(new CardItemElement()
            {
                View = mLastPlaceButton
            });

            mAllPlaceButton = new PlaceButton("ATButton_AllPlace");
            var mAllPlaceButtonTappedRecognizer = new TapGestureRecognizer();
            mAllPlaceButtonTappedRecognizer.Tapped += Recognizer_AllPlaceTapped;
            mAllPlaceButton.GestureRecognizers.Add(mAllPlaceButtonTappedRecognizer);
            Elements.Add(new CardItemElement()
            {
                View = mAllPlaceButton
            });

            // The 82 by 80 size is used through DisplayingWidth and DisplayingHeight when the line
            // and the date label are positioned.
            mLastPlacePointerLine = new DordarioAnimatableImage(82, 80)
            {
                Source = "qx_tf7_point"
            };
            Elements.Add(new CardItemElement()
            {
                View = mLastPlacePointerLine
            });

            mLastPlaceDateLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LastPlaceDate",
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10
            };
            Elements.Add(new CardItemElement()
            {
                View = mLastPlaceDateLabel
            });
            mLastPlaceCoordLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_LastPlaceCoord",
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 10
            };
            Elements.Add(new CardItemElement()
            {
                View = mLastPlaceCoordLabel
            });

            mPointMemoryCaption = new DordarioLabel
            {
                AutomationId = "ATLabel_PointMemory",
                Text = AppResources.point_memory,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 12
            };
            Elements.Add(new CardItemElement()
            {
                View = mPointMemoryCaption
            });
            mShortPressCaption = new DordarioLabel
            {
                AutomationId = "ATLabel_ShortPress",
                Text = AppResources.short_press,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 12
            };
            Elements.Add(new CardItemElement()
            {
                View = mShortPressCaption
            });
            mShortPressIcon = new DordarioImage
            {
                Source = "qx_tf7_pointmemory_arrow"
            };
            Elements.Add(new CardItemElement()
            {
                View = mShortPressIcon
            });

            mAboutButton = new DordarioButton
            {
                AutomationId = "ATButtonAbout",
                Text = AppResources.about_time_and_place,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 13,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                CornerRadius = 2
            };
            // Uses Clicked because this is a real button, unlike the two place buttons.
            mAboutButton.Clicked += MAboutButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mAboutButton
            });
        }

        /// <summary>
        /// Positions the watch, pointer line, map and about button, then calls
        /// RefreshLayoutContents for everything that depends on them.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            mParentWidth = parentWidth;
            mParentHeight = parentHeight;

            // On 4:3 screens the watch center follows the height, otherwise it is fixed at 264;
            // for a 768-high 4:3 parent the center is 768 / 2 − 20 = 364.
            double watchCenterY = App.ScreenType == App.AppScreenType.ScreenType4_3 ?
                (parentHeight / 2 - 20) :
                264;

            double rectY = watchCenterY - CardNavigation.WATCH_HEIGHT / 2;
            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;
            // The watch is centered at 15% of the width and vertically at watchCenterY.
            WatchBounds = new Rectangle(
                parentWidth * 0.15 - watchWidth / 2,
                rectY,
                watchWidth,
                watchHeight
            );

            // The line's right edge sits at 77% of the width and its bottom 26 above the watch
            // center; for a width of 375 its right edge is at 288.75 and its left at 206.75.
            var pointerLineBounds = new Rectangle(
                parentWidth * 0.77 - mLastPlacePointerLine.DisplayingWidth,
                WatchBounds.Center.Y - 26 - mLastPlacePointerLine.DisplayingHeight,
                mLastPlacePointerLine.DisplayingWidth,
                mLastPlacePointerLine.DisplayingHeight
            );
            // Must be set before RefreshLayoutContents, which reads these bounds to place the date
            // label.
            FindElement(mLastPlacePointerLine).Bounds = pointerLineBounds;

            var mapCenter = 8;
            // An 8 by 8 square ending at the pointer line's bottom-right corner, so the map anchor
            // lands 4 in from that corner in each direction.
            var mapCoordBounds = new Rectangle(
                pointerLineBounds.Right - mapCenter,
                pointerLineBounds.Bottom - mapCenter,
                mapCenter,
                mapCenter
            );

            RefreshLayoutContents();

            FindElement(mMap).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
            // The map fills the card while its anchor is tied to the pointer line's tip.
            mMap.AnchorPoint = mapCoordBounds.Center;

            // A 290 by 40 button centered horizontally, with its bottom 30 above the tab bar; for
            // a width of 375 it starts at x = 42.5.
            var aboutButtonBounds = new Rectangle(
                (parentWidth - 290d) / 2,
                parentHeight - CardNavigationControl.TAB_HEIGHT - 30 - 40,
                290,
                40
            );
            FindElement(mAboutButton).Bounds = aboutButtonBounds;
        }

        /// <summary>
        /// Recomputes bounds from the stored parent size and WatchBounds, so LayoutContents must
        /// have run first; each view gets both its AbsoluteLayout bounds and its card element
        /// bounds.
        /// </summary>
        private void RefreshLayoutContents()
        {
            double parentWidth = mParentWidth;
            double parentHeight = mParentHeight;

            // A 52-high full-width bar whose bottom edge is 114 above the watch center; the
            // all-place bar mirrors it, starting 114 below the center.
            var lastPlaceBaseBounds = new Rectangle(
                0,
                WatchBounds.Center.Y - 114 - 52,
                parentWidth,
                52
            );
            AbsoluteLayout.SetLayoutFlags(mLastPlaceBase, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceBase, lastPlaceBaseBounds);
            FindElement(mLastPlaceBase).Bounds = lastPlaceBaseBounds;

            var lastPlaceButtonSize = mLastPlaceButton.MeasureSize();
            var pointerLineBounds = FindElement(mLastPlacePointerLine).Bounds;

            // Right-aligns the button so that its trailing TapMargin ends at width − 20, which
            // puts the arrow icon's right edge 30 from the card edge.
            var lastPlaceButtonBounds = new Rectangle(
                parentWidth - lastPlaceButtonSize.Width + PlaceButton.TapMargin - 30,
                lastPlaceBaseBounds.Center.Y - lastPlaceButtonSize.Height / 2,
                lastPlaceButtonSize.Width,
                lastPlaceButtonSize.Height
            );

            var lastPlaceDateLabelLeft = pointerLineBounds.X + 5;
            // Starts 5 right of the pointer line's left edge and runs to the card's right edge;
            // subtracting the font descent lifts the text so it sits 4 below the line's top.
            var lastPlaceDateBounds = new Rectangle(
                lastPlaceDateLabelLeft,
                pointerLineBounds.Y + 4 - mLastPlaceDateLabel.GetFontMetricDescent(),
                parentWidth - lastPlaceDateLabelLeft,
                mLastPlaceDateLabel.FontSize
            );

            AbsoluteLayout.SetLayoutFlags(mLastPlaceButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceButton, lastPlaceButtonBounds);
            FindElement(mLastPlaceButton).Bounds = lastPlaceButtonBounds;

            AbsoluteLayout.SetLayoutFlags(mLastPlaceDateLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceDateLabel, lastPlaceDateBounds);
            FindElement(mLastPlaceDateLabel).Bounds = lastPlaceDateBounds;

            // Placed 5 below the date label with the same left edge and width, again shifted by
            // the font descent.
            var lastPlaceCoordBounds = new Rectangle(
                lastPlaceDateBounds.X,
                lastPlaceDateBounds.Bottom + 5 - mLastPlaceCoordLabel.GetFontMetricDescent(),
                lastPlaceDateBounds.Width,
                mLastPlaceCoordLabel.FontSize
            );
            AbsoluteLayout.SetLayoutFlags(mLastPlaceCoordLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLastPlaceCoordLabel, lastPlaceCoordBounds);
            FindElement(mLastPlaceCoordLabel).Bounds = lastPlaceCoordBounds;

            var allPlaceBaseBounds = new Rectangle(
                0,
                WatchBounds.Center.Y + 114,
                parentWidth,
                52
            );
            AbsoluteLayout.SetLayoutFlags(mAllPlaceBase, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mAllPlaceBase, allPlaceBaseBounds);
            FindElement(mAllPlaceBase).Bounds = allPlaceBaseBounds;

            var allPlaceButtonSize = mAllPlaceButton.MeasureSize();
            var allPlaceButtonBounds = new Rectangle(
                parentWidth - allPlaceButtonSize.Width + PlaceButton.TapMargin - 30,
                allPlaceBaseBounds.Center.Y - allPlaceButtonSize.Height / 2,
                allPlaceButtonSize.Width,
                allPlaceButtonSize.Height
            );
            AbsoluteLayout.SetLayoutFlags(mAllPlaceButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mAllPlaceButton, allPlaceButtonBounds);
            FindElement(mAllPlaceButton).Bounds = allPlaceButtonBounds;

            // An 8 by 12 arrow at the watch's right edge, its bottom 50 below the watch center.
            var shortPressIconBounds = new Rectangle(
                WatchBounds.Right,
                WatchBounds.Center.Y + 50 - 12,
                8,
                12
            );
            AbsoluteLayout.SetLayoutFlags(mShortPressIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mShortPressIcon, shortPressIconBounds);
            FindElement(mShortPressIcon).Bounds = shortPressIconBounds;

            var shortPressCaptionY = 0d;
            // The caption is nudged by a quarter of the font descent, down on iOS and up
            // elsewhere, so it lines up with the icon on both platforms.
            if (Device.RuntimePlatform == Device.iOS)
            {
                shortPressCaptionY = mShortPressCaption.GetFontMetricDescent() / 4;
            }
            else
            {
                shortPressCaptionY = -(mShortPressCaption.GetFontMetricDescent() / 4);
            }
            var shortPressCaptionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mShortPressCaption);
            // Starts 7 right of the icon and is centered on the icon's vertical middle before the
            // platform nudge.
            var shortPressCaptionBounds = new Rectangle(
                shortPressIconBounds.Right + 7,
                shortPressIconBounds.Center.Y - mShortPressCaption.FontSize / 2 + shortPressCaptionY,
                shortPressCaptionWidth,
                mShortPressCaption.FontSize
            );

            AbsoluteLayout.SetLayoutFlags(mShortPressCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mShortPressCaption, shortPressCaptionBounds);
            FindElement(mShortPressCaption).Bounds = shortPressCaptionBounds;

            var pointMemoryCaptionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mPointMemoryCaption);
            // Placed 7 above the short-press caption, with both font descents added back so the
            // visible gap between the two lines stays about 7.
            var pointMemoryCaptionBounds = new Rectangle(
                shortPressCaptionBounds.X,
                shortPressCaptionBounds.Y - 7 - mPointMemoryCaption.FontSize + mShortPressCaption.GetFontMetricDescent() + mPointMemoryCaption.GetFontMetricDescent(),
                pointMemoryCaptionWidth,
                mPointMemoryCaption.FontSize
            );
            AbsoluteLayout.SetLayoutFlags(mPointMemoryCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mPointMemoryCaption, pointMemoryCaptionBounds);
            FindElement(mPointMemoryCaption).Bounds = pointMemoryCaptionBounds;
        }

        /// <summary>
        /// Opens the last-place detail page; the enabled check stops taps while the button is
        /// hidden, which the snap path does when there is no record or the state is Unresolved.
        /// </summary>
        private void Recognizer_LastPlaceTapped(object sender, EventArgs e)
        {
            PlaceButton _sender = sender as PlaceButton;
            if (_sender.IsEnabled)
            {
                // Set to false before navigating; the about button sets it to true instead.
                App.Model.IsShouldReturnHomeFromTF = false;
                CardNavigation.Owner.ShowTimePlaceDetailQXGV1();
            }
        }

        /// <summary>
        /// Opens the place list page, with the same enabled check as the last-place button.
        /// </summary>
        private void Recognizer_AllPlaceTapped(object sender, EventArgs e)
        {
            PlaceButton _sender = sender as PlaceButton;
            if (_sender.IsEnabled)
            {
                App.Model.IsShouldReturnHomeFromTF = false;
                CardNavigation.Owner.ShowTimePlaceListQXGV1();
            }
        }

        /// <summary>
        /// Opens the walkthrough and sets IsShouldReturnHomeFromTF to true, unlike the two place
        /// buttons.
        /// </summary>
        private void MAboutButton_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = true;
            CardNavigation.Owner.ShowWalkThroughQXGV1(true);
        }

        /// <summary>
        /// Queues the card's transition animations; start and end are fractions of a 1500 ms
        /// timeline, so 500.0 / 1500 ends a step a third of the way in.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.InitTransitionAnimations({0}, {1})", new object[] { willAppear, aAnimate });
            base.InitTransitionAnimations(willAppear, aAnimate);
            if (willAppear)
            {
                // Labels and opacities are set first so the animations start from the current
                // record and detection state.
                UpdateLabels();
                UpdateViewVisibilities(false);

                var watchView = (WatchViewQXTF7)CardNavigation.WatchView;

                var totalDuration = 1500d;
                if (ChinaDetectionState == ChinaDetectionStates.InChina)
                {
                    if (IsDataExist)
                    {
                        // Fades both bars in over the first 500 ms while holding the buttons at 0;
                        // the two trailing actions set the start values (all 0) and the end values
                        // (all 1).
                        var anim1 = new CardAnimation(
                           0, 500.0 / totalDuration,
                           (o) =>
                           {
                               mLastPlaceBase.Opacity = o;
                               mAllPlaceBase.Opacity = o;
                               mAllPlaceButton.Opacity = 0;
                               mLastPlaceButton.Opacity = 0;
                           },
                           0, 1,
                           null,
                           () =>
                           {
                               mLastPlaceBase.Opacity = 0;
                               mAllPlaceBase.Opacity = 0;
                               mAllPlaceButton.Opacity = 0;
                               mLastPlaceButton.Opacity = 0;
                           },
                           () =>
                           {
                               mLastPlaceBase.Opacity = 1;
                               mAllPlaceBase.Opacity = 1;
                               mAllPlaceButton.Opacity = 1;
                               mLastPlaceButton.Opacity = 1;
                           }
                        );
                        AddPageCardAnimation(anim1);
                    }
                    else
                    {
                        var anim1 = new CardAnimation(
                           0, 500.0 / totalDuration,
                           (o) =>
                           {
                               mAllPlaceBase.Opacity = o;
                               mAboutButton.Opacity = o;
                               mAllPlaceButton.Opacity = 0;
                           },
                           0, 1,
                           null,
                           () =>
                           {
                               mAllPlaceBase.Opacity = 0;
                               mAboutButton.Opacity = 0;
                               mAllPlaceButton.Opacity = 0;
                           },
                           () =>
                           {
                               mAllPlaceBase.Opacity = 1;
                               mAboutButton.Opacity = 1;
                               mAllPlaceButton.Opacity = 1;
                           }
                        );
                        AddPageCardAnimation(anim1);
                    }
                }
                else if (ChinaDetectionState == ChinaDetectionStates.NotInChina)
                {
                    if (IsDataExist)
                    {
                        var anim1 = new CardAnimation(
                            0, 500.0 / totalDuration,
                            (o) =>
                            {
                                mLastPlaceBase.Opacity = o;
                                mAllPlaceBase.Opacity = o;
                                // The map fades with the bars but is capped at 0.6, matching the
                                // value OnTransitionAnimationFinished sets.
                                mMap.Opacity = Math.Min(0.6, o);
                                mLastPlaceButton.Opacity = 0;
                                mAllPlaceButton.Opacity = 0;
                            },
                            0, 1,
                            null,
                            () =>
                            {
                                mLastPlaceBase.Opacity = 0;
                                mAllPlaceBase.Opacity = 0;
                                mMap.Opacity = 0;
                                mLastPlaceButton.Opacity = 0;
                                mAllPlaceButton.Opacity = 0;
                            },
                            () =>
                            {
                                mLastPlaceBase.Opacity = 1;
                                mAllPlaceBase.Opacity = 1;
                                mMap.Opacity = Math.Min(0.6, 1);
                                mLastPlaceButton.Opacity = 1;
                                mAllPlaceButton.Opacity = 1;
                            }
                         );
                        AddPageCardAnimation(anim1);
                    }
                    else
                    {
                        var anim1 = new CardAnimation(
                            0, 500.0 / totalDuration,
                            (o) =>
                            {
                                mAllPlaceBase.Opacity = o;
                                mAboutButton.Opacity = o;
                                mAllPlaceButton.Opacity = 0;
                            },
                            0, 1,
                            null,
                            () =>
                            {
                                mAllPlaceBase.Opacity = 0;
                                mAboutButton.Opacity = 0;
                                mAllPlaceButton.Opacity = 0;
                            },
                            () =>
                            {
                                mAllPlaceBase.Opacity = 1;
                                mAboutButton.Opacity = 1;
                                mAllPlaceButton.Opacity = 1;
                            }
                        );
                        AddPageCardAnimation(anim1);
                    }
                }

                if (ChinaDetectionState != ChinaDetectionStates.Unresolved)
                {
                    if (IsDataExist)
                    {
                        // Slides the visible bars in from a full card width to the left over the
                        // same first 500 ms, easing out; when there is no record only the
                        // all-place bar slides.
                        var anim = new CardAnimation(
                            0, 500.0 / totalDuration,
                           x =>
                           {
                               mLastPlaceBase.TranslationX = x;
                               mAllPlaceBase.TranslationX = x;
                           },
                           -mParentWidth, 0,
                           Easing.CubicOut
                       );
                        AddPageCardAnimation(anim);
                    }
                    else
                    {
                        var anim = new CardAnimation(
                            0, 500.0 / totalDuration,
                           x =>
                           {
                               mAllPlaceBase.TranslationX = x;
                           },
                           -mParentWidth, 0,
                           Easing.CubicOut
                        );
                        AddPageCardAnimation(anim);
                    }
                }

                // Reveals the pointer line from the bottom up between 700 and 1400 ms by growing a
                // clip that starts 0.1 high.
                if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
                {
                    var pointerLineBounds = FindElement(mLastPlacePointerLine).Bounds;
                    mLastPlacePointerLine.ClippingRect = new Rectangle(
                        0,
                        pointerLineBounds.Height - 0.1,
                        pointerLineBounds.Width,
                        0.1
                    );
                    mLastPlacePointerLine.Opacity = 1;

                    var anim = new CardAnimation(
                       700.0 / totalDuration, 1400.0 / totalDuration,
                       o =>
                       {
                           var cr = new Rectangle(
                               0, pointerLineBounds.Height - o,
                               pointerLineBounds.Width, o
                           );
                           mLastPlacePointerLine.ClippingRect = cr;
                       },
                       0.1, pointerLineBounds.Height,
                       Easing.CubicOut
                    );
                    AddPageCardAnimation(anim);
                }

                // The captions fade in over the last 300 ms, from 1200 to 1500 ms, in every
                // detection state.
                var anim2 = new CardAnimation(
                    1200.0 / totalDuration, 1,
                    o =>
                    {
                        mPointMemoryCaption.Opacity = o;
                        mShortPressIcon.Opacity = o;
                        mShortPressCaption.Opacity = o;
                    },
                    0, 1
                );
                AddPageCardAnimation(anim2);

                // Date and coordinate labels fade in with the captions, following the same
                // per-state rules as UpdateViewVisibilities: the date only for InChina, both
                // labels for NotInChina.
                if (ChinaDetectionState == ChinaDetectionStates.InChina)
                {
                    if (IsDataExist)
                    {
                        var anim3 = new CardAnimation(
                            1200.0 / totalDuration, 1,
                            o =>
                            {
                                mLastPlaceDateLabel.Opacity = o;
                            },
                            0, 1
                        );
                        AddPageCardAnimation(anim3);
                    }
                }
                else if (ChinaDetectionState == ChinaDetectionStates.NotInChina && IsDataExist)
                {
                    var anim3 = new CardAnimation(
                        1200.0 / totalDuration, 1,
                        o =>
                        {
                            mLastPlaceDateLabel.Opacity = o;
                            mLastPlaceCoordLabel.Opacity = o;
                        },
                        0, 1
                    );
                    AddPageCardAnimation(anim3);
                }

                // Fades the watch into its time-and-place menu mode over the same last 300 ms,
                // with Prepare4Transition passed as the trailing action.
                var anim5 = new CardAnimation(
                    1200.0 / totalDuration, 1,
                    o =>
                    {
                        watchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace, o);
                    },
                    0, 1,
                    Easing.Linear,
                    () =>
                    {
                        watchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_TimeAndPlace);
                    }
                );
                AddPageCardAnimation(anim5);
            }
            else
            {
                // Disappearing: fades every place view to 0 over the whole timeline; Math.Min
                // keeps views that were already hidden from showing up.
                var anim1 = new CardAnimation(
                    0, 1,
                    o =>
                    {
                        mLastPlaceButton.Opacity = Math.Min(mLastPlaceButton.Opacity, o);
                        mLastPlaceBase.Opacity = Math.Min(mLastPlaceBase.Opacity, o);
                        mAllPlaceButton.Opacity = Math.Min(mAllPlaceButton.Opacity, o);
                        mAllPlaceBase.Opacity = Math.Min(mAllPlaceBase.Opacity, o);
                        mMap.Opacity = Math.Min(mMap.Opacity, o);
                        mLastPlacePointerLine.Opacity = Math.Min(mLastPlacePointerLine.Opacity, o);
                        mPointMemoryCaption.Opacity = Math.Min(mPointMemoryCaption.Opacity, o);
                        mShortPressIcon.Opacity = Math.Min(mShortPressIcon.Opacity, o);
                        mShortPressCaption.Opacity = Math.Min(mShortPressCaption.Opacity, o);
                        mLastPlaceDateLabel.Opacity = Math.Min(mLastPlaceDateLabel.Opacity, o);
                        mLastPlaceCoordLabel.Opacity = Math.Min(mLastPlaceCoordLabel.Opacity, o);

                        // Moves the background view from 1 − 0.7 = 0.3 back up to 1 as o falls
                        // from 1 to 0, reversing the dimming applied when the card appeared.
                        CardNavigation.BackgroundView.Opacity = 1 - 0.7f * o;
                    },
                    1, 0
                );
                AddPageCardAnimation(anim1);
            }
        }

        /// <summary>
        /// Marks the transition as finished, then sets the final state of the watch, the views and
        /// the background.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeTimePlaceCardQXTF7.OnTransitionAnimationFinished({0})", new object[] { willAppear });
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                IsTransitionAnimationFinished = true;
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_TimeAndPlace);

                // This snap also clears any visibility request that was deferred during the
                // transition.
                UpdateViewVisibilities(false);
                CardNavigation.BackgroundView.Opacity = 0.3f;

                if (ChinaDetectionState == ChinaDetectionStates.NotInChina)
                {
                    // Overrides the full opacity set by the snap, so the map sits at 0.6 behind
                    // the watch.
                    mMap.Opacity = IsDataExist ? 0.6f : 0;
                }
            }
            else
            {
                // Restores the full background after the card has gone.
                CardNavigation.BackgroundView.Opacity = 1;
            }
        }

        /// <summary>
        /// Layout holding a label followed by an arrow icon, padded by TapMargin on every side;
        /// Text and FontSize are write-only and only change the label.
        /// </summary>
        private class PlaceButton : AbsoluteLayout
        {
            public static readonly double TapMargin = 10;
            public static readonly double TextSize = 16;
            public static readonly double IconSize = 12;
            private DordarioLabel mLabel;
            private DordarioImage mIcon;

            public string Text
            {
                set
                {
                    mLabel.Text = value;
                }
            }
            public double FontSize
            {
                set
                {
                    mLabel.FontSize = value;
                }
            }

            public PlaceButton(string automationId)
            {
                DordarioTheme theme = App.Model.AppTheme();

                mLabel = new DordarioLabel()
                {
                    AutomationId = automationId,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    FontSize = TextSize
                };
                Children.Add(mLabel);

                mIcon = new DordarioImage
                {
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(mIcon);
            }

            /// <summary>
            /// Width is the measured label width + 10 gap + 12 icon + 2 × 10 margin, and height is
            /// 16 + 20 = 36; a label 80 wide gives a 122 by 36 button.
            /// </summary>
            public Size MeasureSize()
            {
                var labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
                return new Size(
                    labelWidth + 10 + IconSize + TapMargin * 2,
                    TextSize + TapMargin * 2
                );
            }

            /// <summary>
            /// Skips layout until the button has a positive size; both children use the top (height
            /// − IconSize) / 2, which is 12 for a 36-high button.
            /// </summary>
            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);

                if (width > 0 && height > 0)
                {
                    var labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel);
                    var mLabelR = new Rectangle(
                        TapMargin,
                        (height - IconSize) / 2,
                        labelWidth,
                        TextSize
                    );
                    AbsoluteLayout.SetLayoutBounds(mLabel, mLabelR);
                    // The icon sits 10 right of the label, the same gap MeasureSize reserves.
                    var mIconR = new Rectangle(
                        mLabelR.Right + 10,
                        (height - IconSize) / 2,
                        IconSize,
                        IconSize
                    );
                    SetLayoutBounds(mIcon, mIconR);
                }
            }
        }
    }
}
