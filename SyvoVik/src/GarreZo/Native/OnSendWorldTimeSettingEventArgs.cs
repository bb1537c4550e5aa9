using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnSendWorldTimeSettingイベントの引数
    /// </summary>
    public class OnSendWorldTimeSettingEventArgs : EventArgs
    {
        /// <summary>
        /// world time送信データ
        /// </summary>
        public WTData Data;
    }
}
