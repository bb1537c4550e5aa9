using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnSendReminderSettingイベントの引数
    /// </summary>
    public class OnSendReminderSettingEventArgs : EventArgs
    {
        /// <summary>
        /// リマインダ入力データ
        /// </summary>
        /// <remarks>一つだけ投げられる</remarks>
        public RMData Data;
    }
}
