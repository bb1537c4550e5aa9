/*
 * Description page for the phone finder; the heading string is also passed as its second base
 * argument.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// フォンファインダーの説明
    /// </summary>
    class SettingsPhoneFinderPage : SettingsDescriptionPage
    {
        public SettingsPhoneFinderPage()
            : base(AppResources.phone_finder_settings, AppResources.phone_finder_settings, AppResources.guide_phone_finder)
        {
        }
    }
}
