/*
 * Runs a card that shows a home-time city and a world-time city side by side under a shared watch
 * view, and lets the user preview swapping the two and send the swap to a connected watch. A swap
 * runs in order: the swap button starts a 6.5 s preview animation, Send writes the swap to the
 * watch behind a loading overlay, and the write response runs either the finish or the cancel
 * animation. Cancel, Back, an aborted animation or leaving the card put the views back as they
 * were before the swap. The three view lists double as the swap-in-progress flag, and the two
 * saved cities hold the pre-swap pair until the swap ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Card item whose elements are laid out in absolute rectangles by LayoutContents and animated
    /// against the shared watch view owned by the card navigation.
    /// </summary>
    class HomeWorldtimeCardQXGY8 : CardItem
    {
        private const string TAG = "HomeWorldtimeCardQXGY8";
        // ----- Member variables -----
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// The two info views are both laid out over the full two-panel area; the background images
        /// and the button mark which half each one owns.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXGY8 mWtInfoView;
        private DordarioImage mWtInfoViewBg;
        private HomeWorldtimeCityInfoViewQXGY8 mHtInfoView;
        private DordarioImage mHtInfoViewBg;
        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;
        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        /// <summary>
        /// Full-screen mask that starts below the screen and is slid up over it while a swap is
        /// previewed.
        /// </summary>
        private Image mMaskView;
        /// <summary>
        /// Hidden image that holds a screenshot during the cancel animation; its Source is cleared
        /// again when the animation ends or the views are reverted.
        /// </summary>
        private DordarioImage mCancelView;
        /// <summary>
        /// Non-null only while a swap write to the watch is pending; the response handler and
        /// OnDisappearingStarted both hide it and set it back to null.
        /// </summary>
        private LoadingOverlay mOverlay;
        /// <summary>
        /// Cities read from the watch when the swap preview starts; null outside a swap. The finish
        /// animation shows them crossed over, and the revert shows them in their original places.
        /// </summary>
        private City mWtCityForSwap;
        private City mHtCityForSwap;
        /// <summary>
        /// Names returned by StartAnimation, kept so OnAnimationAborted can tell whether the
        /// aborted animation belongs to the swap; each is cleared when its animation completes.
        /// </summary>
        private string mSwapAnimName;
        private string mSwapFinishAnimName;
        private CardNavigationControl mCardNavigation;
        /// <summary>
        /// Views hidden, shown and moved by the swap preview. mFadedInViews being non-empty is what
        /// IsInSwapCity tests, so every path that ends a swap must clear these lists.
        /// </summary>
        private List<View> mFadedOutViews = new List<View>();
        private List<View> mFadedInViews = new List<View>();
        private List<View> mTranslatedViews = new List<View>();

        // ----- Properties -----
        private bool IsInSwapCity { get { return mFadedInViews.Count > 0; } }
        /// <summary>
        /// The icon is 32 by 12 but the tap target is 44 by 44; the padding in InitContent makes up
        /// the difference.
        /// </summary>
        public static readonly double SWAP_BUTTON_ICON_WIDTH = 32;
        public static readonly double SWAP_BUTTON_ICON_HEIGHT = 12;
        public static readonly double SWAP_BUTTON_SIZE = 44;
        private static readonly double SEND_BUTTON_TEXT_SIZE = 14;
        private static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        /// <summary>
        /// Cancel button height, also used in LayoutContents to place the button so its text lines
        /// up with a fixed top offset.
        /// </summary>
        private static readonly double CANCEL_BUTTON_HEIGHT = 65;

        /// <summary>
        /// InitContent runs in the constructor before this property is assigned, so the info views
        /// are created with a null navigation and only receive the real one through this setter.
        /// The setter relies on both info views already existing.
        /// </summary>
        public override CardNavigationControl CardNavigation {
            set {
                mCardNavigation = value;
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
            get { return mCardNavigation; }
        }

        /// <summary>
        /// Null when there is no provider. Most handlers test the result with "is ConnectingWatch",
        /// which is false for null, so a missing watch behaves like an unconnected one.
        /// </summary>
        public IWatch Watch { get { return mWatchProvider?.GetWatch(); } }

        /// <summary>
        /// The three durations are in milliseconds and serve as denominators when the transition
        /// animations turn millisecond times into fractions of the whole run.
        /// </summary>
        public HomeWorldtimeCardQXGY8(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;

            TabTitle = "cmn_st_navi_wt";
            TabTitleOffImage = "cmn_st_navi_wt_off";
            TabTitleWidth = 63d;
            TabTitleHeight = 12d;

            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            InitContent();
        }

        /// <summary>
        /// Order of Elements.Add sets the drawing order: the mask first behind the watch, then
        /// backgrounds, info views, buttons and label, with the cancel screenshot view last so it
        /// covers everything when shown.
        /// </summary>
        private void InitContent()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            // InputTransparent lets touches pass through the mask to the buttons below it while it
            // covers the screen.
            mMaskView = new Image() { Source = "qx_sa8_basicbg", Aspect = Aspect.Fill, InputTransparent = true };
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            mWtInfoViewBg = new DordarioImage() { Source = "cmn_st_timebase_worldtime" };
            Elements.Add(new CardItemElement() { View = mWtInfoViewBg });

            // The home-time background and info view ignore input, so taps over their area reach
            // nothing, unlike the world-time half, which has mWorldtimeButton on top of it.
            mHtInfoViewBg = new DordarioImage() { Source = "cmn_st_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement() { View = mHtInfoViewBg });

            mHtInfoView = new HomeWorldtimeCityInfoViewQXGY8(mCardNavigation, true);
            mHtInfoView.InputTransparent = true;
            Elements.Add(new CardItemElement() { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXGY8(mCardNavigation, false);
            Elements.Add(new CardItemElement() { View = mWtInfoView });

            mWorldtimeButton = new DordarioButton() {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement() { View = mWorldtimeButton });

            mSendButton = new DordarioButton() {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = "cmn_button_icon_send_watch_analog",
                Text = Resx.AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSendButton });

            mCancelButton = new DordarioButton() {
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
            Elements.Add(new CardItemElement() { View = mCancelButton });

            mMessageLabel = new DordarioLabel() {
                AutomationId = "ATLabel_Guide",
                Text = Resx.AppResources.switch_between_main_time_and_world_time,
                TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize = 12d,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            // Padding centres the icon in a SWAP_BUTTON_SIZE square: (44 - 32) / 2 = 6 to each
            // side horizontally and (44 - 12) / 2 = 16 above and below.
            mSwapButton = new DordarioImageButton() {
                AutomationId = "ATButton_Swap",
                Source = "cmn_st_button_exchange_time",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2, (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement() { View = mSwapButton });

            // Starts invisible and transparent; only the cancel animation shows it.
            mCancelView = new DordarioImage() { Opacity = 0, IsVisible = false };
            Elements.Add(new CardItemElement() { View = mCancelView });

        }

        /// <summary>
        /// Places every element in absolute coordinates for a card of the given size; the swap
        /// animations later move views only by translation, so these bounds are the rest positions
        /// they return to.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // Extra status bar height beyond 20 points, so the watch moves down only by whatever
            // the status bar exceeds 20.
            double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // Watch centred horizontally, with its centre 200 points down plus that extra status
            // bar height.
            WatchBounds = new Rectangle(
                (parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                200 + statusBarHeight - CardNavigation.WATCH_HEIGHT / 2,
                CardNavigation.WATCH_WIDTH,
                CardNavigation.WATCH_HEIGHT);

            // The info row sits 62 points above the bottom edge. Two panels of INFO_AREA_WIDTH
            // with an 8-point gap are centred on the screen: for example a 375 wide card and a
            // width of 150 give bgRectX = 187.5 - 4 - 150 = 33.5 and a combined width of 308.
            double bgRectY = parentHeight - 62 - HomeWorldtimeCityInfoViewQXGY8.HEIGHT;
            double horizontalCenter = parentWidth / 2;
            double bgRectWidth = HomeWorldtimeCityInfoViewQXGY8.INFO_AREA_WIDTH;
            double bgRectHeight = HomeWorldtimeCityInfoViewQXGY8.HEIGHT;

            double bgRectX = horizontalCenter - 4 - bgRectWidth;
            Rectangle wtInfoViewBounds = new Rectangle(bgRectX, bgRectY, bgRectWidth * 2 + 8, bgRectHeight);
            // Both info views span both panels, which lets their labels slide across by
            // bgRectWidth + 8 in the swap animation without leaving their own bounds.
            FindElement(mWtInfoView).Bounds = wtInfoViewBounds;
            Rectangle bgRect = new Rectangle(bgRectX, bgRectY, bgRectWidth, bgRectHeight);
            FindElement(mWtInfoViewBg).Bounds = bgRect;
            // The world-time button covers only the left panel, so a tap opens the world-time page
            // only from that half.
            FindElement(mWorldtimeButton).Bounds = bgRect;

            // Swap button centred in the 8-point gap between the panels and vertically in the row.
            Rectangle swapButtonRect = new Rectangle(
                (parentWidth - SWAP_BUTTON_SIZE) / 2,
                bgRectY + (HomeWorldtimeCityInfoViewQXGY8.HEIGHT - SWAP_BUTTON_SIZE) / 2,
                SWAP_BUTTON_SIZE, SWAP_BUTTON_SIZE);
            FindElement(mSwapButton).Bounds = swapButtonRect;

            FindElement(mHtInfoView).Bounds = wtInfoViewBounds;
            // Home-time background is the left rectangle moved one panel width plus the gap to the
            // right.
            FindElement(mHtInfoViewBg).Bounds = bgRect.Offset(bgRectWidth + 8, 0);
            mHtInfoView.LayoutContents(wtInfoViewBounds.Width);
            mWtInfoView.LayoutContents(wtInfoViewBounds.Width);

            // The send button is placed just below the bottom edge, out of view; the swap
            // animation slides it up by its own height.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            // With a height of 65 and text size 13 this is 39 - 26 - 13 = 0 plus the status bar
            // height, so the button's top matches the status bar bottom.
            double cancelButtonTop = 39 - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2 - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15, cancelButtonTop, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            double messageLabelTop = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                // HomePage が下に移動されるために、下に詰める。
                messageLabelTop -= 30;
            }

            FindElement(mMessageLabel).Bounds = new Rectangle(15, messageLabelTop, parentWidth - 30, AbsoluteLayout.AutoSize);
            // The mask also starts below the screen; ExecuteSwapHtWtAnimation sets TranslationY to
            // minus its height to bring it to the top.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);

            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Resets the card to its resting look each time it starts appearing, including undoing a
        /// swap that was left half done.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            var cardNavigationQXGY8 = CardNavigation as CardNavigationControlQXGY8;
            if (cardNavigationQXGY8 != null)
            {
                cardNavigationQXGY8.IsVisibleNavigationBarBackground = false;
            }

            // A swap can still be in progress here if the user left for another page and came
            // back, so its views are put back before the cities are reloaded.
            if (IsInSwapCity)
            {
                // ［都市切替］から戻ってきたとき
                RevertViewsAfterSwapAnimation();
            }

            RefreshCityInfo();

            // Only opacity is reset here; OnAppearingFinished sets the same views to invisible.
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;

            if (isPageTransition)
            {
                // ページ遷移から表示されたときのみ、アニメーションの先頭のフレームを表示する。
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            // The battery level is adjusted only for watches that are not connected; a connected
            // watch is left as it is.
            IWatch watch = mWatchProvider.GetWatch();
            if (!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.BatteryNormal);
            }
        }

        /// <summary>
        /// Runs after the appearing animation; the swap button is made visible only while a
        /// connected watch is present.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.OnAppearingFinished()");

            base.OnAppearingFinished();

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            bool hasConnectingWatch = Watch is ConnectingWatch;
            mSwapButton.IsVisible = hasConnectingWatch;
        }

        /// <summary>
        /// Detaches from the watch and removes any pending overlay before the card goes away. Once
        /// mOverlay is null, a late write response still unsubscribes and reports analytics but
        /// starts no animation.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);

            if (Watch is ConnectingWatch connectingWatch)
            {
                connectingWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        /// <summary>
        /// A swap left in progress when the card has finished disappearing is reverted at once, so
        /// the next appearance starts from rest.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            if (IsInSwapCity)
            {
                // ［都市切替］中に HOME リボンタブがタップされたとき
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Returns true when the press was consumed by cancelling a swap; otherwise the base class
        /// decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool ret = false;

            // Only the current card may treat Back as a cancel, so a swap state on a card that is
            // not shown leaves Back to the base class.
            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                // ［都市切替］中に Back ボタンが押された場合はキャンセルとして処理する。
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
        /// Queues the page transition animations. Begin and end are fractions of the page animation
        /// duration, so times are written as milliseconds over that duration.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.TransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            IWatch watch = mWatchProvider.GetWatch();
            // Captured once here and used inside the lambdas, so the animations keep the
            // connection state the card had when they were set up.
            var isConnected = watch is ConnectingWatch;

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;

                // Runs from 0 to 300 / 1200 = 0.25 of the show animation, fading the watch into
                // its world-time top mode.
                var anim1 = new CardAnimation(
                    0.0,                          // begin
                    300.0 / PageShowAnimDuration, // end
                    percent =>                    // onUpdated
                    {
                        mCardNavigation.WatchView.FadeDordarioMenuMode(
                            WatchView.WatchMode.DordarioMenu_WorldTimeTop, percent);
                    },
                    0.0,                          // from
                    1.0,                          // to
                    Easing.Linear);               // easing

                AddPageCardAnimation(anim1);

                // Runs from 900 / 1200 = 0.75 to 1.0, fading the city info in. When unconnected
                // only the two info views fade, up to half opacity, and the backgrounds and swap
                // button stay hidden.
                var anim2 = new CardAnimation(
                    900.0 / PageShowAnimDuration, // begin
                    1.0,                          // end
                    percent =>                    // onUpdated
                    {
                        // 時計情報表示
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = percent;
                            mHtInfoView.Opacity = percent;
                            mWtInfoViewBg.Opacity = percent;
                            mHtInfoViewBg.Opacity = percent;
                            mSwapButton.Opacity = percent;
                        }
                        else
                        {
                            // 時計情報表示は未接続時は50%にして表示する
                            mWtInfoView.Opacity = percent * 0.5;
                            mHtInfoView.Opacity = percent * 0.5;
                        }
                    },
                    0.0,                          // from
                    1.0,                          // to
                    null,                         // easing
                    originAction: () =>              // onStarted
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
                            mWtInfoView.Opacity = 0;
                            mHtInfoView.Opacity = 0;
                        }
                    },
                    finishAction: () =>             // onFinished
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
                            mWtInfoView.Opacity = 0.5;
                            mHtInfoView.Opacity = 0.5;
                        }
                    }
                );

                AddPageCardAnimation(anim2);
            }
            else
            {
                // With a hide duration of 300 this runs over the whole hide animation, 300 / 300 =
                // 1.0, fading from 1 to 0, or from 0.5 to 0 for the info views when unconnected.
                var anim1 = new CardAnimation(
                    0.0,                    // begin
                    300.0 / PageHideAnimDuration, // end
                    percent =>              // onUpdated
                    {
                        // 時計情報非表示
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = percent;
                            mHtInfoView.Opacity = percent;
                            mWtInfoViewBg.Opacity = percent;
                            mHtInfoViewBg.Opacity = percent;
                            mSwapButton.Opacity = percent;
                        }
                        else
                        {
                            // 時計情報は未接続時は50%にして消す
                            mWtInfoView.Opacity = percent * 0.5;
                            mHtInfoView.Opacity = percent * 0.5;
                        }
                    },
                    1.0,                    // from
                    0.0                     // to
                );

                AddPageCardAnimation(anim1);
            }
        }

        /// <summary>
        /// Sets the end state of the show transition outright, reading the connection state again
        /// rather than reusing the value captured in InitTransitionAnimations.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;

                IWatch watch = mWatchProvider.GetWatch();
                var isConnected = watch is ConnectingWatch;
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
                }

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                // HW-1776 Prevent mCancelView()非表示
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Loads the two cities from the watch into the info views and re-registers their clocks.
        /// If the clock updater was running it is stopped first and restarted after, and left
        /// stopped if it was not running.
        /// </summary>
        private void RefreshCityInfo()
        {
            City firstCity = null;
            City secondCity = null;

            bool isConnected = false;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch connectingWatch)
                {
                    isConnected = true;
                    firstCity = connectingWatch.HTCity;
                    secondCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch registeredWatch)
                {
                    firstCity = registeredWatch.HTCity;
                    secondCity = registeredWatch.WTCity;
                }
            }

            bool isUpdated = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // If either city is missing, such as with no watch, both views fall back to the two
            // fixed city IDs so the card always shows a pair.
            if (firstCity != null && secondCity != null)
            {
                mHtInfoView.SetCity(firstCity);
                mWtInfoView.SetCity(secondCity);
                CardNavigation.RegisterClock(mHtInfoView, firstCity);
                CardNavigation.RegisterClock(mWtInfoView, secondCity);
            }
            else
            {
                City city1 = CityData.Instance.GetCity(281);
                City city2 = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(city1);
                mWtInfoView.SetCity(city2);
                CardNavigation.RegisterClock(mHtInfoView, city1);
                CardNavigation.RegisterClock(mWtInfoView, city2);
            }

            // When unconnected the backgrounds and swap button are hidden and the world-time
            // button is both hidden and made input transparent, so the left panel does not react
            // to taps.
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);
            mSwapButton.Opacity = isConnected ? 1.0 : 0.0;
            mWorldtimeButton.IsVisible = isConnected;
            mWorldtimeButton.InputTransparent = !isConnected;
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isUpdated)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// Reports the start of world-time setting on every tap, but opens the world-time page only
        /// for a connected watch and not during a swap.
        /// </summary>
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City firstCity = null;
            City secondCity = null;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch connectingWatch)
                {
                    firstCity = connectingWatch.HTCity;
                    secondCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch registeredWatch)
                {
                    firstCity = registeredWatch.HTCity;
                    secondCity = registeredWatch.WTCity;
                }
            }

            var aAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // A city name is passed as null when that city was not found, for example with no
            // watch or a watch of another type.
            aAnalytics.ActionStartWorldTimeSetting(firstCity?.CityName, secondCity?.CityName);

            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var worldtimePage = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(worldtimePage);
            }
        }

        /// <summary>
        /// Starts the swap preview for a connected watch; an unconnected watch is only reported to
        /// analytics.
        /// </summary>
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City firstCity = null;
            City secondCity = null;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch connectingWatch)
                {
                    firstCity = connectingWatch.HTCity;
                    secondCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch registeredWatch)
                {
                    firstCity = registeredWatch.HTCity;
                    secondCity = registeredWatch.WTCity;
                }
            }

            var aAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // Same handling of missing cities as in the world-time handler.
            aAnalytics.ActionStartWorldTimeSwitching(firstCity?.CityName, secondCity?.CityName);

            if (mWatchProvider.GetWatch() is ConnectingWatch connectingWatch1)
            {
                // The watch can refuse swapping; the user is told and no animation starts.
                if (!connectingWatch1.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
                    return;
                }

                // Guards against a second preview starting while one is already in progress.
                if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Sends the swap to the watch. The overlay is shown and the handler attached before the
        /// write so the response cannot arrive unobserved; the handler and OnDisappearingStarted
        /// detach it.
        /// </summary>
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            if (Watch is ConnectingWatch connectingWatch)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                connectingWatch.OnWriteResponse += Watch_OnWriteResponse;
                connectingWatch.WriteSwapHTWTCity();

                var aAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                aAnalytics.ActionStartBLECommunication(connectingWatch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        /// <summary>
        /// Responses to other write targets are ignored; only the swap write ends the pending
        /// state.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var connectingWatch = Watch as ConnectingWatch;
                if (connectingWatch != null)
                {
                    // Detaching here makes the handler run once per send.
                    connectingWatch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    bool hasSucceed = (e.Result == WatchConstants.GattResult.Success);
                    // The overlay finishes its hide animation before the card animates back.
                    // Success is passed to the overlay as a flag; a failure cancels the preview.
                    mOverlay.RequestHide(() => {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;
                        // 都市入れ替え表示を通常表示に戻す（アニメーション付き）
                        if (hasSucceed)
                        {
                            ExecuteSwapHtWtFinishAnimation();
                        }
                        else
                        {
                            ExecuteSwapHtWtCancelAnimation();
                        }
                    }, hasSucceed);
                }

                var aAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;

                // On success the analytics get the cities the watch reports after the write.
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    var newWorldTime = new System.Collections.Generic.Dictionary<string, string>();
                    newWorldTime.Add("after_ht_city", connectingWatch.HTCity.CityName);
                    newWorldTime.Add("after_wt_city", connectingWatch.WTCity.CityName);
                    aAnalytics.ActionSuccessBLECommunication(null, "event118");
                    aAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.NewWorldTime, newWorldTime);
                }
                else
                {
                    aAnalytics.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Shared by the Cancel button and the Back button handler, which passes null arguments;
        /// nothing happens outside a swap.
        /// </summary>
        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// If the swap preview or the finish animation is cut off, their completion callbacks never
        /// clear state, so the views are reverted here instead.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Turns the preview into the final state after a successful write. The moved labels are
        /// put back at translation 0 but given the crossed cities, so the same text stays in the
        /// same place, and the rest of the screen fades back over 700 ms.
        /// </summary>
        private void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.ExecuteSwapHtWtFinishAnimation()");

            // If another card became current while the write was pending, the views are reset at
            // once with no animation.
            if (CardNavigation.CurrentCard != this)
            {
                // 送信中に Home リボンタブが表示されたときは、即座に戻すだけとする。
                RevertViewsAfterSwapAnimation();
                return;
            }

            // Input stays off until the completion callback turns it back on.
            CardNavigation.Owner.IsUserInteractionEnable = false;

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The world-time view now shows the saved home city and the home-time view the saved
            // world city.
            mWtInfoView.SetCity(mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            Animation anim = new Animation();
            uint duration = 700; // ms

            // Every part runs over 700 / 700 = 1.0, the whole animation; the send button slides
            // back down to its rest position.
            anim.Add(0.0, (float)(700.0 / duration),
                new Animation(v => mSendButton.TranslationY = v,
                    mSendButton.TranslationY, 0, Easing.CubicOut, null));

            anim.Add(0.0, (float)(700.0 / duration),
                new Animation(v => {
                    foreach (View view in mFadedOutViews)
                    {
                        // Views are only raised, never lowered, so a view left partly visible by
                        // the preview, such as the watch body at 0.5, brightens from where it is
                        // instead of first dropping to 0.
                        view.Opacity = (v > view.Opacity) ? v : view.Opacity;
                    }
                    CardNavigation.Owner.NavigationBar.Opacity = v;
                    foreach (View view in mFadedInViews)
                    {
                        view.Opacity = 1.0 - v;
                    }
                    CardNavigation.ChangeTabOpacity(v);
                }, 0.0, 1.0));

            anim.Add(0.0, (float)(700.0 / duration),
                new Animation(v => {
                    mWtInfoView.Caption.TranslationX = v;
                }, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut, null));

            // Watch は Y 座標のみ移動させて元の位置に戻す
            var wtOffset = WatchOffset();
            // The watch returns to the offset it rests at on this card, given by WatchOffset.
            anim.Add(0.0, (float)(700.0 / duration),
                new Animation(v => CardNavigation.WatchView.TranslationY = v,
                    CardNavigation.WatchView.TranslationY,
                    wtOffset.Y, Easing.CubicOut, null));

            // On completion the swap lists and saved cities are cleared, which ends IsInSwapCity,
            // and the watch view and clocks are set to the cities the watch now reports.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null,
                () => {
                    mSwapFinishAnimName = null;
                    mFadedInViews.Clear();
                    mFadedOutViews.Clear();
                    mTranslatedViews.Clear();

                    if (mWatchProvider.GetWatch() is ConnectingWatch connectingWatch)
                    {
                        CardNavigation.WatchView.AdjustHomeCity(connectingWatch.HTCity);
                        CardNavigation.WatchView.AdjustWorldCity(connectingWatch.WTCity);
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
                    // The owner is cast as HomePageQXGY8 and updated so the page reflects the new
                    // city pair.
                    var homePage = CardNavigation.Owner as HomePageQXGY8;
                    homePage.UpdateData();

                    CardNavigation.StartWatchMoveAnimationTimer();
                }, 30);
        }

        /// <summary>
        /// Puts the views back to the original cities when a swap is cancelled or the write fails.
        /// It waits for a screenshot off the main thread, then resets the views under the
        /// screenshot on the main thread and fades the screenshot out.
        /// </summary>
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.ExecuteSwapHtWtCancelAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                // 送信中に Home リボンタブが非表示になったときは、即座に戻すだけとする。
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // A screenshot is faded out over the reset view to hide the instant jump back. A null
            // path means no animation; the views are reset at once and input is enabled again.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            // Exceptions from the capture are swallowed here; the task status checked on the main
            // thread decides between the animated and the instant reset.
            Task.Run(async () => {
                var sw = new Stopwatch();
                sw.Start();

                try
                {
                    await task;
                }
                catch (Exception)
                {
                }

                Device.BeginInvokeOnMainThread(() => {
                    // Only a capture that ran to completion gives a path; a faulted or cancelled
                    // capture gives null.
                    var filePath = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    if (filePath != null)
                    {
                        sw.Stop();
                        // Time spent on the capture comes off the animation, capped at 700 ms: a
                        // capture of 250 ms gives 1000 + 700 - 250 = 1450 ms, and one of 900 ms is
                        // counted as 700, giving 1000 ms.
                        uint elapsed = (uint)Math.Min(sw.ElapsedMilliseconds, 700); // ms
                        uint duration = (uint)(1000 + 700 - elapsed); // ms

                        var homePage = CardNavigation.Owner as HomePage;
                        var anim = new Animation();
                        mCancelView.Opacity = 1;
                        mCancelView.Source = filePath;
                        mCancelView.IsVisible = true;

                        // The reset must happen once, on the first update after the screenshot is
                        // shown; the flag is cleared before the connection test, so with no
                        // connected watch nothing is reset by this part.
                        var first = true;
                        AnimUtils.AddAnimation(anim, v => {
                            if (first)
                            {
                                first = false;

                                if (!(mWatchProvider.GetWatch() is ConnectingWatch connectingWatch))
                                {
                                    return;
                                }

                                // 文字の位置を移動させる
                                mWtInfoView.CityNameLabel.TranslationX = 0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0;
                                mWtInfoView.ClockView.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0;
                                mHtInfoView.ClockView.TranslationX = 0;
                                mSendButton.TranslationY = 0;

                                foreach (View view in mFadedOutViews)
                                {
                                    // The navigation bar and title image are left out here because
                                    // the second part of the animation sets their opacity itself.
                                    if (view != CardNavigation.Owner.NavigationBar && view != homePage.TitleImage)
                                    {
                                        view.Opacity = 1.0;
                                    }
                                }

                                foreach (View view in mFadedInViews)
                                {
                                    view.Opacity = 0.0;
                                }
                                CardNavigation.ChangeTabOpacity(1.0);
                                mWtInfoView.Caption.TranslationX = 0;
                                var wtOffset = WatchOffset();
                                // Watch returned straight to its resting offset for this card,
                                // hidden under the screenshot.
                                CardNavigation.WatchView.TranslationY = wtOffset.Y;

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
                                mMessageLabel.IsVisible = false;
                                mMaskView.TranslationY = 0;
                            }
                        }, duration, 200, 100, 0, 1, Easing.Linear);

                        // The start of 1000 - elapsed and length of 700 add up to duration, for
                        // example 750 + 700 = 1450, so this fade ends with the whole animation.
                        AnimUtils.AddAnimation(anim, v => {
                            // Navigation Bar Opacity
                            CardNavigation.Owner.NavigationBar.Opacity = 1.0 - v;

                            homePage.TitleImage.Opacity = 1.0 - v;

                            // Cancel Image Opacity
                            mCancelView.Opacity = v;
                        }, duration, 1000 - elapsed, 700, 1, 0, Easing.Linear);

                        // On completion the screenshot is dropped and hidden, input is turned back
                        // on and card swiping and the watch move timer resume.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null, () => {
                            mSwapFinishAnimName = null;
                            mCancelView.Source = null;
                            CardNavigation.Owner.IsUserInteractionEnable = true;
                            mCancelView.IsVisible = false;

                            // 地球儀のアニメーション再開
                            CardNavigation.IsFlickEnable = true;
                            CardNavigation.StartWatchMoveAnimationTimer();

                        }, 20);
                    }
                    else
                    {
                        // No screenshot: the views are reset at once and input is enabled again.
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                });
            });
        }

        /// <summary>
        /// Plays the 6.5 s swap preview. Its precondition is a connected watch, since the cities
        /// are read from it without a null check, and its caller only calls it for a connected
        /// watch. Each part is placed by start and end milliseconds divided by the total duration;
        /// for example 200 / 6500 to 800 / 6500 runs from 200 ms to 800 ms.
        /// </summary>
        private void ExecuteSwapHtWtAnimation()
        {
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.ExecuteSwapHtWtAnimation()");

            var watchView = (WatchViewQXGY8)CardNavigation.WatchView;

            // 地球儀のアニメーション停止
            CardNavigation.StopWatchMoveAnimationTimer();

            CardNavigation.Owner.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;

            // Moves the mask from its laid-out place below the screen up to the top edge.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            // These lists record every view the preview touches, so the finish, cancel and revert
            // paths can restore exactly those views; filling mFadedInViews also makes IsInSwapCity
            // true from here on.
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

            uint duration = 6500; // ms

            Animation anim = new Animation();

            var conectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            // Saved before any animation runs; the finish and revert paths read these two fields
            // after the watch may have changed.
            mWtCityForSwap = conectingWatch.WTCity.Clone;
            mHtCityForSwap = conectingWatch.HTCity.Clone;

            // task *11
            anim.Add((float)(200.0 / duration), (float)(800.0 / duration),
                new Animation(v => {
                    CardNavigation.Owner.NavigationBar.Opacity = v;
                    homePage.TitleImage.Opacity = v;
                    mSwapButton.Opacity = v;
                    mHtInfoViewBg.Opacity = v;
                    mWtInfoViewBg.Opacity = v;
                    mHtInfoView.BackgroundView.Opacity = v;
                    mWtInfoView.BackgroundView.Opacity = v;
                    mMaskView.Opacity = 1.0 - v;
                    CardNavigation.LeftBorder.Opacity = v;
                    CardNavigation.RightBorder.Opacity = v;
                    CardNavigation.CenterBorder.Opacity = v;
                    CardNavigation.TabLeftEdge.Opacity = v;
                    CardNavigation.TabRightEdge.Opacity = v;
                    CardNavigation.ChangeTabOpacity(v);
                }, 1.0, 0.0));

            // task *13 / *15
            anim.Add((float)(200.0 / duration), (float)(800.0 / duration),
                new Animation(v => watchView.BodyImage.Opacity = v, 1.0, 0.5));

            // task *136
            var wtOffset = WatchOffset();
            // Target translation puts the watch centre at 42% of the card navigation height,
            // measured from the watch's laid-out Y; for a height of 800 the centre lands at 336.
            double watchFinalY = CardNavigation.Height * 0.42f - CardNavigation.WATCH_HEIGHT / 2;
            anim.Add((float)(500.0 / duration), (float)(1500.0 / duration),
                new Animation(v => watchView.TranslationY = v,
                    wtOffset.Y, watchFinalY - watchView.Y, Easing.CubicOut));

            // task *37
            double bgRectWidth = HomeWorldtimeCityInfoViewQXGY8.INFO_AREA_WIDTH;
            // Target X centres the caption within one panel width, and the animation moves it
            // there by translating from its current X.
            double finalX = (bgRectWidth - mWtInfoView.Caption.Width) / 2;
            double cardsButtonOffset = finalX - mWtInfoView.Caption.X;
            anim.Add((float)(500.0 / duration), (float)(1500.0 / duration),
                new Animation(v => mWtInfoView.Caption.TranslationX = v, 0, cardsButtonOffset, Easing.CubicOut));

            // task *39
            anim.Add((float)(500.0 / duration), (float)(1500.0 / duration),
                new Animation(v => {
                    mCancelButton.Opacity = v;
                    mMessageLabel.Opacity = v;
                    mWtInfoView.DisclosureIcon.Opacity = 1.0 - v;
                }, 0.0, 1.0));

            // One panel width plus the gap, the distance between the two panels, so each moved
            // label ends up over the other panel.
            var move = bgRectWidth + 8;

            // task *222
            anim.Add((float)(1800.0 / duration), (float)(2500.0 / duration),
                new Animation(v => {
                    mWtInfoView.CityNameLabel.TranslationX = v;
                    mHtInfoView.CityNameLabel.TranslationX = -v;
                }, 0, move, Easing.CubicOut));

            anim.Add((float)(1800.0 / duration), (float)(2500.0 / duration),
                new Animation(v => {
                    // The two label colours trade places: at v = 0 the first red is 0xed and the
                    // second 0x1a, and at v = 1 the first is 0xed - 0xd3 = 0x1a and the second
                    // 0x1a + 0xd3 = 0xed; green and blue follow the same pattern, each channel
                    // capped at 255.
                    int r1 = Math.Min(255, 0xed + (int)(-0xd3 * v));
                    int g1 = Math.Min(255, 0x2a + (int)(-0x10 * v));
                    int b1 = Math.Min(255, 0x1d + (int)(-0x03 * v));
                    int r0 = Math.Min(255, 0x1a + (int)(0xd3 * v));
                    int g0 = Math.Min(255, 0x1a + (int)(0x10 * v));
                    int b0 = Math.Min(255, 0x1a + (int)(0x03 * v));
                    mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r1, g1, b1);
                    mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(r0, g0, b0);
                }, 0, 1, Easing.CubicOut));

            // task *219
            anim.Add((float)(2000.0 / duration), (float)(2700.0 / duration),
                new Animation(v => {
                    mWtInfoView.DateView.TranslationX = v;
                    mWtInfoView.ClockView.TranslationX = v;
                    mHtInfoView.DateView.TranslationX = -v;
                    mHtInfoView.ClockView.TranslationX = -v;
                }, 0, move, Easing.CubicOut));

            // Determine the duration of hand movement

            DateTime htDateTime = mHtCityForSwap.CityTimeInfo.DateTime;
            DateTime wtDateTime = mWtCityForSwap.CityTimeInfo.DateTime;
            // Time of day in seconds since midnight, for example 10:00:00 gives 36000.
            int htSeconds = htDateTime.Hour * 60 * 60 + htDateTime.Minute * 60 + htDateTime.Second;
            int wtSeconds = wtDateTime.Hour * 60 * 60 + wtDateTime.Minute * 60 + wtDateTime.Second;

            // Each hand set always turns forward to the other city's time, wrapping past midnight:
            // home 10:00 (36000) and world 01:00 (3600) give home -32400 + 86400 = 54000, fifteen
            // hours forward, and world 32400, nine hours forward. Equal times give 0 and no
            // movement.
            int htMovingSeconds = (wtSeconds - htSeconds);
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 86400; // 24 * 60 * 60;
            }
            int wtMovingSeconds = (htSeconds - wtSeconds);
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 86400; // 24 * 60 * 60;
            }

            // The hour hand type follows the watch face's 12 or 24 hour setting.
            HandType hourWT = watchView.Is24HourClock ? HandType.WT_Hour24 : HandType.WT_Hour12;
            HandType hourHT = watchView.Is24HourClock ? HandType.HT_Hour24 : HandType.HT_Hour12;

            // task *312
            anim.Add((float)(3500.0 / duration), (float)(4500.0 / duration),
                new Animation(v => {
                    // Position at fraction v of the way, wrapped into one day, then passed as
                    // minutes and as hours to the hands.
                    var wtSecond = (wtSeconds + wtMovingSeconds * v) % 86400;
                    watchView.AdjustHand(HandType.WT_Min, (wtSecond) / 60);
                    watchView.AdjustHand(hourWT, (wtSecond) / 3600);

                    var htSecond = (htSeconds + htMovingSeconds * v) % 86400;
                    watchView.AdjustHand(HandType.HT_Min, (htSecond) / 60);
                    watchView.AdjustHand(hourHT, (htSecond) / 3600);
                }, 0.0, 1.0, Easing.CubicInOut, () => {
                    // The finished callback sets the exact end positions and puts the saved cities
                    // on the watch crossed over: the world city shown becomes the saved home city
                    // and the home city the saved world city.
                    double wtSecond = (wtSeconds + wtMovingSeconds) % 86400;
                    watchView.AdjustHand(HandType.WT_Min, (wtSecond) / 60);
                    watchView.AdjustHand(hourWT, (wtSecond) / 3600);
                    watchView.AdjustWorldCity(mHtCityForSwap);

                    double htSecond = (htSeconds + htMovingSeconds) % 86400;
                    watchView.AdjustHand(HandType.HT_Min, (htSecond) / 60);
                    watchView.AdjustHand(hourHT, (htSecond) / 3600);
                    watchView.AdjustHomeCity(mWtCityForSwap);
                }));

            // The weekday fades out over the first third of a second of the hand movement and back
            // in over the last third.
            double crossingDurationMs = 1000.0 / 3; // 333.33333 ms (固定値)

            anim.Add(
                (float)(3500.0 / duration),
                (3500.0 + crossingDurationMs) / duration,
                new Animation(
                    v => watchView.FadeWeek(v),
                    1.0,
                    0.0,
                    null,
                    () => watchView.AdjustWeek((int)htDateTime.DayOfWeek)));

            anim.Add(
                (4500.0 - crossingDurationMs) / duration,
                (float)(4500.0 / duration),
                new Animation(
                    v => watchView.FadeWeek(v),
                    0.0,
                    1.0));

            // task *335
            anim.Add((float)(4800.0 / duration), (float)(5400.0 / duration),
                new Animation(v => {
                    // One smooth pulse: 0 at v = 0, 1 at v = 0.5 and 0 again at v = 1; the
                    // finished callback sets the flash back to 0.
                    var val = (1 - Math.Cos(2 * Math.PI * v)) / 2;
                    watchView.FlashHands(val);
                    watchView.FlashFace(val);
                }, 0, 1, null, () => {
                    watchView.FlashHands(0);
                    watchView.FlashFace(0);
                }));

            // task *340
            anim.Add((float)(5800.0 / duration), (float)(6500.0 / duration),
                new Animation(v => mSendButton.TranslationY = v,
                    0, -mSendButton.Height, Easing.CubicOut));

            // When the preview ends, input is turned back on but card swiping stays off, leaving
            // the user to choose Send or Cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null,
                () => {
                    mSwapAnimName = null;
                    CardNavigation.Owner.IsUserInteractionEnable = true;
                    CardNavigation.IsFlickEnable = false;
                }, 30);
        }

        // 都市を入れ替えアニメーションを中止したときに、
        // ビューをアニメ開始前の状態に戻す。
        private void RevertViewsAfterSwapAnimation()
        {
            // Also runs when no swap is in progress; the lists are then empty and the loops do
            // nothing.
            Log.Debug(TAG, "HomeWorldtimeCardQXGY8.RevertViewsAfterSwapAnimation()");

            // 文字の位置を移動させる
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The cities from before the swap are set back. If neither swap field is set, both
            // pass null.
            mWtInfoView.SetCity(mWtCityForSwap);
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXGY8.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mHtCityForSwap);

            // Each view the preview moved or faded is put back to its rest value.
            mSendButton.TranslationY = 0;

            foreach (View view in mFadedOutViews)
            {
                view.Opacity = 1;
            }
            CardNavigation.Owner.NavigationBar.Opacity = 1;
            foreach (View view in mFadedInViews)
            {
                view.Opacity = 0;
            }

            // The flash is turned off here in case the preview was stopped during the pulse,
            // before its finished callback ran.
            var watchView = CardNavigation.WatchView;
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity(1);
            mWtInfoView.Caption.TranslationX = 0;
            var wtOffset = WatchOffset();
            watchView.TranslationY = wtOffset.Y;

            // Clearing the lists ends IsInSwapCity.
            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // The watch view and clocks take the cities the watch reports now; without a connected
            // watch they are left as they are.
            if (mWatchProvider.GetWatch() is ConnectingWatch connectingWatch)
            {
                watchView.AdjustHomeCity(connectingWatch.HTCity);
                watchView.AdjustWorldCity(connectingWatch.WTCity);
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
            // Forgets any finish animation name so a later abort of it is not matched here.
            mSwapFinishAnimName = null;
            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            // Swiping and the watch move timer, stopped by the preview, are started again.
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }

        /// <summary>
        /// Offset from the watch position of card item 1 to that of card item 4, used as the watch
        /// view's resting TranslationY on this card. It reads CardItems by index, so it relies on
        /// the navigation holding at least five cards.
        /// </summary>
        private Point WatchOffset()
        {
            Rectangle b1 = CardNavigation.CardItems[1].WatchBounds;
            Rectangle b4 = CardNavigation.CardItems[4].WatchBounds;
            return new Point(b4.X - b1.X, b4.Y - b1.Y);
        }
    }
}
