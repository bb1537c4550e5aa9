/*
 * Carries three consent flags, all false by default, to a platform privacy service that reports
 * results through an event.
 */
using System;
using Xamarin.Forms;


namespace SyvoVik.Common.Native
{
    public struct GdprConsentData
    {
        public bool GdprConsent;
        public bool SendGoogleAnalytics;
        public bool SendAdobeAnalytics;
    };
    public interface IPrivacy
    {
        event EventHandler<OnSendGdprConsentResultsEventArgs> OnSendGdprConsentResults;
        void SendGdprConsent(GdprConsentData consentData);
    }
}
