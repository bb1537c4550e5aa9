using System;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// Timer page for watches whose timer is set in hours and minutes.
    /// </summary>
    public class UtilityTimerHMPage : UtilityTimerHMSPage
    {
        public UtilityTimerHMPage(WatchSettingForTMRData aTMRData, Action<WatchSettingForTMRData> aTimerResultCallback)
            : base(aTMRData, aTimerResultCallback, true, false)
        {
        }
    }
}
