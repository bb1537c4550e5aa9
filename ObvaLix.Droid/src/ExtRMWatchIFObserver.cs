/*
 * Relays the connection result for a pending watch to BLEManager and forwards screen names to the
 * shared analytics tracker.
 */
using DORDARIO_Lib;
using SyvoVik.Rangeman.Native;

namespace ObvaLix.Droid
{
    public class ExtRMWatchIFObserver : EXTRangemanWatchIFObserver
    {
        internal string ConnectionWaitedWatchIdentifier { get; set; }

        public void OnWatchConnection(bool connect)
        {
            BLEManager.Instance.SetWaitForConnectionResult(ConnectionWaitedWatchIdentifier, connect);
            // Cleared after each result, so a later callback without a newly set identifier
            // reports null.
            ConnectionWaitedWatchIdentifier = null;
        }

        public void SendGoogleAnalyticsScreenName(string screenName)
        {
            Analytics.Instance.SendScreenTracker(screenName);
        }
    }
}
