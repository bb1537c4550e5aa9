/*
 * Carries the home-time daylight-saving setting sent with its send event.
 */
using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnSendHomeTimeDSTSettingイベントの引数
    /// </summary>
    public class OnSendHomeTimeDSTSettingEventArgs : EventArgs
    {
        public int dstSetting;
    }
}
