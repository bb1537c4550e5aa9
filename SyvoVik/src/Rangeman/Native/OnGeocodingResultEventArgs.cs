using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// OnGeocodingResultイベント引数
    /// </summary>
    public class OnGeocodingResultEventArgs : EventArgs
    {
        /// <summary>
        /// 取得結果
        /// </summary>
        public bool Success;

        /// <summary>
        /// データ件数
        /// </summary>
        public int FixDataCount;
    }
}
