/*
 * Shows the home and world city of the current watch side by side, each with a live clock, plus a
 * time-adjusted label and a swap button, and previews trading the two cities on the watch image. A
 * swap tap, after an optional confirmation, runs a 6500 ms timeline that centres the watch, slides
 * the city columns across and turns the hands, then leaves the card waiting for Send or Cancel.
 * Send writes the exchange to the connected watch, and its write response picks the finish
 * animation or the cancel animation. Cancel, Back, leaving the page or an aborted swap animation
 * put the views back in their pre-swap state instead. All these paths share the three view lists,
 * the two city snapshots, the saved watch translation and the running animation names, and each
 * one that ends a swap clears those lists.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Native = DORDARIO_Lib.Native;

namespace ObvaLix
{
    /// <summary>
    /// A card whose views are wrapped in CardItemElements, positioned by LayoutContents and shown
    /// or faded by the appearing, transition and swap handlers below.
    /// </summary>
    class HomeWorldtimeCardQXMZ1 : CardItem
    {
        /// <summary>
        /// Each read of Watch calls this provider again, so the card follows whichever watch it
        /// returns at that moment.
        /// </summary>
        IWatchProvider mWatchProvider;

        DordarioLabel mAdjustedLabel;
        /// <summary>
        /// Both info views are built from the same class; the home view is created with true and
        /// the world view with false.
        /// </summary>
        HomeWorldtimeCityInfoViewQXMZ1 mWtInfoView;
        DordarioImage mWtInfoViewBg;
        HomeWorldtimeCityInfoViewQXMZ1 mHtInfoView;
        DordarioImage mHtInfoViewBg;
        DordarioImageButton mSwapButton;
        DordarioButton mWorldtimeButton;
        DordarioButton mSendButton;
        DordarioButton mCancelButton;
        DordarioLabel mMessageLabel;
        /// <summary>
        /// Black, touch-transparent layer placed just below the card. A swap raises it by its own
        /// height to cover the card behind the watch, and the swap-ending paths lower it again.
        /// </summary>
        BoxView mMaskView;
        /// <summary>
        /// Full-card image that holds the screen capture while the cancel animation runs; it is
        /// hidden and has no source at other times.
        /// </summary>
        DordarioImage mCancelView;
        /// <summary>
        /// Non-null only while a swap write is pending. Watch_OnWriteResponse starts the finish or
        /// cancel animation only while it is set.
        /// </summary>
        LoadingOverlay mOverlay;

        /// <summary>
        /// Shared BLE manager; the constructor subscribes to its current-time event and DisposeItem
        /// removes that subscription.
        /// </summary>
        BLEManager mBLEManager = BLEManager.Instance;

        /// <summary>
        /// A fixed US culture keeps the month abbreviation and digits of the time-adjusted label
        /// the same on every device locale.
        /// </summary>
        static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// The card counts as mid-swap while any fade-in view is registered. The finish, cancel and
        /// revert paths clear that list.
        /// </summary>
        bool IsInSwapCity { get { return mFadedInViews.Count > 0; } }

        /// <summary>
        /// Clones of the world and home cities taken when a swap starts. The finish animation shows
        /// them crossed over, while the revert path puts each back on its own side.
        /// </summary>
        City mWtCityForSwap;
        City mHtCityForSwap;
        /// <summary>
        /// Names returned by StartAnimation for the running swap and finish or cancel animations.
        /// OnAnimationAborted matches against them, and each completion handler sets its name back
        /// to null.
        /// </summary>
        string mSwapAnimName;
        string mSwapFinishAnimName;
        /// <summary>
        /// Not an absolute position: it holds WatchOffset().Y, the offset between the watch
        /// positions of two cards, taken at swap start. Finish animates the watch back to it and
        /// cancel and revert set it directly.
        /// </summary>
        double mWatchTransYBeforeSwap;
        /// <summary>
        /// Views dimmed at swap start, restored to full opacity by revert and cancel.
        /// </summary>
        System.Collections.Generic.List<View> mFadedOutViews = new List<View>();
        /// <summary>
        /// Views shown only during a swap: mask, cancel button and message label.
        /// </summary>
        System.Collections.Generic.List<View> mFadedInViews = new List<View>();
        System.Collections.Generic.List<View> mTranslatedViews = new List<View>();
        /// <summary>
        /// Taken in UTC at construction; the initial label text converts it to local time, and demo
        /// mode shows it shifted by the home time-zone minutes.
        /// </summary>
        DateTime mDateCreated;

        CardNavigationControl mCardNavigation;
        /// <summary>
        /// Also hands the navigation to both info views. The setter dereferences both, so it must
        /// not run before InitContent has created them.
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
        /// Null when there is no provider or the provider has no watch; callers branch on
        /// ConnectingWatch and RegisteredWatch.
        /// </summary>
        internal IWatch Watch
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

        /// <summary>
        /// The animation durations set here are later used as divisors in InitTransitionAnimations.
        /// mDateCreated is set before InitContent because the initial label text reads it.
        /// </summary>
        public HomeWorldtimeCardQXMZ1(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;

            TabTitle = Resx.AppResources.world_time_big;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 500;
            PageHideAnimDuration = 0;

            mBLEManager.OnCurrentTimeStateUpdated += BLEManager_OnCurrentTimeStateUpdated;
            mDateCreated = DateTime.UtcNow;

            InitContent();
        }

        /// <summary>
        /// Removing the handler stops the shared BLE manager from calling back into a disposed
        /// card.
        /// </summary>
        protected override void DisposeItem()
        {
            mBLEManager.OnCurrentTimeStateUpdated -= BLEManager_OnCurrentTimeStateUpdated;
            base.DisposeItem();
        }

        /// <summary>
        /// Builds every view once and registers it in Elements; LayoutContents later looks each one
        /// up with FindElement to set its bounds.
        /// </summary>
        void InitContent()
        {
            var theme = App.Model.AppTheme();

            mMaskView = new BoxView
            {
                BackgroundColor = Color.Black,
                InputTransparent = true,
            };
            // Only the mask is marked as behind the watch, so the swap can darken the card while
            // the watch stays above it.
            Elements.Add(new CardItemElement { View = mMaskView, IsBehindWatch = true });

            // This text is replaced by RefreshTimeAdjusted on every appearing; the leading space
            // in the format separates the date from the resource text.
            mAdjustedLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_TimeAdjusted",
                DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
                TextColor = Color.FromHex("#CCCCCC"),
                FontSize = 11,
                Text = Resx.AppResources.time_adjusted + mDateCreated.ToLocalTime().ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US),
            };
            Elements.Add(new CardItemElement { View = mAdjustedLabel });

            mWtInfoViewBg = new DordarioImage
            {
                Source = "cmn_timebase_worldtime",
            };
            Elements.Add(new CardItemElement { View = mWtInfoViewBg });

            // The home background and home info view ignore touch; only the world side has a
            // button laid over it.
            mHtInfoViewBg = new DordarioImage
            {
                Source = "cmn_timebase_hometime",
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement { View = mHtInfoViewBg });

            // mCardNavigation is still unset here; the CardNavigation setter passes the real value
            // later.
            mHtInfoView = new HomeWorldtimeCityInfoViewQXMZ1(mCardNavigation, true)
            {
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement { View = mHtInfoView });

            mWtInfoView = new HomeWorldtimeCityInfoViewQXMZ1(mCardNavigation, false);
            Elements.Add(new CardItemElement { View = mWtInfoView });

            // Transparent button laid over the world background; a tap opens the world time page
            // when a watch is connected and no swap is running.
            mWorldtimeButton = new DordarioButton
            {
                AutomationId = "ATImage_Disclosure",
                BackgroundColor = Color.Transparent,
            };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement { View = mWorldtimeButton });

            // Hidden below the card until the swap timeline slides it up by its own height.
            mSendButton = new DordarioButton
            { //　WatchSetting2のボタンにする。
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(), //テーマの配色(文字色，背景色，リップル色)を変える
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH), //背景色設定
                FontSize = 14,                                      //フォントサイズ変更
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH), //文字の色
                Source = theme.GetImageString(AppTheme.IMAGE_SEND_WATCH_ANALOG), //文字の左横アイコン
                Text = Resx.AppResources.send_setting_to_watch, //テキスト文字
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement { View = mSendButton });

            // Transparent text button in the top-left corner under the status bar; it appears only
            // during a swap and triggers the cancel animation.
            mCancelButton = new DordarioButton
            {
                AutomationId = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text = Resx.AppResources.cancel,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 13,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest = 65,
                Spacing = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add(new CardItemElement { View = mCancelButton });

            // Guide text shown during a swap; it is input-transparent so it never blocks the
            // controls beneath.
            mMessageLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Guide",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Text = Resx.AppResources.the_main_hands_lower_dial_small_hands_are_switched,
                FontSize = 12,
                InputTransparent = true,
            };
            Elements.Add(new CardItemElement { View = mMessageLabel });

            // The padding enlarges the touch area: 24 + 2 × 10 = 44 wide and 14 + 2 × 15 = 44
            // high, which matches the 44 × 44 bounds LayoutContents gives it.
            mSwapButton = new DordarioImageButton
            {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = 24,
                HeightRequest = 14,
                Padding = new Thickness(10, 15),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement { View = mSwapButton });

            // Starts hidden and transparent; the cancel animation gives it the screen capture and
            // shows it.
            mCancelView = new DordarioImage
            {
                Opacity = 0,
                IsVisible = false,
            };
            Elements.Add(new CardItemElement { View = mCancelView });
        }

        /// <summary>
        /// Positions every element for the given card size. The city row is anchored to the bottom
        /// edge, the watch to the content area height, and the swap-only controls sit below or at
        /// the top of the card.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            var service = DependencyService.Get<IDependencyUtils>();

            var contentsHeight = App.Model.Navigation.ContentsArea.Height;
            Log.Debug("", "HomeWorldtimeCardQXMZ1.LayoutContents({0}, {1})", parentWidth, parentHeight);
            // The base layout runs first; the bounds set below are applied to elements after it.
            base.LayoutContents(parentWidth, parentHeight);

            // キーの位置
            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centred horizontally; for a 320 wide card and a 200 wide body, x is 60.
            var x = (parentWidth - watchWidth) / 2;
            // The watch is centred horizontally with its centre at 35% of the content area height.
            var y = contentsHeight * 0.35 - watchHeight / 2;
            WatchBounds = new Rectangle(x, y, watchWidth, watchHeight);

            // ボタンの位置
            var baseY = parentHeight - 62 - 165;

            // The label height is measured so the label's bottom lands 10 above the city row; the
            // 169 width only centres the label, and its bounds stay auto-sized.
            var adjustmentLabelHeight = service.GetHeight2(mAdjustedLabel, -1);
            var adjustmentLabelWidth = 169;
            var adjustmentLabelX = (parentWidth - adjustmentLabelWidth) / 2;
            var adjustmentLabelY = baseY - 10 - adjustmentLabelHeight;
            FindElement(mAdjustedLabel).Bounds = new Rectangle(adjustmentLabelX, adjustmentLabelY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            double halfWidth = parentWidth / 2;
            var cityInfoWidth = 148;
            var cityInfoHeight = 165;
            var cityInfoY = baseY;
            var cityInfoSpace = 4;

            // Example: a 320 wide card gives 160 - 4 - 148 = 8, so the info views span 8 to 312,
            // the world background sits at 8 to 156 and the home background at 164 to 312.
            var htInfoX = halfWidth - cityInfoSpace - cityInfoWidth;
            // Both info views span two columns plus the gaps. The backgrounds take one column
            // each, with the home background shifted one column plus both gaps to the right.
            Rectangle htInfoRect = new Rectangle(htInfoX, cityInfoY, 2 * cityInfoWidth + 2 * cityInfoSpace, cityInfoHeight);
            FindElement(mWtInfoView).Bounds = htInfoRect;

            Rectangle htInfoBackgroundRect = new Rectangle(htInfoX, cityInfoY, cityInfoWidth, cityInfoHeight);
            FindElement(mWtInfoViewBg).Bounds = htInfoBackgroundRect;

            // The world time button shares the world background bounds, so only the left column
            // reacts to taps.
            FindElement(mWorldtimeButton).Bounds = htInfoBackgroundRect;

            var swapWidth = 44;
            var swapX = (parentWidth - swapWidth) / 2;
            // Centred in the 8-wide gap between the columns: a 320 wide card gives swapX 138, so
            // the button spans 138 to 182 and covers the gap at 156 to 164.
            var swapY = cityInfoY + 60.5;
            Rectangle swapButtonRect = new Rectangle(swapX, swapY, swapWidth, 44);
            FindElement(mSwapButton).Bounds = swapButtonRect;

            FindElement(mHtInfoView).Bounds = htInfoRect;

            FindElement(mHtInfoViewBg).Bounds = htInfoBackgroundRect.Offset(cityInfoWidth + 2 * cityInfoSpace, 0);

            // Both info views lay out their content for the full two-column width, 304 with the
            // default sizes.
            mHtInfoView.LayoutContents(htInfoRect.Width);
            mWtInfoView.LayoutContents(htInfoRect.Width);

            // The send button starts just below the card and is slid up during the swap.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            var cancelButtonX = 15.0;
            // Placed 15 in from the left, just under the status bar.
            var cancelButtonY = 0.0 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(cancelButtonX, cancelButtonY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            var messageY = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            // On 4:3 screens the guide text moves 30 higher.
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageY -= 30;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, messageY,
                parentWidth - 30, AbsoluteLayout.AutoSize);

            // The mask starts below the card. The swap moves it up by its own height.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);

            // The capture image covers the whole card so the views can be reset under it unseen.
            FindElement(mCancelView).Bounds = new Rectangle(0.0, 0.0, parentWidth, parentHeight);
        }

        /// <summary>
        /// Refreshes the label and cities each time the card starts to appear and resets the
        /// swap-only controls to transparent.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // Returning mid-swap discards the swap state before the card is refreshed.
            if (IsInSwapCity)
            {
                // The revert runs before RefreshCityInfo, so the cities and clock registrations
                // read from the watch replace the snapshots the revert puts back.
                RevertViewsAfterSwapAnimation();
            }

            RefreshTimeAdjusted();
            RefreshCityInfo();

            // Only opacity is reset here; OnAppearingFinished hides these views outright.
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;

            if (isPageTransition)
            {
                // The watch image switches to the world time menu mode only on a page transition,
                // not on a card swipe.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }
        }

        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.OnAppearingFinished()");
            base.OnAppearingFinished();

            // The swap-only controls become invisible once appearing ends;
            // ExecuteSwapHtWtAnimation shows them again.
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;

            // The swap button is shown only for a connected watch.
            bool isConnected = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isConnected;
        }

        /// <summary>
        /// Runs the base handler first, then drops any pending send state.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);

            // Stops listening for a write response, and hides the pending overlay so it cannot
            // stay on another page.
            if (Watch as ConnectingWatch is ConnectingWatch cWatch)
            {
                cWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mOverlay != null)
            {
                // Clearing mOverlay also keeps a response that still arrives from starting the
                // finish or cancel animation.
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            // A swap still showing when the card has fully disappeared is put back at once.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Returns true when the card handled Back itself; otherwise the base class decides.
        /// </summary>
        public override bool OnBackButtonPressed()
        {
            bool ret = false;
            // While a swap is running, Back acts as Cancel instead of leaving.
            if (CardNavigation.CurrentCard == this && IsInSwapCity)
            {
                // The handler ignores its arguments, so null sender and args are enough.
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
        /// Sets up the page show animation or, for disappearing, hides the card content at once.
        /// The timing values are fractions of PageShowAnimDuration: with 500 they are 300/500 =
        /// 0.6, 200/500 = 0.4 and 500/500 = 1.0.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The connection state is read once here; the animation lambdas below use this value
            // even if the connection changes during the animation.
            var isConnected = mWatchProvider.GetWatch() is ConnectingWatch;

            if (willAppear)
            {
                // The watch view is prepared for the transition and made transparent, together
                // with every city element, before the fades begin.
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
                mAdjustedLabel.Opacity = 0;
                mCardNavigation.WatchView.Opacity = 0;

                // ページ遷移アニメーションの設定
                var anim0Duration = 300.0 / PageShowAnimDuration;
                // The first animation fades the watch view from 0 to 1 over the first 0.6 of the
                // show time.
                var cardAnimation0 = new CardAnimation(
                    0,
                    anim0Duration,
                    opacity =>
                    {
                        mCardNavigation.WatchView.Opacity = opacity;
                    },
                    0,
                    1,
                    Easing.Linear,
                    () =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, 1);
                    });
                AddPageCardAnimation(cardAnimation0);

                var anim1Duration = 500.0 / PageShowAnimDuration;
                // The second animation fades the city content with a start of 0.4 and a length of
                // 1.0 of the show time.
                var cardAnimation1 = new CardAnimation(
                    200.0 / PageShowAnimDuration,
                    anim1Duration,
                    opacity =>
                    {
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = opacity;
                            mHtInfoView.Opacity = opacity;
                            mWtInfoViewBg.Opacity = opacity;
                            mHtInfoViewBg.Opacity = opacity;
                            mSwapButton.Opacity = opacity;
                            mAdjustedLabel.Opacity = opacity;
                        }
                        else
                        {
                            // Without a connection the city info shows at half opacity, and the
                            // backgrounds and swap button stay hidden.
                            var op = 0.5 * opacity;
                            mWtInfoView.Opacity = op;
                            mHtInfoView.Opacity = op;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                            mAdjustedLabel.Opacity = opacity;
                        }
                    },
                    0,
                    1,
                    null,
                    () =>
                    {
                        // This action sets every faded view to 0 in both branches; the next action
                        // sets the fully shown values.
                        if (isConnected)
                        {
                            mWtInfoView.Opacity = 0;
                            mHtInfoView.Opacity = 0;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                            mAdjustedLabel.Opacity = 0;
                        }
                        else
                        {
                            var op = 0.0;
                            mWtInfoView.Opacity = op;
                            mHtInfoView.Opacity = op;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                            mAdjustedLabel.Opacity = 0;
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
                            mAdjustedLabel.Opacity = 1;
                        }
                        else
                        {
                            var op = 0.5;
                            mWtInfoView.Opacity = op;
                            mHtInfoView.Opacity = op;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                            mAdjustedLabel.Opacity = 1;
                        }
                    }
                );
                AddPageCardAnimation(cardAnimation1);
            }
            else
            {
                // When disappearing, the content and the watch view become transparent
                // immediately, with no animation.
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
                mAdjustedLabel.Opacity = 0;
                mCardNavigation.WatchView.Opacity = 0;
            }
        }

        /// <summary>
        /// Fixes the final opacities after a show animation, re-reading the connection state rather
        /// than using the value captured when the animation was set up.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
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
                    // Without a connection only the info views get a value; the backgrounds and
                    // swap button keep the 0 the animation left.
                    var op = 0.5;
                    mWtInfoView.Opacity = op;
                    mHtInfoView.Opacity = op;
                }
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                // The cancel view stays hidden whenever a show transition completes.
                mCancelView.IsVisible = false;
            }
        }

        /// <summary>
        /// Writes the time-adjusted label text from the watch's home time zone and always ends with
        /// the label fully opaque.
        /// </summary>
        void RefreshTimeAdjusted()
        {
            // In demo mode Watch is cast to ConnectingWatch without a check. The card creation
            // time is offset by the home time zone in minutes.
            if (App.Model.IsDemoMode)
            {
                var connectingWatch = (ConnectingWatch)Watch;
                var dt = mDateCreated.AddMinutes(connectingWatch.HTCityTimeInfo.TimeZone);
                mAdjustedLabel.Text = Resx.AppResources.time_adjusted + dt.ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US);
            }
            else if (Watch == null)
            {
                mAdjustedLabel.Text = " ";
            }
            else
            {
                // For a connected watch the last update time comes from its registered record,
                // looked up by identifier, while the time zone comes from the connected watch
                // itself.
                RegisteredWatch rWatch = null;
                CityTimeInfo cityTimeInfo = null;
                if (Watch is ConnectingWatch)
                {
                    rWatch = mBLEManager.GetRegisteredWatch(Watch.Identifier);
                    cityTimeInfo = ((ConnectingWatch)Watch).HTCityTimeInfo;
                }
                else if (Watch is RegisteredWatch)
                {
                    rWatch = (RegisteredWatch)Watch;
                    cityTimeInfo = rWatch.HTCityTimeInfo;
                }
                if (rWatch != null)
                {
                    // LastUpdatedTime plus the home time-zone offset in minutes. If neither watch
                    // type matches, the text is left as it was.
                    var dt = rWatch.LastUpdatedTime.AddMinutes(cityTimeInfo.TimeZone);
                    mAdjustedLabel.Text = Resx.AppResources.time_adjusted + dt.ToString(" MMM.dd,yyyy H:mm", CULTUREINFO_US);
                }
            }
            // Restores the label after the swap or transition fades have dimmed it.
            mAdjustedLabel.Opacity = 1;
        }

        /// <summary>
        /// Loads both cities into the info views and re-registers their clocks. Only a
        /// ConnectingWatch counts as connected: a RegisteredWatch still shows its cities, but in
        /// the dimmed, non-interactive style.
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
                    ConnectingWatch connectingWatch = Watch as ConnectingWatch;
                    htCity = connectingWatch.HTCity;
                    wtCity = connectingWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch registeredWatch = Watch as RegisteredWatch;
                    htCity = registeredWatch.HTCity;
                    wtCity = registeredWatch.WTCity;
                }
            }
            // The updater is stopped while clocks are re-registered and restarted only if it was
            // running.
            var isRunning = CardNavigation.IsClockUpdaterRunning;
            // Stopped unconditionally, so the two RegisterClock calls below happen while the
            // updater is idle.
            CardNavigation.StopClockUpdater();
            if (htCity != null && wtCity != null)
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, new RawTimeProvider(htCity));
                CardNavigation.RegisterClock(mWtInfoView, new RawTimeProvider(wtCity));
            }
            else
            {
                // Fixed city IDs from CityData fill the views when either city is missing.
                var htCityTemp = CityData.Instance.GetCity(281);
                var wtCityTemp = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(htCityTemp);
                mWtInfoView.SetCity(wtCityTemp);
                CardNavigation.RegisterClock(mHtInfoView, new RawTimeProvider(htCityTemp));
                CardNavigation.RegisterClock(mWtInfoView, new RawTimeProvider(wtCityTemp));
            }
            // Both info views get the same connection flag so they switch style together.
            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);

            mWorldtimeButton.IsVisible = isConnected;
            // Without a connected watch the world time button is hidden and lets touches pass
            // through.
            mWorldtimeButton.InputTransparent = !isConnected;

            // Backgrounds and swap button are fully shown or fully hidden, matching the transition
            // handlers.
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;

            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isRunning)
            {
                CardNavigation.StartClockUpdater();
            }
        }

        /// <summary>
        /// Records the current cities with analytics on every tap, then opens the world time page
        /// only for a connected watch outside a swap.
        /// </summary>
        void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City ht = null;
            City wt = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    ConnectingWatch connectWatch = Watch as ConnectingWatch;
                    ht = connectWatch.HTCity;
                    wt = connectWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch registerWatch = Watch as RegisteredWatch;
                    ht = registerWatch.HTCity;
                    wt = registerWatch.WTCity;
                }
            }
            var adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // ht and wt stay null when no watch is available; a missing city is passed as a null
            // name.
            adobeAnalytics.ActionStartWorldTimeSetting(ht?.CityName, wt?.CityName);

            // During a swap the button is inert, since the page push would leave the swap preview
            // half done.
            if (!IsInSwapCity && Watch is ConnectingWatch)
            {
                var next = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(next, true);
            }
        }

        void MSwapButton_Clicked(object sender, EventArgs e)
        {
            // Watch is dereferenced here, so the swap button is shown only while a watch is
            // connected.
            if (mBLEManager.IsDifferentWatchTimeState(Watch.Identifier))
            {
                // SwapButton is passed as the callback and runs only if the user answers yes.
                DisplayDifferentWatchTimeAlert(SwapButton);
            }
            else
            {
                SwapButton();
            }
        }

        /// <summary>
        /// Records the swap start with analytics, then starts the preview only for a connected
        /// watch that allows city swapping.
        /// </summary>
        async void SwapButton()
        {
            City ht = null;
            City wt = null;

            if (Watch != null)
            {
                if (Watch is ConnectingWatch)
                {
                    ConnectingWatch connectWatch = Watch as ConnectingWatch;
                    ht = connectWatch.HTCity;
                    wt = connectWatch.WTCity;
                }
                else if (Watch is RegisteredWatch)
                {
                    RegisteredWatch registerWatch = Watch as RegisteredWatch;
                    ht = registerWatch.HTCity;
                    wt = registerWatch.WTCity;
                }
            }
            var adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            // As above, a missing city is passed as a null name.
            adobeAnalytics.ActionStartWorldTimeSwitching(ht?.CityName, wt?.CityName);

            // A RegisteredWatch gets the analytics call above but no swap.
            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                // When the watch reports that swapping is disabled, an alert is shown and the
                // method ends.
                if (!connectingWatch.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert("", Resx.AppResources.city_swapping_is_not, Resx.AppResources.ok);
                    return;
                }
                // A second tap while the swap is running does not restart it.
                if (!IsInSwapCity)
                {
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        /// <summary>
        /// Asks whether to continue when the app and watch times may differ; answering no does
        /// nothing further.
        /// </summary>
        async void DisplayDifferentWatchTimeAlert(Action aCallback)
        {
            var msg = Resx.AppResources.the_time_displayed_in_the_application_may_differ_depending_on_the_operation_of_the_watch;
            var yes = await CardNavigation.Owner.DisplayAlert(null, msg, Resx.AppResources.yes, Resx.AppResources.no);
            if (yes)
            {
                aCallback();
            }
        }

        /// <summary>
        /// Shows a loading overlay and writes the city exchange to the connected watch; without a
        /// connected watch the tap does nothing.
        /// </summary>
        void MSendButton_Clicked(object sender, EventArgs e)
        {
            if (Watch is ConnectingWatch connectingWatch)
            {
                // The overlay is created before the write because Watch_OnWriteResponse starts its
                // animations only while mOverlay is set.
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);

                // The handler unsubscribes itself on the city-exchange response, and it is also
                // removed when the card disappears.
                connectingWatch.OnWriteResponse += Watch_OnWriteResponse;
                // The handler is attached before the write is issued, so a response raised by the
                // write finds it in place.
                connectingWatch.WriteSwapHTWTCity();

                var adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                // The connection reason and event name tag this write for the analytics instance.
                adobeAnalytics.ActionStartBLECommunication(connectingWatch.ModelName, AdobeAnalytics.ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other GATT targets are ignored.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                // Detaching first means one send is answered by one response; a later response for
                // the same target finds no handler.
                if (Watch as ConnectingWatch is ConnectingWatch connectingWatch)
                {
                    connectingWatch.OnWriteResponse -= Watch_OnWriteResponse;
                }

                if (mOverlay != null)
                {
                    // The success flag is passed to RequestHide and also captured for the
                    // callback, which runs only after the overlay has hidden.
                    var isSuccess = e.Result == WatchConstants.GattResult.Success;
                    // The finish animation runs once the overlay has hidden, on success. A failure
                    // cancels the preview instead.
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

                var adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                // Analytics reports the result even when mOverlay is already null because the card
                // has disappeared.
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    // After a successful write, the cities read back from the watch are reported
                    // as the new home and world cities.
                    var dic = new Dictionary<string, string> {
                        { "after_ht_city", ((ConnectingWatch)Watch).HTCity.CityName },
                        { "after_wt_city", ((ConnectingWatch)Watch).WTCity.CityName },
                    };
                    adobeAnalytics.ActionSuccessBLECommunication(null, "event118");
                    adobeAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.WorldTimeSetting, dic);
                }
                else
                {
                    adobeAnalytics.ActionFailedBLECommunication();
                }
            }
        }

        /// <summary>
        /// Also called by OnBackButtonPressed with null arguments; outside a swap it does nothing.
        /// </summary>
        void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        /// <summary>
        /// Handles the BLE manager's current-time events: refreshes the home city after a
        /// successful update and closes the self-check sync flow for this card's watch.
        /// </summary>
        void BLEManager_OnCurrentTimeStateUpdated(object sender, Native.OnCurrentTimeStateUpdatedEventArgs e)
        {
            // Without a current watch nothing is handled. Only events for this card's watch are
            // handled.
            if (Watch == null)
            {
                return;
            }
            if (e.Watch.Identifier == Watch.Identifier)
            {
                // Only a completed, successful time update refreshes the home city.
                if (!e.Start && e.Result == Native.CurrentTimeStateUpdatedResult.Succeeded)
                {
                    var adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                    var dic = new System.Collections.Generic.Dictionary<string, string>
                    {
                    };
                    // The action is tracked with an empty data dictionary.
                    adobeAnalytics.TrackAction(AdobeAnalytics.AdobeTrackAction.BleCurrentTimeSetting, dic);

                    var connectingWatch = Watch as ConnectingWatch;
                    if (connectingWatch != null)
                    {
                        // Same stop, re-register and conditional restart pattern as
                        // RefreshCityInfo, limited to the home city.
                        var isRunning = CardNavigation.IsClockUpdaterRunning;
                        CardNavigation.StopClockUpdater();
                        var city = connectingWatch.HTCity;
                        mHtInfoView.SetCity(city);
                        CardNavigation.RegisterClock(mHtInfoView, new RawTimeProvider(city));
                        if (isRunning)
                        {
                            CardNavigation.StartClockUpdater();
                        }
                    }
                }
            }

            // The flag is cleared before the alert is shown, so only one result alert appears per
            // self-check.
            if (App.Model.IsSelfCheckSyncTime && e.Watch.Identifier == Watch.Identifier)
            {
                App.Model.HideTimeAdjustmentSynchronizingOverlay();
                App.Model.IsSelfCheckSyncTime = false;
                if (e.Result == Native.CurrentTimeStateUpdatedResult.Succeeded)
                {
                    CardNavigation.Owner.DisplayAlert(null, Resx.AppResources.the_watch_time_has_been_adjusted, Resx.AppResources.ok);
                }
                else
                {
                    CardNavigation.Owner.DisplayAlert(Resx.AppResources.synchronization_error, Resx.AppResources.unable_to_synchronize_please_check_the_status_of_the_watch, Resx.AppResources.ok);
                }
            }
        }

        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXMZ1.OnAnimationAborted({0})", name);
            // The base handler runs first for every name.
            base.OnAnimationAborted(name);
            // Only an abort of the swap or finish animation resets the views. Other names pass
            // through to the base class.
            if (name == mSwapAnimName || name == mSwapFinishAnimName)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        /// <summary>
        /// Plays the 700 ms finish after a successful write, fading the crossed-over cities in
        /// while the swap controls fade out, then reloads the cities and clocks from the watch.
        /// </summary>
        void ExecuteSwapHtWtFinishAnimation()
        {
            // If another card is current, there is no finish animation and the views snap back at
            // once.
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            var homePage = CardNavigation.Owner as HomePage;
            // Touch stays disabled until the completion handler below re-enables it.
            homePage.IsUserInteractionEnable = false;

            // Updates the label from the watch's new update time and sets it to full opacity, so
            // the Max in the fade below keeps it at 1.
            RefreshTimeAdjusted();

            // Each column is reset to zero translation and zero opacity with its own side's name
            // colour, so the new cities fade in at rest instead of still slid across.
            mWtInfoView.CityNameLabel.Opacity = 0;
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.WT_CITY_NAME_COLOR;
            // The columns show the crossed-over snapshots, so the fade-in shows the swapped
            // cities. The completion handler then reloads both from the watch.
            mWtInfoView.SetCity(mHtCityForSwap);

            mWtInfoView.DateView.Opacity = 0;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.Opacity = 0;
            mWtInfoView.ClockView.TranslationX = 0;

            mHtInfoView.CityNameLabel.Opacity = 0;
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.HT_CITY_NAME_COLOR;
            mHtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.DateView.Opacity = 0;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.Opacity = 0;
            mHtInfoView.ClockView.TranslationX = 0;

            var anim = new Animation();

            // Every part below uses 700 / duration = 1, so all of them span the whole animation.
            uint duration = 700;

            // The send button slides from its raised position back to 0, below the card.
            anim.Add(0.0, 700f / duration, new Animation(y =>
            {
                mSendButton.TranslationY = y;
            }, mSendButton.TranslationY, 0, Easing.CubicOut));

            // The top bar returns to its place before it fades in, having been moved up by its own
            // height at swap start.
            homePage.CurrentHomeTopBar.TranslationY = 0;
            anim.Add(0.0, 700f / duration, new Animation(o =>
            {
                foreach (var v in mFadedOutViews)
                {
                    // Max keeps views that are already more opaque from dimming again as the fade
                    // restarts from 0.
                    v.Opacity = Math.Max(v.Opacity, o);
                }
                homePage.CurrentHomeTopBar.Opacity = o;
                foreach (var v in mFadedInViews)
                {
                    // As o goes 0 to 1 the mask, cancel button and message fade out.
                    v.Opacity = 1 - o;
                }
                CardNavigation.ChangeTabOpacity(o);
            }, 0, 1));

            anim.Add(0.0, 700f / duration, new Animation(x =>
            {
                // The world caption eases back from its centred position to its own place.
                mWtInfoView.Caption.TranslationX = x;
            }, mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut));

            anim.Add(0.0, 700.0 / duration, new Animation(o =>
            {
                mWtInfoView.CityNameLabel.Opacity = o;
                mWtInfoView.DateView.Opacity = o;
                mWtInfoView.ClockView.Opacity = o;
                mHtInfoView.CityNameLabel.Opacity = o;
                mHtInfoView.DateView.Opacity = o;
                mHtInfoView.ClockView.Opacity = o;
            }, 0.0, 1.0, Easing.CubicOut));

            var watchView = CardNavigation.WatchView;
            // The watch eases from its centred translation back to the offset saved at swap start.
            anim.Add(0.0, 700f / duration, new Animation(y =>
            {
                watchView.TranslationY = y;
            }, watchView.TranslationY, mWatchTransYBeforeSwap, Easing.CubicOut));

            // The completion handler clears the lists, which ends the swap for IsInSwapCity, then
            // restores cities, controls and input.
            mSwapFinishAnimName = homePage.StartAnimation(anim, duration, null, () =>
            {
                mSwapFinishAnimName = null;

                //元に戻す
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();

                // The cities and clocks are restored from the watch only if it is still
                // connected. The controls are always restored.
                var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                if (connectingWatch != null)
                {
                    RefreshTimeAdjusted();

                    // The watch image takes the cities now stored on the watch, replacing the
                    // crossed-over preview.
                    CardNavigation.WatchView.AdjustHomeCity(connectingWatch.HTCity);
                    CardNavigation.WatchView.AdjustWorldCity(connectingWatch.WTCity);

                    mHtInfoView.SetCity(connectingWatch.HTCity);
                    mWtInfoView.SetCity(connectingWatch.WTCity);
                    CardNavigation.RegisterClock(mHtInfoView, new RawTimeProvider(connectingWatch.HTCity));
                    CardNavigation.RegisterClock(mWtInfoView, new RawTimeProvider(connectingWatch.WTCity));

                    // Started only for a connected watch; the updater was stopped when the swap
                    // began.
                    CardNavigation.StartClockUpdater();
                }

                mHtCityForSwap = null;
                mWtCityForSwap = null;

                // The swap-only controls are hidden and the mask goes back below the card.
                mMaskView.IsVisible = false;
                mCancelButton.IsVisible = false;
                mMessageLabel.IsVisible = false;
                mMaskView.TranslationY = 0;

                homePage.IsUserInteractionEnable = true;
                // Flicking was turned off when the swap timeline ended.
                CardNavigation.IsFlickEnable = true;

                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30);
        }

        /// <summary>
        /// Plays the cancel animation after the Cancel button, Back or a failed write. When another
        /// card is current, the views are reverted at once instead.
        /// </summary>
        void ExecuteSwapHtWtCancelAnimation()
        {
            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // A screen capture covers the card while the views snap back beneath it. The capture
            // is then faded away.
            var task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                try
                {
                    await task;
                }
                catch (Exception)
                {
                }

                // The rest touches views, so it runs back on the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A faulted or cancelled capture gives null, so Result is read only after a
                    // successful run.
                    string captureFile = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                    // If the capture fails, the views are reverted at once and user interaction is
                    // enabled again.
                    if (captureFile == null)
                    {
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                    if (captureFile != null)
                    {
                        sw.Stop();

                        // Capture time is capped at 700 ms and subtracted from the timeline.
                        // Example: a 300 ms capture gives 1400 ms of masking and a 700 ms wait
                        // before the fade.
                        var taskDelayTime = Math.Min((uint)sw.ElapsedMilliseconds, 700);

                        const uint WAIT_TIME = 1000; // 画像切り替えまでに待つ時間

                        // 1700 is WAIT_TIME plus the 700 ms fade, so the total ends just as the
                        // fade ends: 1000 - 300 + 700 = 1400 for a 300 ms capture.
                        uint maskingTime = 1700 - taskDelayTime;

                        var homePage = CardNavigation.Owner as HomePage;

                        Animation anim = new Animation();

                        // The capture is shown fully opaque over the card before any view is reset
                        // beneath it.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = captureFile;
                        mCancelView.IsVisible = true;

                        // Set once here and cleared on the first frame, so the reset body never
                        // runs twice.
                        var first = true;
                        // This runs its reset body only once, at the first frame, behind the
                        // captured image.
                        Action<double> labelFadeOut = (double p) => {
                            if (first)
                            {
                                first = false;

                                var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (connectingWatch == null)
                                {
                                    // Without a connected watch the reset body is skipped and the
                                    // frames that follow do nothing.
                                    return;
                                }

                                mWtInfoView.CityNameLabel.TranslationX = 0;
                                mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.WT_CITY_NAME_COLOR;
                                mWtInfoView.DateView.TranslationX = 0;
                                mWtInfoView.ClockView.TranslationX = 0;

                                mHtInfoView.CityNameLabel.TranslationX = 0;
                                mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.HT_CITY_NAME_COLOR;
                                mHtInfoView.DateView.TranslationX = 0;
                                mHtInfoView.ClockView.TranslationX = 0;

                                mSendButton.TranslationY = 0;

                                foreach (var v in mFadedOutViews)
                                {
                                    var homepage = CardNavigation.Owner as HomePage;
                                    // The top bar is skipped here because capturedViewFadeOut
                                    // fades it in.
                                    if (v != homepage.CurrentHomeTopBar)
                                    {
                                        v.Opacity = 1;
                                    }
                                }
                                foreach (var v in mFadedInViews)
                                {
                                    v.Opacity = 0;
                                }
                                CardNavigation.ChangeTabOpacity(1);

                                mWtInfoView.Caption.TranslationX = 0;

                                // The watch jumps back to the saved offset; the capture hides the
                                // jump.
                                CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

                                mFadedInViews.Clear();
                                mFadedOutViews.Clear();
                                mTranslatedViews.Clear();

                                CardNavigation.StartClockUpdater();

                                mHtCityForSwap = null;
                                mWtCityForSwap = null;

                                mMaskView.IsVisible = false;
                                mCancelButton.IsVisible = false;
                                mMaskView.TranslationY = 0;
                            }
                        };
                        // Note that the restart of the clock updater and the nulling of the
                        // snapshots run only when the watch is connected.
                        AnimUtils.AddAnimation(anim, labelFadeOut, maskingTime, 200, 100, 0, 1);

                        // The top bar returns to its place so it fades in where it belongs as the
                        // capture fades out.
                        homePage.CurrentHomeTopBar.TranslationY = 0;

                        Action<double> capturedViewFadeOut = (double v) => {
                            homePage.CurrentHomeTopBar.Opacity = 1 - v;
                            mCancelView.Opacity = v;
                        };
                        // With a 300 ms capture this fade begins at 700 and lasts 700, ending at
                        // 1400, the end of maskingTime.
                        AnimUtils.AddAnimation(anim, capturedViewFadeOut, maskingTime, WAIT_TIME - taskDelayTime, 700, 1, 0);

                        // Reuses mSwapFinishAnimName, so an abort of the cancel animation is
                        // reverted by OnAnimationAborted as well.
                        mSwapFinishAnimName = homePage.StartAnimation(anim, maskingTime, null, () =>
                        {
                            mSwapFinishAnimName = null;
                            // The completion releases the capture image, re-enables input and
                            // flicking and restarts the watch move timer.
                            mCancelView.Source = null;
                            CardNavigation.Owner.IsUserInteractionEnable = true;
                            mCancelView.IsVisible = false;
                            CardNavigation.IsFlickEnable = true;
                            CardNavigation.StartWatchMoveAnimationTimer();
                        }, 20);
                    }
                });
            });
        }

        /// <summary>
        /// Builds and starts the 6500 ms swap preview. It needs a connected watch, which SwapButton
        /// has already checked, and it takes the city snapshots the later paths rely on.
        /// </summary>
        void ExecuteSwapHtWtAnimation()
        {
            var watchView = CardNavigation.WatchView;

            // The watch move timer and the clock updater are both stopped so only this animation
            // moves the watch and its hands.
            CardNavigation.StopWatchMoveAnimationTimer();

            var homePage = CardNavigation.Owner as HomePage;
            homePage.IsUserInteractionEnable = false;

            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask was laid out just below the card; moving it up by its own height places it
            // over the card.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();

            // Filling mFadedInViews below makes IsInSwapCity true from this point.
            mFadedOutViews.Clear();
            mFadedOutViews.Add(homePage.CurrentHomeTopBar);
            mFadedOutViews.Add(mAdjustedLabel);
            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add(CardNavigation.LeftBorder);
            mFadedOutViews.Add(CardNavigation.RightBorder);
            mFadedOutViews.Add(CardNavigation.CenterBorder);
            mFadedOutViews.Add(CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(CardNavigation.TabRightEdge);
            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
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

            // Timeline of the 6500 ms swap: fade out at 200–800 ms, centre at 500–1500 ms, swap
            // the labels at 1800–2700 ms, turn the hands at 3500–4500 ms, flash at 4800–5400 ms,
            // and raise the send button at 5800–6500 ms.
            uint duration = 6500;

            Animation anim = new Animation();

            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;

            const double SHIFT_MSEC = 3500; // 遷移開始から裏に回るまでの時間

            // These clones are snapshots of both cities taken before the swap. The finish, cancel
            // and revert paths use them to cross the cities over. They are nulled once the swap
            // ends.
            mWtCityForSwap = (City)connectingWatch.WTCity.Clone;
            mHtCityForSwap = (City)connectingWatch.HTCity.Clone;

            // Starting at -1 makes the first frame always set the home second hand.
            int sec = -1;
            anim.Add(0,
                     SHIFT_MSEC / duration,
                     new Animation(v =>
                     {
                         // Until SHIFT_MSEC the home second hand follows the live home time. The
                         // hand only moves when the second value changes.
                         var s = connectingWatch.HTCityTimeInfo.DateTime.Second;
                         if (sec != s)
                         {
                             sec = s;
                             // 6 degrees per second: 30 seconds sets the hand at 180 degrees.
                             watchView.AdjustHand(HandType.HomeSecondHand, sec * 6.0);
                         }
                     }));

            //内側フェーズアウト
            anim.Add(200f / duration,
                     800f / duration,
                     new Animation(o =>
                     {
                         homePage.CurrentHomeTopBar.Opacity = o;
                         mAdjustedLabel.Opacity = o;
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
                     }, 1.0, 0.0, null, () =>
                     {
                         // After the fade the top bar is moved out of view by its own height. Both
                         // finish and revert set it back to 0.
                         homePage.CurrentHomeTopBar.TranslationY = -homePage.CurrentHomeTopBar.BarHeight;
                     }));

            // The watch body dims only to half opacity, so the hands stay visible against it.
            anim.Add(200f / duration,
                     800f / duration,
                     new Animation(o =>
                     {
                         watchView.BodyImage.Opacity = o;
                     }, 1, 0.5));

            // 中央に移動
            var watchOffsetY = WatchOffset().Y;
            // Saved before the watch moves; the move itself also starts from this offset.
            mWatchTransYBeforeSwap = watchOffsetY;
            // Target: the watch body centred at 42% of the navigation height. The translation is
            // measured from the watch's current Y.
            var newY = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2;
            anim.Add(500f / duration,
                     1500f / duration,
                     new Animation(y =>
                     {
                         watchView.TranslationY = y;
                     }, watchOffsetY, newY - watchView.Y, Easing.CubicOut));

            // キャプション文字列の中央寄せ
            var cityInfoWidth = 148;
            // The caption's width and X are read now, so they reflect the last completed layout.
            // Example: a 100 wide caption gives a start of 24, and the target is 24 minus its
            // current X.
            var captionWidth = mWtInfoView.Caption.Width;
            // Centres the caption within a 148-wide city column. The target is given as a
            // translation from the caption's current X.
            var captionStartX = (cityInfoWidth - captionWidth) / 2;
            var captionTargetX = captionStartX - mWtInfoView.Caption.X;
            anim.Add(500f / duration, 1500f / duration, new Animation(x =>
            {

                mWtInfoView.Caption.TranslationX = x;

            }, 0, captionTargetX, Easing.CubicOut));

            // ディスクロージャー・キャンセルボタンフェードイン
            anim.Add(500f / duration,
                     1500f / duration,
                     new Animation(o =>
                     {
                         mCancelButton.Opacity = o;
                         mMessageLabel.Opacity = o;
                         mWtInfoView.DisclosureIcon.Opacity = 1 - o;
                     }));

            // 都市名移動＋都市名色変化
            const double slideWidth = 148;
            // The column width plus the gap on both sides (2 × 4). Each label slides exactly onto
            // the other city's column.
            var offsetX = slideWidth + 8;
            // The world label moves right and the home label left by the same 156, each ending on
            // the other column.
            anim.Add(1800f / duration, 2500f / duration, new Animation(x =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;

            }, 0, offsetX, Easing.CubicOut));

            // At v = 1 the world name is (255, 255, 255) and the home name is (227, 11, 32); at v
            // = 0 they are the reverse.
            anim.Add(1800f / duration, 2500f / duration, new Animation(v =>
            {
                // The world name moves from its red tint toward white and the home name from white
                // toward the same tint. Min keeps each channel within 255.
                int wr = Math.Min(255, 227 + (int)(28 * v));
                int wg = Math.Min(255, 11 + (int)(244 * v));
                int wb = Math.Min(255, 32 + (int)(223 * v));
                int hr = Math.Min(255, 255 + (int)(-28 * v));
                int hg = Math.Min(255, 255 + (int)(-244 * v));
                int hb = Math.Min(255, 255 + (int)(-223 * v));
                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(wr, wg, wb);
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(hr, hg, hb);

            }, 0, 1.0, Easing.CubicOut));

            // 年月日曜日都市のセンターティック・ムービングアニメーション
            anim.Add(2000f / duration, 2700f / duration, new Animation(x =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;
                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;


            }, 0, offsetX, Easing.CubicOut));

            // Both snapshot times are moved SHIFT_MSEC ahead, to when the hand move begins.
            var ht = mHtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(SHIFT_MSEC);
            var wt = mWtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(SHIFT_MSEC);
            // Seconds since midnight of each city's time as it will read when the hand move
            // starts, SHIFT_MSEC later than now, plus six more seconds. Example: 10:15:30 gives
            // 36000 + 900 + 30 + 6 = 36936.
            int htSeconds = ht.Hour * 60 * 60 + ht.Minute * 60 + ht.Second + 6;
            int wtSeconds = wt.Hour * 60 * 60 + wt.Minute * 60 + wt.Second + 6;

            // The home hands travel forward from the home time to the world time. A negative gap
            // wraps by a day, so the hands always turn clockwise. Example: home 23:00 and world
            // 01:00 gives -79200 + 86400 = 7200 seconds.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0)
            {
                htMovingSeconds += 24 * 60 * 60;
            }
            // The second hand turns at most 180 seconds' worth, plus the leftover seconds, so it
            // lands on the target second without spinning once per minute. Example: 7230 seconds
            // of travel gives 180 + 30 = 210.
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + (htMovingSeconds % 60);

            // The world hands go the other way across the same gap, again wrapped by a day so they
            // also turn clockwise.
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0)
            {
                wtMovingSeconds += 24 * 60 * 60;
            }

            // The date wheel and weekday indicator turn from the home date to the world date.
            double dateWheelStartAngle = watchView.GetDateWheelAngle(ht.Day);
            // A negative difference has 360 added so the date wheel only turns forward, for
            // example when the month rolls over.
            double dateWheelAngles = watchView.GetDateWheelAngle(wt.Day) - dateWheelStartAngle;
            if (dateWheelAngles < 0)
            {
                dateWheelAngles += 360.0;
            }

            double weekStartAngle = watchView.GetCalendarAngle(ht.DayOfWeek);
            // A negative difference has 360 added so the weekday indicator only turns forward.
            double weekAngles = watchView.GetCalendarAngle(wt.DayOfWeek) - weekStartAngle;
            if (weekAngles < 0)
            {
                weekAngles += 360.0;
            }

            // 時計の時刻変更
            anim.Add(SHIFT_MSEC / duration, 4500.0 / duration, new Animation(v =>
            {
                // The time sweeps forward with v and is reduced modulo one day. The minute, hour
                // and 24-hour hands all derive from it: 6 degrees per minute, 30 per hour on a
                // 12-hour dial, 15 per hour on the 24-hour dial.
                var htTimeAngleDeg = (htSeconds + htMovingSeconds * v) % (24 * 60 * 60);
                // The second hand uses the shortened travel from htSecondHandMoving instead of the
                // full gap, at 6 degrees per second.
                var htSecAngle = ((htSeconds + htSecondHandMoving * v) % 60) * 6.0;
                // Example: 36936 seconds gives 615.6 minutes, 15.6 past the hour, so 93.6 degrees;
                // the hour hand is 10.26 × 30 = 307.8 and the 24-hour hand 10.26 × 15 = 153.9.
                var htMinAngle = ((htTimeAngleDeg / 60) % 60) * 6.0;
                var htHourAngle = ((htTimeAngleDeg / 60 / 60) % 12) * 30.0;
                var htDayAngle = (htTimeAngleDeg / 60 / 60) * 15.0;
                watchView.AdjustHand(HandType.HomeSecondHand, htSecAngle);
                watchView.AdjustHand(HandType.HomeMinuteHand, htMinAngle);
                watchView.AdjustHand(HandType.HomeHourHand, htHourAngle);
                watchView.AdjustHand(HandType.HomeDayHand, htDayAngle);

                // Both turn linearly in v across the forward-only spans computed above.
                var dateWheelAngle = dateWheelStartAngle + dateWheelAngles * v;
                watchView.AdjustHand(HandType.DateWheel, dateWheelAngle);
                var weekAngle = weekStartAngle + weekAngles * v;
                watchView.AdjustWeek(weekAngle);

                // The world hands use the same formulas over their own span; there is no world
                // second hand.
                var wtTimeAngleDeg = (wtSeconds + wtMovingSeconds * v) % (24 * 60 * 60);
                var wtMinAngle = ((wtTimeAngleDeg / 60) % 60) * 6.0;
                var wtHourAngle = ((wtTimeAngleDeg / 60 / 60) % 12) * 30.0;
                var wtDayAngle = (wtTimeAngleDeg / 60 / 60) * 15.0;
                watchView.AdjustHand(HandType.WorldMinuteHand, wtMinAngle);
                watchView.AdjustHand(HandType.WorldHourHand, wtHourAngle);
                watchView.AdjustHand(HandType.WorldDayHand, wtDayAngle);

            }, 0, 1.0, Easing.CubicInOut, () =>
            {
                // At the end of the hand move the watch cities are crossed over to show the result
                // of the swap. The app does not write this to the watch until the send button is
                // pressed.
                watchView.AdjustHomeCity(mWtCityForSwap);
                watchView.AdjustWorldCity(mHtCityForSwap);
                // The info views show the times the hands started from, which are the times of the
                // cities they now list.
                mHtInfoView.Update(ht);
                mWtInfoView.Update(wt);

            }));

            //点滅
            anim.Add(4800f / duration,
                     5400f / duration,
                     new Animation(v =>
                     {
                        // A raised cosine runs 0 to 1 and back to 0 over the flash window, so the
                        // flash starts and ends dark.
                        var f = (1 - Math.Cos(v * 2 * Math.PI)) / 2;
                         watchView.FlashHands(f);
                         watchView.FlashFace(f);
                     }, 0, 1, null, () =>
                     {
                         watchView.FlashHands(0);
                         watchView.FlashFace(0);
                     }));

            // From 5800 ms the send button slides up by its own height into view.
            anim.Add(5800f / duration,
                     6500f / duration,
                     new Animation(y =>
                     {
                         mSendButton.TranslationY = y;
                     }, 0, -mSendButton.Height, Easing.CubicOut));

            // After the animation ends, touch is re-enabled but card flicking stays off. The user
            // must then send or cancel.
            mSwapAnimName = homePage.StartAnimation(anim, duration, null, () =>
            {
                mSwapAnimName = null;
                homePage.IsUserInteractionEnable = true;
                // Flicking is turned back on only by the finish, cancel or revert paths.
                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        /// <summary>
        /// Puts every view the swap changed back to its pre-swap state without animation. Each info
        /// view gets its own snapshot, not the crossed one, and the lists and snapshots are
        /// cleared. Called when the card appears or disappears mid-swap, when a swap animation
        /// aborts, and by finish or cancel when another card is current.
        /// </summary>
        void RevertViewsAfterSwapAnimation()
        {
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            mWtInfoView.SetCity(mWtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXMZ1.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0;

            foreach (var v in mFadedOutViews)
            {
                v.Opacity = 1;
            }
            var homePage = CardNavigation.Owner as HomePage;
            // Set directly as well, so the top bar is restored even when the lists are already
            // empty.
            homePage.CurrentHomeTopBar.TranslationY = 0;
            homePage.CurrentHomeTopBar.Opacity = 1;
            foreach (var v in mFadedInViews)
            {
                v.Opacity = 0;
            }

            var watchView = CardNavigation.WatchView;
            // Clears any flash left by an interrupted flash step.
            watchView.FlashHands(0);
            watchView.FlashFace(0);

            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;

            CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                // The clock updater restarts only for a connected watch, as in the finish path.
                CardNavigation.StartClockUpdater();
            }

            mHtCityForSwap = null;
            mWtCityForSwap = null;

            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.TranslationY = 0;

            // Clearing the name stops a later abort report for that animation from reverting
            // again.
            mSwapFinishAnimName = null;

            mCancelView.Source = null;
            mCancelView.IsVisible = false;
            // Flicking and the watch move timer are restored, undoing the swap start and the swap
            // end handler.
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();
        }

        // 時計の相対座標
        private Point WatchOffset()
        {
            // This relies on the home and world cards being at indices 1 and 2 of CardItems. The
            // result is the world card's watch position relative to the home card's.
            var htCardBounds = CardNavigation.CardItems[1].WatchBounds;
            var wtCardBounds = CardNavigation.CardItems[2].WatchBounds;
            // Example: a home card watch at (10, 100) and a world card watch at (10, 40) give (0,
            // -60).
            return new Point(wtCardBounds.X - htCardBounds.X, wtCardBounds.Y - htCardBounds.Y);
        }
    }
}
