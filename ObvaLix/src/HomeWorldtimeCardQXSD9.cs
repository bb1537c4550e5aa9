/*
 * Shows a home-time and a world-time city panel under a watch image and lets a connected watch
 * swap the two cities. The swap button starts a 6.5 s preview animation, and it does nothing
 * unless the watch is a ConnectingWatch with swapping enabled. The send button then writes the
 * swap to the watch, and Watch_OnWriteResponse runs either the finish animation or the revert.
 * Cancel or back runs a screen-capture fade back to the pre-swap state. While a swap is in
 * progress, the shared state lives in the three view lists, whose non-empty fade-in list is what
 * IsInSwapCity tests, and in the cloned cities, the saved watch offset and the animation names
 * used by OnAnimationAborted.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;
using AdobeAnalytics;
using System.Threading.Tasks;
using System.Diagnostics;

namespace ObvaLix
{
    /// <summary>
    /// ホーム／ワールドタイム・カード(QXS-D90対応用)
    /// </summary>
    public class HomeWorldtimeCardQXSD9 : CardItem
    {
        /// <summary>
        /// Source of the current watch; the Watch property asks it again on every read, so
        /// connection changes show up without caching.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// The swap icon is 24x14 inside a 44x44 touch square: padding is (44-24)/2 = 10
        /// horizontally and (44-14)/2 = 15 vertically.
        /// </summary>
        private static readonly double SWAP_BUTTON_ICON_WIDTH
            = 24;
        private static readonly double SWAP_BUTTON_ICON_HEIGHT
            = 14;
        private static readonly double SWAP_BUTTON_SIZE
            = 44;

        private static readonly double SEND_BUTTON_TEXT_SIZE = 14;
        private static readonly double CANCEL_BUTTON_TEXT_SIZE = 13;
        /// <summary>
        /// Cancel button height and text size also feed the cancel button's y position in
        /// LayoutContents.
        /// </summary>
        private static readonly double CANCEL_BUTTON_HEIGHT = 65;

        /// <summary>
        /// Both info views are laid out across the full width of both panels (2 × INFO_AREA_WIDTH +
        /// 8); only the background images are split into a left and a right half.
        /// </summary>
        private HomeWorldtimeCityInfoViewQXSD9 mWtInfoView;
        private DordarioImage mWtInfoViewBg;
        private HomeWorldtimeCityInfoViewQXSD9 mHtInfoView;
        private DordarioImage mHtInfoViewBg;
        private DordarioImageButton mSwapButton;
        private DordarioButton mWorldtimeButton;
        private DordarioButton mSendButton;
        private DordarioButton mCancelButton;
        private DordarioLabel mMessageLabel;
        private BoxView mMaskView;

        /// <summary>
        /// Holds a screen capture that covers the whole card while the cancel animation fades back;
        /// hidden and with no source otherwise.
        /// </summary>
        private DordarioImage mCancelView;

        /// <summary>
        /// Non-null from the send tap until the write response is handled or the card starts to
        /// disappear; Watch_OnWriteResponse only runs the finish or revert step while it is set.
        /// </summary>
        private LoadingOverlay mOverlay = null;
        /// <summary>
        /// Clones of the watch's cities taken when the swap animation starts; finish puts them on
        /// crossed panels, revert puts them back on their own panels, and both reset them to null.
        /// </summary>
        private City mWtCityForSwap = null;
        private City mHtCityForSwap = null;

        /// <summary>
        /// Names returned by StartAnimation, null when that animation is not running;
        /// OnAnimationAborted compares against them. The cancel animation also stores its name in
        /// mSwapFinishAnimName.
        /// </summary>
        private string mSwapAnimName = null;
        private string mSwapFinishAnimName = null;
        /// <summary>
        /// Watch view TranslationY saved at swap start so finish, cancel and revert can move the
        /// watch back to it.
        /// </summary>
        private double mWatchTransYBeforeSwap;

        private CardNavigationControl mCardNavigation;

        /// <summary>
        /// True from the moment ExecuteSwapHtWtAnimation fills mFadedInViews until finish, cancel
        /// or revert clears it.
        /// </summary>
        private bool IsInSwapCity => (mFadedInViews.Count > 0);

        /// <summary>
        /// Both info views receive the navigation only through this setter, because mCardNavigation
        /// is still null when InitContent constructs them.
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

        /// <summary>
        /// Null when there is no provider; otherwise whatever the provider returns at this moment.
        /// </summary>
        public IWatch Watch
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
        /// Views faded out during the swap preview; revert sets them back to opacity 1.
        /// </summary>
        List<View> mFadedOutViews = new List<View>();
        /// <summary>
        /// Views faded in during the swap preview (mask, cancel button, message label); revert sets
        /// them back to 0, and their count drives IsInSwapCity.
        /// </summary>
        List<View> mFadedInViews = new List<View>();
        List<View> mTranslatedViews = new List<View>();

        /// <summary>
        /// Animation durations are set before InitContent builds the views.
        /// </summary>
        public HomeWorldtimeCardQXSD9(IWatchProvider watchProvider, GarrezoAppPage owner)
        {
            mWatchProvider = watchProvider;
            TabTitle = AppResources.world_time_big;

            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            InitContent();
        }

        // カード内で使用するViewを初期化
        private void InitContent()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            // Black input-transparent mask, laid out one card height below the top, which the swap
            // animation lifts into place and fades in to dim the background.
            mMaskView = new BoxView { BackgroundColor = Color.Black, InputTransparent = true };
            Elements.Add(new CardItemElement { View = mMaskView, IsBehindWatch = true });
            
            mWtInfoViewBg = new DordarioImage { Source = "cmn_timebase_worldtime" };
            Elements.Add(new CardItemElement { View = mWtInfoViewBg });
            
            // The home-time background and panel are input transparent, while the world-time side
            // and its overlay button receive taps.
            mHtInfoViewBg = new DordarioImage { Source = "cmn_timebase_hometime", InputTransparent = true };
            Elements.Add(new CardItemElement { View = mHtInfoViewBg });

            mHtInfoView = new HomeWorldtimeCityInfoViewQXSD9(mCardNavigation, isHometime: true);
            mHtInfoView.InputTransparent = true;
            Elements.Add(new CardItemElement { View = mHtInfoView });
            
            mWtInfoView = new HomeWorldtimeCityInfoViewQXSD9(mCardNavigation, isHometime: false);
            Elements.Add(new CardItemElement { View = mWtInfoView });
            
            // Invisible button over the left (world-time) panel that opens the world time page.
            mWorldtimeButton = new DordarioButton() { AutomationId = "ATImage_Disclosure", BackgroundColor = Color.Transparent };
            mWorldtimeButton.Clicked += MWorldtimeButton_Clicked;
            Elements.Add(new CardItemElement { View = mWorldtimeButton });

            // 送信ボタン
            mSendButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                FontSize = SEND_BUTTON_TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Source = theme.GetImageString(AppTheme.IMAGE_SEND_WATCH_ANALOG),
                Text = AppResources.send_setting_to_watch,
            };
            mSendButton.Clicked += MSendButton_Clicked;
            Elements.Add(new CardItemElement { View = mSendButton });

            mCancelButton = new DordarioButton()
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
            Elements.Add(new CardItemElement { View = mCancelButton });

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
            Elements.Add(new CardItemElement { View = mMessageLabel });
            
            // The explicit width and height request the icon size, and the padding grows the hit
            // area to SWAP_BUTTON_SIZE.
            mSwapButton = new DordarioImageButton() {
                AutomationId = "ATButton_Swap",
                Source = "cmn_button_exchange_time2",
                WidthRequest = SWAP_BUTTON_ICON_WIDTH,
                HeightRequest = SWAP_BUTTON_ICON_HEIGHT,
                Padding = new Thickness((SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_WIDTH) / 2,
                                        (SWAP_BUTTON_SIZE - SWAP_BUTTON_ICON_HEIGHT) / 2),
            };
            mSwapButton.Clicked += MSwapButton_Clicked;
            Elements.Add(new CardItemElement { View = mSwapButton });
            
            // Starts hidden at opacity 0; only the cancel animation shows it.
            mCancelView = new DordarioImage { Opacity = 0, IsVisible = false };
            Elements.Add(new CardItemElement { View = mCancelView });
        }

        // 画面要素のサイズと配置を設定
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            // The watch is placed against the navigation's contents area height, while the lower
            // panels use parentHeight.
            double areaHeight = App.Model.Navigation.ContentsArea.Height;

            Log.Debug("", "HomeWorldtimeCardQXSD9.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // Centers the watch horizontally with its center at 33% of the contents height; for a
            // 600 pt area the center sits at y = 198.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2,
                                        areaHeight * 0.33f - CardNavigation.WATCH_HEIGHT / 2,
                                        CardNavigation.WATCH_WIDTH,
                                        CardNavigation.WATCH_HEIGHT);

            // Bottom of the city panels sits 62 pt above the bottom of the card.
            double areaTop = parentHeight - 62 - HomeWorldtimeCityInfoViewQXSD9.HEIGHT;

            double parentCenterX = parentWidth / 2;
            double areaWidth = HomeWorldtimeCityInfoViewQXSD9.INFO_AREA_WIDTH;

            double areaHeight2 = HomeWorldtimeCityInfoViewQXSD9.HEIGHT;
            // Two panels of width w with an 8 pt gap, centered on the card; for width 375 and w =
            // 150, left = 33.5, total width 308, and the right panel starts at 191.5.
            double areaLeft = parentCenterX - 4 - areaWidth;

            FindElement(mWtInfoView).Bounds = new Rectangle(areaLeft, areaTop, areaWidth * 2 + 8, areaHeight2);

            Rectangle leftRegion = new Rectangle(areaLeft, areaTop, areaWidth, areaHeight2);
            
            FindElement(mWtInfoViewBg).Bounds = leftRegion;
            FindElement(mWorldtimeButton).Bounds = leftRegion;

            // Swap button centered horizontally in the gap between the panels and vertically
            // within the panel height.
            Rectangle swapButtonRegion = new Rectangle((parentWidth - SWAP_BUTTON_SIZE) / 2,
                                                       areaTop + (HomeWorldtimeCityInfoViewQXSD9.HEIGHT - SWAP_BUTTON_SIZE) / 2,
                                                       SWAP_BUTTON_SIZE,
                                                       SWAP_BUTTON_SIZE);

            FindElement(mSwapButton).Bounds = swapButtonRegion;
            
            FindElement(mHtInfoView).Bounds = new Rectangle(areaLeft, areaTop, areaWidth * 2 + 8, areaHeight2);
            
            // The home-time background is the left region shifted one panel plus the 8 pt gap to
            // the right.
            FindElement(mHtInfoViewBg).Bounds = leftRegion.Offset(areaWidth + 8, 0);
            
            mHtInfoView.LayoutContents(areaWidth * 2 + 8);
            mWtInfoView.LayoutContents(areaWidth * 2 + 8);

            // Send button is laid out just below the visible card, at y = parentHeight; the swap
            // animation slides it up by its own height.
            FindElement(mSendButton).Bounds = new Rectangle(0, parentHeight, parentWidth, 65);

            // キャンセルボタン
            double y = 39 - (CANCEL_BUTTON_HEIGHT - CANCEL_BUTTON_TEXT_SIZE) / 2 - CANCEL_BUTTON_TEXT_SIZE + DordarioViewConstants.STATUS_BAR_HEIGHT;
            FindElement(mCancelButton).Bounds = new Rectangle(15, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            // タイム切り替え中のメッセージ
            double messageLabelY = 65 + 15 + DordarioViewConstants.STATUS_BAR_HEIGHT;
            if (App.ScreenType == App.AppScreenType.ScreenType4_3)
            {
                messageLabelY -= 30;
            }
            FindElement(mMessageLabel).Bounds = new Rectangle(15, messageLabelY, parentWidth - 30, AbsoluteLayout.AutoSize);

            // Mask spans a full card and starts one card height down, so TranslationY = -Height
            // covers the card exactly.
            FindElement(mMaskView).Bounds = new Rectangle(0, parentHeight, parentWidth, parentHeight);

            FindElement(mCancelView).Bounds = new Rectangle(0, 0, parentWidth, parentHeight);
        }

        // 表示開始時の処理
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            // A swap left unfinished while the card was away is undone first, so RefreshCityInfo
            // works from the pre-swap state.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
            
            RefreshCityInfo();
            
            mCancelButton.Opacity = 0;
            mMaskView.Opacity = 0;
            mMessageLabel.Opacity = 0;
            mCancelView.IsVisible = false;

            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
            }

            // The battery indicator is turned off unless the watch is currently connecting.
            if (!(mWatchProvider.GetWatch() is ConnectingWatch))
            {
                CardNavigation.WatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.BatteryLevelOff);
            }
        }

        // 表示完了時の処理
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.OnAppearingFinished()");

            base.OnAppearingFinished();

            // Swap-mode views are made invisible once appearance completes; the swap animation
            // makes them visible again.
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;
            mMaskView.IsVisible = false;
            
            // 接続中のみHT／WTの切り替えが有効
            bool isConnected = (Watch is ConnectingWatch);
            // Swapping is offered only while the watch is a ConnectingWatch.
            mSwapButton.IsVisible = isConnected;
        }

        // 表示終了開始時の処理
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.OnDisappearingStarted()");

            base.OnDisappearingStarted(isPageTransition);

            // Unsubscribes so a write response arriving after the card leaves does not start the
            // finish animation.
            if (Watch is ConnectingWatch watch)
            {
                watch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            // Dropping the overlay here also makes a late response skip the finish and revert
            // steps; OnDisappearingFinished reverts the views instead.
            if (mOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mOverlay);
                mOverlay = null;
            }
        }

        // 表示終了完了時の処理
        public override void OnDisappearingFinished()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.OnDisappearingFinished()");

            base.OnDisappearingFinished();

            // Restores the pre-swap layout once the card is gone, if a swap was still showing.
            if (IsInSwapCity)
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        // バック・ボタン押下時の処理
        public override bool OnBackButtonPressed()
        {
            bool ret = false;
            if (CardNavigation.CurrentCard == this)
            {
                if (IsInSwapCity)
                {
                    MCancelButton_Clicked(null, null);
                    ret = true;
                }
            }
            if (!ret)
            {
                ret = base.OnBackButtonPressed();
            }
            return ret;
        }

        // ページ切り替え時アニメーションの初期化
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.InitTransitionAnimations({0})", willAppear);

            base.InitTransitionAnimations(willAppear, aAnimate);

            // Connection state is sampled once here and captured by the animation callbacks below.
            bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);

            if (willAppear)
            {
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_WorldTimeTop);

                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
            
                mCardNavigation.WatchView.Opacity = 0;
                
                // Disconnected watches fade the text panels to half opacity only and keep
                // backgrounds and the swap button hidden; at o = 0.6 the panels are at 0.3.
                AddPageCardAnimation(new CardAnimation(0, 1.0, (double o) =>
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
                        double lo = 0.5 * o;
                        mWtInfoView.Opacity = lo;
                        mHtInfoView.Opacity = lo;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0;
                    }

                    mCardNavigation.WatchView.Opacity = o;
                    mCardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop, o);
                },
                0.0,
                1.0,
                null,
                () =>
                {
                    // This callback puts every animated view back to 0.
                    if (isConnected)
                    {
                        mWtInfoView.Opacity = 0.0;
                        mHtInfoView.Opacity = 0.0;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0.0;
                    }
                    else
                    {
                        double o = 0.0;
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0.0;
                    }

                    mCardNavigation.WatchView.Opacity = 0.0;
                },
                () =>
                {
                    // This callback sets the end state: full opacity when connected, 0.5 panels
                    // with hidden backgrounds and swap button otherwise, and the final menu mode.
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
                        double o = 0.5;
                        mWtInfoView.Opacity = o;
                        mHtInfoView.Opacity = o;
                        mWtInfoViewBg.Opacity = 0;
                        mHtInfoViewBg.Opacity = 0;
                        mSwapButton.Opacity = 0.0;
                    }

                    mCardNavigation.WatchView.Opacity = 1.0;
                    mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                },
                false));
            }
            else
            {
                mWtInfoView.Opacity = 0;
                mHtInfoView.Opacity = 0;
                mWtInfoViewBg.Opacity = 0;
                mHtInfoViewBg.Opacity = 0;
                mSwapButton.Opacity = 0;
            
                mCardNavigation.WatchView.Opacity = 0;
            }
        }

        // ページ切り替えアニメーション完了時の処理
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CardNavigation.WatchView.Opacity = 1;
                bool isConnected = (mWatchProvider.GetWatch() is ConnectingWatch);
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
                    // When disconnected only the panel views are set; backgrounds and the swap
                    // button keep the 0 set by RefreshCityInfo.
                    double o = 0.5;
                    mWtInfoView.Opacity = o;
                    mHtInfoView.Opacity = o;
                }

                mCardNavigation.WatchView.Opacity = 1.0;
                mCardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_WorldTimeTop);
                mCancelView.IsVisible = false;
            }
        }
        
        // 表示中の City 情報を再設定する
        private void RefreshCityInfo()
        {
            City htCity = null;
            City wtCity = null;
            bool isConnected = false;

            // Only a ConnectingWatch counts as connected; a RegisteredWatch supplies its cities
            // but the panels are shown as disconnected.
            if (Watch != null)
            {
                if (Watch is ConnectingWatch cWatch)
                {
                    isConnected = true;
                    htCity = cWatch.HTCity;
                    wtCity = cWatch.WTCity;
                }
                else if (Watch is RegisteredWatch rWatch)
                {
                    htCity = rWatch.HTCity;
                    wtCity = rWatch.WTCity;
                }
            }

            bool isClockUpdaterRunning = CardNavigation.IsClockUpdaterRunning;
            // Stopping first keeps the updater from ticking a panel while its clock registration
            // is being replaced.
            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);
            // Both cities are needed; if either is missing the panels fall back to two fixed
            // entries from CityData.
            if ((htCity != null) && (wtCity != null))
            {
                mHtInfoView.SetCity(htCity);
                mWtInfoView.SetCity(wtCity);
                CardNavigation.RegisterClock(mHtInfoView, htCity);
                CardNavigation.RegisterClock(mWtInfoView, wtCity);
            }
            else
            {
                City htCity2 = CityData.Instance.GetCity(281);
                City wtCity2 = CityData.Instance.GetCity(202);
                mHtInfoView.SetCity(htCity2);
                mWtInfoView.SetCity(wtCity2);
                CardNavigation.RegisterClock(mHtInfoView, htCity2);
                CardNavigation.RegisterClock(mWtInfoView, wtCity2);
            }

            mHtInfoView.SetIsConnected(isConnected);
            mWtInfoView.SetIsConnected(isConnected);
            // When disconnected, the swap button and backgrounds become transparent and the
            // world-time button is hidden and lets taps through.
            mSwapButton.Opacity = isConnected ? 1 : 0;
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

        // ワールドタイム・ボタン押下
        private void MWorldtimeButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch cWatch)
                {
                    htCity = cWatch.HTCity;
                    wtCity = cWatch.WTCity;
                }
                else if (Watch is RegisteredWatch rWatch)
                {
                    htCity = rWatch.HTCity;
                    wtCity = rWatch.WTCity;
                }
            }
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSetting(htCity?.CityName, wtCity?.CityName);

            if (!IsInSwapCity && (Watch is ConnectingWatch))
            {
                WorldtimePage nextPage = new WorldtimePage();
                CardNavigation.Owner.Navigation.Push(nextPage, animeated: true, aTransitionAnimationCreator: null);
            }
        }

        // スワップ・ボタン押下
        private async void MSwapButton_Clicked(object sender, EventArgs e)
        {
            City htCity = null;
            City wtCity = null;
            if (Watch != null)
            {
                if (Watch is ConnectingWatch cWatch)
                {
                    htCity = cWatch.HTCity;
                    wtCity = cWatch.WTCity;
                }
                else if (Watch is RegisteredWatch rWatch)
                {
                    htCity = rWatch.HTCity;
                    wtCity = rWatch.WTCity;
                }
            }
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartWorldTimeSwitching(htCity?.CityName, wtCity?.CityName);

            if (mWatchProvider.GetWatch() is ConnectingWatch watch)
            {
                // スワップHTWTタイム不可の状態
                if (!watch.EnabledSwapHTWTCity)
                {
                    await CardNavigation.Owner.DisplayAlert(
                        "",
                        AppResources.city_swapping_is_not,
                        AppResources.ok);
                    return;
                }

                if (IsInSwapCity) return;

                ExecuteSwapHtWtAnimation();
            }
        }

        // 送信ボタン押下
        private void MSendButton_Clicked(object sender, EventArgs e)
        {
            if (Watch is ConnectingWatch watch)
            {
                mOverlay = new LoadingOverlay();
                CardNavigation.Owner.Navigation.ShowOverlay(mOverlay);
                
                watch.OnWriteResponse += Watch_OnWriteResponse;
                watch.WriteSwapHTWTCity();

                var analytics = AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(watch.ModelName, ReasonOfConnection.SwapHTWTCity, eventStr: "event108");
            }
        }

        // WatchからのResponseを処理: 通信失敗／通信成功
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target == WatchConstants.GattTarget.WriteSwapHTWTCity)
            {
                var watch = Watch as ConnectingWatch;
                if (watch != null)
                {
                    watch.OnWriteResponse -= Watch_OnWriteResponse;
                }
                
                // The overlay reference is the guard: after OnDisappearingStarted cleared it, no
                // animation or revert runs here.
                if (mOverlay != null)
                {
                    bool isSuccess = (e.Result == WatchConstants.GattResult.Success);
                    // The result decision is made inside the overlay's hide callback, so the
                    // finish or revert starts only after the overlay is dismissed.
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
                            RevertViewsAfterSwapAnimation();
                        }
                    }, isSuccess);
                }

                var analytics = AdobeMobileAnalytics.Instance;
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    // On success the analytics state records the cities the watch reports after
                    // the write.
                    var ht_wt_cities = new Dictionary<string, string>();
                    ht_wt_cities.Add("after_ht_city", watch.HTCity.CityName);
                    ht_wt_cities.Add("after_wt_city", watch.WTCity.CityName);
                    analytics.ActionSuccessBLECommunication(eventStr: "event118");
                    analytics.TrackState(AdobeAnalytics.AdobeTrackState.SPageTimezoneSettings, ht_wt_cities);
                }
                else
                {
                    analytics.ActionFailedBLECommunication();
                }
            }
        }

        // キャンセル・ボタン押下
        private void MCancelButton_Clicked(object sender, EventArgs e)
        {
            if (IsInSwapCity)
            {
                ExecuteSwapHtWtCancelAnimation();
            }
        }

        // アニメーションが中断された時の処理
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            // Aborting either the preview or the finish/cancel animation leaves views half moved,
            // so both are reverted to the pre-swap state.
            if (((name == mSwapAnimName) || (name == mSwapFinishAnimName)))
            {
                RevertViewsAfterSwapAnimation();
            }
        }

        #region "アニメーション"

        // HT／WTスワップ
        private void ExecuteSwapHtWtFinishAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.ExecuteSwapHtWtFinishAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            // Input stays blocked until the completion callback re-enables it.
            CardNavigation.Owner.IsUserInteractionEnable = false;

            // 都市表示の色を切り替える
            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The world-time panel now shows the former home city and vice versa, matching what
            // the watch holds after the write.
            mWtInfoView.SetCity(mHtCityForSwap);
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mWtCityForSwap);

            HomePage homePage = CardNavigation.Owner as HomePage;
            Animation anim = new Animation();

            // 送信ボタン
            uint duration = 700;
            // With duration 700, each 700f / duration span is the full 0–1 range, so all parts run
            // in parallel.
            anim.Add(0, 700f / duration, new Animation((double y) =>
            {
                mSendButton.TranslationY = y;
            },
            mSendButton.TranslationY, 0, Easing.CubicOut, null
            ));

            homePage.CurrentHomeTopBar.TranslationY = 0;
            anim.Add(0, 700f / duration, new Animation((double o) =>
            {
                foreach (var v in mFadedOutViews)
                {
                    // Math.Max only raises opacity, so a view already more visible than o is never
                    // dimmed.
                    v.Opacity =  Math.Max(v.Opacity, o);
                }
                homePage.CurrentHomeTopBar.Opacity = o;
                foreach (var v in mFadedInViews)
                {
                    v.Opacity = 1 - o;
                }
                CardNavigation.ChangeTabOpacity(o);
            },
            0, 1, null));

            anim.Add(0, 700f / duration, new Animation((double x) =>
            {
                mWtInfoView.Caption.TranslationX = x;
            },
            mWtInfoView.Caption.TranslationX, 0, Easing.CubicOut, null
            ));

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            var watchView = CardNavigation.WatchView;
            anim.Add(0, 700f / duration, new Animation((double y) =>
            {
                watchView.TranslationY = y;
            },
            watchView.TranslationY, mWatchTransYBeforeSwap, Easing.CubicOut, null
            ));

            // Completion clears the lists, which ends IsInSwapCity. It then re-syncs the watch
            // image and clocks with the watch's current cities, and re-enables input, flicking and
            // the watch move timer.
            mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null, () =>
            {
                mSwapFinishAnimName = null;
                mFadedInViews.Clear();
                mFadedOutViews.Clear();
                mTranslatedViews.Clear();
                // The clock updater stopped at swap start is restarted only when a connected watch
                // is still available.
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

                mMaskView.TranslationY = 0;
                
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = true;
                CardNavigation.StartWatchMoveAnimationTimer();
            }, 30);
        }

        // HT／WTスワップキャンセル
        private void ExecuteSwapHtWtCancelAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.ExecuteSwapHtWtCancelAnimation()");

            if (CardNavigation.CurrentCard != this)
            {
                RevertViewsAfterSwapAnimation();
                return;
            }

            CardNavigation.Owner.IsUserInteractionEnable = false;

            // Capture is awaited on a worker thread so the UI thread is not blocked; the stopwatch
            // measures how long it took.
            Task<string> task = DependencyService.Get<IDependencyUtils>().CaptureScreen("worldtime_cencel.png");
            Task.Run(async () =>
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                try
                {
                    await task;
                }
                catch (Exception ex)
                {
                    Log.Debug("", "HomeWorldtimeCardQXSD9.ExecuteSwapHtWtCancelAnimation() CaptureScreen: {0}", ex);
                }

                // All view changes after the capture are marshalled back to the main thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // A faulted or cancelled capture gives a null filename and takes the plain
                    // revert path.
                    string filename = (task.Status == TaskStatus.RanToCompletion) ? task.Result : null;
                    if (filename != null)
                    {
                        sw.Stop();
                        // Elapsed capture time is capped at 700 ms and subtracted from 1700, so
                        // aniTime is between 1000 and 1700 ms; a 300 ms capture gives 1400 ms.
                        uint swElapsed = Math.Min((uint)sw.ElapsedMilliseconds, 700);

                        HomePage homePage = CardNavigation.Owner as HomePage;
                        Animation anim = new Animation();
                        
                        const double moveTime = 200;
                        const double chgTime = 100;

                        uint aniTime = 1700 - swElapsed;

                        // The capture is shown fully opaque first, so the resets made on the next
                        // frame are hidden behind it.
                        mCancelView.Opacity = 1;
                        mCancelView.Source = filename;
                        mCancelView.IsVisible = true;

                        bool first = true;

                        // Guarded by first, so the full pre-swap reset runs once, on the first
                        // animation callback, while the capture still covers the card.
                        Action<double> captionMove = (double v) =>
                        {
                            if (first)
                            {
                                first = false;
                                var watch = mWatchProvider.GetWatch() as ConnectingWatch;
                                if (watch != null)
                                {
                                    mWtInfoView.CityNameLabel.TranslationX = 0;
                                    mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.WT_CITY_NAME_COLOR;
                                    mWtInfoView.DateView.TranslationX = 0;
                                    mWtInfoView.ClockView.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TranslationX = 0;
                                    mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.HT_CITY_NAME_COLOR;
                                    mHtInfoView.DateView.TranslationX = 0;
                                    mHtInfoView.ClockView.TranslationX = 0;

                                    mSendButton.TranslationY = 0;
                                    
                                    foreach (var view in mFadedOutViews)
                                    {
                                        // The top bar and title image are left out here because
                                        // the fade action below drives their opacity.
                                        if ((view != homePage.CurrentHomeTopBar) && (view != homePage.TitleImage))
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

                                    CardNavigation.WatchView.AdjustHomeCity(watch.HTCity);
                                    CardNavigation.WatchView.AdjustWorldCity(watch.WTCity);
                                    CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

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
                            }
                        };
                        AnimUtils.AddAnimation(anim, captionMove, aniTime, moveTime, chgTime, 0, 1, Easing.Linear);

                        homePage.CurrentHomeTopBar.TranslationY = 0;
                        // As v moves from 1 to 0, the top bar and title image go from hidden to
                        // visible and the capture goes from opaque to transparent.
                        Action<double> fade = (double v) =>
                        {
                            homePage.CurrentHomeTopBar.Opacity = 1 - v;
                            homePage.TitleImage.Opacity = 1 - v;

                            mCancelView.Opacity = v;
                        };
                        // The fade is given aniTime - 700 and 700 as its window, so the cross-fade
                        // occupies the last 700 ms.
                        AnimUtils.AddAnimation(anim, fade, aniTime, aniTime - 700, 700, 1, 0, Easing.Linear);

                        // Stored in mSwapFinishAnimName so an aborted cancel animation is also
                        // reverted by OnAnimationAborted.
                        mSwapFinishAnimName = CardNavigation.Owner.StartAnimation(anim, aniTime, null, () =>
                        {
                            mSwapFinishAnimName = null;
                            
                            // Dropping the source releases the captured image once the fade is
                            // done.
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
            });
        }

        // 都市切り替えと送信ボタンの表示アニメーション開始
        private void ExecuteSwapHtWtAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.ExecuteSwapHtWtAnimation()");

            var watchView = CardNavigation.WatchView;

            // Watch movement and the clock updater are stopped so only this animation drives the
            // watch hands.
            CardNavigation.StopWatchMoveAnimationTimer();
            
            CardNavigation.Owner.IsUserInteractionEnable = false;
            mMaskView.IsVisible = true;
            mCancelButton.IsVisible = true;
            mMessageLabel.IsVisible = true;

            // Lifts the mask from its off-screen layout position to cover the card before it fades
            // in.
            mMaskView.TranslationY = -mMaskView.Height;

            CardNavigation.StopClockUpdater();
            CardNavigation.UnregisterClock(mHtInfoView);
            CardNavigation.UnregisterClock(mWtInfoView);

            HomePage homePage = CardNavigation.Owner as HomePage;

            // The three lists record what revert must restore; filling mFadedInViews is what turns
            // IsInSwapCity on.
            mFadedOutViews.Clear();
            mFadedOutViews.Add(homePage.CurrentHomeTopBar);
            mFadedOutViews.Add(mSwapButton);
            mFadedOutViews.Add(mWtInfoView.DisclosureIcon);
            mFadedOutViews.Add(CardNavigation.LeftBorder);
            mFadedOutViews.Add(CardNavigation.RightBorder);
            mFadedOutViews.Add(CardNavigation.CenterBorder);
            mFadedOutViews.Add(CardNavigation.TabLeftEdge);
            mFadedOutViews.Add(CardNavigation.TabRightEdge);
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

            Animation anim = new Animation();

            // The cities are cloned here, so later changes on the watch do not alter what finish
            // or revert apply.
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            mWtCityForSwap = watch.WTCity.Clone;
            mHtCityForSwap = watch.HTCity.Clone;

            // HT／WT時刻全体の切り替え
            double timeChangeEpoch = 3500;

            // Holds the last second drawn; hands and panels are redrawn only when the seconds
            // value changes, not on every frame.
            int sec = -1;
            anim.Add(0f / duration, timeChangeEpoch / duration, new Animation((double v) =>
            {
                var dt = watch.HTCityTimeInfo.DateTime;
                int s = dt.Second;
                if (sec != s)
                {
                    mHtInfoView.Update(watch.HTCityTimeInfo.DateTime);
                    mWtInfoView.Update(watch.WTCityTimeInfo.DateTime);
                    sec = s;
                    // Second hand in degrees, 6 per second; second 15 gives 90.
                    watchView.AdjustHand(HandType.SecHand, sec * 6);
                    var dtWT = watch.WTCityTimeInfo.DateTime;
                    watchView.AdjustHand(HandType.MinHand, dtWT.Minute);
                    HandType h = watchView.Is24HourClock ?
                                 HandType.HourHand_24 :
                                 HandType.HourHand_12;
                    watchView.AdjustHand(h, dtWT.Hour);
                    watchView.AdjustHand(HandType.TEMPHand, dtWT.Second);
                    watchView.AdjustWorldCity(watch.WTCity);
                }
            }));
            
            // Caption／メインタイム都市表示切り替え、Cancelボタンを表示
            anim.Add(200f / duration, 800f / duration, new Animation((double o) =>
            {
                homePage.CurrentHomeTopBar.Opacity = o;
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
            1, 0, null,
            () =>
            {
                // Once hidden, the top bar is also moved up by its own height.
                homePage.CurrentHomeTopBar.TranslationY = -homePage.CurrentHomeTopBar.BarHeight;
            }));

            anim.Add(200f / duration, 800f / duration, new Animation((double o) =>
            {
                watchView.BodyImage.Opacity = o;
            },
            1, 0.5));

            // 時計の動き
            double watchTransY = watchView.TranslationY;
            mWatchTransYBeforeSwap = watchTransY;
            // Watch is moved so its center ends at 42% of the navigation height. With height 700,
            // watch height 300 and WatchBounds.Y 80 the move is 294 - 150 - 80 = 64.
            double watchTransDist = CardNavigation.Height * 0.42f - CardNavigation.WATCH_HEIGHT / 2 - WatchBounds.Y;
            anim.Add(500f / duration, 1500f / duration, new Animation((double y) =>
            {
                watchView.TranslationY = watchTransY + y;
            },
            0, watchTransDist, Easing.CubicOut, null));

            // 都市表示切り替え
            double windowWidth = HomeWorldtimeCityInfoViewQXSD9.INFO_AREA_WIDTH;
            // Target X centers the caption within the left panel, and the move is measured from
            // its current X.
            double captionX = (windowWidth - mWtInfoView.Caption.Width) / 2;
            double captionMoveDist = captionX - mWtInfoView.Caption.X;
            anim.Add(500f / duration, 1500f / duration, new Animation((double x) =>
            {
                mWtInfoView.Caption.TranslationX = x;
            },
            0.0, captionMoveDist, Easing.CubicOut, null));
            
            anim.Add(500f / duration, 1500f / duration, new Animation((double o) =>
            {
                mCancelButton.Opacity = o;
                mMessageLabel.Opacity = o;
                mWtInfoView.DisclosureIcon.Opacity = 1 - o;
            },
            0, 1));

            // From 1800 to 2500 ms the two city names trade places by sliding one panel plus the 8
            // pt gap in opposite directions.
            anim.Add(1800f / duration, 2500f / duration, new Animation((double x) =>
            {
                mWtInfoView.CityNameLabel.TranslationX = x;
                mHtInfoView.CityNameLabel.TranslationX = -x;
            },
            0, (windowWidth + 8), Easing.CubicOut, null));
            anim.Add(1800f / duration, 2500f / duration, new Animation((double v) =>
            {
                // The world-time name goes from (227, 11, 32) to white and the home-time name the
                // reverse, clamped to 255. At v = 0.5 they are (241, 133, 143) and (241, 133,
                // 144).
                int hr = Math.Min(255, 227 + (int)(28 * v));
                int hg = Math.Min(255,  11 + (int)(244 * v));
                int hb = Math.Min(255,  32 + (int)(223 * v));
                mWtInfoView.CityNameLabel.TextColor = Color.FromRgb(hr, hg, hb);

                int wr = Math.Min(255, 255 - (int)(28 * v));
                int wg = Math.Min(255, 255 - (int)(244 * v));
                int wb = Math.Min(255, 255 - (int)(223 * v));
                mHtInfoView.CityNameLabel.TextColor = Color.FromRgb(wr, wg, wb);
            },
            0, 1, Easing.CubicOut));
            anim.Add(2000f / duration, 2700f / duration, new Animation((double x) =>
            {
                mWtInfoView.DateView.TranslationX = x;
                mWtInfoView.ClockView.TranslationX = x;
                mHtInfoView.DateView.TranslationX = -x;
                mHtInfoView.ClockView.TranslationX = -x;
            },
            0, windowWidth + 8, Easing.CubicOut, null));

            // 時刻全体の切り替え
            var htDateTime = mHtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(timeChangeEpoch);
            var wtDateTime = mWtCityForSwap.CityTimeInfo.DateTime.AddMilliseconds(timeChangeEpoch);

            // HT／WT時刻の秒部分
            int htSeconds = htDateTime.Hour * 3600 + htDateTime.Minute * 60 + htDateTime.Second + 6;
            int wtSeconds = wtDateTime.Hour * 3600 + wtDateTime.Minute * 60 + wtDateTime.Second + 6;

            // Forward distance from home to world time, wrapped into one day; home 10:00 and world
            // 07:00 give -10800 + 86400 = 75600.
            int htMovingSeconds = wtSeconds - htSeconds;
            if (htMovingSeconds < 0) htMovingSeconds += 3600 * 24;
            // The second hand turns at most 180 s worth (three turns) plus the remainder mod 60,
            // so it lands on the right second; for 75600 that is 180 + 0.
            double htSecondHandMoving = Math.Min(180, htMovingSeconds) + htMovingSeconds % 60;

            int wtMovingSeconds = htSeconds - wtSeconds;
            if(wtMovingSeconds < 0) wtMovingSeconds += 3600 * 24;

            double wtFuncDiskAngleInit = watchView.GetFuncDiskAngle(wtDateTime);
            double wtFuncDiskAngelDist = watchView.GetFuncDiskAngle(htDateTime) - wtFuncDiskAngleInit;
            if(wtFuncDiskAngelDist < 0) wtFuncDiskAngelDist += 360;
            
            double wtDateWheelAngleInit = watchView.GetDateWheelAngle(htDateTime.Day);
            double wtDateWheelAngleDist = watchView.GetDateWheelAngle(wtDateTime.Day) - wtDateWheelAngleInit;
            if(wtDateWheelAngleDist < 0) wtDateWheelAngleDist += 360;
                
            double wtCalendarAngleInit = watchView.GetCalendarAngle(htDateTime.DayOfWeek);
            double wtCalendarAngleDist = watchView.GetCalendarAngle(wtDateTime.DayOfWeek) - wtCalendarAngleInit;
            if(wtCalendarAngleDist < 0) wtCalendarAngleDist += 360;

            // From 3500 to 4500 ms the home hands sweep to the world time and the world hands to
            // the home time, with v eased from 0 to 1.
            anim.Add(3500f / duration, 4500f / duration, new Animation((double v) =>
            {
                // HT／WT時刻
                double htSecCount = (htSeconds + htMovingSeconds * v) % 86400;
                double secHand = (htSeconds + htSecondHandMoving * v) % 60 * 6;
                double minHand = (htSecCount / 60) % 60 * 6;
                double hourHand12 = (htSecCount / 60 / 60) % 12 * 30;
                watchView.AdjustHand(HandType.SecHand, secHand);
                watchView.AdjustHand(HandType.HTMinHand, minHand);
                watchView.AdjustHand(HandType.HTHourHand, hourHand12);


                double wtSecCount = (wtSeconds + wtMovingSeconds * v) % 86400;
                // World hands receive whole minutes and whole hours (0–23) rather than degrees.
                double minHand2 = Math.Floor((wtSecCount / 60) % 60);
                double hourHand = Math.Floor(wtSecCount / 60 / 60);
                watchView.AdjustHand(HandType.MinHand, minHand2);
                HandType ht = watchView.Is24HourClock ?
                              HandType.HourHand_24 :
                              HandType.HourHand_12;
                watchView.AdjustHand(ht, hourHand);
                watchView.AdjustHand(HandType.TEMPHand, wtSecCount % 60);

            },
            0, 1, Easing.CubicInOut,
            () =>
            {
                // HT／WT表示は切替完了状態に
                watchView.AdjustHomeCity(mWtCityForSwap);
                watchView.AdjustWorldCity(mHtCityForSwap);
                mHtInfoView.Update(htDateTime);
                mWtInfoView.Update(wtDateTime);
            }));

            // 発光
            anim.Add(4800f / duration, 5400f / duration, new Animation((double t) =>
            {
                // r follows (1 - cos 2πt) / 2, rising from 0 to 1 at t = 0.5 and back to 0, so the
                // flash pulses once.
                double r = (1 - Math.Cos(2 * Math.PI * t)) / 2;
                watchView.FlashHands(r);
                watchView.FlashFace(r);
            },
            0, 1, null, () =>
            {
                watchView.FlashHands(0);
                watchView.FlashFace(0);
            }));

            // 送信ボタンを表示
            anim.Add(5800f / duration, 6500f / duration, new Animation((double y) =>
            {
                // Slides the send button up by its own height from below the card into view.
                mSendButton.TranslationY = y;
            },
            0, -mSendButton.Height, Easing.CubicOut, null));

            // Input comes back on completion, but flicking stays off, keeping the user on this
            // card until they send or cancel.
            mSwapAnimName = CardNavigation.Owner.StartAnimation(anim, duration, null, () =>
            {
                mSwapAnimName = null;
                CardNavigation.Owner.IsUserInteractionEnable = true;
                CardNavigation.IsFlickEnable = false;
            }, 30);
        }

        // スワップ・アニメーションのキャンセルによって各要素を開始前の状態に戻す
        private void RevertViewsAfterSwapAnimation()
        {
            Log.Debug("", "HomeWorldtimeCardQXSD9.RevertViewsAfterSwapAnimation()");

            mWtInfoView.CityNameLabel.TranslationX = 0;
            mWtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.WT_CITY_NAME_COLOR;
            mWtInfoView.DateView.TranslationX = 0;
            mWtInfoView.ClockView.TranslationX = 0;
            // The panels get the cloned cities back on their own sides, undoing the crossed
            // display.
            mWtInfoView.SetCity(mWtCityForSwap);
            mHtInfoView.CityNameLabel.TranslationX = 0;
            mHtInfoView.CityNameLabel.TextColor = HomeWorldtimeCityInfoViewQXSD9.HT_CITY_NAME_COLOR;
            mHtInfoView.DateView.TranslationX = 0;
            mHtInfoView.ClockView.TranslationX = 0;
            mHtInfoView.SetCity(mHtCityForSwap);

            mSendButton.TranslationY = 0;
            // Restores fade-out views before the lists are cleared below.
            foreach (var v in mFadedOutViews)
            {
                v.Opacity = 1;
            }

            HomePage homePage = CardNavigation.Owner as HomePage;
            homePage.CurrentHomeTopBar.TranslationY = 0;
            homePage.CurrentHomeTopBar.Opacity = 1;

            foreach (var v in mFadedInViews)
            {
                v.Opacity = 0;
            }

            var watchView = CardNavigation.WatchView;
            watchView.FlashHands(0);
            watchView.FlashFace(0);
            CardNavigation.ChangeTabOpacity(1);

            mWtInfoView.Caption.TranslationX = 0;
            CardNavigation.WatchView.TranslationY = mWatchTransYBeforeSwap;

            mFadedInViews.Clear();
            mFadedOutViews.Clear();
            mTranslatedViews.Clear();

            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            // A connected watch also gets its clocks re-registered and the updater restarted. A
            // registered-only watch just updates the watch image cities.
            if (watch != null)
            {
                watchView.AdjustHomeCity(watch.HTCity);
                watchView.AdjustWorldCity(watch.WTCity);

                CardNavigation.RegisterClock(mHtInfoView, watch.HTCity);
                CardNavigation.RegisterClock(mWtInfoView, watch.WTCity);
                CardNavigation.StartClockUpdater();
            }
            else
            {
                var registeredWatch = mWatchProvider.GetWatch() as RegisteredWatch;
                if (registeredWatch != null)
                {
                    watchView.AdjustHomeCity(registeredWatch.HTCity);
                    watchView.AdjustWorldCity(registeredWatch.WTCity);
                }
            }

            mHtCityForSwap = null;
            mWtCityForSwap = null;

            mMaskView.IsVisible = false;
            mCancelButton.IsVisible = false;
            mMessageLabel.IsVisible = false;

            mMaskView.TranslationY = 0;
            
            // Clearing the name keeps a later abort of an old animation from reverting again.
            mSwapFinishAnimName = null;
            // Releases the cancel capture and hides it in case the cancel animation was
            // interrupted.
            mCancelView.Source = null;
            mCancelView.IsVisible = false;

            // Flicking and watch movement are re-enabled, reversing what the swap preview
            // disabled.
            CardNavigation.IsFlickEnable = true;

            CardNavigation.StartWatchMoveAnimationTimer();
        }
        #endregion
    }
}
