using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestKeepAliveイベントの引数
    /// </summary>
    public class OnRequestKeepAliveEventArgs : EventArgs
    {
    }
}
