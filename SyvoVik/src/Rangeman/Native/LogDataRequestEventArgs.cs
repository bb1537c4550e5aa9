using System;
using System.Collections.Generic;

namespace SyvoVik.Rangeman.Native
{
    /// <summary>
    /// LogDataRequestイベント引数
    /// </summary>
    public class LogDataRequestEventArgs : EventArgs
    {
        /// <summary>
        /// 指定日付リスト
        /// </summary>
        public List<DateTime> DateList;
    }
}
