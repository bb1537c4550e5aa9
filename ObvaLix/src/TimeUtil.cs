/*
 * Helpers that measure elapsed time between a date string and a DateTime and judge watch
 * time-adjustment histories against fixed limits. The three DateDiff methods parse the start with
 * a fixed invariant format, subtract it from the end and return 0 if parsing throws, so bad input
 * reads as no elapsed time. IsTimeAdjustmentNormal rebuilds each watch's first history entry into
 * the seconds format, turning Persian or Arabic-Indic digits into ASCII ones, before asking
 * DateDiffSeconds for the gap.
 */
using DORDARIO_Lib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ObvaLix
{
    public class TimeUtil
    {
        public static int DateDiff(string dateStartString, DateTime dateEnd)
        {
            TimeSpan timeSpan;

            try
            {
                // 起算日計算
                DateTime dateStart = DateTime.ParseExact(dateStartString, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

                timeSpan = dateEnd.Subtract(dateStart);
            }
            catch (Exception)
            {
                return 0;
            }

            // Whole hours only, minutes and seconds dropped: 1 day 5 hours 59 minutes gives 29; an
            // end before the start gives a negative count.
            return (int)timeSpan.Days * 24 + (int)timeSpan.Hours; 
        }

        public static Int64 DateDiffSeconds(string dateStartString, DateTime dateEnd)
        {
            TimeSpan timeSpan;

            try
            {
                // 起算日計算
                DateTime dateStart = DateTime.ParseExact(dateStartString, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

                timeSpan = dateEnd.Subtract(dateStart);
            }
            catch (Exception)
            {
                return 0;
            }

            // Casting to long before multiplying keeps large day counts from overflowing int;
            // fractional seconds are dropped, so 2 days 3 hours gives 172800 + 10800 = 183600.
            return (long)timeSpan.Days * 24 * 60 * 60 + (long)timeSpan.Hours * 60 * 60 + (long)timeSpan.Minutes * 60 + (long)timeSpan.Seconds;
        }

        public static Int64 DateDiffDays(string dateStartString, DateTime dateEnd)
        {
            TimeSpan timeSpan;

            try
            {
                // 起算日計算
                DateTime dateStart = DateTime.ParseExact(dateStartString, "yyyy/MM/dd", CultureInfo.InvariantCulture);

                timeSpan = dateEnd.Subtract(dateStart);
            }
            catch (Exception)
            {
                return 0;
            }

            // The start is midnight of the parsed day while the end keeps its time of day, so 8
            // days 23 hours later still counts as 8.
            return (long)timeSpan.Days;
        }

        // アラビア語数字を英語数字に変換
        public static string ConvertDigitsToLatin(string s)
        {
            // Each of the two digit sets maps to the same ASCII digit and other characters pass
            // through unchanged; a null string throws at s.Length.
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                switch (s[i])
                {
                    case '۰':
                    case '٠':
                        stringBuilder.Append('0');
                        break;
                    case '۱':
                    case '١':
                        stringBuilder.Append('1');
                        break;
                    case '۲':
                    case '٢':
                        stringBuilder.Append('2');
                        break;
                    case '۳':
                    case '٣':
                        stringBuilder.Append('3');
                        break;
                    case '۴':
                    case '٤':
                        stringBuilder.Append('4');
                        break;
                    case '۵':
                    case '٥':
                        stringBuilder.Append('5');
                        break;
                    case '۶':
                    case '٦':
                        stringBuilder.Append('6');
                        break;
                    case '۷':
                    case '٧':
                        stringBuilder.Append('7');
                        break;
                    case '۸':
                    case '٨':
                        stringBuilder.Append('8');
                        break;
                    case '۹':
                    case '٩':
                        stringBuilder.Append('9');
                        break;
                    default:
                        stringBuilder.Append(s[i]);
                        break;
                }
            }

            return stringBuilder.ToString();
        }

        public static bool IsTimeAdjustmentWeekFromNow(string lastTimePushDateString, DateTime nowDate)
        {
            bool isWeekFromNow = false;

            long diffDays = TimeUtil.DateDiffDays(lastTimePushDateString, nowDate);
            // Strictly more than 7 whole days; exactly 7 gives false, and an unparseable date
            // gives 0 and therefore false.
            if (diffDays > 7)
            {
                isWeekFromNow = true;
            }

            return isWeekFromNow;
        }

        public static bool IsTimeAdjustmentNormal(DateTime time, List<RegisteredWatch> mRegisteredWatches)
        {
            bool isNormal = true;

            // Stops at the first watch over the limit; an empty list or watches without histories
            // leave the result true.
            foreach(RegisteredWatch watch in mRegisteredWatches)
            {
                if (watch.TimeAdjustmentHistories.Count > 0)
                {
                    string historyDate = watch.TimeAdjustmentHistories[0];
                    string[] strSplit = historyDate.Split('/');
                    // Expects at least four '/'-separated parts, year, month, day and hour:minute,
                    // and adds ':00' for seconds; with fewer parts the indexing throws, which is
                    // not caught here.
                    string judgeHistoryDate = TimeUtil.ConvertDigitsToLatin(strSplit[0]) + "/" + TimeUtil.ConvertDigitsToLatin(strSplit[1]) + "/" + TimeUtil.ConvertDigitsToLatin(strSplit[2]) + " " + TimeUtil.ConvertDigitsToLatin(strSplit[3]) + ":00";
                    Int64 diffSeconds = TimeUtil.DateDiffSeconds(judgeHistoryDate, time);
                    // The limit is 8 days, 691200 seconds, and must be exceeded; an entry that
                    // fails to parse yields 0 and counts as normal.
                    if (diffSeconds > (60 * 60 * 24 * 8))
                    {
                        isNormal = false;
                        break;
                    }
                }
            }

            return isNormal;
        }

        /// <summary>
        /// True when the list is empty or no watch has any time-adjustment history.
        /// </summary>
        public static bool IsAllRegisteredWatchNoHistories(List<RegisteredWatch> mRegisteredWatches)
        {
            bool isNoHistories = true;

            foreach (RegisteredWatch watch in mRegisteredWatches)
            {
                if (watch.TimeAdjustmentHistories.Count > 0)
                {
                    isNoHistories = false;
                    break;
                }
            }

            return isNoHistories;
        }
    }
}
