/*
 * Carries an optional daylight-saving setting for a home-time info request.
 */
using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestHomeTimeInfoイベントの引数
    /// </summary>
    public class OnRequestHomeTimeInfoEventArgs : EventArgs
    {
        public int? DstSetting;
    }
}
