/*
 * Event-argument types for the FrogMan bridge; the wrapper's events carry these from the platform
 * to shared code.
 */
using System;


namespace SyvoVik.FrogMan.Native
{

    public class SendTideDataRequestEventArgs : EventArgs
    {
        public TideData TideData;
    }

    public class TideAppDateRequestEventArgs : EventArgs
    {
        public double Latitude;
        public double Longitude;
    }

    public class WatchStatusRequestEventArgs : EventArgs
    {
        public string WatchIdentifier;
    }

    public class OnIsDisplayedResultEventArgs : EventArgs
    {
        public bool IsDisplayed;
    }

    /// <summary>
    /// Carries no data, so the event itself is the signal. A class of the same name in the
    /// MudMaster namespace is a separate type.
    /// </summary>
    public class OnKeepConnectionEventArgs : EventArgs
    {
        public OnKeepConnectionEventArgs()
        {
        }
    }

    public class ShowLocationIndicatorGuideEventArgs : EventArgs
    {
        public string WatchIdentifier;
        public bool ShowGuideView;
    }

    public class OnGetWatchCountEventArgs : EventArgs
    {
        public OnGetWatchCountEventArgs()
        {
        }
    }
}
