/*
 * Description page for power saving, built by its base class from three resource strings.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// パワーセービングの説明
    /// </summary>
    class SettingsPowerSavesPage : SettingsDescriptionPage
    {
        public SettingsPowerSavesPage()
            : base(AppResources.power_saving_settings, ScreenNameResources.power_saving_settings, AppResources.power_saving)
        {
        }
    }
}
