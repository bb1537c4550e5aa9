/*
 * Shows two city clock panels (HT and WT) under a watch view. It opens a world-time page from the
 * WT panel and runs a long animation that swaps the two cities on the watch view before the swap
 * is written to a connected watch. InitContent builds the card elements and LayoutContents places
 * them. The lifecycle overrides reload the cities and reset visibility. The swap button starts
 * ExecuteSwapHtWtAnimation, which fills three view lists and takes clones of both cities. The send
 * button writes the swap, and its response ends in the finish or cancel animation; the cancel or
 * back button goes straight to the cancel animation. RevertViewsAfterSwapAnimation undoes
 * everything when the card leaves or an animation is aborted. A non-empty mFadedInViews marks swap
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using Rectangle = Xamarin.Forms.Rectangle;
using TextAlignment = Xamarin.Forms.TextAlignment;
using ImageSource = Xamarin.Forms.ImageSource;
using Image = Xamarin.Forms.Image;
using Point = Xamarin.Forms.Point;
using BoxView = Xamarin.Forms.BoxView;
using View = Xamarin.Forms.View;
using Label = Xamarin.Forms.Label;

namespace ObvaLix
{
	/// <summary>
	/// Swap mode is held entirely in fields. These are the three view lists, the two city clones,
	/// the two animation names and the overlay. Each exit path must clear the lists and clones, and
	/// it must restore input and flicking.
	/// </summary>
	class HomeWorldtimeCardQXSH5 : CardItem
	{
		/// <summary>
		/// The watch is never cached. Watch and the direct GetWatch calls query the provider each
		/// time, so the connected state is judged again at every call.
		/// </summary>
		readonly IWatchProvider mWatchProvider;

		/// <summary>
		/// The 24 by 14 icon sits inside a 44 by 44 tap area. The padding set in InitContent makes
		/// up the difference: (44 - 24) / 2 = 10 at the sides and (44 - 14) / 2 = 15 above and
		/// below.
		/// </summary>
		static readonly double SWAP_BUTTON_ICON_WIDTH = 24.0;
		static readonly double SWAP_BUTTON_ICON_HEIGHT = 14.0;
		static readonly double SWAP_BUTTON_SIZE = 44.0;
		static readonly double SEND_BUTTON_TEXT_SIZE = 14.0;
		static readonly double CANCEL_BUTTON_TEXT_SIZE = 13.0;
		/// <summary>
		/// Also feeds the cancel button's vertical offset in LayoutContents, together with
		/// CANCEL_BUTTON_TEXT_SIZE.
		/// </summary>
		static readonly double CANCEL_BUTTON_HEIGHT = 65.0;

        /// <summary>
        /// Both info views are the same type, told apart by the bool given to their constructor.
        /// Each is laid out across the full width of both panels, while each background covers only
        /// one panel.
        /// </summary>
        HomeWorldtimeCityInfoViewQXSH5 mWtInfoView;
        DordarioImage mWtInfoViewBg;
        HomeWorldtimeCityInfoViewQXSH5 mHtInfoView;
        DordarioImage mHtInfoViewBg;
        DordarioImageButton mSwapButton;
        DordarioButton mWorldtimeButton;
        DordarioButton mSendButton;
        DordarioButton mCancelButton;
        DordarioLabel mMessageLabel;
        BoxView mMaskView;
        /// <summary>
        /// Holds a screen capture during the cancel animation. It stays hidden and transparent at
        /// all other times.
        /// </summary>
        DordarioImage mCancelView;

        /// <summary>
        /// Non-null only while a swap write is waiting for its response. It is cleared when the
        /// overlay hides or the card starts disappearing.
        /// </summary>
        LoadingOverlay mOverlay;

        /// <summary>
        /// Filled at the start of a swap animation. Finish, cancel and revert use these lists to
        /// restore opacities, then clear them.
        /// </summary>
        List<View> mFadedOutViews = new List<View>();
        List<View> mFadedInViews = new List<View>();
        List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// True from the start of a swap animation until finish, cancel or revert clears the lists.
        /// No other flag needs resetting to leave swap mode.
        /// </summary>
        bool IsInSwapCity => mFadedInViews.Count > 0;

        /// <summary>
        /// Clones taken when the swap starts. Finish applies them crosswise: the WT view gets the
        /// old HT city, and the reverse. Revert applies each one back to its own view. Both are
        /// null outside swap mode.
        /// </summary>
        City mWtCityForSwap = null;
        City mHtCityForSwap = null;
        /// <summary>
        /// Names returned by StartAnimation, which OnAnimationAborted compares against.
        /// mSwapFinishAnimName also holds the cancel animation's name, so aborting either one
        /// triggers a revert. Each is set to null in its animation's completion callback.
        /// </summary>
        string mSwapAnimName = null;
        string mSwapFinishAnimName = null;

        CardNavigationControl mCardNavigation = null;

        /// <summary>
        /// The info views are built in InitContent while mCardNavigation is still null. This setter
        /// is how they receive navigation, so it must run before anything that uses their
        /// navigation.
        /// </summary>
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }
            set
            {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        public IWatch Watch
        {
            get
            {
                // Null when there is no provider. Each read asks the provider again, so two reads
                // in one method can return different watches.
                return mWatchProvider?.GetWatch();
            }
        }

        /// <summary>
        /// InitContent runs last, after the animation durations are set. CardNavigation is still
        /// null here, so nothing in InitContent may use it.
        /// </summary>
        public HomeWorldtimeCardQXSH5(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;
            TabTitle = Resx.AppResources.world_time_big;
            SwipeAnimDuration = 600U;
            PageShowAnimDuration = 400U;
            PageHideAnimDuration = 300U;

            InitContent();
        }

        /// <summary>
        /// Builds every element once, with no layout; LayoutContents sets all bounds. Several views
        /// are input-transparent so that taps pass through them to the controls underneath.
        /// </summary>
        void InitContent()
        {
            var theme = App.Model.AppTheme();

            // The black mask is drawn behind the watch and takes no input. Its opacity starts at
            // zero (see OnAppearingStarted), and the swap animation fades it in to dim the card.
            Elements.Add(new CardItemElement { View = mMaskView = new BoxView { BackgroundColor = Color.Black, InputTransparent = true }, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage { Source = "cmn_timebase_worldtime" };
            Elements.Add(new CardItemElement { View = mWtInfoViewBg });

            mHtInfoViewBg = new DordarioImage { Source = "cmn_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement { View = mHtInfoViewBg });

            // The HT view takes no input. It spans both panels, so otherwise it would intercept
            // taps meant for the world-time button.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXSH5(mCardNavigation, true) {
                InputTransparent=true
            };
            Elements.Add(new CardItemElement { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXSH5(mCardNavigation, false) {
            };
            Elements.Add(new CardItemElement { View = mWtInfoView });

            // Transparent button placed over the WT panel background. Its tap opens the world-time
            // page.
            mWorldtimeButton = new DordarioButton {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent
            };
            // The handler checks connection and swap mode itself, so this subscription stays in
            // place for the card's lifetime.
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

            mCancelButton = new DordarioButton { AutomationId="ATButton_Cancel", BackgroundColor=Color.Transparent, Text = Resx.AppResources.cancel,
                TextColor=theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = CANCEL_BUTTON_TEXT_SIZE, 
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = CANCEL_BUTTON_HEIGHT,
                Spacing = 0.0
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement { View = mCancelButton });

            mMessageLabel = new DordarioLabel { AutomationId="ATLabel_Guide", Text = Resx.AppResources.switch_between_main_time_and_world_time,
                TextColor=theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12.0,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true
            };
            Elements.Add(new CardItemElement { View = mMessageLabel });

            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2.0, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2.0),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement { View = mSwapButton });

            mCancelView = new DordarioImage { Opacity = 0.0, IsVisible = false };
            Elements.Add(new CardItemElement { View = mCancelView });
        }

        /// <summary>
        /// Positions every element from the parent size and the watch body size. It must run after
        /// CardNavigation is set, because it reads CardNavigation.WatchView.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents(parentWidth, parentHeight);

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // Centres the watch horizontally and puts its centre at 35% of the height. For
            // example, parentHeight 600 and a body height of 200 give Y = 210 - 100 = 110.
            WatchBounds = new Rectangle((parentWidth - watchWidth) / 2.0, (parentHeight * 0.35) - (watchHeight / 2.0), watchWidth, watchHeight);

            // The info row ends 62 units above the bottom. htXWidth is the left edge of the left
            // panel: centre minus a 4-unit half gap minus one panel width. With width 375 and a
            // panel width of 160, this gives 187.5 - 4 - 160 = 23.5. The row is 160 * 2 + 8 = 328
            // wide and ends at 351.5, so it is symmetric about the centre.
            var infoAreaViewY = parentHeight - 62.0 - HomeWorldtimeCityInfoViewQXSH5.HEIGHT;
            var infoViewCenterX = parentWidth / 2.0;
            var infoAreaWidth = HomeWorldtimeCityInfoViewQXSH5.INFO_AREA_WIDTH;
            var infoAreaHeight = HomeWorldtimeCityInfoViewQXSH5.HEIGHT;
            var htXWidth = infoViewCenterX - 4.0 - infoAreaWidth;

            // The WT view covers both panels, while its background and the world-time button cover
            // only the left one.
            var wtViewBounds = new Rectangle(htXWidth, infoAreaViewY, infoAreaWidth * 2 + 8, infoAreaHeight);
            FindElement(mWtInfoView).Bounds = wtViewBounds;
            var wtInfoViewBounds = new Rectangle(htXWidth, infoAreaViewY, infoAreaWidth, infoAreaHeight);
            FindElement(mWtInfoViewBg).Bounds = wtInfoViewBounds;
            FindElement(mWorldtimeButton).Bounds = wtInfoViewBounds;

            // Centres the 44-unit swap button on the card and within the row height, so it sits
            // over the 8-unit gap between the two backgrounds.
            var centerX = (parentWidth - SWAP_BUTTON_SIZE) / 2.0;
            var centerY = infoAreaViewY + (HomeWorldtimeCityInfoViewQXSH5.HEIGHT - SWAP_BUTTON_SIZE) / 2.0;
            FindElement(mSwapButton).Bounds = new Rectangle(centerX, centerY, SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);

            FindElement(mHtInfoView).Bounds = wtViewBounds;
            // The HT background is shifted right by one panel width plus the 8-unit gap. The swap
            // animation slides the labels across by this same distance.
            var htInfoViewBounds = wtInfoViewBounds.Offset(infoAreaWidth + 8.0, 0.0);
            FindElement(mHtInfoViewBg).Bounds = htInfoViewBounds;
            mHtInfoView.LayoutContents(wtViewBounds.Width);

            mWtInfoView.LayoutContents(wtViewBounds.Width);

            // Placed at Y = parentHeight, just below the visible area. The swap animation
            // translates it up by its own height to reveal it, and finish or revert returns the
            // translation to 0.
            FindElement(mSendButton).Bounds = new Rectangle(0.0, parentHeight, parentWidth, 65.0);
            // With the constants, 39 - (65 - 13) / 2 - 13 = 0, so the cancel button's top lands
            // exactly at the status bar height.
            var cancelDeltaY = 39.0 - ((CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2) - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15.0, cancelDeltaY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            var messageY = 80.0+ DordarioViewConstants.STATUS_BAR_HEIGHT;
            // On 4:3 screens the guide text is raised by 30 units, to 50 plus the status bar
            // height.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageY -= 30.0;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15.0, messageY, parentWidth - 30.0, AbsoluteLayout.AutoSize);

            // The mask is a full card in size but starts just below the screen.
            // ExecuteSwapHtWtAnimation moves it up by its own height so that it covers the card.
            FindElement(mMaskView).Bounds = new Rectangle(0.0, parentHeight, parentWidth, parentHeight);
            FindElement(mCancelView).Bounds = new Rectangle(0.0, 0.0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Reloads the cities and hides the swap-mode overlays by opacity. Their IsVisible flags
        /// are cleared later in OnAppearingFinished.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            RefreshCityInfo();

            mCancelButton.Opacity = 0.0;
            mMaskView.Opacity = 0.0;
            mMessageLabel.Opacity = 0.0;
            mCancelView.IsVisible = false;

            // The watch menu mode is switched here only for page transitions;
            // OnTransitionAnimationFinished sets it for the animated case.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            var watch = mWatchProvider.GetWatch();
            if (!(watch is ConnectingWatch))
            {
                // Applied only when the watch is not a ConnectingWatch, including when no watch is
                // registered.
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Low);
            }
        }

        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.OnAppearingFinished()");
            base.OnAppearingFinished();

            // The overlays are transparent from OnAppearingStarted and are now fully hidden.
            // ExecuteSwapHtWtAnimation makes them visible again.
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            // The local is named for swap mode but holds the connection state. The swap button is
            // shown only to a connected watch.
            var isInSwapCity = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isInSwapCity;
        }

        /// <summary>
        /// Detaches the write-response handler and removes any pending overlay, so a response that
        /// arrives after the card starts leaving no longer reaches it.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.OnDisappearingStarted()");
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
            Log.Debug("", "HomeWorldtimeCardQXSH5.OnDisappearingFinished()");
            base.OnDisappearingFinished();

            // A card that leaves mid-swap is fully restored, including the watch view cities and
            // the clock registrations.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Back acts as Cancel only when this card is current and in swap mode, and then it is
        /// consumed. In every other case the base class decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool result = false;
            if (CardNavigation.CurrentCard == this)
            {
                if (IsInSwapCity)
                {
                    MCancelButton_Clicked(null, null);
                    result = true;
                }
            }
            if (!result)
            {
                result = base.OnBackButtonPressed();
            }
            return result;
        }

        /// <summary>
        /// Builds a single fade for the card's page transition. Appearing runs 0 to 1 and
        /// disappearing runs 1 to 0. Connected watches fade all five views together. Otherwise only
        /// the two info views fade, up to half opacity, and the backgrounds and swap button stay at
        /// 0.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            // Connection is sampled once here, so a change during the transition does not alter
            // the animation's branches.
            var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            if (willAppear)
            {
                mWtInfoView.Opacity = 0.0;
                mHtInfoView.Opacity = 0.0;
                mWtInfoViewBg.Opacity = 0.0;
                mHtInfoViewBg.Opacity = 0.0;
                mSwapButton.Opacity = 0.0;

                // Prepares the watch view before the appear fade, which also fades in the watch
                // menu mode at each step.
                mCardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                var anim = new CardAnimation(0.0, 1.0,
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
                            // For a watch that is not connected the info views top out at half
                            // opacity; for example, o = 0.6 gives 0.3.
                            var v = 0.5 * o;
                            mWtInfoView.Opacity = v;
                            mHtInfoView.Opacity = v;
                            mWtInfoViewBg.Opacity = 0.0;
                            mHtInfoViewBg.Opacity = 0.0;
                            mSwapButton.Opacity = 0.0;
                        }
                        mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                    },
                    0.0,
                    1.0,
                    null,
                    () =>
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
                            var v = 0.0;
                            mWtInfoView.Opacity = v;
                            mHtInfoView.Opacity = v;
                            mWtInfoViewBg.Opacity = 0.0;
                            mHtInfoViewBg.Opacity = 0.0;
                            mSwapButton.Opacity = 0.0;
                        }
                    },
                    () =>
                    {
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = 1.0;
                            mHtInfoView.Opacity = 1.0;
                            mWtInfoViewBg.Opacity = 1.0;
                            mHtInfoViewBg.Opacity = 1.0;
                            mSwapButton.Opacity = 1.0;
                        }
                        else
                        {
                            var v = 0.5;
                            mWtInfoView.Opacity = v;
                            mHtInfoView.Opacity = v;
                            mWtInfoViewBg.Opacity = 0.0;
                            mHtInfoViewBg.Opacity = 0.0;
                            mSwapButton.Opacity = 0.0;
                        }
                    },
                    false
                );
                AddPageCardAnimation(anim);
            }
            else
            {
                // Same per-step rules as appearing, but o runs from 1.0 down to 0.0. The watch
                // menu mode is not faded here.
                var anim = new CardAnimation(0.0, 1.0,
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
                            var v = 0.5 * o;
                            mWtInfoView.Opacity = v;
                            mHtInfoView.Opacity = v;
                            mWtInfoViewBg.Opacity = 0.0;
                            mHtInfoViewBg.Opacity = 0.0;
                            mSwapButton.Opacity = 0.0;
                        }
                    },
                    1.0,
                    0.0,
                    null,
                    () =>
                    {
                        mWtInfoView.Opacity = 1.0;
                        mHtInfoView.Opacity = 1.0;
                        mWtInfoViewBg.Opacity = 1.0;
                        mHtInfoViewBg.Opacity = 1.0;
                        mSwapButton.Opacity = 1.0;
                    },
                    () =>
                    {
                        mWtInfoView.Opacity = 0.0;
                        mHtInfoView.Opacity = 0.0;
                        mWtInfoViewBg.Opacity = 0.0;
                        mHtInfoViewBg.Opacity = 0.0;
                        mSwapButton.Opacity = 0.0;
                    },
                    false
                );
                AddPageCardAnimation(anim);
            }
        }

        /// <summary>
        /// Fixes the final appear state so it matches the end values of the appear animation, then
        /// commits the watch menu mode and hides the capture view.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;
                if (isConnected)
                {
                    mWtInfoView.Opacity = 1.0;
                    mHtInfoView.Opacity = 1.0;
                    mWtInfoViewBg.Opacity = 1.0;
                    mHtInfoViewBg.Opacity = 1.0;
                    mSwapButton.Opacity = 1.0;
                }
                else
                {
                    mWtInfoView.Opacity = 0.5;
                    mHtInfoView.Opacity = 0.5;
                    mWtInfoViewBg.Opacity = 0.0;
                    mHtInfoViewBg.Opacity = 0.0;
                    mSwapButton.Opacity = 0.0;
                }

                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Reads both cities from a ConnectingWatch or a RegisteredWatch, but only a
        /// ConnectingWatch counts as connected. It re-points both info views and their clock
        /// registrations, then shows or hides the interactive parts according to the connection.
        /// </summary>
        void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            var isConnected = false;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    isConnected = true;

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

            // The updater is stopped around re-registration and restarted only if it was running
            // before, so a refresh never starts a stopped updater.
            var isRunningUpdater = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Both views use the watch's cities only when both are present; if either one is
            // missing, both fall back together.
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);

                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                // Fixed city ids are looked up in CityData for the fallback pair.
                var defHtCity = CityData.Instance.GetCity(281);
                var defWtCity = CityData.Instance.GetCity(202);

                mHtInfoView.SetCity(defHtCity);
                mWtInfoView.SetCity(defWtCity);

                CardNavigation.RegisterClock(mHtInfoView, defHtCity);
                CardNavigation.RegisterClock(mWtInfoView, defWtCity);
            }

            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mSwapButton.Opacity = isConnected ? 1.0 : 0.0;

            // When not connected, the world-time button is hidden and also made input-transparent,
            // so taps on the WT panel do nothing.
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;

            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;
            if (isRunningUpdater)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        #region - Button tapped event

        /// <summary>
        /// Records the current city names with the analytics tracker (null-safe), whatever the
        /// watch type. It then opens the world-time page only outside swap mode and only for a
        /// connected watch.
        /// </summary>
        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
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

            var tracker = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            tracker.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var wtPage = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(wtPage);
            }
        }

        /// <summary>
        /// Runs as async void because of the alert. For a watch that is not connected, nothing
        /// happens beyond the analytics call.
        /// </summary>
        async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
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

            var tracker = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            tracker.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                // A watch that disallows swapping gets an alert. A tap while already in swap mode
                // is ignored, so the animation cannot start twice.
                if (!connectingWatch.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
                }
                else if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// The handler is subscribed before the write is issued, so a response cannot arrive before
        /// anyone is listening. The overlay blocks the screen until Watch_OnWriteResponse hides it.
        /// </summary>
        void MSendButton_Clicked(object sender, EventArgs e)
        {
            if (Watch is ConnectingWatch watch)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                var tracker = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                tracker.ActionStartBLECommunication(watch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other write targets are ignored and leave the subscription in place.
            // The first swap response detaches the handler.
            if (e.Target != WatchConstants.GattTarget.WriteSwapHTWTCity) { return; }

            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                // The result is captured before the hide callback and also passed to RequestHide.
                // If the card already disappeared, mOverlay is null and no animation starts.
                var isSuccess = e.Result == WatchConstants.GattResult.Success;
                // The finish animation, or on failure the cancel animation, starts only after the
                // overlay hides.
                mOverlay.RequestHide(() => {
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

            // The tracking runs whether or not the overlay was still shown. On success, it records
            // the watch's current city names.
            var tracker = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                var trackerData = new Dictionary<string, string>();
                trackerData.Add("after_ht_city", watch.HTCity.CityName);
                trackerData.Add("after_wt_city", watch.WTCity.CityName);
                tracker.ActionSuccessBLECommunication(null, "event118");
                tracker.TrackState(AdobeAnalytics.AdobeTrackState.ReasonOfWriteSuccess, trackerData);
            }
            else
            {
                tracker.ActionFailedBLECommunication();
            }
        }

        void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        #endregion

        #region - Card animation

        /// <summary>
        /// Aborting the swap animation, the finish animation or the cancel animation (the cancel
        /// shares mSwapFinishAnimName) returns the card to its pre-swap state.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSH5.OnAnimationAborted({0})", name);
            base.OnAnimationAborted(name);
            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// If the card is no longer current, it reverts instead of animating. Otherwise it disables
        /// input for 700 ms while the send button, the faded views, the caption and the watch
        /// return to rest.
        /// </summary>
        void ExecuteSwapHtWtFinishAnimation()
        {
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // During swap mode the WT labels sit translated by one panel into the HT slot. This
            // resets the translation and gives the WT view the old HT city, so the picture stays
            // the same while the layout returns to rest.
            mWtInfoView.CityNameLabel.TranslationX = 0.0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0.0;
            mWtInfoView.ClockView.TranslationX = 0.0;
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0.0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0.0;
            mHtInfoView.ClockView.TranslationX = 0.0;
            mHtInfoView.SetCity(mWtCityForSwap);

            var animation = new Animation();
            var totalDuration = 700U;

            animation.Add(0.0, 700.0 / totalDuration,
                new Animation(
                    y => mSendButton.TranslationY = y,
                    mSendButton.TranslationY,
                    0.0,
                    Easing.CubicOut
                )
            );
            animation.Add(0.0, 700.0 / totalDuration,
                new Animation(
                    o => {
                        // Math.Max keeps any view that is already brighter from dipping. The
                        // faded-in mask, cancel button and label go from 1 to 0 at the same time.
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
                    },
                    0.0,
                    1.0

                )
            );
            animation.Add(0.0, 700.0 / totalDuration,
                new Animation(
                    x => mWtInfoView.Caption.TranslationX = x,
                    mWtInfoView.Caption.TranslationX,
                    0.0,
                    Easing.CubicOut
                )
            );

            // WatchOffset is the watch's rest translation; the swap animation had moved the watch
            // away from it.
            var offset = WatchOffset();
            animation.Add(0.0, 700.0 / totalDuration,
                new Animation(
                    y => CardNavigation.WatchView.TranslationY = y,
                    CardNavigation.WatchView.TranslationY,
                    offset.Y,
                    Easing.CubicOut
                )
            );

            // At completion the lists are cleared, which ends swap mode. The clocks are
            // re-registered from the watch's current cities if it is still connected, and input,
            // flicking and the watch move timer come back.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, totalDuration, null, () => {

                mSwapFinishAnimName = null;

                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                // Cities are read again from the watch while it is connected. Input and flicking
                // come back on in any case.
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
                mMaskView.TranslationY = 0.0;

                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30U);
        }

        /// <summary>
        /// Freezes the screen as an image, resets every view underneath while the image covers it,
        /// then fades the image away. If the card is no longer current, or the capture fails, it
        /// reverts directly instead.
        /// </summary>
        void ExecuteSwapHtWtCancelAnimation()
        {
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The capture starts on the calling thread. The resulting task is awaited on a pool
            // thread, and all view work returns to the main thread through
            // BeginInvokeOnMainThread.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");

            _ = Task.Run(async () =>
            {
                var sw = new Stopwatch();
                sw.Start();

                // A failed or cancelled capture yields null, which leads to the revert branch
                // below rather than an exception.
                var captureResult = await task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        Log.Debug("", "HomeWorldtimeCardQXSH5.CaptureScreen failed: {0}", t.Exception);
                    }
                    return t.Status == TaskStatus.RanToCompletion ? t.Result : null;
                });
                if(captureResult != null)
                {
                    var duration1 = 700U;
                    var duration2 = 1000U;

                    Device.BeginInvokeOnMainThread(() => {
                        sw.Stop();
                        // The time spent waiting for the capture, capped at 700, is taken out of
                        // the second phase. A 250 ms wait gives 750 + 700 = 1450 ms in total; a
                        // 2000 ms wait is capped at 700, giving 300 + 700 = 1000 ms.
                        var waitTime = Math.Min((uint)sw.ElapsedMilliseconds, duration1);
                        duration2 -= waitTime;
                        var totalDuration = duration1 + duration2;

                        var homePage = CardNavigation.Owner as HomePage;

                        var animation = new Xamarin.Forms.Animation();

                        // The capture is shown fully opaque at once, so the resets made on the
                        // first frame below are hidden behind it.
                        mCancelView.Opacity = 1.0;
                        mCancelView.Source = captureResult;
                        mCancelView.IsVisible = true;
                        // The reset runs only on the first frame of the first segment, while the
                        // capture still covers everything.
                        var first = true;
                        AnimUtils.AddAnimation(animation, (v) =>
                        {
                            if (first)
                            {
                                first = false;

                                var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (connectingWatch == null) { return; }

                                mWtInfoView.CityNameLabel.TranslationX = 0.0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0.0;
                                mWtInfoView.ClockView.TranslationX = 0.0;

                                mHtInfoView.CityNameLabel.TranslationX = 0.0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0.0;
                                mHtInfoView.ClockView.TranslationX = 0.0;

                                mSendButton.TranslationY = 0.0;

                                foreach (var view in mFadedOutViews)
                                {
                                    // The navigation bar and the title image are skipped because
                                    // the segment lambdas below drive them against the capture's
                                    // opacity.
                                    if (view != CardNavigation.Owner.NavigationBar && view != homePage.TitleImage)
                                    {
                                        view.Opacity = 1.0;
                                    }
                                }

                                foreach (var view in mFadedInViews)
                                {
                                    view.Opacity = 0.0;
                                }
                                CardNavigation.ChangeTabOpacity(1.0);
                                mWtInfoView.Caption.TranslationX = 0.0;

                                var offset = WatchOffset();
                                CardNavigation.WatchView.TranslationY = offset.Y;

                                mFadedInViews.Clear();
                                mFadedOutViews.Clear();
                                mTranslatedViews.Clear();

                                CardNavigation.WatchView.AdjustHomeCity(connectingWatch.HTCity);
                                CardNavigation.WatchView.AdjustWorldCity(connectingWatch.WTCity);

                                CardNavigation.RegisterClock(mHtInfoView, connectingWatch.HTCity);
                                CardNavigation.RegisterClock(mWtInfoView, connectingWatch.WTCity);
                                CardNavigation.StartClockUpdater();

                                mHtCityForSwap = null;
                                mWtCityForSwap = null;

                                mMaskView.IsVisible = false;
                                mCancelButton.IsVisible = false;
                                mMaskView.TranslationY = 0.0;
                            }

                            // The capture and the navigation bar or title always add up to 1 in
                            // opacity. The first segment moves v from 0 to 1 and the second from 1
                            // back to 0.
                            CardNavigation.Owner.NavigationBar.Opacity = 1.0 - v;
                            homePage.TitleImage.Opacity = 1.0 - v;
                            mCancelView.Opacity = v;

                        }, totalDuration, 200U, 100U, 0.0, 1.0, Easing.Linear);
                        AnimUtils.AddAnimation(animation, (v) =>
                        {
                            CardNavigation.Owner.NavigationBar.Opacity = 1.0 - v;
                            homePage.TitleImage.Opacity = 1.0 - v;
                            mCancelView.Opacity = v;
                        }, totalDuration, duration2, 700.0, 1.0, 0.0, Easing.Linear);

                        // Uses the finish-animation name slot, so OnAnimationAborted also reverts
                        // an interrupted cancel. On completion the image is released and input,
                        // flicking and the watch move timer are restored.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(animation, totalDuration, null, () => {

                            mSwapFinishAnimName = null;
                            mCancelView.Source = null;
                            CardNavigation.Owner.IsUserInteractionEnable = true;
                            mCancelView.IsVisible = false;
                            CardNavigation.IsFlickEnable = true;
                            CardNavigation.StartWatchMoveAnimationTimer();
                        }, 20U);
                    });
                }
                else
                {
                    // Without a capture, the card is reset at once and input is re-enabled, since
                    // no animation will do it.
                    Device.BeginInvokeOnMainThread(() => {
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    });
                }
            });
        }

        /// <summary>
        /// Plays a 6500 ms timeline on the watch view and panels. The second hand ticks live
        /// (0–3500). The chrome fades and the mask darkens (200–800). The watch rises and the guide
        /// appears (500–1500). The city names (1800–2500) and then the dates and clocks (2000–2700)
        /// slide across. The hands turn to the other city's time (3500–4500), the watch flashes
        /// once (4800–5400) and the send button slides up (5800–6500).
        /// </summary>
        void ExecuteSwapHtWtAnimation()
        {
            var watchView = CardNavigation.WatchView;

            // The watch move timer and the clock updater stop so that only this timeline moves the
            // watch and hands. Every exit path restarts them.
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask was laid out below the screen; moving it up by its height makes it cover
            // the card.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // Each list is cleared before it is filled. Filling mFadedInViews is what turns
            // IsInSwapCity true.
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

            var totalDuration = 6500U;
            var animation = new Animation();

            // This path runs only from MSwapButton_Clicked after a ConnectingWatch check. The
            // clones keep the pre-swap cities for finish and revert.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;

            // Starting at -1 forces the first frame to set the hand. At a watch second of 15 the
            // hand goes to 15 * 6 = 90 degrees.
            var sec = -1;
            animation.Add(
                0.0 / totalDuration,
                3500.0 / totalDuration,
                new Animation(
                    v => {

                        // adjust Hand to rotate 6 degrees to every 1 sec
                        var watchSec = watch.HTCityTimeInfo.DateTime.Second;
                        if (sec != watchSec)
                        {
                            sec = watchSec;
                            watchView.AdjustHand(HandType.Second, sec * 6);
                        }
                    }
                )
            );
            // o runs from 1 to 0, so the chrome fades out while the mask's 1 - o brings it in,
            // from 0 to 1.
            animation.Add(
                200.0 / totalDuration,
                800.0 / totalDuration,
                new Animation(
                    o => {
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
                    1.0,
                    0.0
                )
            );
            // The watch body only dims to half opacity instead of vanishing.
            animation.Add(
                200.0 / totalDuration,
                800.0 / totalDuration,
                new Animation(
                    o => watchView.BodyImage.Opacity = o,
                    1.0,
                    0.5
                )
            );
            var offset = WatchOffset();
            // The target places the body's centre at 42% of the card height. With a card height of
            // 700 and a body height of 200, the target is 294 - 100 = 194, and the translation is
            // that minus the view's laid-out Y.
            var watchY = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2.0;
            animation.Add(
                500.0 / totalDuration,
                1500.0 / totalDuration,
                new Animation(
                    y => CardNavigation.WatchView.TranslationY = y,
                    offset.Y,
                    watchY - watchView.Y,
                    Easing.CubicOut
                )
            );

            var infoWidth = HomeWorldtimeCityInfoViewQXSH5.INFO_AREA_WIDTH;
            // Centres the caption within one panel width. With a panel width of 160, a caption
            // width of 60 and X = 10, the translation is (160 - 60) / 2 - 10 = 40.
            var wtCaptionTranslationX = (infoWidth - mWtInfoView.Caption.Width) / 2.0 - mWtInfoView.Caption.X;
            animation.Add(
                500.0 / totalDuration,
                1500.0 / totalDuration,
                new Animation(
                    x => mWtInfoView.Caption.TranslationX = x,
                    0.0,
                    wtCaptionTranslationX,
                    Easing.CubicOut
                )
            );

            animation.Add(
                500.0 / totalDuration,
                1500.0 / totalDuration,
                new Animation(
                    o => {
                        mCancelButton.Opacity = o;
                        mMessageLabel.Opacity = o;
                        mWtInfoView.DisclosureIcon.Opacity = 1.0 - o;
                    },
                    0.0,
                    1.0
                )
            );

            // The distance between the left edges of the two panel backgrounds: one panel width
            // plus the 8-unit gap used in LayoutContents.
            var deltaCityX = infoWidth + 8.0;
            animation.Add(
                1800.0 / totalDuration,
                2500.0 / totalDuration,
                new Animation(
                    x => {
                        mWtInfoView.CityNameLabel.TranslationX = x;
                        mHtInfoView.CityNameLabel.TranslationX = -x;
                    },
                    0.0,
                    deltaCityX,
                    Easing.CubicOut
                )
            );
            animation.Add(
                1800.0 / totalDuration,
                2500.0 / totalDuration,
                new Animation(
                    v => {
                        // The two labels exchange colours: the WT label goes from (227, 11, 32) to
                        // white and the HT label from white to (227, 11, 32). At v = 0.5, the WT
                        // label is (241, 133, 143) and the HT label is (241, 133, 144) after
                        // integer truncation.
                        var r1 = Math.Min(255, (int)(227 + 28 * v));
                        var g1 = Math.Min(255, (int)(11 + 244 * v));
                        var b1 = Math.Min(255, (int)(32 + 223 * v));

                        var r2 = Math.Min(255, 255 + (int)(-28 * v));
                        var g2 = Math.Min(255, 255 + (int)(-244 * v));
                        var b2 = Math.Min(255, 255 + (int)(-223 * v));

                        mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r1, g1, b1);
                        mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(r2, g2, b2);
                    },
                    0.0,
                    1.0,
                    Easing.CubicOut
                )
            );
            animation.Add(
                2000.0 / totalDuration,
                2700.0 / totalDuration,
                new Animation(
                    x => {
                        mWtInfoView.DateView.TranslationX = x;
                        mWtInfoView.ClockView.TranslationX = x;
                        mHtInfoView.DateView.TranslationX = -x;
                        mHtInfoView.ClockView.TranslationX = -x;
                    },
                    0.0,
                    deltaCityX,
                    Easing.CubicOut
                )
            );

            var htNow = mHtCityForSwap.CityTimeInfo.DateTime;
            var wtNow = mWtCityForSwap.CityTimeInfo.DateTime;

            // Seconds since midnight for each city. Both get the same 6-second addition, so the
            // difference between them is unaffected.
            var htSeconds = htNow.Hour * 60 * 60 + htNow.Minute * 60 + htNow.Second + 6;
            var wtSeconds = wtNow.Hour * 60 * 60 + wtNow.Minute * 60 + wtNow.Second + 6;

            // Forward distance from the HT time to the WT time, wrapped into one day. For HT
            // 10:00:00 and WT 07:30:00, this gives -9000 + 86400 = 77400, and the opposite
            // direction gives 9000.
            var htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0.0)
            {
                htMovingSeconds += 60 * 60 * 24;
            }
            // When the distance is at least 180 seconds, the second hand sweeps 180 plus the
            // remainder and ends on the same second as a full sweep, since 180 is a multiple of
            // 60. For 77400, it sweeps 180 + 0 = 180, three full turns.
            var htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;

            var wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0.0)
            {
                wtMovingSeconds += 60 * 60 * 24;
            }

            var htFuncDisk = mHtCityForSwap.CityTimeInfo.DateTime;
            var wtFuncDisk = mWtCityForSwap.CityTimeInfo.DateTime;
            var funcDiskStartAngle = watchView.GetFuncDiskAngle(wtFuncDisk);
            // Each angle difference is wrapped into 0 to 360 so that the disk and wheels always
            // turn forward. The function disk turns from the WT angle to the HT angle, while the
            // date and week turn from the HT values to the WT values.
            var funcDiskAngles = watchView.GetFuncDiskAngle(htFuncDisk) - funcDiskStartAngle;
            if (funcDiskAngles < 0.0)
            {
                funcDiskAngles += 360.0;
            }
            var dateWheelStartAngle = watchView.GetDateWheelAngle(htFuncDisk.Day);
            var dateWheelAngles = watchView.GetDateWheelAngle(wtFuncDisk.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0.0)
            {
                dateWheelAngles += 360.0;
            }
            // The watch view's 24-hour flag decides which hand type shows the world hour.
            var hourHand = watchView.Is24HourClock ? HandType.World2Hour : HandType.WorldHour;
            var weekStartAngle = watchView.GetCalendarAngle(htFuncDisk.DayOfWeek);
            var weekAngles = watchView.GetCalendarAngle(wtFuncDisk.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0.0)
            {
                weekAngles += 360.0;
            }

            animation.Add(
                3500.0 / totalDuration,
                4500.0 / totalDuration,
                new Animation(
                    v =>
                    {
                        // HT hands are given in degrees. At 36006 seconds, the minute hand is
                        // (600.1 mod 60) * 6 = 0.6, the hour hand is (10.0017 mod 12) * 30 ≈
                        // 300.05, and the week hand is 10.0017 * 15 ≈ 150.03.
                        var htNowSec = (htSeconds + htMovingSeconds * v) % (86400);
                        var htHandSec = (htSeconds + htSecondHandMoving * v) % (60) * 6.0;
                        var htMinHand = (htNowSec / 60.0) % (60) * 6.0;
                        var htHourHand = (htNowSec / 60.0 / 60) % (12) * 30.0;
                        var htWeekHand = (htNowSec / 60.0 / 60) * 15.0;
                        watchView.AdjustHand(HandType.Second, htHandSec);
                        watchView.AdjustHand(HandType.Minute, htMinHand);
                        watchView.AdjustHand(HandType.Hour12, htHourHand);
                        watchView.AdjustHand(HandType.Week, htWeekHand);
                        var date = dateWheelStartAngle + dateWheelAngles * v;
                        watchView.AdjustHand(HandType.Date, date);
                        var week = weekStartAngle + weekAngles * v;
                        watchView.AdjustWeek(week);

                        // WT hands get raw whole values rather than degrees. At 27006 seconds, the
                        // second is 6, the minute is 30 and the hour is 7.
                        var wtNowSec = (wtSeconds + wtMovingSeconds * v) % (86400);
                        var wtMinHand = Math.Floor((wtNowSec / 60.0) % 60);
                        var wtHourHand = Math.Floor(wtNowSec / 60.0 / 60);
                        watchView.AdjustHand(HandType.World1Second, wtNowSec % 60);
                        watchView.AdjustHand(HandType.World1Minute, wtMinHand);
                        watchView.AdjustHand(hourHand, wtHourHand);

                        var funcDisk = funcDiskStartAngle + funcDiskAngles * v;
                        watchView.AdjustFunctionDisk(funcDisk);
                    },
                    0.0,
                    1.0,
                    Easing.CubicInOut,
                    () =>
                    {
                        // Once the hands reach the other city's time, the watch view's home and
                        // world cities are exchanged using the clones.
                        watchView.AdjustHomeCity(mWtCityForSwap);
                        watchView.AdjustWorldCity(mHtCityForSwap);
                    }
                )
            );

            animation.Add(
                4800.0 / totalDuration,
                5400.0 / totalDuration,
                new Animation(
                    v => {
                        // One smooth pulse: the value is 0 at v = 0, reaches 1 at v = 0.5 and
                        // returns to 0 at v = 1. The end action forces both flashes back to 0.
                        var flashValue = (1.0 - Math.Cos(2.0 * Math.PI * v)) / 2.0;
                        watchView.FlashHands(flashValue);
                        watchView.FlashFace(flashValue);
                    },
                    0.0,
                    1.0,
                    null,
                    () =>
                    {
                        watchView.FlashHands(0.0);
                        watchView.FlashFace(0.0);
                    }
                )
            );

            animation.Add(
                5800.0 / totalDuration,
                6500.0 / totalDuration,
                new Animation(
                    y => mSendButton.TranslationY = y,
                    0.0,
                    -mSendButton.Height,
                    Easing.CubicOut
                )
            );

            // At completion the lists stay filled, so the card remains in swap mode waiting for
            // Send or Cancel. Input returns, but flicking stays off so the card cannot be swiped
            // away mid-swap.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(animation, totalDuration, null, () => {
                mSwapAnimName = null;

                // Additional operation to match not playing animation.
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = false;

            }, 30U);
        }

        /// <summary>
        /// Returns every view, the watch view and the clocks to their state before the swap. It
        /// works from any point in the swap, including when the card is not current.
        /// </summary>
        void RevertViewsAfterSwapAnimation()
        {
            mWtInfoView.CityNameLabel.TranslationX = 0.0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0.0;
            mWtInfoView.ClockView.TranslationX = 0.0;
            // Once the translation is reset, each view gets back its city from before the swap.
            // The watch cities are then re-registered below.
            mWtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0.0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSH5.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0.0;
            mHtInfoView.ClockView.TranslationX = 0.0;
            // Unlike the finish animation, each view gets its own pre-swap clone back, so the
            // panels show the cities they had before the swap.
            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0.0;
            foreach (var view in mFadedOutViews)
            {
                view.Opacity = 1.0;
            }
            // Set directly as well, so the bar is restored even when the lists were already
            // cleared.
            CardNavigation.Owner.NavigationBar.Opacity = 1.0;

            foreach (var view in mFadedInViews)
            {
                view.Opacity = 0.0;
            }
            var watchView = CardNavigation.WatchView;
            // Clears any flash that was left mid-pulse by an abort.
            watchView.FlashHands(0.0);
            watchView.FlashFace(0.0);

            CardNavigation.ChangeTabOpacity(1.0);
            mWtInfoView.Caption.TranslationX = 0.0;
            var offset = WatchOffset();
            CardNavigation.WatchView.TranslationY = offset.Y;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // Clocks and watch cities are restored only for a connected watch; otherwise the
            // updater stays stopped.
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
            mMaskView.TranslationY = 0.0;

            // Clearing the name means a later abort callback for the same animation no longer
            // matches and cannot revert a second time.
            mSwapFinishAnimName = null;

            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }
        #endregion

        /// <summary>
        /// The watch's rest translation for this card is the difference between the watch bounds of
        /// card items 1 and 2. At least three card items are needed, and callers use only the Y
        /// part.
        /// </summary>
        Point WatchOffset()
        {
            var firstBounds = CardNavigation.CardItems[1].WatchBounds;
            var secondBounds = CardNavigation.CardItems[2].WatchBounds;
            return new Point(secondBounds.X - firstBounds.X, secondBounds.Y - firstBounds.Y);
        }
    }
}
