using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestWatchStatusイベントの引数
    /// </summary>
    public class OnRequestWatchStatusEventArgs : EventArgs
    {
        /// <summary>
        /// ウォッチ識別子
        /// </summary>
        /// <remarks>nullの場合、全部の識別子を対象に接続状態を取得する</remarks>
        public string WatchIdentifier;
    }
}
