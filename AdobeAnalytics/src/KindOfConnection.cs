namespace AdobeAnalytics
{
	/// <summary>
	/// How a watch connection came about, as reported by ActionFinishBLEConnection.
	/// </summary>
	public enum KindOfConnection
	{
		NONE,
		PAIRING_TRUE,
		PAIRING_FALSE,
		MDMR_BROADCAST,
		MTLK_1_PERIPHERAL,
		MTGB_BUDDY,
		MTGB_WIZARD,
		FIND_ME
	}
}
