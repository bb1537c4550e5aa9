using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 自動時刻修正機能の動作確認の説明
    /// </summary>
    class SettingsAutoTimeAdjustmentTimePage : SettingsDescriptionPage
    {
        public SettingsAutoTimeAdjustmentTimePage()
            : base(AppResources.operating_check_of_auto_time_adjustment_function, AppResources.operating_check_of_auto_time_adjustment_function, AppResources.the_watch_checks_if_the_auto_time_adjustment_function_is_working_normally_and_notifies_you_accordingly, AppResources.if_auto_time_adjustment_is_not_possible)
        {
        }
    }
}
