/*
 * Forwards screen names from the FrogMan native layer to the shared analytics tracker and ignores
 * connection results.
 */
using DORDARIO_Lib;
using SyvoVik.FrogMan.Native;

namespace ObvaLix.Droid {
    public class EXTFMWatchIFObserver:EXTFrogManWatchIFObserver {
        public void OnWatchConnection (bool connect) {
        }

        public void SendGoogleAnalyticsScreenName (string screenName) {
            Analytics.Instance.SendScreenTracker(screenName);
        }
    }
}
