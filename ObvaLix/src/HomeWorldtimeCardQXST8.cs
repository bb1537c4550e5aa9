/*
 * Shows two city clocks, a home-time slot and a world-time slot, beneath a watch image, and runs
 * an animation that exchanges the two cities on the drawn watch before the exchange is written to
 * a connected watch. InitContent builds every view once and LayoutContents places them. The
 * lifecycle overrides set opacities by whether the provider returns a ConnectingWatch. The swap
 * button enters a state flagged by IsInSwapCity that lasts until Send or Cancel. The write
 * response picks the finish or cancel animation, and RevertViewsAfterSwapAnimation resets
 * everything at once when an animation is aborted or the card is not current.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// Card item whose views are all registered in the inherited Elements list, with bounds
    /// assigned through FindElement in LayoutContents.
    /// </summary>
    class HomeWorldtimeCardQXST8 : CardItem
    {
        /// <summary>
        /// The watch is looked up through the provider on each use rather than stored, so each
        /// handler tests the connection state at that moment.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;
        // foreground
        private HomeWorldtimeCityInfoViewQXST8 mWtInfoView;
        /// <summary>
        /// Left-slot background; LayoutContents gives the world-time button the same bounds, so it
        /// forms that button's visible face.
        /// </summary>
        private DordarioImage mWtInfoViewBg;
        /// <summary>
        /// Home-time view; it shares the full two-slot bounds with mWtInfoView and is made
        /// input-transparent in InitContent.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXST8 mHtInfoView;
        /// <summary>
        /// Right-slot background, placed one slot width plus 8 to the right of mWtInfoViewBg.
        /// </summary>
        private DordarioImage mHtInfoViewBg;

        /// <summary>
        /// Swap button; shown and opaque only for a ConnectingWatch, and faded out while a swap is
        /// pending.
        /// </summary>
        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;
        /// <summary>
        /// Placed just below the visible area by LayoutContents and slid up into view by the swap
        /// animation.
        /// </summary>
        private DordarioButton mSendButton;

        /// <summary>
        /// Cancel button, message label and mask appear only during a pending swap; each is in
        /// mFadedInViews while it lasts.
        /// </summary>
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        private BoxView mMaskView;
        /// <summary>
        /// Full-screen image that shows a screen capture during the cancel animation and fades out
        /// to reveal the reset layout.
        /// </summary>
        private DordarioImage mCancelView;

        /// <summary>
        /// Loading overlay shown while the swap write is in progress; null when none is shown.
        /// </summary>
        private LoadingOverlay mOverlay;
        /// <summary>
        /// Clones of the watch's cities taken when the swap animation starts; the finish and revert
        /// paths show them in the opposite views, then reset both fields to null.
        /// </summary>
        private City mWtCityForSwap = null;
        private City mHtCityForSwap = null;
        /// <summary>
        /// Names returned by StartAnimation, compared in OnAnimationAborted to detect that a swap
        /// animation was cut short; the cancel animation also stores its name in
        /// mSwapFinishAnimName.
        /// </summary>
        private string mSwapAnimName = null;
        private string mSwapFinishAnimName = null;

        /// <summary>
        /// Views the swap animation dims and brightens; the finish, cancel and revert paths restore
        /// their opacities from these lists before clearing them.
        /// </summary>
        private readonly List<View> mFadedOutViews = new List<View>();
        private readonly List<View> mFadedInViews = new List<View>();
        /// <summary>
        /// Filled and cleared together with the two lists above.
        /// </summary>
        private readonly List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// The 24 by 12 icon gets padding of (44 - 24) / 2 = 10 horizontally and (44 - 12) / 2 = 16
        /// vertically, so the tappable area is 44 by 44.
        /// </summary>
        private static readonly double SWAP_BUTTON_ICON_WIDTH = 24;
        private static readonly double SWAP_BUTTON_ICON_HEIGHT = 12;
        private static readonly double SWAP_BUTTON_SIZE = 44;
        private static readonly double SEND_BUTTON_TEXT_SIZE = 14;
        private static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        private static readonly double CANCEL_BUTTON_HEIGHT = 65;

        /// <summary>
        /// Makes the analytics state in OnAppearingFinished fire only on the first appearance of
        /// this instance.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// True from ExecuteSwapHtWtAnimation until a finish, cancel or revert clears
        /// mFadedInViews; this flag blocks a second swap and turns Back into Cancel.
        /// </summary>
        private bool IsInSwapCity => mFadedInViews.Count > 0;

        private CardNavigationControl mCardNavigation;
        /// <summary>
        /// The info views are built in the constructor, so the setter forwards each new navigation
        /// control to both of them.
        /// </summary>
        public override CardNavigationControl CardNavigation
        {
            get => mCardNavigation;
            set
            {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }
        /// <summary>
        /// Returns null when no provider was given.
        /// </summary>
        public IWatch Watch => mWatchProvider?.GetWatch();

        /// <summary>
        /// Subscribes to the home page's connection changes and builds the views; the three
        /// durations are handed to the base card.
        /// </summary>
        public HomeWorldtimeCardQXST8(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;
            TabTitle = AppResources.world_time_big;
            // Removed again in DisposeItem through CardNavigation.Owner when that owner is a
            // HomePage.
            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            SwipeAnimDuration = 600;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;

            InitContent();
        }

        /// <summary>
        /// Releases the base item first, then drops the connection-state subscription so the page
        /// no longer calls into this card.
        /// </summary>
        protected override void DisposeItem()
        {
            base.DisposeItem();

            var page = CardNavigation.Owner as HomePage;
            if (page != null)
            {
                page.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
        }

        /// <summary>
        /// Creates each view with its theme colours and handlers and registers it as a card
        /// element; LayoutContents assigns the positions afterwards.
        /// </summary>
        private void InitContent()
        {
            var theme = App.Model.AppTheme();

            // Black overlay kept behind the watch and input-transparent; it starts below the
            // screen and is slid up and faded in to darken the card during a swap.
            mMaskView = new BoxView { BackgroundColor = Color.Black, InputTransparent = true };
            Elements.Add(new CardItemElement { View = mMaskView, IsBehindWatch = true });

            // FOREGROUND
            mWtInfoViewBg = new DordarioImage { Source = "cmn_timebase_worldtime" };
            Elements.Add(new CardItemElement { View = mWtInfoViewBg });
            // The home-time background and view ignore input, so taps on the shared area reach the
            // world-time view and button instead.
            mHtInfoViewBg = new DordarioImage { Source = "cmn_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement { View = mHtInfoViewBg });

            mHtInfoView = new HomeWorldtimeCityInfoViewQXST8(mCardNavigation, true) { InputTransparent = true };
            Elements.Add(new CardItemElement { View = mHtInfoView });
            // The world-time view takes input; it carries the disclosure icon and caption that the
            // swap animation fades and moves.
            mWtInfoView = new HomeWorldtimeCityInfoViewQXST8(mCardNavigation, false);
            Elements.Add(new CardItemElement { View = mWtInfoView });
            // Transparent button over the left slot that opens the world-time settings page when
            // the watch is connected.
            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement { View = mWorldtimeButton });

            // Its Clicked handler writes the city exchange to the watch; it is reachable only
            // after the swap animation has slid it up.
            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = AppResources.send_setting_to_watch
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement { View = mSendButton });
            // Top-left text button with a fixed 65 height and top-aligned text; LayoutContents
            // derives its y from these sizes.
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
                Spacing = 0
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement { View = mCancelButton });
            // Guide text shown during a pending swap; input-transparent so it never blocks the
            // watch area.
            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Guide",
                Text = @AppResources.the_main_hands_lower_dial_small_hands_are_switched,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement { View = mMessageLabel });

            // The swap icon is requested at its icon size; the padding enlarges it to
            // SWAP_BUTTON_SIZE.
            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2)
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement { View = mSwapButton });

            // Starts hidden and transparent; only the cancel animation shows it.
            mCancelView = new DordarioImage { Opacity = 0, IsVisible = false };
            Elements.Add(new CardItemElement { View = mCancelView });
        }

        /// <summary>
        /// Positions each element from the parent size. The send button and the mask are placed
        /// below the bottom edge and are moved into view only by translation during a swap.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            // The watch is centred horizontally with its centre at 35% of the height; for a height
            // of 600 its centre sits at y = 210.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2, parentHeight * 0.35f - CardNavigation.WATCH_HEIGHT / 2, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            // The info row ends 62 above the bottom edge.
            var infoContainerY = parentHeight - 62 - HomeWorldtimeCityInfoViewQXST8.HEIGHT;
            var halfWidth = parentWidth / 2;

            var infoWidth = HomeWorldtimeCityInfoViewQXST8.INFO_AREA_WIDTH;
            var infoHeight = HomeWorldtimeCityInfoViewQXST8.HEIGHT;

            // The left slot ends 4 left of centre; with width 375 and a slot width of 150, ht_x =
            // 187.5 - 4 - 150 = 33.5.
            var ht_x = halfWidth - 4 - infoWidth;

            // Both info views span both slots plus the 8 gap, 308 wide in the example above, so
            // each view can place its content in either slot.
            var infoContainerBounds = new Rectangle(ht_x, infoContainerY, infoWidth * 2 + 8, infoHeight);
            FindElement(mWtInfoView).Bounds = infoContainerBounds;
            var wtInfoViewBgBounds = new Rectangle(ht_x, infoContainerY, infoWidth, infoHeight);
            FindElement(mWtInfoViewBg).Bounds = wtInfoViewBgBounds;
            // The world-time button gets exactly the left background's bounds.
            FindElement(mWorldtimeButton).Bounds = wtInfoViewBgBounds;

            // Centres the 44 square both in the 8 gap between the slots and vertically within the
            // info row.
            var swapButtonBounds = new Rectangle((parentWidth - SWAP_BUTTON_SIZE) / 2, infoContainerY + (HomeWorldtimeCityInfoViewQXST8.HEIGHT - SWAP_BUTTON_SIZE) / 2, SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);
            FindElement(mSwapButton).Bounds = swapButtonBounds;

            FindElement(mHtInfoView).Bounds = infoContainerBounds;
            // Offsetting by infoWidth + 8 is the same distance the swap animation moves labels, so
            // content lands exactly on the other slot.
            FindElement(mHtInfoViewBg).Bounds = wtInfoViewBgBounds.Offset(infoWidth + 8, 0);
            // Each info view lays out its own children for the shared container width.
            mHtInfoView.LayoutContents(infoContainerBounds.Width);
            mWtInfoView.LayoutContents(infoContainerBounds.Width);

            // The 65-high send button starts at y = parentHeight, just off-screen; the swap
            // animation moves it up by its own height.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            // 39 - (65 - 13) / 2 - 13 = 0, so the cancel button's top equals the status bar
            // height.
            var cancelBottomMargin = 39 - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2 - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15, cancelBottomMargin, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            var guideTopMargin = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            // On 4:3 screens the guide sits 30 higher.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
                guideTopMargin -= 30;

            FindElement(mMessageLabel).Bounds = new Rectangle(15, guideTopMargin, parentWidth - 30, AbsoluteLayout.AutoSize);

            // The mask is as tall as the card and starts directly below it;
            // ExecuteSwapHtWtAnimation translates it up by its height to cover the card.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);

            // The capture image covers the whole card so it can hide the reset of the views
            // beneath it.
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Clears any leftover swap state before reloading the cities, then hides the swap-only
        /// controls by opacity.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // Reverting first means RefreshCityInfo afterwards reads the watch's current cities
            // and leaves no swapped views behind.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
            RefreshCityInfo();

            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;

            // On a page transition the world-time menu mode is applied at full strength at once
            // rather than faded in by the card animation.
            if (isPageTransition)
            {
                CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, 1);
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            var watch = mWatchProvider.GetWatch();
            // Any watch other than a ConnectingWatch gets an unknown battery level.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);
            }
        }

        /// <summary>
        /// Ends the appearance by hiding the swap-only controls outright and showing the swap
        /// button only for a ConnectingWatch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.OnAppearingFinished()");
            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            var isConnected = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isConnected;

            // The tracking state is sent only once per card instance.
            if (mIsFirstTime)
            {
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.TrackState(AdobeAnalytics.AdobeTrackState.CoordinatedUniversalTime);
                mIsFirstTime = false;
            }

            mCancelView.IsVisible = false;
        }

        /// <summary>
        /// Stops listening for the write response and removes any loading overlay, so no result is
        /// processed after the card starts to leave.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.OnDisappearingStarted()");
            base.OnDisappearingStarted(isPageTransition);

            if (Watch is ConnectingWatch watch)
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
            Log.Debug("", "HomeWorldtimeCardQXST8.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            // An unfinished swap is undone once the card is gone so it reappears in its normal
            // layout.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// On disconnect the card jumps to its appeared state, which OnTransitionAnimationFinished
        /// re-evaluates for a watch that may no longer be connected.
        /// </summary>
        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                OnTransitionAnimationFinished(true);
            }
        }

        /// <summary>
        /// While this card is current and a swap is pending, Back runs the cancel path and reports
        /// the press as handled; otherwise the base class decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            var ret = false;
            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                MCancelButton_Clicked(null, null);
                ret = true;
            }
            if (!ret)
            {
                ret = base.OnBackButtonPressed();
            }
            return ret;
        }

        /// <summary>
        /// Queues the fade of the info row and swap button for the page transition, using the
        /// connection state read once here.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.InitTransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            // Appearing starts from zero opacity; disappearing runs the same step over the range 1
            // to 0.
            if (willAppear)
            {
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;

                var anim = new CardAnimation(0, 1, o =>
                {
                    // Connected: all five views follow o. Otherwise the info views reach only half
                    // opacity, and the backgrounds and swap button stay hidden.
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
                        var oo = o * 0.5;
                        mWtInfoView.Opacity = oo;
                        mHtInfoView.Opacity = oo;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                    // The watch's world-time menu mode fades in together with the info row.
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                }, 0, 1, null, () =>
                {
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
                        var oo = 0.0;
                        mWtInfoView.Opacity = oo;
                        mHtInfoView.Opacity = oo;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                }, () =>
                {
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
                        var oo = 0.5;
                        mWtInfoView.Opacity = oo;
                        mHtInfoView.Opacity = oo;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }
                    mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                });

                // Registered with the page transition so it runs alongside the other card
                // animations.
                AddPageCardAnimation(anim);
            }
            else
            {
                // Disappearing: o runs from 1 to 0, and the two trailing callbacks set the fully
                // shown and hidden states.
                var anim = new CardAnimation(0, 1, o =>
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
                        var oo = o * 0.5;
                        mWtInfoView.Opacity = oo;
                        mHtInfoView.Opacity = oo;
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
                });

                AddPageCardAnimation(anim);
            }
        }

        /// <summary>
        /// Forces the final appeared values directly; OnAppearingAnimationAborted and a lost
        /// connection use it too, not only a completed transition.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;
                var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;
                // The connection state is read again here, so a watch that disconnected during the
                // transition ends dimmed.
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
                    // Disconnected: only the info views are set, to half opacity, and the other
                    // three keep their current opacity.
                    var oo = 0.5;
                    mWtInfoView.Opacity = oo;
                    mHtInfoView.Opacity = oo;
                }
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                // Hides any leftover capture image from the cancel animation.
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Loads the home and world cities into the two views and registers both as clocks for the
        /// navigation's clock updater.
        /// </summary>
        private void RefreshCityInfo()
        {
            City ht = null;
            City wt = null;
            var isConnected = false;
            // Cities come from either watch kind, but only a ConnectingWatch counts as connected;
            // a RegisteredWatch shows its cities without the connected controls.
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    var connectingWatch = Watch as ConnectingWatch;
                    ht = connectingWatch.HTCity;
                    wt = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    ht = registeredWatch.HTCity;
                    wt = registeredWatch.WTCity;
                }
            }
            // The updater is stopped while clocks are re-registered and restarted only if it was
            // running before.
            var isClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);
            // When either city is missing, both views use the two fixed cities below rather than
            // mixing one watch city with one default.
            if (ht != null && wt != null)
            {
                mHtInfoView.SetCity(ht);
                mWtInfoView.SetCity(wt);
                CardNavigation.RegisterClock(mHtInfoView, ht);
                CardNavigation.RegisterClock(mWtInfoView, wt);
            }
            else
            {
                // CityData ids 281 and 202 supply the fallback pair.
                var london = CityData.Instance.GetCity(281);
                var newYork = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(london);
                mWtInfoView.SetCity(newYork);
                CardNavigation.RegisterClock(mHtInfoView, london);
                CardNavigation.RegisterClock(mWtInfoView, newYork);
            }

            // Both views receive the same connected flag.
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mSwapButton.Opacity = isConnected ? 1 : 0;

            // The world-time button is hidden and non-interactive when disconnected, so the
            // settings page cannot open.
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;

            // The backgrounds and swap button are visible only when connected.
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isClockUpdaterRunning)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// Reports the current city names (null-safe) and opens the world-time settings page when
        /// connected and no swap is pending.
        /// </summary>
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City ht = null;
            City wt = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var connectingWatch = Watch as ConnectingWatch;
                    ht = connectingWatch.HTCity;
                    wt = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    ht = registeredWatch.HTCity;
                    wt = registeredWatch.WTCity;
                }
            }

            AdobeAnalytics.AdobeMobileAnalytics analytics;
            analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSetting(ht?.CityName, wt?.CityName);

            // A pending swap blocks the page; the analytics call above still runs.
            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        /// <summary>
        /// Reports the switch attempt and then starts the swap animation only for a connected watch
        /// that allows swapping.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City ht = null;
            City wt = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var connectingWatch = Watch as ConnectingWatch;
                    ht = connectingWatch.HTCity;
                    wt = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    ht = registeredWatch.HTCity;
                    wt = registeredWatch.WTCity;
                }
            }

            AdobeAnalytics.AdobeMobileAnalytics analytics;
            analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSwitching(ht?.CityName, wt?.CityName);

            // Without a connected watch the click only sends the analytics call.
            if (!(mWatchProvider.GetWatch() is ConnectingWatch watch))
                return;

            // When the watch disallows swapping, an alert is shown and the card stays unchanged.
            if (!watch.EnabledSwapHTWTCity)
            {
                await CardNavigation.Owner.DisplayAlert("", AppResources.city_swapping_is_not, AppResources.ok);
                return;
            }

            // A second tap during a pending swap does nothing.
            if (!IsInSwapCity)
            {
                ExecuteSwapHtWtAnimation();
            }
        }

        /// <summary>
        /// Sends the swap command to a connected watch behind a loading overlay;
        /// Watch_OnWriteResponse completes the flow.
        /// </summary>
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            if (Watch is ConnectingWatch watch)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                // The handler is attached before the write starts so the response is not missed.
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();
                AdobeAnalytics.AdobeMobileAnalytics analytics;
                analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(watch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        /// <summary>
        /// Handles only the response for the swap command; other write targets are ignored.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    // Detaches itself so repeated sends do not stack handlers.
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }
                if (mOverlay != null)
                {
                    var isSuccess = e.Result == WatchConstants.GattResult.Success;
                    // The success flag is passed to the overlay. The finish animation runs in the
                    // hide callback after the overlay is gone on success, the cancel animation on
                    // failure.
                    mOverlay.RequestHide(() =>
                    {
                        // The overlay is removed and the field cleared before the animation
                        // starts.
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
                // On success the post-swap city names read from the watch are attached to the
                // tracking state.
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    var dict = new Dictionary<string, string>();
                    dict.Add("after_ht_city", watch.HTCity.CityName);
                    dict.Add("after_wt_city", watch.WTCity.CityName);
                    analytics.ActionSuccessBLECommunication(null, "event118");
                    analytics.TrackState(AdobeAnalytics.AdobeTrackState.CoordinatedUniversalTimeChanged, dict);
                }
                else
                {
                    analytics.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Cancel acts only during a pending swap; OnBackButtonPressed calls it with null
        /// arguments.
        /// </summary>
        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// If the swap animation or the finish/cancel animation is aborted, the views are reset at
        /// once instead of being left mid-motion.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);

            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Ends a successful swap: it swaps the cities between the views, then animates the card
        /// back to its normal layout over 700 ms.
        /// </summary>
        private void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.ExecuteSwapHtWtFinishAnimation()");
            // If another card is current, the views are reset at once without animation.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            // Touch input stays off until the completion callback turns it back on.
            CardNavigation.Owner.IsUserInteractionEnable = false;
            // The labels slid one slot across during the swap. Resetting their offsets while each
            // view takes the other's city leaves the screen looking the same, with the motion now
            // undone.
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            mWtInfoView.SetCity(mHtCityForSwap);
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            var animation = new Animation();

            // Each child spans 0 to 700/700 = 1, so all four run over the whole 700 ms.
            var duration = 700u;
            animation.Add(0, 700f / duration, new Animation(y => mSendButton.TranslationY = y, mSendButton.TranslationY, 0, Easing.CubicOut));
            animation.Add(0, 700f / duration, new Animation(o =>
            {
                foreach (var view in mFadedOutViews)
                {
                    // Faded views are never dimmed here, only raised toward o; the faded-in mask,
                    // cancel and message go from 1 to 0.
                    view.Opacity = Math.Max(view.Opacity, o);
                }
                CardNavigation.Owner.NavigationBar.Opacity = o;

                foreach (var view in mFadedInViews)
                {
                    view.Opacity = 1 - o;
                }
                CardNavigation.ChangeTabOpacity(o);
            }, 0, 1));
            // The caption returns from its centred offset to its place.
            animation.Add(0, 700f / duration, new Animation(x => mWtInfoView.Caption.TranslationX = x, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));
            var wo = WatchOffset();
            // WatchOffset gives y 0, so the watch returns to its untranslated position.
            animation.Add(0, 700f / duration, new Animation(y => CardNavigation.WatchView.TranslationY = y, CardNavigation.WatchView.TranslationY, wo.Y, Easing.CubicOut));
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null, () =>
            {
                mSwapFinishAnimName = null;
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                // The clocks are re-registered with the watch's cities, now exchanged by the
                // write, and the updater restarts.
                if (mWatchProvider.GetWatch() is ConnectingWatch watch)
                {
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
                // Interaction, flicking and the watch move timer are restored only after the
                // animation completes.
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30);
        }

        /// <summary>
        /// Ends a cancelled or failed swap: a screen capture covers the card while the views reset
        /// underneath, then the capture fades out.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.ExecuteSwapHtWtCancelAnimation()");

            // If another card is current, the views are reset at once without animation.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture starts on the calling thread; its task returns the image name used as
            // mCancelView.Source.
            var t = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            // The wait runs off the UI thread, and the stopwatch measures how long the capture
            // took.
            Task.Run(async () =>
            {
                var sw = new Stopwatch();
                sw.Start();
                try
                {
                    // Failures are swallowed here and detected through the task status below.
                    await t;
                }
                catch (Exception)
                {
                }

                // All view changes go back to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    var name = t.Status == TaskStatus.RanToCompletion ? t.Result : null;
                    // If the capture returns no name, the views are restored directly and
                    // interaction is enabled again.
                    if (name == null)
                    {
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                        return;
                    }

                    // The timer stops only on the success path, after the capture has finished.
                    sw.Stop();

                    // The capture time is capped at 700 ms and subtracted from 1700; a 300 ms
                    // capture gives 1400 ms, and a 900 ms one is capped to 700 and gives 1000 ms.
                    var elapsed = Math.Min((uint)sw.ElapsedMilliseconds, 700);
                    var duration = 1700u - elapsed;
                    var homePage = CardNavigation.Owner as HomePage;

                    var animation = new Animation();
                    // The capture is shown opaque above the unchanged views, so the reset below is
                    // not visible.
                    mCancelView.Opacity = 1;
                    mCancelView.Source = name;
                    mCancelView.IsVisible = true;
                    // The first callback does its work only once, on its first tick.
                    var first = true;
                    AnimUtils.AddAnimation(animation, (v) =>
                    {
                        if (first)
                        {
                            first = false;

                            // If the watch is no longer connected, the reset is skipped; the
                            // capture still fades.
                            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                            if (watch == null)
                                return;

                            mWtInfoView.CityNameLabel.TranslationX = 0;
                            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.WT_CITY_NAME_COLOR;
                            mWtInfoView.DateView.TranslationX = 0;
                            mWtInfoView.ClockView.TranslationX = 0;
                            mHtInfoView.CityNameLabel.TranslationX = 0;
                            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.HT_CITY_NAME_COLOR;
                            mHtInfoView.DateView.TranslationX = 0;
                            mHtInfoView.ClockView.TranslationX = 0;
                            mSendButton.TranslationY = 0;

                            // The navigation bar and title image are left out here; the second
                            // animation fades them in as the capture fades out.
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
                            // Same reset as the finish path but applied instantly, with the clocks
                            // re-registered to the watch's unchanged cities.
                            CardNavigation.ChangeTabOpacity(1);
                            mWtInfoView.Caption.TranslationX = 0;
                            var watchOffset = WatchOffset();
                            CardNavigation.WatchView.TranslationY = watchOffset.Y;

                            mFadedInViews.Clear();
                            mFadedOutViews.Clear();
                            mTranslatedViews.Clear();
                            CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                            CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                            CardNavigation.StartClockUpdater();

                            mHtCityForSwap = null;
                            mWtCityForSwap = null;
                            mMaskView.IsVisible = false;

                            mCancelButton.IsVisible = false;
                            mMaskView.TranslationY = 0;
                        }
                    }, duration, 200, 100, 0, 1, Easing.Linear);
                    // v runs from 1 to 0, so the navigation bar and title go from 0 to 1 while the
                    // capture goes from 1 to 0; the 1000 - elapsed argument is also shortened by
                    // the capture time.
                    AnimUtils.AddAnimation(animation, (v) =>
                    {
                        CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                        homePage.TitleImage.Opacity = 1 - v;
                        mCancelView.Opacity = v;
                    }, duration, 1000 - elapsed, 700, 1, 0, Easing.Linear);
                    // The name is stored in mSwapFinishAnimName so an abort of this animation also
                    // reverts the views.
                    mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null, () =>
                    {
                        mSwapFinishAnimName = null;
                        // Clears the capture image and re-enables touch, flicking and the watch
                        // move timer.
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
        /// Starts a swap on a 6500 ms timeline. It dims the card, moves the watch, slides the two
        /// slots across each other and turns the hands to the other city's time, then reveals the
        /// send button. It expects the provider to return a ConnectingWatch.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.ExecuteSwapHtWtAnimation()");
            var watchView = CardNavigation.WatchView;
            // The watch move timer, touch input and the clock updater are stopped, so only this
            // animation moves the hands.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // Moves the mask from below the card to cover it; it fades in from 200 to 800 ms.
            mMaskView.TranslationY = -mMaskView.Height;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            // Unregistering keeps the clock updater from overwriting the views while they slide.
            CardNavigation.UnregisterClock(mWtInfoView);

            // These views are restored to opacity 1 when the swap ends or is reverted.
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
            // A non-empty mFadedInViews is what makes IsInSwapCity true from this point.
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

            // Each Animation.Add below takes begin and end as fractions of this duration; 200f /
            // 6500 means 200 ms in.
            var duration = 6500u;

            var animation = new Animation();
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            // Clones snapshot the cities, so later updates to the watch's cities do not change the
            // values animated here.
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;
            // Starts at -1 so the first tick always sets the second hand.
            var sec = -1;
            animation.Add(0f / duration, 3500f / duration, new Animation(v =>
            {
                // For the first 3500 ms the second hand follows the live home-city second, 6
                // degrees per second, changed only when the second changes.
                var tempSec = watch.HTCityTimeInfo.DateTime.Second;
                if (sec != tempSec)
                {
                    sec = tempSec;
                    watchView.AdjustHand(HandType.Second, sec * 6);
                }
            }, 0, 1));

            // 200–800 ms: the navigation chrome, backgrounds and swap button fade out while the
            // mask fades in.
            animation.Add(200f / duration, 800f / duration, new Animation(o =>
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
            }, 1, 0));
            // The watch body only dims to half opacity.
            animation.Add(200f / duration, 800f / duration, new Animation(o =>
            {
                watchView.BodyImage.Opacity = o;
            }, 1, 0.5));
            var wo = WatchOffset();
            // Target top of the watch so its centre sits at 42% of the height; with height 700 and
            // watch height 300 that is 294 - 150 = 144, and the translation is measured from the
            // watch's current Y.
            var woy = CardNavigation.Height * 0.42f - CardNavigation.WATCH_HEIGHT / 2;
            animation.Add(500f / duration, 1500f / duration, new Animation(y => watchView.TranslationY = y, wo.Y, woy - watchView.Y, Easing.CubicOut));
            var liw = HomeWorldtimeCityInfoViewQXST8.INFO_AREA_WIDTH;
            // Centres the caption within one slot; with slot width 150, caption width 60 and X 10,
            // cmx = 45 and the shift is 35.
            var cmx = (liw - mWtInfoView.Caption.Width) / 2;
            var wtm = cmx - mWtInfoView.Caption.X;
            animation.Add(500f / duration, 1500f / duration, new Animation(x => mWtInfoView.Caption.TranslationX = x, 0, wtm, Easing.CubicOut));
            // 500–1500 ms: the cancel button and guide fade in as the disclosure icon fades out.
            animation.Add(500f / duration, 1500f / duration, new Animation(o =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;
                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            }, 0, 1));
            // One slot plus the 8 gap, so the left content lands exactly on the right slot and the
            // right content on the left.
            var mx = liw + 8;
            animation.Add(1800f / duration, 2500f / duration, new Animation(x =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;
            }, 0, mx, Easing.CubicOut));
            // 1800–2500 ms: the colours cross over. The world-time label goes from (227, 11, 32)
            // to (255, 255, 255) and the home-time label the other way; Math.Min caps each channel
            // at 255.
            animation.Add(1800f / duration, 2500f / duration, new Animation(v =>
            {
                var r = 227 + (int)(28 * v);
                var g = 11 + (int)(244 * v);
                var b = 32 + (int)(223 * v);
                r = Math.Min(0xFF, r);
                g = Math.Min(0xFF, g);
                b = Math.Min(0xFF, b);

                var r2 = 255 + (int)((0 - 28) * v);
                var g2 = 255 + (int)((0 - 244) * v);
                var b2 = 255 + (int)((0 - 223) * v);
                r2 = Math.Min(0xFF, r2);
                g2 = Math.Min(0xFF, g2);
                b2 = Math.Min(0xFF, b2);

                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(r2, g2, b2);
            }, 0, 1, Easing.CubicOut));
            // 2000–2700 ms: dates and clocks follow the labels 200 ms later.
            animation.Add(2000f / duration, 2700f / duration, new Animation(x =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;
                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;
            }, 0, mx, Easing.CubicOut));
            // Times of day in seconds plus 6. Each moving amount is the forward distance to the
            // other city, wrapped into 0 to 86400.
            var httime = mHtCityForSwap.CityTimeInfo.DateTime;
            var wttime = mWtCityForSwap.CityTimeInfo.DateTime;
            var htSeconds = httime.Hour * 60 * 60 + httime.Minute * 60 + httime.Second + 6;
            var wtSeconds = wttime.Hour * 60 * 60 + wttime.Minute * 60 + wttime.Second + 6;
            // Example: HT 10:00:00 gives 36006 and WT 01:00:00 gives 3606; 3606 - 36006 = -32400,
            // plus 86400 = 54000 seconds forward, and wtMovingSeconds = 32400.
            var htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 24 * 60 * 60;
            }
            // Caps the second-hand sweep at 180 seconds plus the leftover seconds: 54000 gives 180
            // + 0 = 180, three full turns, and 54025 gives 205. The hand still ends on the right
            // second without spinning 900 times.
            var htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;

            var wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 24 * 60 * 60;
            }

            var currHTtime = mHtCityForSwap.CityTimeInfo.DateTime;
            var currWTtime = mWtCityForSwap.CityTimeInfo.DateTime;
            // The function disk turns forward from the world-time value to the home-time value; a
            // negative difference gets 360 added.
            var funcDiskStartAngle = watchView.GetFuncDiskAngle(currWTtime);
            var funcDiskAngles = watchView.GetFuncDiskAngle(currHTtime) - funcDiskStartAngle;
            if (funcDiskAngles < 0)
            {
                funcDiskAngles += 360.0;
            }
            // The date wheel and weekday turn forward from the home day to the world day, wrapped
            // the same way.
            var dateWheelStartAngle = watchView.GetDateWheelAngle(currHTtime.Day);
            var dateWheelAngles = watchView.GetDateWheelAngle(currWTtime.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0)
            {
                dateWheelAngles += 360.0;
            }
            var weekStartAngle = watchView.GetCalendarAngle(currHTtime.DayOfWeek);
            var weekAngles = watchView.GetCalendarAngle(currWTtime.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0)
            {
                weekAngles += 360.0;
            }
            // 3500–4500 ms with CubicInOut: the main hands, date wheel, weekday and function disk
            // move from the home city's values to the world city's, and the sub hands the other
            // way.
            animation.Add(3500f / duration, 4500f / duration, new Animation(v =>
            {
                // v makes these values fractional, so the hands sweep smoothly. With 36006 + 54000
                // × 0.5 = 63006 the minute hand is at 30.1 × 6 = 180.6° and the hour hand at 5.5 ×
                // 30 ≈ 165°.
                var htAdjustedSeconds = (htSeconds + htMovingSeconds * v) % (24 * 60 * 60);
                var htAdjustedSecondHandMovingSeconds = (htSeconds + htSecondHandMoving * v) % 60;
                var htSecondHandAngle = htAdjustedSecondHandMovingSeconds * 6;
                var htMinuteHandAngle = htAdjustedSeconds / 60 % 60 * 6;
                var htHourHandAngle = htAdjustedSeconds / 60 / 60 % 12 * 30;
                // The sub-dial turns 15 degrees per hour, one turn per 24 hours.
                var htSubDialHandAngle = htAdjustedSeconds / 60 / 60 * 15;
                watchView.AdjustHand(HandType.Second, htSecondHandAngle);
                watchView.AdjustHand(HandType.Minute, htMinuteHandAngle);
                watchView.AdjustHand(HandType.Hour, htHourHandAngle);
                watchView.AdjustHand(HandType.SubDial, htSubDialHandAngle);
                var currDateWheelAngle = dateWheelStartAngle + dateWheelAngles * v;
                watchView.AdjustHand(HandType.DateWheel, currDateWheelAngle);
                var currWeekAngle = weekStartAngle + weekAngles * v;
                watchView.AdjustWeek(currWeekAngle);
                // The world time drives the three sub hands with the same minute, hour and 24-hour
                // formulas, in that order.
                var wtAdjustedSeconds = (wtSeconds + wtMovingSeconds * v) % (24 * 60 * 60);
                var wtMinuteHandAngle = wtAdjustedSeconds / 60 % 60 * 6; // ちょいハードコード...
                var wtHourHandAngle = wtAdjustedSeconds / 60 / 60 % 12 * 30;
                var wtSubDialHandAngle = wtAdjustedSeconds / 60 / 60 * 15;
                watchView.AdjustHand(HandType.SubSecond, wtMinuteHandAngle);
                watchView.AdjustHand(HandType.SubMinute, wtHourHandAngle);
                watchView.AdjustHand(HandType.SubHour, wtSubDialHandAngle);
                var currFuncDiskAngle = funcDiskStartAngle + funcDiskAngles * v;
                watchView.AdjustFunctionDisk(currFuncDiskAngle);
            }, 0, 1, Easing.CubicInOut));
            // 4800–5400 ms: (1 - cos 2πt) / 2 rises from 0 to 1 at the midpoint and back to 0, so
            // hands and face flash once; the finish callback zeroes both.
            animation.Add(4800f / duration, 5400f / duration, new Animation(t =>
            {
                var v = (1.0 - Math.Cos(t * 2 * Math.PI)) / 2.0;
                watchView.FlashHands(v);
                watchView.FlashFace(v);
            }, 0, 1, null, () =>
            {
                watchView.FlashHands(0);
                watchView.FlashFace(0);
            }));

            // 5800–6500 ms: the send button slides up by its own height, from just below the edge
            // into view.
            animation.Add(5800f / duration, 6500f / duration, new Animation(y => mSendButton.TranslationY = y, 0, -mSendButton.Height, Easing.CubicOut));
            // When the timeline ends, touch returns but flicking stays off, so the card holds the
            // swap until Send or Cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null, () =>
            {
                mSwapAnimName = null;
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        /// <summary>
        /// Undoes every swap change instantly from any point in the swap. It restores opacities and
        /// offsets, empties the three lists, clears the swap city clones and animation name, and
        /// re-enables flicking and the watch move timer.
        /// </summary>
        private void RevertViewsAfterSwapAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXST8.RevertViewsAfterSwapAnimation()");
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // This mirrors the finish path: positions are reset and the cities are exchanged
            // between the two views. With a connected watch, its cities are applied below.
            mWtInfoView.SetCity(mHtCityForSwap);
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXST8.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            // The send button returns off-screen below the card.
            mSendButton.TranslationY = 0;

            // Unlike the finish path, the faded views jump straight back to 1.
            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1;
            }
            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0;
            }
            // Stops any flash that was cut off mid-pulse.
            var watchView = CardNavigation.WatchView;
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity(1);
            mWtInfoView.Caption.TranslationX = 0;
            // WatchOffset gives y 0, so the watch returns to its untranslated position.
            var watchOffset = WatchOffset();
            CardNavigation.WatchView.TranslationY = watchOffset.Y;

            // Emptying mFadedInViews ends IsInSwapCity.
            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // A connected watch's own cities replace the clones set above, and its clocks restart;
            // otherwise the views keep the clones and the updater is not restarted.
            if (mWatchProvider.GetWatch() is ConnectingWatch watch)
            {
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

            // Drops the finish/cancel animation name and any capture image left by an interrupted
            // cancel.
            mSwapFinishAnimName = null;
            mCancelView.Source = null;
            mCancelView.IsVisible = false;
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Adds a fade-in of the info row and swap button to a caller's animation, from 2300 to
        /// 3000 ms of its duration; with 4000 ms that is 0.575 to 0.75, and a duration under 3000
        /// puts the end past 1.
        /// </summary>
        public void AddWatchAnimations(Animation animations, uint duration)
        {
            mWtInfoView.Opacity = 0;
            mWtInfoViewBg.Opacity = 0;
            mHtInfoView.Opacity = 0;
            mHtInfoViewBg.Opacity = 0;
            mSwapButton.Opacity = 0;
            // The views are zeroed first so they stay hidden until the 2300 ms mark; the finish
            // callback pins them at 1.
            animations.Add((2300f) / duration, (3000f) / duration, new Animation(r =>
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

        /// <summary>
        /// An aborted appearing animation is completed by applying the final appeared state
        /// directly.
        /// </summary>
        public void OnAppearingAnimationAborted()
        {
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// Always (0, 0); every path that returns the watch to this offset sets its TranslationY to
        /// 0.
        /// </summary>
        Point WatchOffset()
        {
            return new Point(0, 0);
        }
    }
}
