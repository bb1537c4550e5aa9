/*
 * Defines the home screen for one watch model as a HomePage subclass that supplies its five cards,
 * its navigation control, a custom top bar and its own appearing and disappearing behaviour.
 * Appearing runs in two stages. OnAppearingStarted refreshes the view, chooses the starting card
 * and shows the Bluetooth-off popup. OnAppearingFinished either plays a pending appearing
 * animation or starts the clock updater directly, then may jump to the step card after a
 * step-complete notification tap. OnDisappearingStarted records whether the Bluetooth-off popup
 * was showing and re-arms the once-per-appearance flag that OnAppearingStarted consumes.
 */
using BraroVex;
using Realms;
using System.Collections.Generic;
using Xamarin.Forms;
using XamDebug = DORDARIO_Lib.Log;

namespace ObvaLix
{
    /// <summary>
    /// HomePageQXUN5
    /// </summary>
    internal sealed class HomePageQXUN5 : HomePage
    {
        /// <summary>
        /// Bluetooth OFFのポップアップを表示するか
        /// </summary>
        private bool mIsShowBtOffOverlay = false;
        /// <summary>
        /// Set back to true in OnDisappearingStarted and cleared when the popup is requested, so
        /// the Bluetooth-off popup is requested at most once per disappear-then-appear cycle.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// ヘッドバーViewを格納
        /// </summary>
        private HomeTopBarBase mHomeTopBar;

        /// <summary>
        /// 定数
        /// </summary>
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Assigned by CreateCardItems, so it stays null until that method has run;
        /// OnAppearingFinished calls into it when the mission log card is current.
        /// </summary>
        public HomeMissionLogCardQXUN5 MissionLogCard { get; set; }
        public HomeStepTrackerCardQXUN5 StepTrackerCard { get; set; }

