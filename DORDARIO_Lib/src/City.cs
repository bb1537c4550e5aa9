using System;

namespace DORDARIO_Lib
{
	/// <summary>
	/// A city of the world time list, or a free-set city, with its time zone.
	/// </summary>
	public class City
	{
		/// <summary>City number of a home city that the user set freely on the watch.</summary>
		public const uint FREE_CITY_NO = 0xFFFD;

		public uint CityNo { get; internal set; }

		public string CityName { get; internal set; }

		public string CountryName { get; internal set; }

		internal string CountryCode { get; set; }

		public string FlagImageFileName { get; internal set; }

		public uint WTGroupNo { get; internal set; }

		public double Latitude { get; internal set; }

		public double Longitude { get; internal set; }

		/// <summary>The short name that the watch shows.</summary>
		public string WatchCityName { get; internal set; }

		/// <summary>The name of a free-set city as the watch holds it.</summary>
		public byte[] WatchCityNameBinary { get; internal set; }

		internal TimeZoneInfo TimeZone { get; set; }

		public CityConstants.DstSetting DstSetting { get; set; }

		/// <summary>
		/// The UTC city shows no date.
		/// </summary>
		public bool IsVisibleDate
		{
			get { return CityNo != 0; }
		}

		/// <summary>
		/// Summer time can be set only for a city that keeps summer time this year.
		/// </summary>
		public bool EnabledDstSetting
		{
			get { return DstPeriod.Type != CityConstants.DstPeriodType.Off; }
		}

		/// <summary>
		/// The city's clock, live: each read gives the time now.
		/// </summary>
		public CityTimeInfo CityTimeInfo
		{
			get { return new CityTimeInfo(this); }
		}

		/// <summary>
		/// The summer time period of the current year in the city.
		/// </summary>
		public DstPeriod DstPeriod
		{
			get { return DstPeriod.Of(TimeZone, CityTimeInfo.UtcNow().Year); }
		}

		public City Clone
		{
			get {
				var city = (City)MemberwiseClone();
				if (WatchCityNameBinary != null) {
					city.WatchCityNameBinary = (byte[])WatchCityNameBinary.Clone();
				}
				return city;
			}
		}

		public override string ToString()
		{
			return string.Format("City({0}, {1})", CityNo, CityName);
		}
	}
}
