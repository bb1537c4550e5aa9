using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// Tideデータ送信要求のListener
    /// </summary>
    public class SendTideDataRequestEventArgs : EventArgs
    {
        /// <summary>
        /// Tideデータ
        /// </summary>
        public TideData TideData;
    }
}
