// Stands in for the Adobe Mobile analytics SDK for Android: no analytics server is reached from
// here, so each hit is written to the log, unless the user has opted out.
using System.Collections.Generic;
using System.Linq;

namespace Com.Adobe.Mobile
{
	public enum MobilePrivacyStatus
	{
		MobilePrivacyStatusOptIn,
		MobilePrivacyStatusOptOut,
		MobilePrivacyStatusUnknown,
	}

	public static class Config
	{
		public static MobilePrivacyStatus PrivacyStatus { get; set; } = MobilePrivacyStatus.MobilePrivacyStatusUnknown;

		public static void CollectLifecycleData (global::Android.App.Activity activity)
		{
			Analytics.Send ("lifecycle", activity?.GetType ().Name, null);
		}
	}

	public static class Analytics
	{
		public static void TrackState (string state, IDictionary<string, Java.Lang.Object> contextData)
		{
			Send ("state", state, contextData);
		}

		public static void TrackAction (string action, IDictionary<string, Java.Lang.Object> contextData)
		{
			Send ("action", action, contextData);
		}

		public static void TrackLocation (global::Android.Locations.Location location, IDictionary<string, Java.Lang.Object> contextData)
		{
			Send ("location", location?.ToString (), contextData);
		}

		internal static void Send (string kind, string name, IDictionary<string, Java.Lang.Object> contextData)
		{
			if (Config.PrivacyStatus == MobilePrivacyStatus.MobilePrivacyStatusOptOut)
				return;
			var context = contextData == null ? "" : " " + string.Join (", ", contextData.Select (e => e.Key + "=" + e.Value));
			global::Android.Util.Log.Info ("AdobeMobile", kind + " " + name + context);
		}
	}
}
