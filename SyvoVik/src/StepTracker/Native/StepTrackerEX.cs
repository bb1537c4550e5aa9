/*
 * Event argument types for the StepTracker facade events. Each is a mutable class with public
 * fields, and the keep-connection and watch-count types carry no data, so only the event firing
 * matters.
 */
using System;
using Xamarin.Forms;

namespace SyvoVik.StepTracker.Native
{
    public class OnIsDisplayedResultEventArgs : System.EventArgs
    {
        public bool IsDisplayed;
    }

    public class IntervalTimerDataRequestEventArgs : System.EventArgs
    {
        public IntervalData IntervalData;
        /// <summary>
        /// This is a public field with no initializer, so it stays null unless the raiser sets it.
        /// </summary>
        public string WatchIdentifier;
    }

    public class StopWatchDataRequestEventArgs : System.EventArgs
    {
        public StopWatchData StopWatchData;
        public string WatchIdentifier;
    }

    public class SettingDataRequestEventArgs : System.EventArgs
    {
        public ProfileSetting ProfileSetting;
    }

    public class WatchStatusRequestEventArgs : System.EventArgs
    {
        public string WatchIdentifier;
    }

    public class OnKeepConnectionEventArgs : System.EventArgs
    {

    }

    public class OnGetWatchCountEventArgs : System.EventArgs
    {
    }
}
