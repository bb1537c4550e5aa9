using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 過去のお知らせ一覧
    /// </summary>
    class SettingsGuidanceListPage : SettingsDescriptionPage
    {
        public SettingsGuidanceListPage(IWatch aWatch)
            : base(AppResources.past_notification_list, ScreenNameResources.past_notification_list, AppResources.past_notification_list)
        {
        }
    }
}
