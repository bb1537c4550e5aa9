using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// Routeデータ送信要求のListener
    /// </summary>
    public class SendRouteDataRequestEventArgs : EventArgs
    {
        /// <summary>
        /// RouteData
        /// </summary>
        public RouteData RouteData;
    }
}
