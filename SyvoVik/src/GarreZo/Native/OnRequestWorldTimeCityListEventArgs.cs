using System;

namespace SyvoVik.GarreZo.Native
{
    /// <summary>
    /// OnRequestWorldTimeCityListイベントの引数
    /// </summary>
    public class OnRequestWorldTimeCityListEventArgs : EventArgs
    {

    }
}
