using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestWorldTimeInfoイベントの引数
    /// </summary>
    public class OnRequestWorldTimeInfoEventArgs : EventArgs
    {
        /// <summary>
        /// 緯度
        /// </summary>
        public double? Lat;

        /// <summary>
        /// 経度
        /// </summary>
        public double? Lng;

        /// <summary>
        /// 都市番号
        /// </summary>
        public int? CityNo;

        /// <summary>
        /// 夏時間設定
        /// </summary>
        public int DstSetting;
    }
}
