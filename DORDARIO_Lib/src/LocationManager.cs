using System;
using System.Threading.Tasks;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	public delegate LatLng ConvertGPSLatLngToChinaLatLngHandler(LatLng aGpsLatLng);

	/// <summary>
	/// The phone's position, and the country and time zone of a position: those of the nearest city
	/// of the world time list.
	/// </summary>
	public class LocationManager
	{
		public static readonly LocationManager Instance = new LocationManager();

		private LatLng? mLocation;

		private LocationManager()
		{
			LocationManagerState = LocationManagerState.IDLE;
		}

		public event EventHandler<LocationManagerStateUpdateEventArgs> OnLocationManagerStateUpdated;

		public event EventHandler<OnGetCountryCodeCompletedEventArgs> OnGetCountryCodeCompleted;

		/// <summary>
		/// Asked for positions inside China, which the maps there take in their own coordinates.
		/// </summary>
		public event ConvertGPSLatLngToChinaLatLngHandler OnConvertGPSLatLngToChinaLatLng;

		public LocationManagerState LocationManagerState { get; private set; }

		/// <summary>
		/// A scan for watches needs the phone's location service (as Android asks).
		/// </summary>
		public bool IsNeedLocationEnabledForScan { get; internal set; }

		/// <summary>
		/// The phone reports its position or that its location service went on or off.
		/// </summary>
		internal void UpdateLocation(LatLng? aLocation, bool aEnabled)
		{
			if (aLocation.HasValue && GetCountryCode(aLocation.Value.Latitude, aLocation.Value.Longitude) == CountryCode.CN
				&& OnConvertGPSLatLngToChinaLatLng != null) {
				aLocation = OnConvertGPSLatLngToChinaLatLng(aLocation.Value);
			}
			mLocation = aLocation;
			var state = aEnabled ? LocationManagerState.IDLE : LocationManagerState.NOT_ENABLED;
			if (state != LocationManagerState) {
				LocationManagerState = state;
				OnLocationManagerStateUpdated?.Invoke(this, new LocationManagerStateUpdateEventArgs { LocationManagerState = state });
			}
		}

		/// <summary>
		/// The country of the phone's position; Unknown before a position is known.
		/// </summary>
		public CountryCode GetCountryCode()
		{
			return mLocation.HasValue ? GetCountryCode(mLocation.Value.Latitude, mLocation.Value.Longitude) : CountryCode.Unknown;
		}

		public CountryCode GetCountryCode(double aLatitude, double aLongitude)
		{
			var city = CityData.Instance.Nearest(aLatitude, aLongitude);
			CountryCode code;
			if (city == null || !Enum.TryParse(city.CountryCode, out code)) {
				return CountryCode.Unknown;
			}
			return code;
		}

		public void GetCountryCodeAsync()
		{
			Task.Run(() => OnGetCountryCodeCompleted?.Invoke(this, new OnGetCountryCodeCompletedEventArgs { CountryCode = GetCountryCode() }));
		}

		public void GetCountryCodeAsync(double aLatitude, double aLongitude)
		{
			Task.Run(() => OnGetCountryCodeCompleted?.Invoke(this, new OnGetCountryCodeCompletedEventArgs { CountryCode = GetCountryCode(aLatitude, aLongitude) }));
		}

		/// <summary>
		/// The time zone at a position, now.
		/// </summary>
		public TZLibInfo GetTZLibInfo(double aLatitude, double aLongitude)
		{
			var city = CityData.Instance.Nearest(aLatitude, aLongitude);
			var timeInfo = city.CityTimeInfo;
			var period = city.DstPeriod;
			return new TZLibInfo {
				TimeZone = timeInfo.TimeZoneDSTOff,
				DstDiff = timeInfo.TimeZoneDSTOn - timeInfo.TimeZoneDSTOff,
				DstRule = (int)period.Type,
				Dst = timeInfo.Dst,
				Begin = period.Begin,
				End = period.End,
				UTCTime = CityTimeInfo.UtcNow(),
			};
		}
	}
}
