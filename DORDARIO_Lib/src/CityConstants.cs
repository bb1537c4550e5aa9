namespace DORDARIO_Lib
{
	public static class CityConstants
	{
		/// <summary>
		/// How a city keeps summer time: NoSetting follows the city's summer time period, Enabled
		/// and Disabled force it on or off.
		/// </summary>
		public enum DstSetting
		{
			NoSetting,
			Enabled,
			Disabled,
			DST
		}

		/// <summary>
		/// The kind of a city's summer time period: none, all year, fixed dates, dates that move
		/// with the weekdays, taken from the watch, or the world time's own.
		/// </summary>
		public enum DstPeriodType
		{
			Off,
			PERMANENT,
			FIXED,
			INTERMITTENCE,
			FromWatch,
			WorldTime,
			OFF_FIX
		}
	}
}
