/*
 * Description page for automatic ephemeris acquisition, built entirely by its base class from four
 * resource strings: a heading, a screen name and two body texts.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// エフェメリス自動取得の説明
    /// </summary>
    class SettingsEphemerisPage : SettingsDescriptionPage
    {
        public SettingsEphemerisPage()
            : base(AppResources.ephemeris_automatic_acquisition, ScreenNameResources.ephemeris_automatic_acquisition, AppResources.ephemeris_is_the_orbital_information_of_the_satellite, AppResources.if_there_is_an_ephemeris_update)
        {
        }
    }
}
