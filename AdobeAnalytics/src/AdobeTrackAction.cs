/*
 * Each value is spelled exactly like its field name, so the reported action text matches the
 * identifier. As const fields, the strings are copied into calling code at build time, so a
 * changed value reaches callers only once they are rebuilt.
 */
namespace AdobeAnalytics
{
	/// <summary>
	/// Names of the actions that callers pass to AdobeMobileAnalytics.TrackAction.
	/// </summary>
	public static class AdobeTrackAction
	{
		public const string AppToSilentCommunicationToA1 = "AppToSilentCommunicationToA1";

		public const string BleCurrentTimeSetting = "BleCurrentTimeSetting";

		public const string DeviceCommunicationProgress = "DeviceCommunicationProgress";

		public const string DeviceCommunicationStart = "DeviceCommunicationStart";

		public const string Event = "Event";

		public const string GuideByPurpose = "GuideByPurpose";

		public const string PurposeGuide = "PurposeGuide";

		public const string SelfCheck_Start = "SelfCheck_Start";

		public const string WatchConnect = "WatchConnect";
	}
}
