/*
 * Holds four independent consent flags, each false when left unset.
 */
namespace AdobeAnalytics
{
	public struct PrivactNotice
	{
		public bool Analytics;

		public bool Marketing;

		public bool LocationInfo;

		public bool Development;
	}
}
