/*
 * Description page explaining mode customization for QXMZ1, built by its base class from three
 * resource strings.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// QXMZ1 のモードカスタマイズの説明
    /// </summary>
    class SettingsModeCustomizePageQXMZ1 : SettingsDescriptionPage
    {
        public SettingsModeCustomizePageQXMZ1()
            : base(AppResources.mode_customization, ScreenNameResources.mode_customization, AppResources.guide_the_mode_and_display_settings_can_be_customized)
        {
        }
    }
}
