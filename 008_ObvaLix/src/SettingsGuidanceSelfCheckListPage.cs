using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// セルフチェックのログ
    /// </summary>
    class SettingsGuidanceSelfCheckListPage : SettingsDescriptionPage
    {
        public SettingsGuidanceSelfCheckListPage(IWatch aWatch)
            : base(AppResources.self_check_log, AppResources.self_check_log, AppResources.you_can_view_up_to_100_of_the_latest_selfcheck_logs)
        {
        }
    }
}
