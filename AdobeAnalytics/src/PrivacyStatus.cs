/*
 * Three privacy states for SetPrivacyState; OptIn is the default value (zero).
 */
namespace AdobeAnalytics
{
	public enum PrivacyStatus
	{
		OptIn,
		OptOut,
		Unknown
	}
}
