using System;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// OnKeepConnectionイベント引数
    /// </summary>
    public class OnKeepConnectionEventArgs : EventArgs
    {
    }
}
