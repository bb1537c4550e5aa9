/*
 * Builds the QXSD9 home screen as a card carousel and drives what happens when it appears and
 * disappears. CreateCardItems builds the cards, and CreateNavigationControl wraps them in the
 * navigation control. The appearing hooks run in order: OnAppearingStarted refreshes the view and
 * installs the custom top bar. OnAppearingFinished plays any pending watch animation and handles a
 * tapped step notification. The Bluetooth-off flags are set in OnDisappearingStarted and read on
 * the next appearance, so a popup shown before leaving is shown again once on return.
 */
namespace ObvaLix
{
    using System.Collections.Generic;
    using System.Globalization;
    using DORDARIO_Lib;
    using BraroVex;
    using Xamarin.Forms;

    internal sealed class HomePageQXSD9 : HomePage
    {
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
        /// <summary>
        /// Holds whether IsBtOffPopup reported a popup when the page last began disappearing;
        /// OnAppearingStarted reads it to decide whether to show the popup again.
        /// </summary>
        private bool mIsShowBtOffOverlay;
        /// <summary>
        /// Makes sure the Bluetooth popup is re-shown only once per return: OnAppearingStarted
        /// clears it, and OnDisappearingStarted sets it back to true.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// Built once in the constructor and installed through ChangeHomeTopBar every time the page
        /// starts appearing.
        /// </summary>
        private HomeTopBarBase mHomeTopBar;

        public HomeMissionLogCardQXSD9 MissionLogCard { get; set; }

        public HomeStepTrackerCardQXSD9 StepTrackerCard { get; set; }

        protected override string ScreenNameForAnalytics => ObvaLix.Resx.AppResources.sr_mudmaster_home;

        protected override string BackgroundSourceName => "qx_sd9_bg";

        protected override string TitleLogoSourceName => "";

        public HomePageQXSD9(IWatch watch, bool isNewWatch)
            : base(watch, isNewWatch)
        {
            EnableBatteryIndicator = false;
            IsUseNavigationBar = false;

            DordarioTheme theme = App.Model.AppTheme();
            // The bar needs the theme from InitContent before ChangeHomeTopBar can use it.
            mHomeTopBar = new HomeTopConnectedBar();
            mHomeTopBar.InitContent(theme);
        }

        /// <summary>
        ///  Cardデータを生成する
        /// </summary>
        protected override List<CardItem> CreateCardItems()
        {
            // The order of this list sets each card's index: guide 0, mission log 1, step tracker
            // 2, world time 3, utility 4. OnAppearingFinished depends on index 2 being the step
            // tracker.
            List<CardItem> cardItems = new List<CardItem>();

            cardItems.Add(new HomeGuideCardQXSD9(this, this));

            // The mission log and step tracker cards are also kept in properties, because other
            // methods call into them directly.
            MissionLogCard = new HomeMissionLogCardQXSD9(this, this);
            cardItems.Add(MissionLogCard);

            StepTrackerCard = new HomeStepTrackerCardQXSD9(this, this);
            cardItems.Add(StepTrackerCard);

            cardItems.Add(new HomeWorldtimeCardQXSD9(this, this));
            cardItems.Add(new HomeUtilityCardQXSD9(this));

            return cardItems;
        }

        protected override CardNavigationControl CreateNavigationControl(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
        {
            // The backgroundImage argument is not used. The background comes from
            // BackgroundSourceName, and the control is given a fixed Size.
            return new CardNavigationControlQXSD9(owner, watchProvider, BackgroundSourceName, new Size(785, 568),
                                                  cardItems, defaultItemIndex);
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // This is the page at the top of the navigation stack. If it is a ConnectingPage, the
            // carousel is reset to DefaultCardIndex.
            var currentPage = Navigation.PageAt(Navigation.CountPages - 1);

            if (currentPage is ConnectingPage)
            {
                CardNavigation.SetCardIndex(DefaultCardIndex, false);
            }

            // InnerUpdateView reports whether the connection state changed. The
            // connected-animation setup only runs when it did and the mission log card is showing.
            bool connectChanged = InnerUpdateView();

            CardNavigation.OnAppearingStarted();

            if (CardNavigation.CurrentCard is HomeMissionLogCardQXSD9)
            {
                if (connectChanged)
                {
                    // Any animation still running is aborted and its name cleared before input is
                    // locked for the new one.
                    if (mAppearingAnimName != null)
                    {
                        AbortAnimation(mAppearingAnimName);
                        mAppearingAnimName = null;
                    }
                    Navigation.IsUserInteractionEnable = false;
                    PrepareConnectedAnimation();
                }
            }

            // The popup is re-shown only if one was up when the page last disappeared, and only on
            // the first appearance after that.
            if (mIsShowBtOffOverlay && mIsFirstTime)
            {
                mIsFirstTime = false;
                App.Model.ShowBluetoothOffPopupIfNeed();
            }

            ChangeHomeTopBar(mHomeTopBar);
        }


        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            UpdateNavigationBar();           
            CardNavigation.OnAppearingFinished();

            // When a watch animation is pending, input is locked and the clock updater is stopped
            // while it plays. The completion callback puts the watch view back to the current
            // card's bounds with no horizontal offset, restarts the clock and unlocks input.
            if (mAppearingAnimation != null)
            {
                Navigation.IsUserInteractionEnable = false;
                CardNavigation.StopClockUpdater();

                mAppearingAnimName = StartAnimation(mAppearingAnimation, mAppearingAnimDuration, null, () =>
                {
                    mAppearingAnimName = null;
                    mAppearingAnimation = null;
                    WatchView watchView = CardNavigation.WatchView;
                    AbsoluteLayout.SetLayoutBounds(watchView, CardNavigation.CurrentCard.WatchBounds);
                    watchView.TranslationX = 0;
                    CardNavigation.StartClockUpdater();
                    Navigation.IsUserInteractionEnable = true;
                }, 30);
            }
            else
            {
                // With no animation to play, the mission log card is told that the connected
                // animation was aborted, and the clock and input are restored right away.
                if (CardNavigation.CurrentCard is HomeMissionLogCardQXSD9)
                {
                    MissionLogCard.OnConnectedAnimationAborted();
                }
                CardNavigation.StartClockUpdater();
                Navigation.IsUserInteractionEnable = true;
            }

            // On iOS a tapped step-complete notification is always handled. On other platforms it
            // is handled only while the app is in the foreground. Clearing the setting makes sure
            // it is handled only once.
            if (Device.RuntimePlatform == Device.iOS)
            {
                if (AppSettings.Instance.IsStepCompleteNotificationClick)
                {
                    App.Model.IsClickStepCompleteNotifycation = true;
                    // Index 2 is the step tracker card in the list built by CreateCardItems.
                    CardNavigation.SetCardIndex(2, false);
                    AppSettings.Instance.IsStepCompleteNotificationClick = false;
                }
            }
            else
            {
                if (DependencyService.Get<IDependencyUtils>().IsApplicationInForeground())
                {
                    if (AppSettings.Instance.IsStepCompleteNotificationClick)
                    {
                        App.Model.IsClickStepCompleteNotifycation = true;
                        CardNavigation.SetCardIndex(2, false);
                        AppSettings.Instance.IsStepCompleteNotificationClick = false;
                    }
                }
            }
        }

