using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// ClearRouteDataRequestイベント引数
    /// </summary>
    public class ClearRouteDataRequestEventArgs : EventArgs
    {
    }
}
