using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// SettingDataRequestイベント引数
    /// </summary>
    public class SettingDataRequestEventArgs : EventArgs
    {
        /// <summary>
        /// ウォッチ識別子
        /// </summary>
        public string WatchIdentifier;
    }
}