        protected override void OnAppearingAnimationAborted()
        {
            // Does the same cleanup as the animation's completion callback, and also restores full
            // opacity. It then lets the mission log card react if that card is current.
            if (mAppearingAnimation != null)
            {
                mAppearingAnimation = null;
                WatchView watchView = CardNavigation.WatchView;
                AbsoluteLayout.SetLayoutBounds(watchView, CardNavigation.CurrentCard.WatchBounds);
                watchView.TranslationX = 0;
                watchView.Opacity = 1;
                Navigation.IsUserInteractionEnable = true;

                if (CardNavigation.CurrentCard is HomeMissionLogCardQXSD9)
                {
                    HomeMissionLogCardQXSD9 card = CardNavigation.CurrentCard as HomeMissionLogCardQXSD9;
                    card.OnWatchAnimationAborted();
                }
            }
        }

        protected override void OnDisappearingStarted()
        {
            Log.Debug("", "HomePageQXSD9.OnDisappearingStarted()");
            // Saves the popup state before the base teardown, so the next OnAppearingStarted can
            // decide whether to show it again.
            mIsShowBtOffOverlay = IsBtOffPopup();
            mIsFirstTime = true;
            base.OnDisappearingStarted();
        }
        protected override void PrepareConnectedAnimation()
        {
            //NOP
        }

        /// <summary>
        /// Top bar that shows a centred title logo and a "connected" label. The label is hidden
        /// until UpdateConnected reports a connection.
        /// </summary>
        public class HomeTopConnectedBar : HomePage.HomeTopBarBase
        {
            private DordarioLabel mLabelConnected;

            public override double BarHeight => 60;

            public HomeTopConnectedBar() : base()
            {

            }

            public override void InitContent(IDordarioTheme aTheme)
            {
                base.InitContent(aTheme);

                DordarioImage titleImage = new DordarioImage()
                {
                    AutomationId = "ATNavigationImage_Title",
                    Source = "cmn_mudmaster_title_logo",
                    WidthRequest = 160,
                    HeightRequest = 10,
                };
                Children.Add(titleImage);

                // Centres the logo vertically. With HeightRequest 10, the top edge sits 5 above
                // TopMargin + VerticalLayoutCenter.
                double topPos = TopMargin + VerticalLayoutCenter - titleImage.HeightRequest / 2;

                // Only X is proportional, so 0.5 centres the logo horizontally while topPos stays
                // an absolute offset.
                AbsoluteLayout.SetLayoutFlags(titleImage, AbsoluteLayoutFlags.XProportional);
                AbsoluteLayout.SetLayoutBounds(titleImage, new Rectangle(0.5, topPos, titleImage.WidthRequest, titleImage.HeightRequest));

                mLabelConnected = new DordarioLabel()
                {
                    AutomationId = "ATNavigationLabel_Connected",
                    Text = ObvaLix.Resx.AppResources.connected,
                    FontSize = 10,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    TextColor = Color.FromHex("#bababa"),
                    IsVisible = false,
                    Margin = new Thickness(0, 0, 0, 15),
                };
                Children.Add(mLabelConnected);

                AbsoluteLayout.SetLayoutFlags(mLabelConnected, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.PositionProportional);
                // Proportional position (0.5, 1) pins the auto-sized label to the bottom centre.
                // Its 15-unit bottom margin lifts it off the edge.
                AbsoluteLayout.SetLayoutBounds(mLabelConnected, new Rectangle(0.5, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            public override void UpdateConnected(bool aIsConnected)
            {
                base.UpdateConnected(aIsConnected);

                mLabelConnected.IsVisible = aIsConnected;
                // When connected, the bar gets a semi-transparent black backdrop behind the
                // visible label. Otherwise it is transparent.
                BackgroundColor = aIsConnected ? Color.FromHex("#66000000") : Color.Transparent;
            }
        }
    }
}
