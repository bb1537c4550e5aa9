/*
 * Shows a home page card with the home-time (HT) and world-time (WT) cities of the current watch,
 * and lets a connected watch swap the two. InitContent builds the views once, LayoutContents
 * places them, and RefreshCityInfo fills in the cities and clocks each time the card starts to
 * appear. The swap button starts a long preview animation that plays the swap on the watch view
 * and fills mFadedOutViews, mFadedInViews and mTranslatedViews; while mFadedInViews is non-empty
 * the card counts as being in swap mode. The send button writes the swap to the watch, and the
 * write response ends swap mode through the finish animation on success or the cancel animation on
 * failure. The cancel button or back key runs the cancel animation, and disappearing or an aborted
 * swap animation runs RevertViewsAfterSwapAnimation; each of these paths clears the lists, the
 * cloned cities and the animation names they share.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;

using BraroVex;
using DORDARIO_Lib;

using Xamarin.Forms;
using ObvaLix.Resx;

using Log = DORDARIO_Lib.Log;

namespace ObvaLix
{
    /// <summary>
    /// A card item whose views are added to the base class Elements list and placed by setting the
    /// Bounds of the element FindElement returns for each view.
    /// </summary>
    internal class HomeWorldtimeCardQXSV3 : CardItem
    {
        #region Fields

        /// <summary>
        /// Source of the current watch. The code handles three cases: a ConnectingWatch (cities
        /// plus swap support), a RegisteredWatch (cities only), or no watch.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Info view and background for the world-time city; they occupy the left half of the
        /// shared info area.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXSV3 mWtInfoView;
        private DordarioImage mWtInfoViewBg;

        /// <summary>
        /// Info view and background for the home-time city; the background sits in the right half.
        /// Both are input transparent, so taps pass through them.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXSV3 mHtInfoView;
        private DordarioImage mHtInfoViewBg;

        /// <summary>
        /// Starts the swap preview. It is only made visible when a ConnectingWatch is present.
        /// </summary>
        private DordarioImageButton mSwapButton;

        /// <summary>
        /// Invisible button laid over the WT background rectangle; it opens the world time page for
        /// a connected watch.
        /// </summary>
        private DordarioButton mWorldtimeButton;

        /// <summary>
        /// The send button lies just below the card until the swap animation slides it up. The
        /// cancel button, guide label and black mask only show during swap mode.
        /// </summary>
        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        private BoxView mMaskView;

        /// <summary>
        /// Full-card image that holds a screen capture during the cancel animation, so views can be
        /// reset unseen behind it.
        /// </summary>
        private DordarioImage mCancelView;

        /// <summary>
        /// Views dimmed when swap mode starts. Finish, cancel and revert restore them from this
        /// list.
        /// </summary>
        private List<View> mFadedOutViews = new List<View>();

        /// <summary>
        /// Views shown only in swap mode. The card is in swap mode exactly while this list is
        /// non-empty.
        /// </summary>
        private List<View> mFadedInViews = new List<View>();

        /// <summary>
        /// Views the swap animation moves. The list is filled and cleared together with the other
        /// two lists.
        /// </summary>
        private List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// Loading overlay shown while the swap write is pending. It stays non-null until the write
        /// response hides it or the card disappears.
        /// </summary>
        private LoadingOverlay mOverlay;

        /// <summary>
        /// Clones of the WT and HT cities taken when the swap animation starts. The finish and
        /// revert paths use them to show the swapped cities.
        /// </summary>
        private City mWtCityForSwap;
        private City mHtCityForSwap;

        /// <summary>
        /// Name returned by StartAnimation for the running swap animation. OnAnimationAborted
        /// compares against it, and the completion callback sets it back to null.
        /// </summary>
        private string mSwapAnimName;

        /// <summary>
        /// Name of the running finish or cancel animation. Both paths store their name here, so
        /// aborting either one triggers a revert.
        /// </summary>
        private string mSwapFinishAnimName;

        private CardNavigationControl mCardNavigation;

        /// <summary>
        /// True from the start of ExecuteSwapHtWtAnimation until a finish, cancel or revert clears
        /// mFadedInViews.
        /// </summary>
        private bool IsInSwapCity
        {
            get
            {
                return mFadedInViews.Count > 0;
            }
        }

        /// <summary>
        /// The info views are built in the constructor, before this setter can run, so the setter
        /// passes the navigation on to both of them. Both views must already exist when it is set.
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
        /// Asks the provider again on every read and returns null when there is no provider, so
        /// callers must handle a null watch.
        /// </summary>
        internal IWatch Watch
        {
            get { return mWatchProvider != null ? mWatchProvider.GetWatch() : null; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The transition durations are set before InitContent, which builds and registers every
        /// element this card uses.
        /// </summary>
        public HomeWorldtimeCardQXSV3(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;

            TabTitle = AppResources.world_time_big;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;
            InitContent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each Clicked handler is removed before its button is dropped, so the button no longer
        /// calls back into this card. base.DisposeItem runs last, after the fields are released.
        /// </summary>
        protected override void DisposeItem()
        {
            mWtInfoView = null;
            mHtInfoView = null;
            mWtInfoViewBg = null;
            mHtInfoViewBg = null;
            mSwapButton.Clicked -= MSwapButton_Clicked;
            mSwapButton = null;
            mWorldtimeButton.Clicked -= MWorldtimeButton_Clicked;
            mWorldtimeButton = null;
            mSendButton.Clicked -= MSendButton_Clicked;
            mSendButton = null;
            mCancelButton.Clicked -= MCancelButton_Clicked;
            mCancelButton = null;
            mMessageLabel = null;
            mMaskView = null;
            mCancelView = null;
            base.DisposeItem();
        }

        /// <summary>
        /// Builds every view once and adds it as a CardItemElement. Sizes and positions are left to
        /// LayoutContents.
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.InitContent()");
            DordarioTheme theme = App.Model.AppTheme();

            // Black full-card mask used in swap mode. It is the only element marked IsBehindWatch
            // and is input transparent, so it never takes taps.
            mMaskView = new BoxView()
            {
                BackgroundColor = Color.Black,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage() { Source = "cmn_timebase_worldtime" };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            mHtInfoViewBg = new DordarioImage() { Source = "cmn_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // The HT view is made input transparent. This lets taps on the shared info rectangle
            // reach the WT view and the world time button.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXSV3(mCardNavigation, true) { InputTransparent = true };
            Elements.Add(new CardItemElement() { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXSV3(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            // A transparent button with no content. It only acts as a tap target placed over the
            // WT background.
            mWorldtimeButton = new DordarioButton()
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = AppResources.send_setting_to_watch
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSendButton });

            mCancelButton = new DordarioButton()
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 13,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = 65.0,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement() { View = mCancelButton });

            // Guide text shown during swap mode. It starts visible but is set to opacity 0 and
            // hidden when the card appears.
            mMessageLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Guide",
                Text = AppResources.the_main_hands_lower_dial_small_hands_are_switched,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            mSwapButton = new DordarioImageButton()
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = 24,
                HeightRequest = 14,
                Padding = new Thickness(10, 15),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSwapButton });

            // Starts fully transparent and hidden. Only the cancel animation shows it, with a
            // screen capture as its Source.
            mCancelView = new DordarioImage()
            {
                Opacity = 0,
                IsVisible = false
            };
            Elements.Add(new CardItemElement() { View = mCancelView });
        }

        /// <summary>
        /// Places the watch and all views from the parent size. For example, with a width of 375
        /// and a height of 667, the info area starts at x 35.5 and y 440 and is 304 wide, which
        /// centres it on the screen.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            // Centres the watch horizontally and puts its centre at 35% of the parent height.
            WatchBounds = new Rectangle
                (
                    (parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                    parentHeight * 0.35 - CardNavigation.WATCH_HEIGHT / 2,
                    CardNavigation.WATCH_WIDTH,
                    CardNavigation.WATCH_HEIGHT
                );

            // Top of the info area is 62 + 165 above the bottom edge: 667 - 227 = 440 for a height
            // of 667.
            var basePos = new
            {
                yWatchMode1 = parentHeight - 62 - 165
            };
            var size = new
            {
                halfScreenWidth = parentWidth / 2,
                worldtimeWidth = 148.0,
                worldtimeHeight = 165.0
            };
            // The WT half ends 4 points left of the centre line, so the two 148-wide halves with
            // an 8-point gap span 304 points around the centre.
            var calc = new
            {
                worldtimeVisibleFloatStartX = size.halfScreenWidth - 4 - size.worldtimeWidth
            };

            // Both info views share this full 304-wide rectangle, and their own layouts place the
            // content in each half.
            var worldTimeVisibleRect = new Rectangle
                (
                    calc.worldtimeVisibleFloatStartX,
                    basePos.yWatchMode1,
                    size.worldtimeWidth * 2.0 + 8.0,
                    size.worldtimeHeight
                );
            FindElement(mWtInfoView).Bounds = worldTimeVisibleRect;

            // The WT background and the world time button cover only the left 148-wide half.
            var worldTimeBgRect = new Rectangle
                (
                    calc.worldtimeVisibleFloatStartX,
                    basePos.yWatchMode1,
                    size.worldtimeWidth,
                    size.worldtimeHeight
                );
            FindElement(mWtInfoViewBg).Bounds = worldTimeBgRect;
            FindElement(mWorldtimeButton).Bounds = worldTimeBgRect;

            // A 44-point square, centred horizontally and 60.5 points below the top of the info
            // area, so it sits in the gap between the two halves.
            var swapBtnPos = new Rectangle
                (
                    (parentWidth - 44) / 2.0,
                    basePos.yWatchMode1 + 60.5,
                    44,
                    44
                );
            FindElement(mSwapButton).Bounds = swapBtnPos;

            FindElement(mHtInfoView).Bounds = worldTimeVisibleRect;

            double htInfoBgX = size.worldtimeWidth + 8.0;
            // The HT background is the WT background shifted right by 148 + 8 = 156, which fills
            // the right half.
            FindElement(mHtInfoViewBg).Bounds = worldTimeBgRect.Offset(htInfoBgX, 0.0);

            // The inner layouts get the shared width, 304 in the example above, so each view can
            // split it into halves.
            mHtInfoView.LayoutContents(worldTimeVisibleRect.Width);
            mWtInfoView.LayoutContents(worldTimeVisibleRect.Width);

            // The send button starts with its top at the bottom edge of the parent, out of view.
            // The swap animation moves it up by its own height.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65.0);
            var swapCancelBtnPos = new
            {
                x = 15.0
            };
            var cancelBtnPos = new
            {
                y = 0.0 + DordarioViewConstants.STATUS_BAR_HEIGHT,
                x = swapCancelBtnPos.x
            };
            FindElement(mCancelButton).Bounds = new Rectangle(cancelBtnPos.x, cancelBtnPos.y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            // On 4:3 screens the guide label is moved up by 30 points.
            var offsetCaseForLabel = 0.0;

            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                offsetCaseForLabel = 30.0;
            }

            var posLabel = new
            {
                y = 80.0 + DordarioViewConstants.STATUS_BAR_HEIGHT - offsetCaseForLabel,
                x = 15.0
            };

            FindElement(mMessageLabel).Bounds = new Rectangle(posLabel.x, posLabel.y, parentWidth - 30.0, AbsoluteLayout.AutoSize);
            // The mask is one parent height tall and starts below the card. Swap mode translates
            // it up by its height so it covers the card.
            FindElement(mMaskView).Bounds = new Rectangle(0.0, parentHeight, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Refreshes cities and clocks before showing, and resets swap-mode controls to
        /// transparent. The watch display mode is only changed for page transitions.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            RefreshCityInfo();

            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;

            mCancelView.IsVisible = false;

            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }
        }

        /// <summary>
        /// Hides the swap-mode controls once the card is fully shown. The swap button stays visible
        /// only while the watch is a ConnectingWatch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnAppearingFinished()");
            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            mSwapButton.IsVisible = (Watch is ConnectingWatch);
        }

        /// <summary>
        /// Ends any pending swap when the card leaves. Removing the handler stops a late write
        /// response, and nulling mOverlay means a response already under way skips the overlay and
        /// animation branch.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnDisappearingStarted()");
            base.OnDisappearingStarted(isPageTransition);

            var connecting = Watch as ConnectingWatch;
            if (connecting != null)
            {
                connecting.OnWriteResponse -= Watch_OnWriteResponse;
            }
            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
            // Swap mode would otherwise stay active with faded views and a moved watch, so it is
            // undone without animation.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnDisappearingFinished()");
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// In swap mode, back acts like the cancel button, but only when this is the current card.
        /// Otherwise the base class handles it.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            var handled = false;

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
        /// Adds a fade for the page transition. Appearing with animation fades the watch menu mode
        /// in, and the info views reach full opacity when connected or half opacity otherwise.
        /// Disappearing without animation adds a fade-out that starts from the current opacities.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                if (aAnimate)
                {
                    // The connection state is read once, so the whole fade uses one branch even if
                    // the watch changes midway.
                    var isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);

                    var anim = new CardAnimation(0, 1, (v) =>
                    {
                        mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, v);

                        if (isConnected)
                        {
                            mWtInfoView.Opacity = v;
                            mHtInfoView.Opacity = v;
                            mWtInfoViewBg.Opacity = v;
                            mHtInfoViewBg.Opacity = v;
                            mSwapButton.Opacity = v;
                        }
                        else
                        {
                            // Without a connection the info views only reach 0.5 (0.5 * v), and
                            // the backgrounds and swap button stay hidden.
                            var value = 0.5 * v;
                            mWtInfoView.Opacity = value;
                            mHtInfoView.Opacity = value;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                    }, 0, 1);
                    AddPageCardAnimation(anim);
                }
            }
            else
            {
                if (!aAnimate)
                {
                    // The current opacities are captured before the animation is built. Math.Min
                    // keeps each view at or below its captured value, so a view that starts
                    // hidden, such as the swap button when not connected, never flashes in.
                    var opacityWIV = mWtInfoView.Opacity;
                    var opacityHIV = mHtInfoView.Opacity;
                    var opacityWIVB = mWtInfoViewBg.Opacity;
                    var opacityHIVB = mHtInfoViewBg.Opacity;
                    var opacitySB = mSwapButton.Opacity;
                    var anim = new CardAnimation(0, 1, (v) =>
                    {
                        mWtInfoView.Opacity = Math.Min(opacityWIV, v);
                        mHtInfoView.Opacity = Math.Min(opacityHIV, v);
                        mWtInfoViewBg.Opacity = Math.Min(opacityWIVB, v);
                        mHtInfoViewBg.Opacity = Math.Min(opacityHIVB, v);
                        mSwapButton.Opacity = Math.Min(opacitySB, v);
                    }, 1, 0);
                    AddPageCardAnimation(anim);
                }
            }
        }

        /// <summary>
        /// Sets the final opacities directly, with the same values the transition animation ends
        /// on, so they are right even if the animation was not played. Appearing also sets the
        /// watch menu mode and hides the capture view; disappearing makes the info views
        /// transparent.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnTransitionAnimationFinished({0})", willAppear);
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                if (Watch is ConnectingWatch)
                {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }
                else
                {
                    var value = 0.5;
                    mWtInfoView.Opacity = value;
                    mHtInfoView.Opacity = value;
                    mWtInfoViewBg.Opacity = 0;
                    mHtInfoViewBg.Opacity = 0;
                    mSwapButton.Opacity = 0;
                }

                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mCancelView.IsVisible = false;
            }
            else
            {
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
            }
        }

        /// <summary>
        /// Reads HT and WT from a connected or registered watch and updates the info views and
        /// clock registrations. Only a ConnectingWatch counts as connected, so a registered watch
        /// shows its cities with the connected-only controls hidden.
        /// </summary>
        private void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;
            IWatch watch = Watch;
            if (watch != null)
            {
                if (watch is ConnectingWatch)
                {
                    isConnected = true;
                    ConnectingWatch connected = watch as ConnectingWatch;
                    htCity = connected.HTCity;
                    wtCity = connected.WTCity;
                }
                else if (watch is RegisteredWatch)
                {
                    RegisteredWatch registered = watch as RegisteredWatch;
                    htCity = registered.HTCity;
                    wtCity = registered.WTCity;
                }
            }

            // The clock updater is stopped while the clocks are re-registered and is restarted
            // only if it was running before.
            var v = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities must be non-null to use the watch's cities. If either is missing, two
            // fixed entries from CityData are used.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                City homeCity = CityData.Instance.GetCity(281);
                City worldCity = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(homeCity);
                mWtInfoView.SetCity(worldCity);
                CardNavigation.RegisterClock(mHtInfoView, homeCity);
                CardNavigation.RegisterClock(mWtInfoView, worldCity);
            }
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            // The swap button, world time button and backgrounds are shown only when connected.
            // The world time button also stops taking input when hidden.
            mSwapButton.Opacity = isConnected ? 1 : 0;
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (v)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// Sends an analytics event with the current city names, then opens WorldtimePage. The page
        /// opens only for a ConnectingWatch and never during swap mode.
        /// </summary>
        private void MWorldtimeButton_Clicked(object sender, System.EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            IWatch watch = Watch;
            if (watch != null)
            {
                if (watch is ConnectingWatch)
                {
                    ConnectingWatch connected = watch as ConnectingWatch;
                    htCity = connected.HTCity;
                    wtCity = connected.WTCity;
                }
                else if (watch is RegisteredWatch)
                {
                    RegisteredWatch registered = watch as RegisteredWatch;
                    htCity = registered.HTCity;
                    wtCity = registered.WTCity;
                }
            }

            var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // A missing city is sent as a null name, as in the swap handler.
            adobe.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if (!this.IsInSwapCity && watch is ConnectingWatch)
            {
                WorldtimePage newPage = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(newPage, true);
            }
        }

        /// <summary>
        /// Sends an analytics event, then starts the swap preview if the connected watch allows
        /// swapping. A disabled swap shows an alert and returns. A second tap while already in swap
        /// mode does nothing.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, System.EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            IWatch watch = Watch;
            if (watch != null)
            {
                if (watch is ConnectingWatch)
                {
                    ConnectingWatch connected = watch as ConnectingWatch;
                    htCity = connected.HTCity;
                    wtCity = connected.WTCity;
                }
                else if (watch is RegisteredWatch)
                {
                    RegisteredWatch registered = watch as RegisteredWatch;
                    htCity = registered.HTCity;
                    wtCity = registered.WTCity;
                }
            }

            var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // A watch that is neither a ConnectingWatch nor a RegisteredWatch leaves htCity and
            // wtCity null, and null names are sent.
            adobe.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            // The watch is read again from the provider. Only a ConnectingWatch can swap; a
            // registered watch or no watch stops here after the analytics call.
            var connecting = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connecting != null)
            {
                if (connecting.EnabledSwapHTWTCity == false)
                {
                    await CardNavigation.Owner.DisplayAlert("", AppResources.city_swapping_is_not, AppResources.ok);
                    return;
                }
                if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Shows the loading overlay and subscribes to OnWriteResponse before asking the watch to
        /// write the swap, so the response cannot arrive before the handler is attached. Nothing
        /// happens without a ConnectingWatch.
        /// </summary>
        private void MSendButton_Clicked(object sender, System.EventArgs e)
        {
            var connecting = Watch as ConnectingWatch;
            if (connecting != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                connecting.OnWriteResponse += Watch_OnWriteResponse;
                connecting.WriteSwapHTWTCity();

                var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                adobe.ActionStartBLECommunication(connecting.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        /// <summary>
        /// Handles only the swap write's response; responses for other targets are ignored and the
        /// handler stays attached. The handler detaches itself, then hides the overlay and runs the
        /// finish or cancel animation, and finally reports the result to analytics.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var connecting = Watch as ConnectingWatch;
                if (connecting != null)
                {
                    connecting.OnWriteResponse -= Watch_OnWriteResponse;
                }

                // mOverlay is null if the card disappeared after the write started. In that case
                // the views were already reverted and no animation runs.
                if (mOverlay != null)
                {
                    // The success flag is computed once. It is passed to RequestHide and also
                    // chooses, inside the callback, between the finish animation (success) and the
                    // cancel animation (failure).
                    var success = (e.Result == WatchConstants.GattResult.Success);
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

                var adobe = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    Dictionary<string, string> context = new Dictionary<string, string>();
                    context.Add("after_ht_city", connecting.HTCity.CityName);    // swap後のhtCityの値
                    context.Add("after_wt_city", connecting.WTCity.CityName);    // swap後のwtCityの値

                    adobe.ActionSuccessBLECommunication(null, "event118");
                    adobe.TrackState(AdobeAnalytics.AdobeTrackState.WorldTimeSetting, context);
                }
                else
                {
                    adobe.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Runs the cancel animation only in swap mode. OnBackButtonPressed also calls this with
        /// null arguments.
        /// </summary>
        private void MCancelButton_Clicked(object sender, System.EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// If the aborted animation is the swap animation, or the finish or cancel animation (which
        /// also uses mSwapFinishAnimName), the views are restored at once. Other names are left to
        /// the base class.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);

            if (name == mSwapAnimName
                || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Ends swap mode after a successful write. The info views jump to the swapped cities with
        /// their offsets and colours reset, then a 700 ms animation restores the normal layout.
        /// When this card is not current, the views are reverted without animation.
        /// </summary>
        private void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.ExecuteSwapHtWtFinishAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // mHtCityForSwap (the old HT city) now goes into the WT view and the old WT city into
            // the HT view, matching the watch after the swap.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            // With da = 700, each part below spans the full animation, from 0 to 700 / 700 = 1.
            uint da = 700;
            var ani = new Animation();

            ani.Add(0, (double)700 / da, new Animation
            (
                v =>
                {
                    mSendButton.TranslationY = v;
                },
                mSendButton.TranslationY,
                0,
                Easing.CubicOut,
                null
            ));

            // Math.Max makes faded-out views only brighten, never dim. The navigation bar and tabs
            // fade in with v while the swap-mode views fade out as 1 - v.
            ani.Add(0, (double)700 / da, new Animation
            (
                v =>
                {
                    foreach (var e in mFadedOutViews)
                    {
                        e.Opacity = Math.Max(e.Opacity, v);
                    }

                    CardNavigation.Owner.NavigationBar.Opacity = v;

                    foreach (var e in mFadedInViews)
                    {
                        e.Opacity = 1 - v;
                    }

                    CardNavigation.ChangeTabOpacity(v);
                },
                0,
                1,
                null,
                null
            ));

            ani.Add(0, (double)700 / da, new Animation
            (
                v =>
                {
                    mWtInfoView.Caption.TranslationX = v;
                },
                mWtInfoView.Caption.TranslationX,
                0,
                Easing.CubicOut,
                null
            ));

            // Returns the watch from the swap-mode position back to its resting offset on this
            // card.
            var watchOffset = WatchOffset();
            ani.Add(0, (double)700 / da, new Animation
            (
                v =>
                {
                    CardNavigation.WatchView.TranslationY = v;
                },
                CardNavigation.WatchView.TranslationY,
                watchOffset.Y,
                Easing.CubicOut,
                null
            ));

            // On completion, clearing the lists ends swap mode. The clocks are re-registered with
            // the watch's now-swapped cities, the swap-mode views are hidden, and interaction,
            // flicking and the watch move timer are turned back on.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(ani, da, null, () =>
            {
                mSwapFinishAnimName = null;
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                var connecting = mWatchProvider.GetWatch() as ConnectingWatch;
                if (connecting != null)
                {
                    CardNavigation.RegisterClock(mHtInfoView, connecting.HTCity);
                    CardNavigation.RegisterClock(mWtInfoView, connecting.WTCity);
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
        /// Leaves swap mode without writing. A screen capture is shown over the card, every view is
        /// reset behind it, and the capture then fades out. If the capture fails or returns null,
        /// the views are reset at once.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.ExecuteSwapHtWtCancelAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture is started on the calling thread, but it is awaited inside Task.Run, so
            // the wait does not block. Exceptions from the capture are ignored; the task status
            // decides the result.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                var sw = new Stopwatch();
                sw.Start();
                try
                {
                    await task;
                }
                catch (Exception)
                {
                }

                // All view changes go back to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    string result = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    // If the capture returns null or fails, the views are reset at once without
                    // the screenshot fade.
                    if (result != null)
                    {
                        sw.Stop();
                        // Capture time is capped at 700 ms and taken off the timeline. For
                        // example, a 300 ms capture gives a duration of 1400 ms and a fade from
                        // 700 to 1400, because (1000 - 300) + 700 = 1400. Any capture of 700 ms or
                        // more gives 1000 ms.
                        uint imageLoadTime = Math.Min((uint)sw.ElapsedMilliseconds, 700u);

                        uint duration = 1700 - imageLoadTime;
                        HomePage homePage = CardNavigation.Owner as HomePage;

                        Animation ani = new Animation();
                        // The capture view is shown at full opacity before the first frame, so the
                        // reset below happens out of sight.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = result;
                        mCancelView.IsVisible = true;
                        bool first = true;
                        AnimUtils.AddAnimation(ani, (v) =>
                            {
                                // The reset runs only once, on the first callback, and only while
                                // a ConnectingWatch is present. It does the same work as the
                                // revert path, but the navigation bar and title image are left for
                                // the second animation to fade.
                                if (first)
                                {
                                    first = false;

                                    var connecting = mWatchProvider.GetWatch() as ConnectingWatch;
                                    if (connecting == null)
                                    {
                                        return;
                                    }

                                    mWtInfoView.CityNameLabel.TranslationX = 0;
                                    mWtInfoView.DateView.TranslationX = 0;
                                    mWtInfoView.ClockView.TranslationX = 0;

                                    mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.WT_CITY_NAME_COLOR;

                                    mHtInfoView.CityNameLabel.TranslationX = 0;
                                    mHtInfoView.DateView.TranslationX = 0;
                                    mHtInfoView.ClockView.TranslationX = 0;

                                    mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.HT_CITY_NAME_COLOR;

                                    mSendButton.TranslationY = 0;

                                    foreach (var e in mFadedOutViews)
                                    {
                                        if (e != CardNavigation.Owner.NavigationBar
                                            && e != homePage.TitleImage)
                                        {
                                            e.Opacity = 1;
                                        }
                                    }

                                    foreach (var e in mFadedInViews)
                                    {
                                        e.Opacity = 0;
                                    }

                                    CardNavigation.ChangeTabOpacity(1);

                                    mWtInfoView.Caption.TranslationX = 0;

                                    var watchOffset = WatchOffset();
                                    CardNavigation.WatchView.TranslationY = watchOffset.Y;
                                    mFadedInViews.Clear();
                                    mFadedOutViews.Clear();
                                    mTranslatedViews.Clear();

                                    CardNavigation.RegisterClock(mHtInfoView, connecting.HTCity);
                                    CardNavigation.RegisterClock(mWtInfoView, connecting.WTCity);
                                    CardNavigation.StartClockUpdater();

                                    mHtCityForSwap = null;
                                    mWtCityForSwap = null;
                                    mMaskView.IsVisible = false;
                                    mCancelButton.IsVisible = false;
                                    mMaskView.TranslationY = 0;
                                }
                            }, duration, 200, 100, 0, 1, Easing.Linear);
                        // The capture fades from 1 to 0 while the navigation bar and title image
                        // fade in as 1 - v.
                        AnimUtils.AddAnimation(ani, (v) =>
                            {
                                CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                                homePage.TitleImage.Opacity = 1 - v;

                                mCancelView.Opacity = v;
                            }, duration, 1000 - imageLoadTime, 700, 1, 0, Easing.Linear);
                        // The cancel animation also stores its name in mSwapFinishAnimName, so
                        // OnAnimationAborted treats it like the finish animation.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(ani, duration, null,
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
                        // RevertViewsAfterSwapAnimation does not re-enable interaction, so it is
                        // turned on again here.
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });
            });
        }

        /// <summary>
        /// Enters swap mode and plays a 6500 ms preview of the swap on the watch view. Each part
        /// below is placed by start and end times in milliseconds, divided by da to get fractions.
        /// Interaction stays off until the animation completes, and flicking stays off until swap
        /// mode ends.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.ExecuteSwapHtWtAnimation()");
            WatchView watchView = CardNavigation.WatchView;

            // The watch move timer and the clock updater are stopped, and both clocks are
            // unregistered, so nothing else moves the hands or refreshes the info views while the
            // animation drives them.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask sits below the card, so moving it up by its own height makes it cover the
            // card.
            mMaskView.TranslationY = -1 * mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // These three lists record what finish, cancel and revert must restore. Filling
            // mFadedInViews is what makes IsInSwapCity true.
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

            uint da = 6500;

            Animation ani = new Animation();

            // WT <-> HT
            var connecting = mWatchProvider.GetWatch() as ConnectingWatch;
            // Clones keep the pre-swap cities and times fixed for the rest of the animation and
            // for the finish path.
            mWtCityForSwap = connecting.WTCity.Clone;
            mHtCityForSwap = connecting.HTCity.Clone;

            // For the first 3500 ms the second hand follows the live HT time. It moves 6 degrees
            // per second and only changes when the second value changes.
            int sec = -1;
            ani.Add((double)0 / da, (double)3500 / da, new Animation
            (
                v =>
                {
                    int s = connecting.HTCityTimeInfo.DateTime.Second;
                    if (sec != s)
                    {
                        sec = s;
                        watchView.AdjustHand(HandType.Second, sec * 6);
                    }
                },
                0,
                1,
                null,
                null
            ));
            // From 200 to 800 ms, o goes from 1 to 0: the chrome, backgrounds and swap button fade
            // out while the mask fades in as 1 - o.
            ani.Add((double)200 / da, (double)800 / da, new Animation
            (
                    (o) =>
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
                    1,
                    0,
                    null,
                    null
                ));

            // The watch body only dims to 0.5, so it stays visible behind the hands.
            ani.Add((double)200 / da, (double)800 / da, new Animation
            (
                (o) =>
                {
                    watchView.BodyImage.Opacity = o;
                },
                1,
                0.5,
                null,
                null
            ));

            var watchOffset = WatchOffset();

            // The watch moves from its resting offset on this card to TranslationY 0 between 500
            // and 1500 ms.
            ani.Add((double)500 / da, (double)1500 / da, new Animation
            (
                v =>
                {
                    watchView.TranslationY = v;
                },
                watchOffset.Y,
                0,
                Easing.CubicOut,
                null
            ));

            double captionStartX = 148.0;

            // Centres the caption inside the 148-wide WT half. For example, a caption 60 wide at X
            // 100 gives newLeft 44 and a translation of -56.
            double newLeft = (captionStartX - mWtInfoView.Caption.Width) / 2;
            double newTranslationX = newLeft - mWtInfoView.Caption.X;

            ani.Add((double)500 / da, (double)1500 / da, new Animation
            (
                v =>
                {
                    mWtInfoView.Caption.TranslationX = v;
                },
                0,
                newTranslationX,
                Easing.CubicOut,
                null
            ));
            ani.Add((double)500 / da, (double)1500 / da, new Animation
            (
                o =>
                {
                    mCancelButton.Opacity = o;
                    mMessageLabel.Opacity = o;
                    mWtInfoView.DisclosureIcon.Opacity = 1 - o;
                },
                0,
                1,
                null,
                null
            ));

            // 148 + 8 = 156 is the distance between the two half starts. Moving the WT items right
            // and the HT items left by it makes them trade places.
            double cityNameOffset = captionStartX + 8.0;
            ani.Add((double)1800 / da, (double)2500 / da, new Animation
            (
                v =>
                {
                    mWtInfoView.CityNameLabel.TranslationX = v;
                    mHtInfoView.CityNameLabel.TranslationX = -v;
                },
                0,
                cityNameOffset,
                Easing.CubicOut,
                null
            ));
            ani.Add((double)1800 / da, (double)2500 / da, new Animation
            (
                v =>
                {
                    // The WT name goes from RGB (227, 11, 32) to white, and the HT name from white
                    // to (227, 11, 32). Math.Min keeps each channel at most 255.
                    int r = Math.Min(255, (int)(227 + 28.0 * v));
                    int g = Math.Min(255, (int)(11 + 244.0 * v));
                    int b = Math.Min(255, (int)(32 + 223.0 * v));

                    int hr = Math.Min(255, 255 - (int)(28.0 * v));
                    int hg = Math.Min(255, 255 - (int)(244.0 * v));
                    int hb = Math.Min(255, 255 - (int)(223.0 * v));

                    mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);
                    mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(hr, hg, hb);
                },
                0,
                1,
                Easing.CubicOut,
                null
            ));
            ani.Add((double)2000 / da, (double)2700 / da, new Animation
            (
                v =>
                {
                    mWtInfoView.DateView.TranslationX = v;
                    mWtInfoView.ClockView.TranslationX = v;

                    mHtInfoView.DateView.TranslationX = -v;
                    mHtInfoView.ClockView.TranslationX = -v;
                },
                0,
                cityNameOffset,
                Easing.CubicOut,
                null
            ));

            DateTime htDateTime = mHtCityForSwap.CityTimeInfo.DateTime;
            DateTime wtDateTime = mWtCityForSwap.CityTimeInfo.DateTime;

            // Both times are seconds of the day plus 6.
            int htSeconds = htDateTime.Hour * 60 * 60 + htDateTime.Minute * 60 + htDateTime.Second + 6;
            int wtSeconds = wtDateTime.Hour * 60 * 60 + wtDateTime.Minute * 60 + wtDateTime.Second + 6;

            // The HT hands move forward from HT to WT time, wrapping past midnight. For example,
            // HT 10:00:00 and WT 13:30:00 give 48606 - 36006 = 12600 seconds.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 24 * 60 * 60;
            }
            // 適当で最大：180sec
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + (double)(htMovingSeconds % 60);

            // The WT sub-dial moves forward from WT to HT time. For the example above this is
            // -12600 + 86400 = 73800 seconds.
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 24 * 60 * 60;
            }

            DateTime htCityDateTime = mHtCityForSwap.CityTimeInfo.DateTime;
            double dateWheelStartAngle = watchView.GetDateWheelAngle(htCityDateTime.Day);
            double dateWheelAngles;

            DateTime wtCityDateTime = mWtCityForSwap.CityTimeInfo.DateTime;
            // The date wheel and weekday turn forward by the angle difference, with 360 added when
            // negative, so they never turn back.
            dateWheelAngles = watchView.GetDateWheelAngle(wtCityDateTime.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0)
            {
                dateWheelAngles += 360;
            }

            double weekStartAngle = watchView.GetCalendarAngle(htCityDateTime.DayOfWeek);
            double weekAngles;
            weekAngles = watchView.GetCalendarAngle(wtCityDateTime.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0)
            {
                weekAngles += 360;
            }

            // From 3500 to 4500 ms, v sweeps the hands: 6 degrees per minute, 30 per hour on the
            // 12-hour hands, 15 per hour on the 24-hour dials. In the example, v = 1 gives 48606
            // seconds: 180.6 degrees for minutes, about 45.05 for hours, and about 202.5 on the
            // 24-hour dial.
            ani.Add((double)3500 / da, (double)4500 / da, new Animation
            (
                v =>
                {
                    // HT
                    double seconds = (htSeconds + htMovingSeconds * v) % (24 * 60 * 60);
                    double sMove = (htSeconds + htSecondHandMoving * v) % 60.0 * 6;
                    double mMove = seconds / 60 % 60 * 6.0;
                    double hMove = seconds / 60 / 60 % 12 * 30.0;
                    double subHMove = seconds / 60 / 60 * 15.0;

                    watchView.AdjustHand(HandType.Second, sMove);
                    watchView.AdjustHand(HandType.HourAndMinute, mMove);
                    watchView.AdjustHand(HandType.Hour, hMove);
                    watchView.AdjustHand(HandType.Sub24Hour, subHMove);

                    double newAngle = dateWheelStartAngle + dateWheelAngles * v;
                    watchView.AdjustHand(HandType.Date, newAngle);

                    double newWeekAngle = weekStartAngle + (weekAngles * v);
                    watchView.AdjustWeek(newWeekAngle);

                    double wtCitySeconds = (wtSeconds + wtMovingSeconds * v) % (24 * 60 * 60);
                    double wtMHandMove = wtCitySeconds / 60 % 60 * 6.0;
                    double wtHHandMove = wtCitySeconds / 60 / 60 % 12 * 30.0;
                    double wtSubHHandMove = wtCitySeconds / 60 / 60 * 15.0;
                    watchView.AdjustHand(HandType.SubHourAndMinute, wtMHandMove);
                    watchView.AdjustHand(HandType.SubHour, wtHHandMove);
                    watchView.AdjustHand(HandType.SubHour24, wtSubHHandMove);
                },
                0,
                1,
                Easing.CubicInOut,
                null
            ));

            // (1 - cos 2πt) / 2 goes 0, 1, 0, so the hands and face flash once, peaking at the
            // middle of 4800 to 5400 ms. The end callback sets both back to 0.
            ani.Add((double)4800 / da, (double)5400 / da, new Animation
            (
                    t =>
                    {
                        double value = (1 - Math.Cos(2 * Math.PI * t)) / 2;
                        watchView.FlashHands(value);
                        watchView.FlashFace(value);
                    },
                0,
                1,
                Easing.Linear,
                () =>
                {
                    watchView.FlashHands(0);
                    watchView.FlashFace(0);
                }
            ));

            // The send button slides up by its own height into view during the last 700 ms.
            ani.Add((double)5800 / da, (double)6500 / da, new Animation
            (
                v =>
                {
                    mSendButton.TranslationY = v;
                },
                0,
                -1 * mSendButton.Height,
                Easing.CubicOut,
                null
            ));

            // Interaction returns at the end, but flicking stays off, which keeps the user on this
            // card until swap mode ends.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(ani, da, null, () =>
            {
                mSwapAnimName = null;
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        /// <summary>
        /// Puts every view back to its normal state without animation and ends swap mode. It leaves
        /// IsUserInteractionEnable unchanged; callers that turned it off must turn it back on.
        /// </summary>
        private void RevertViewsAfterSwapAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSV3.RevertViewsAfterSwapAnimation()");

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // This shows the swapped cities, as the finish path does. After this, the cities and
            // clocks are set again from a connected watch.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSV3.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            mSendButton.TranslationY = 0;

            // The navigation bar is in mFadedOutViews only while the lists are filled, so it is
            // also reset on its own below.
            foreach (var e in mFadedOutViews)
            {
                e.Opacity = 1;
            }

            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach (var e in mFadedInViews)
            {
                e.Opacity = 0;
            }

            WatchView watchView = CardNavigation.WatchView;
            watchView.FlashHands(0);
            watchView.FlashFace(0);

            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;

            var watchOffset = WatchOffset();
            CardNavigation.WatchView.TranslationY = watchOffset.Y;
            // Clearing mFadedInViews ends swap mode.
            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            var connecting = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connecting != null)
            {
                mHtInfoView.SetCity(connecting.HTCity);
                mWtInfoView.SetCity(connecting.WTCity);
                CardNavigation.RegisterClock(mHtInfoView, connecting.HTCity);
                CardNavigation.RegisterClock(mWtInfoView, connecting.WTCity);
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

            // Flicking and the watch move timer are turned back on, reversing what the swap
            // animation turned off.
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Returns the gap between the watch bounds of card items 1 and 2. On this card that is the
        /// watch's resting TranslationY; swap mode moves it to 0. For example, bounds at Y 100 and
        /// Y 150 give (0, 50). It needs at least three card items.
        /// </summary>
        private Point WatchOffset()
        {
            var p1 = CardNavigation.CardItems[1].WatchBounds;
            var p2 = CardNavigation.CardItems[2].WatchBounds;
            return new Point(p2.X - p1.X, p2.Y - p1.Y);
        }

        #endregion
    }
}
