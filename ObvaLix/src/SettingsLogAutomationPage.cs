/*
 * Description page for automatic log capture; the same AppResources string serves as both its
 * heading and its body text.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// ログ自動取得の説明
    /// </summary>
    class SettingsLogAutomationPage : SettingsDescriptionPage
    {
        public SettingsLogAutomationPage()
            : base(AppResources.automatic_log_capture, ScreenNameResources.automatic_log_capture, AppResources.automatic_log_capture)
        {
        }
    }
}
