using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// OnLatestActivityResultイベント引数
    /// </summary>
    public class OnLatestActivityResultEventArgs : EventArgs
    {
        /// <summary>
        /// 日付
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// GPS測位リスト
        /// </summary>
        public System.Collections.Generic.List<LatLong> ActivityDataList;

        /// <summary>
        /// ポイントメモリー記録リスト
        /// </summary>
        public System.Collections.Generic.List<LatLong> PointMemoryDataList;
    }
}
