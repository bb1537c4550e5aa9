using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// CancelRouteDataRequestイベントの引数
    /// </summary>
    public class CancelRouteDataRequestEventArgs : EventArgs
    {
    }
}
