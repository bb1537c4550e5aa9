using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestReminderSettingListイベントの引数
    /// </summary>
    public class OnRequestReminderSettingListEventArgs : EventArgs
    {
    }
}
