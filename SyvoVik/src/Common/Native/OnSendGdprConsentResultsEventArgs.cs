/*
 * Event data carrying the boolean outcome of sending GDPR consent.
 */
using System;

namespace SyvoVik.Common.Native
{

    public class OnSendGdprConsentResultsEventArgs : EventArgs
    {
        public bool Results;
    }

}
