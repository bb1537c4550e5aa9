using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnUnknownDataResultsイベントの引数
    /// </summary>
    public class OnUnknownDataResultsEventArgs : EventArgs
    {
        /// <summary>
        /// Unknown Data件数取得成否結果
        /// </summary>
        public bool Result;

        /// <summary>
        /// unknownData個数
        /// </summary>
        public int FixCount;
    }
}
