/*
 * Shared singleton that hands GDPR consent data to the platform's privacy service and re-raises
 * that service's result events to shared-code subscribers.
 */
using System;
using Xamarin.Forms;
using SyvoVik.Common.Native;

namespace SyvoVik.Common
{
    public class Privacy
    {
        private readonly IPrivacy mPrivacy;

        public static Privacy Instance { get; } = new Privacy();

        public event EventHandler<OnSendGdprConsentResultsEventArgs> OnSendGdprConsentResults = delegate { };
        private Privacy()
        {
            mPrivacy = DependencyService.Get<IPrivacy>();
            // Re-raised with this wrapper as sender; the empty default delegate keeps the call
            // from failing when nobody subscribes.
            mPrivacy.OnSendGdprConsentResults += (object sender, OnSendGdprConsentResultsEventArgs args) =>
            {
                OnSendGdprConsentResults(this, args);
            };
        }

        public void SendGdprConsent(GdprConsentData consentData)
        {
            mPrivacy.SendGdprConsent(consentData);
        }
    }
}
