/*
 * Unit choices for distance, height and weight, each held as a string.
 */
namespace AdobeAnalytics
{
	public struct UnitSetting
	{
		public string DistanceUnit;

		public string HeightUnit;

		public string WeightUnit;
	}
}
