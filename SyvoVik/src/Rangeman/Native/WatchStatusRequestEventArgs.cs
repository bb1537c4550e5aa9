using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// WatchStatusRequestイベント引数
    /// </summary>
    public class WatchStatusRequestEventArgs : EventArgs
    {
        /// <summary>
        /// ウォッチ識別子
        /// </summary>
        public string WatchIdentifier;
    }
}
