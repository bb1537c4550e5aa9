/*
 * Forwards screen names from the StepTracker observer interface to the shared analytics tracker,
 * while connection callbacks have no effect here.
 */
using DORDARIO_Lib;
using SyvoVik.StepTracker.Native;

namespace ObvaLix.Droid
{
    public class ExtSTWatchIFObserver : EXTStepTrackerWatchIFObserver
    {
        internal string ConnectionWaitedWatchIdentifier { get; set; }

        public void OnWatchConnection(bool connect)
        {
        }

        public void SendGoogleAnalyticsScreenName(string screenName)
        {
            Analytics.Instance.SendScreenTracker(screenName);
        }
    }
}
