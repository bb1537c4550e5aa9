/*
 * Passes screen names reported through the MudMaster observer interface to the analytics
 * singleton, while connection events are accepted and do nothing.
 */
using DORDARIO_Lib;
using SyvoVik.MudMaster.Native;

namespace ObvaLix.Droid
{
    public class ExtMDWatchIFObserver : EXTMudMasterWatchIFObserver
    {
        internal string ConnectionWaitedWatchIdentifier { get; set; }

        public void OnWatchConnection(bool connect)
        {
        }

        public void ShouldSendAnalyticsWithScreenName(string screenName)
        {
            Analytics.Instance.SendScreenTracker(screenName);
        }
    }
}