        /// <summary>
        /// Engish:GShock Connected<br />
        /// Japanese:G-SHOCK接続中
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                return Resx.AppResources.sr_mudmaster_home;
            }
        }

        protected override string BackgroundSourceName
        {
            get
            {
                return "qx_sb1_bg";
            }
        }

        protected override string TitleLogoSourceName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The order of the Add calls fixes each card's index: guide 0, mission log 1, step tracker
        /// 2, world time 3, utility 4, so the literal index 2 used in OnAppearingFinished selects
        /// the step tracker card.
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            var cardItems = new List<CardItem>();
            cardItems.Add(new HomeGuideCardQXUN5(this, this));
            MissionLogCard = new HomeMissionLogCardQXUN5(this, this);
            cardItems.Add(MissionLogCard);
            StepTrackerCard = new HomeStepTrackerCardQXUN5(this, this);
            cardItems.Add(StepTrackerCard);
            cardItems.Add(new HomeWorldtimeCardQXUN5(this, this));
            cardItems.Add(new HomeUtilityCardQXUN5(this));
            return cardItems;
        }

        /// <summary>
        /// Passes every argument through unchanged, including defaultItemIndex, which is 0 when the
        /// caller omits it.
        /// </summary>
        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            return new CardNavigationControlQXUN5(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex);
        }

        /// <summary>
        /// ConnectedAnimationを表示する
        /// </summary>
        protected override void PrepareConnectedAnimation()
        {
            //接続時のアニメーションを再生しない
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="watch"></param>
        /// <param name="isNewWatch"></param>
        public HomePageQXUN5(DORDARIO_Lib.IWatch watch, bool isNewWatch) : base(watch, isNewWatch)
        {
            // The top bar is built and themed once here and reused on every appearance through
            // ChangeHomeTopBar.
            EnableBatteryIndicator = false;
            //鉄棒バーは構築しない
            IsUseNavigationBar = false;
            mHomeTopBar = new HomeTopConnectedBar();
            var theme = App.Model.AppTheme();
            mHomeTopBar.InitContent(theme);
        }

        /// <summary>
        /// 画面出現アニメーション再生開始時に呼ばれます。
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // When the page at the last index of the navigation stack is a ConnectingPage, the
            // carousel is reset to DefaultCardIndex without animation before the cards start
            // appearing.
            if (Navigation.PageAt(Navigation.CountPages - 1) is ConnectingPage)
            {
                //一瞬だけis=1を表示
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            // The result of InnerUpdateView matters only when the mission log card is current; it
            // decides whether the connected animation is prepared.
            bool animation = InnerUpdateView();

            //カード毎の出現アニメーション
            CardNavigation.OnAppearingStarted();

            //ワールトワールドカードの場合、ワールトワールドの時計に接続時にアニメーション再生
            if (CardNavigation.CurrentCard is HomeMissionLogCardQXUN5)
            {
                if (animation)
                {
                    // A still-running appearing animation is aborted by name and its name cleared,
                    // so a new one cannot overlap it.
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    // Input stays disabled from here until OnAppearingFinished or
                    // OnAppearingAnimationAborted turns it back on.
                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
            }

            //BluetoothOffのポップアップ表示
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                // Clearing the flag first means a later appearance in the same cycle does not
                // request the popup again.
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }
            //ヘッドバーの変更
            ChangeHomeTopBar(mHomeTopBar);
        }

        /// <summary>
        /// 画面出現アニメーション再生完了時に呼ばれます。
        /// </summary>
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            UpdateNavigationBar();
            //カード毎の出現アニメーション
            CardNavigation.OnAppearingFinished();

            // Both branches end with user input enabled and the clock updater running; in the
            // animation branch this happens only inside the completion callback.
            if (mAppearingAnimation != null)
            {
                //接続時のアニメーションが再生された場合
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();

                // The completion callback clears both animation fields, puts the watch view back
                // at the current card's WatchBounds with no horizontal offset, restarts the clock
                // updater and only then re-enables input.
                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null,
                    () =>
                    {
                        mAppearingAnimName = null;
                        mAppearingAnimation = null;
                        var watch = CardNavigation.WatchView;
                        AbsoluteLayout.SetLayoutBounds(watch, CardNavigation.CurrentCard.WatchBounds);
                        watch.TranslationX = 0;
                        CardNavigation.StartClockUpdater();
                        Navigation.IsUserInteractionEnable = true;
                    }
                , 30);
            }
            else
            {
                //ワールドワールドカードの場合、0秒から時計回し開始
                if (CardNavigation.CurrentCard is HomeMissionLogCardQXUN5)
                {
                    // With no appearing animation, the mission log card is told its connected
                    // animation was aborted before the clock updater starts.
                    MissionLogCard.OnConnectedAnimationAborted();
                }

                CardNavigation.StartClockUpdater();
                Navigation.IsUserInteractionEnable = true;
            }

            // On iOS the step-complete notification flag is always checked; on other platforms
            // only while the application is in the foreground.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                //ステップカウント通知タップの場合
                if (AppSettings.Instance.IsStepCompleteNotificationClick)
                {
                    App.Model.IsClickStepCompleteNotifycation = true;
                    CardNavigation.SetCardIndex(2, false);
                    // Resetting the stored flag after the jump keeps the next appearance from
                    // switching to the step card again.
                    AppSettings.Instance.IsStepCompleteNotificationClick = false;
                }
            }
            else
            {
                if (DependencyService.Get<IDependencyUtils>().IsApplicationInForeground())
                {
                    //ステップカウント通知タップの場合
                    if (AppSettings.Instance.IsStepCompleteNotificationClick)
                    {
                        App.Model.IsClickStepCompleteNotifycation = true;
                        CardNavigation.SetCardIndex(2, false);
                        AppSettings.Instance.IsStepCompleteNotificationClick = false;
                    }
                }
            }
        }

        /// <summary>
        /// 画面出現アニメーションキャンセル完了時に呼ばれます。
        /// 出現アニメーションのキャンセル時には画面出現アニメーション完了を待たず、すぐにキャンセル処理を開始するため、
        /// OnAppearingFinished()ではなくOnAppearingAnimationAborted()を実装してください。
        /// </summary>
        protected override void OnAppearingAnimationAborted()
        {
            //接続中アニメーション実行中の場合スキップ
            if (mAppearingAnimation != null)
            {
                // Acts only while an appearing animation is pending: it drops the animation,
                // restores the watch view's bounds, offset and full opacity, and re-enables input.
                mAppearingAnimation = null;
                var watchBase = CardNavigation.WatchView;
                AbsoluteLayout.SetLayoutBounds(watchBase, CardNavigation.CurrentCard.WatchBounds);
                watchBase.TranslationX = 0;
                watchBase.Opacity = 1;
                Navigation.IsUserInteractionEnable = true;
                //ワールドワールドカードの場合
                if (CardNavigation.CurrentCard is HomeMissionLogCardQXUN5)
                {
                    // The is check just above guarantees that this as cast returns a non-null
                    // card.
                    var watch = CardNavigation.CurrentCard as HomeMissionLogCardQXUN5;
                    watch.OnWatchAnimationAborted();
                }
            }
        }

        /// <summary>
        /// 画面遷移アニメーション再生開始時に呼ばれます。
        /// 画面遷移アニメーションを開始する前の、表示状態を変更したい場合はこちらに。
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            XamDebug.Debug("", "HomePageQXUN5.OnDisappearingStarted()");
            // The popup state is captured while leaving so that the next OnAppearingStarted can
            // decide whether to show it again.
            mIsShowBtOffOverlay = IsBtOffPopup(); //Bluetooth Offのポップアップ表示状態を取得

            mIsFirstTime = true;

            // The base disappearing logic runs only after the local state has been recorded.
            base.OnDisappearingStarted();
        }

        /// <summary>
        /// G-Squad Logo用のヘッドバー
        /// </summary>
        public class HomeTopConnectedBar : HomeTopBarBase
        {
            /// <summary>
            /// Fixed bar height of 60; the label layout below assumes this value.
            /// </summary>
            public override double BarHeight => 60;
            private DordarioLabel mLabelConnected;

            public HomeTopConnectedBar() : base()
            {
            }

            public override void InitContent(IDordarioTheme aTheme)
            {
                base.InitContent(aTheme);
                var logo = new DordarioImage();
                logo.AutomationId = "ATNavigationImage_Title";
                logo.Source = "cmn_gm_title_logo";
                logo.WidthRequest = 210;
                logo.HeightRequest = 10;
                Children.Add(logo);
                // With a logo height of 10, the logo's top edge is placed 5 above TopMargin plus
                // VerticalLayoutCenter, which centres it vertically on that point.
                var centerLayoutY = TopMargin + VerticalLayoutCenter - logo.HeightRequest / 2.0; //目指す中央位置
                // Only X is proportional, so 0.5 centres the logo horizontally while centerLayoutY
                // is used as an absolute Y.
                AbsoluteLayout.SetLayoutFlags(logo, AbsoluteLayoutFlags.XProportional);
                AbsoluteLayout.SetLayoutBounds(logo, new Rectangle(0.5, centerLayoutY, logo.WidthRequest, logo.HeightRequest));

                //接続中　60-20-10=30(要望により  20->10に変更)
                mLabelConnected = new DordarioLabel()
                {
                    AutomationId = "ATNavigationLabel_Connected",
                    Text = Resx.AppResources.connected,
                    FontSize = 10,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    TextColor = Color.FromHex("#bababa"),
                    IsVisible = false,
                    Margin = new Thickness(0, 0, 0, 15),
                };

                Children.Add(mLabelConnected);
                AbsoluteLayout.SetLayoutFlags(mLabelConnected, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional);
                // With both X and Y proportional, (0.5, 1) places the auto-sized label at the
                // bottom centre of the bar, raised by its 15-unit bottom margin.
                AbsoluteLayout.SetLayoutBounds(mLabelConnected, new Rectangle(0.5, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            /// <summary>
            /// The connected state controls the bar's look: the label is shown and the background
            /// becomes black with alpha 0x66 (about 40% opacity); when disconnected, the label is
            /// hidden and the background is transparent.
            /// </summary>
            public override void UpdateConnected(bool aIsConnected)
            {
                base.UpdateConnected(aIsConnected);
                mLabelConnected.IsVisible = aIsConnected;
                this.BackgroundColor = aIsConnected ? Color.FromHex("#66000000") : Color.Transparent;
            }
        }
    }
}
