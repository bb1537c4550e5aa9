using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The world time city list, read from the library's cities.csv: number, name, country, country
	/// code, IANA zone, latitude, longitude, world time group and the watch's short name. City 0 is
	/// UTC.
	/// </summary>
	public class CityData
	{
		public static readonly CityData Instance = new CityData();

		private readonly Dictionary<uint, City> mCities = new Dictionary<uint, City>();
		private readonly List<City> mCityList = new List<City>();
		private City mHTCity;

		private CityData()
		{
			var assembly = typeof(CityData).Assembly;
			using (var stream = assembly.GetManifestResourceStream("DORDARIO_Lib.cities.csv"))
			using (var reader = new StreamReader(stream, Encoding.UTF8)) {
				reader.ReadLine();
				string line;
				while ((line = reader.ReadLine()) != null) {
					if (line.Length == 0) {
						continue;
					}
					var f = line.Split(',');
					var city = new City {
						CityNo = uint.Parse(f[0], CultureInfo.InvariantCulture),
						CityName = f[1],
						CountryName = f[2],
						CountryCode = f[3],
						FlagImageFileName = f[3].Length == 0 ? "" : "flag_" + f[3].ToLowerInvariant() + ".png",
						TimeZone = TimeZoneInfo.FindSystemTimeZoneById(f[4]),
						Latitude = double.Parse(f[5], CultureInfo.InvariantCulture),
						Longitude = double.Parse(f[6], CultureInfo.InvariantCulture),
						WTGroupNo = uint.Parse(f[7], CultureInfo.InvariantCulture),
						WatchCityName = f[8],
					};
					mCities[city.CityNo] = city;
					mCityList.Add(city);
				}
			}
		}

		/// <summary>
		/// A copy of the city with the number, or null for a number the list does not hold.
		/// </summary>
		public City GetCity(uint aCityNo)
		{
			City city;
			return mCities.TryGetValue(aCityNo, out city) ? city.Clone : null;
		}

		public List<City> AllCityList
		{
			get { return mCityList.Select(c => c.Clone).ToList(); }
		}

		/// <summary>
		/// The phone's home city: the listed city in the phone's time zone, else a free-set city
		/// in that zone.
		/// </summary>
		public City HTCity
		{
			get {
				if (mHTCity == null) {
					var local = TimeZoneInfo.Local;
					var city = mCityList.FirstOrDefault(c => c.TimeZone.HasSameRules(local) && c.TimeZone.Id == local.Id)
						?? mCityList.FirstOrDefault(c => c.TimeZone.HasSameRules(local));
					mHTCity = city != null ? city.Clone
						: new City { CityNo = City.FREE_CITY_NO, CityName = local.Id, CountryName = "", FlagImageFileName = "", TimeZone = local };
				}
				return mHTCity;
			}
			internal set { mHTCity = value; }
		}

		/// <summary>
		/// A free-set city at a position, in the time zone of the nearest listed city; null without
		/// a name or for a position off the globe.
		/// </summary>
		public City CreateCity(byte[] aName, double aLatitude, double aLongitude)
		{
			if (aName == null || Math.Abs(aLatitude) > 90 || Math.Abs(aLongitude) > 180) {
				return null;
			}
			var nearest = Nearest(aLatitude, aLongitude);
			return new City {
				CityNo = City.FREE_CITY_NO,
				CityName = Encoding.UTF8.GetString(aName).TrimEnd('\0'),
				CountryName = nearest.CountryName,
				CountryCode = nearest.CountryCode,
				FlagImageFileName = nearest.FlagImageFileName,
				WTGroupNo = nearest.WTGroupNo,
				Latitude = aLatitude,
				Longitude = aLongitude,
				WatchCityNameBinary = (byte[])aName.Clone(),
				TimeZone = nearest.TimeZone,
			};
		}

		/// <summary>
		/// The listed city nearest to a position (great-circle distance); the UTC city is not a
		/// place.
		/// </summary>
		internal City Nearest(double aLatitude, double aLongitude)
		{
			City best = null;
			double bestDistance = double.MaxValue;
			foreach (var city in mCityList) {
				if (city.CityNo == 0) {
					continue;
				}
				double d = Distance(aLatitude, aLongitude, city.Latitude, city.Longitude);
				if (d < bestDistance) {
					bestDistance = d;
					best = city;
				}
			}
			return best;
		}

		private static double Distance(double aLat1, double aLng1, double aLat2, double aLng2)
		{
			double r = Math.PI / 180;
			double dLat = (aLat2 - aLat1) * r;
			double dLng = (aLng2 - aLng1) * r;
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
				+ Math.Cos(aLat1 * r) * Math.Cos(aLat2 * r) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
			return 2 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
		}
	}
}
