using System;

namespace DORDARIO_Lib.Native
{
	public struct LatLng
	{
		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}

	/// <summary>
	/// The time zone at a position: the standard offset and the summer time difference in minutes,
	/// whether summer time is in effect, its period and rule (a CityConstants.DstPeriodType), and
	/// the UTC time of the answer.
	/// </summary>
	public struct TZLibInfo
	{
		public int TimeZone { get; set; }

		public int DstDiff { get; set; }

		public int DstRule { get; set; }

		public bool Dst { get; set; }

		public DateTime Begin { get; set; }

		public DateTime End { get; set; }

		public DateTime UTCTime { get; set; }
	}
}
