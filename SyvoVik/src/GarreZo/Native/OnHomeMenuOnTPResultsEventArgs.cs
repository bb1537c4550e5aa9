using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnHomeMenuOnTPResultsイベントの引数
    /// </summary>
    public class OnHomeMenuOnTPResultsEventArgs : EventArgs
    {
        /// <summary>
        /// ワンタッチロギング個数
        /// </summary>
        public int UnknownCount;

        /// <summary>
        /// アプリ日時
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// アプリ緯度
        /// </summary>
        public double Lat;

        /// <summary>
        /// アプリ経度
        /// </summary>
        public double Lng;
    }
}
