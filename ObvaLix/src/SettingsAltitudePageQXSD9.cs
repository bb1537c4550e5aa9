/*
 * Builds the QXSD9 altitude correction page on the shared description page, passing altitude
 * correction resource strings and its analytics screen name.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// QXSD9 の高度補正の説明
    /// </summary>
    class SettingsAltitudePageQXSD9 : SettingsDescriptionPage
    {
        public SettingsAltitudePageQXSD9(IWatch aWatch)
            : base(AppResources.altitude_correction_setting, ScreenNameResources.altitude_correction_setting, AppResources.altitude_correction_setting)
        {
        }
    }
}
