/*
 * Turns app events into analytics calls on one platform implementation of IAdobeAnalytics, which
 * the constructor fetches once and every method then uses. Most Action methods pass a fixed action
 * name plus a dictionary that Context builds from name/value pairs. TrackState and TrackAction
 * forward the names and data their callers choose, unchanged. Callers normally reach it through
 * the lazily created Instance. ActionConfirmPrivacyNotice is the only method that sets the privacy
 * state, and it does so before it tracks.
 */
using System.Collections.Generic;
using AdobeAnalytics.Native;
using Xamarin.Forms;

namespace AdobeAnalytics
{
	/// <summary>
	/// The app's analytics calls. Each one is sent as a state or an action, with its details as
	/// context data, through the platform's IAdobeAnalytics, found with the DependencyService.
	/// </summary>
	public class AdobeMobileAnalytics
	{
		/// <summary>
		/// Backing field for Instance; it stays null until Instance is first read.
		/// </summary>
		private static AdobeMobileAnalytics mInstance;

		public static AdobeMobileAnalytics Instance {
			// The object is created on first access, not when the type loads, so the
			// DependencyService lookup in the constructor runs only when analytics is first used.
			get {
				if (mInstance == null) {
					mInstance = new AdobeMobileAnalytics();
				}
				return mInstance;
			}
		}

		/// <summary>
		/// Platform implementation behind every call; it is set once in the constructor and never
		/// replaced.
		/// </summary>
		private readonly IAdobeAnalytics mAnalytics;

		public AdobeMobileAnalytics()
		{
			mAnalytics = DependencyService.Get<IAdobeAnalytics>();
		}

		/// <summary>
		/// contextData is forwarded as given, so when it is omitted, null reaches the platform
		/// implementation.
		/// </summary>
		public void TrackState(string state, Dictionary<string, string> contextData = null)
		{
			mAnalytics.TrackState(state, contextData);
		}

		public void TrackAction(string action, Dictionary<string, string> contextData)
		{
			mAnalytics.TrackAction(action, contextData);
		}

		public void ActionApplicationAuthority(ApplicationAuthority authority)
		{
			mAnalytics.ActionApplicationAuthority();
		}

		/// <summary>
		/// The marketing answer is the consent to Adobe analytics (it is also what is sent to the
		/// watch modules as SendAdobeAnalytics), so it sets the privacy state before the answers are
		/// tracked.
		/// </summary>
		public void ActionConfirmPrivacyNotice(PrivactNotice notice)
		{
			mAnalytics.SetPrivacyState(notice.Marketing ? PrivacyStatus.OptIn : PrivacyStatus.OptOut);
			// Marketing is a bool, so its answer arrives as the text True or False. development
			// and location_info go through Context's ToString and are dropped if null.
			mAnalytics.TrackAction("ConfirmPrivacyNotice", Context("development", notice.Development, "marketing", notice.Marketing, "location_info", notice.LocationInfo));
		}

		public void ActionTermsOfServiceAgreement()
		{
			// Actions with no details pass null instead of an empty dictionary, while calls built
			// with Context always pass a dictionary, possibly an empty one.
			mAnalytics.TrackAction("TermsOfServiceAgreement", null);
		}

		public void ActionFirstClockConnection(string modelName)
		{
			mAnalytics.TrackAction("FirstClockConnection", Context("model", modelName));
		}

		public void ActionStartBLEConnection(string modelName)
		{
			mAnalytics.TrackAction("StartBLEConnection", Context("model", modelName));
		}

		public void ActionFinishBLEConnection(KindOfConnection kind, bool optin)
		{
			// Both values become text. For example, kind PAIRING_TRUE with optin true gives
			// {kind_of_connection: PAIRING_TRUE, optin: True}.
			mAnalytics.TrackAction("FinishBLEConnection", Context("kind_of_connection", kind, "optin", optin));
		}

		public void ActionFailedBLEConnection()
		{
			mAnalytics.TrackAction("FailedBLEConnection", null);
		}

		public void ActionStartBLECommunication(string modelName, ReasonOfConnection reason, string eventStr = null)
		{
			// When eventStr is null, Context skips the &&events pair, so no events entry is sent;
			// reason is sent as its ToString text.
			mAnalytics.TrackAction("StartBLECommunication", Context("model", modelName, "reason", reason, "&&events", eventStr));
		}

		public void ActionSuccessBLECommunication(Dictionary<string, string> contextData = null, string eventStr = null)
		{
			// Copies the caller's dictionary before adding &&events, so the caller's data is not
			// modified. With no data and no eventStr, an empty dictionary is sent, not null.
			var data = contextData == null ? new Dictionary<string, string>() : new Dictionary<string, string>(contextData);
			if (eventStr != null) {
				// Replaces any &&events entry already present in contextData.
				data["&&events"] = eventStr;
			}
			mAnalytics.TrackAction("SuccessBLECommunication", data);
		}

