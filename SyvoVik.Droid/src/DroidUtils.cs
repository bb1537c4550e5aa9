using System;
using System.Globalization;

namespace SyvoVik.Droid
{
    /// <summary>
    /// Turns dates into the extension libraries' string form (yyyyMMddHHmmss) and back.
    /// </summary>
    public static class DroidUtils
    {
        private const string DateFormat = "yyyyMMddHHmmss";

        public static string StringFromDateTime(DateTime date)
        {
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A null string (no date) gives DateTime.MinValue, the app's "no date".
        /// </summary>
        public static DateTime DateTimeFromString(string date)
        {
            if (date == null)
            {
                return DateTime.MinValue;
            }
            return DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
