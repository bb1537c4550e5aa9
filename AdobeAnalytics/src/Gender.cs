/*
 * Declares Unknown as its only member, so default(Gender) is Unknown.
 */
namespace AdobeAnalytics
{
	public enum Gender
	{
		Unknown
	}
}
