/*
 * Sends the user's GDPR consent to the native GDPR library and reports the library's result as
 * OnSendGdprConsentResults. The first send creates the observer and initializes the library with
 * it; later sends reuse both.
 */
using System;
using SyvoVik.Common.Native;
using Xamarin.Forms;
using WatchIFReceptor = Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.Common.AndroidPrivacy))]

namespace SyvoVik.Droid.Common
{
    /// <summary>
    /// Android side of IPrivacy over the GDPR library. The library is initialized with this
    /// class's observer before the first consent is sent, and its result comes back through that
    /// observer.
    /// </summary>
    public class AndroidPrivacy : IPrivacy
    {
        public event EventHandler<OnSendGdprConsentResultsEventArgs> OnSendGdprConsentResults = (e, arg) => { };

        private NativeEXTGdprConsentObserver mObserver;

        public void SendGdprConsent(GdprConsentData consentData)
        {
            // Initialization happens once, on the first send, because mObserver stays set from
            // then on.
            if (mObserver == null)
            {
                // The library's result arrives through the observer's callback and is raised as
                // the event, with this instance as the sender.
                mObserver = new NativeEXTGdprConsentObserver(results =>
                    OnSendGdprConsentResults(this, new OnSendGdprConsentResultsEventArgs() { Results = results }));
                WatchIFReceptor.Instance.LibraryInitialize(mObserver, Forms.Context.ApplicationContext);
            }
            var nativeData = new WatchIFReceptor.GdprConsentData()
            {
                GdprConsent = consentData.GdprConsent,
                SendGoogleAnalytics = consentData.SendGoogleAnalytics,
                SendAdobeAnalytics = consentData.SendAdobeAnalytics
            };
            WatchIFReceptor.Instance.SendGdprConsent(nativeData);
        }

        private class NativeEXTGdprConsentObserver : Java.Lang.Object, WatchIFReceptor.IEXTGdprConsentObserver
        {
            private readonly Action<bool> mAction;

            public NativeEXTGdprConsentObserver(Action<bool> action)
            {
                mAction = action;
            }

            /// <summary>
            /// The library's result callback; its flag is passed on unchanged as the event's
            /// Results.
            /// </summary>
            public void SendDatabaseClearResults(bool results)
            {
                mAction(results);
            }
        }
    }
}
