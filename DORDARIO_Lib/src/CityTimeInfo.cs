using System;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The time in a city. Offsets are minutes east of UTC; TimeZone is the one in effect now,
	/// TimeZoneDSTOff and TimeZoneDSTOn are the standard and the summer time offsets.
	/// </summary>
	public class CityTimeInfo
	{
		/// <summary>The library's clock; a test sets it.</summary>
		internal static Func<DateTime> UtcNow = () => DateTime.UtcNow;

		private readonly City mCity;

		internal CityTimeInfo(City aCity)
		{
			mCity = aCity;
		}

		/// <summary>The city's local time now.</summary>
		public DateTime DateTime
		{
			get { return DateTime.SpecifyKind(UtcNow().AddMinutes(TimeZone), DateTimeKind.Unspecified); }
		}

		/// <summary>
		/// Whether summer time is in effect: forced on or off by the city's setting, else as the
		/// city's zone keeps it.
		/// </summary>
		public bool Dst
		{
			get {
				switch (mCity.DstSetting) {
				case CityConstants.DstSetting.Enabled:
					return true;
				case CityConstants.DstSetting.Disabled:
					return false;
				default:
					return mCity.TimeZone.IsDaylightSavingTime(UtcNow());
				}
			}
		}

		public int TimeZone
		{
			get { return Dst ? TimeZoneDSTOn : TimeZoneDSTOff; }
		}

		public int TimeZoneDSTOff
		{
			get {
				var now = UtcNow();
				var offset = mCity.TimeZone.GetUtcOffset(now);
				if (mCity.TimeZone.IsDaylightSavingTime(now)) {
					offset -= DstPeriod.DaylightDelta(mCity.TimeZone, now.Year);
				}
				return (int)offset.TotalMinutes;
			}
		}

		public int TimeZoneDSTOn
		{
			get { return TimeZoneDSTOff + (int)DstPeriod.DaylightDelta(mCity.TimeZone, UtcNow().Year).TotalMinutes; }
		}
	}
}
