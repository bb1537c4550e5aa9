/*
 * Builds and lays out a card with two city info views (HT and WT), a swap button and a send
 * button, fills their cities from the current watch, and runs a swap flow in several stages.
 * Pressing swap on a ConnectingWatch starts a 6.5 s animation that hides the surrounding chrome,
 * slides the city labels past each other and drives the watch hands to the exchanged times;
 * IsInSwapCity stays true while mFadedInViews is filled. Send then writes the swap to the watch
 * under a loading overlay, and the write response picks the finish or the cancel animation.
 * Cancel, Back, leaving the page or an aborted animation roll everything back through
 * RevertViewsAfterSwapAnimation. Clock registration with CardNavigation is stopped for the swap
 * and restored on exit while a ConnectingWatch is still present.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Essentials;
using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// Each view is wrapped in a CardItemElement in InitContent and later found again with
    /// FindElement so LayoutContents can give it Bounds.
    /// </summary>
    class HomeWorldtimeCardQXSQ9 : CardItem
    {
        /// <summary>
        /// Read again through GetWatch on every use rather than cached, so each handler sees
        /// whether the watch is currently a ConnectingWatch, a RegisteredWatch or null.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Both info views get the same bounds, spanning the two halves of the info row; only their
        /// background images are split, with the WT one on the left half and the HT one on the
        /// right.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXSQ9 mWtInfoView;
        private DordarioImage mWtInfoViewBg;
        private HomeWorldtimeCityInfoViewQXSQ9 mHtInfoView;
        private DordarioImage mHtInfoViewBg;
        /// <summary>
        /// Shown only for a ConnectingWatch (see OnAppearingFinished and RefreshCityInfo); its icon
        /// is padded out to a 44 x 44 touch target.
        /// </summary>
        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;
        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        /// <summary>
        /// Black layer laid out one card height below its slot; ExecuteSwapHtWtAnimation pulls it
        /// up by its own height and fades it in behind the watch.
        /// </summary>
        private BoxView mMaskView;
        /// <summary>
        /// Full-card image that holds a screenshot during the cancel animation, so the real views
        /// beneath can be reset in one frame while it fades out.
        /// </summary>
        private DordarioImage mCancelView;

        /// <summary>
        /// Non-null only while a swap write is pending, from MSendButton_Clicked until the write
        /// response or OnDisappearingStarted hides it.
        /// </summary>
        private LoadingOverlay mOverlay;

        /// <summary>
        /// Filled at the start of a swap with views faded out (restored to full opacity
        /// afterwards), views faded in (mask, cancel button, message) and views moved by
        /// translation; all three are cleared on every exit path.
        /// </summary>
        private readonly List<View> mFadedOutViews = new List<View>();
        private readonly List<View> mFadedInViews = new List<View>();
        private readonly List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// Swap mode is marked by a non-empty faded-in list, so clearing mFadedInViews is what ends
        /// it for the swap button, the back button and the worldtime button.
        /// </summary>
        private bool IsInSwapCity { get { return mFadedInViews.Count > 0; } }

        /// <summary>
        /// Clones of the watch's cities taken when the swap starts, so the animation and the finish
        /// step use a snapshot that later watch updates cannot change; reset to null on exit.
        /// </summary>
        private City mWtCityForSwap;
        private City mHtCityForSwap;

        /// <summary>
        /// Names returned by Owner.StartAnimation, compared in OnAnimationAborted to tell whether
        /// an aborted animation belongs to the swap; the cancel animation also stores its name in
        /// mSwapFinishAnimName.
        /// </summary>
        private string mSwapAnimName;
        private string mSwapFinishAnimName;

        private CardNavigationControl mCardNavigation;

        /// <summary>
        /// The info views are built while mCardNavigation is still null, so this setter is what
        /// hands them the navigation control; it must run before LayoutContents or RefreshCityInfo
        /// use it.
        /// </summary>
        public override CardNavigationControl CardNavigation
        {
            get { return mCardNavigation; }
            set
            {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Yields null when there is no provider; callers then fall back to default cities or skip
        /// watch work.
        /// </summary>
        public IWatch Watch
        {
            get { return mWatchProvider?.GetWatch(); }
        }

        /// <summary>
        /// Durations and the tab title are set before InitContent builds the views.
        /// </summary>
        public HomeWorldtimeCardQXSQ9(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;

            TabTitle = Resx.AppResources.world_time_big;

            SwipeAnimDuration = 600;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;

            // コンテンツの初期化
            InitContent();
        }

        /// <summary>
        /// SWAP_BUTTON_SIZE is the touch target and the two ICON values the drawn image;
        /// InitContent pads the difference and LayoutContents centres the 44-point square in the
        /// info row.
        /// </summary>
        static readonly double SWAP_BUTTON_ICON_WIDTH = 24;
        static readonly double SWAP_BUTTON_ICON_HEIGHT = 14;
        static readonly double SWAP_BUTTON_SIZE = 44;
        static readonly double SEND_BUTTON_TEXT_SIZE = 14;
        static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        static readonly double CANCEL_BUTTON_HEIGHT = 65;
        /// <summary>
        /// コンテンツの初期化
        /// </summary>
        private void InitContent()
        {
            // Elements are added in this order, which decides their stacking: the mask (marked
            // IsBehindWatch) first, then the backgrounds, the info views, the buttons, the message
            // label, and the screenshot cover last so it can hide everything.
            DordarioTheme theme = App.Model.AppTheme();

            // Content
            mMaskView = new Xamarin.Forms.BoxView
            {
                BackgroundColor = Color.Black,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement
            {
                View = mMaskView,
                IsBehindWatch = true
            });

            // 上半分の白い背景
            mWtInfoViewBg = new DordarioImage { Source = "cmn_timebase_worldtime" };
            Elements.Add(new CardItemElement { View = mWtInfoViewBg });

            // The HT background and HT info view are input-transparent, so touches on the
            // overlapping row reach the WT view and the worldtime button on top.
            mHtInfoViewBg = new DordarioImage { Source = "cmn_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement { View = mHtInfoViewBg });

            // mCardNavigation is null here; the CardNavigation setter supplies it to this view
            // later.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXSQ9(mCardNavigation, true)
            {
                InputTransparent = true
            };
            Elements.Add(new CardItemElement { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXSQ9(mCardNavigation, false);
            Elements.Add(new CardItemElement { View = mWtInfoView });

            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            // The worldtime button covers the WT background half of the row and acts as its tap
            // target.
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement { View = mWorldtimeButton });

            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = Resx.AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement { View = mSendButton });

            mCancelButton = new DordarioButton
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = Resx.AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = CANCEL_BUTTON_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = CANCEL_BUTTON_HEIGHT,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement { View = mCancelButton });

            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Guide",
                Text = Resx.AppResources.the_main_hands_lower_dial_small_hands_are_switched,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement { View = mMessageLabel });

            // Padding turns the 24 x 14 icon into the 44-point square: (44 - 24) / 2 = 10 left and
            // right, (44 - 14) / 2 = 15 top and bottom.
            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2)
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement { View = mSwapButton });

            // Starts hidden and transparent; ExecuteSwapHtWtCancelAnimation fills it with a
            // screenshot, and the completion and revert paths clear its Source again.
            mCancelView = new DordarioImage
            {
                Opacity = 0,
                IsVisible = false
            };
            Elements.Add(new CardItemElement { View = mCancelView });

        }

        /// <summary>
        /// 各要素の配置
        /// </summary>
        /// <param name="parentWidth">親の幅</param>
        /// <param name="parentHeight">親の高さ</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            // The watch body is centred horizontally with its vertical centre at 35 % of the card
            // height; WatchOffset reads these WatchBounds from other cards to compute slide
            // distances.
            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            WatchBounds = new Rectangle((parentWidth - watchWidth) / 2, parentHeight * 0.35 - watchHeight / 2, watchWidth, watchHeight);

            // Top of the info row: the row height plus 62 points is kept free below it.
            double cardsHeight = parentHeight - 62 - HomeWorldtimeCityInfoViewQXSQ9.HEIGHT;

            double halfWidth = parentWidth / 2;
            double innerWidth = HomeWorldtimeCityInfoViewQXSQ9.INFO_AREA_WIDTH;
            double cardHeight = HomeWorldtimeCityInfoViewQXSQ9.HEIGHT;
            // Two INFO_AREA_WIDTH halves with an 8-point gap are centred on the card; for a
            // 375-wide card and a 150-wide area, leftX = 187.5 - 4 - 150 = 33.5, the full row is
            // 308 wide and the HT background starts at 33.5 + 158 = 191.5, ending at 341.5.
            double leftX = halfWidth - 4 - innerWidth;

            Rectangle rect = new Rectangle(leftX, cardsHeight, innerWidth * 2 + 8, cardHeight);
            FindElement(mWtInfoView).Bounds = rect;

            Rectangle rect1 = new Rectangle(leftX, cardsHeight, innerWidth, cardHeight);
            FindElement(mWtInfoViewBg).Bounds = rect1;
            FindElement(mWorldtimeButton).Bounds = rect1;

            // Centred both across the card and within the row height, so the swap button sits in
            // the 8-point gap between the two halves.
            Rectangle rectSwap = new Rectangle((parentWidth - SWAP_BUTTON_SIZE) / 2, cardsHeight + (HomeWorldtimeCityInfoViewQXSQ9.HEIGHT - SWAP_BUTTON_SIZE) / 2, SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);
            FindElement(mSwapButton).Bounds = rectSwap;

            FindElement(mHtInfoView).Bounds = rect;
            FindElement(mHtInfoViewBg).Bounds = rect1.Offset(innerWidth + 8, 0);

            // The info views lay out their inner parts for the full two-half width, matching the
            // shared rect they were given.
            mHtInfoView.LayoutContents(rect.Width);
            mWtInfoView.LayoutContents(rect.Width);

            // Placed at y = parentHeight, just below the visible card; the swap animation brings
            // it in by translating it up by its own height, and the finish and revert paths set
            // TranslationY back to 0.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            // With a 65-point button and 13-point text this gives 39 - 26 - 13 = 0, so the
            // top-aligned cancel text sits right at the status bar height.
            double y = 39 - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2 - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            double messageY = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            // On 4:3 screens the guide message moves up by 30 points.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageY -= 30;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, messageY , parentWidth - 30, AbsoluteLayout.AutoSize);
            // The mask is as tall as the card and starts fully below it, so translating it by
            // -Height at swap start makes it cover the card exactly.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);

        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // Cities and connection state are refreshed each time the card starts to appear,
            // before the swap-mode views are made transparent again.
            RefreshCityInfo();

            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;

            // The watch drawing switches menu mode directly only for page transitions; otherwise
            // InitTransitionAnimations fades it in.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            IWatch watch = mWatchProvider.GetWatch();
            // Any watch that is not a ConnectingWatch, including null, shows battery level Lv0.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Lv0);
            }
        }
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.OnAppearingFinished()");
            base.OnAppearingFinished();

            // Swap-mode views end up both transparent and hidden; ExecuteSwapHtWtAnimation makes
            // them visible again.
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            var watch = Watch as ConnectingWatch;
            mSwapButton.IsVisible = watch is ConnectingWatch;
        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.OnDisappearingStarted()");
            base.OnDisappearingStarted(isPageTransition);

            // 接続用時計の場合、イベント解除
            ConnectingWatch connectingWatch = Watch as ConnectingWatch;
            // Drops the write-response subscription and any pending overlay when the card starts
            // to leave, so a late response does not run this card's handler or leave the overlay
            // shown.
            if (connectingWatch != null)
            {
                connectingWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            // A swap still in progress when the card has gone is rolled back so the card comes
            // back in its normal state.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        public override bool OnBackButtonPressed()
        {
            bool handlingHandled = false;
            // Back acts as Cancel only when this card is the current one and a swap is in
            // progress; in every other case the base class decides.
            if (CardNavigation.CurrentCard == this)
            {
                if (IsInSwapCity)
                {
                    // The handler ignores its arguments, so null sender and args are enough here.
                    MCancelButton_Clicked(null, null);
                    handlingHandled = true;
                }
            }

            if (!handlingHandled)
            {
                handlingHandled = base.OnBackButtonPressed();
            }

            return handlingHandled;
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The connection state is read once, so every frame and callback below uses the state
            // at the start of the transition.
            bool isConnected = mWatchProvider.GetWatch() is ConnectingWatch;
            if (willAppear)
            {
                // 開始前の透明度を設定しておく
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;

                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;

                mSwapButton.Opacity = 0;

                // When appearing, a connected watch fades everything from 0 to 1; otherwise the
                // info views rise only to half opacity and the backgrounds and swap button stay at
                // 0, marking the card as inactive.
                CardAnimation widgetPageAnimation = new CardAnimation(0, 1, o =>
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
                        double val = o * 0.5;
                        mWtInfoView.Opacity = val;
                        mHtInfoView.Opacity = val;

                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;

                        mSwapButton.Opacity = 0;
                    }
                    // The watch's menu mode fades in with the same progress value in both
                    // connection states.
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                }, 0, 1,
                    originAction: () =>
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
                            var val = 0;
                            mWtInfoView.Opacity = val;
                            mHtInfoView.Opacity = val;

                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;

                            mSwapButton.Opacity = 0;
                        }
                    },
                    finishAction: () =>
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
                            var val = 0.5;
                            mWtInfoView.Opacity = val;
                            mHtInfoView.Opacity = val;

                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;

                            mSwapButton.Opacity = 0;
                        }
                    });
                AddPageCardAnimation(widgetPageAnimation);
            }
            else
            {
                // For disappearing, the pair of arguments after the frame action is 1, 0 instead
                // of 0, 1, and the start and finish actions set full and zero opacity.
                CardAnimation widgetPageAnimation = new CardAnimation(0, 1, o =>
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
                        double val = o * 0.5;
                        mWtInfoView.Opacity = val;
                        mHtInfoView.Opacity = val;

                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;

                        mSwapButton.Opacity = 0;
                    }
                }, 1, 0,
                originAction: () =>
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;

                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;

                    mSwapButton.Opacity = 1;
                }, finishAction:() => 
                {
                    mWtInfoView.Opacity = 0;
                    mHtInfoView.Opacity = 0;

                    mWtInfoViewBg.Opacity = 0;
                    mHtInfoViewBg.Opacity = 0;

                    mSwapButton.Opacity = 0;
                });
                AddPageCardAnimation(widgetPageAnimation);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Sets the same end state as the appear animation's finish action, in case it did
                // not get to run, then fixes the menu mode and hides the screenshot cover.
                bool connected = mWatchProvider.GetWatch() is ConnectingWatch;
                if (connected)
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
        /// Only a ConnectingWatch counts as connected; a RegisteredWatch still supplies its cities
        /// but leaves the card in the dimmed, non-interactive state.
        /// </summary>
        private void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;

            bool isConnected = false;

            if (Watch != null)
            {
                ConnectingWatch connectingWatch;
                RegisteredWatch registeredWatch;

                if (Watch is ConnectingWatch)
                {
                    isConnected = true;
                    connectingWatch = Watch as ConnectingWatch;
                    htCity = connectingWatch.HTCity;
                    wtCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    registeredWatch = Watch as RegisteredWatch;
                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }

            // The clock updater is stopped while clocks are unregistered and registered again, and
            // restarted only if it was running before, so a stopped updater stays stopped.
            bool isClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();

            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities are needed; if either is missing, both views fall back to fixed city
            // ids.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                // The id is 56 * 5 + 1 = 281.
                City tokyo = CityData.Instance.GetCity(56 * 5 + 1);
                City losAngeles = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(tokyo);
                mWtInfoView.SetCity(losAngeles);
                CardNavigation.RegisterClock(mHtInfoView, tokyo);
                CardNavigation.RegisterClock(mWtInfoView, losAngeles);
            }

            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mSwapButton.Opacity = isConnected ? 1 : 0;
            // The worldtime button is shown and accepts taps only for a connected watch.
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
        /// Analytics is recorded on every tap, with null names when no watch or city is known; the
        /// worldtime page opens only for a ConnectingWatch and never during a swap.
        /// </summary>
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            if (Watch != null)
            {
                ConnectingWatch connectingWatch;
                RegisteredWatch registeredWatch;

                if (Watch is ConnectingWatch)
                {
                    connectingWatch = Watch as ConnectingWatch;
                    htCity = connectingWatch.HTCity;
                    wtCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    registeredWatch = Watch as RegisteredWatch;
                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if (IsInSwapCity == false && Watch is ConnectingWatch)
            {
                WorldtimePage page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        /// <summary>
        /// Async void because of the alert; a watch that reports EnabledSwapHTWTCity as false gets
        /// the alert and nothing else, and a second tap while a swap is running does nothing.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            if (Watch != null)
            {
                ConnectingWatch connectingWatch;
                RegisteredWatch registeredWatch;

                if (Watch is ConnectingWatch)
                {
                    connectingWatch = Watch as ConnectingWatch;
                    htCity = connectingWatch.HTCity;
                    wtCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    registeredWatch = Watch as RegisteredWatch;
                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if(watch != null)
            {
                if(!watch.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
                }
                else if (IsInSwapCity == false)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// The overlay is shown and the response handler attached before WriteSwapHTWTCity is
        /// called, so a response that arrives quickly still finds both in place.
        /// </summary>
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            // 送信処理
            ConnectingWatch connectingWatch = Watch as ConnectingWatch;
            if (connectingWatch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);

                connectingWatch.OnWriteResponse += Watch_OnWriteResponse;
                connectingWatch.WriteSwapHTWTCity();

                var analytics = AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(connectingWatch.ModelName, ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        /// <summary>
        /// Reacts only to the swap-write target; other write responses raised by the watch pass
        /// through untouched while this handler stays subscribed.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // スワップ都市送信
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                ConnectingWatch connectingWatch = Watch as ConnectingWatch;
                if (connectingWatch != null)
                {
                    // The handler detaches itself, so each Send press gets one response.
                    connectingWatch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    // The outcome is captured before RequestHide, whose callback removes the
                    // overlay and then runs the finish animation on success or the cancel
                    // animation on failure.
                    bool success = e.Result == WatchConstants.GattResult.Success;
                    mOverlay.RequestHide(() =>
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;
                        if (success)
                        {
                            ExecuteSwapHtWtFinishAnimation();
                        }
                        else
                        {
                            ExecuteSwapHtWtCancelAnimation();
                        }
                    }, success);
                }

                var analytics = AdobeMobileAnalytics.Instance;
                // On success the cities now reported by the watch are sent as the after-swap
                // cities.
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict.Add("after_ht_city", connectingWatch.HTCity.CityName);
                    dict.Add("after_wt_city", connectingWatch.WTCity.CityName);

                    analytics.ActionSuccessBLECommunication(null, "event118");
                    analytics.TrackState(AdobeTrackState.HomeWorldTimeCompleted, dict);
                }
                else
                {
                    analytics.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Does nothing outside swap mode.
        /// </summary>
        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSQ9.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);
            // Only the swap and finish (or cancel) animations are handled; their abort leaves
            // views half-moved, so everything is reset.
            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        private void ExecuteSwapHtWtFinishAnimation()
        {
            // If another card is current, no animation is run and the views are reset at once.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The views take the opposite clones, so the WT view now shows the old HT city and the
            // HT view the old WT city, matching the watch after a successful swap.
            mWtInfoView.SetCity(mHtCityForSwap);  //逆

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);


            Animation animation = new Animation();
            // With d = 700 every part spans 700 / 700 = 1, so all of them run across the whole
            // animation.
            uint d = 700;

            animation.Add(0, 700 / (float)d, new Animation(y => mSendButton.TranslationY = y, mSendButton.TranslationY, 0, Easing.CubicOut));
            animation.Add(0, 700 / (float)d, new Animation(o =>
            {
                foreach (View view in mFadedOutViews)
                {
                    // Math.Max only ever raises opacity, so faded-out views that are already
                    // brighter than the progress value do not dip.
                    view.Opacity = Math.Max(view.Opacity, o);
                }

                CardNavigation.Owner.NavigationBar.Opacity = o;

                foreach (View view in mFadedInViews)
                {
                    view.Opacity = 1 - o;
                }
                CardNavigation.ChangeTabOpacity(o);
            }));
            animation.Add(0, 700 / (float)d, new Animation(x => mWtInfoView.Caption.TranslationX = x, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));
            Point watchSlide = WatchOffset();
            // The watch slides back to the offset given by WatchOffset, undoing the move made
            // during the swap.
            animation.Add(0, 700 / (float)d, new Animation(y => { CardNavigation.WatchView.TranslationY = y;}, CardNavigation.WatchView.TranslationY, watchSlide.Y, Easing.CubicOut));

            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, d, null, () =>
            {
                mSwapFinishAnimName = null;

                // Clearing the lists ends swap mode.
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                // Clocks are registered again with the watch's current cities only if it is still
                // a ConnectingWatch.
                ConnectingWatch connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                // Clocks are restored only while still connected.
                if (connectingWatch != null)
                {
                    CardNavigation.RegisterClock(mHtInfoView, connectingWatch.HTCity);
                    CardNavigation.RegisterClock(mWtInfoView, connectingWatch.WTCity);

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
        /// The screen is captured first; the screenshot then covers the card while all views are
        /// reset underneath, and a cross-fade hides the jump. If the capture fails or returns null,
        /// the views are reset at once without a cover.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Task<string> task;

            // Runs on a worker thread through Task.Run and reads task, which is assigned just
            // before Task.Run; the UI work is posted back to the main thread.
            async Task CaptureAndAnimation()
            {
                var sw = new Stopwatch();
                sw.Start();
                string captured = null;
                try
                {
                    captured = await task;
                }
                catch (Exception ex)
                {
                    // A failed capture only leaves captured null, which selects the revert path
                    // below.
                    Log.Debug("", "HomeWorldtimeCardQXSQ9.CaptureScreen failed: {0}", ex.Message);
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    string filePath = captured;
                    if (filePath != null)
                    {
                        sw.Stop();
                        // Time spent capturing is taken from the animation, capped at 700 ms: a
                        // 250 ms capture gives 1700 - 250 = 1450 ms, a 900 ms capture is counted
                        // as 700 and gives 1000 ms.
                        uint captureSpan = Math.Min((uint)sw.ElapsedMilliseconds, 700u);
                        uint animationSpan = 1700 - captureSpan;

                        HomePage homePage = CardNavigation.Owner as HomePage;
                        // The reset below runs only on the first frame, while the full-opacity
                        // screenshot hides it.
                        bool first = true;
                        Animation animation = new Animation();
                        mCancelView.Opacity = 1;
                        mCancelView.Source = filePath;
                        mCancelView.IsVisible = true;
                        AnimUtils.AddAnimation(animation, v =>
                        {
                            if (first)
                            {
                                first = false;

                                ConnectingWatch connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                                // Without a ConnectingWatch the reset is skipped, and only the
                                // opacity lines below keep running.
                                if (connectingWatch == null)
                                {
                                    return;
                                }

                                mWtInfoView.CityNameLabel.TranslationX = 0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0;
                                mWtInfoView.ClockView.TranslationX = 0;

                                mHtInfoView.CityNameLabel.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0;
                                mHtInfoView.ClockView.TranslationX = 0;

                                mSendButton.TranslationY = 0;

                                foreach (View view in mFadedOutViews)
                                {
                                    // The navigation bar and title image are left out here because
                                    // the cross-fade below drives their opacity.
                                    if (view != CardNavigation.Owner.NavigationBar && view != homePage.TitleImage)
                                    {
                                        view.Opacity = 1;
                                    }
                                }

                                foreach (View view in mFadedInViews)
                                {
                                    view.Opacity = 0;
                                }
                                CardNavigation.ChangeTabOpacity(1);

                                mWtInfoView.Caption.TranslationX = 0;
                                Point watchSlide = WatchOffset();
                                CardNavigation.WatchView.TranslationY = watchSlide.Y;

                                mFadedInViews.Clear();
                                mFadedOutViews.Clear();
                                mTranslatedViews.Clear();

                                CardNavigation.RegisterClock(mHtInfoView, connectingWatch.HTCity);
                                CardNavigation.RegisterClock(mWtInfoView, connectingWatch.WTCity);
                                CardNavigation.StartClockUpdater();
                                mHtCityForSwap = null;
                                mWtCityForSwap = null;
                                mMaskView.IsVisible = false;
                                mCancelButton.IsVisible = false;
                                mMaskView.TranslationY = 0;
                            }

                            CardNavigation.Owner.NavigationBar.Opacity = 0 + v;
                            homePage.TitleImage.Opacity = 0 + v;
                            mCancelView.Opacity = 1 - v;
                        }, animationSpan, 200, 100, 0, 1, Easing.Linear);
                        // A second part drives the same three opacities the other way; its numeric
                        // argument 1000 - captureSpan shrinks with the capture time, e.g. 750 for
                        // a 250 ms capture.
                        AnimUtils.AddAnimation(animation, v =>
                        {
                            CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;
                            mCancelView.Opacity = 0 + v;
                        }, animationSpan, 1000 - captureSpan, 700, 1, 0, Easing.Linear);

                        // The name goes into mSwapFinishAnimName, so an abort of this animation
                        // also triggers a revert through OnAnimationAborted.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, animationSpan, null,
                            () =>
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
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });
            }

            // If another card is current, the views are reset at once without a capture.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            // Interaction stays off until the cover animation completes or the fallback revert
            // runs.
            CardNavigation.Owner.IsUserInteractionEnable = false;
            task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(CaptureAndAnimation);
        }

        /// <summary>
        /// Runs a 6500 ms timeline; each part is added as a fraction of it, e.g. 3500 / 6500 ≈
        /// 0.54. The end state is swap mode: chrome hidden, labels moved, hands showing exchanged
        /// times, Send visible and card flicking disabled until finish or cancel.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            WatchView watchView = CardNavigation.WatchView;

            // The watch move timer and the clock updater are stopped and both clocks unregistered,
            // so only this animation moves the hands until an exit path restarts them.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;
            
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask is raised by its own height from its place below the card so it covers the
            // card while it fades in.
            mMaskView.TranslationY = -mMaskView.Height;
            
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // The faded-out list must hold every view this animation dims, because
            // RevertViewsAfterSwapAnimation and the finish animation restore only the views
            // listed.
            mFadedOutViews.Clear();
            mFadedOutViews.Add(CardNavigation.Owner.NavigationBar);
            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add(CardNavigation.LeftBorder);
            mFadedOutViews.Add(CardNavigation.RightBorder);
            mFadedOutViews.Add(CardNavigation.CenterBorder);

            mFadedOutViews.Add(CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(CardNavigation.TabRightEdge);

            HomePage homePage = CardNavigation.Owner as HomePage;
            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
            mFadedOutViews.Add(homePage.TitleImage);

            mFadedOutViews.Add(mHtInfoView.BackgroundView);
            mFadedOutViews.Add(mWtInfoView.BackgroundView);
            mFadedOutViews.Add(watchView.BodyImage);

            // Filling this list turns IsInSwapCity on.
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

            Animation animation = new Animation();

            uint duration = 6500;

            // 【時計】使っていない時計の操作
            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;

            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;
            
            // For the first 3500 ms the HT second hand keeps ticking from the live watch time,
            // moved only when the second changes, at 6 degrees per second.
            int sec = -1;
            animation.Add(0 / (float)duration, 3500 / (float)duration, new Animation(v => 
            {
                int eachSec = watch.HTCityTimeInfo.DateTime.Second;
                if (sec != eachSec)
                {
                    sec = eachSec ;
                    watchView.AdjustHand(HandType.SecondHT, sec * 6);
                }
            }, 0, 1));

            // 【画面】メニュー部分からは時計以外
            animation.Add(200 / (float)duration, 800 / (float)duration, new Animation(o =>
            {
                CardNavigation.Owner.NavigationBar.Opacity = 1 - o;
                homePage.TitleImage.Opacity = 1 - o;
                mSwapButton.Opacity = 1 - o;

                mHtInfoViewBg.Opacity = 1 - o;
                mWtInfoViewBg.Opacity = 1 - o;
                mHtInfoView.BackgroundView.Opacity = 1 - o;
                mWtInfoView.BackgroundView.Opacity = 1 - o;

                mMaskView.Opacity = o;

                CardNavigation.LeftBorder.Opacity = 1 - o;
                CardNavigation.RightBorder.Opacity = 1 - o;
                CardNavigation.CenterBorder.Opacity = 1 - o;

                CardNavigation.TabLeftEdge.Opacity = 1 - o;
                CardNavigation.TabRightEdge.Opacity = 1 - o;
                CardNavigation.ChangeTabOpacity(1 - o);
            }));
            // 【画面】WatchView以外
            animation.Add(200 / (float)duration, 800 / (float)duration, new Animation(o => watchView.BodyImage.Opacity = o, 1, 0.5));

            // 【時計】時計を短く移動
            Point watchSlide = WatchOffset();
            // The target top places the body's centre at 42 % of the navigation height;
            // subtracting the current Y turns it into a translation.
            double endWatchOffsetY = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2;
            animation.Add(500 / (float)duration, 1500 / (float)duration, new Animation(y => watchView.TranslationY = y, watchSlide.Y, endWatchOffsetY - watchView.Y, Easing.CubicOut));

            // 【WidgetView】WTラベルの横移動
            double viewWidth = HomeWorldtimeCityInfoViewQXSQ9.INFO_AREA_WIDTH;
            // Centres the caption in one half: with a 150-wide half and a 60-wide caption at X 10,
            // centerX = 45 and the caption moves 35 points.
            double centerX = (viewWidth - mWtInfoView.Caption.Width) / 2;
            double offset = centerX - mWtInfoView.Caption.X;
            animation.Add(500 / (float)duration, 1500 / (float)duration, new Animation(x => mWtInfoView.Caption.TranslationX = x, 0, offset, Easing.CubicOut));

            // WidgetView】カーソル表示
            animation.Add(500 / (float)duration, 1500 / (float)duration, new Animation(o =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;
                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            }));

            // 【画面】都市名、都市時刻のスライド
            double innerWidth = HomeWorldtimeCityInfoViewQXSQ9.INFO_AREA_WIDTH;
            // One half plus the 8-point gap, so each label lands exactly on the other half.
            double outerWidth = innerWidth + 8;
            animation.Add(1800 / (float)duration, 2500 / (float)duration, new Animation(x =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;
            }, 0, outerWidth, Easing.CubicOut));

            animation.Add(1800 / (float)duration, 2500 / (float)duration, new Animation(v =>
            {
                // The two city-name colours are exchanged: at v = 0 the WT label gets (227, 11,
                // 32) and the HT label (255, 255, 255); at v = 1 the values are reversed. At v =
                // 0.5 the WT label is (241, 133, 143). Math.Min keeps each channel within 255.
                int rg = Math.Min(255, 227 + (int)(28 * v));
                int rb = Math.Min(255, 11 + (int)(244 * v));
                int rr = Math.Min(255, 32 + (int)(223 * v));

                int br = Math.Min(255, 255 + (int)(-28 * v));
                int bg = Math.Min(255, 255 + (int)(-244 * v));
                int bb = Math.Min(255, 255 + (int)(-223 * v));

                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(rg, rb, rr);
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(br, bg, bb);
            }, 0, 1, Easing.CubicOut));

            animation.Add(2000 / (float)duration, 2700 / (float)duration, new Animation(x =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;
                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;
            }, 0, outerWidth, Easing.CubicOut));

            // 【時計】時計の操作
            DateTime htTime = mHtCityForSwap.CityTimeInfo.DateTime;
            DateTime wtTime = mWtCityForSwap.CityTimeInfo.DateTime;

            // Each time is taken as seconds since midnight plus 6. The hand travel runs forward
            // around a 24-hour dial: with HT 10:00:05 and WT 18:30:20, htMovingSeconds is 30615
            // and wtMovingSeconds 86400 - 30615 = 55785.
            int htSeconds = htTime.Hour * 60 * 60 + htTime.Minute * 60 + htTime.Second + 6;
            int wtSeconds = wtTime.Hour * 60 * 60 + wtTime.Minute * 60 + wtTime.Second + 6;
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 24 * 60 * 60;
            }
            // The second hand sweeps at most 180 s plus the leftover seconds; for 30615 s that is
            // 180 + 15 = 195, which lands it on WT's seconds value (36011 + 195 and 66626 both
            // leave 26 when divided by 60).
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 24 * 60 * 60;
            }

            DateTime htTime2 = mHtCityForSwap.CityTimeInfo.DateTime;
            DateTime wtTime2 = mWtCityForSwap.CityTimeInfo.DateTime;
            // The date wheel and weekday move forward from the HT day to the WT day; a negative
            // difference is lifted by 360 so they never turn backwards.
            double dateWheelStartAngle = watchView.GetDateWheelAngle(htTime2.Day);
            double dateWheelAngles = watchView.GetDateWheelAngle(wtTime2.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0)
            {
                dateWheelAngles += 360;
            }
            double weekStartAngle = watchView.GetCalendarAngle(htTime2.DayOfWeek);
            double weekAngles = watchView.GetCalendarAngle(wtTime2.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0)
            {
                weekAngles += 360;
            }
            
            animation.Add(3500 / (float)duration, 4500 / (float)duration, new Animation(v =>
            {
                // The minute hand turns 6 degrees per minute, the hour hand 30 degrees per hour on
                // a 12-hour dial, and the 24-hour sub-dial 15 degrees per hour; the HT hands end
                // at the WT time and the WT hands at the HT time.
                double htSecond = (htSeconds + htMovingSeconds * v) % (24 * 60 * 60);
                double htHandAngle = (htSeconds + htSecondHandMoving * v) % 60 * 6;
                double htMinuteHandAngle = htSecond / 60 % 60 * 6;
                double htHourHandAngle = htSecond / 60 / 60 % 12 * 30;
                double htSubHourHandAngle = htSecond / 60 / 60 * 15;

                watchView.AdjustHand(HandType.SecondHT, htHandAngle);
                watchView.AdjustHand(HandType.MinuteHT, htMinuteHandAngle);
                watchView.AdjustHand(HandType.HourHT, htHourHandAngle);
                watchView.AdjustHand(HandType.SubDisplay_Hour24HT, htSubHourHandAngle);
                double dateWheelAngle = dateWheelStartAngle + dateWheelAngles * v;
                watchView.AdjustHand(HandType.DateWheel, dateWheelAngle);
                double weekAngle = weekStartAngle + weekAngles * v;
                watchView.AdjustWeek(weekAngle);

                double wtSecond = (wtSeconds + wtMovingSeconds * v) % (24 * 60 * 60);
                double wtMinuteHandAngle = wtSecond / 60 % 60 * 6;
                double wtHourHandAngle = wtSecond / 60 / 60 % 12 * 30;
                double wtSubHourHandAngle = wtSecond / 60 / 60 * 15;

                watchView.AdjustHand(HandType.MinuteWT, wtMinuteHandAngle);
                watchView.AdjustHand(HandType.HourWT, wtHourHandAngle);
                watchView.AdjustHand(HandType.SubDisplay_Hour24WT, wtSubHourHandAngle);
            }, 0, 1, Easing.CubicInOut));

            // 【時計】時計の点滅
            animation.Add(4800 / (float)duration, 5400 / (float)duration, new Animation(t =>
            {
                double angle = 2 * Math.PI * t;

                // (1 - cos 2πt) / 2 rises from 0 to 1 at t = 0.5 and returns to 0, giving one
                // smooth flash; the finish callback sets both back to 0.
                double fadeLevel = (1 - Math.Cos(angle)) / 2;

                watchView.FlashHands(fadeLevel);
                watchView.FlashFace(fadeLevel);
            }, 0, 1, null, () =>
            {
                watchView.FlashHands(0);
                watchView.FlashFace(0);
            }));

            // 【画面】送信ボタンを下から上にスライド
            animation.Add(5800 / (float)duration, 6500 / (float)duration, new Animation(y => mSendButton.TranslationY = y, 0, -mSendButton.Height, Easing.CubicOut));

            // On completion input returns but card flicking stays off, so the user remains on this
            // card until Send or Cancel ends swap mode.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, duration, null, () =>
             {
                 mSwapAnimName = null;
                 CardNavigation.Owner.IsUserInteractionEnable = true;
                 CardNavigation.IsFlickEnable = false;
             }, 30);
        }
        
        /// <summary>
        /// Puts every view back to its normal state from any point of the swap. The cities are
        /// first set to the swapped clones, then replaced by the watch's current cities if it is
        /// still a ConnectingWatch. It leaves Owner.IsUserInteractionEnable unchanged; the
        /// capture-failure path sets it itself.
        /// </summary>
        private void RevertViewsAfterSwapAnimation()
        {
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            mWtInfoView.SetCity(mHtCityForSwap);  //逆

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSQ9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            mSendButton.TranslationY = 0;

            // Opacity goes back to 1 only for listed views, so the lists must still be filled at
            // this point and are cleared only afterwards.
            foreach (View view in mFadedOutViews)
            {
                view.Opacity = 1;
            }

            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (View view in mFadedInViews)
            {
                view.Opacity = 0;
            }

            WatchView watchView = CardNavigation.WatchView;
            watchView.FlashHands(0);
            watchView.FlashFace(0);

            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;

            Point watchSlide = WatchOffset();
            CardNavigation.WatchView.TranslationY = watchSlide.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            ConnectingWatch connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                mHtInfoView.SetCity(connectingWatch.HTCity);
                mWtInfoView.SetCity(connectingWatch.WTCity);
                CardNavigation.RegisterClock(mHtInfoView, connectingWatch.HTCity);
                CardNavigation.RegisterClock(mWtInfoView, connectingWatch.WTCity);

                CardNavigation.StartClockUpdater();
            }
            mHtCityForSwap = null;
            mWtCityForSwap = null;

            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.TranslationY = 0;
            // Clearing the name means a later abort carrying the old name no longer matches.
            mSwapFinishAnimName = null;
            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            CardNavigation.IsFlickEnable = true;

            CardNavigation.StartWatchMoveAnimationTimer();
        }


        /// <summary>
        /// Returns how far the watch bounds of card 1 lie from those of card 2, e.g. Y 100 and Y
        /// 160 give (x difference, 60); CardItems must hold at least three cards.
        /// </summary>
        private Point WatchOffset()
        {
            Rectangle titleWatchBounds = CardNavigation.CardItems[1].WatchBounds;
            Rectangle tabWatchBounds = CardNavigation.CardItems[2].WatchBounds;
            return new Point(tabWatchBounds.X - titleWatchBounds.X, tabWatchBounds.Y - titleWatchBounds.Y);
        }
    }
}
