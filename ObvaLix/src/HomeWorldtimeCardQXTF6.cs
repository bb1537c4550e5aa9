/*
 * Shows a card with a home-time panel and a world-time panel below the watch view, and animates
 * swapping the two cities on a connected watch. The constructor builds every view as a card
 * element and LayoutContents places them. The appearing and transition overrides show the panels
 * fully for a connected watch and at half opacity otherwise. The swap button starts a long
 * animation that clones both cities, fills three view lists and leaves the send and cancel
 * controls on screen; the write response from the watch then picks the finish or the cancel
 * animation. RevertViewsAfterSwapAnimation restores the views and clock registrations whenever a
 * swap is abandoned, aborted or the card goes away, and a non-empty faded-in list marks a swap in
 * progress.
 */
using System;
using System.Diagnostics;
using Xamarin.Forms;
using BraroVex;
using System.Collections.Generic;
using DORDARIO_Lib;

using ObvaLix.Resx;
using System.Threading.Tasks;
using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// CardNavigation is still null while the constructor runs, so it must be assigned before
    /// layout or appearing. LayoutContents, RefreshCityInfo and the animations all dereference it.
    /// </summary>
    class HomeWorldtimeCardQXTF6 : CardItem
    {
        /// <summary>
        /// The card calls GetWatch at each use instead of keeping a watch. Each check therefore
        /// sees whichever watch the provider returns at that moment, which may be connecting,
        /// registered or null.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// The world-time panel is made with false and the home-time panel with true.
        /// LayoutContents gives both the same combined bounds, which span both halves of the city
        /// row.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXTF6 mWtInfoView;
        private DordarioImage mWtInfoViewBg;
        private HomeWorldtimeCityInfoViewQXTF6 mHtInfoView;
        private DordarioImage mHtInfoViewBg;
        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;
        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        private BoxView mMaskView;
        private DordarioImage mCancelView;

        /// <summary>
        /// Set while a swap write to the watch is pending and null otherwise. It is cleared when
        /// the response hides it or when the card starts disappearing.
        /// </summary>
        private LoadingOverlay mOverlay;
        /// <summary>
        /// Filled by ExecuteSwapHtWtAnimation and cleared by each path that ends a swap. The finish
        /// and revert code read these lists to put opacities back.
        /// </summary>
        private List<View> mFadedOutViews = new List<View>();
        private List<View> mFadedInViews = new List<View>();
        private List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// A swap counts as in progress from the moment ExecuteSwapHtWtAnimation adds the mask,
        /// cancel button and message label to the faded-in list. It ends when any finish, cancel or
        /// revert path clears that list.
        /// </summary>
        private bool IsInSwapCity
        {
            get
            {
                return mFadedInViews.Count > 0;
            }
        }

        /// <summary>
        /// Lets the main-page analytics state be tracked only on the first OnAppearingFinished of
        /// this card instance.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// Clones of the watch's cities, taken when the swap animation starts. The finish animation
        /// puts them into the opposite panels, and every ending path sets them back to null.
        /// </summary>
        private City mWtCityForSwap;
        private City mHtCityForSwap;

        /// <summary>
        /// Names returned by StartAnimation. OnAnimationAborted compares against them to decide
        /// whether to revert. The finish name is also used for the cancel animation.
        /// </summary>
        private string mSwapAnimName;
        private string mSwapFinishAnimName;

        private CardNavigationControl mCardNavigation;
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }
            set
            {
                mCardNavigation = value;
                // InitContent built both panels while mCardNavigation was still null, so the
                // setter is how they get the navigation control.
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Returns null when there is no provider. Callers tell connected and registered watches
        /// apart with as-casts on the result.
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

        public HomeWorldtimeCardQXTF6(IWatchProvider watchProvider, HomePage homePage)
        {
            this.mWatchProvider = watchProvider;
            TabTitle = AppResources.world_time_big;
            // DisposeItem removes this handler through CardNavigation.Owner, so the removal only
            // works when that owner is this same homePage.
            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            this.SwipeAnimDuration = 600;
            this.PageShowAnimDuration = 400;
            this.PageHideAnimDuration = 300;

            // InitContent runs before CardNavigation is assigned, so it only creates views and
            // must not dereference the navigation control.
            InitContent();
        }

        protected override void DisposeItem()
        {
            base.DisposeItem();
            // The owner is cast to HomePage, and the handler is removed only when the owner really
            // is one.
            var homePage = CardNavigation.Owner as HomePage;
            if (homePage != null)
            {
                homePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
        }

        /// <summary>
        /// Only creates the views and wires their handlers. Bounds come later from LayoutContents,
        /// and the swap-only controls are hidden or zeroed in OnAppearingStarted and
        /// OnAppearingFinished.
        /// </summary>
        private void InitContent()
        {
            DordarioTheme theme = App.Model.AppTheme();

            // A black mask that ignores input. LayoutContents parks it one screen height below the
            // card. The swap animation moves it up by its own height and fades it in to darken
            // everything behind the watch.
            mMaskView = new BoxView()
            {
                BackgroundColor = Color.Black,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_worldtime",
            };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            // Ignores input like the home panel, so only the world-time half has a tap target: the
            // transparent world-time button.
            mHtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_hometime",
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // mCardNavigation is null at this point, and the CardNavigation setter hands it over
            // later.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXTF6(mCardNavigation, true);
            mHtInfoView.InputTransparent = true;
            Elements.Add(new CardItemElement() { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXTF6(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            // A transparent button laid exactly over the world-time background. A tap opens the
            // world-time settings page, but only for a connected watch when no swap is running.
            mWorldtimeButton = new DordarioButton()
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            // LayoutContents places the send button just below the bottom edge. The swap animation
            // slides it up by its height, and only then can it be tapped to write the swap to the
            // watch.
            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSendButton });

            mCancelButton = new DordarioButton
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 13,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = 65,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement() { View = mCancelButton });

            mMessageLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Guide",
                Text = AppResources.switch_between_main_time_and_world_time,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            // The padding wraps the 24x14 image into a 44x44 touch area: 24 + 2*10 = 44 wide and
            // 14 + 2*15 = 44 high. This matches the 44x44 bounds LayoutContents gives the button.
            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = 24,
                HeightRequest = 14,
                Padding = new Thickness(10, 15),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSwapButton });

            // A full-card image that starts hidden. The cancel animation loads a screen capture
            // into it and fades it out over the restored views.
            mCancelView = new DordarioImage
            {
                Opacity = 0,
                IsVisible = false
            };
            Elements.Add(new CardItemElement() { View = mCancelView });
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            double bodyWidth = CardNavigation.WatchView.BODY_WIDTH;
            double bodyHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // Centers the watch body horizontally, with its vertical center at 35% of the card
            // height. With a height of 800 the center is at 280, so the top is 280 minus half the
            // body height.
            this.WatchBounds = new Rectangle((parentWidth - bodyWidth) / 2, parentHeight * 0.35 - bodyHeight / 2, bodyWidth, bodyHeight);

            // The city row's bottom edge sits 62 above the bottom of the card.
            double cityViewY = parentHeight - 62 - HomeWorldtimeCityInfoViewQXTF6.HEIGHT;
            double viewCenterX = parentWidth / 2;

            double cityViewWidth = HomeWorldtimeCityInfoViewQXTF6.INFO_AREA_WIDTH;
            double cityViewHeight = HomeWorldtimeCityInfoViewQXTF6.HEIGHT;

            // The world panel ends 4 left of center and the home panel starts 4 right of center.
            // Each is INFO_AREA_WIDTH wide. With width 150 and parentWidth 375, the center is
            // 187.5, the world half starts at 33.5, and the combined span is 150*2 + 8 = 308.
            double wtViewX = viewCenterX - cityViewWidth - 4; //4: margin

            // Both info views get this combined span and draw across both halves. The swap
            // animation then moves their labels by width + 8, which is exactly the distance
            // between the two halves.
            var wtCityBounds = new Rectangle(wtViewX, cityViewY, cityViewWidth * 2 + 8, cityViewHeight);
            FindElement(mWtInfoView).Bounds = wtCityBounds;

            Rectangle wtViewBounds = new Rectangle(wtViewX, cityViewY, cityViewWidth, cityViewHeight);
            FindElement(mWtInfoViewBg).Bounds = wtViewBounds;
            FindElement(mWorldtimeButton).Bounds = wtViewBounds;

            // A 44x44 button centered horizontally on the card and vertically within the city row,
            // sitting in the 8-wide gap between the halves.
            Rectangle swapButtonBounds = new Rectangle((parentWidth - 44) / 2, cityViewY + (HomeWorldtimeCityInfoViewQXTF6.HEIGHT - 44) / 2, 44, 44);
            FindElement(mSwapButton).Bounds = swapButtonBounds;

            // home info
            FindElement(mHtInfoView).Bounds = wtCityBounds;
            // The home background is the world background moved right by width + 8. In the example
            // above that puts it at 33.5 + 158 = 191.5.
            FindElement(mHtInfoViewBg).Bounds = wtViewBounds.Offset(cityViewWidth+8, 0);
            // The panels lay out their contents against the combined width, not a single half.
            mHtInfoView.LayoutContents(wtCityBounds.Width);
            mWtInfoView.LayoutContents(wtCityBounds.Width);

            // Placed at y = parentHeight, fully below the visible area, until the swap animation
            // raises it.
            var sendButtonBounds = new Rectangle(0, parentHeight, parentWidth, 65);
            FindElement(mSendButton).Bounds = sendButtonBounds;

            double startY = 0 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            var cancelButtonBounds = new Rectangle(15, startY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            FindElement(mCancelButton).Bounds = cancelButtonBounds;

            // The guide message sits 80 below the status bar, or 50 below it on 4:3 screens.
            double messageY = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageY -= 30;
            }
            var messageBounds = new Rectangle(15, messageY, parentWidth - 30, AbsoluteLayout.AutoSize);
            FindElement(mMessageLabel).Bounds = messageBounds;

            // One full card height below the screen. ExecuteSwapHtWtAnimation sets TranslationY to
            // minus its height to bring it onto the card, and the ending paths set it back to 0.
            var maskViewBounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
            FindElement(mMaskView).Bounds = maskViewBounds;

            var cancelViewBounds = new Rectangle(0, 0, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = cancelViewBounds;
        }

        /// <summary>
        /// Undoes any swap left over from before, reloads the cities from the watch, and zeroes the
        /// opacity of the swap-only controls so the card always appears in its idle state.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }

            // Refresh city info
            RefreshCityInfo();

            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;

            if (isPageTransition)
            {
                // The watch view switches menu mode only for page transitions. The transition
                // animation fades into the same mode otherwise.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            IWatch watch = mWatchProvider.GetWatch();
            if (watch as ConnectingWatch == null)
            {
                // Anything other than a connecting watch counts as not connected for the battery
                // display, including a registered watch or no watch at all.
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.NotConnected);
            }
        }

        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.OnAppearingFinished()");

            base.OnAppearingFinished();

            // The swap-only controls are hidden here, after being made transparent in
            // OnAppearingStarted, so they take no taps until a swap shows them again.
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            bool isConnected = Watch as ConnectingWatch != null;

            // The swap button is only visible for a connecting watch. RefreshCityInfo separately
            // sets its opacity and the background opacities.
            mSwapButton.IsVisible = isConnected;

            if (mIsFirstTime)
            {
                AdobeMobileAnalytics mAdobeAnalytics = AdobeMobileAnalytics.Instance;
                mAdobeAnalytics.TrackState(AdobeTrackState.DialWorldtimeMainPage, null);
                mIsFirstTime = false;
            }

            mCancelView.IsVisible = false;
        }

        /// <summary>
        /// Stops listening for write responses and removes any loading overlay. A swap result that
        /// arrives after the card starts leaving then no longer starts animations here.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            // A swap still showing when the card has fully disappeared is rolled back, so the next
            // appearance starts from the normal layout.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            // On a disconnect it reuses the end-of-appear handler. That puts the panels at half
            // opacity, hides the backgrounds and swap button, and resets the watch view mode.
            if (isConnected == false)
            {
                OnTransitionAnimationFinished(true);
            }
        }

        public override bool OnBackButtonPressed()
        {
            bool isBackButtonHandled = false;
            // During a swap, Back acts like the cancel button, but only while this card is the
            // current one. Otherwise the base class handles it.
            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                // MCancelButton_Clicked ignores its sender and arguments, so nulls are enough
                // here.
                MCancelButton_Clicked(null, null);
                isBackButtonHandled = true;
            }
            if (isBackButtonHandled == false)
            {
                isBackButtonHandled = base.OnBackButtonPressed();
            }
            return isBackButtonHandled;
        }

        // ********* Card Transition Animation ******************************************************************************
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            // Builds the fade used when the page shows or hides this card. Panel opacity follows
            // the animation's progress: up to full opacity for a connected watch, or up to half
            // for panels with hidden backgrounds and swap button otherwise.
            Log.Debug("", "HomeWorldtimeCardQXTF6.TransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            // The connection state is read once and captured by the lambdas, so a state change
            // during the fade does not switch branches partway through.
            bool isConnected = mWatchProvider.GetWatch() as ConnectingWatch != null;

            if (willAppear)
            {
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;

                // The watch view is prepared for the world-time menu mode before the fade, which
                // then blends it in with FadeDordarioMenuMode.
                mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                // The later lambdas set the same views to their values at the start and at the end
                // of the fade, so both ends match the per-frame callback.
                var animation = new CardAnimation(0, 1, (o) =>
                {
                    if (isConnected)
                    {
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;
                        mWtInfoViewBg.Opacity = o;
                        mHtInfoViewBg.Opacity = o;
                        mSwapButton.Opacity = o;
                    }
                    else
                    {
                        // With no connected watch the panels reach at most half opacity. For
                        // example, progress 0.6 gives 0.3.
                        var op = 0.5 * o;
                        mWtInfoView.Opacity = op;
                        mHtInfoView.Opacity = op;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                }, 0, 1, null, () =>
                {
                    if (isConnected)
                    {
                        mWtInfoView.Opacity = 0.0;
                        mHtInfoView.Opacity = 0.0;
                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;
                        mSwapButton.Opacity = 0.0;
                    }
                    else
                    {
                        var op = 0;
                        mWtInfoView.Opacity = op;
                        mHtInfoView.Opacity = op;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                }, () =>
                {
                    if (isConnected)
                    {
                        mWtInfoView.Opacity = 1.0;
                        mHtInfoView.Opacity = 1.0;
                        mWtInfoViewBg.Opacity = 1;
                        mHtInfoViewBg.Opacity = 1;
                        mSwapButton.Opacity = 1.0;
                    }
                    else
                    {
                        var op = 0.5;
                        mWtInfoView.Opacity = op;
                        mHtInfoView.Opacity = op;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                }, false);
                this.AddPageCardAnimation(animation);
            }
            else
            {
                // The same callback is used for hiding, but the range runs from 1 to 0, so the
                // panels fade out from full (or half) opacity.
                var animation = new CardAnimation(0, 1, (o) =>
                {
                    if (isConnected)
                    {
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;
                        mWtInfoViewBg.Opacity = o;
                        mHtInfoViewBg.Opacity = o;
                        mSwapButton.Opacity = o;
                    }
                    else
                    {
                        var op = 0.5 * o;
                        mWtInfoView.Opacity = op;
                        mHtInfoView.Opacity = op;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                }, 1, 0, null, () =>
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }, () =>
                {
                    mWtInfoView.Opacity = 0;
                    mHtInfoView.Opacity = 0;
                    mWtInfoViewBg.Opacity = 0;
                    mHtInfoViewBg.Opacity = 0;
                    mSwapButton.Opacity = 0;
                }, false);
                this.AddPageCardAnimation(animation);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // Sets the final opacities directly. This also handles a fade that was cut short, the
            // disconnect handler and OnAppearingAnimationAborted.
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // The connection is checked again here instead of reusing the value from the start
                // of the transition, so the end state matches the current watch.
                var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                if (watch != null)
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }
                else
                {
                    mWtInfoView.Opacity = 0.5;
                    mHtInfoView.Opacity = 0.5;
                    mWtInfoViewBg.Opacity = 0;
                    mHtInfoViewBg.Opacity = 0;
                    mSwapButton.Opacity = 0;
                }
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Reloads both panels' cities and clock registrations from the current watch. It also
        /// switches the background and swap-button visibility between connected and not-connected
        /// looks.
        /// </summary>
        private void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;

            // 1. Check the watch received initial messe
            if (Watch != null)
            {
                if (Watch as ConnectingWatch != null)
                {
                    isConnected = true;
                    var watch = Watch as ConnectingWatch;

                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
                else if (Watch as RegisteredWatch != null)
                {
                    var registeredWatch = Watch as RegisteredWatch;

                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }

            // Remembers whether the clock updater was running, stops it while registrations
            // change, and restarts it only in that case, so a stopped updater stays stopped.
            bool isUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();

            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities are needed. If either is missing, the panels fall back to two fixed
            // cities from CityData, fetched by id into the variables named tokyo and bogota.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);

                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                var tokyo = CityData.Instance.GetCity(281);
                var bogota = CityData.Instance.GetCity(202);

                mHtInfoView.SetCity(tokyo);
                mWtInfoView.SetCity(bogota);

                CardNavigation.RegisterClock(mHtInfoView, tokyo);
                CardNavigation.RegisterClock(mWtInfoView, bogota);
            }

            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            // Without a connection the swap button and both backgrounds become invisible, and the
            // world-time button is hidden and ignores input, so the panels cannot be tapped.
            mSwapButton.Opacity = isConnected ? 1 : 0;
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isUpdaterRunning)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        // World time button
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            // Reads the same two cities as RefreshCityInfo so that analytics can report them. A
            // registered watch also supplies cities here, even though it cannot open the page.
            City htCity = null;
            City wtCity = null;

            // 1. Check the watch received initial messe
            if (Watch != null)
            {
                if (Watch as ConnectingWatch != null)
                {
                    var watch = Watch as ConnectingWatch;

                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
                else if (Watch as RegisteredWatch != null)
                {
                    var registeredWatch = Watch as RegisteredWatch;

                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }

            AdobeMobileAnalytics mAdobeAnalytics = AdobeMobileAnalytics.Instance;
            // A missing city is reported as a null name.
            mAdobeAnalytics.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            // The page opens only for a connecting watch and not during a swap. The analytics call
            // above runs for every tap regardless.
            if (!IsInSwapCity && Watch as ConnectingWatch != null)
            {
                var page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page, true);
            }
        }

        /// <summary>
        /// Async because of the alert. It gathers the cities for analytics, then starts the swap
        /// only when the connecting watch allows swapping and no swap is already running.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;

            // 1. Check the watch received initial messe
            if (Watch != null)
            {
                if (Watch as ConnectingWatch != null)
                {
                    var watch = Watch as ConnectingWatch;

                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
                else if (Watch as RegisteredWatch != null)
                {
                    var registeredWatch = Watch as RegisteredWatch;

                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }

            AdobeMobileAnalytics mAdobeAnalytics = AdobeMobileAnalytics.Instance;
            mAdobeAnalytics.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            var watch2 = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch2 != null)
            {
                // A watch that refuses swapping gets an alert instead. For a watch that is not
                // connecting, nothing happens beyond the analytics call.
                if (!watch2.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("",
                        AppResources.city_swapping_is_not, AppResources.ok);
                }
                else if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Shows a loading overlay, subscribes to write responses and only then writes the swap to
        /// the watch. Subscribing first means a response raised during the write call is still
        /// received.
        /// </summary>
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                AdobeMobileAnalytics mAdobeAnalytics = AdobeMobileAnalytics.Instance;
                mAdobeAnalytics.ActionStartBLECommunication(watch.ModelName, ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Ignores responses for other write targets. It removes itself on the matching target,
            // so it reacts once for each send.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }
                if (mOverlay != null)
                {
                    // The result is captured before RequestHide, because the callback that picks
                    // the finish or the cancel animation runs after the overlay has hidden.
                    bool isSuccessful = e.Result == WatchConstants.GattResult.Success;
                    // The overlay hides first, with a success or failure result. After that the
                    // finish animation runs on success and the cancel animation on failure.
                    mOverlay.RequestHide(() =>
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;

                        if (isSuccessful)
                        {
                            ExecuteSwapHtWtFinishAnimation();
                        }
                        else
                        {
                            ExecuteSwapHtWtCancelAnimation();
                        }

                    }, isSuccessful);
                }

                AdobeMobileAnalytics mAdobeAnalytics = AdobeMobileAnalytics.Instance;
                // On success, analytics records the cities the watch reports at this moment as the
                // after-swap cities.
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    Dictionary<string, string> additionalParameters = new Dictionary<string, string>();
                    additionalParameters.Add("after_ht_city", watch.HTCity.CityName);
                    additionalParameters.Add("after_wt_city", watch.WTCity.CityName);

                    mAdobeAnalytics.ActionSuccessBLECommunication(null, "event118");
                    mAdobeAnalytics.TrackState(AdobeTrackState.DialWorldtimeSwitchingComplete, additionalParameters);
                }
                else
                {
                    mAdobeAnalytics.ActionFailedBLECommunication();
                }
            }
        }

        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            // Does nothing outside a swap, so a stray tap or the Back path cannot start the cancel
            // animation twice.
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXTF6.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            // Only the swap and finish names are checked. The cancel animation also stores its
            // name in mSwapFinishAnimName, so aborting it reverts the views as well.
            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Settles the swap after a successful write. The labels jump back to their own halves,
        /// with each panel now showing the other city's clone. A 700 ms animation then hides the
        /// send button, brings back the page chrome and fades out the mask and guide controls.
        /// </summary>
        private void ExecuteSwapHtWtFinishAnimation()
        {
            // Skip this animation when the current card is not this.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // Resetting the translations while swapping the cities gives the same picture the swap
            // animation ended on, but with the labels back in place.
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.WT_CITY_NAME_COLOR;

            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.HT_CITY_NAME_COLOR;

            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            Animation animation = new Animation();
            uint animDuration = 700;
            // timeEnd is 700 / 700 = 1, so every part of this animation spans the whole duration.
            float timeEnd = 700.0f / animDuration;

            // The send button slides from wherever it is back to 0, which is below the screen.
            animation.Add(0, timeEnd, new Animation((y) =>
            {
                mSendButton.TranslationY = y;
            },
            mSendButton.TranslationY, 0, Easing.CubicOut));

            // As progress o goes from 0 to 1, each faded-out view takes the larger of its current
            // opacity and o, so it never dips. The watch body left at 0.5 stays there until o
            // passes 0.5. The faded-in views go from 1 to 0.
            animation.Add(0, timeEnd, new Animation((o) =>
            {
                foreach (var view in mFadedOutViews)
                {
                    view.Opacity = Math.Max(view.Opacity, o);
                }
                CardNavigation.Owner.NavigationBar.Opacity = o;

                foreach (var view in mFadedInViews)
                {
                    view.Opacity = 1 - o;
                }

                CardNavigation.ChangeTabOpacity(o);
            },
            0, 1));

            animation.Add(0, timeEnd, new Animation((x) =>
            {
                mWtInfoView.Caption.TranslationX = x;
            },
            mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));


            // WatchOffset is always (0, 0), so the watch view glides back to TranslationY 0.
            Point point = WatchOffset();
            animation.Add(0, timeEnd, new Animation((y) =>
            {
                CardNavigation.WatchView.TranslationY = y;
            },
            CardNavigation.WatchView.TranslationY, point.Y, Easing.CubicOut));

            // On completion the lists are cleared, which ends IsInSwapCity. The clocks are
            // registered again with the watch's current cities, the updater restarts, and
            // interaction, flicking and the watch move timer are turned back on.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, animDuration, null, () =>
            {
                mSwapFinishAnimName = null;
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                if (watch != null)
                {
                    CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                    CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);
                    CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                    CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                    CardNavigation.StartClockUpdater();
                }

                mHtCityForSwap = null;
                mWtCityForSwap = null;

                mMaskView.IsVisible = false;
                mCancelButton.IsVisible = false;
                mMessageLabel.IsVisible = false;
                mMaskView.TranslationY = 0;
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();

            }, 30);
        }

        /// <summary>
        /// Undoes a swap visually. It first captures the screen, shows that capture over the card,
        /// resets every view underneath on the first frame, then fades the capture out while the
        /// navigation bar and title image fade in.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            // Skip this animation when the current card is not this.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture task is started here and awaited on a thread-pool thread. Any exception
            // is swallowed, and the task status is examined later on the main thread.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                // The stopwatch measures how long the capture took, and that time is taken out of
                // the animation durations below.
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                try
                {
                    await task;
                }
                catch (Exception)
                {
                }

                // Everything that touches views runs back on the main thread.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // A null path means the capture failed. In that case the views are restored
                    // at once, user interaction is enabled again and the method returns.
                    string path = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    if (path == null)
                    {
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                        return;
                    }

                    // The stopwatch stops only after the main-thread hop, so elapsed time includes
                    // the capture plus the dispatch delay.
                    stopwatch.Stop();

                    // The capture time is capped at 700. A 300 ms capture gives drawDuration 1400,
                    // and a 900 ms capture gives 1000. Because of the cap, 1000u - duringRecord
                    // below is at least 300 and never wraps around as an unsigned value.
                    uint duringRecord = (uint)Math.Min(stopwatch.ElapsedMilliseconds, 700);
                    uint drawDuration = 1700 - duringRecord;

                    string key = "HOME_CANCEL_ANIMATION";
                    var homePage = CardNavigation.Owner as HomePage;

                    Animation animation = new Animation();
                    mCancelView.Opacity = 1;
                    mCancelView.Source = path;
                    mCancelView.IsVisible = true;

                    // The first callback does the whole reset once, behind the opaque capture.
                    // first is cleared before the watch check, so the reset is tried on one tick
                    // only.
                    bool first = true;
                    AnimUtils.AddAnimation(animation, (v) =>
                    {
                        if (first)
                        {
                            first = false;
                            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                            if (watch == null)
                            {
                                return;
                            }

                            mWtInfoView.CityNameLabel.TranslationX = 0;
                            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.WT_CITY_NAME_COLOR;
                            mWtInfoView.DateView.TranslationX = 0;
                            mWtInfoView.ClockView.TranslationX = 0;

                            mHtInfoView.CityNameLabel.TranslationX = 0;
                            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.HT_CITY_NAME_COLOR;
                            mHtInfoView.DateView.TranslationX = 0;
                            mHtInfoView.ClockView.TranslationX = 0;

                            mSendButton.TranslationY = 0;

                            foreach (var view in mFadedOutViews)
                            {
                                // The navigation bar and title image are skipped here because the
                                // second animation fades them in from 0.
                                if (view != CardNavigation.Owner.NavigationBar   // set this value at below(o)
                                    && view != homePage.TitleImage) // set this value at above(o)
                                {
                                    view.Opacity = 1;
                                }
                            }
                            foreach (var view in mFadedInViews)
                            {
                                view.Opacity = 0;
                            }
                            // Tabs, translations and the watch position go back to normal, and the
                            // clocks are registered again with the watch's real cities. The swap
                            // is then undone without any write having been made.
                            this.CardNavigation.ChangeTabOpacity(1);

                            mWtInfoView.Caption.TranslationX = 0;
                            Point point = WatchOffset();
                            CardNavigation.WatchView.TranslationY = point.Y;

                            mFadedInViews.Clear();
                            mFadedOutViews.Clear();
                            mTranslatedViews.Clear();

                            CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                            CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);
                            CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                            CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                            CardNavigation.StartClockUpdater();

                            mHtCityForSwap = null;
                            mWtCityForSwap = null;

                            mMaskView.IsVisible = false;
                            mCancelButton.IsVisible = false;
                            mMaskView.TranslationY = 0;
                        }
                    }, drawDuration, 200, 100, 0, 1, Easing.Linear);

                    // The range runs from 1 to 0, so the navigation bar and title image go from 0
                    // to 1 while the capture fades from 1 to 0 to reveal the restored card.
                    AnimUtils.AddAnimation(animation, (o) =>
                    {
                        CardNavigation.Owner.NavigationBar.Opacity = 1 - o;
                        homePage.TitleImage.Opacity = 1 - o;

                        mCancelView.Opacity = o;
                    }, drawDuration, 1000u - duringRecord, 700, 1, 0, Easing.Linear);

                    // Stored under the finish name so that an abort reverts the views. Completion
                    // unloads the capture and turns interaction and flicking back on.
                    mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, drawDuration, null, () =>
                    {
                        mSwapFinishAnimName = null;
                        mCancelView.Source = null;
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                        mCancelView.IsVisible = false;
                        CardNavigation.IsFlickEnable = true;

                        CardNavigation.StartWatchMoveAnimationTimer();

                    }, 20);
                });
            });
        }

        /// <summary>
        /// Runs the 6500 ms swap preview. Each part's start and end are given as a fraction of the
        /// whole, for example 500 / 6500. It dims the page chrome, centers the caption, slides the
        /// city labels and hands into each other's places, flashes the watch and finally raises the
        /// send button, leaving the swap pending until Send or Cancel.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            WatchView watchView = CardNavigation.WatchView;

            // The watch move timer is stopped for the whole swap. Each ending path restarts it.
            CardNavigation.StopWatchMoveAnimationTimer();

            // 1. Common Settings
            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;

            // The mask moves up by its own height, from its below-screen layout position onto the
            // card.
            mMaskView.TranslationY = -mMaskView.Height;

            // The panels are unregistered so the clock updater no longer drives them. The
            // animation moves the hands itself.
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // 3. Fading Out View Settings
            mFadedOutViews.Clear();
            // Every view added here is later put back to opacity 1 by the revert, finish or cancel
            // code.
            mFadedOutViews.Add(CardNavigation.Owner.NavigationBar);

            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);

            mFadedOutViews.Add(this.CardNavigation.LeftBorder);
            mFadedOutViews.Add(this.CardNavigation.RightBorder);
            mFadedOutViews.Add(this.CardNavigation.CenterBorder);
            mFadedOutViews.Add(this.CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(this.CardNavigation.TabRightEdge);

            HomePage homePage = CardNavigation.Owner as HomePage;

            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
            mFadedOutViews.Add(homePage.TitleImage);
            mFadedOutViews.Add(mHtInfoView.BackgroundView);
            mFadedOutViews.Add(mWtInfoView.BackgroundView);
            mFadedOutViews.Add(watchView.BodyImage);

            mFadedInViews.Clear();
            // Adding these three views makes IsInSwapCity true for the rest of the swap.
            mFadedInViews.Add(mMaskView);
            mFadedInViews.Add(mCancelButton);
            mFadedInViews.Add(mMessageLabel);

            // 4. Moving/Translating View Settings
            mTranslatedViews.Clear();
            mTranslatedViews.Add(this.CardNavigation.WatchView);
            mTranslatedViews.Add(mHtInfoView.CityNameLabel);
            mTranslatedViews.Add(mHtInfoView.DateView);
            mTranslatedViews.Add(mHtInfoView.ClockView);

            mTranslatedViews.Add(mWtInfoView.CityNameLabel);
            mTranslatedViews.Add(mWtInfoView.DateView);
            mTranslatedViews.Add(mWtInfoView.ClockView);

            mTranslatedViews.Add(mWtInfoView.Caption);

            mTranslatedViews.Add(mSendButton);

            uint animDuration = 6500;
            Animation animation = new Animation();

            // This assumes a connecting watch. The only caller has already checked that.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            // Clones keep the pre-swap cities fixed even if the watch changes its own cities
            // during the animation.
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;

            // Animation #1
            int sec = -1;
            // For the first 3500 ms the home second hand tracks the watch's live second. It moves
            // only when the second changes, at 6 degrees per second: second 15 gives 90.
            animation.Add(0.0f / animDuration, 3500.0f / animDuration, new Animation((v) =>
            {
                int nextSec = watch.HTCityTimeInfo.DateTime.Second;
                if (sec != nextSec)
                {
                    sec = nextSec;
                    watchView.AdjustHand(HandType.HT_Sec, (double)sec * 6);
                }
            },
            0.0, 1.0));

            // Between 200 and 800 ms the page chrome, backgrounds, borders and tabs fade from 1 to
            // 0 while the mask fades from 0 to 1.
            animation.Add(200.0f / animDuration, 800.0f / animDuration, new Animation((o) =>
            {
                CardNavigation.Owner.NavigationBar.Opacity = o;
                homePage.TitleImage.Opacity = o;

                mSwapButton.Opacity = o;
                mHtInfoViewBg.Opacity = o;
                mWtInfoViewBg.Opacity = o;

                mHtInfoView.BackgroundView.Opacity = o;
                mWtInfoView.BackgroundView.Opacity = o;
                mMaskView.Opacity = 1 - o;

                CardNavigation.LeftBorder.Opacity = o;
                CardNavigation.RightBorder.Opacity = o;
                CardNavigation.CenterBorder.Opacity = o;
                CardNavigation.TabLeftEdge.Opacity = o;
                CardNavigation.TabRightEdge.Opacity = o;

                CardNavigation.ChangeTabOpacity(o);
            },
            1, 0));

            // The watch body only fades to half opacity, so the watch face stays visible above the
            // mask.
            animation.Add(200.0f / animDuration, 800.0f / animDuration, new Animation((o) =>
            {
                CardNavigation.WatchView.BodyImage.Opacity = o;
            },
            1, 0.5));

            Point point = WatchOffset();
            // The target places the watch body's center at 42% of the card height. The translation
            // subtracts the view's layout Y. With height 800 the target top is 336 minus half the
            // body height.
            double point2YOffset = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2;
            animation.Add(500.0f / animDuration, 1500.0f / animDuration, new Animation((y) =>
            {
                watchView.TranslationY = y;
            },
            point.Y, point2YOffset - watchView.Y, Easing.CubicOut));

            // Animation #2
            double lblInfoWidth = HomeWorldtimeCityInfoViewQXTF6.INFO_AREA_WIDTH;
            // Moves the caption to the center of one info area. With width 150 and a caption 60
            // wide at X 10, the target X is 45, so the translation is 35.
            double transX = (lblInfoWidth - mWtInfoView.Caption.Width) / 2;
            double x2 = transX - mWtInfoView.Caption.X;
            animation.Add(500.0f / animDuration, 1500.0f / animDuration, new Animation((x) =>
            {
                mWtInfoView.Caption.TranslationX = x;
            },
            0, x2, Easing.CubicOut));

            // The cancel button and guide message fade in as the disclosure icon fades out, in the
            // same 500 to 1500 ms window as the caption move.
            animation.Add(500.0f / animDuration, 1500.0f / animDuration, new Animation((o) =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;

                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            },
            0, 1));

            // width + 8 is the distance between the two halves from LayoutContents, so moving the
            // world label right and the home label left by this amount makes them trade places.
            double lblInfoX2 = lblInfoWidth + 8;
            animation.Add(1800.0f / animDuration, 2500.0f / animDuration, new Animation(x =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;
            },
            0, lblInfoX2, Easing.CubicOut));

            // Blends each label's color channel by channel. The world label goes from (227, 11,
            // 32) to (255, 255, 255) and the home label the reverse way. At v = 0.5 the world
            // label is (241, 133, 143), and Math.Min keeps every channel within 255.
            animation.Add(1800.0f / animDuration, 2500.0f / animDuration, new Animation(v =>
            {
                int r1 = Math.Min(255, 227 + (int)(28.0 * v));
                int g1 = Math.Min(255, 11 + (int)(244.0 * v));
                int b1 = Math.Min(255, 32 + (int)(223.0 * v));

                int r2 = Math.Min(255, 255 + (int)(-28.0 * v));
                int g2 = Math.Min(255, 255 + (int)(-(244) * v));
                int b2 = Math.Min(255, 255 + (int)(-(223) * v));

                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r1, g1, b1);
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(r2, g2, b2);
            }, 0, 1, Easing.CubicOut));

            // The dates and clocks follow the city names 200 ms later, using the same shift.
            animation.Add(2000.0f / animDuration, 2700.0f / animDuration, new Animation(x =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;

                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;
            },
            0, lblInfoX2, Easing.CubicOut));

            var htInfo = mHtCityForSwap.CityTimeInfo;
            var wtInfo = mWtCityForSwap.CityTimeInfo;

            DateTime htDateTime = htInfo.DateTime;
            DateTime wtDateTime = wtInfo.DateTime;

            // Both times become seconds of the day. Adding the same 6 to each leaves the
            // differences below unchanged.
            int htSeconds = htDateTime.Hour * 60 * 60 + htDateTime.Minute * 60 + htDateTime.Second;
            htSeconds += 6;

            int wtSeconds = wtDateTime.Hour * 60 * 60 + wtDateTime.Minute * 60 + wtDateTime.Second;
            wtSeconds += 6;

            // This is the forward distance, in seconds, from home time to world time on a 24-hour
            // dial.
            int htMovingSeconds = wtSeconds - htSeconds;
            // Wraps negative distances around the day. Home 10:00:00 is 36000 and world 01:00:00
            // is 3600, so 3600 - 36000 = -32400, plus 86400 gives 54000, which is 15 hours. The
            // second hand moves min(180, distance) plus distance mod 60. For 54000 that is 180,
            // three turns; for 3725 it is 185, which ends on the same second as the full distance.
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 60 * 60 * 24;
            }

            // fastest
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + (htMovingSeconds % 60);

            // The same wrap in the other direction, from world to home. In the example above it
            // gives 32400.
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 60 * 60 * 24;
            }

            // The world hour hand is the 24-hour type when the watch view uses a 24-hour clock.
            HandType wtHourHand = watchView.Is24HourClock ? HandType.WT_24Hour : HandType.WT_Hour;

            // From 3500 to 4500 ms, with ease-in-out, the home hands run forward to world time and
            // the world hands to home time. Home angles are seconds * 6, minutes * 6 and (hours
            // mod 12) * 30, so 15:00 puts the hour hand at 90 degrees. The world hands receive the
            // second, minute and hour values themselves.
            animation.Add(3500.0f / animDuration, 4500.0f / animDuration, new Animation((v) =>
            {
                double htCurTotalSeconds = (htSeconds + htMovingSeconds * v) % (60 * 60 * 24);
                double htCurHandSec = (htSeconds + htSecondHandMoving * v) % 60 * 6;
                double htCurHandMin = ((htCurTotalSeconds / 60) % 60) * 6;
                double htCurHandHour = (htCurTotalSeconds / (60 * 60) % 12) * 30;

                watchView.AdjustHand(HandType.HT_Sec, htCurHandSec);
                watchView.AdjustHand(HandType.HT_Min, htCurHandMin);
                watchView.AdjustHand(HandType.HT_Hour, htCurHandHour);

                double wtCurTotalSeconds = (wtSeconds + wtMovingSeconds * v) % (60 * 60 * 24);

                double wtSec = wtCurTotalSeconds % 60;
                double wtMin = (wtCurTotalSeconds / 60) % 60;
                double wtHour = wtCurTotalSeconds / (60 * 60);

                watchView.AdjustHand(HandType.WT_Sec, wtSec);
                watchView.AdjustHand(HandType.WT_Min, wtMin);
                watchView.AdjustHand(wtHourHand, wtHour);
            },
            0, 1, Easing.CubicInOut, () =>
            {
                // When the hand run ends, the watch view takes the swapped cities, so its labels
                // match the new hand positions.
                watchView.AdjustHomeCity(mWtCityForSwap);
                watchView.AdjustWorldCity(mHtCityForSwap);
            }));

            // The flash rate (1 - cos 2πt) / 2 is 0 at t = 0, 1 at t = 0.5 and 0 again at t = 1,
            // giving one smooth pulse. The finish callback forces both flashes back to 0.
            animation.Add(4800.0f / animDuration, 5400.0f / animDuration, new Animation((t) =>
            {
                double rate = (1 - Math.Cos(2 * Math.PI * t)) / 2;
                watchView.FlashHands(rate);
                watchView.FlashFace(rate);
            },
            0, 1, null, () =>
            {
                watchView.FlashHands(0);
                watchView.FlashFace(0);
            }));

            {
                // In the last 700 ms the send button rises by its own height, from just below the
                // screen into view.
                animation.Add(5800.0f / animDuration, 6500.0f / animDuration, new Animation((y) =>
                {
                    mSendButton.TranslationY = y;
                },
                0, -mSendButton.Height, Easing.CubicOut));
            }

            // When the animation completes, interaction comes back but flicking stays off. The
            // lists are kept, so the swap remains pending until the finish, cancel or revert path
            // turns flicking on again.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, animDuration, null, () =>
            {
                mSwapAnimName = null;

                CardNavigation.Owner.IsUserInteractionEnable = true;

                // Fix the UI problems when you swipe the swap-animation
                CardNavigation.IsFlickEnable = false;

            }, 30);
        }

        /// <summary>
        /// Puts the card back to its idle layout in a single step, with no animation. With empty
        /// lists, only the fixed resets below apply.
        /// </summary>
        private void RevertViewsAfterSwapAnimation()
        {
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.WT_CITY_NAME_COLOR;

            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The views are given the swapped copies and then set and re-registered below with the
            // watch's current cities. Both are null if no swap ever started.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF6.HT_CITY_NAME_COLOR;

            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            mSendButton.TranslationY = 0;

            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1;
            }
            // The navigation bar is set separately so it is restored even when the lists are
            // already empty.
            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0;
            }

            var watchView = CardNavigation.WatchView;
            // A flash can stop partway through on an abort, so both flashes are zeroed here.
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;
            Point point = WatchOffset();
            CardNavigation.WatchView.TranslationY = point.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // Only a connecting watch supplies real cities for the panels, the clock registrations
            // and a restarted clock updater.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                watchView.AdjustHomeCity(watch.HTCity);
                watchView.AdjustWorldCity(watch.WTCity);
                mHtInfoView.SetCity(watch.HTCity);
                mWtInfoView.SetCity(watch.WTCity);
                CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                CardNavigation.StartClockUpdater();
            }

            mHtCityForSwap = null;
            mWtCityForSwap = null;

            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.TranslationY = 0;

            // Clearing the finish name stops a later abort notification from matching a finished
            // animation.
            mSwapFinishAnimName = null;

            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            // Undoes the flick lock left on by the swap animation's completion, and restarts the
            // watch move timer that the swap stopped.
            CardNavigation.IsFlickEnable = true;

            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Adds a panel fade-in to an animation owned by the caller. The panels start at 0 and
        /// reach 1 between 2300 and 3000 ms of the given duration. With a duration of 4000 that is
        /// the span from 0.575 to 0.75.
        /// </summary>
        public void AddWatchAnimations(Animation animations, uint duration)
        {
            mWtInfoView.Opacity = 0;
            mWtInfoViewBg.Opacity = 0;
            mHtInfoView.Opacity = 0;
            mHtInfoViewBg.Opacity = 0;

            mSwapButton.Opacity = 0;
            animations.Add(2300.0f / duration, 3000.0f / duration, new Animation(r =>
            {
                mWtInfoView.Opacity = r;
                mWtInfoViewBg.Opacity = r;
                mHtInfoView.Opacity = r;
                mHtInfoViewBg.Opacity = r;

                mSwapButton.Opacity = r;
            }, 0, 1, Easing.Linear, () =>
            {
                mWtInfoView.Opacity = 1;
                mWtInfoViewBg.Opacity = 1;
                mHtInfoView.Opacity = 1;
                mHtInfoViewBg.Opacity = 1;

                mSwapButton.Opacity = 1;
            }));
        }

        public void OnAppearingAnimationAborted()
        {
            // An aborted appearing animation is finished with the same end state a completed one
            // gets.
            this.OnTransitionAnimationFinished(true);
        }

        private Point WatchOffset()
        {
            // Always (0, 0), so each reset returns the watch view to TranslationY 0.
            return new Point(0, 0);
        }
    }
}
