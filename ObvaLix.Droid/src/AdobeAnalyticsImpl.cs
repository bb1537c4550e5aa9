/*
 * Android side of the app's IAdobeAnalytics, registered with Xamarin.Forms' DependencyService.
 * Each method forwards to the Adobe Mobile SDK's static Analytics or Config class. String context
 * dictionaries are turned into the Java-object maps the SDK takes by ToContextData. The app's
 * privacy enum is mapped onto the SDK's.
 */
using System.Collections.Generic;
using AdobeAnalytics;
using AdobeAnalytics.Native;
using Android.Content;
using Com.Adobe.Mobile;
using Xamarin.Forms;
using LocationManager = Android.Locations.LocationManager;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.AdobeAnalyticsImpl))]

namespace ObvaLix.Droid
{
    /// <summary>
    /// Hands the app's analytics calls on to the Adobe Mobile SDK.
    /// </summary>
    public class AdobeAnalyticsImpl : IAdobeAnalytics
    {
        public void TrackState(string state, Dictionary<string, string> customContext)
        {
            // A null context is passed on as null rather than as an empty map.
            Analytics.TrackState(state, ToContextData(customContext));
        }

        public void TrackAction(string action, Dictionary<string, string> customContext)
        {
            Analytics.TrackAction(action, ToContextData(customContext));
        }

        public void CollectLifecycleData()
        {
            // If Forms.Context is not an Activity, the as cast yields null and null is passed on.
            Config.CollectLifecycleData(Forms.Context as Android.App.Activity);
        }

        public void TrackLocation()
        {
            // GetLastKnownLocation returns null when the GPS provider has no stored fix, and that
            // null is passed on.
            var manager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
            Analytics.TrackLocation(manager.GetLastKnownLocation(LocationManager.GpsProvider), null);
        }

        public void ActionApplicationAuthority()
        {
            Analytics.TrackAction("ApplicationAuthority", null);
        }

        public void SetPrivacyState(PrivacyStatus status)
        {
            // Any status other than OptIn or OptOut becomes Unknown.
            Config.PrivacyStatus = status == PrivacyStatus.OptIn ? MobilePrivacyStatus.MobilePrivacyStatusOptIn
                : status == PrivacyStatus.OptOut ? MobilePrivacyStatus.MobilePrivacyStatusOptOut
                : MobilePrivacyStatus.MobilePrivacyStatusUnknown;
        }

        /// <summary>
        /// Each string value becomes a Java.Lang.Object through Xamarin's implicit conversion from
        /// string; the keys are unchanged.
        /// </summary>
        private static IDictionary<string, Java.Lang.Object> ToContextData(Dictionary<string, string> customContext)
        {
            if (customContext == null)
            {
                return null;
            }
            var contextData = new Dictionary<string, Java.Lang.Object>();
            foreach (var entry in customContext)
            {
                contextData[entry.Key] = entry.Value;
            }
            return contextData;
        }
    }
}
