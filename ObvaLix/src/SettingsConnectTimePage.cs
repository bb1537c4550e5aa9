/*
 * Description-only page that passes its title, analytics screen name and two texts to
 * SettingsDescriptionPage, which lays out each text followed by a separator.
 */
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 時計と接続する時刻の説明
    /// </summary>
    class SettingsConnectTimePage : SettingsDescriptionPage
    {
        public SettingsConnectTimePage()
            : base(AppResources.set_the_time_for_connecting, ScreenNameResources.set_the_time_for_connecting, AppResources.automatically_adjusts_your_watch, AppResources.synchronization_may_take_some_time)
        {
        }
    }
}
