/*
 * Holds state names as const strings whose text matches each field name, including case and
 * underscores, so the string reported through TrackState is the identifier itself. The field names
 * mix naming styles, so search by exact text when tracing a reported state back to code. Being
 * consts, these values are compiled into every caller, and an edited value takes effect only after
 * the callers are rebuilt.
 */
namespace AdobeAnalytics
{
	/// <summary>
	/// Names of the screens and states that callers pass to AdobeMobileAnalytics.TrackState.
	/// </summary>
	public static class AdobeTrackState
	{
		public const string ADBStateGuidanceSelfCheckList = "ADBStateGuidanceSelfCheckList";

		public const string AdobePageNameConnectGuideTop = "AdobePageNameConnectGuideTop";

		public const string BLEConnected = "BLEConnected";

		public const string Connection08 = "Connection08";

		public const string CoordinatedUniversalTime = "CoordinatedUniversalTime";

		/// <summary>
		/// Differs from CoordinatedUniversalTime only by its suffix. The two must keep different
		/// text, or their reports cannot be told apart.
		/// </summary>
		public const string CoordinatedUniversalTimeChanged = "CoordinatedUniversalTimeChanged";

		public const string DataWrite = "DataWrite";

		public const string DialWorldtimeMainPage = "DialWorldtimeMainPage";

		public const string DialWorldtimeSwitchingComplete = "DialWorldtimeSwitchingComplete";

		public const string DoneChangeHTWTCity = "DoneChangeHTWTCity";

		public const string EvolveQXMZ1_GUIDE_USE_LOG = "EvolveQXMZ1_GUIDE_USE_LOG";

		public const string EvolveQXMZ1_GUIDE_USE_TIDE_GRAPH_MODE = "EvolveQXMZ1_GUIDE_USE_TIDE_GRAPH_MODE";

		public const string FlightLog = "FlightLog";

		/// <summary>
		/// FlightLogNormal_Top is its own separate string, not derived from FlightLog; no constant
		/// here is built from another.
		/// </summary>
		public const string FlightLogNormal_Top = "FlightLogNormal_Top";

		public const string GX7_Top_Activity = "GX7_Top_Activity";

		public const string HomeMissionStamp = "HomeMissionStamp";

		public const string HomeStatus = "HomeStatus";

		public const string HomeWorldTime = "HomeWorldTime";

		/// <summary>
		/// HomeWorldTime and HomeWorldTimeCompleted are separate states. The same holds for
		/// DialWorldtimeMainPage and DialWorldtimeSwitchingComplete above.
		/// </summary>
		public const string HomeWorldTimeCompleted = "HomeWorldTimeCompleted";

		public const string Home_Open = "Home_Open";

		public const string Home_showAllPoint = "Home_showAllPoint";

		public const string Home_showLastPoint = "Home_showLastPoint";

		public const string Home_TideSettings = "Home_TideSettings";

		public const string HwHwtSettingChange = "HwHwtSettingChange";

		public const string Information = "Information";

		public const string InitialWatchStepTracker = "InitialWatchStepTracker";

		public const string Interval = "Interval";

		/// <summary>
		/// The value keeps the lowercase k of the field name, and it is sent with that case.
		/// </summary>
		public const string kWTSetting = "kWTSetting";

		public const string ModeDisplaySettings = "ModeDisplaySettings";

		public const string MyCustomizeModeTop = "MyCustomizeModeTop";

		public const string NewWorldTime = "NewWorldTime";

		public const string PageEvaccept_cooperation_on_privacy_notice = "PageEvaccept_cooperation_on_privacy_notice";

		public const string PRIVACY_POLICY_PAGE = "PRIVACY_POLICY_PAGE";

		public const string ReasonOfWriteSuccess = "ReasonOfWriteSuccess";

		public const string S40102Page = "S40102Page";

		public const string SettingSelfCheckLog = "SettingSelfCheckLog";

		public const string SETTING_TOP = "SETTING_TOP";

		/// <summary>
		/// Starts with a lowercase letter, as do showTimeSetting1Wizard and state0004TopQXUN, and
		/// each is sent with that exact case.
		/// </summary>
		public const string showDiveWizardPage = "showDiveWizardPage";

		public const string showTimeSetting1Wizard = "showTimeSetting1Wizard";

		public const string SPageTimezoneSettings = "SPageTimezoneSettings";

		public const string state0004TopQXUN = "state0004TopQXUN";

		public const string STATE_HOME_ST = "STATE_HOME_ST";

		public const string StatusHome = "StatusHome";

		public const string STEP_TRACKER_HOME_BACKGROUND = "STEP_TRACKER_HOME_BACKGROUND";

		/// <summary>
		/// Success is a plain string state name like the others, not a flag or result code.
		/// </summary>
		public const string Success = "Success";

		public const string W044 = "W044";

		public const string W049 = "W049";

		public const string WatchSettingSuccess = "WatchSettingSuccess";

		public const string WatchUpdateState = "WatchUpdateState";

		public const string WorldTimeHomeScreen = "WorldTimeHomeScreen";

		public const string WorldTimeSetting = "WorldTimeSetting";
	}
}
