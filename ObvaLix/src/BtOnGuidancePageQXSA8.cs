/*
 * Sets up a guidance screen for the QXSA8 model by overriding the base page's analytics name,
 * model, title and messages. When the content layout is built, it restyles the name label and
 * hides the guide button for the slide-up modal, then sets the watch preview's clock mode, home
 * city and battery level.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    class BtOnGuidancePageQXSA8 : BtOnGuidancePage
    {
        /// <summary>
        /// The analytics name joins the resource prefix with the short name of the model returned
        /// below.
        /// </summary>
        protected override string ScreenNameForAnalytics { get { return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel); } }
        protected override WatchConstants.WatchModel WatchModel { get { return WatchConstants.WatchModel.QXSA8; } }

        protected override string GuideTitle { get { return AppResources.hold_2_s; } }

        protected override string GuideMessage { get { return AppResources.hold_down_the_connect_button_and_connect_to_the_watch; } }

        protected override string AlternativeMessage { get { return AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running; } }

        public BtOnGuidancePageQXSA8(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
        {

        }

        protected override Layout InitContentLayout()
        {
            var rootLayout = base.InitContentLayout();
            if (mShowType == ShowType.ModalSlideUp)
            {
                mWatchNameLabel.Text = AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(26, 26, 26);
                // The top margin shrinks by PlatformMargin, so a PlatformMargin of 20 gives 74.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);
                mGuideButton.IsVisible = false;
            }

            // A watch that is not registered keeps these defaults, a 12-hour clock and a null home
            // city.
            var is24H = false;
            City city = null;
            if (mWatch is RegisteredWatch)
            {
                is24H = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
                var mes = mWatch as RegisteredWatch;
                city = mes.HTCity;
            }
            mWatchView.Is24HourClock = is24H;
            mWatchView.AdjustHomeCity(city);
            // The preview shows the battery as unknown whether or not the watch is registered.
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);
            return rootLayout;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // 透過させる
            NavigationBar.SeparatorColor = Color.Transparent;
        }

    }
}
