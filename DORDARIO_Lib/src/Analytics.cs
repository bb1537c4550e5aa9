namespace DORDARIO_Lib
{
	/// <summary>
	/// The library's screen and event tracking, sent only with the user's consent. No analytics
	/// service is reached from here: the records go to the log.
	/// </summary>
	public class Analytics
	{
		public static readonly Analytics Instance = new Analytics();

		private Analytics()
		{
		}

		public void SendScreenTracker(string aScreenName)
		{
			if (Library.Instance.PrivacySetting.OptionGoogleAnalytics) {
				Log.Debug("Analytics", "screen {0}", aScreenName);
			}
		}

		public void SendEventTracker(string aCategory, string aAction, string aLabel, long aValue)
		{
			if (Library.Instance.PrivacySetting.OptionGoogleAnalytics) {
				Log.Debug("Analytics", "event {0}/{1}/{2}/{3}", aCategory, aAction, aLabel, aValue);
			}
		}
	}
}
