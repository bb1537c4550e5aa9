/*
 * Shows a card with a home-time row and a world-time row under a shared watch view, and runs the
 * preview, send and cancel flow that swaps those two cities on a connected watch. Tapping swap
 * calls ExecuteSwapHtWtAnimation. It clones the watch's two cities, stops the clock updater, fills
 * three view lists and plays a 6500 ms preview that trades the labels and hands and slides the
 * send button into view. Send writes the swap through the ConnectingWatch and waits for the write
 * response, which leads to ExecuteSwapHtWtFinishAnimation on success or
 * ExecuteSwapHtWtCancelAnimation on failure; Cancel and Back also lead to the cancel path. The
 * finish, cancel and revert paths put the views back, drop the cloned cities and register the
 * clocks again with the watch's cities. RevertViewsAfterSwapAnimation does this at once when the
 * card leaves or reappears, or when a swap animation is aborted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

using DORDARIO_Lib;
using BraroVex;

using Xamarin.Forms;
using ResAppResource = ObvaLix.Resx.AppResources;

namespace ObvaLix
{
    /// <summary>
    /// A CardItem that registers its views as CardItemElements in InitContent and positions them in
    /// LayoutContents. The watch drawing belongs to CardNavigation.WatchView, which this card
    /// moves, fades and drives during a swap.
    /// </summary>
    class HomeWorldtimeCardQXSL9 : CardItem
    {
        /// <summary>
        /// Queried again on every use instead of caching the watch, so each ConnectingWatch or
        /// RegisteredWatch check sees whatever watch object the provider returns at that moment.
        /// </summary>
        readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// The world-time row spans the whole info row, both halves plus the gap, even though its
        /// background mWtInfoViewBg covers only the left half.
        /// </summary>
        HomeWorldtimeCityInfoViewQXSL9 mWtInfoView;
        DordarioImage mWtInfoViewBg;

        /// <summary>
        /// Laid out with the same full-row bounds as mWtInfoView, while its background
        /// mHtInfoViewBg is offset into the right half.
        /// </summary>
        HomeWorldtimeCityInfoViewQXSL9 mHtInfoView;
        DordarioImage mHtInfoViewBg;

        /// <summary>
        /// Starts the swap preview. Its opacity follows the connection state, and it is one of the
        /// views dimmed while a swap is shown.
        /// </summary>
        DordarioImageButton mSwapButton;
        /// <summary>
        /// A transparent hit area with the same bounds as the world-time background; it opens
        /// WorldtimePage.
        /// </summary>
        DordarioButton mWorldtimeButton;
        /// <summary>
        /// Laid out just below the card and moved up only by the swap preview.
        /// </summary>
        DordarioButton mSendButton;

        /// <summary>
        /// mCancelButton, mMessageLabel and mMaskView are the views a swap fades in. They are
        /// hidden when the card finishes appearing and when a swap is reset.
        /// </summary>
        DordarioButton mCancelButton;
        DordarioLabel mMessageLabel;
        BoxView mMaskView;
        /// <summary>
        /// Filled by ExecuteSwapHtWtAnimation with the views it dims, so the finish, cancel and
        /// revert paths can bring them back to opacity 1.
        /// </summary>
        List<View> mFadedOutViews = new List<View>();
        /// <summary>
        /// Holds the mask, cancel button and guide message during a swap. These are set to opacity
        /// 0 when the swap is reset.
        /// </summary>
        List<View> mFadedInViews = new List<View>();
        /// <summary>
        /// Records the views the swap moves. It is filled and cleared together with the other two
        /// lists.
        /// </summary>
        List<View> mTranslatedViews = new List<View>();
        /// <summary>
        /// Makes the analytics state get tracked only on the first OnAppearingFinished of this card
        /// instance.
        /// </summary>
        bool mIsFirstTime = true;

        /// <summary>
        /// Covers the whole card and shows a screenshot during the cancel fade. Outside that fade
        /// it is invisible and has no image.
        /// </summary>
        DordarioImage mCancelView;

        /// <summary>
        /// Non-null from a Send tap until the write response hides it or the card starts to
        /// disappear.
        /// </summary>
        LoadingOverlay mOverlay;
        /// <summary>
        /// Clones of the watch's cities, taken when the swap preview starts. Both are set back to
        /// null by the finish, cancel and revert paths.
        /// </summary>
        DORDARIO_Lib.City mWtCityForSwap = null;
        DORDARIO_Lib.City mHtCityForSwap = null;
        /// <summary>
        /// mSwapAnimName names the preview animation, and mSwapFinishAnimName names whichever of
        /// the finish or cancel animations is running. OnAnimationAborted compares against both.
        /// </summary>
        string mSwapAnimName = null;
        string mSwapFinishAnimName = null;

        CardNavigationControl mCardNavigation;
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }

            set
            {
                mCardNavigation = value;
                // The info views are given the navigation, because at construction they got a null
                // mCardNavigation.
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// A swap is in progress from ExecuteSwapHtWtAnimation until the lists are cleared by
        /// finish, cancel or revert.
        /// </summary>
        bool IsInSwapCity
        {
            get
            {
                // ExecuteSwapHtWtAnimation adds exactly three views here, so the count is 3 while
                // a swap is showing and 0 once the list is cleared.
                return mFadedInViews.Count > 0;
            }
        }

        public IWatch Watch
        {
            get
            {
                // With no provider the card acts as if there is no watch, and RefreshCityInfo
                // falls back to its fixed cities.
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                return null;
            }
        }

        /// <summary>
        /// The handler added to homePage here is removed in DisposeItem through
        /// CardNavigation.Owner, so that owner must be this same HomePage for the unsubscribe to
        /// take effect.
        /// </summary>
        public HomeWorldtimeCardQXSL9(IWatchProvider watchProvider, HomePage homePage)
            : base()
        {
            mWatchProvider = watchProvider;

            TabTitle = ResAppResource.world_time_big;

            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            // Animation durations are in milliseconds.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 400;
            PageHideAnimDuration = 300;

            // InitContent runs while mCardNavigation is still null. The CardNavigation setter
            // later passes the navigation to both info views.
            InitContent();
        }

        /// <summary>
        /// Dereferences CardNavigation, so the navigation must be set before the card is disposed.
        /// </summary>
        protected override void DisposeItem()
        {
            base.DisposeItem();

            var homePage = CardNavigation.Owner as HomePage;
            if (homePage != null)
            {
                homePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
        }

        void InitContent()
        {
            // Theme colours for the send button, the cancel button and the guide label are read
            // once here while the views are built.
            var theme = App.Model.AppTheme();

            // 上のベースの余白背景部分
            mMaskView = new BoxView()
            {
                BackgroundColor = Color.Black,
                InputTransparent = true,
            };
            // The only element added with IsBehindWatch set. The mask is black and sits below the
            // card until a swap slides it up over the card.
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            // 影響を受けるベースのイメージ
            mWtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_worldtime",
            };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            mHtInfoViewBg = new DordarioImage()
            {
                Source = "cmn_timebase_hometime",
                InputTransparent = true,
            };
            // Unlike the world-time background, the home-time background ignores input.
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            // 時計が描かれた影響を受けるベース

            mHtInfoView = new HomeWorldtimeCityInfoViewQXSL9(mCardNavigation, true)
            {
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mHtInfoView });
            // The second argument is false here and true for the home-time view. Unlike the
            // home-time view, this one accepts input.
            mWtInfoView = new HomeWorldtimeCityInfoViewQXSL9(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            mWorldtimeButton = new DordarioButton()
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            // Styled from the theme's send-watch colours. LayoutContents puts it at the card's
            // bottom edge and the swap preview raises it.
            mSendButton = new DordarioButton()
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = ResAppResource.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSendButton });

            // Fixed at 65 px tall with top-left text, and shown only while a swap is in progress.
            mCancelButton = new DordarioButton()
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = ResAppResource.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 13,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = 65,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement() { View = mCancelButton });

            // Guide text shown during a swap. It ignores input, so taps pass through to the views
            // beneath.
            mMessageLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Guide",
                Text = ResAppResource.switch_between_main_time_and_world_time,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            // The 24 x 14 image with 10 px horizontal and 15 px vertical padding gives 24 + 2*10 =
            // 44 by 14 + 2*15 = 44. This matches the 44 x 44 bounds LayoutContents assigns.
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

            // Starts invisible at opacity 0. ExecuteSwapHtWtCancelAnimation fills it with a
            // screenshot and then fades it out.
            mCancelView = new DordarioImage()
            {
                Opacity = 0,
                IsVisible = false,
            };
            Elements.Add(new CardItemElement() { View = mCancelView });
        }

        /// <summary>
        /// Needs CardNavigation and its WatchView to be set, because it reads the watch body size
        /// before placing any element.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            var bw = CardNavigation.WatchView.BODY_WIDTH;
            var bh = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centred horizontally, with its centre at 35% of the card height.
            WatchBounds = new Rectangle((parentWidth - bw) / 2, parentHeight * 0.35 - bh / 2, bw, bh);

            // The info row's top is set so that its bottom sits 62 px above the card's bottom
            // edge. Example: with a card height of 600 and a row HEIGHT of 100, y is 438.
            var y = parentHeight - 62 - HomeWorldtimeCityInfoViewQXSL9.HEIGHT;
            var cx = parentWidth / 2;
            var halfWidth = HomeWorldtimeCityInfoViewQXSL9.INFO_AREA_WIDTH;
            var height = HomeWorldtimeCityInfoViewQXSL9.HEIGHT;
            // The info row is two INFO_AREA_WIDTH halves with an 8 px gap, centred on cx.
            var startX = cx - 4 - halfWidth;
            // Example: with cx 187.5 and INFO_AREA_WIDTH 150, startX is 33.5 and the row is 308
            // wide, ending at 341.5, which is cx + 4 + 150.
            var wtBounds = new Rectangle(startX, y, halfWidth * 2 + 8, height);
            FindElement(mWtInfoView).Bounds = wtBounds;

            // The world-time background and the world-time button share the left half only.
            var wtImageBounds = new Rectangle(startX, y, halfWidth, height);
            FindElement(mWtInfoViewBg).Bounds = wtImageBounds;
            FindElement(mWorldtimeButton).Bounds = wtImageBounds;

            // The 44 x 44 swap button is centred on the card and vertically within the row, so it
            // sits over the 8 px gap between the two halves.
            var swapButtonBounds = new Rectangle((parentWidth - 44) / 2,
                                                 y + (HomeWorldtimeCityInfoViewQXSL9.HEIGHT - 44) / 2,
                                                 44, 44);
            FindElement(mSwapButton).Bounds = swapButtonBounds;

            // Both info views get identical full-row bounds, and each is given the full row width
            // for its inner layout.
            var htBounds = new Rectangle(startX, y, halfWidth * 2 + 8, height);
            FindElement(mHtInfoView).Bounds = htBounds;

            // The home-time background sits in the right half, past the gap.
            var htImageBounds = wtImageBounds.Offset(halfWidth + 8, 0);
            FindElement(mHtInfoViewBg).Bounds = htImageBounds;

            mHtInfoView.LayoutContents(htBounds.Width);
            mWtInfoView.LayoutContents(htBounds.Width);

            // The send button starts with its top on the card's bottom edge and stays there until
            // a swap moves it up by its own height.
            var sendButtonBounds = new Rectangle(0, parentHeight, parentWidth, 65);
            FindElement(mSendButton).Bounds = sendButtonBounds;

            // The cancel button sits 15 px from the left, just below the status bar, and is sized
            // by its content.
            var cancelButtonBounds = new Rectangle(15,
                                                   0 + DordarioViewConstants.STATUS_BAR_HEIGHT
                                                   , AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            FindElement(mCancelButton).Bounds = cancelButtonBounds;

            // The guide message spans the card width minus 15 px margins on each side and starts
            // 80 px below the status bar.
            var messageBounds = new Rectangle(15,
                                              80 + DordarioViewConstants.STATUS_BAR_HEIGHT
                                              , parentWidth - 15 * 2, AbsoluteLayout.AutoSize);
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                // On 4:3 screens the guide message is moved 30 px higher.
                messageBounds.Y -= 30;
            }
            FindElement(mMessageLabel).Bounds = messageBounds;

            // The mask starts below the card and is slid up in ExecuteSwapHtWtAnimation.
            var maskBounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);
            FindElement(mMaskView).Bounds = maskBounds;

            // The screenshot view covers the whole card, so the captured image lines up with the
            // live layout beneath it.
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// The order matters: an unfinished swap is reverted first, so RefreshCityInfo then
        /// registers the clocks with the watch's current cities.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.OnAppearingStarted({0})",isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            // Any unfinished swap is reset before the city info is refreshed.
            if(IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
            RefreshCityInfo();

            // The swap-only views are made transparent, so the next swap preview fades them in
            // from 0.
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;

            // 時差文字盤表示
            if (isPageTransition)
            {
                // The watch view's menu mode is set here only when isPageTransition is true.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            // バッテリー表示
            var watch = mWatchProvider.GetWatch();
            // The battery level is set to Char0 whenever the watch is not a ConnectingWatch,
            // including when the provider returns null.
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Char0);
            }
        }

        /// <summary>
        /// Hides the swap-only views and shows the swap button only for a ConnectingWatch.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.OnAppearingFinished()");

            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            // Throughout this card a ConnectingWatch counts as connected. Any other watch type, or
            // null, counts as disconnected.
            var isConnected = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isConnected;

            // analytics
            if (mIsFirstTime)
            {
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.TrackState(AdobeAnalytics.AdobeTrackState.W044, null);
                mIsFirstTime = false;
            }

            mCancelView.IsVisible = false;
        }

        /// <summary>
        /// After this unsubscribe, no write response reaches this card, so no response can start
        /// the finish or cancel animation. Any swap still showing is reverted later in
        /// OnDisappearingFinished.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);

            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                // The handler is unsubscribed when the card leaves, so a late write response does
                // not act on a card that is hidden.
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            // A visible loading overlay is removed at once here instead of going through
            // RequestHide.
            if(mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        /// <summary>
        /// Any swap still showing is undone once the card has finished disappearing. This restores
        /// the views, clocks, flicking and the watch-move timer.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            if(IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Reconnection is not handled here. The connected look comes from RefreshCityInfo and the
        /// transition handlers the next time they run.
        /// </summary>
        void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                // Losing the connection forces the appeared state, which shows the disconnected
                // look.
                OnTransitionAnimationFinished(true);
            }
        }

        public override bool OnBackButtonPressed()
        {
            var handled = false;
            // While a swap is showing on this card, Back acts like Cancel and is consumed.
            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                // Passing null for the sender and args works because MCancelButton_Clicked does
                // not read them.
                MCancelButton_Clicked(null, null);
                handled = true;
            }

            if (!handled)
            {
                // Outside a swap, or when another card is current, the base class decides whether
                // Back is handled.
                handled = base.OnBackButtonPressed();
            }

            return handled;
        }

        /// <summary>
        /// isConnected is read once, so the opacity callbacks built below keep that snapshot even
        /// if the connection changes during the animation.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.TransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            // ページ遷移中
            if (willAppear)
            {
                // Every view this animation fades is set to 0 first, so the views start hidden
                // before the first tick.
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;

                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;

                mSwapButton.Opacity = 0;

                mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                // When connected, the step callback fades every part in. When not, the info views
                // rise only to half the progress, and the backgrounds and swap button stay at 0.
                // Of the two later callbacks, one resets everything to 0 and the other sets the
                // final values, which match OnTransitionAnimationFinished.
                var animation = new CardAnimation(0, 1, (double o) =>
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
                        // Example: at progress 0.6 the disconnected info views are at 0.3, and
                        // they end at 0.5 like the other disconnected states on this card.
                        double o2 = 0.5 * o;
                        mWtInfoView.Opacity = o2;
                        mHtInfoView.Opacity = o2;

                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;

                        mSwapButton.Opacity = 0;
                    }
                    // The watch face fades with the same progress whether or not the watch is
                    // connected.
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                },
                    0, 1, null,
                    () =>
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
                        var o = 0.0;
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;

                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;

                        mSwapButton.Opacity = 0;
                    }
                },
                    delegate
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
                        var o = 0.5;
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;

                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;

                        mSwapButton.Opacity = 0;
                    }
                }
                    , false);
                AddPageCardAnimation(animation);
            }
            // ページから出る時
            else
            {
                // Leaving uses the same step callback as appearing, with 1 and 0 passed where
                // appearing passes 0 and 1. Its two later callbacks set every view to 1 and to 0
                // respectively, without the disconnected halving.
                var animation = new CardAnimation(0, 1, (double o) =>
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
                        var opacity = 0.5 * o;
                        mWtInfoView.Opacity = opacity;
                        mHtInfoView.Opacity = opacity;

                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;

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
                }
                    , false);
                AddPageCardAnimation(animation);
            }
        }

        /// <summary>
        /// Also called when the connection drops and when the appearing animation is aborted. It
        /// therefore sets the final appeared opacities itself instead of relying on the animation
        /// having run.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // The connection is read again here instead of being taken from
                // InitTransitionAnimations, so a change during the transition shows up.
                var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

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
                    var o = 0.5;
                    mWtInfoView.Opacity = o;
                    mHtInfoView.Opacity = o;

                    mWtInfoViewBg.Opacity = 0.0;
                    mHtInfoViewBg.Opacity = 0.0;

                    mSwapButton.Opacity = 0;
                }

                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                // The cancel screenshot view is hidden whenever the card settles into view.
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Takes the cities from a ConnectingWatch or a RegisteredWatch, but only a ConnectingWatch
        /// counts as connected. A RegisteredWatch shows its cities in the disconnected look.
        /// </summary>
        void RefreshCityInfo()
        {
            DORDARIO_Lib.City homeCity = null;
            DORDARIO_Lib.City worldCity = null;
            var isConnected = false;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;

                    var connectingWatch = Watch as ConnectingWatch;
                    homeCity = connectingWatch.HTCity;
                    worldCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    homeCity = registeredWatch.HTCity;
                    worldCity = registeredWatch.WTCity;
                }
            }

            // The updater is stopped and the clocks re-registered. It is restarted only if it was
            // already running.
            var restart = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both cities must be present. If either is null, the fixed fallback pair is shown in
            // both rows.
            if (homeCity != null && worldCity != null)
            {
                mHtInfoView.SetCity(homeCity);
                mWtInfoView.SetCity(worldCity);

                CardNavigation.RegisterClock(mHtInfoView, homeCity);
                CardNavigation.RegisterClock(mWtInfoView, worldCity);
            }
            else
            {
                // 未選択の場合はフォーカスタウンで使われている値を使用する

                var homeCityView = CityData.Instance.GetCity(281);
                var worldCityView = CityData.Instance.GetCity(202);

                // The fallback cities are looked up by fixed ids in CityData and registered with
                // the clock updater like real cities, so both rows still tick.
                mHtInfoView.SetCity(homeCityView);
                mWtInfoView.SetCity(worldCityView);

                CardNavigation.RegisterClock(mHtInfoView, homeCityView);
                CardNavigation.RegisterClock(mWtInfoView, worldCityView);
            }

            // Each info view adjusts its own look from the connection flag.
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            // The swap button, the backgrounds and the world-time button appear only when the
            // watch is connected.
            mSwapButton.Opacity = (isConnected ? 1 : 0);
            // When disconnected, the world-time button is hidden and also made input-transparent,
            // so the left half cannot open WorldtimePage.
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;

            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (restart)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// The analytics event is sent on every tap, with the current city names or nulls when no
        /// cities are available. WorldtimePage opens only for a ConnectingWatch and only outside a
        /// swap.
        /// </summary>
        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            DORDARIO_Lib.City homeCity = null;
            DORDARIO_Lib.City worldCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var connectingWatch = Watch as ConnectingWatch;
                    homeCity = connectingWatch.HTCity;
                    worldCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    homeCity = registeredWatch.HTCity;
                    worldCity = registeredWatch.WTCity;
                }
            }

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSetting(homeCity?.CityName, worldCity?.CityName);

            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page, true, null, null, false);
            }
        }

        /// <summary>
        /// An async void event handler. Analytics is recorded on every tap, and only a
        /// ConnectingWatch goes any further.
        /// </summary>
        async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            DORDARIO_Lib.City homeCity = null;
            DORDARIO_Lib.City worldCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    var connectingWatch = Watch as ConnectingWatch;
                    homeCity = connectingWatch.HTCity;
                    worldCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    var registeredWatch = Watch as RegisteredWatch;
                    homeCity = registeredWatch.HTCity;
                    worldCity = registeredWatch.WTCity;
                }
            }

            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSwitching(homeCity?.CityName, worldCity?.CityName);

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                // When EnabledSwapHTWTCity is false, an alert is shown and the preview does not
                // start.
                if (!watch.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", ResAppResource.city_swapping_is_not,
                                                            ResAppResource.ok);
                }
                else if (!IsInSwapCity)
                {
                    // A second tap during a swap is ignored, because ExecuteSwapHtWtAnimation
                    // fills mFadedInViews before its animation starts.
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Only a ConnectingWatch starts a write. The overlay is kept in mOverlay so that the write
        /// response or OnDisappearingStarted can hide it.
        /// </summary>
        void MSendButton_Clicked(object sender, EventArgs e)
        {
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);

                // The handler is subscribed before the write is issued, so that a quick response
                // is not missed.
                watch.OnWriteResponse += Watch_OnWriteResponse;
                // The result of this write arrives later through OnWriteResponse and is handled in
                // Watch_OnWriteResponse.
                watch.WriteSwapHTWTCity();

                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(watch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity,
                                                      "event108");
            }
        }

        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Only the WriteDstAdjust response ends the swap write. Responses for other targets
            // are ignored, and the handler stays subscribed until this one arrives.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                // The handler removes itself from the watch the provider returns now, so each
                // subscription handles one swap-write response.
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                // When mOverlay is already null, this response starts no finish or cancel
                // animation, but the analytics below are still recorded.
                if (mOverlay != null)
                {
                    // The overlay is hidden, then the finish animation runs if the write succeeded
                    // and the cancel animation if it failed.
                    var success = e.Result == WatchConstants.GattResult.Success;
                    // The result is captured before RequestHide, so the hide and its callback act
                    // on the same outcome.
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

                // analytics

                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    // On success the cities are read from the watch after the write and sent with
                    // the tracked state.
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param.Add("after_ht_city", watch.HTCity.CityName);
                    param.Add("after_wt_city", watch.WTCity.CityName);

                    analytics.ActionSuccessBLECommunication(null, "event118");
                    analytics.TrackState(AdobeAnalytics.AdobeTrackState.W049, param);
                }
                else
                {
                    analytics.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Acts only while a swap is showing. Outside a swap the tap has no effect.
        /// </summary>
        void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSL9.OnAnimationAborted({0})", name);

            // The cancel animation also stores its name in mSwapFinishAnimName, so aborting the
            // cancel fade reverts the views too.
            base.OnAnimationAborted(name);

            // An aborted swap or finish animation leaves views half-moved, so the state is fully
            // reset.
            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// When the card is not current, the state is reverted at once, with no screenshot or
        /// animation. Otherwise user interaction stays off until the fade completes or the capture
        /// fails.
        /// </summary>
        void ExecuteSwapHtWtCancelAnimation()
        {
            if(CardNavigation.CurrentCard!=this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // A screenshot of the swapped state is laid over the card. The views underneath are
            // then reset, and the overlay fades out to show the restored layout.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");

            // The capture is awaited on a pool thread, and the result is handed to the main
            // thread, where Xamarin.Forms views may be changed. The stopwatch measures how long
            // the capture took.
            Task.Run(async () =>
            {
                var sw = Stopwatch.StartNew();
                // Task.WhenAny over the single capture task completes when that task completes,
                // whether it succeeds or faults, and does not throw. The status check below
                // decides what happens next.
                await Task.WhenAny(task);
                Device.BeginInvokeOnMainThread(() =>
                {
                    // task.Result is read only on success, so a faulted or cancelled capture gives
                    // null.
                    var result = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    // If the capture returns null or fails, the views are reset without the fade
                    // and user interaction is enabled again.
                    if (result != null)
                    {
                        sw.Stop();

                        // Time spent capturing the screen is taken out of the cancel animation, up
                        // to 700 ms. Example: a 300 ms capture gives a duration of 1400 ms and a
                        // fade starting at 700 ms.
                        var ExtendingDuration = Math.Min((uint)sw.ElapsedMilliseconds, 700u);
                        // The whole cancel animation lasts 1700 ms minus the capture time, so it
                        // runs between 1000 and 1700 ms.
                        var duration = 1700u - ExtendingDuration;

                        // homePage is used by both callbacks below to reach the title image.
                        var homePage = CardNavigation.Owner as HomePage;

                        Animation animation = new Animation();

                        // The screenshot is shown fully opaque before any view is reset, so the
                        // swapped layout stays on screen while the views beneath change.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = result;
                        mCancelView.IsVisible = true;

                        // The reset runs only on the first tick of this segment, so it happens
                        // once while the screenshot still covers the screen.
                        bool first = true;
                        Action<double> beginAnimationCb = delegate(double v)
                        {
                            if (first)
                            {
                                first = false;

                                // If the watch is no longer a ConnectingWatch, this tick returns
                                // early. Since first is already false, no later tick repeats the
                                // reset.
                                var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (connectingWatch == null)
                                {
                                    return;
                                }

                                mWtInfoView.CityNameLabel.TranslationX = 0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0;
                                mWtInfoView.ClockView.TranslationX = 0;

                                mHtInfoView.CityNameLabel.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0;
                                mHtInfoView.ClockView.TranslationX = 0;

                                mSendButton.TranslationY = 0;

                                foreach (var view in mFadedOutViews)
                                {
                                    // The navigation bar and the title image are left at their
                                    // faded value here. endAnimationCb fades them back in along
                                    // with the screenshot.
                                    if (view != CardNavigation.Owner.NavigationBar && view != homePage.TitleImage)
                                    {
                                        view.Opacity = 1;
                                    }
                                }
                                foreach (var view in mFadedInViews)
                                {
                                    view.Opacity = 0;
                                }
                                // The tabs go back to full opacity at once, while the screenshot
                                // still covers them.
                                CardNavigation.ChangeTabOpacity(1);

                                mWtInfoView.Caption.TranslationX = 0;

                                var offset = WatchOffset();
                                CardNavigation.WatchView.TranslationY
                                    = offset.Y;

                                // From here on IsInSwapCity is false, so Cancel and Back stop
                                // acting even while the fade is still running.
                                mFadedInViews.Clear();
                                mFadedOutViews.Clear();
                                mTranslatedViews.Clear();

                                // The watch view and the clocks get the cities the watch reports
                                // now, and the clock updater restarts at once.
                                CardNavigation.WatchView.AdjustHomeCity(connectingWatch.HTCity);
                                CardNavigation.WatchView.AdjustWorldCity(connectingWatch.WTCity);

                                CardNavigation.RegisterClock(mHtInfoView, connectingWatch.HTCity);
                                CardNavigation.RegisterClock(mWtInfoView, connectingWatch.WTCity);
                                CardNavigation.StartClockUpdater();

                                // The cloned cities are dropped once the watch's own cities are
                                // registered.
                                mHtCityForSwap = null;
                                mWtCityForSwap = null;

                                mMaskView.IsVisible = false;
                                mCancelButton.IsVisible = false;

                                mMaskView.TranslationY = 0;
                            }
                        };
                        // This segment only carries the one-time reset. Its callback does nothing
                        // after the first tick.
                        AnimUtils.AddAnimation(animation, beginAnimationCb, duration, 200, 100, 0, 1, Easing.Linear);

                        // With the 1 to 0 range passed below, the screenshot fades out while the
                        // navigation bar and title image come back by the complementary amount, 1
                        // - v.
                        Action<double> endAnimationCb = delegate(double v)
                        {
                            CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;

                            mCancelView.Opacity = v;
                        };

                        AnimUtils.AddAnimation(animation, endAnimationCb, duration,
                                               1000 - ExtendingDuration, 700,
                                               1, 0,
                                               Easing.Linear);

                        // Stored under mSwapFinishAnimName, so OnAnimationAborted reverts the
                        // views if the fade is aborted. On completion the image is dropped, and
                        // interaction, flicking and the watch-move timer are turned back on.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation,
                                                                                  duration,
                                                                                  null,
                                                                                  () =>
                        {
                            // 完了
                            mSwapFinishAnimName = null;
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
                        // Without a screenshot the views are reset at once and interaction is
                        // turned back on, with no fade.
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });
            });
        }

        /// <summary>
        /// Runs after a successful write. When the card is not current it reverts instead, which
        /// shows the pre-swap clones in the info views while the clocks get the watch's cities.
        /// </summary>
        void ExecuteSwapHtWtFinishAnimation()
        {
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            // Interaction stays off for the 700 ms animation and is turned back on in its
            // completion.
            CardNavigation.Owner.IsUserInteractionEnable = false;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The info views are given the swapped cities straight away, because the write has
            // already been sent to the watch.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            // Each info view receives the other's pre-swap city, matching the trade the preview
            // showed.
            mHtInfoView.SetCity(mWtCityForSwap);

            Animation animation = new Animation();
            // rate700 is 700 / 700 = 1, so every segment below runs across the whole animation.
            var totalDuration = (uint)700;
            var rate700 = (float)700 / totalDuration;

            // The send button slides from its raised offset back to 0, which is its laid-out place
            // below the card.
            animation.Add(0, rate700, new Animation(y =>
            {
                mSendButton.TranslationY = y;
            }, mSendButton.TranslationY, 0,
                                                    Easing.CubicOut));

            animation.Add(0, rate700, new Animation(o =>
            {
                foreach (var view in mFadedOutViews)
                {
                    // Math.Max keeps views that are already visible from dimming while the others
                    // fade back in.
                    view.Opacity = Math.Max(view.Opacity, o);
                }
                // The navigation bar is also in mFadedOutViews. This line runs after the loop, so
                // for the bar the plain progress o replaces the Math.Max value.
                CardNavigation.Owner.NavigationBar.Opacity = o;
                // The mask, cancel button and guide message fade out while the other views fade
                // back in.
                foreach (var view in mFadedInViews)
                {
                    view.Opacity = 1 - o;
                }

                CardNavigation.ChangeTabOpacity(o);
            }, 0, 1));

            // The world-time caption slides from its centred offset back to its own position.
            animation.Add(0, rate700, new Animation(x =>
            {
                mWtInfoView.Caption.TranslationX = x;
            }, mWtInfoView.Caption.TranslationX, 0,
                                                    Easing.CubicOut));

            var offset = WatchOffset();
            // The watch moves from its raised swap position back to the resting offset from
            // WatchOffset, which is 0.
            animation.Add(0, rate700, new Animation(y =>
            {
                CardNavigation.WatchView.TranslationY = y;
            }, CardNavigation.WatchView.TranslationY, offset.Y,
                                                    Easing.CubicOut));
            // On completion the three lists are cleared. The clocks and watch cities are
            // registered again only if the watch is still a ConnectingWatch, but interaction,
            // flicking and the watch-move timer are restored in every case.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation,
                                                                      totalDuration,
                                                                      null,
                                                                      () =>
            {
                // 完了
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
                    mHtCityForSwap = null;
                    mWtCityForSwap = null;

                    mMaskView.IsVisible = false;
                    mCancelButton.IsVisible = false;
                    mMessageLabel.IsVisible = false;

                    mMaskView.TranslationY = 0;
                }

                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30);
        }

        /// <summary>
        /// Reads watch.WTCity and watch.HTCity without a null check, so it relies on the caller
        /// having confirmed a ConnectingWatch, as MSwapButton_Clicked does.
        /// </summary>
        void ExecuteSwapHtWtAnimation()
        {
            var watchView = CardNavigation.WatchView;

            // The finish, cancel and revert paths turn the watch-move timer back on.
            CardNavigation.StopWatchMoveAnimationTimer();

            // Interaction stays off for the full 6500 ms preview and is turned back on in its
            // completion.
            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;

            // The mask is laid out at parentHeight. This offset brings it back to cover the card.
            mMaskView.TranslationY = -mMaskView.Height;

            // The live clocks are stopped while the animation drives the hands and labels. They
            // are registered again when the swap finishes, is cancelled or is reverted.
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // These lists record which views the swap changed, so cancel, finish and revert can
            // restore them. mFadedInViews being non-empty is what IsInSwapCity reports.
            mFadedOutViews.Clear();
            // The navigation bar, swap button, disclosure icon, card borders and tab edges are
            // dimmed by the preview, together with the backgrounds, title image and watch body
            // added below.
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
            // Exactly three views are added here, which makes IsInSwapCity true from this point
            // on.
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

            // All keyframes below are fractions of this 6500 ms timeline.
            var duration = (uint)6500;
            Animation animation = new Animation();

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            // Cloned cities keep the pre-swap pair for the animation and for later reverts.
            // watch.WTCity and watch.HTCity are read again after a write, when they may already be
            // swapped.
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;
            // Each rateN places a keyframe at N ms on the 6500 ms timeline. Example: 800/6500 ≈
            // 0.123.
            var rate200 = (float)200 / duration;
            var rate500 = (float)500 / duration;
            var rate800 = (float)800 / duration;
            var rate1500 = (float)1500 / duration;
            var rate1800 = (float)1800 / duration;
            var rate2000 = (float)2000 / duration;
            var rate2500 = (float)2500 / duration;
            var rate2700 = (float)2700 / duration;
            var rate3500 = (float)3500 / duration;
            var rate4500 = (float)4500 / duration;
            var rate4800 = (float)4800 / duration;
            var rate5400 = (float)5400 / duration;
            var rate5800 = (float)5800 / duration;
            // Starting at -1, which no real second can equal, makes the first tick always draw the
            // second hand.
            var sec = -1;


            // For the first 3500 ms the second hand follows the live home-time second. It redraws
            // only when the second changes.
            animation.Add(0, rate3500, new Animation(v =>
            {
                int newSec = watch.HTCityTimeInfo.DateTime.Second;
                if (sec != newSec)
                {
                    sec = newSec;
                    // Six degrees per second: second 45 turns the hand to 270 degrees.
                    watchView.AdjustHand(HandType.Second, sec * 6);
                }
            }, 0, 1));

            // Between 200 and 800 ms the card's chrome fades from 1 to 0 while the mask fades from
            // 0 to 1 over the card.
            animation.Add(rate200, rate800, new Animation(o =>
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

            // In the same window the watch body only dims to half opacity and does not disappear.
            animation.Add(rate200, rate800, new Animation(o =>
            {
                watchView.BodyImage.Opacity = o;
            }, 1, 0.5));

            var offset = WatchOffset();
            var bodyHeight = watchView.BODY_HEIGHT;
            // The watch is moved so that its body is centred at 42% of the card height while the
            // swap preview plays.
            var top = CardNavigation.Height * 0.42 - bodyHeight / 2;
            // The target is given relative to the watch's laid-out Y. Example: with a card height
            // of 700 and a body height of 300, top is 294 - 150 = 144, so the translation ends at
            // 144 - watchView.Y.
            animation.Add(rate500, rate1500, new Animation(y =>
            {
                watchView.TranslationY = y;
            }, offset.Y, top - watchView.Y,
                                                    Easing.CubicOut));

            var wtCaptionWidth = HomeWorldtimeCityInfoViewQXSL9.INFO_AREA_WIDTH;
            var captionX = (wtCaptionWidth - mWtInfoView.Caption.Width) / 2;
            // This slides the world-time caption so it is centred in the left info area of
            // INFO_AREA_WIDTH.
            var wtCaptionTranslationX = -(mWtInfoView.Caption.X - captionX);

            // Example: with INFO_AREA_WIDTH 150 and a caption 90 wide, captionX is 30, so a
            // caption at X 100 is moved by -70.
            animation.Add(rate500, rate1500, new Animation(x =>
            {
                mWtInfoView.Caption.TranslationX = x;
            }, 0, wtCaptionTranslationX,
                                                    Easing.CubicOut));

            // From 500 to 1500 ms the cancel button and guide message fade in and the disclosure
            // icon fades out.
            animation.Add(rate500, rate1500, new Animation(o =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;

                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            }, 0, 1));

            // The labels move by one info area plus the 8 px gap, which makes the two halves trade
            // places.
            var offsetX = wtCaptionWidth + 8;
            // The names trade places from 1800 to 2500 ms. The date and clock views follow from
            // 2000 to 2700 ms, moving by the same offset in opposite directions.
            animation.Add(rate1800, rate2500, new Animation(x =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;
            }, 0, offsetX,
                                                    Easing.CubicOut));

            animation.Add(rate1800, rate2500, new Animation(v =>
            {
                // The world-time name fades from its starting colour to white, and the home-time
                // name fades from white to the same colour. At v=1 each ends at the other's
                // starting colour. Math.Min caps each channel at 255.
                var wtTextColor = Color.FromRgb(
                   Math.Min(255, 227 + (int)(28*v)),
                   Math.Min(255, 11 + (int)(244 * v)),
                   Math.Min(255, 32 + (int)(223 * v))
                );

                // Example: at v 0.5 the world-time name is (241, 133, 143) and the home-time name
                // is (241, 133, 144). The int cast truncates 111.5 to 111 and -111.5 to -111.
                var htTextColor = Color.FromRgb(
                   Math.Min(255, 255 + (int)(-28 * v)),
                   Math.Min(255, 255 + (int)(-244 * v)),
                   Math.Min(255, 255 + (int)(-223 * v))
                );

                mWtInfoView.CityNameLabel.TextColor = wtTextColor;
                mHtInfoView.CityNameLabel.TextColor = htTextColor;
            }, 0, 1, Easing.CubicOut));

            animation.Add(rate2000, rate2700, new Animation(x =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;

                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;
            }, 0, offsetX,
                                                    Easing.CubicOut));

            // clock hands
            var dt1 = mHtCityForSwap.CityTimeInfo.DateTime;
            var dt2 = mWtCityForSwap.CityTimeInfo.DateTime;
            // Both clocks are reduced to seconds since midnight, each pushed 6 seconds ahead.
            // Example: 09:15:30 gives 9*3600 + 15*60 + 30 + 6 = 33336.
            var htSeconds = dt1.Hour * 60 * 60 + dt1.Minute * 60 + dt1.Second + 6;
            var wtSeconds = dt2.Hour * 60 * 60 + dt2.Minute * 60 + dt2.Second + 6;

            // oneDay is 86400. It wraps negative gaps into forward sweeps and keeps the animated
            // times within a single day.
            var oneDay = 60 * 60 * 24;
            // The home-time hands always sweep forward to the world time, so a negative gap wraps
            // by one day. Example: home at 23:00 and world at 01:00 gives -79200, which becomes
            // 7200 (two hours forward).
            var htMovingSeconds = wtSeconds - htSeconds;
            if(htMovingSeconds<0)
            {
                htMovingSeconds += oneDay;
            }

            // The second hand gets at most 180 seconds of travel (three turns) plus the leftover
            // part-minute, so a long jump does not spin it for hours. Example: a gap of 7230
            // seconds gives 180 + 30 = 210 seconds of second-hand motion.
            var htDoubleMovingSeconds = Math.Min(60 * 3, htMovingSeconds);
            var htSecondHandMoving = htDoubleMovingSeconds + htMovingSeconds % 60;

            // The world-time hands move forward from the world time to the home time, wrapping the
            // same way. Together with the home-time sweep this shows the two cities trading
            // places.
            var wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += oneDay;
            }

            // The world-time hour hand is the 24-hour type when the watch view uses a 24-hour
            // clock, and the 12-hour type otherwise.
            var hourHand = watchView.Is24HourClock ? HandType.WorldTime24Hour : HandType.WorldTimeHour;

            // From 3500 to 4500 ms both sets of hands sweep forward: the home-time hands by
            // htMovingSeconds and the world-time hands by wtMovingSeconds.
            animation.Add(rate3500, rate4500, new Animation(v =>
            { 
                // HT
                var htTimeInSeconds = (htSeconds + htMovingSeconds * v) % oneDay;

                // Hand angles are in degrees: 6 per second or minute, and 30 per hour on the
                // 12-hour dial.
                var htSecondHand = ((htSeconds + htSecondHandMoving * v) % 60) * 6;
                // Because v is a double, the times and divisions here are fractional, so the
                // minute and hour hands move smoothly instead of in steps. Example: at 33336
                // seconds the minute hand is 33336 / 60 % 60 * 6 = 15.6 * 6 = 93.6 degrees, and
                // the hour hand is 9.26 % 12 * 30 = 277.8 degrees.
                var htMinuteHand = htTimeInSeconds / 60 % 60 * 6;
                var htHourHand = htTimeInSeconds / 60 / 60 % 12 * 30;

                watchView.AdjustHand(HandType.Second, htSecondHand);
                watchView.AdjustHand(HandType.Minute, htMinuteHand);
                watchView.AdjustHand(HandType.Hour, htHourHand);

                // WT
                var wtTimeInSeconds = (wtSeconds + wtMovingSeconds * v) % oneDay;

                // The world-time hands are given raw time values in seconds, minutes and hours,
                // not degrees. The watch view converts them for each hand type, including the
                // 24-hour hand.
                var wtSecondHand = wtTimeInSeconds % 60;
                var wtMinuteHand = wtTimeInSeconds / 60 % 60;
                var wtHourHand = wtTimeInSeconds / 60 / 60;

                watchView.AdjustHand(HandType.WorldTimeSecond, wtSecondHand);
                watchView.AdjustHand(HandType.WorldTimeMinute, wtMinuteHand);
                watchView.AdjustHand(hourHand, wtHourHand);
            }, 0, 1,
                                                    Easing.CubicInOut, () =>
                {
                    // ハンド内部の都市情報の更新
                    watchView.AdjustHomeCity(mWtCityForSwap);
                    // Each side receives the other's cloned city, so the watch view's home and
                    // world cities are crossed over when this segment finishes.
                    watchView.AdjustWorldCity(mHtCityForSwap);
                }));

            // フラッシュ
            animation.Add(rate4800, rate5400, new Animation(t =>
            {
                // (1 - cos 2πt)/2 rises from 0 at t=0 to 1 at t=0.5 and falls back to 0 at t=1,
                // which gives a single smooth flash.
                var r = (1 - Math.Cos(2 * Math.PI * t)) / 2;
                // The hands and the face get the same r, so they brighten and fade together within
                // the 4800 to 5400 ms window.
                watchView.FlashHands(r);
                watchView.FlashFace(r);
            }, 0, 1, null,
                                                       () =>
                {
                    // The flash is cleared explicitly at the end, because the last tick may not
                    // land exactly on t=1.
                    watchView.FlashHands(0);
                    watchView.FlashFace(0);
                }));

            // After the preview the send button slides up by its own height. It starts at
            // parentHeight, which is off-screen below the card.
            animation.Add(rate5800, 1, new Animation(y =>
            {
                mSendButton.TranslationY = y;
            }, 0, -mSendButton.Height,
                                                    Easing.CubicOut));

            // Stored under mSwapAnimName, so OnAnimationAborted fully reverts an aborted preview.
            // Once the preview completes, the name is cleared and the swap waits for Send or
            // Cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation,
                                                                duration,
                                                                null,
                                                                () =>
            {
                // 完了
                mSwapAnimName = null;

                CardNavigation.Owner.IsUserInteractionEnable = true;

                // Flicking stays disabled after the preview, so the user cannot leave the card
                // while the swap is waiting for Send or Cancel.
                CardNavigation.IsFlickEnable = false;
            },
                                                                30);
        }

        /// <summary>
        /// Resets everything the swap changed at once, with no animation. The info views get the
        /// cloned pre-swap cities. The clocks and the watch view get the watch's own cities only
        /// when it is a ConnectingWatch.
        /// </summary>
        void RevertViewsAfterSwapAnimation()
        {
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The info views get back the cities from before the swap, and the lines below
            // register the watch's actual cities again.
            mWtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSL9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0;

            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1;
            }
            // The navigation bar is also set outside the list, so it is restored even if the list
            // was already cleared.
            CardNavigation.Owner.NavigationBar.Opacity = 1;
            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0;
            }

            var watchView = CardNavigation.WatchView;
            // The flash is cleared here as well, for the case where the revert happens during the
            // flash segment.
            watchView.FlashHands(0);
            watchView.FlashFace(0);

            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;

            var offset = WatchOffset();
            CardNavigation.WatchView.TranslationY
                    = offset.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // When the watch is not a ConnectingWatch, the clocks are not registered again here.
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

            // mSwapFinishAnimName is cleared and the screenshot dropped, which covers a revert
            // that happens during the cancel fade.
            mSwapFinishAnimName = null;
            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            // Flicking and the watch-move timer are turned back on. The swap animation turned them
            // off.
            CardNavigation.IsFlickEnable = true;

            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Lets a caller's animation fade in the info rows and the swap button. They are hidden
        /// first so the fade starts from 0, and the finished callback leaves them at 1.
        /// </summary>
        public void AddWatchAnimations(Animation animations, uint duration)
        {
            mWtInfoView.Opacity = 0;
            mWtInfoViewBg.Opacity = 0;
            mHtInfoView.Opacity = 0;
            mHtInfoViewBg.Opacity = 0;
            mSwapButton.Opacity = 0;

            // The info views fade in between 2300 ms and 3000 ms of the caller's animation.
            // duration must be above 0.
            var p01 = 2300f / (float)duration;
            var p02 = 3000f / (float)duration;

            // Example: with a duration of 4000 ms the fade runs from 0.575 to 0.75 of the caller's
            // timeline.
            animations.Add(p01, p02, new Animation(r =>
            {
                mWtInfoView.Opacity = r;
                mWtInfoViewBg.Opacity = r;
                mHtInfoView.Opacity = r;
                mHtInfoViewBg.Opacity = r;
                mSwapButton.Opacity = r;
            }, 0, 1,
                                                     Easing.Linear, () =>
                {
                    mWtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }));
        }

        /// <summary>
        /// An aborted appearing animation jumps straight to the appeared state.
        /// </summary>
        public void OnAppearingAnimationAborted()
        {
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// This always returns (0, 0), so the watch's resting TranslationY is 0.
        /// </summary>
        Point WatchOffset()
        {
            return new Point(0, 0);
        }
    }
}
