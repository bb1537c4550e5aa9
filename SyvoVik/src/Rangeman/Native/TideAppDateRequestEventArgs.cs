using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// TideAppDateRequestイベント引数
    /// </summary>
    public class TideAppDateRequestEventArgs : EventArgs
    {
        /// <summary>
        /// 緯度(度)(-90.000000～90.000000)
        /// </summary>
        public double Latitude;

        /// <summary>
        /// 経度(度)(-180.000000～180.000000)
        /// </summary>
        public double Longitude;
    }
}
