namespace AdobeAnalytics
{
	/// <summary>
	/// Findings of one self-check; each flag is true when that check found a problem.
	/// </summary>
	public struct SelfCheck
	{
		public bool TimeAjustStatus;

		public bool BattelyStatus;

		public bool SolarStatus;

		public bool HandStatus;

		public bool WatchStatus;
	}
}
