/*
 * Runs a card that shows two city info views under a watch image. Its swap button plays a long
 * preview of exchanging the home and world cities, and its send button writes that swap to a
 * connected watch. Send shows a loading overlay and writes to the watch; the write response plays
 * the finish animation on success and the cancel animation on failure. Cancel, back, an aborted
 * animation or the card disappearing end the preview through the cancel animation or
 * RevertViewsAfterSwapAnimation. The preview state is held in three view lists, two held cities
 * and two stored animation names. The clock updater is stopped while the preview runs and
 * restarted when it ends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// IsInSwapCity is derived from mFadedInViews, so every path that ends a preview has to clear
    /// that list or the card stays in preview mode, consuming back presses and ignoring the swap
    /// and world time buttons.
    /// </summary>
    class HomeWorldtimeCardQXSA8 : CardItem
    {
        /// <summary>
        /// The 32 by 12 icon sits in a 44-point square. InitContent pads it by (44 - 32) / 2 = 6
        /// horizontally and (44 - 12) / 2 = 16 vertically, and LayoutContents centers the 44 square
        /// over the info row.
        /// </summary>
        public static readonly double SWAP_BUTTON_ICON_WIDTH = 32.0;
        public static readonly double SWAP_BUTTON_ICON_HEIGHT = 12.0;
        public static readonly double SWAP_BUTTON_SIZE = 44.0;

        /// <summary>
        /// The cancel sizes also position the cancel button: y1 = 39 - (65 - 13) / 2 - 13 +
        /// STATUS_BAR_HEIGHT, and since 39 - 26 - 13 = 0, the button's top lands exactly at
        /// STATUS_BAR_HEIGHT.
        /// </summary>
        static readonly double SEND_BUTTON_TEXT_SIZE = 14.0;
        static readonly double CANCEL_BUTTON_TEXT_SIZE = 13.0;
        static readonly double CANCEL_BUTTON_HEIGHT = 65.0;

        /// <summary>
        /// Asked for the current watch on every use, so each handler sees whatever watch the
        /// provider holds at that moment, not one captured at construction.
        /// </summary>
        readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Both info views span the whole two-city row, while each background image covers only its
        /// own half (see LayoutContents).
        /// </summary>
        HomeWorldtimeCityInfoViewQXSA8 mWtInfoView;
        DordarioImage mWtInfoViewBg;

        HomeWorldtimeCityInfoViewQXSA8 mHtInfoView;
        DordarioImage mHtInfoViewBg;
        DordarioImageButton mSwapButton;
        DordarioButton mWorldtimeButton;

        DordarioButton mSendButton;
        DordarioButton mCancelButton;
        DordarioLabel mMessageLabel;
        /// <summary>
        /// Laid out one screen height below the card. ExecuteSwapHtWtAnimation pulls it up with
        /// TranslationY = -Height and fades it in, and the finish and revert paths reset
        /// TranslationY to 0 and hide it.
        /// </summary>
        Image mMaskView;
        /// <summary>
        /// Holds a screen capture during the cancel animation, covering the card while the views
        /// underneath are reset, then fading out.
        /// </summary>
        DordarioImage mCancelView;

        /// <summary>
        /// Non-null only from a Send tap until the write response hides it or the card starts
        /// disappearing. Watch_OnWriteResponse plays the finish or cancel animation only while this
        /// is set.
        /// </summary>
        LoadingOverlay mOverlay;

        /// <summary>
        /// Views the preview fades out, views it fades in, and views it moves. The finish, cancel
        /// and revert paths walk or clear these lists, and a non-empty mFadedInViews is what marks
        /// a preview in progress.
        /// </summary>
        List<View> mFadedOutViews = new List<View>();
        List<View> mFadedInViews = new List<View>();
        List<View> mTranslatedViews = new List<View>();
        /// <summary>
        /// The home and world cities read from the watch when the preview starts. The finish
        /// animation shows them crosswise, and RevertViewsAfterSwapAnimation puts each back on its
        /// own view.
        /// </summary>
        City mWtCityForSwap;
        City mHtCityForSwap;
        /// <summary>
        /// Names returned by Owner.StartAnimation, kept so OnAnimationAborted can tell an aborted
        /// preview, finish or cancel animation apart from other animations. Each is cleared when
        /// its animation completes.
        /// </summary>
        string mSwapAnimName;
        string mSwapFinishAnimName;

        private CardNavigationControl mCardNavigation;
        /// <summary>
        /// The setter forwards the control to both info views. They are created in InitContent
        /// before the control is assigned, so this is how they receive it.
        /// </summary>
        public override CardNavigationControl CardNavigation {
            get => mCardNavigation;
            set {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Null when there is no provider. Callers test the result with is and as against
        /// ConnectingWatch and RegisteredWatch.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// True from ExecuteSwapHtWtAnimation filling mFadedInViews until a finish, cancel or
        /// revert clears it.
        /// </summary>
        bool IsInSwapCity => (mFadedInViews.Count > 0);

        public HomeWorldtimeCardQXSA8(IWatchProvider watchProvider)
        {
            this.mWatchProvider = watchProvider;

            this.TabTitle = "cmn_st_navi_wt";
            this.TabTitleOffImage = "cmn_st_navi_wt_off";
            this.TabTitleWidth = 63;
            this.TabTitleHeight = 12;

            // These durations also serve as denominators in InitTransitionAnimations. There 300 /
            // 1200 = 0.25 on show, and 300 / 300 = 1.0 on hide.
            this.SwipeAnimDuration = 600;
            this.PageShowAnimDuration = 1200;
            this.PageHideAnimDuration = 300;

            // Runs last, after the tab and duration settings are in place.
            this.InitContent();
        }

        /// <summary>
        /// Creates every view, hooks its handler and registers it as a card element. LayoutContents
        /// later looks each one up with FindElement to set its bounds, so a view that is not added
        /// here cannot be positioned.
        /// </summary>
        void InitContent()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            mMaskView = new Image()
            {
                Source = ImageSource.FromFile("qx_sa8_basicbg"),
                Aspect = Aspect.Fill,
                InputTransparent = true
            };
            // Marked as behind the watch and input transparent, so the mask draws under the watch
            // image and never takes taps.
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage()
            {
                Source = ImageSource.FromFile("cmn_st_timebase_worldtime")
            };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            mHtInfoViewBg = new DordarioImage()
            {
                Source = ImageSource.FromFile("cmn_st_timebase_hometime"),
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // The home view is built with true and the world view with false. The home view and
            // its background take no input, so taps on the row reach mWtInfoView or
            // mWorldtimeButton.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXSA8(mCardNavigation, true);
            mHtInfoView.InputTransparent = true;
            Elements.Add(new CardItemElement() { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXSA8(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            // Transparent button over the world half of the row (see LayoutContents).
            // RefreshCityInfo shows it and lets it take input only for a ConnectingWatch.
            mWorldtimeButton = new DordarioButton()
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = ImageSource.FromFile("cmn_button_icon_send_watch_analog"),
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
                FontSize = CANCEL_BUTTON_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = CANCEL_BUTTON_HEIGHT,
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
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = ImageSource.FromFile("cmn_st_button_exchange_time"),
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSwapButton });

            // Starts hidden and fully transparent; ExecuteSwapHtWtCancelAnimation gives it a
            // capture and makes it visible.
            mCancelView = new DordarioImage()
            {
                Opacity = 0,
                IsVisible = false,
            };
            Elements.Add(new CardItemElement() { View = mCancelView });
        }

        /// <summary>
        /// Places every element from the parent size. Vertical positions mostly count up from the
        /// bottom for the info row and down from the status bar for the cancel button and label.
        /// The send button and mask are parked one screen height down for the preview to slide into
        /// view.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // 20 is subtracted from the status bar height, so on a status bar of exactly 20 the
            // watch's vertical center sits at 200.
            double adjustOffset = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // The watch is centered horizontally, and its vertical center sits at 200 +
            // adjustOffset. For example, with a 180-high watch and an adjustOffset of 0, Y = 200 -
            // 90 = 110.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                                200 + adjustOffset - CardNavigation.WATCH_HEIGHT/2,
                                CardNavigation.WATCH_WIDTH,
                                CardNavigation.WATCH_HEIGHT);

            // Puts the info row's bottom 62 points above the bottom edge of the parent.
            double y = parentHeight - 62 - HomeWorldtimeCityInfoViewQXSA8.HEIGHT;

            double center = parentWidth / 2;
            double width = HomeWorldtimeCityInfoViewQXSA8.INFO_AREA_WIDTH;
            double height = HomeWorldtimeCityInfoViewQXSA8.HEIGHT;

            // The row is two info areas with an 8-point gap, centered on the parent. For example,
            // parentWidth 375 and width 150 give center 187.5, allX = 187.5 - 4 - 150 = 33.5, and
            // an allBounds width of 308.
            double allX = center - 4 - width;
            var allBounds = new Rectangle(allX, y, width * 2 + 8, height);
            FindElement(mWtInfoView).Bounds = allBounds;

            var bounds = new Rectangle(allX, y, width, height);
            FindElement(mWtInfoViewBg).Bounds = bounds;
            FindElement(mWorldtimeButton).Bounds = bounds;

            // Centers the 44-point square horizontally in the parent and vertically in the info
            // row, so it sits in the 8-point gap between the two halves.
            var swapButtonBounds = new Rectangle((parentWidth - SWAP_BUTTON_SIZE) / 2, y + (HomeWorldtimeCityInfoViewQXSA8.HEIGHT - SWAP_BUTTON_SIZE) / 2, SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);
            FindElement(mSwapButton).Bounds = swapButtonBounds;

            // The home background starts width + 8 to the right of the world one; in the example
            // above, 33.5 + 150 + 8 = 191.5. ExecuteSwapHtWtAnimation uses the same distance as
            // dx2 to slide the labels across.
            FindElement(mHtInfoView).Bounds = allBounds;
            var bounds2 = new Rectangle(bounds.X + bounds.Width + 8, bounds.Y, bounds.Width, bounds.Height);
            FindElement(mHtInfoViewBg).Bounds = bounds2;

            // Each info view lays out its children across the full row width, since both views
            // span allBounds.
            mHtInfoView.LayoutContents(allBounds.Width);
            mWtInfoView.LayoutContents(allBounds.Width);

            // Starts just below the visible area. The last step of the swap preview raises it by
            // its own height.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            double y1 = 39 - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2 - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15, y1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            double y2 = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            // On 4:3 screens the guide label moves 30 points higher.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                y2 -= 30;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, y2, parentWidth - 30, AbsoluteLayout.AutoSize);

            // The mask starts directly below the card. The cancel view covers the whole card so
            // the capture can overlay everything.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Resets the card each time it starts to appear. It hides the navigation bar background,
        /// reverts any preview left running, and reloads the cities. It then zeroes the
        /// preview-only views and sets the battery level when the watch is not a ConnectingWatch.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            CardNavigationControlQXSA8 cardNavigationQXSA8 = CardNavigation as CardNavigationControlQXSA8;
            if (cardNavigationQXSA8 != null)
            {
                cardNavigationQXSA8.IsVisibleNavigationBarBackground = false;
            }

            // A preview can still be active if the card left without finishing it; reverting first
            // restores the views and cities before RefreshCityInfo reads the watch.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }

            RefreshCityInfo();

            // These are the preview-only views; OnAppearingFinished also hides them.
            mCancelButton.Opacity = 0.0;
            mMaskView.Opacity = 0.0;
            mMessageLabel.Opacity = 0.0;
            mCancelView.IsVisible = false;

            // The watch menu mode is switched here only for page transitions. For other
            // appearances InitTransitionAnimations and OnTransitionAnimationFinished set it.
            if (isPageTransition == true)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            var watch = mWatchProvider.GetWatch();
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.kLevelUnknown);
            }
        }

        /// <summary>
        /// Once the card is fully shown, the preview-only views are hidden and the swap button is
        /// visible only for a ConnectingWatch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.OnAppearingFinished()");

            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            var isConnected = (Watch is ConnectingWatch);
            mSwapButton.IsVisible = isConnected;
        }

        /// <summary>
        /// Drops the write response handler and hides any loading overlay. A response that arrives
        /// after the card has left is then not handled, and the card does not start the finish or
        /// cancel animation.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);

            // The handler is removed from the current watch only. If the provider now returns a
            // different object, the old subscription is not reached here.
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

        /// <summary>
        /// Ends any preview still active once the card is gone, so it comes back in its normal
        /// state.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// While this card is current and a preview runs, back plays the cancel animation and is
        /// consumed (true). Otherwise it falls through to the base handling.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            var retval = false;

            if (CardNavigation.CurrentCard == this)
            {
                if (IsInSwapCity)
                {
                    MCancelButton_Clicked(null, null);
                    retval = true;
                }
            }

            if (!retval)
            {
                retval = base.OnBackButtonPressed();
            }
            return retval;
        }

        /// <summary>
        /// Builds the page show or hide animation. The connection state is read once and captured
        /// by every lambda, so a connect or disconnect during the transition does not change which
        /// views it fades.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.TransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            var isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);

            if (willAppear)
            {
                // On appear, the watch is made opaque and prepared for the world time menu mode,
                // and the row starts invisible so it can fade in late.
                CardNavigation.WatchView.Opacity = 1;
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;

                // Fades the watch menu mode in during the first 300 ms of the 1200 ms show, given
                // as a fraction: 300 / 1200 = 0.25.
                var action = new CardAnimation(0.0,
                                               300.0 / this.PageShowAnimDuration,
                                               (o) => mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o),
                                               0.0,
                                               1.0,
                                               Easing.Linear);
                AddPageCardAnimation(action);

                // The row fades in over the last 300 ms, from 900 / 1200 = 0.75 to 1.0. When not
                // connected, only the two info views appear and they stop at half opacity. One
                // extra callback puts the views at their hidden values and the other at their
                // final values.
                var action2 = new CardAnimation(900.0 / this.PageShowAnimDuration, 
                                                1.0,
                                                (o) => {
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
                                                        // For example, at o = 0.6 the info views are at 0.3,
                                                        // and the backgrounds and swap button stay at 0.
                                                        var x = 0.5 * o;
                                                        mWtInfoView.Opacity = x;
                                                        mHtInfoView.Opacity = x;
                                                    }
                                                },
                                                0.0,
                                                1.0,
                                                null, 
                                                () => {
                                                    if (isConnected)
                                                    {
                                                        mWtInfoView.Opacity = 0;
                                                        mHtInfoView.Opacity = 0;
                                                        mWtInfoViewBg.Opacity = 0;
                                                        mHtInfoViewBg.Opacity = 0;
                                                        mSwapButton.Opacity = 0;
                                                    }
                                                    else
                                                    {
                                                        var x = 0.0;
                                                        mWtInfoView.Opacity = x;
                                                        mHtInfoView.Opacity = x;
                                                    }
                                                },
                                                () => {
                                                    if (isConnected)
                                                    {
                                                        mWtInfoView.Opacity = 1;
                                                        mHtInfoView.Opacity = 1;
                                                        mWtInfoViewBg.Opacity = 1;
                                                        mHtInfoViewBg.Opacity = 1;
                                                        mSwapButton.Opacity = 1;
                                                    }
                                                    else
                                                    {
                                                        var x = 0.5;
                                                        mWtInfoView.Opacity = x;
                                                        mHtInfoView.Opacity = x;
                                                    }
                                                },
                                                false);
                AddPageCardAnimation(action2);
            }
            else
            {
               // On hide, the row fades from 1 to 0 across the whole 300 ms (300 / 300 = 1.0).
               // When not connected, the info views go from 0.5 to 0.
               var action = new CardAnimation(0.0,
                                               300.0 / this.PageHideAnimDuration,
                                               (o) => {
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
                                                       var x = 0.5 * o;
                                                       mWtInfoView.Opacity = x;
                                                       mHtInfoView.Opacity = x;
                                                   }
                                               },
                                               1.0,
                                               0.0);
                AddPageCardAnimation(action);
           
            }

        }

        /// <summary>
        /// Sets the appear end state directly, so the row and watch mode are correct even if the
        /// animation callbacks did not reach their last frame.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;

                // The connection state is read again here, not taken from the one
                // InitTransitionAnimations captured.
                var isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);
                if (isConnected)
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }
                else
                {
                    var x = 0.5;
                    mWtInfoView.Opacity = x;
                    mHtInfoView.Opacity = x;
                }

                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Reads the home and world cities from the watch and loads them into the info views and
        /// clock registrations. Only a ConnectingWatch counts as connected; a RegisteredWatch
        /// supplies cities but leaves the views in the disconnected state.
        /// </summary>
        void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    var cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }
            // The updater's prior state is saved, it is stopped while the clocks are
            // re-registered, and it is restarted only if it was running before. This refresh
            // therefore never starts a stopped updater.
            var isClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities must be present. If either is missing, including when there is no watch,
            // both views fall back to the cities fetched by ID below.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);

                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);

            }
            else
            {
                // Fallback cities come from CityData by IDs 281 and 202 and are registered like
                // real ones, so the clocks keep running without a watch.
                var tokyo = CityData.Instance.GetCity(281);
                var lonon = CityData.Instance.GetCity(202);

                mHtInfoView.SetCity(tokyo);
                mWtInfoView.SetCity(lonon);

                CardNavigation.RegisterClock(mHtInfoView, tokyo);
                CardNavigation.RegisterClock(mWtInfoView, lonon);
            }
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mSwapButton.Opacity = isConnected ? 1 : 0;
            // The world time button is shown and takes input only when connected. When not
            // connected, InputTransparent also lets taps pass through it.
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;

            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isClockUpdaterRunning)
            {
                CardNavigation.StartClockUpdater();
            }

        }

        /// <summary>
        /// Reports the current cities to analytics, then opens WorldtimePage. It opens the page
        /// only outside a preview and only for a ConnectingWatch.
        /// </summary>
        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }

            var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // A missing city, with no watch or one that is neither connecting nor registered, is
            // passed as a null name.
            adobe.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);
            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        /// <summary>
        /// async void so it can await the alert. It reports the current cities to analytics first,
        /// then for a ConnectingWatch either refuses the swap with an alert or starts the preview.
        /// </summary>
        async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }

            var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            adobe.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            // For a watch that is not a ConnectingWatch, only the analytics call runs.
            var conWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (conWatch != null)
            {
                if (!conWatch.EnabledSwapHTWTCity)
                {
                    // The alert has an empty title, and returning after it leaves the card
                    // unchanged.
                    await CardNavigation.Owner.DisplayAlert("", AppResources.city_swapping_is_not, AppResources.ok);
                    return;
                }
                else if (!IsInSwapCity)
                {
                    // A tap during a running preview does nothing, so the view lists and held
                    // cities are not rebuilt mid-preview.
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Starts the real swap on the watch. It shows a loading overlay, subscribes to write
        /// responses and writes the swap command. It does nothing for a watch that is not a
        /// ConnectingWatch.
        /// </summary>
        void MSendButton_Clicked(object sender, EventArgs e)
        {

            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);

                // The handler is attached before the write, so a response raised during or right
                // after WriteSwapHTWTCity is not missed.
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                adobe.ActionStartBLECommunication(watch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        /// <summary>
        /// Handles the watch's answer to the swap write. It unsubscribes, resolves the overlay into
        /// the finish or cancel animation, and reports the result to analytics.
        /// </summary>
        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other targets are ignored and the handler stays subscribed until the
            // swap response arrives.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    // The subscription is one-shot: removing it here means a second swap needs a
                    // new Send tap to listen again.
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    // The result is passed to RequestHide as well as used in its callback.
                    bool isSuccess = (e.Result == WatchConstants.GattResult.Success);
                    // The overlay shows success or failure before hiding. The finish animation
                    // runs only after that, only on success and only if the overlay still exists;
                    // a failure cancels the preview instead. If the card
                    // disappeared first, OnDisappearingStarted has already cleared the overlay,
                    // and the views are reverted on disappearing.
                    mOverlay.RequestHide(() =>
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;

                        if (isSuccess)
                        {
                            ExecuteSwapHtWtFinishAnimation();
                        }
                        else
                        {
                            ExecuteSwapHtWtCancelAnimation();
                        }
                    }, isSuccess);
                }

                // Analytics runs whether or not the overlay still exists. On success it records
                // the cities read from the watch after the write.
                var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    var props = new Dictionary<string, string>();
                    props.Add("after_ht_city", watch.HTCity.CityName);
                    props.Add("after_wt_city", watch.WTCity.CityName);
                    adobe.ActionSuccessBLECommunication(null, "event118");
                    adobe.TrackState(AdobeAnalytics.AdobeTrackState.kWTSetting, props);
                }
                else
                {
                    adobe.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Shared by the cancel button and OnBackButtonPressed, which passes null for both
        /// arguments; neither is read. Outside a preview it does nothing.
        /// </summary>
        void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// An aborted preview, finish or cancel animation leaves views half moved, so reverting
        /// restores the normal layout. The cancel animation also stores its name in
        /// mSwapFinishAnimName and is caught by the same test.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Animates from the preview back to the normal layout after a successful write. If another
        /// card is current, it reverts straight away with no animation.
        /// </summary>
        void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.ExecuteSwapHtWtFinishAnimation()");
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
            }
            else
            {
                // Input is blocked for the 700 ms run and re-enabled in the completion callback.
                CardNavigation.Owner.IsUserInteractionEnable = false;

                // The labels snap back to their unshifted positions with their normal colors,
                // while each view takes the other city: the world view gets mHtCityForSwap and the
                // home view mWtCityForSwap. The names therefore stay where the preview slid them.
                mWtInfoView.CityNameLabel.TranslationX = 0;
                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.WT_CITY_NAME_COLOR;
                mWtInfoView.DateView.TranslationX = 0;
                mWtInfoView.ClockView.TranslationX = 0;
                mWtInfoView.SetCity(mHtCityForSwap);

                mHtInfoView.CityNameLabel.TranslationX = 0;
                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.HT_CITY_NAME_COLOR;
                mHtInfoView.DateView.TranslationX = 0;
                mHtInfoView.ClockView.TranslationX = 0;
                mHtInfoView.SetCity(mWtCityForSwap);

                var action = new Animation();
                // Each part runs from 0.0 to 700 / 700 = 1.0, so all of them span the whole 700
                // ms.
                uint duration = 700;
                action.Add(0.0, 700.0f / duration, new Animation(y => mSendButton.TranslationY = y, mSendButton.TranslationY, 0, Easing.CubicOut, null));
                action.Add(0.0, 700.0f / duration, new Animation((o) => {
                        // Math.Max means a faded-out view never dims during this fade-in. One
                        // already above o keeps its opacity until o passes it.
                        foreach (var view in mFadedOutViews)
                        {
                            view.Opacity = Math.Max(view.Opacity, o);
                        }

                        CardNavigation.Owner.NavigationBar.Opacity = o;

                        foreach (var view in mFadedInViews)
                        {
                            view.Opacity = 1.0 - o;
                        }

                        CardNavigation.ChangeTabOpacity(o);
                }, 0.0, 1.0));

                action.Add(0.0, 700.0f / duration, new Animation(x => mWtInfoView.Caption.TranslationX = x, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut, null));
                // The watch returns to offset.Y, its resting position on this card (see
                // WatchOffset), from wherever the preview left it.
                var offset = WatchOffset();
                action.Add(0.0, 700.0f / duration, new Animation(y => CardNavigation.WatchView.TranslationY = y, CardNavigation.WatchView.TranslationY, offset.Y, Easing.CubicOut, null));

                // When the animation completes, the preview lists and held cities are cleared and
                // the watch view and clocks are set from the watch's current cities. Input,
                // flicking and the watch move timer are then restored.
                mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(action, duration, null, () =>
                {
                    mSwapFinishAnimName = null;

                    mFadedInViews.Clear();
                    mFadedOutViews.Clear();
                    mTranslatedViews.Clear();

                    // If the watch is no longer a ConnectingWatch, the city, clock and mask
                    // cleanup in this block is skipped, but input and flicking are still
                    // re-enabled.
                    var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                    if (watch != null)
                    {
                        CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                        CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);

                        CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                        CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);

                        CardNavigation.StartClockUpdater();

                        mHtCityForSwap = null;
                        mWtCityForSwap = null;

                        mMaskView.IsVisible = false;
                        mCancelButton.IsVisible = false;
                        mMessageLabel.IsVisible = false;
                        mMaskView.TranslationY = 0;

                    }

                    CardNavigation.Owner.IsUserInteractionEnable = true;
                    CardNavigation.IsFlickEnable = true;

                    // The owner is cast to HomePageQXSA8 to refresh the page's data after the
                    // swap.
                    var homePageQXSA8 = CardNavigation.Owner as HomePageQXSA8;
                    homePageQXSA8.UpdateData();
                    CardNavigation.StartWatchMoveAnimationTimer();
                }, 30);
            }
        }

        /// <summary>
        /// Ends a preview without a write. It covers the card with a screen capture and resets the
        /// views underneath, then fades the capture out while the navigation bar and title fade
        /// back in. If another card is current, it reverts directly.
        /// </summary>
        void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.ExecuteSwapHtWtCancelAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
            }
            else
            {
                CardNavigation.Owner.IsUserInteractionEnable = false;

                // The capture is started here on the calling thread; only the wait for it runs
                // inside Task.Run.
                var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
                // The capture is awaited off the UI thread, and the views are touched only back on
                // the main thread. If the capture is null or fails, the views are reverted without
                // the animation.
                Task.Run(async () =>
                {
                    // Measures how long the capture took, so that time can be taken out of the
                    // animation.
                    var stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();

                    try
                    {
                        await task;
                    }
                    catch (Exception)
                    {
                    }

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var capture = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                        if (capture != null)
                        {
                            stopwatch.Stop();

                            // The capture time, capped at 700 ms, is subtracted from 1700. For
                            // example, a 250 ms capture gives remainPeriod 1450 and a crossfade
                            // argument of 1000 - 250 = 750. A 900 ms capture is capped to 700,
                            // giving remainPeriod 1000 and 300.
                            uint cancelDuration = 1700;
                            uint checkMaxPeriod = 700;
                            var checkPeriod = Math.Min((uint)stopwatch.ElapsedMilliseconds, checkMaxPeriod);
                            var remainPeriod = cancelDuration - checkPeriod;

                            var homePage = CardNavigation.Owner as HomePage;
                            var cancelAction = new Animation();

                            // The capture is shown fully opaque on top of the card before any view
                            // underneath changes, so the resets below happen out of sight.
                            mCancelView.Opacity = 1;
                            mCancelView.Source = ImageSource.FromFile(capture);
                            mCancelView.IsVisible = true;

                            // The first callback can fire many times; this flag makes its reset
                            // body run only once.
                            var first = true;

                            AnimUtils.AddAnimation(cancelAction, (v) =>
                            {
                                if (first == true)
                                {
                                    first = false;

                                    // Without a ConnectingWatch the reset is skipped, but the
                                    // crossfade and completion still run.
                                    var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                                    if (watch == null)
                                    {
                                        return;
                                    }

                                    // Set the city position and color to HT/WT state
                                    mWtInfoView.CityNameLabel.TranslationX = 0;
                                    mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.WT_CITY_NAME_COLOR;
                                    mWtInfoView.DateView.TranslationX = 0;
                                    mWtInfoView.ClockView.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.HT_CITY_NAME_COLOR;
                                    mHtInfoView.DateView.TranslationX = 0;
                                    mHtInfoView.ClockView.TranslationX = 0;

                                    mSendButton.TranslationY = 0;
                                    // The navigation bar and title image are left out of the reset
                                    // because the second animation fades them in as the capture
                                    // fades out.
                                    foreach (var view in mFadedOutViews)
                                    {
                                        if (view != CardNavigation.Owner.NavigationBar && view != homePage.TitleImage)
                                        {
                                            view.Opacity = 1;
                                        }
                                    }

                                    foreach (var view in mFadedInViews)
                                    {
                                        view.Opacity = 0;
                                    }

                                    CardNavigation.ChangeTabOpacity(1);
                                    mWtInfoView.Caption.TranslationX = 0;
                                    var offset = WatchOffset();
                                    CardNavigation.WatchView.TranslationY = offset.Y;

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
                            }, remainPeriod, 200.0, 100.0, 0, 1.0, Easing.Linear);

                            // A crossfade with v going from 1 to 0: the capture fades out while
                            // the navigation bar and title fade in. At v = 0.25 the capture is at
                            // 0.25 and the bar at 0.75.
                            AnimUtils.AddAnimation(cancelAction, (v) =>
                            {
                                CardNavigation.Owner.NavigationBar.Opacity = 1.0 - v;
                                homePage.TitleImage.Opacity = 1.0 - v;
                                mCancelView.Opacity = v;
                            }, remainPeriod, 1000 - checkPeriod, 700.0, 1.0, 0.0, Easing.Linear);


                            // The name goes into mSwapFinishAnimName, so OnAnimationAborted
                            // reverts the views if this animation is aborted. The completion drops
                            // the capture and re-enables input, flicking and the watch move timer.
                            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(cancelAction, remainPeriod, null, () =>
                            {
                                mSwapFinishAnimName = null;
                                mCancelView.Source = null;
                                CardNavigation.Owner.IsUserInteractionEnable = true;
                                mCancelView.IsVisible = false;

                                CardNavigation.IsFlickEnable = true;
                                CardNavigation.StartWatchMoveAnimationTimer();
                            }, 20);
                        }
                        else
                        {
                            // With no capture, the views are reverted immediately and input is
                            // re-enabled, since this path never reaches the animation's
                            // completion.
                            RevertViewsAfterSwapAnimation();
                            CardNavigation.Owner.IsUserInteractionEnable = true;
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Plays the 6500 ms swap preview on the card and the watch image. It records which views
        /// it fades and moves so every ending path can undo them. It leaves input enabled but
        /// flicking disabled until Send, cancel or a revert ends the preview.
        /// </summary>
        void ExecuteSwapHtWtAnimation()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.ExecuteSwapHtWtAnimation()");

            var watchView = (WatchViewQXSA8)CardNavigation.WatchView;
            // The watch move timer and the clock updater are stopped so neither moves the watch or
            // its hands while the preview drives them; every ending path restarts both.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask, parked below the card by LayoutContents, is moved up by its own height to
            // cover the card while fading in.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // These lists are what the finish, cancel and revert paths restore. A view faded or
            // moved here but missing from the lists would keep its preview state.
            mFadedOutViews.Clear();
            mFadedOutViews.Add(CardNavigation.Owner.NavigationBar);
            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add(CardNavigation.LeftBorder);
            mFadedOutViews.Add(CardNavigation.RightBorder);
            mFadedOutViews.Add(CardNavigation.CenterBorder);
            mFadedOutViews.Add(CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(CardNavigation.TabRightEdge);
            var homePage = CardNavigation.Owner as HomePage;
            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
            mFadedOutViews.Add(homePage.TitleImage);
            mFadedOutViews.Add(mHtInfoView.BackgroundView);
            mFadedOutViews.Add(mWtInfoView.BackgroundView);
            mFadedOutViews.Add(watchView.BodyImage);

            mFadedInViews.Clear();
            mFadedInViews.Add(mMaskView);
            mFadedInViews.Add(mCancelButton);
            mFadedInViews.Add(mMessageLabel);

            mTranslatedViews.Clear();
            mTranslatedViews.Add(CardNavigation.WatchView);
            mTranslatedViews.Add(mHtInfoView.CityNameLabel);
            mTranslatedViews.Add(mHtInfoView.DateView);
            mTranslatedViews.Add(mHtInfoView.ClockView);
            mTranslatedViews.Add(mWtInfoView.CityNameLabel);
            mTranslatedViews.Add(mWtInfoView.DateView);
            mTranslatedViews.Add(mWtInfoView.ClockView);
            mTranslatedViews.Add(mWtInfoView.Caption);
            mTranslatedViews.Add(mSendButton);

            var action = new Animation();
            // Every part below is placed with fractions of 6500. For example, 200 / 6500 to 800 /
            // 6500 runs from 200 ms to 800 ms.
            uint swapAnimDuration = 6500;

            // The caller only starts the preview for a ConnectingWatch, so watch is non-null here.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;

            // Background
            action.Add(200.0f / swapAnimDuration, 800.0f / swapAnimDuration,
                       new Animation((o) => {
                           CardNavigation.Owner.NavigationBar.Opacity = o;
                           homePage.TitleImage.Opacity = o;
                           mSwapButton.Opacity = o;
                           mHtInfoViewBg.Opacity = o;
                           mWtInfoViewBg.Opacity = o;

                           mHtInfoView.BackgroundView.Opacity = o;
                           mWtInfoView.BackgroundView.Opacity = o;
                           mMaskView.Opacity = 1.0 - o;

                           CardNavigation.LeftBorder.Opacity = o;
                           CardNavigation.RightBorder.Opacity = o;
                           CardNavigation.CenterBorder.Opacity = o;
                           CardNavigation.TabLeftEdge.Opacity = o;
                           CardNavigation.TabRightEdge.Opacity = o;

                           CardNavigation.ChangeTabOpacity(o);
                       },
                       1.0, 0.0));

            // Over the same window the watch body only dims, to 0.5.
            action.Add(200.0f / swapAnimDuration, 800.0f / swapAnimDuration,
                       new Animation((o) => {
                           watchView.BodyImage.Opacity = o;
                       },
                       1.0, 0.5));

            var offset = WatchOffset();
            // Moves the watch so its center sits at 42% of the navigation height. Its TranslationY
            // goes from the resting offset.Y to moveWatchEndY - watchView.Y.
            var moveWatchEndY = CardNavigation.Height * 0.42f - CardNavigation.WATCH_HEIGHT / 2;


            action.Add(500.0f / swapAnimDuration, 1500.0f / swapAnimDuration,
                       new Animation(y => watchView.TranslationY = y, offset.Y, moveWatchEndY - watchView.Y, Easing.CubicOut, null));

            // World City
            var infoWidth = HomeWorldtimeCityInfoViewQXSA8.INFO_AREA_WIDTH;

            // Centers the world caption in one info area. For example, infoWidth 150 and caption
            // width 60 give x = 45, and with the caption at X 10 it moves by dx1 = 35.
            var wtCityNameX = (infoWidth - mWtInfoView.Caption.Width) / 2;
            var dx1 = wtCityNameX - mWtInfoView.Caption.X;

            action.Add(500.0f / swapAnimDuration, 1500.0f / swapAnimDuration,
                       new Animation(x => mWtInfoView.Caption.TranslationX = x, 0, dx1, Easing.CubicOut, null));

            // From 500 to 1500 ms the cancel button and guide label appear and the disclosure icon
            // fades out.
            action.Add(500.0f / swapAnimDuration, 1500.0f / swapAnimDuration,
                       new Animation((o) => { 
                           mCancelButton.Opacity = o;
                           mMessageLabel.Opacity = o;
                           mWtInfoView.DisclosureIcon.Opacity = 1.0 - o;
                       }, 0, 1));

            // infoWidth + 8 is the distance between the two halves of the row, so moving the world
            // labels right and the home labels left by it makes them trade places.
            var dx2 = infoWidth + 8;
            action.Add(1800.0f / swapAnimDuration, 2500.0f / swapAnimDuration,
                       new Animation(x => 
                       { 
                           mWtInfoView.CityNameLabel.TranslationX = x;
                           mHtInfoView.CityNameLabel.TranslationX = -x;

                       }, 0, dx2, Easing.CubicOut, null));

            // The two name colors trade places as v goes from 0 to 1. The world label goes from
            // (237, 42, 29) to (26, 26, 26) and the home label the other way; at v = 0.5 the world
            // one is (132, 34, 28) after integer truncation.
            action.Add(1800.0f / swapAnimDuration, 2500.0f / swapAnimDuration,
                       new Animation((v) =>
                       {
                           int r, g, b;
                           r = Math.Min(255, 237 + (int)(-211 * v));
                           g = Math.Min(255, 42 + (int)(-16 * v));
                           b = Math.Min(255, 29 + (int)(-3 * v));
                           mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);

                           r = Math.Min(255, 26 + (int)(211 * v));
                           g = Math.Min(255, 26 + (int)(16 * v));
                           b = Math.Min(255, 26 + (int)(3 * v));
                           mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);
                       }, 0, 1, Easing.CubicOut, null));

            // Dates and clocks slide the same distance 200 ms after the names, from 2000 to 2700
            // ms.
            action.Add(2000.0f / swapAnimDuration, 2700.0f / swapAnimDuration,
                       new Animation(x =>
                       {
                           mWtInfoView.DateView.TranslationX = x;
                           mWtInfoView.ClockView.TranslationX = x;

                           mHtInfoView.DateView.TranslationX = -x;
                           mHtInfoView.ClockView.TranslationX = -x;
                       }, 0, dx2, Easing.CubicOut, null));
            

            // Execute animation
            var htDT = mHtCityForSwap.CityTimeInfo.DateTime;
            var wtDT = mWtCityForSwap.CityTimeInfo.DateTime;

            // Seconds since midnight; for example, 10:00:00 gives 36000 and 19:00:00 gives 68400.
            var htSeconds = htDT.Hour * 3600 + htDT.Minute * 60 + htDT.Second;
            var wtSeconds = wtDT.Hour * 3600 + wtDT.Minute * 60 + wtDT.Second;

            // Each side moves forward to the other's time, wrapped into one day. With home 36000
            // and world 68400, the home hands move 32400 seconds and the world hands -32400 +
            // 86400 = 54000, ending at 122400 % 86400 = 36000.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 24 * 60 * 60;
            }
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 24 * 60 * 60;
            }

            // The 24-hour or 12-hour hand type is chosen from the watch view, and the world hour
            // value is passed to it.
            var hourHand = watchView.Is24HourClock ? HandType.kStand24_S_Hand : HandType.kStand12_S_Hand;
            action.Add(3500.0f / swapAnimDuration, 4500.0f / swapAnimDuration,
                      new Animation((v) =>
                      {
                          // Turns the animated home time into angles at 6 per minute and 30 per
                          // hour. For example, 45000 seconds gives 750 % 60 * 6 = 180 and 12.5 *
                          // 30 = 375.
                          double htDt = (htSeconds + htMovingSeconds * v) % 86400;
                          var minuteAngle = htDt / 60 % 60 * 6;
                          var hourAngle = htDt / 60 / 60 * 30;

                          CardNavigation.WatchView.AdjustHand(HandType.kSecondHand, minuteAngle);
                          CardNavigation.WatchView.AdjustHand(HandType.kMinuteHand, hourAngle);

                          // The world time is passed as whole minute and hour counts, not angles;
                          // 122400 % 86400 = 36000 gives minute 0 and hour 10.
                          double wtDt = (wtSeconds + wtMovingSeconds * v) % 86400;
                          var minute = Math.Floor(wtDt / 60 % 60);
                          var hour = Math.Floor(wtDt / 60 / 60);
                          CardNavigation.WatchView.AdjustHand(HandType.kSub1Hand, minute);
                          CardNavigation.WatchView.AdjustHand(hourHand, hour);
                      },0, 1, Easing.CubicInOut, () => {

                          // After the hands finish, the watch view shows the held world city as
                          // home and the held home city as world.
                          watchView.AdjustHomeCity(mWtCityForSwap);
                          watchView.AdjustWorldCity(mHtCityForSwap);

                      }));

            // The week indicator fades out from 3500 to about 3833 ms, is set to htDT's day of
            // week, then fades in from about 4167 to 4500 ms.
            var fadeInOutTime = 1000.0 / 3;
            var fadeAnimTime = 3500 + fadeInOutTime;
            var fadeInTime = 4500 - fadeInOutTime;

            action.Add(3500.0f / swapAnimDuration, fadeAnimTime / swapAnimDuration,
                      new Animation((o) =>
                      {
                          watchView.FadeWeek(o);
                      }, 1.0, 0.0, null, () => watchView.AdjustWeek((int)htDT.DayOfWeek)));

            action.Add(fadeInTime / swapAnimDuration, 4500.0f / swapAnimDuration,
                      new Animation((o) =>
                      {
                          watchView.FadeWeek(o);
                      }, 0.0, 1.0, null, null));

            action.Add(4800.0f / swapAnimDuration, 5400.0f / swapAnimDuration,
                      new Animation((t) =>
                      {
                          // A single smooth pulse: t = 0 gives 0, t = 0.5 gives 1 and t = 1 gives
                          // 0 again. The completion forces the flash back to 0.
                          var v = (1.0 - Math.Cos(2 * Math.PI * t)) / 2;
                          watchView.FlashHands(v);
                          watchView.FlashFace(v);
                      }, 0.0, 1.0, null, () => {
                          watchView.FlashHands(0);
                          watchView.FlashFace(0);
                      }));

            // The send button, parked at the bottom edge, rises by its own height into view for
            // the last 700 ms.
            action.Add(5800.0f / swapAnimDuration, 6500.0f / swapAnimDuration,
                       new Animation(y => mSendButton.TranslationY = y, 0, -mSendButton.Height, Easing.CubicOut, null));

            // Input comes back when the preview ends, but flicking stays off so the card cannot be
            // swiped away while the preview waits for Send or Cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(action, swapAnimDuration, null, () => 
            {
                mSwapAnimName = null;
                CardNavigation.Owner.IsUserInteractionEnable = true;

                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        /// <summary>
        /// Puts every view back to its normal state with no animation. It restores the held cities,
        /// clears the preview lists and names, re-registers the clocks and restarts the updater,
        /// and re-enables flicking and the watch move timer.
        /// </summary>
        void RevertViewsAfterSwapAnimation()
        {
            Log.Debug("TAG", "HomeWorldtimeCardQXSA8.RevertViewsAfterSwapAnimation()");

            // Set the city position and color to HT/WT state
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The held cities go back onto their own views, which undoes the crosswise assignment
            // made by the finish animation.
            mWtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSA8.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0;
            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1;
            }

            // The navigation bar is also set directly, since the lists may already be empty when
            // this runs.
            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0;
            }
            var watchView = CardNavigation.WatchView;
            // Clears any flash left by an aborted pulse.
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            
            CardNavigation.ChangeTabOpacity(1);
            mWtInfoView.Caption.TranslationX = 0;
            var offset = WatchOffset();
            watchView.TranslationY = offset.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // Without a ConnectingWatch, the watch view cities and clocks are not reset, and the
            // clock updater is not restarted.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                watchView.AdjustHomeCity(watch.HTCity);
                watchView.AdjustWorldCity(watch.WTCity);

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

            mSwapFinishAnimName = null;

            mCancelView.Source = null;
            mCancelView.IsVisible = false;
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Returns the difference between the WatchBounds of card items 1 and 4 (named HTWT and
        /// Alarm by the locals). Its Y is the watch view's resting TranslationY on this card, and
        /// every path that ends a preview moves the watch back to it.
        /// </summary>
        Point WatchOffset()
        {
            var watchBoundsHTWT = CardNavigation.CardItems[1].WatchBounds;
            var watchBoundsAlarm = CardNavigation.CardItems[4].WatchBounds;
            Point translate = new Point(watchBoundsAlarm.X - watchBoundsHTWT.X, watchBoundsAlarm.Y - watchBoundsHTWT.Y);
            return translate;
        }
    }
}
