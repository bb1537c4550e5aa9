using System;
using System.Collections.Generic;

namespace DORDARIO_Lib
{
	/// <summary>
	/// A summer time period: Begin and End are the local times at which summer time starts and
	/// ends in the year.
	/// </summary>
	public class DstPeriod
	{
		private static readonly TimeSpan ONE_HOUR = TimeSpan.FromHours(1);
		private static readonly Dictionary<string, DstPeriod> sCache = new Dictionary<string, DstPeriod>();

		public CityConstants.DstPeriodType Type { get; internal set; }

		public DateTime Begin { get; internal set; }

		public DateTime End { get; internal set; }

		internal TimeSpan Delta { get; set; }

		/// <summary>
		/// The period of a zone in a year, found from the zone's own rules: the UTC instants at
		/// which summer time starts and ends.
		/// </summary>
		internal static DstPeriod Of(TimeZoneInfo aZone, int aYear)
		{
			string key = aZone.Id + "/" + aYear;
			lock (sCache) {
				DstPeriod cached;
				if (sCache.TryGetValue(key, out cached)) {
					return cached;
				}
			}
			var period = new DstPeriod { Type = CityConstants.DstPeriodType.Off, Begin = DateTime.MinValue, End = DateTime.MinValue, Delta = ONE_HOUR };
			DateTime begin, end;
			if (aZone.SupportsDaylightSavingTime && FindTransitions(aZone, aYear, out begin, out end)) {
				if (begin == DateTime.MinValue && end == DateTime.MinValue) {
					period.Type = CityConstants.DstPeriodType.PERMANENT;
				} else {
					period.Delta = aZone.GetUtcOffset(begin == DateTime.MinValue ? end.AddHours(-1) : begin.AddHours(1)) - StandardOffset(aZone, aYear);
					period.Begin = begin == DateTime.MinValue ? DateTime.MinValue : TimeZoneInfo.ConvertTimeFromUtc(begin, aZone);
					period.End = end == DateTime.MinValue ? DateTime.MinValue : TimeZoneInfo.ConvertTimeFromUtc(end, aZone);
					DateTime nextBegin, nextEnd;
					bool sameDates = FindTransitions(aZone, aYear + 1, out nextBegin, out nextEnd) && nextBegin != DateTime.MinValue
						&& nextBegin.Month == begin.Month && nextBegin.Day == begin.Day;
					period.Type = sameDates ? CityConstants.DstPeriodType.FIXED : CityConstants.DstPeriodType.INTERMITTENCE;
				}
			}
			lock (sCache) {
				sCache[key] = period;
			}
			return period;
		}

		internal static TimeSpan DaylightDelta(TimeZoneInfo aZone, int aYear)
		{
			return Of(aZone, aYear).Delta;
		}

		private static TimeSpan StandardOffset(TimeZoneInfo aZone, int aYear)
		{
			for (int month = 1; month <= 12; month++) {
				var t = new DateTime(aYear, month, 15, 0, 0, 0, DateTimeKind.Utc);
				if (!aZone.IsDaylightSavingTime(t)) {
					return aZone.GetUtcOffset(t);
				}
			}
			return aZone.BaseUtcOffset;
		}

		/// <summary>
		/// Scans the year day by day and narrows each change of summer time to the minute. A year
		/// in summer time throughout gives no begin and no end.
		/// </summary>
		private static bool FindTransitions(TimeZoneInfo aZone, int aYear, out DateTime aBegin, out DateTime aEnd)
		{
			aBegin = DateTime.MinValue;
			aEnd = DateTime.MinValue;
			var t = new DateTime(aYear, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			var yearEnd = t.AddYears(1);
			bool first = aZone.IsDaylightSavingTime(t);
			bool last = first;
			bool any = first;
			for (var day = t.AddDays(1); day <= yearEnd; day = day.AddDays(1)) {
				bool now = aZone.IsDaylightSavingTime(day);
				if (now != last) {
					any = true;
					var lo = day.AddDays(-1);
					var hi = day;
					while (hi - lo > TimeSpan.FromMinutes(1)) {
						var mid = lo + TimeSpan.FromTicks((hi - lo).Ticks / 2);
						if (aZone.IsDaylightSavingTime(mid) == last) {
							lo = mid;
						} else {
							hi = mid;
						}
					}
					hi = new DateTime(hi.Ticks - hi.Ticks % TimeSpan.TicksPerMinute, DateTimeKind.Utc);
					if (now) {
						aBegin = hi;
					} else {
						aEnd = hi;
					}
					last = now;
				}
			}
			return any;
		}
	}
}
