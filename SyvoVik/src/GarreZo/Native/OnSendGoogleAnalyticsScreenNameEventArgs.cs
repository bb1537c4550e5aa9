using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnSendGoogleAnalyticsScreenNameイベントの引数
    /// </summary>
    public class OnSendGoogleAnalyticsScreenNameEventArgs : EventArgs
    {
        /// <summary>
        /// 画面名
        /// </summary>
        public string ScreenName;
    }
}
