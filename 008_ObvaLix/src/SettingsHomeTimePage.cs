using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// ホームタイムのサマータイム設定の説明
    /// </summary>
    class SettingsHomeTimePage : SettingsDescriptionPage
    {
        public SettingsHomeTimePage()
            : base(AppResources.summer_time_setting_for_home_time, ScreenNameResources.summer_time_setting_for_home_time, AppResources.summer_time_dst, AppResources.dst_setting_rule_format)
        {
        }
    }
}
