/*
 * User profile values, with the birth date stored as separate year and month integers.
 */
namespace AdobeAnalytics
{
	public struct ProfileSetting
	{
		public double Height;

		public double Weight;

		public int BirthYear;

		public int BirthMonth;

		public Gender Gender;

		public int TargetSteps;

		public bool IsActiveMapView;
	}
}
