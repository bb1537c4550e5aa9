using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Bluetooth-on guidance page for this model: the base page with the model's watch and the
    /// connect-button guide.
    /// </summary>
    internal class BtOnGuidancePageQXSV3 : BtOnGuidancePage
    {
        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.sr_bton_guide_new_ + WatchUtils.GetShortModelName(WatchModel); }
        }

        protected override WatchConstants.WatchModel WatchModel { get { return WatchConstants.WatchModel.QXSV3; } }

        protected override string GuideTitle { get { return AppResources.hold_2_s; } }

        protected override string GuideMessage { get { return AppResources.hold_down_the_connect_button_and_connect_to_the_watch; } }

        public BtOnGuidancePageQXSV3(ShowType aShowType, IWatch aWatch) : base(aShowType, aWatch)
        {
        }

        protected override Layout InitContentLayout()
        {
            Layout content = base.InitContentLayout();
            // Only a registered watch has a home city; before connecting the battery is unknown.
            RegisteredWatch registeredWatch = mWatch as RegisteredWatch;
            mWatchView.AdjustHomeCity(registeredWatch?.HTCity);
            mWatchView.AdjustBatteryLevel(WatchConstants.BatteryLevel.Unknown);
            return content;
        }
    }
}