		public void ActionFailedBLECommunication()
		{
			mAnalytics.TrackAction("FailedBLECommunication", null);
		}

		public void ActionTimeMayDiffer(bool sync)
		{
			mAnalytics.TrackAction("TimeMayDiffer", Context("sync", sync));
		}

		public void ActionSelfChackResult(SelfCheck selfCheck)
		{
			// Each SelfCheck flag is a bool and is sent as True or False under its own key.
			mAnalytics.TrackAction("SelfCheckResult", Context("time_adjust", selfCheck.TimeAjustStatus, "battery", selfCheck.BattelyStatus, "solar", selfCheck.SolarStatus, "hand", selfCheck.HandStatus, "watch", selfCheck.WatchStatus));
		}

		public void ActionDecideProfileSetting(ProfileSetting setting)
		{
			// Any ProfileSetting value that is null is left out by Context; the rest are sent as
			// their ToString text.
			mAnalytics.TrackAction("DecideProfileSetting", Context("height", setting.Height, "weight", setting.Weight, "birth_year", setting.BirthYear, "birth_month", setting.BirthMonth, "gender", setting.Gender, "target_steps", setting.TargetSteps, "map_view", setting.IsActiveMapView));
		}

		public void ActionDecidedUnitSetting(UnitSetting setting)
		{
			mAnalytics.TrackAction("DecidedUnitSetting", Context("distance_unit", setting.DistanceUnit, "height_unit", setting.HeightUnit, "weight_unit", setting.WeightUnit));
		}

		public void ActionStartWorldTimeSetting(string homeCity, string worldCity)
		{
			mAnalytics.TrackAction("StartWorldTimeSetting", Context("home_city", homeCity, "world_city", worldCity));
		}

		public void ActionStartWorldTimeSwitching(string homeCity, string worldCity)
		{
			mAnalytics.TrackAction("StartWorldTimeSwitching", Context("home_city", homeCity, "world_city", worldCity));
		}

		public void ActionStartAlarmSeting(int alarmNumber)
		{
			// The number is sent as text, so alarm 2 gives {alarm: 2} with the value as the string
			// "2".
			mAnalytics.TrackAction("StartAlarmSetting", Context("alarm", alarmNumber));
		}

		public void ActionStartTimeSignalSetting()
		{
			mAnalytics.TrackAction("StartTimeSignalSetting", null);
		}

		public void ActionStartTimerSetting()
		{
			mAnalytics.TrackAction("StartTimerSetting", null);
		}

		public void ActionStartReminderSetting()
		{
			mAnalytics.TrackAction("StartReminderSetting", null);
		}

		public void ActionTimerDetail()
		{
			mAnalytics.TrackAction("TimerDetail", null);
		}

		public void ActionTimerSetting()
		{
			mAnalytics.TrackAction("TimerSetting", null);
		}

		public void ActionStopwatchSetting()
		{
			mAnalytics.TrackAction("StopwatchSetting", null);
		}

		public void ActionStopwatchLog()
		{
			mAnalytics.TrackAction("StopwatchLog", null);
		}

		public void ActionTodayActivity()
		{
			mAnalytics.TrackAction("TodayActivity", null);
		}

		public void ActionAllActivity()
		{
			mAnalytics.TrackAction("AllActivity", null);
		}

		public void ActionShareLog()
		{
			mAnalytics.TrackAction("ShareLog", null);
		}

		public void ActionLogImport()
		{
			mAnalytics.TrackAction("LogImport", null);
		}

		public void ActionRouteSetting()
		{
			mAnalytics.TrackAction("RouteSetting", null);
		}

		public void ActionGPSMode()
		{
			mAnalytics.TrackAction("GPSMode", null);
		}

		public void ActionLastPoint()
		{
			mAnalytics.TrackAction("LastPoint", null);
		}

		public void ActionAllPoint()
		{
			mAnalytics.TrackAction("AllPoint", null);
		}

		public void ActionShowGuide()
		{
			mAnalytics.TrackAction("ShowGuide", null);
		}

		public void ActionShowWebGuide()
		{
			mAnalytics.TrackAction("ShowWebGuide", null);
		}

		/// <summary>
		/// Context data from name/value pairs; values are sent as text, and null values are left out.
		/// </summary>
		private static Dictionary<string, string> Context(params object[] pairs)
		{
			var data = new Dictionary<string, string>();
			// Walks the arguments two at a time. The test i + 1 < Length drops a trailing key that
			// has no value, so Context("a", 1, "b") gives {a: 1}.
			for (int i = 0; i + 1 < pairs.Length; i += 2) {
				// Null values are skipped rather than stored as empty text, so optional details
				// are simply absent from the data sent.
				if (pairs[i + 1] != null) {
					// Keys must be strings or the cast throws InvalidCastException. A repeated key
					// keeps its last value, because the indexer overwrites the earlier one.
					data[(string)pairs[i]] = pairs[i + 1].ToString();
				}
			}
			return data;
		}
	}
}
