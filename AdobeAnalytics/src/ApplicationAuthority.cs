namespace AdobeAnalytics
{
	/// <summary>
	/// Ready is the first member, so new ApplicationAuthority() is Ready.
	/// </summary>
	public enum ApplicationAuthority
	{
		Ready
	}
}
