/*
 * Supplies QXSN8-specific texts to BtOnGuidancePage: an analytics screen name, a guide title, a
 * guide message and an alternative message. After the base content is built, it restyles the
 * watch-name label and hides the guide button for modal slide-up pages. It then configures the
 * watch view's clock format, home city and battery level from the watch. OnAppearingStarted makes
 * the navigation bar separator transparent once the base step has run.
 */
using DORDARIO_Lib;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;
using static BraroVex.DordarioLabel;
using static DordarioEventLogger.Constants;
using static ObvaLix.WatchView;


namespace ObvaLix
{
    internal class BtOnGuidancePageQXSN8 : BtOnGuidancePage
    {
        protected override string ScreenNameForAnalytics
        {
            get { return Resx.AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel.QXSN8); }
        }

        protected override WatchModel WatchModel
        {
            get { return WatchModel.QXSN8; }
        }

        protected override string GuideTitle
        {
            get { return Resx.AppResources.hold_2_s; }
        }

        protected override string GuideMessage
        {
            get { return Resx.AppResources.hold_down_the_connect_button_and_connect_to_the_watch; }
        }


        protected override string AlternativeMessage
        {
            get {  return Resx.AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running; }
        }


        public BtOnGuidancePageQXSN8(ShowType aShowType, IWatch aWatch)
            : base(aShowType, aWatch)
        {
        }

        protected override Layout InitContentLayout()
        {
            // The adjustments below run after the base content is built, so they override values
            // set on these views.
            Layout layout = base.InitContentLayout();

            if (mShowType == ShowType.ModalSlideUp)
            {
                mWatchNameLabel.Text = Resx.AppResources.this_operation_requires_connection_with_your_watch;
                mWatchNameLabel.FontSize = 13;
                mWatchNameLabel.TextColor = Color.FromRgb(26, 26, 26);
                // The top margin is 94 reduced by PlatformMargin.
                mWatchNameLabel.Margin = new Thickness(15, 94 - PlatformMargin, 15, 0);
                mGuideButton.IsVisible =false;
            }

            // Any watch that is not a RegisteredWatch keeps these defaults: a 12-hour clock and a
            // null city passed to AdjustHomeCity.
            bool is24h = false;
            City knownCity = null;

            if (mWatch is RegisteredWatch)
            {
                is24h = AppSettings.Instance.GetIsSet24H(mWatch.Identifier);
                // This cast follows the is check, so it cannot yield null here.
                RegisteredWatch registeredWatch = mWatch as RegisteredWatch;
                knownCity = registeredWatch.HTCity;
            }

            mWatchView.Is24HourClock = is24h;
            mWatchView.AdjustHomeCity(knownCity);
            // The battery level is set to None for every watch.
            mWatchView.AdjustBatteryLevel(BatteryLevel.None);

            return layout;
        }


        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            NavigationBar.SeparatorColor = Xamarin.Forms.Color.Transparent;
        }
    }
}
