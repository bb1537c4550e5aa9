/*
 * Event-argument types raised by the MudMaster bridge; most carry a watch identifier and the data
 * belonging to a request.
 */
using System;
using System.Collections.Generic;

namespace SyvoVik.MudMaster.Native
{

    /// <summary>
    /// Step-tracker results: one day's data, a list of weekly data, the last update time and the
    /// step goal.
    /// </summary>
    public class OnFindStepTrackerLogEventArgs : EventArgs
    {
        public StepTrackerDailyData DailyData;
        public List<StepTrackerWeekData> WeekDataList;
        public DateTime LastUpdate;
        public long GoalStep;
    }

    /// <summary>
    /// Has no fields and is declared separately from the FrogMan type of the same name, so the two
    /// bridges' events are not interchangeable.
    /// </summary>
    public class OnKeepConnectionEventArgs : EventArgs
    {
        public OnKeepConnectionEventArgs()
        {
        }
    }

    public class UpdateWatchCountRequestEventArgs : EventArgs
    {
        public UpdateWatchCountRequestEventArgs()
        {
        }
    }

    public class UpdateWatchStatusRequestEventArgs : EventArgs
    {
        public string WatchIdentifier;
    }

    public class SendProfileSettingRequestEventArgs : EventArgs
    {
        public ProfileSetting Setting;
        public string WatchIdentifier;
    }

    public class SendUnitSettingRequestEventArgs : EventArgs
    {
        public UnitSetting Setting;
        public string WatchIdentifier;
    }
    public class ClearLocationPointRequestEventArgs : EventArgs
    {
        public string WatchIdentifier;
    }

    public class ShowLocationIndicatorGuideEventArgs : EventArgs
    {
        public string WatchIdentifier;
        public bool ShowGuideView;
    }
}
