/*
 * Shows a home time and a world time city row below the watch view on a home page card, and runs
 * the preview, send and cancel flow that swaps the two cities on a connected watch. A swap tap
 * checks the watch, clones both cities and starts a 6500 ms animation that dims the surrounding
 * chrome, slides the names and times past each other, turns the watch hands to the other time and
 * lifts the send button. The view lists filled at that start decide whether a swap preview is
 * open. Send writes the swap to the watch behind a loading overlay, and the write response picks
 * the finish animation on success or the screenshot-based cancel animation on failure.
 * RevertViewsAfterSwapAnimation undoes the preview at once when an animation is aborted, the card
 * disappears mid-swap or another card is in front, and the finish, cancel and revert endings each
 * turn flicking and the watch move timer back on.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using AdobeAnalytics;
using DordarioEventLogger;

namespace ObvaLix {
    /// <summary>
    /// Nearly every member reaches the watch view, the owner page and the clock registry through
    /// CardNavigation, so that property must be set before LayoutContents, any appearing callback
    /// or any swap runs. Only the constructor runs earlier, and it touches none of them.
    /// </summary>
    internal class HomeWorldtimeCardQXTF7 : CardItem {
        private bool   mIsFirstTime = true;

        /// <summary>
        /// The provider is asked again on every use and the watch is never cached, so each method
        /// sees the current watch. Its runtime type decides the state: a ConnectingWatch counts as
        /// connected, a RegisteredWatch only supplies cities, and anything else counts as no watch.
        /// </summary>
        private readonly IWatchProvider      mWatchProvider;
        private          HomeWorldtimeCityInfoViewQXTF7 mWtInfoView;       // 世界時刻のCity情報
        private          DordarioImage          mWtInfoViewBg;      // 世界時刻のCity情報のBG
        private          HomeWorldtimeCityInfoViewQXTF7 mHtInfoView;       // 自宅時刻のCity情報
        private          DordarioImage          mHtInfoViewBg;      // 自宅時刻のCity情報のBG
        private          DordarioImageButton    mSwapButton;        // 世界時刻/自宅時刻切り替え
        private          DordarioButton         mWorldtimeButton;   // 世界時刻のCity情報のタップ部分
        private          DordarioButton         mSendButton;        // Watchへ送る
        private          DordarioButton         mCancelButton;      // 切り替えPageに遷移するためのキャンセルボタン
        private          DordarioLabel          mMessageLabel;      // 切り替えPageに表示するメッセージ
        private          BoxView             mMaskView;          // 切り替え時に表示するマスク
        private          DordarioImage          mCancelView;        // 切り替えキャンセル用
        /// <summary>
        /// True from the moment a swap preview starts until it is sent, cancelled or reverted.
        /// </summary>
        bool IsInSwapCity { get { return mFadedInViews.Count > 0; } }   // 現在は切り替え前の画面かどうか
        /// <summary>
        /// Views dimmed by the swap preview. The finish animation fades them back up and the revert
        /// sets them to full opacity; both then empty the list.
        /// </summary>
        private          List<View>          mFadedOutViews = new List<View>();
        /// <summary>
        /// Views faded in for the swap preview: the mask, the cancel button and the message. Its
        /// count is what IsInSwapCity reads, so filling it starts a preview and clearing it ends
        /// one.
        /// </summary>
        private          List<View>          mFadedInViews = new List<View>();
        private          List<View>          mTranslatedViews = new List<View>();

        /// <summary>
        /// Non-null only from a send tap until the write response hides it or the card starts to
        /// disappear. Both of those paths hide the overlay and set this back to null.
        /// </summary>
        private          LoadingOverlay      mOverlay;
        /// <summary>
        /// Clones taken from the watch when a swap starts. During and after the animation they are
        /// given crosswise to the info views and the watch view, and every ending that resets the
        /// views sets both back to null.
        /// </summary>
        private          City                mWtCityForSwap;     // SendEnd後の世界時刻City
        private          City                mHtCityForSwap;     // SendEnd後の自宅時刻City
        /// <summary>
        /// Holds the name returned by StartAnimation for the swap preview, and its finish callback
        /// sets it back to null. OnAnimationAborted compares incoming names against it.
        /// </summary>
        private          string              mSwapAnimName;
        /// <summary>
        /// These names are kept because the page's animation engine reports an abort only by name.
        /// </summary>
        private          string              mSwapFinishAnimName;// AnimationがCardItemインスタンスの外で行われているので、
        /// <summary>
        /// The `as` cast leaves this null when the home page is of another type. It is used only to
        /// show the walkthrough once the card has appeared.
        /// </summary>
        HomePageQXTF7  homePageTF7;
        private          CardNavigationControl mCardNavigation;

        public override CardNavigationControl CardNavigation {
            get { return mCardNavigation; }
            set {
                mCardNavigation = value;
                // The info views are built before the navigation is known, so they get it later
                // through this setter.
                mHtInfoView.CardNavigation = mCardNavigation;
                mWtInfoView.CardNavigation = mCardNavigation;
            }
        }

        /// <summary>
        /// Each read calls the provider again, so a method that reads this property several times,
        /// as RefreshCityInfo does, asks for the watch each time. With no provider the result is
        /// null and the card acts as if no watch is present.
        /// </summary>
        public IWatch Watch {
            get {
                if (mWatchProvider != null) {
                    return mWatchProvider.GetWatch ();
                }
                return null;
            }
        }

        /// <summary>
        /// The handler is attached to the constructor's home page argument, but that argument is
        /// not kept; only the `as` cast to the QXTF7 page type is stored.
        /// </summary>
        public HomeWorldtimeCardQXTF7 (IWatchProvider   watchProvider, HomePage homePage) 
        {
            mWatchProvider        = watchProvider;
            TabTitle              = ObvaLix.Resx.AppResources.world_time_big;
            homePageTF7 = homePage as HomePageQXTF7;
            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;
            // The three durations go to base class properties that set the swipe, page show and
            // page hide timing for this card.
            SwipeAnimDuration     = 600u;
            PageShowAnimDuration  = 400u;
            PageHideAnimDuration  = 300u;
            InitContent ();
        }

        protected override void DisposeItem ()
        {
            base.DisposeItem ();

            // The handler is removed through the navigation owner, because the constructor's home
            // page argument is not stored.
            HomePage owner = CardNavigation.Owner as HomePage;
            if(owner != null)
            {
                owner.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;
            }
        }

        #region Layouting

        // Elementの作成
        private void InitContent ()
        {
            // The theme gives the send button's background and text colours and the text colours
            // of the cancel button and the guide label.
            DordarioTheme baseTheme = App.Model.AppTheme();
            //MainTimeMask
            mMaskView = new BoxView() { BackgroundColor = Color.Black, InputTransparent = true };
            // The mask starts black and is flagged to sit behind the watch. Its opacity and
            // visibility are driven later by the swap preview, and it takes no input so it never
            // blocks taps.
            Elements.Add(new CardItemElement() { View = mMaskView, IsBehindWatch = true });

            // World Time Cityの情報
            mWtInfoViewBg = new DordarioImage () { 
                Source          = "cmn_timebase_worldtime",
            };
            Elements.Add (new CardItemElement () { View = mWtInfoViewBg });

            // Home Time Cityの情報
            mHtInfoViewBg = new DordarioImage() { 
                Source          = "cmn_timebase_hometime", 
                InputTransparent = true,
            };
            Elements.Add (new CardItemElement () { View = mHtInfoViewBg });
            // Home Time Cityの情報
            mHtInfoView = new HomeWorldtimeCityInfoViewQXTF7 (mCardNavigation, true) { InputTransparent = true };
            // The home info view ignores input. Both info views share one rectangle in
            // LayoutContents, so taps on the world area reach mWorldtimeButton, which covers only
            // the world half.
            Elements.Add (new CardItemElement () { View = mHtInfoView });

            // World Time Cityの情報
            mWtInfoView = new HomeWorldtimeCityInfoViewQXTF7 (mCardNavigation, false);
            Elements.Add (new CardItemElement () { View = mWtInfoView });

            // World Time Cityの情報のタップ部分
            mWorldtimeButton = new DordarioButton { AutomationId = "ATImage_Disclosure", BackgroundColor = Color.Transparent };
            // The tap opens the world time settings page, but only while no swap preview is open
            // and the watch is connected.
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add (new CardItemElement () { View = mWorldtimeButton });

            // Send Watch
            mSendButton = new DordarioButton { 
                AutomationId    = "ATButton_Send",
                Style           = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = baseTheme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize        = 14, 
                TextColor       = baseTheme.GetTextColor (AppTheme.COLOR_SEND_WATCH),
                Source          = "cmn_button_icon_send_watch_analog",
                Text            = ObvaLix.Resx.AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add (new CardItemElement () { View = mSendButton });

            // キャンセルボタン
            mCancelButton = new DordarioButton {
                AutomationId    = "ATButton_Cancel",
                BackgroundColor = Color.Transparent,
                Text            = ObvaLix.Resx.AppResources.cancel,
                TextColor       = baseTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize        = 13,
                VerticalTextAlignment   = TextAlignment.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                HeightRequest           = 65,
                Spacing                 = 0,
            };
            mCancelButton.Clicked += MCancelButton_Clicked;
            Elements.Add (new CardItemElement () { View = mCancelButton });

            // 切替えメッセージ
            mMessageLabel = new DordarioLabel
            {
                AutomationId            = "ATLabel_Guide",
                Text                    = ObvaLix.Resx.AppResources.switch_between_main_time_and_world_time,
                TextColor               = baseTheme.GetTextColor(DordarioLabel.ThemeKey),
                FontSize                = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment   = TextAlignment.Start,
                InputTransparent        = true,
            };
            Elements.Add(new CardItemElement() { View = mMessageLabel });

            // 切り替えボタン
            mSwapButton = new DordarioImageButton { 
                AutomationId = "ATButton_Swap",
                Source       = "cmn_button_exchange_time2",
                WidthRequest = 24,
                HeightRequest= 14,
                Padding      = new Thickness(10, 15),
            };
            (mSwapButton as DordarioCompoundControl).Clicked += MSwapButton_Clicked;
            Elements.Add (new CardItemElement () { View = mSwapButton });

            // キャンセル演出用画像
            mCancelView = new DordarioImage() { 
                Opacity     = 0,
                IsVisible   = false,
            };
            // The cancel view starts hidden and fully transparent. The cancel sequence later loads
            // a screenshot into it and fades it out over the reset card.
            Elements.Add (new CardItemElement () { View = mCancelView });
        }

        // レイアウトの確定
        public override void LayoutContents (double parentWidth, double parentHeight)
        {
            // Every bound here is an absolute rectangle derived from the parent size, so this must
            // run again whenever the card size changes.
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.LayoutContents({0}, {1})", parentWidth, parentHeight);
            base.LayoutContents (parentWidth, parentHeight);

            // The watch body size comes from the watch view, so CardNavigation and its WatchView
            // must already exist before the first layout.
            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centred across the card and its vertical centre sits at 35% of the
            // height.
            WatchBounds = new Rectangle(
                (parentWidth - watchWidth) / 2,
                parentHeight * 0.35 - watchHeight / 2,  
                watchWidth, watchHeight);

            // The info row sits 62 above the bottom. Example: height 600 and row height 80 give Y
            // = 458.
            double rectY = parentHeight - 62 - HomeWorldtimeCityInfoViewQXTF7.HEIGHT;
            double centerX = parentWidth / 2;
            double areaWidth = HomeWorldtimeCityInfoViewQXTF7.INFO_AREA_WIDTH;
            double rectHeight = HomeWorldtimeCityInfoViewQXTF7.HEIGHT;

            // The world area is to the left of the centre and the home area to the right, with 8
            // between them. Each info view spans both areas.
            double areaLeft = centerX - 4 - areaWidth;
            // Example: width 400 and area width 150 give areaLeft 46 and an info view 308 wide,
            // running from 46 to 354 and centred on 200.
            Rectangle rectWtView = new Rectangle(areaLeft, rectY, areaWidth * 2 + 8, rectHeight);
            FindElement (mWtInfoView).Bounds = rectWtView;
            Rectangle rectWtInfo = new Rectangle(areaLeft, rectY, areaWidth, rectHeight);
            FindElement (mWtInfoViewBg).Bounds = rectWtInfo;
            FindElement (mWorldtimeButton).Bounds = rectWtInfo;
            // The 44 by 44 swap button is centred across the card and inside the info row.
            // Example: width 400 and row height 80 give X 178 and Y rectY plus 18.
            Rectangle rectSwapButton = new Rectangle((parentWidth - 44) / 2, rectY + (HomeWorldtimeCityInfoViewQXTF7.HEIGHT-44)/2, 44, 44);
            FindElement (mSwapButton).Bounds = rectSwapButton;

            Rectangle rectHtView = rectWtView;
            FindElement (mHtInfoView).Bounds = rectHtView;
            // The home background is the world background moved one area width plus the gap.
            // Example: 46 moves to 204, which is 4 right of the centre at 200, so the two halves
            // mirror each other.
            Rectangle rectHtInfo = rectWtInfo.Offset(areaWidth + 8, 0);
            FindElement (mHtInfoViewBg).Bounds = rectHtInfo;
            // The info views need the full width passed in to lay out their inner labels and
            // clocks; the swap animation later moves those children by one area width plus 8.
            mHtInfoView.LayoutContents(rectHtView.Width);
            mWtInfoView.LayoutContents(rectWtView.Width);

            // Send Watch
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            // 切替えメッセージ
            double y = 0 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            // The cancel button sits at the top left, just below the status bar. It is sized
            // automatically from its text.
            FindElement(mCancelButton).Bounds = new Rectangle(15, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            double y2 = 80 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                // On 4:3 screens the message is moved 30 higher to fit the shorter screen.
                y2 -= 30;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, y2, parentWidth - 30, AbsoluteLayout.AutoSize);

            // Transitionは層を外しているので,Layout下にする必要あり
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight); // 最初は画面外
            // The mask is parked one card height below the top. ExecuteSwapHtWtAnimation lifts it
            // by its own height so it covers the whole card, and each reset path sets TranslationY
            // back to 0. The cancel view covers the card exactly, so a full screen capture shown
            // in it lines up with the live views.
            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight); // Transition中にキャンセルしたとき用
        }

        public override void OnAppearingStarted (bool isPageTransition = false) 
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted (isPageTransition);

            // The card is restored if a swap preview was left open when the card was last shown.
            if (IsInSwapCity) {
                // 地方が入れ替わった後だった場合，表示を元に戻しておく
                RevertViewsAfterSwapAnimation ();
            }

            // City data and clock registration are rebuilt every time the card starts to appear,
            // because the watch or its cities may have changed while the card was hidden.
            RefreshCityInfo ();
            // The preview views are hidden by opacity here, and their visibility is turned off
            // once appearing finishes.
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;

            if (isPageTransition) {
                // The watch view's menu mode is switched only for page transitions; for other
                // appearances the transition animation sets it at its end.
                CardNavigation.WatchView.ChangeDordarioMenuMode (WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            // The battery level is cleared only when the watch is not connected.
            IWatch watch = mWatchProvider.GetWatch ();
            if(!(watch is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.None);
            }
        }

        public override void OnAppearingFinished () 
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.OnAppearingFinished()");
            base.OnAppearingFinished ();
            // The walkthrough call is the only use of the stored QXTF7 page.
            homePageTF7.ShowWalkthroughPage(this);

            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;
            // The swap button takes taps only while the watch is connected. RefreshCityInfo also
            // fades it to zero when disconnected.
            bool isConnected = Watch is ConnectingWatch;
            mSwapButton.IsVisible = isConnected;

            // The page-view event is sent only the first time the card appears in each instance.
            if (mIsFirstTime)
            {
                AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
                instance.TrackState(AdobeTrackState.HomeWorldTime, null);
                mIsFirstTime = false;
            }

            mCancelView.IsVisible = false;  // キャンセル演出用
        }

        public override void OnDisappearingStarted (bool isPageTransition = false) 
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.OnDisappearingStarted()");
            base.OnDisappearingStarted (isPageTransition);
            // The write listener is removed so a late response cannot run the finish animation
            // while the card is hidden.
            ConnectingWatch watch = Watch as ConnectingWatch;
            if (watch != null) {
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            // Hiding the overlay here ends a pending send from the user's point of view. With the
            // listener removed above, no late response can reopen or finish anything.
            if (mOverlay != null) {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        public override void OnDisappearingFinished () 
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.OnDisappearingFinished()");
            base.OnDisappearingFinished ();
            // A preview still open when the card is fully gone is undone, so the next appearance
            // starts from the plain state.
            if (IsInSwapCity) {
                // 中断した場合
                RevertViewsAfterSwapAnimation ();
            }
        }

        #endregion
    
        #region Watch 選択

        void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected) {
                // When the connection is lost, the card is forced to its finished display state
                // for when it appears.
                OnTransitionAnimationFinished(true);  // CancelをCardItem内に閉じておきたかったが……
            }
        }

        public override bool OnBackButtonPressed ()
        {
            bool handled = false;
            // Back cancels the swap preview only while this card is in front and a swap is
            // showing.
            if (CardNavigation.CurrentCard == this && IsInSwapCity) {
                // Null sender and arguments are fine here, because the cancel handler reads
                // neither of them.
                MCancelButton_Clicked (null, null);
                handled = true;
            }
            if (!handled) {
                handled = base.OnBackButtonPressed ();
            }
            return handled;
        }
        #endregion

        #region モードの切替

        public override void InitTransitionAnimations (bool willAppear, bool aAnimate)
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.TransitionAnimations({0})", willAppear);
            base.InitTransitionAnimations (willAppear, aAnimate);

            // The connection state is read once, when the animation is built, and every callback
            // below uses that value even if the connection changes while the animation runs.
            bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);
            if (willAppear) {
                // 登場時はカード本体のみ表示する
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
                            
                
                // The watch view is prepared for the menu mode before the animation, and
                // FadeDordarioMenuMode then drives it with the same progress value as the city
                // views.
                mCardNavigation.WatchView.Prepare4Transition (WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                // The first pair and the update callback drive the city views, the second pair is
                // labelled as the top face, and the two closing callbacks give the cancelled and
                // the finished states. Disconnected cards show the info views at half opacity with
                // their backgrounds and the swap button hidden.
                CardAnimation animation = new CardAnimation (
                    0, 1,
                    (double o) => {
                        // 開始時
                        if (isConnected) {
                            mWtInfoView.Opacity = o;
                            mHtInfoView.Opacity = o;
                            mWtInfoViewBg.Opacity = o;
                            mHtInfoViewBg.Opacity = o;
                            mSwapButton.Opacity = o;
                        } else {
                            // Connectedでない場合わざと薄く表示する
                            double o2 = o * 0.5;
                            mWtInfoView.Opacity = o2;
                            mHtInfoView.Opacity = o2;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                        // This runs on every frame whether or not the watch is connected, so the
                        // watch face always fades in fully even when the city views stop at half.
                        mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                    }, 
                    0, 1,    // Top面
                    null,   // Pattern
                    () => {
                        // Cancel時の表示
                        if (isConnected) {
                            mWtInfoView.Opacity = 0;
                            mHtInfoView.Opacity = 0;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        } else {
                            double o2 = 0;
                            mWtInfoView.Opacity = o2;
                            mHtInfoView.Opacity = o2;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                    },                  
                    () => {
                        // 終了時
                        if (isConnected) {
                            mWtInfoView.Opacity = 1;
                            mHtInfoView.Opacity = 1;
                            mWtInfoViewBg.Opacity = 1;
                            mHtInfoViewBg.Opacity = 1;
                            mSwapButton.Opacity = 1;
                        } else {
                            // Connectedでない場合わざと薄く表示する
                            double o2 = 0.5;
                            mWtInfoView.Opacity = o2;
                            mHtInfoView.Opacity = o2;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                        mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                    },
                    false
                );
                AddPageCardAnimation (animation);
            } else {
                // The disappearing animation reuses the same opacity update with its second pair
                // given as 1 to 0. Its two closing callbacks set every city view to full and then
                // to zero, without checking the connection.
                CardAnimation animation = new CardAnimation (
                    0, 1,
                    (double o) => {
                        if (isConnected) {
                            mWtInfoView.Opacity = o;
                            mHtInfoView.Opacity = o;
                            mWtInfoViewBg.Opacity = o;
                            mHtInfoViewBg.Opacity = o;
                            mSwapButton.Opacity = o;
                        } else {
                            // Connectedでない場合わざと薄く表示する
                            double o2 = o * 0.5;
                            mWtInfoView.Opacity = o2;
                            mHtInfoView.Opacity = o2;
                            mWtInfoViewBg.Opacity = 0;
                            mHtInfoViewBg.Opacity = 0;
                            mSwapButton.Opacity = 0;
                        }
                    }, 
                    1, 0, 
                    null, 
                    () => {
                        // 開始時
                        mWtInfoView.Opacity = 1;
                        mHtInfoView.Opacity = 1;
                        mWtInfoViewBg.Opacity = 1;
                        mHtInfoViewBg.Opacity = 1;
                        mSwapButton.Opacity = 1;
                    },
                    () => {
                        // 終了時
                        mWtInfoView.Opacity = 0;
                        mHtInfoView.Opacity = 0;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    },
                    false
                );
                AddPageCardAnimation (animation);
            }
        }

        // 初期化Transition完了
        public override void OnTransitionAnimationFinished (bool willAppear)
        {
            // Sets the final appearing state at once, with no animation. It is also reached when
            // the connection is lost and when an appearing animation is aborted, so the displayed
            // result follows the connection state at that moment.
            base.OnTransitionAnimationFinished (willAppear);
            // Only the appearing case does anything here; the disappearing end state is left to
            // the animation's own callbacks.
            if (willAppear) {
                bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);
                if (isConnected) {
                    mWtInfoView.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                } else {
                    // Connectedでない場合わざと薄く表示する
                    mWtInfoView.Opacity = 0.5;
                    mHtInfoView.Opacity = 0.5;
                    mWtInfoViewBg.Opacity = 0;
                    mHtInfoViewBg.Opacity = 0;
                    mSwapButton.Opacity = 0;
                }
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                // The cancel view is hidden here too, in case a cancel effect was left showing
                // when the transition ended.
                mCancelView.IsVisible = false;
            }
        }
        #endregion

        #region City情報

        // City情報の更新
        private void RefreshCityInfo ()
        {
            // Cities come only from a ConnectingWatch or a RegisteredWatch; any other watch or no
            // watch leaves both null. Only the connected case sets isConnected.
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;
            if (Watch != null) {
                if (Watch is ConnectingWatch) {
                    isConnected = true;
                    ConnectingWatch cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                } else if (Watch is RegisteredWatch) {
                    RegisteredWatch rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }

            // The updater is stopped while the clocks are re-registered, and restarted only if it
            // was already running.
            bool isClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            CardNavigation.StopClockUpdater ();
            CardNavigation.UnregisterClock (mHtInfoView);
            CardNavigation.UnregisterClock (mWtInfoView);

            // Both cities are needed; if either one is missing, both views fall back to the two
            // fixed city ids from CityData, so the card never shows one real city and one default.
            if (htCity != null && wtCity != null) {
                mHtInfoView.SetCity (htCity);
                mWtInfoView.SetCity (wtCity);
                CardNavigation.RegisterClock (mHtInfoView, htCity);
                CardNavigation.RegisterClock (mWtInfoView, wtCity);
            } else {
                // 未登録時のデフォルトCity
                City defaultHtCity = CityData.Instance.GetCity (281u);
                City defaultWtCity = CityData.Instance.GetCity (202u);
                mHtInfoView.SetCity (defaultHtCity);
                mWtInfoView.SetCity (defaultWtCity);
                CardNavigation.RegisterClock (mHtInfoView, defaultHtCity);
                CardNavigation.RegisterClock (mWtInfoView, defaultWtCity);
            }

            mHtInfoView.SetIsConnected (isConnected);
            mWtInfoView.SetIsConnected (isConnected);
            // The world time tap area is hidden as well as made input transparent while
            // disconnected, so a disconnected card cannot open the settings page.
            mWorldtimeButton.IsVisible = isConnected;
            // The world time tap area only takes taps while the watch is connected.
            mWorldtimeButton.InputTransparent = !isConnected;
            mHtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mWtInfoViewBg.Opacity = isConnected ? 1 : 0;
            mSwapButton.Opacity = isConnected ? 1 : 0;

            if (isClockUpdaterRunning) {
                CardNavigation.StartClockUpdater ();
            }
        }
        #endregion

        #region Button Clicked

        // 下部をTapされたときはPage遷移
        // 基本的な変更モードを引き継いでPageへ移動
        void MWorldtimeButton_Clicked (object sender, EventArgs e)
        {
            // AA計測
            City htCity = null;
            City wtCity = null;
            if (Watch != null) {
                if (Watch is ConnectingWatch) {
                    ConnectingWatch cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                } else if (Watch is RegisteredWatch) {
                    RegisteredWatch rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }
            AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
            // htCity and wtCity are null when no watch is present, and then null names are sent.
            instance.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);
            
            // The analytics event above is sent on every tap, but the page is pushed only when no
            // preview is open and the watch is connected.
            if(!IsInSwapCity && Watch is ConnectingWatch)
            {
                WorldtimePage page = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(page);
            }
        }

        // City切り替え
        async void MSwapButton_Clicked (object sender, EventArgs e)
        {
            // AA計測
            City htCity = null;
            City wtCity = null;
            if (Watch != null) {
                if (Watch is ConnectingWatch) {
                    ConnectingWatch cw = Watch as ConnectingWatch;
                    htCity = cw.HTCity;
                    wtCity = cw.WTCity;
                } else if (Watch is RegisteredWatch) {
                    RegisteredWatch rw = Watch as RegisteredWatch;
                    htCity = rw.HTCity;
                    wtCity = rw.WTCity;
                }
            }
            AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
            // The switching event is sent before the watch is checked, so it is logged even when
            // the watch is not connected or refuses the swap.
            instance.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            // Nothing is animated unless the current watch is a ConnectingWatch.
            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if(watch != null)
            {
                // The watch may refuse a swap at certain times; the user is told and nothing is
                // animated.
                if(!watch.EnabledSwapHTWTCity)
                {
                    // 切り替え不可時刻
                    await CardNavigation.Owner.DisplayAlert("", ObvaLix.Resx.AppResources.city_swapping_is_not, ObvaLix.Resx.AppResources.ok);
                    return;
                }
                // A second tap while a preview is open does nothing, because the animation would
                // otherwise clone the cities and fill the view lists again.
                if(!IsInSwapCity)
                { 
                    ExecuteSwapHtWtAnimation();
                }
            }
        }

        // SEND
        void MSendButton_Clicked (object sender, EventArgs e)
        {
            // 設定をWatchに送る
            ConnectingWatch watch = Watch as ConnectingWatch;
            if (watch != null) {
                // The overlay is kept in a field so the response handler and OnDisappearingStarted
                // can both hide it.
                mOverlay = new LoadingOverlay ();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                // The listener is added before the write so the response cannot arrive before it
                // is hooked up.
                watch.OnWriteResponse += Watch_OnWriteResponse;
                // The write result comes back later through OnWriteResponse, not from this call.
                watch.WriteSwapHTWTCity();

                // AA計測
                AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
                instance.ActionStartBLECommunication(watch.ModelName, ReasonOfConnection.SwapHTWTCity, "event108");
            }
        }

        // WatchにWrite結果の通知
        void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other GATT targets are ignored and the listener stays attached.
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity) {
                ConnectingWatch watch = Watch as ConnectingWatch;
                if (watch != null) {
                    // The listener is removed on the first matching response, so each send gets at
                    // most one reaction.
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }
                if (mOverlay != null) {
                    // The result is read before the hide callback runs, and the callback closes
                    // over this copy.
                    bool success = (e.Result == WatchConstants.GattResult.Success);
                    // Both the overlay and the follow-up animation are handled inside the hide
                    // callback. When the overlay is already gone, only the analytics below run.
                    mOverlay.RequestHide(() => {
                        CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                        mOverlay = null;
                        // The finish animation runs after the overlay hides, so it is not drawn
                        // under it. A failed write runs the cancel animation instead.
                        if (success) {
                            ExecuteSwapHtWtFinishAnimation();   // Overlayを消してからの方が邪魔にならない
                        } else {
                            ExecuteSwapHtWtCancelAnimation();
                        }
                    }, success);
                }
                // AA計測
                AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success) {
                    // On success the event data carries the watch's city names, while the failure
                    // path sends no data at all.
                    var eventData = new Dictionary<string, string>();
                    // The watch already holds the swapped cities at this point, so these are the
                    // values after the swap.
                    eventData.Add("after_ht_city", watch.HTCity.CityName);
                    eventData.Add("after_wt_city", watch.WTCity.CityName);
                    instance.ActionSuccessBLECommunication(null, "event118");
                    instance.TrackState(AdobeTrackState.HwHwtSettingChange, eventData);
                } else {
                    instance.ActionFailedBLECommunication();
                }
            }
        }

        // Cancel Button
        void MCancelButton_Clicked (object sender, EventArgs e)
        {
            // A tap with no preview open does nothing.
            if (IsInSwapCity) {
                ExecuteSwapHtWtCancelAnimation ();
            }
        }
        #endregion

        #region 切り替え

        public override void OnAnimationAborted (string name)
        {
            Log.Debug(string.Empty, "HomeWorldtimeCardQXTF7.OnAnimationAborted({0})", name);
            // The base class gets every aborted name first; this card only reacts to its own two
            // names.
            base.OnAnimationAborted (name);
            // Only this card's own swap animations bring the views back.
            if (name == mSwapAnimName || name == mSwapFinishAnimName) {
                RevertViewsAfterSwapAnimation ();
            }
        }

        // 切り替え完了
        private void ExecuteSwapHtWtFinishAnimation ()
        {
            // If another card is in front, the finish animation is skipped and the views are reset
            // at once.
            if (CardNavigation.CurrentCard != this) {
                RevertViewsAfterSwapAnimation ();
                return;
            }

            // Callback→SwapFinish
            // マスクを消す。メインを切り替えて、アニメ前の表示に戻す

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // The views are reset before the finish animation starts, so it only has to fade the
            // chrome and move the watch and send button back.
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The views are given the swapped cities here. mHtCityForSwap is the old home city,
            // which now becomes the world city.
            mWtInfoView.SetCity (mHtCityForSwap);// already interchanged

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity (mWtCityForSwap);// already interchanged

            const uint msec = 700u;
            // Every part below spans the whole run, because 700 / 700 is 1, so they all start and
            // end together.
            Animation animation = new Animation ();

            // SendボタンHide
            animation.Add (0, 700.0f/msec, new Animation (
                y => { mSendButton.TranslationY = y; }, 
                mSendButton.TranslationY, 
                0, 
                Easing.CubicOut));

            // 表示を元の表示のFadeOut・FadeIn
            animation.Add (0, 700.0f/msec, new Animation (
                o => { 
                    foreach(View view in mFadedOutViews)
                    {
                        // Math.Max stops a view that is already brighter from being dimmed by this
                        // fade-in.
                        view.Opacity = Math.Max(view.Opacity, o);
                    }
                    // The navigation bar is in the faded-out list as well, but here it follows the
                    // progress directly rather than through Math.Max.
                    CardNavigation.Owner.NavigationBar.Opacity = o;
                    // The mask, cancel button and message fade from full to zero as the chrome
                    // comes back.
                    foreach(View view in mFadedInViews)
                    {
                        view.Opacity = 1 - o;
                    }
                    CardNavigation.ChangeTabOpacity(o);
                }, 
                0, 
                1)); 

            // 切り替わりそうなCity情報の移動を停止する
            animation.Add (0, 700.0f/msec, new Animation (
                x => { mWtInfoView.Caption.TranslationX = x; }, 
                mWtInfoView.Caption.TranslationX, 
                0, 
                Easing.CubicOut));

            // WatchをOriginal位置まで移動
            Point watchOffset = WatchOffset();
            // The watch is moved from wherever the preview left it to WatchOffset, which is the
            // laid-out position.
            animation.Add (0, 700.0f/msec, new Animation (
                y => {CardNavigation.WatchView.TranslationY = y; }, 
                CardNavigation.WatchView.TranslationY, 
                watchOffset.Y, 
                Easing.CubicOut));

            // The clocks are only registered again if the watch is still connected. The mask and
            // user interaction are restored either way.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation (animation, msec, null, () => {
                // The finish name is cleared first, so an abort reported after this point no
                // longer triggers a revert.
                mSwapFinishAnimName = null;
                // Clearing the lists makes IsInSwapCity false, which ends the preview for the back
                // button, the cancel button and the appearing callbacks.
                mFadedInViews.Clear ();
                mFadedOutViews.Clear ();
                mTranslatedViews.Clear ();
                // After a successful write the watch already holds the swapped cities, so reading
                // them again here gives the new home and world pair for the watch view and the
                // clocks.
                ConnectingWatch interchangedWatch = mWatchProvider.GetWatch() as ConnectingWatch;
                if(interchangedWatch != null)
                {
                    CardNavigation.WatchView.AdjustHomeCity(interchangedWatch.HTCity);
                    CardNavigation.WatchView.AdjustWorldCity(interchangedWatch.WTCity);
                    CardNavigation.RegisterClock(mHtInfoView, interchangedWatch.HTCity);
                    CardNavigation.RegisterClock(mWtInfoView, interchangedWatch.WTCity);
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

        // Cancel Sequence
        private void ExecuteSwapHtWtCancelAnimation ()
        {
            // As in the finish path, another card in front means no effect is played and the views
            // are reset at once.
            if (CardNavigation.CurrentCard != this) {
                RevertViewsAfterSwapAnimation ();
                return;
            }

            // Capture Mask Image
            CardNavigation.Owner.IsUserInteractionEnable = false;
            //隠しているViewを掛け合あわせて，WatchViewを撮影
            Task<string> tempConbinationFile = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");

            // The screenshot task is started on the calling thread and only awaited on the
            // background task. The stopwatch there measures how long that wait takes.
            Task.Run(async() =>
            {
                Stopwatch miliSec = new Stopwatch();
                miliSec.Start();
                string capturedFile = null;
                try
                {
                    capturedFile = await tempConbinationFile;
                }
                catch (Exception ex)
                {
                    // A failed capture is only logged; capturedFile stays null and the main thread
                    // path below reverts instead of animating.
                    Debug.WriteLine(ex);
                }
                // All view changes after the capture are sent back to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A failed capture restores the views at once and turns user interaction back on.
                    if (capturedFile == null)
                    {
                        RevertViewsAfterSwapAnimation();
                        CardNavigation.Owner.IsUserInteractionEnable = true;
                    }
                    else
                    {
                        miliSec.Stop();
                        GarrezoAppPage page = CardNavigation.Owner;

                        // Time spent taking the screenshot is taken off the animation's start,
                        // capped at 700 ms, so the overall cancel effect stays about the same
                        // length. Example: 300 ms gives a 1400 ms duration.
                        uint delay = Math.Min((uint)miliSec.ElapsedMilliseconds, 700);
                        // Example: a capture that takes 900 ms is capped at 700, giving a 1000 ms
                        // duration, the shortest possible.
                        uint duration = 1700 - delay;

                        const string animationName = "HOME_CANCEL_ANIMATION";


                        HomePage homePage = CardNavigation.Owner as HomePage;
                        Animation animation = new Animation();
                        mCancelView.Opacity = 1;
                        // The task has already completed with a path at this point, so reading
                        // Result does not block.
                        mCancelView.Source = tempConbinationFile.Result;

                        mCancelView.IsVisible = true;
                        //アニメーション追加
                        bool first = true;
                        // The first callback resets the whole card once, under the screenshot
                        // shown at full opacity, so the user keeps seeing the captured preview
                        // while the views behind it return to the unswapped state.
                        AnimUtils.AddAnimation(animation, v =>
                        {

                            // The flag makes the reset run on the first frame only, although the
                            // callback is called on every frame of this part.
                            if (first)
                            {
                                first = false;
                                // The reset runs only while the watch is still connected.
                                // Otherwise the views, lists and cloned cities stay as they are
                                // until a later revert.
                                ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (watch != null)
                                {
                                    // for ScreenShot
                                    mWtInfoView.CityNameLabel.TranslationX = 0;
                                    mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.WT_CITY_NAME_COLOR;
                                    mWtInfoView.DateView.TranslationX = 0;
                                    mWtInfoView.ClockView.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.HT_CITY_NAME_COLOR;
                                    mHtInfoView.DateView.TranslationX = 0;
                                    mHtInfoView.ClockView.TranslationX = 0;
                                    mSendButton.TranslationY = 0;

                                    foreach(View view in mFadedOutViews)
                                    {
                                        // The navigation bar and title image are not reset here;
                                        // the second animation brings them back in step with the
                                        // image fading.
                                        if(view != CardNavigation.Owner.NavigationBar &&
                                            view != homePage.TitleImage)
                                        {
                                            view.Opacity = 1;
                                        }
                                    }
                                    // Emptying the faded-in views and then clearing the lists
                                    // below ends the preview, since IsInSwapCity reads the list
                                    // count.
                                    foreach(View view in mFadedInViews) {
                                        view.Opacity = 0;
                                    }
                                    // The tabs return to full opacity at once, while the
                                    // navigation bar and title wait for the second part.
                                    CardNavigation.ChangeTabOpacity(1);

                                    mWtInfoView.Caption.TranslationX = 0;
                                    Point watchOffset = WatchOffset();
                                    CardNavigation.WatchView.TranslationY = watchOffset.Y;
                                    mFadedInViews.Clear();
                                    mFadedOutViews.Clear();
                                    mTranslatedViews.Clear();

                                    // The watch has not changed on cancel, so its current cities
                                    // are the ones from before the preview.
                                    CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                                    CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);
                                    CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                                    CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                                    CardNavigation.StartClockUpdater();

                                    // クリア
                                    mHtCityForSwap = null;
                                    mWtCityForSwap = null;
                                    mMaskView.IsVisible = false;
                                    mCancelButton.IsVisible = false;
                                    mMaskView.TranslationY = 0;
                                }
                            }

                        }, duration, 200, 100, 0, 1, Easing.Linear); //start from 100 to 300 msec

                        // This part runs with values from 1 down to 0, so the navigation bar and
                        // title image rise from 0 to 1 while the screenshot fades from 1 to 0,
                        // cross-fading to the reset card.
                        AnimUtils.AddAnimation(animation, v =>
                        {
                            CardNavigation.Owner.NavigationBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;
                            mCancelView.Opacity = v;
                        },
                        duration, (1000 - delay), 700 /*Started with 300msec after*/, 1, 0, Easing.Linear);

                        // Start animation
                        mSwapFinishAnimName = page.StartAnimation(animation, duration, null, () => {
                            // The finish callback releases the screenshot and turns interaction,
                            // flicking and the watch move timer back on. The name is stored so an
                            // abort reverts the card instead.
                            mSwapFinishAnimName = null;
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

        // 切り替え開始
        private void ExecuteSwapHtWtAnimation ()
        {
            // Interaction is turned off here and back on in the animation's finish callback, so
            // the preview cannot be tapped halfway.
            WatchView watchView = CardNavigation.WatchView;
            // The watch move timer is stopped for the whole preview and restarted by the finish,
            // cancel or revert path.
            CardNavigation.StopWatchMoveAnimationTimer ();
            CardNavigation.Owner.IsUserInteractionEnable = false;

            // UIの表示/非表示の設定
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;
            // The mask starts one full height above its place and is brought into view by its
            // opacity.
            mMaskView.TranslationY = -mMaskView.Height;

            // 古い地方名を時刻の更新を行わないようにする
            CardNavigation.StopClockUpdater ();
            // The info views are unregistered so the clock updater cannot overwrite the old city
            // times while they are being animated.
            CardNavigation.UnregisterClock (mHtInfoView);
            CardNavigation.UnregisterClock (mWtInfoView);

            // FadeOutする
            mFadedOutViews.Clear ();
            // Each view listed here is dimmed by the animation below and restored later either by
            // the finish animation through Math.Max or by the revert setting full opacity.
            mFadedOutViews.Add (CardNavigation.Owner.NavigationBar);
            mFadedOutViews.Add (mSwapButton);
            mFadedOutViews.Add (mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add (CardNavigation.LeftBorder);
            mFadedOutViews.Add (CardNavigation.RightBorder);
            mFadedOutViews.Add (CardNavigation.CenterBorder);
            mFadedOutViews.Add (CardNavigation.TabLeftEdge);
            mFadedOutViews.Add (CardNavigation.TabRightEdge);
            HomePage homePage = CardNavigation.Owner as HomePage;
            mFadedOutViews.Add(mHtInfoViewBg);
            mFadedOutViews.Add(mWtInfoViewBg);
            mFadedOutViews.Add (homePage.TitleImage);
            mFadedOutViews.Add(mHtInfoView.BackgroundView);
            mFadedOutViews.Add(mWtInfoView.BackgroundView);
            mFadedOutViews.Add(watchView.BodyImage);

            // FadeInする
            mFadedInViews.Clear ();
            // Adding to this list is what makes IsInSwapCity true, from this point until a finish,
            // cancel or revert clears it.
            mFadedInViews.Add (mMaskView);
            mFadedInViews.Add (mCancelButton);
            mFadedInViews.Add (mMessageLabel);
            mTranslatedViews.Clear ();
            mTranslatedViews.Add (CardNavigation.WatchView);
            mTranslatedViews.Add (mHtInfoView.CityNameLabel);
            mTranslatedViews.Add (mHtInfoView.DateView);
            mTranslatedViews.Add (mHtInfoView.ClockView);
            mTranslatedViews.Add (mWtInfoView.CityNameLabel);
            mTranslatedViews.Add (mWtInfoView.DateView);
            mTranslatedViews.Add (mWtInfoView.ClockView);
            mTranslatedViews.Add (mWtInfoView.Caption);
            mTranslatedViews.Add (mSendButton);

            // All the segment start and end points below are milliseconds divided by this total,
            // which gives the 0 to 1 fractions the Animation needs.
            const uint msec = 6500u;
            // The animation parts below run in this order: the second hand tracks live seconds,
            // the chrome fades, the watch moves, the names and times slide, the hands turn, the
            // watch flashes and the send button rises.
            Animation animation = new Animation ();
            
            // The swap tap has already checked that the watch is a ConnectingWatch, so this cast
            // gives that same kind of watch.
            ConnectingWatch watch = mWatchProvider.GetWatch () as ConnectingWatch;
            // 入れ替え対象のCityを控える
            mWtCityForSwap = watch.WTCity.Clone;
            // Cloning keeps the start values fixed while the animation runs, even if the watch
            // updates its own city objects meanwhile.
            mHtCityForSwap = watch.HTCity.Clone;
            // The second hand is only moved when the home time second changes, not on every frame.
            int sec = -1;   // 前回の値
            // This part covers 0 to 3500 ms, so the second hand follows the live home time until
            // the hands start turning to the other time.
            animation.Add (0, 3500.0f/msec, new Animation (//各Frame数/Frame Count
                v => { 
                    // Watchの針の動きを，表示に合わせて停止したい
                    int htMsec = (watch.HTCityTimeInfo.DateTime.Second);
                    // The starting value of -1 makes sure the first frame always sets the hand.
                    if (sec != htMsec) {
                        sec = htMsec;
                        // Each second is 6 degrees of the dial. Example: 30 seconds gives 180
                        // degrees.
                        watchView.AdjustHand (HandType.Sec, sec * 6.0);
                    }
                }, 
                0, 1));

            // 何らかのアニメーションでメインの時刻をマスクして，
            // 切り替わったCityと地方の情報を見せるステップへ移行する
            animation.Add (200.0f/msec, 800.0f/msec, new Animation (
                o => { 
                    // 表示をFade Out
                    CardNavigation.Owner.NavigationBar.Opacity = o;
                    // Between 200 and 800 ms the chrome fades from 1 to 0 while the mask rises
                    // from 0 to 1, and all the values come from the same single progress value.
                    homePage.TitleImage.Opacity = o;
                    mSwapButton.Opacity = o;
                    mHtInfoViewBg.Opacity = o;
                    mWtInfoViewBg.Opacity = o;
                    mHtInfoView.BackgroundView.Opacity = o;
                    mWtInfoView.BackgroundView.Opacity = o;
                    // 表示をFade In
                    mMaskView.Opacity = 1 - o;

                    CardNavigation.ChangeTabOpacity(o);
                    CardNavigation.LeftBorder.Opacity = o;
                    CardNavigation.RightBorder.Opacity = o;
                    CardNavigation.CenterBorder.Opacity = o;
                    CardNavigation.TabLeftEdge.Opacity = o;
                    CardNavigation.TabRightEdge.Opacity = o;
                }, 
                1, 0));

            // Watch画像の明度を落とす
            animation.Add (200.0f/msec, 800.0f/msec, new Animation (
                o => { watchView.BodyImage.Opacity = o; }, 
                1, 0.5));

            // CityInfoViewの地方名にメッセージを表示させる
            // 表示が完了したら，時刻やCity名の切り替えを開始する．
            Point watchOffset = WatchOffset();
            // The watch is moved so its centre sits at 42% of the card height while the swap is
            // shown. In layout its centre sits at 35%.
            double watchTop = CardNavigation.Height * 0.42 - watchView.BODY_HEIGHT / 2;
            // The translation is taken relative to the watch's laid-out Y. Example: height 600 and
            // body 200 give a target top of 152; if the watch sits at 110, the 35% layout, the
            // watch moves down 42.
            double watchOffsetDiff = watchTop - watchView.Y;
            // The watch, the caption and the cancel button with the message all move over the same
            // 500 to 1500 ms.
            animation.Add (500.0f/msec, 1500.0f/msec, new Animation (
                y => {watchView.TranslationY = y; }, 
                watchOffset.Y, 
                watchOffsetDiff, Easing.CubicOut));
            
            double animWidth = HomeWorldtimeCityInfoViewQXTF7.INFO_AREA_WIDTH;
            // The caption is moved so it is centred inside one info area. Example: area 150 and
            // caption 50 give 50, and the offset is that minus the caption's current X.
            double cWidth = (animWidth - mWtInfoView.Caption.Width) / 2;
            // The caption then stays at this offset until a finish, cancel or revert sets its
            // TranslationX back to 0.
            double offset = cWidth - mWtInfoView.Caption.X;

            animation.Add (500.0f/msec, 1500.0f/msec, new Animation (
                x => { mWtInfoView.Caption.TranslationX = x; }, 
                0,
                offset, Easing.CubicOut));

            // The disclosure icon fades out as the cancel button and message fade in, because
            // tapping the world area does nothing during a preview.
            animation.Add (500.0f/msec, 1500.0f/msec, new Animation (
                o => { 
                    // 表示をFade In
                    mCancelButton.Opacity = o;
                    mMessageLabel.Opacity = o;

                    mWtInfoView.DisclosureIcon.Opacity = 1 - o; }, 
                0, 1));
            
            // CityNameを移動させる
            double hMoveAmount = animWidth + 8;
            // One area width plus the 8 gap is the distance between the two areas' left edges in
            // LayoutContents, so each name lands exactly in the other area.
            animation.Add (1800.0f/msec, 2500.0f/msec, new Animation (
                x => {
                    mWtInfoView.CityNameLabel.TranslationX = x;
                    mHtInfoView.CityNameLabel.TranslationX = -x;
                }, 
                0, 
                hMoveAmount, Easing.CubicOut));

            // CityNameを色替え
            animation.Add (1800.0f/msec, 2500.0f/msec, new Animation (
                v => { 
                    // The world city label blends from (227,11,32) to white and the home label
                    // blends the other way. Math.Min stops any overshoot past 255 when the easing
                    // goes beyond 1.
                    int r = Math.Min(255, 227 + (int)(28 * v));
                    int g = Math.Min(255, 11 + (int)(244 * v));
                    int b = Math.Min(255, 32 + (int)(223 * v));

                    int hr = Math.Min(255, 255 + (int)(-28 * v));
                    int hg = Math.Min(255, 255 + (int)(-244 * v));
                    int hb = Math.Min(255, 255 + (int)(-223 * v));

                    // Example: at v = 0.5 the world label is (241, 133, 143) and the home label
                    // (241, 133, 144), so both pass through nearly the same colour halfway.
                    mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(r, g, b);
                    mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(hr, hg, hb);

                }, 
                0, 1, Easing.CubicOut));
            // 時刻を移動させる
            animation.Add (2000.0f/msec, 2700.0f/msec, new Animation (
                x => { 
                    // The times follow the names 200 ms later and move by the same amount, so each
                    // block ends in the other area.
                    mWtInfoView.DateView.TranslationX = x; 
                    mWtInfoView.ClockView.TranslationX = x; 
                    mHtInfoView.DateView.TranslationX = -x; 
                    mHtInfoView.ClockView.TranslationX = -x;
                }, 
                0, 
                hMoveAmount, Easing.CubicOut));

            // The swap targets were cloned from the watch before the animation began, so these
            // times are the moment of capture; the hands are animated from that snapshot, not from
            // a live clock.
            DateTime htTime = mHtCityForSwap.CityTimeInfo.DateTime;
            // Both times come from the clones, so the start points are fixed for the whole run.
            DateTime wtTime = mWtCityForSwap.CityTimeInfo.DateTime;
            // HTとWTの差をなくす
            int htSeconds = htTime.Hour * 60 * 60 + htTime.Minute * 60 + htTime.Second + 6;    // 急な変化にならないように6秒は最初から進めておく
            // Both totals include the same 6 second lead, so it cancels out in the differences
            // below.
            int wtSeconds = wtTime.Hour * 60 * 60 + wtTime.Minute * 60 + wtTime.Second + 6;
            // The home time hands travel forward from the home time to the world time. Example:
            // home 23:00 (82806) and world 01:00 (3606) give -79200, which wraps to 7200, two
            // hours forward instead of twenty-two back.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0) {
                htMovingSeconds += 24 * 60 * 60;
            }

            // The second hand makes at most 180 seconds of sweep plus the leftover seconds, so a
            // large move never spins it through thousands of turns. Example: 7200 seconds gives
            // 180 + 0 = 180, three full turns that land on the same second.
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;
            // The world time hands travel the other way round, from the world time to the home
            // time, wrapped into 0 to 86399 in the same way.
            int wtMovingSeconds = htSeconds - wtSeconds;
            if (wtMovingSeconds < 0) {
                wtMovingSeconds += 24 * 60 * 60;
            }
            // The world time hour hand is chosen once from the face's 24-hour setting, before the
            // animation starts.
            HandType hourHand = (watchView.Is24HourClock) ? HandType.ShortHour24 : HandType.ShortHour12;
            // Between 3500 and 4500 ms both sets of hands turn with CubicInOut easing; the home
            // time hands move toward the world time and the world time hands toward the home time.
            animation.Add (3500.0f/msec, 4500.0f/msec, new Animation (
                v => { 
                    // HomeTimeの計算
                    double currentTime = (htSeconds + htMovingSeconds * v) % WatchConstants.SECONDS_PER_DAY; 
                    // 秒周だけ180秒回す
                    double secDegree = ((htSeconds + htSecondHandMoving * v) % 60) * 6;
                    // Minutes are taken from the total seconds: 60 seconds per minute, wrapped at
                    // 60, and 6 degrees per minute.
                    double minDegree = (currentTime / 60 % 60) * 6;
                    // Each hour is 30 degrees on a 12-hour dial. Example: 15:30 is 15.5 % 12 =
                    // 3.5, which gives 105 degrees.
                    double hourDegree = ((currentTime / 60) / 60 % 12) * 30;
                    // Example: home 23:00 to world 01:00 at v = 1 gives 82806 + 7200 = 90006
                    // before the wrap by SECONDS_PER_DAY, and the second hand gets (82806 + 180) %
                    // 60 = 6, so 36 degrees, the same second as the world time 3606.
                    watchView.AdjustHand (HandType.Sec, secDegree);
                    watchView.AdjustHand (HandType.Min, minDegree);
                    watchView.AdjustHand (HandType.ShortHour, hourDegree);

                    // WorldTimeの計算
                    double currentTime2 = (wtSeconds + wtMovingSeconds * v) % WatchConstants.SECONDS_PER_DAY; 
                    // The world time hands are passed raw minute and hour values, not degrees. The
                    // home time hands are passed degrees.
                    double minDegree2 = (currentTime2 / 60 % 60);
                    // The hour value is not wrapped at 12, so it runs from 0 to under 24, and the
                    // chosen hand type decides how it is shown.
                    double hourDegree2 = ((currentTime2 / 60) / 60);
                    watchView.AdjustHand (HandType.SubSecOne, currentTime2 % 60);
                    watchView.AdjustHand (HandType.WorldTimeMinute, minDegree2);
                    // The hand type was fixed before the animation, so changing the 24-hour
                    // setting during the run does not switch hands.
                    watchView.AdjustHand (hourHand, hourDegree2);
                },
                0, 1, Easing.CubicInOut,
                () => {
                    // 何かの拍子に値が食い違わないための処理の予定
                    watchView.AdjustHomeCity(mWtCityForSwap);
                    // Together with the previous line, the watch view is given the crossed clones
                    // when the hands finish, so its city state matches the time the hands now
                    // show.
                    watchView.AdjustWorldCity(mHtCityForSwap);
                }
            ));

            // The flash runs from 4800 to 5400 ms, after the hands have settled.
            animation.Add (4800.0f/msec, 5400.0f/msec, new Animation (
                t => {
                    // This raised cosine goes 0 → 1 → 0 once as t runs from 0 to 1, so the flash
                    // fades in and out with no jump at either end.
                    double v = (1 - Math.Cos(t*Math.PI*2)) / 2;
                    // Example: t = 0.25 gives (1 - cos(pi/2)) / 2 = 0.5, and t = 0.5 gives the
                    // peak of 1.
                    watchView.FlashHands(v);
                    watchView.FlashFace(v);
                }, 
                0, 1, null, 
                () => {
                    // The flash is cleared on finish so the hands and face are never left
                    // part-lit.
                    watchView.FlashHands(0); 
                    watchView.FlashFace(0);
                }));
            
            // SendButtonを表示
            animation.Add (5800.0f/msec, 6500.0f/msec, new Animation (
                y => { mSendButton.TranslationY = y; }, 
                0, 
                -mSendButton.Height, Easing.CubicOut));

            // Start animation
            mSwapAnimName = CardNavigation.Owner.StartAnimation (animation, msec, null, () => {
                // Clearing the name here means an abort after the preview has finished no longer
                // triggers a revert through OnAnimationAborted.
                mSwapAnimName = null;
                CardNavigation.Owner.IsUserInteractionEnable = true;
                // Flicking stays off after the swap preview, so the user cannot leave the card
                // until they send or cancel.
                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        // 切り替え済み表示を戻す
        private void RevertViewsAfterSwapAnimation ()
        {
            // Fade Out Layer
            mWtInfoView.CityNameLabel.TranslationX = 0;
            // The same resets as the finish animation are applied at once, with no animation.
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The crossed clones are set first; when the watch is still connected they are
            // replaced below by the watch's own cities, which decide what is shown.
            mWtInfoView.SetCity (mHtCityForSwap);

            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXTF7.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity (mWtCityForSwap);

            // The send button is laid out at the card's full height, just below the visible area;
            // the preview lifts it by its own height, and zero translation puts it back out of
            // view.
            mSendButton.TranslationY = 0;

            // If the list is already empty, as when no preview was ever started, this loop does
            // nothing.
            foreach(View view in mFadedOutViews) {
                view.Opacity = 1;
            }
            // The navigation bar is set directly as well, so it comes back even when the list was
            // empty or it had been dimmed by the cancel path.
            CardNavigation.Owner.NavigationBar.Opacity = 1;

            foreach(View view in mFadedInViews) {
                view.Opacity = 0;
            }

            WatchView watchView = CardNavigation.WatchView;
            // The flash is cleared in case the preview was interrupted during the flash part.
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity (1);

            mWtInfoView.Caption.TranslationX = 0;

            Point watchOffset = WatchOffset();
            CardNavigation.WatchView.TranslationY = watchOffset.Y;

            // Clearing the lists ends the preview for IsInSwapCity.
            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            // Clocks are registered again and the updater restarted only for a connected watch;
            // otherwise the info views stay unregistered until RefreshCityInfo runs on the next
            // appearance.
            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null) {
                watchView.AdjustHomeCity (watch.HTCity);
                watchView.AdjustWorldCity (watch.WTCity);
                mHtInfoView.SetCity (watch.HTCity);
                mWtInfoView.SetCity (watch.WTCity);
                CardNavigation.RegisterClock (mHtInfoView, watch.HTCity);
                CardNavigation.RegisterClock (mWtInfoView, watch.WTCity);
                CardNavigation.StartClockUpdater ();
            }

            // クリア
            mHtCityForSwap = null;
            mWtCityForSwap = null;
            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;

            mMaskView.TranslationY = 0;
            // Only the finish name is cleared here; the swap preview name is cleared by that
            // animation's own finish callback.
            mSwapFinishAnimName = null;

            // Flicking and the watch move timer are turned back on, undoing the preview's lock on
            // leaving the card.
            CardNavigation.IsFlickEnable = true;
            CardNavigation.StartWatchMoveAnimationTimer();

            // The screenshot from the cancel effect is dropped, if one was shown.
            mCancelView.Source = null;
            mCancelView.IsVisible = false; // キャンセル演出用
        }
        #endregion

        #region 初期化シーケンスについて

        /// <summary>
        /// The cities fade in between 2300 and 3000 ms of the caller's animation. The times are
        /// divided by its duration.
        /// </summary>
        public void AddWatchAnimations (Animation animations, uint duration)
        {
            // Cityだけ表示を消しておく
            mWtInfoView.Opacity = 0;
            // The views are hidden as soon as this is called, not when the caller's animation
            // starts. Example: a 5000 ms duration puts the fade between 0.46 and 0.6 of the run.
            mWtInfoViewBg.Opacity = 0;
            mHtInfoView.Opacity = 0;
            mHtInfoViewBg.Opacity = 0;
            mSwapButton.Opacity = 0;
            
            // Cityが表示されはじめるタイミング

            animations.Add (2300.0f/duration, 3000.0f/duration, new Animation(
                r => {
                    // All five views share the same linear progress, so the backgrounds and the
                    // swap button appear together with the city rows.
                    mWtInfoView.Opacity = r;
                    mWtInfoViewBg.Opacity = r;
                    mHtInfoView.Opacity = r;
                    mHtInfoViewBg.Opacity = r;
                    mSwapButton.Opacity = r;
                },
                0, 1,
                Easing.Linear,
                () => {
                    // The finish callback sets full opacity, so the rows end fully shown even if
                    // the last frame stops short of 1.
                    mWtInfoView.Opacity = 1;
                    mWtInfoViewBg.Opacity = 1;
                    mHtInfoView.Opacity = 1;
                    mHtInfoViewBg.Opacity = 1;
                    mSwapButton.Opacity = 1;
                }
            ));
            
        }
        #endregion

        #region Animation対応

        // 途中でアニメーションがキャンセルされたときの対応
        public void OnAppearingAnimationAborted ()
        {
            // 画像表示が完了したときの表示パターンにする
            OnTransitionAnimationFinished (true);
        }

        #endregion

        #region SetupMark

        /// <summary>
        /// Both the swap and the revert go back to this offset, so changing it moves the watch's
        /// resting place.
        /// </summary>
        private Point WatchOffset()
        {
            // A zero offset means the watch's TranslationY goes back to 0, which leaves it at the
            // bounds set in LayoutContents.
            return new Point(0, 0);
        }
        #endregion
    }
}
