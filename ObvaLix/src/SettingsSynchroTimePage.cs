/*
 * Description page for automatic time correction on connection, built by its base class from four
 * resource strings.
 */
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 接続時の自動時刻修正の説明
    /// </summary>
    class SettingsSynchroTimePage : SettingsDescriptionPage
    {
        public SettingsSynchroTimePage()
            : base(AppResources.time_adjustment, ScreenNameResources.time_adjustment,
                  AppResources.when_connected_the_time_of_the_watch_is_corrected_automatically, AppResources.this_obtains_the_time_accurately)
        {
        }
    }
}
