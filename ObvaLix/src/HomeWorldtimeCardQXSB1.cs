/*
 * Shows two city clocks side by side over a watch view, the WT city on the left half and the HT
 * city on the right, and runs a swap of the two cities on a ConnectingWatch. RefreshCityInfo binds
 * both info views to the watch's cities and to the shared clock updater. The swap button starts a
 * 6.5-second animation that slides each city's labels into the other's slot and spins the watch
 * hands to the other city's time. Send then writes the swap to the watch, and the write response
 * runs the finish animation; Cancel or a failed write restores the old layout under a screen
 * capture. Swap state is kept in the three view lists, two cloned cities and two animation names,
 * and RevertViewsAfterSwapAnimation resets all of it when the card goes away or a swap animation
 * is aborted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

using Xamarin.Forms;

using DORDARIO_Lib;
using BraroVex;

using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// All swap state lives in instance fields, so one instance runs at most one swap at a time;
    /// IsInSwapCity is checked before a swap starts and before Cancel or Back act, so repeated taps
    /// do not start a second swap.
    /// </summary>
    class HomeWorldtimeCardQXSB1 : CardItem
    {
        /// <summary>
        /// The swap icon is 24 by 12 but sits in a 44-point square: the padding set in InitContent
        /// is (44 - 24) / 2 = 10 at the sides and (44 - 12) / 2 = 16 at top and bottom.
        /// </summary>
        static readonly double SWAP_BUTTON_ICON_WIDTH = 24;
        static readonly double SWAP_BUTTON_ICON_HEIGHT = 12;
        static readonly double SWAP_BUTTON_SIZE = 44;

        static readonly double SEND_BUTTON_TEXT_SIZE = 14;

        /// <summary>
        /// With the 39-point top margin in LayoutContents, these values put the cancel text's top
        /// exactly at the status bar: 39 - (65 - 13) / 2 - 13 = 0, and the status bar height is
        /// then added.
        /// </summary>
        static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        static readonly double CANCEL_BUTTON_HEIGHT = 65;

        /// <summary>
        /// The watch is read from the provider on each use rather than cached, so every path sees
        /// the current watch object and its current type.
        /// </summary>
        readonly IWatchProvider mWatchProvider;
        HomeWorldtimeCityInfoViewQXSB1 mWtInfoView;
        DordarioImage mWtInfoViewBg;
        HomeWorldtimeCityInfoViewQXSB1 mHtInfoView;
        DordarioImage mHtInfoViewBg;
        DordarioImageButton mSwapButton;
        DordarioButton mWorldtimeButton;
        DordarioButton mSendButton;
        DordarioButton mCancelButton;
        DordarioLabel mMessageLabel;
        BoxView mMaskView;
        DordarioImage mCancelView;
        LoadingOverlay mOverlay;

        /// <summary>
        /// Clones of the watch's WT and HT cities taken when a swap starts. They give the hands
        /// their start times, the finish animation shows them crosswise, and
        /// RevertViewsAfterSwapAnimation sets them back in their own places. They are set back to
        /// null when a swap ends.
        /// </summary>
        City mWtCityForSwap = null;
        City mHtCityForSwap = null;

        /// <summary>
        /// Views the swap animation fades out; the finish and revert paths bring them back to full
        /// opacity and then empty the list.
        /// </summary>
        readonly List<View> mFadedOutViews = new List<View>();
        /// <summary>
        /// Views the swap fades in: the mask, the cancel button and the message label. A non-empty
        /// list is what marks the card as being inside a swap.
        /// </summary>
        readonly List<View> mFadedInViews = new List<View>();
        /// <summary>
        /// Views the swap moves; the list is filled when a swap starts and emptied together with
        /// the other two lists.
        /// </summary>
        readonly List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// True from the start of ExecuteSwapHtWtAnimation until mFadedInViews is cleared: by the
        /// finish completion, by the first frame of the cancel animation when a ConnectingWatch is
        /// present, or by RevertViewsAfterSwapAnimation.
        /// </summary>
        bool IsInSwapCity => mFadedInViews.Count > 0;

        /// <summary>
        /// Names returned by StartAnimation for the running swap animation and for the running
        /// finish or cancel animation. OnAnimationAborted compares aborted names against them, and
        /// each completion handler sets its own name back to null.
        /// </summary>
        string mSwapAnimName = null;
        string mSwapFinishAnimName = null;

        CardNavigationControl mCardNavigation = null;
        public override CardNavigationControl CardNavigation
        {
            get => mCardNavigation;
            // This dereferences both info views, so it can only run after InitContent. The info
            // views were built with whatever mCardNavigation held at that time, and each later
            // assignment is passed on to them here.
            set
            {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Null when no provider was given; several other members call mWatchProvider.GetWatch()
        /// directly instead of going through this property.
        /// </summary>
        public IWatch Watch => mWatchProvider?.GetWatch();

        public HomeWorldtimeCardQXSB1(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;

            TabTitle = ObvaLix.Resx.AppResources.world_time_big;

            SwipeAnimDuration = 600;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;

            InitContent();
        }

        /// <summary>
        /// Creates each view once and registers it as a CardItemElement; positions are set later by
        /// LayoutContents. Views begin in the idle state: the mask, the cancel button and the
        /// message label are only shown during a swap, and the cover image starts hidden at opacity
        /// 0.
        /// </summary>
        void InitContent()
        {
            DordarioTheme theme = App.Model.AppTheme();

            // A black, input-transparent mask registered with IsBehindWatch. The swap fades it in
            // and slides it up over the card; at other times it sits just below the card.
            mMaskView = new BoxView()
            {
                BackgroundColor = Color.Black,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage
            {
                Source = "cmn_timebase_worldtime",
            };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            // The HT background ignores touches while the WT background does not. Taps on the left
            // half reach mWorldtimeButton, which shares the WT background's bounds.
            mHtInfoViewBg = new DordarioImage
            {
                Source = "cmn_timebase_hometime",
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // Only the WT info view takes touches; the HT one is input-transparent, like its
            // background.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXSB1(mCardNavigation, true)
            {
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXSB1(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            // A transparent button laid exactly over the WT background. It is hidden and
            // input-transparent unless the watch is a ConnectingWatch; see RefreshCityInfo.
            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            // Laid out just below the card's bottom edge. The swap animation slides it up by its
            // own height, and the finish, cancel and revert paths move it back down.
            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),

                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),

                Source = "cmn_button_icon_send_watch_analog",
                Text = ObvaLix.Resx.AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSendButton });

            mCancelButton = new DordarioButton
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,

                Text = ObvaLix.Resx.AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = CANCEL_BUTTON_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = CANCEL_BUTTON_HEIGHT,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement() { View = mCancelButton });

            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Guide",
                Text = ObvaLix.Resx.AppResources.the_main_hands_lower_dial_small_hands_are_switched,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            mSwapButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSwapButton });


            // Full-card image used by the cancel animation to cover the card with a screen capture
            // while the views are reset beneath it.
            mCancelView = new DordarioImage
            {
                Opacity = 0,
                IsVisible = false,
            };
            Elements.Add(new CardItemElement() { View = mCancelView });
        }

        /// <summary>
        /// Places every element from the parent size. For example, with a width of 375 and an info
        /// area width of 150, the centre is 187.5, the WT info view starts at 187.5 - 4 - 150 =
        /// 33.5 and spans 308, and the HT background starts at 33.5 + 158 = 191.5. This leaves an
        /// 8-point gap between the two halves at the centre line.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCard.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            // card items
            double w = CardNavigation.WatchView.BODY_WIDTH;
            double h = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch body is centred horizontally, and its vertical centre sits at 35% of the
            // parent height.
            WatchBounds = new Rectangle((parentWidth - w) / 2, parentHeight * 0.35 - h / 2, w, h);

            const double TAB_HEIGHT = 62;
            // The info row ends just above a 62-point tab strip at the bottom of the parent.
            double cty = (parentHeight - TAB_HEIGHT - HomeWorldtimeCityInfoViewQXSB1.HEIGHT);
            double ctw = parentWidth / 2;
            double ifw = HomeWorldtimeCityInfoViewQXSB1.INFO_AREA_WIDTH;
            double sbs = SWAP_BUTTON_SIZE;
            double ifh = HomeWorldtimeCityInfoViewQXSB1.HEIGHT;
            double lm = ctw - 4 - ifw;
            // Both info views get the same bounds, two info areas plus the gap. Each view lays out
            // its own half inside that width, and the two backgrounds mark the halves.
            var wtBounds = new Rectangle(lm, cty, ifw * 2 + 8, ifh);
            FindElement(mWtInfoView).Bounds = wtBounds;
            var wtbgBounds = new Rectangle(lm, cty, ifw, ifh);
            FindElement(mWtInfoViewBg).Bounds = wtbgBounds;
            FindElement(mWorldtimeButton).Bounds = wtbgBounds;

            // The 44-point swap button is centred on the gap between the halves, both horizontally
            // and vertically within the info row.
            var swapButtonBounds = new Rectangle((parentWidth - sbs) / 2, cty + (HomeWorldtimeCityInfoViewQXSB1.HEIGHT - sbs) / 2, sbs, sbs);
            FindElement(mSwapButton).Bounds = swapButtonBounds;

            var htBounds = new Rectangle(lm, cty, ifw * 2 + 8, ifh);
            FindElement(mHtInfoView).Bounds = htBounds;
            // HT background: the WT background moved right by one info area plus the 8-point gap.
            // The swap animation slides the labels by this same distance.
            var htbgBounds = wtbgBounds.Offset(ifw + 8, 0);
            FindElement(mHtInfoViewBg).Bounds = htbgBounds;

            mHtInfoView.LayoutContents(htBounds.Width);
            mWtInfoView.LayoutContents(wtBounds.Width);

            const double SEND_BUTTON_HEIGHT = 65;
            // The send button's top equals parentHeight, so it starts off-screen until the swap
            // animation translates it up.
            var sendButtonBounds = new Rectangle(0, parentHeight, parentWidth, SEND_BUTTON_HEIGHT);
            FindElement(mSendButton).Bounds = sendButtonBounds;

            const double CANCEL_BUTTON_TOP_MARGIN = 39;
            const double CANCEL_BUTTON_LEFT_MARGIN = 15;
            // With the constants above, (39 - 26 - 13) = 0, so cy equals the status bar height.
            double cy = (CANCEL_BUTTON_TOP_MARGIN - ((CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2) - CANCEL_BUTTON_TEXT_SIZE) + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(CANCEL_BUTTON_LEFT_MARGIN, cy, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            double msgY = (80 + DordarioViewConstants.STATUS_BAR_HEIGHT);
            // On 4:3 screens the guide text moves up by 30 points, to 50 below the status bar.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                msgY -= 30;

            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, msgY, parentWidth - 30, AbsoluteLayout.AutoSize);

            // The mask is one parent height tall and sits directly below the card; the swap sets
            // its TranslationY to minus its height so that it covers the card exactly.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Each time the card starts to appear, it reloads the cities and resets the swap-only
        /// views to invisible.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            RefreshCityInfo();

            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;
            if (isPageTransition)
            {
                // Only page transitions switch the watch view's menu mode here;
                // InitTransitionAnimations and OnTransitionAnimationFinished also set it.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            var watch = mWatchProvider.GetWatch();
            // Only a watch that is not a ConnectingWatch gets the battery level set to Middle
            // here.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Middle);
            }
        }

        /// <summary>
        /// Hides the swap-only views, and shows the swap button only for a ConnectingWatch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.OnAppearingFinished()");
            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            bool isConnected = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isConnected;
        }

        /// <summary>
        /// Stops listening for write responses and removes any loading overlay, so a response that
        /// arrives after the card has left triggers no animation.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.OnDisappearingStarted()");
            base.OnDisappearingStarted(isPageTransition);

            var connWatch = Watch as ConnectingWatch;
            if (connWatch != null)
            {
                connWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        /// <summary>
        /// A swap still in progress when the card has fully gone is undone at once, without
        /// animation.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            if (IsInSwapCity) RevertViewsAfterSwapAnimation();
        }

        /// <summary>
        /// While this card is current and a swap is showing, Back acts like Cancel and is reported
        /// as handled. Otherwise the base class decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool handled = false;

            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                MCancelButton_Clicked(null, null);
                handled = true;
            }

            if (!handled)
            {
                handled = base.OnBackButtonPressed();
            }

            return handled;
        }

        /// <summary>
        /// Adds a page animation that fades the info views, their backgrounds and the swap button.
        /// With a ConnectingWatch, all five follow the progress o. Otherwise the info views get
        /// half of o and the rest stay at 0; for example, o = 0.6 gives 0.3.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The watch type is read once here and captured by the callbacks, so a change during
            // the animation does not alter its branch.
            bool isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            if (willAppear)
            {
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;

                var WorldTimeCardScreenWillAppearAnim = new CardAnimation(0, 1,
                    o =>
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
                            var a = 0.5 * o;
                            mWtInfoView.Opacity = a;
                            mHtInfoView.Opacity = a;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }

                        mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                    },
                    0, 1, null,
                    () =>
                    {
                        // The two trailing actions set the views to 0, or to their settled values:
                        // 1 when connected, and 0.5 for the info views with 0 for the rest when
                        // not.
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
                            var a = 0d;
                            mWtInfoView.Opacity = a;
                            mHtInfoView.Opacity = a;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                    },
                    () =>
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
                            var a = 0.5;
                            mWtInfoView.Opacity = a;
                            mHtInfoView.Opacity = a;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }

                        mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                    }, false);
                AddPageCardAnimation(WorldTimeCardScreenWillAppearAnim);
            }
            else
            {
                // The disappear animation reuses the appear callback's per-frame rule but is built
                // with 1, 0 in place of 0, 1. Its trailing actions set every view to 1 and to 0.
                var WorldTimeCardScreenWillDisappearAnim = new CardAnimation(0, 1,
                    o =>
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
                            var a = 0.5 * o;
                            mWtInfoView.Opacity = a;
                            mHtInfoView.Opacity = a;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                    },
                    1, 0, null,
                    () =>
                    {
                        mWtInfoView.Opacity = 1;
                        mHtInfoView.Opacity = 1;
                        mWtInfoViewBg.Opacity = 1;
                        mHtInfoViewBg.Opacity = 1;
                        mSwapButton.Opacity = 1;
                    },
                    () =>
                    {
                        mWtInfoView.Opacity = 0;
                        mHtInfoView.Opacity = 0;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }, false);
                AddPageCardAnimation(WorldTimeCardScreenWillDisappearAnim);
            }
        }

        /// <summary>
        /// After an appear transition, opacities are set to their final values whatever frame the
        /// animation last reached. The menu mode is set and the cover image is hidden again.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                bool isConnected = mWatchProvider.GetWatch() is ConnectingWatch;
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
        /// Reads the HT and WT cities from either kind of watch, but counts only a ConnectingWatch
        /// as connected. It re-binds both info views to the clock updater and sets opacities and
        /// input from the connection state.
        /// </summary>
        void RefreshCityInfo()
        {
            City htCity = null, wtCity = null;
            bool isConnected = false;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    var conned = Watch as ConnectingWatch;
                    htCity = conned.HTCity;
                    wtCity = conned.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registered = Watch as RegisteredWatch;
                    htCity = registered.HTCity;
                    wtCity = registered.WTCity;
                }
            }

            // The updater is stopped while clocks are unregistered and registered again, and it is
            // restarted only if it was running before, so a stopped updater stays stopped.
            bool running = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities must be present. If either one is missing, both views fall back to two
            // fixed cities looked up by id in CityData.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                var htCity2 = CityData.Instance.GetCity(281);
                var wtCity2 = CityData.Instance.GetCity(202);

                mHtInfoView.SetCity(htCity2);
                mWtInfoView.SetCity(wtCity2);
                CardNavigation.RegisterClock(mHtInfoView, htCity2);
                CardNavigation.RegisterClock(mWtInfoView, wtCity2);
            }

            // Without a connection the backgrounds and the swap button are hidden, and the world
            // time button can neither be seen nor tapped.
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mSwapButton.Opacity = isConnected ? 1 : 0;
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;

            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;
            if (running) CardNavigation.StartClockUpdater();
        }

        /// <summary>
        /// Reports the tap with the current city names, then opens WorldtimePage only when no swap
        /// is showing and the watch is a ConnectingWatch.
        /// </summary>
        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null, wtCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var watch = Watch as ConnectingWatch;
                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var watch = Watch as RegisteredWatch;
                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
            }

            var adobeInstance = AdobeMobileAnalytics.Instance;
            // A city that the watch does not provide is passed to the analytics call as a null
            // name.
            adobeInstance.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var nextPage = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(nextPage, true, null,null,false);
            }
        }

        /// <summary>
        /// The handler is async void only so that it can await the alert. A RegisteredWatch or a
        /// missing watch reaches only the analytics call.
        /// </summary>
        async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null, wtCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var watch = Watch as ConnectingWatch;
                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var watch = Watch as RegisteredWatch;
                    htCity = watch.HTCity;
                    wtCity = watch.WTCity;
                }
            }

            var adobeInstance = AdobeMobileAnalytics.Instance;
            adobeInstance.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            var watch2 = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch2 != null)
            {
                // A watch that reports swapping as disabled gets an alert. Otherwise a swap starts
                // unless one is already showing.
                if (!watch2.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", ObvaLix.Resx.AppResources.city_swapping_is_not, ObvaLix.Resx.AppResources.ok);
                }
                else if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Only acts for a ConnectingWatch. The handler is subscribed before WriteSwapHTWTCity is
        /// called, so a response raised during that call still reaches it. The overlay stays up
        /// until the response arrives.
        /// </summary>
        void MSendButton_Clicked(object sender, EventArgs e)
        {
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                var adobeInstance = AdobeMobileAnalytics.Instance;
                adobeInstance.ActionStartBLECommunication(
                    watch.ModelName,
                    ReasonOfConnection.SwapHTWTCity,
                    "event108");
            }
        }

        /// <summary>
        /// Handles only the response to the swap write. Its result decides between the finish and
        /// cancel animations and is reported to analytics.
        /// </summary>
        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other GATT targets are ignored, and the handler stays subscribed for
            // the one it is waiting on.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    // Unsubscribes on the first matching response, so a later response cannot run
                    // a second animation.
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    // The overlay's closing result depends on whether the write succeeded. The
                    // finish animation, or on failure the cancel animation, runs only after the
                    // overlay has gone.
                    var isSuccess = e.Result == WatchConstants.GattResult.Success;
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

               // Analytics is reported whether or not an overlay was still showing. On success,
               // the state data holds the watch's cities as read after the write.
               var adobeInstance = AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    var stateData = new Dictionary<string, string>();
                    stateData.Add("after_ht_city", watch.HTCity.CityName);
                    stateData.Add("after_wt_city", watch.WTCity.CityName);
                    adobeInstance.ActionSuccessBLECommunication(null, "event118");
                    adobeInstance.TrackState(AdobeTrackState.WorldTimeHomeScreen, stateData);
                }
                else
                {
                    adobeInstance.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Also called with null arguments from OnBackButtonPressed. Outside a swap it does
        /// nothing.
        /// </summary>
        void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity) ExecuteSwapHtWtCancelAnimation();
        }

        /// <summary>
        /// If the swap animation or the finish or cancel animation is aborted, for example by
        /// another animation taking over, the views are put straight back in their idle state.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSB1.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);

            if (name == mSwapAnimName || name == mSwapFinishAnimName)
                RevertViewsAfterSwapAnimation();
        }

        /// <summary>
        /// Commits a successful swap on screen. The labels had slid into each other's slots, so
        /// their translations are reset and the cities are set crosswise; the display looks the
        /// same, but each view now holds the other city.
        /// </summary>
        void ExecuteSwapHtWtFinishAnimation()
        {
            // If the card is no longer current, nothing is animated and the views are reverted at
            // once.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;

            // The WT view now shows the old HT city and the HT view the old WT city, matching the
            // swap just written to the watch.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;

            mHtInfoView.SetCity(mWtCityForSwap);

            var anim = new Animation();
            // Each child spans 700 / 700 = 1, so all of them run over the whole 700 ms.
            uint duration = 700;
            anim.Add(0, 700f / duration, new Animation(y => { mSendButton.TranslationY = y; }, mSendButton.TranslationY, 0, Easing.CubicOut));
            anim.Add(0, 700f / duration, new Animation(o =>
            {
                foreach (var view in mFadedOutViews)
                {
                    // Math.Max never lowers a view. The watch body, left at 0.5 by the swap, stays
                    // at 0.5 until o passes 0.5 and then rises with it.
                    view.Opacity = Math.Max(view.Opacity, o);
                }
                CardNavigation.Owner.NavigationBar.Opacity = o;

                foreach (var view in mFadedInViews)
                {
                    view.Opacity = 1 - o;
                }

                CardNavigation.ChangeTabOpacity(o);
            }));

            anim.Add(0, 700f / duration, new Animation(x => { mWtInfoView.Caption.TranslationX = x; }, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));

            var wofs = WatchOffset();
            // The watch returns from its raised swap position to the resting offset given by
            // WatchOffset.
            anim.Add(0, 700f / duration, new Animation(y => { CardNavigation.WatchView.TranslationY = y; }, CardNavigation.WatchView.TranslationY, wofs.Y, Easing.CubicOut));

            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null,
                () =>
                {
                    mSwapFinishAnimName = null;

                    // Clearing the lists ends the swap state. The clocks are then registered again
                    // with the watch's cities as they stand after the write.
                    mFadedInViews.Clear();
                    mFadedOutViews.Clear();
                    mTranslatedViews.Clear();

                    // Clocks are restored only when a connected watch is present. The mask,
                    // input and the move timer are always restored.
                    var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                    if (watch != null)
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

                    // Flicking, which the swap turned off, is enabled again together with touch
                    // input and the watch move timer.
                    CardNavigation.Owner.IsUserInteractionEnable = true;
                    CardNavigation.IsFlickEnable = true;

                    CardNavigation.StartWatchMoveAnimationTimer();
                },
                30
            );
        }

        /// <summary>
        /// Undoes a swap on screen without changing the cities. It captures the screen and shows
        /// the capture full-card, snaps every view back beneath it on the first frame, and then
        /// fades the capture away.
        /// </summary>
        void ExecuteSwapHtWtCancelAnimation()
        {
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture starts on the calling thread. The wait on it runs on a worker thread,
            // and every view change is posted back to the main thread.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();

                // Capture errors are swallowed here; the task's status is checked afterwards on
                // the main thread instead.
                try
                {
                    await task;
                }
                catch (Exception)
                {
                }

                var action = new Action(() => {

                    // Result is read only after a successful run, so a faulted or cancelled
                    // capture counts as null.
                    var capturedImage = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    // When the capture returns null or fails, no animation starts and the views
                    // are reverted at once.
                    if (capturedImage != null)
                    {
                        stopWatch.Stop();

                        // Time already spent capturing is taken off the 1700 ms total, capped at
                        // 700. For example, a 300 ms capture gives a 1400 ms animation, and a 900
                        // ms capture gives 700 and 1000.
                        uint animationDuration = Math.Min((uint)stopWatch.ElapsedMilliseconds, 700);
                        uint duration = 1700 - animationDuration;

                        var homePage = CardNavigation.Owner as HomePage;
                        var anim = new Animation();
                        // The capture is shown at full opacity before the animation starts, so the
                        // views can be reset beneath it without visible jumps.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = capturedImage;
                        mCancelView.IsVisible = true;

                        // The first flag makes the reset in animAction1 run on its first call
                        // only. Later frames do nothing.
                        bool first = true;
                        Action<double> animAction1 = (v) =>
                        {
                            if (first)
                            {
                                first = false;
                                var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (watch != null)
                                {
                                    mWtInfoView.CityNameLabel.TranslationX = 0;
                                    mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.WT_CITY_NAME_COLOR;
                                    mWtInfoView.DateView.TranslationX = 0;
                                    mWtInfoView.ClockView.TranslationX = 0;

                                    mHtInfoView.CityNameLabel.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.HT_CITY_NAME_COLOR;
                                    mHtInfoView.DateView.TranslationX = 0;
                                    mHtInfoView.ClockView.TranslationX = 0;

                                    mSendButton.TranslationY = 0;

                                    foreach (var view in mFadedOutViews)
                                    {
                                        // The navigation bar and title image are left out because
                                        // animAction2 sets their opacity on every frame.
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

                                    var wofs = WatchOffset();
                                    CardNavigation.WatchView.TranslationY = wofs.Y;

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
                                    mMessageLabel.IsVisible = false;
                                    mMaskView.TranslationY = 0;
                                }
                            }
                        };

                        // The capture's opacity and that of the navigation bar and title image
                        // always add up to 1, so one fades in as the other fades out.
                        Action<double> animAction2 = (v) =>
                        {
                            CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;
                            mCancelView.Opacity = v;
                        };

                        AnimUtils.AddAnimation(anim, animAction1, duration, 200, 100, 0, 1, Easing.Linear);
                        AnimUtils.AddAnimation(anim, animAction2, duration, 1000 - animationDuration, 700, 1, 0, Easing.Linear);

                        // The cancel animation is stored under the finish name, so
                        // OnAnimationAborted also reverts when it is aborted.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null,
                        () =>
                        {
                            mSwapFinishAnimName = null;
                            // The capture is released and hidden once the cover has faded.
                            mCancelView.Source = null;

                            CardNavigation.Owner.IsUserInteractionEnable = true;

                            mCancelView.IsVisible = false;
                            CardNavigation.IsFlickEnable = true;

                            CardNavigation.StartWatchMoveAnimationTimer();

                        },
                        20);
                    }
                    else
                    {
                        // If there is no capture, the views are reverted without animation, and
                        // touch input, which was turned off above, is enabled again here.
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });

                Device.BeginInvokeOnMainThread(action);
            });
        }

        /// <summary>
        /// Starts a swap on screen only; the watch is not written until Send. Over 6.5 seconds, the
        /// chrome fades out, the watch moves up, the labels cross, and the hands spin from each
        /// city's time to the other's. The send button then slides in.
        /// </summary>
        void ExecuteSwapHtWtAnimation()
        {
            var watchView = CardNavigation.WatchView;

            // The watch move timer and the clock updater are stopped and both clocks unregistered,
            // so nothing else moves the hands while they are animated here.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;

            // Moving the mask up by its height brings it from below the card to cover the card
            // exactly.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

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

            uint duration = 6500;
            var anim = new Animation();

            // The cities are cloned at this point, so their times stay fixed as start values while
            // the watch's own cities keep changing.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;

            // Until 3500 ms, the second hand follows the HT city's live second, and it is moved
            // only when the second changes, at 6 degrees per second.
            int sec = -1;
            anim.Add(0f / duration, 3500f / duration, new Animation(v =>
            {
                int by = watch.HTCityTimeInfo.DateTime.Second;
                if (sec != by)
                {
                    sec = by;
                    watchView.AdjustHand(HandType.SecondHand, (double)sec * 6);
                }
            }));

            // Between 200 and 800 ms, o runs from 1 down to 0: the chrome fades out while the mask
            // fades in as 1 - o.
            anim.Add(200f / duration, 800f / duration, new Animation(o =>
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
            // The watch body only dims to half opacity; it does not vanish.
            anim.Add(200f / duration, 800f / duration, new Animation(o => { watchView.BodyImage.Opacity = o; }, 1, 0.5));

            var wofs = WatchOffset();
            // The watch is moved so that its top is at h; for example, a card height of 800 and a
            // body height of 300 give 800 * 0.42 - 150 = 186.
            double h = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2;
            anim.Add(500f / duration, 1500f / duration, new Animation(y => { watchView.TranslationY = y; }, wofs.Y, h - watchView.Y, Easing.CubicOut));

            // city info
            double width = HomeWorldtimeCityInfoViewQXSB1.INFO_AREA_WIDTH;
            // This centres the caption within one info area. For example, with a width of 150, a
            // caption 60 wide at x = 10 moves by 45 - 10 = 35.
            double dx = (width - mWtInfoView.Caption.Width) / 2 - mWtInfoView.Caption.X;
            anim.Add(500f / duration, 1500f / duration, new Animation(x => { mWtInfoView.Caption.TranslationX = x; }, 0, dx, Easing.CubicOut));
            anim.Add(500f / duration, 1500f / duration, new Animation(o =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;
                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            }));

            // The slide distance is one info area plus the 8-point gap, the same offset as between
            // the two backgrounds, so each label lands in the other city's slot.
            double s = (width + 8);
            anim.Add(1800f / duration, 2500f / duration, new Animation(x => { mWtInfoView.CityNameLabel.TranslationX = x; mHtInfoView.CityNameLabel.TranslationX = -x; }, 0, s, Easing.CubicOut));
            anim.Add(1800f / duration, 2500f / duration, new Animation(v =>
            {
                // The WT name moves from (227, 11, 32) to white and the HT name from white to
                // (227, 11, 32). At v = 0.5 the WT name is (241, 133, 143) and the HT name is
                // (241, 133, 144), because casts truncate toward zero.
                int wtR = 227 + (int)(28 * v), htR = 255 + (int)(-28 * v);
                int wtG = 11 + (int)(244 * v), htG = 255 + (int)(-244 * v);
                int wtB = 32 + (int)(223 * v), htB = 255 + (int)(-223 * v);
                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(Math.Min(255, wtR), Math.Min(255, wtG), Math.Min(255, wtB));
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(Math.Min(255, htR), Math.Min(255, htG), Math.Min(255, htB));
            },
                0, 1, Easing.CubicOut));

            anim.Add(2000f / duration, 2700f / duration, new Animation(x => { mWtInfoView.DateView.TranslationX = x; mWtInfoView.ClockView.TranslationX = x; mHtInfoView.DateView.TranslationX = -x; mHtInfoView.ClockView.TranslationX = -x; }, 0, s, Easing.CubicOut));

            // city time
            var htDateTime  = mHtCityForSwap.CityTimeInfo.DateTime;
            var wtDateTime  = mWtCityForSwap.CityTimeInfo.DateTime;
            // Both times get the same 6-second offset, so their difference is unchanged, but the
            // hands land 6 seconds ahead of the cloned times.
            const int idle = 6;
            // Seconds since midnight; for example, 10:00:00 gives 36000 + 6 = 36006.
            int htSeconds = htDateTime.Hour * 3600 + htDateTime.Minute * 60 + htDateTime.Second + idle;
            int wtSeconds = wtDateTime.Hour * 3600 + wtDateTime.Minute * 60 + wtDateTime.Second + idle;

            // HT hands move forward to the WT time, wrapping past midnight. For example, HT at
            // 36006 and WT at 55826 give 19820, while the reverse case gives -19820 + 86400 =
            // 66580.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 86400;
            }
            // The second hand turns at most 180 seconds, three turns, plus the leftover that lands
            // it on the right second. For 19820 that is 180 + 20 = 200, and (36006 + 200) % 60 =
            // 26, the same as 55826 % 60.
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;

            // The WT hands move forward to the HT time. Both hand sets only ever turn forward,
            // wrapping across midnight when needed.
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 86400;
            }

            var htCalcDateTime  = mHtCityForSwap.CityTimeInfo.DateTime;
            var wtCalcDateTime = mWtCityForSwap.CityTimeInfo.DateTime;

            // The function disk turns from the WT date angle to the HT date angle, and a negative
            // difference is wrapped forward; for example, 300 to 30 gives -270 + 360 = 90.
            double funcDiskStartAngle = watchView.GetFuncDiskAngle(wtCalcDateTime);
            double funcDiskAngles = watchView.GetFuncDiskAngle(htCalcDateTime) - funcDiskStartAngle;
            if (funcDiskAngles < 0)
            {
                funcDiskAngles += 360;
            }

            // The date wheel and weekday turn the other way round, from the HT day to the WT day,
            // with the same forward wrap.
            double dateWheelStartAngle = watchView.GetDateWheelAngle(htCalcDateTime.Day);
            double dateWheelAngles = watchView.GetDateWheelAngle(wtCalcDateTime.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0) dateWheelAngles += 360;

            double weekStartAngle = watchView.GetCalendarAngle(htCalcDateTime.DayOfWeek);
            double weekAngles = watchView.GetCalendarAngle(wtCalcDateTime.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0) weekAngles += 360;

            anim.Add(3500f / duration, 4500f / duration, new Animation(v =>
            {
                // HT
                double s2 = (htSeconds + htMovingSeconds * v) % 86400;
                // The second hand uses the shortened travel, while the minute and hour hands use
                // the full travel, s2. In the example above, s2 at v = 1 is 55826, which puts the
                // minute hand at 30.4 * 6 = 182.6 degrees.
                double d2 = ((htSeconds + htSecondHandMoving * v) % 60) * 6;
                double m2 = ((s2 / 60) % 60) * 6;
                double h2 = ((s2 / 3600) % 12) * 30;
                // This hand turns 15 degrees per hour, once a day; the hour hand turns 30 degrees
                // per hour, twice a day.
                double ah2 = (s2 / 3600) * 15;

                watchView.AdjustHand(HandType.SecondHand, d2);
                watchView.AdjustHand(HandType.HomeCityMinuteHand, m2);
                watchView.AdjustHand(HandType.HomeCityHourHand, h2);
                watchView.AdjustHand(HandType.HomeCityAtHand, ah2);
                double dateWheelAngle = dateWheelStartAngle + (dateWheelAngles * v);
                watchView.AdjustHand(HandType.DateWheel, dateWheelAngle);

                double weekAngle = weekStartAngle + (weekAngles * v);
                watchView.AdjustWeek(weekAngle);

                // WT
                double s1 = (wtSeconds + wtMovingSeconds * v) % 86400;
                double m1 = ((s1 / 60) % 60) * 6;
                double h1 = ((s1 / 3600) % 12) * 30;
                double ah1 = (s1 / 3600) * 15;

                watchView.AdjustHand(HandType.MinuteHand, m1);
                watchView.AdjustHand(HandType.HourHand, h1);
                watchView.AdjustHand(HandType.AuxHand, ah1);

                double angle = funcDiskStartAngle + (funcDiskAngles * v);
                watchView.AdjustFunctionDisk(angle);
            },
             0, 1, Easing.CubicInOut));

            anim.Add(4800f / duration, 5400f / duration, new Animation(t2 =>
            {
                // (1 - cos 2πt) / 2 rises from 0 to 1 at t = 0.5 and falls back to 0, making one
                // flash. The finished action sets the flash back to 0 in case the last frame did
                // not.
                double fc = (1 - Math.Cos(Math.PI * 2 * t2)) / 2;
                watchView.FlashHands(fc);
                watchView.FlashFace(fc);
            },
            0, 1, null, () =>
            {
                watchView.FlashHands(0);
                watchView.FlashFace(0);
            }));

            // The send button ends one height up from where it was laid out, which brings it onto
            // the screen.
            anim.Add(5800f / duration, 6500f / duration, new Animation(y => { mSendButton.TranslationY = y; }, 0, -mSendButton.Height, Easing.CubicOut));

            mSwapAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null,
                () =>
                {
                    mSwapAnimName = null;

                    CardNavigation.Owner.IsUserInteractionEnable = true;
                    // Touch is enabled again so the user can choose Send or Cancel, but card
                    // flicking stays off until the swap is finished, cancelled or reverted.
                    CardNavigation.IsFlickEnable = false;
                },
                30
            );
        }

        /// <summary>
        /// Puts every view touched by a swap back into its idle state at once, with no animation,
        /// and restores the cities from before the swap. It does not change
        /// IsUserInteractionEnable; the capture-failure path enables it right after calling this.
        /// </summary>
        void RevertViewsAfterSwapAnimation()
        {
            var watchView = CardNavigation.WatchView;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;

            // This sets back the cities from before the swap. If the swap cities are already
            // null, null is passed on.
            mWtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSB1.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;

            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0;

            // Every faded-out view, including the title image and the watch body, is set to full
            // opacity, and the navigation bar is also set directly.
            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1;
            }
            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0;
            }

            // A flash cut off mid-way is cleared here.
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;

            // The watch goes back to the same resting offset used by the finish animation.
            var wofs = WatchOffset();
            CardNavigation.WatchView.TranslationY = wofs.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // The clocks run again only for a ConnectingWatch; otherwise they stay unregistered
            // and the updater is not started.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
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

            // Clearing the finish name means a later abort under that name no longer triggers a
            // revert; the swap name is left as it is.
            mSwapFinishAnimName = null;

            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            CardNavigation.IsFlickEnable = true;

            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Returns the offset between the watch bounds of card items 1 and 2, so CardItems needs at
        /// least three entries. The swap, finish, cancel and revert paths use its Y as the watch's
        /// resting TranslationY.
        /// </summary>
        Point WatchOffset()
        {
            var cx1 = CardNavigation.CardItems[1];
            var cx2 = CardNavigation.CardItems[2];
            var w1 = cx1.WatchBounds;
            var w2 = cx2.WatchBounds;
            return new Point(w2.X - w1.X, w2.Y - w1.Y);
        }
    }
}
