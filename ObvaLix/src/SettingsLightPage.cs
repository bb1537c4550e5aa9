/*
 * Light settings rows added to the rows that SettingsBasicDataPage manages: an auto-light switch
 * bound to EnabledAutoLight, and a duration switch mapped onto LightTime.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ライト設定: オートライトのオン・オフと点灯時間 (1.5 秒 / 3 秒)
    /// </summary>
    class SettingsLightPage : SettingsBasicDataPage
    {
        /// <summary>
        /// The only two values this page writes to LightTime.
        /// </summary>
        private const int LIGHT_TIME_SHORT = 1500;
        private const int LIGHT_TIME_LONG = 3000;

        protected override string ScreenNameForAnalytics => ScreenNameResources.light_settings;

        public SettingsLightPage()
        {
            Title = AppResources.light_settings;
        }

        /// <summary>
        /// The duration switch shows on for any LightTime of 3000 or more (so 2000 shows off),
        /// writes 3000 when turned on and 1500 when turned off.
        /// </summary>
        protected override void CreateRows(StackLayout aRows, IDordarioTheme aTheme)
        {
            aRows.Children.Add(CreateSwitchRow(AppResources.auto_light, "AutoLight",
                mBasicData.EnabledAutoLight, (on) => mBasicData.EnabledAutoLight = on));
            aRows.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            // オンで長い点灯時間
            aRows.Children.Add(CreateSwitchRow(AppResources.set_illumination_duration, "LightTime",
                mBasicData.LightTime >= LIGHT_TIME_LONG, (on) => mBasicData.LightTime = on ? LIGHT_TIME_LONG : LIGHT_TIME_SHORT));
        }
    }
}
