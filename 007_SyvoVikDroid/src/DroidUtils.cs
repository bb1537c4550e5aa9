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

        public static DateTime DateTimeFromString(string date)
        {
            return DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
