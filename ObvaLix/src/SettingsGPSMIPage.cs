/*
 * Description page for the watch's GPS measurement interval. Both constructors end in the same
 * base call, which passes a heading, a screen name and two body texts from resources.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// GPS の測位間隔の説明
    /// </summary>
    class SettingsGPSMIPage : SettingsDescriptionPage
    {
        public SettingsGPSMIPage()
            : base(AppResources.gps_measurement_interval_settings, ScreenNameResources.gps_measurement_interval_settings,
                  AppResources.the_watch_gps_measurement_interval_can_be_changed, AppResources.change_the_gps_measurement_interval)
        {
        }

        public SettingsGPSMIPage(WatchSettingForSensorData aSensorData)
            : this()
        {
        }
    }
}
