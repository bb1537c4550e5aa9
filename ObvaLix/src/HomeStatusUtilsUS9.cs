/*
 * Turns a watch's stored daily status records into the numbers a graph view needs: a record count,
 * the plotted points and the vertical axis labels, for either the SelfCharge series or the
 * SelfAdjust series. Each public graph method fetches the list from the StatusData singleton and
 * treats AdjustAndTemp as adjust. When there is more than one record, it passes the list through
 * CorrectStatusList, which trims trailing empty records and fills each missing day up to today
 * with -1 placeholders, with today at index 0. The point and label methods then cap the window at
 * 90 adjust days or 450 charge days. They pick horizontal and vertical scale pitches from that day
 * count and from the summed positive SelfAdjust values. CreateBatteryLevel4Mini is a separate
 * lookup from battery level to a percentage.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ObvaLix
{
    public static class HomeStatusUtilsUS9
    {
        /// <summary>
        /// Caps on how many corrected daily records, counted from index 0, the adjust graphs and
        /// the charge graph read; records past the cap are left out of points and of the label
        /// step.
        /// </summary>
        private static readonly int MAX_ADJUST_COUNT = 90;
        private static readonly int MAX_CHARGE_COUNT = 450;
        /// <summary>
        /// The pitch_1 to pitch_80 members come from GetVerticalScalePitch and map to label steps
        /// of that size; the day, week and month members come from the two horizontal pitch
        /// methods, whose callers turn them into point intervals.
        /// </summary>
        private enum ScalePitch
        {
            pitch_1 = 0,
            pitch_2,
            pitch_5,
            pitch_10,
            pitch_20,
            pitch_40,
            pitch_80,
            pitch_day_3,
            pitch_day_6,
            pitch_week_3,
            pitch_month_3,
            pitch_month_1,
            pitch_month_4,
            pitch_month_12,
            outOfRange // Over range in scale-pitch
        }

        /// <summary>
        /// Get the number of status
        /// </summary>
        /// <param name="identifier">watch identifier</param>
        /// <param name="type"> Charge/Adjust/AdjustAndTemp</param>
        /// <param name="today">Today</param>
        /// <returns></returns>
        public static int StatusCount(string identifier, DordarioGraphView.GraphState type, DateTime today)
        {
            StatusData data = StatusData.Instance;
            // Returns 0 before touching the list for a null identifier.
            if (identifier == null) return 0;
            List<WatchStatus> status = data.WatchStatusList(identifier);
            DordarioGraphView.GraphState calcType = (type == DordarioGraphView.GraphState.AdjustAndTemp) ? DordarioGraphView.GraphState.adjust : type;
            // A single record skips correction and is counted as stored. With more, the corrected
            // length is returned: adjust records that are all 0 or -1 become one filler entry for
            // today and count 1, while charge records that are all -1 count 0.
            if (status.Count > 1) status = CorrectStatusList(status, calcType, today);
            int result = status.Count;
            return result;
        }

        /// <summary>
        /// Create information which decides the graph's upper and lower limit.
        /// </summary>
        /// <param name="identifier">watch identifier</param>
        /// <param name="point">Calculated result store destination</param>
        /// <param name="type">Charge/Adjust/AdjustAndTemp</param>
        /// <param name="today">Today</param>
        public static void CreateGraphEdgePoint(string identifier, List<double> point, DordarioGraphView.GraphState type, DateTime today)
        {
            if (identifier == null) return;
            StatusData data = StatusData.Instance;
            List<WatchStatus> status = new List<WatchStatus>();
            // With no StatusData instance the list stays empty and the method returns at the Count
            // check without adding points.
            if (data != null)
            {
                status = data.WatchStatusList(identifier);
            }

            // Any other GraphState leaves maxCount at 0, and the later switch has no case for it
            // either, so nothing is added.
            int maxCount = 0;
            switch (type)
            {
                case DordarioGraphView.GraphState.adjust:
                case DordarioGraphView.GraphState.AdjustAndTemp:
                    maxCount = MAX_ADJUST_COUNT;
                    break;
                case DordarioGraphView.GraphState.charge:
                    maxCount = MAX_CHARGE_COUNT;
                    break;
            }
            DordarioGraphView.GraphState calcType = (type == DordarioGraphView.GraphState.AdjustAndTemp) ? DordarioGraphView.GraphState.adjust : type;
            if (status.Count > 1) status = CorrectStatusList(status, calcType, today);
            if (status.Count <= 0) return;
            // index is the number of days plotted, starting from index 0 of the corrected list.
            int index = Math.Min(maxCount, status.Count);
            double current_position = 0;
            int interval = 1;

            switch (type)
            {
                case DordarioGraphView.GraphState.charge:
                    // Reduction
                    ScalePitch charge_horizontal_pitch_enum = GetChargeHorizontalScalePitch(index);
                    // Days per plotted point are 5 for up to 120 days, 10 for up to 360 and 30
                    // beyond, so the 450-day cap gives at most 15 points.
                    switch (charge_horizontal_pitch_enum)
                    {
                        case ScalePitch.pitch_month_1:
                            interval = 5;
                            break;
                        case ScalePitch.pitch_month_4:
                            interval = 10;
                            break;
                        case ScalePitch.pitch_month_12:
                            interval = 30;
                            break;
                    }
                    int charge_count = 0;
                    int reduction_sum = 0;

                    // Each block of interval days yields one point: the integer mean of its
                    // SelfCharge values other than -1, or -1 when every day in the block is a
                    // placeholder. A shorter final block is still emitted, e.g. index 12 with
                    // interval 5 gives blocks 0-4, 5-9 and 10-11, and a block [3,-1,5,-1,-1] gives
                    // 8/2 = 4.
                    for (int i = 0; i < index; i++)
                    {
                        int reduction = status[i].SelfCharge;
                        if (reduction != -1)
                        {
                            reduction_sum += reduction;
                            charge_count++;
                        }
                        if ((i + 1) % interval == 0 || i == index - 1)
                        {
                            if (charge_count != 0)
                            {
                                // Integer division truncates before the value is stored as a
                                // double, so a sum of 7 over 2 days gives 3.
                                point.Add(reduction_sum / charge_count);
                            }
                            else
                            {
                                point.Add(-1);
                            }
                            // Reset so the next block's mean starts from nothing.
                            reduction_sum = 0;
                            charge_count = 0;
                        }
                    }
                    break;
                case DordarioGraphView.GraphState.adjust:
                case DordarioGraphView.GraphState.AdjustAndTemp:

                    if (index > 0)
                    {
                        // Rate of progress
                        ScalePitch adjust_horizontal_pitch_enum = GetAdjustHorizontalScalePitch(index);
                        // The interval is 1 day up to 7 records, 2 days up to 22 and 5 days
                        // beyond.
                        switch (adjust_horizontal_pitch_enum)
                        {
                            case ScalePitch.pitch_day_3:
                                interval = 1;
                                break;
                            case ScalePitch.pitch_day_6:
                                interval = 1;
                                break;
                            case ScalePitch.pitch_week_3:
                                interval = 2;
                                break;
                            case ScalePitch.pitch_month_3:
                                interval = 5;
                                break;
                        }
                        double vertical_val = 1;
                        double max_progress = 0;


                        if (index > 0)
                        {
                            // A single day's value is taken as is, even -1 or 0; with more days
                            // only positive SelfAdjust values are summed.
                            if (index == 1)
                            {
                                max_progress = status[0].SelfAdjust;
                            }
                            else
                            {
                                for (int i = 0; i < index; i++)
                                {
                                    if (status[i].SelfAdjust > 0)
                                    {
                                        max_progress += status[i].SelfAdjust;
                                    }
                                }
                            }
                        }
                        // The vertical step is chosen from the summed progress so that 8 steps
                        // cover it, e.g. a sum of 30 gives step 5 and a graph_max of 40.
                        ScalePitch enum_0 = GetVerticalScalePitch((int)max_progress);
                        switch (enum_0)
                        {
                            case ScalePitch.pitch_1:
                                vertical_val = 1;
                                break;
                            case ScalePitch.pitch_2:
                                vertical_val = 2;
                                break;
                            case ScalePitch.pitch_5:
                                vertical_val = 5;
                                break;
                            case ScalePitch.pitch_10:
                                vertical_val = 10;
                                break;
                            case ScalePitch.pitch_20:
                                vertical_val = 20;
                                break;
                            case ScalePitch.pitch_40:
                                vertical_val = 40;
                                break;
                            case ScalePitch.pitch_80:
                                vertical_val = 80;
                                break;
                        }

                        // Top of the axis; it is at least the sum except when the sum exceeds 640,
                        // which is the largest step of 80 times 8.
                        double graph_max = vertical_val * 8;
                        current_position = 0;

                        // Starts at the same positive sum as max_progress and is stepped down day
                        // by day below.
                        if(index > 1){
                            for (int i = index - 1; i >= 0; i--)
                            {
                                if (status[i].SelfAdjust > 0)
                                {
                                    current_position += status[i].SelfAdjust;
                                }
                            }
                        }

                        // Only one wrap is applied, so a sum of 700 starts at 60.
                        if (graph_max < current_position)
                        {
                            current_position -= graph_max;
                        }

                        if (index > 1)
                        {
                            // This walks index - 1 entries, staying within the displayed window;
                            // a point is added every interval days before subtracting that day's
                            // value.
                            for (int i = 0; i < index - 1; i++)
                            {
                                // Points are running totals from today's end: the first point is
                                // the full sum, and each later point drops the days already
                                // passed. For example, index 10 with interval 2 adds points at i =
                                // 0, 2, 4, 6 and 8.
                                if (i % interval == 0)
                                {
                                    point.Add(current_position);
                                }
                                if (status[i].SelfAdjust > 0)
                                {
                                    current_position -= status[i].SelfAdjust;
                                }
                            }
                        }
                        else
                        {
                            // With one day the only point is that day's raw SelfAdjust.
                            point.Add(status[0].SelfAdjust);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Align the state list.
        /// Function to fill missing data with vacant data as compensation
        /// </summary>
        /// <param name="statusList">status list</param>
        /// <param name="type">Charge/Adjust</param>
        /// <param name="today">today</param>
        /// <returns>A list of status that is aligned, following the latest data</returns>
        private static List<WatchStatus> CorrectStatusList(List<WatchStatus> statusList, DordarioGraphView.GraphState type, DateTime today)
        {
            List<WatchStatus> tmpStatusList = new List<WatchStatus>();
            int ind = statusList.Count - 1;
            if (ind < 0) return tmpStatusList;

            // skipNum makes 0 count as empty for adjust as well as -1, while charge treats only -1
            // as empty.
            int data = (type == DordarioGraphView.GraphState.adjust) ? statusList[ind].SelfAdjust : statusList[ind].SelfCharge;
            int skipNum = (type == DordarioGraphView.GraphState.adjust) ? 0 : -1;

            // Walks back from the last element past empty records; ind ends at the last element
            // holding data, or at -1 when none has any.
            while (data == -1 || data == skipNum)
            {
                ind--;
                if (ind < 0) break;
                data = (type == DordarioGraphView.GraphState.adjust) ? statusList[ind].SelfAdjust : statusList[ind].SelfCharge;
            }
            // Removes the trailing empty records from the passed-in list itself, all of them when
            // ind is -1.
            if(statusList.Count - 1 > ind)
            {
                statusList.RemoveRange(ind + 1, statusList.Count - 1 - ind);
            }

            // With no data at all, adjust gets one zero-valued record dated today and charge gets
            // an empty list.
            if (statusList.Count == 0)
            {
                if (type == DordarioGraphView.GraphState.adjust)
                {
                    string t_date = today.Year.ToString();
                    string t_month = today.Month.ToString();
                    string t_day = today.Day.ToString();
                    // The date is built as an eight-digit yyyyMMdd number, padding one-digit
                    // months and days with a leading 0.
                    string dt = t_date + (t_month.Length == 2 ? t_month : "0" + t_month) +
                        (t_day.Length == 2 ? t_day : "0" + t_day);
                    WatchStatus temp = new WatchStatus();
                    int.TryParse(dt, out temp.Date);
                    temp.SelfAdjust = 0;
                    temp.SelfCharge = 0;
                    tmpStatusList.Add(temp);
                }
                return tmpStatusList;
            }
            else
            {
                // The last element's Date is split back into year, month and day by position, so
                // it has to be an eight-digit yyyyMMdd value; a shorter one makes Substring throw.
                WatchStatus lastStatus = statusList[statusList.Count - 1];
                string ldt = lastStatus.Date.ToString();
                int lyear;
                int.TryParse(ldt.Substring(0, 4), out lyear);
                int lmonth;
                int.TryParse(ldt.Substring(4, 2), out lmonth);
                int lday;
                int.TryParse(ldt.Substring(6, 2), out lday);
                DateTime lastDay = new DateTime(lyear, lmonth, lday);

                // dateDiff is the number of whole days from that record to today; the output gets
                // dateDiff + 1 entries, one for each day including both ends.
                int dateDiff = (int)(today - lastDay).Days;

                // A last date later than today is handled the same as having no data.
                if (dateDiff < 0)
                {
                    if (type == DordarioGraphView.GraphState.adjust)
                    {
                        string t_date = today.Year.ToString();
                        string t_month = today.Month.ToString();
                        string t_day = today.Day.ToString();
                        string dt = t_date + (t_month.Length == 2 ? t_month : "0" + t_month) +
                            (t_day.Length == 2 ? t_day : "0" + t_day);
                        WatchStatus temp = new WatchStatus();
                        int.TryParse(dt, out temp.Date);
                        temp.SelfAdjust = 0;
                        temp.SelfCharge = 0;
                        tmpStatusList.Add(temp);
                    }
                    return tmpStatusList;
                }
                else
                {
                    DateTime nextDay = lastDay;
                    // The walk pairs increasing dates, starting from the last element's date, with
                    // decreasing indices, so the input is read as oldest at the end and newest at
                    // index 0.
                    for (int i = statusList.Count - 1; i >= 0; )
                    {
                        string ndt0 = nextDay.Year.ToString();
                        string ndt1 = nextDay.Month.ToString();
                        string ndt2 = nextDay.Day.ToString();
                        string ndt = ndt0 + (ndt1.Length == 2 ? ndt1 : "0" + ndt1) + (ndt2.Length == 2 ? ndt2 : "0" + ndt2);

                        lastStatus = statusList[i];
                        string dt = lastStatus.Date.ToString();
                        // A record is used when its Date equals the current day; otherwise a -1/-1
                        // placeholder is added for that day and i stays put. Because i only moves
                        // on a match, a record whose date has already been passed, such as a
                        // duplicate, is never matched, and every later day becomes a placeholder.
                        if (dt.Equals(ndt))
                        {
                            tmpStatusList.Add(statusList[i]);
                            i--;
                        }
                        else
                        {
                            WatchStatus temp = new WatchStatus();
                            int.TryParse(ndt, out temp.Date);
                            temp.SelfAdjust = -1;
                            temp.SelfCharge = -1;
                            tmpStatusList.Add(temp);
                        }

                        // Stops once every day up to today has an entry, e.g. a last record two
                        // days before today gives exactly 3 entries.
                        if (tmpStatusList.Count == dateDiff + 1)
                        {
                            break;
                        }
                        else
                        {
                            // After index 0 has been used, i is held at 0, so the remaining days
                            // up to today compare against that record and become placeholders.
                            if (i < 0)
                            {
                                i = 0;
                            }
                        }
                        nextDay = nextDay.AddDays(1);
                    }
                    // Reversed so index 0 is today and the oldest day is last, which is the order
                    // the callers walk from index 0.
                    tmpStatusList.Reverse();
                    return tmpStatusList;
                }
            }
        }

        /// <summary>
        /// Maps each named battery level to a percentage from 100 down to 10; any other value gives
        /// 0.
        /// </summary>
        public static int CreateBatteryLevel4Mini(WatchConstants.BatteryLevel level)
        {
            switch (level)
            {
                case WatchConstants.BatteryLevel.full:
                    return 100;
                case WatchConstants.BatteryLevel.high:
                    return 80;
                case WatchConstants.BatteryLevel.middle:
                    return 60;
                case WatchConstants.BatteryLevel.low:
                    return 40;
                case WatchConstants.BatteryLevel.low_level:
                    return 20;
                case WatchConstants.BatteryLevel.under_low_level_1:
                    return 15;
                case WatchConstants.BatteryLevel.under_low_level_2:
                    return 10;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Create a vertical scale display label
        /// </summary>
        /// <param name="identifier">Watch identifier</param>
        /// <param name="strings">Calculated result store destination</param>
        /// <param name="type">Charge/Adjust/AdjustAndTemp</param>
        /// <param name="today">today</param>
        public static void CreateVerticalLabelStrings(string identifier, List<string> strings, DordarioGraphView.GraphState type, DateTime today)
        {
            StatusData data = StatusData.Instance;
            List<WatchStatus> status = data.WatchStatusList(identifier);
            DordarioGraphView.GraphState calcType = (type == DordarioGraphView.GraphState.AdjustAndTemp) ? DordarioGraphView.GraphState.adjust : type;
            if (status.Count > 1) status = CorrectStatusList(status, calcType, today);

            switch (type)
            {
                // Charge gets eight fixed labels (weak, six blanks, strong), which the final
                // Reverse turns around so strong comes first.
                case DordarioGraphView.GraphState.charge:
                    strings.Add(AppResources.weak);
                    for (int i = 0; i < 6; i++)
                    {
                        strings.Add("");
                    }
                    strings.Add(AppResources.strong);

                    break;
                case DordarioGraphView.GraphState.adjust:
                case DordarioGraphView.GraphState.AdjustAndTemp:
                    int MaxIndex = MAX_ADJUST_COUNT;
                    // progress repeats the max_progress sum from CreateGraphEdgePoint, so the
                    // labels use the same step as the plotted points.
                    int index = Math.Min(MaxIndex, status.Count);
                    double progress = 0;
                    if (index > 0)
                    {
                        if (index == 1)
                        {
                            progress = status[0].SelfAdjust;
                        }
                        else
                        {
                            for (int i = 0; i < index; i++)
                            {
                                if (status[i].SelfAdjust > 0)
                                {
                                    progress += status[i].SelfAdjust;
                                }
                            }
                        }
                    }

                    int scaleInterval = 1;
                    ScalePitch scale_pitch_type = GetVerticalScalePitch((int)progress);
                    switch (scale_pitch_type)
                    {
                        case ScalePitch.pitch_1:
                            scaleInterval = 1;
                            break;
                        case ScalePitch.pitch_2:
                            scaleInterval = 2;
                            break;
                        case ScalePitch.pitch_5:
                            scaleInterval = 5;
                            break;
                        case ScalePitch.pitch_10:
                            scaleInterval = 10;
                            break;
                        case ScalePitch.pitch_20:
                            scaleInterval = 20;
                            break;
                        case ScalePitch.pitch_40:
                            scaleInterval = 40;
                            break;
                        case ScalePitch.pitch_80:
                            scaleInterval = 80;
                            break;
                    }

                    int start_index = 0;
                    int display_progress = 0;

                    // Labels are offset only beyond 22 days. start_index is the positive progress
                    // held in corrected records past the first index entries, so it stays 0 unless
                    // the list is longer than the 90-day cap. For example, a total of 100 with 70
                    // in the first 90 days gives start_index 30, and with step 10 the labels run
                    // from 30 to 110.
                    if (GetAdjustHorizontalScalePitch(index) == ScalePitch.pitch_month_3)
                    {
                        int tmp_progress = 0;

                        // Accumulate the start index and display progress of the measurement data
                        if (index > 1)
                        {
                            for (int i = status.Count - 1; i >= 0; i--)
                            {
                                if (status[i].SelfAdjust > 0)
                                {
                                    tmp_progress += status[i].SelfAdjust;
                                }
                            }
                            for (int i = index - 1; i >= 0; i--)
                            {
                                if (status[i].SelfAdjust > 0)
                                {
                                    display_progress += status[i].SelfAdjust;
                                }
                            }
                        }
                        start_index = tmp_progress - display_progress;
                    }

                    // Nine ascending labels are added, from start_index up to start_index plus 8
                    // steps.
                    for (int i = 0; i < 9; i++)
                    {
                        strings.Add((start_index + scaleInterval * i).ToString());
                    }

                    break;
            }

            // Reverses the whole list, including anything the caller had already put in it, so the
            // largest label comes first.
            strings.Reverse();
        }

        /// <summary>
        /// Picks the smallest step among 1, 2, 5, 10, 20, 40 and 80 for which 8 steps reach count.
        /// For example, 17 gives pitch_5 because 8 times 2 is only 16. Counts of zero or below give
        /// pitch_1, and anything above 320 gives pitch_80.
        /// </summary>
        private static ScalePitch GetVerticalScalePitch(int count)
        {
            if (count <= 8)
            {
                return ScalePitch.pitch_1;
            }
            else if (8 < count && count <= 16)
            {
                return ScalePitch.pitch_2;
            }
            else if (16 < count && count <= 40)
            {
                return ScalePitch.pitch_5;
            }
            else if (40 < count && count <= 80)
            {
                return ScalePitch.pitch_10;
            }
            else if (80 < count && count <= 160)
            {
                return ScalePitch.pitch_20;
            }
            else if (160 < count && count <= 320)
            {
                return ScalePitch.pitch_40;
            }
            else
            {
                return ScalePitch.pitch_80;
            }
        }

        /// <summary>
        /// Sorts the number of plotted adjust days into 4 or fewer, 5 to 7, 8 to 22 and more than
        /// 22. CreateGraphEdgePoint turns these into point intervals, and
        /// CreateVerticalLabelStrings offsets labels only for the last group.
        /// </summary>
        private static ScalePitch GetAdjustHorizontalScalePitch(int count)
        {
            if (count <= 4)
            {
                return ScalePitch.pitch_day_3;
            }
            else if (count <= 7)
            {
                return ScalePitch.pitch_day_6;
            }
            else if (count <= 22)
            {
                return ScalePitch.pitch_week_3;
            }
            else
            {
                return ScalePitch.pitch_month_3;
            }
        }

        /// <summary>
        /// Uses 30-day months: up to 120 days gives pitch_month_1, up to 360 gives pitch_month_4,
        /// and anything beyond gives pitch_month_12.
        /// </summary>
        private static ScalePitch GetChargeHorizontalScalePitch(int count)
        {
            int monthValue = 30;
            if (count <= (4 * monthValue))
            {
                return ScalePitch.pitch_month_1;
            }
            else if (count <= (12 * monthValue))
            {
                return ScalePitch.pitch_month_4;
            }
            else
            {
                return ScalePitch.pitch_month_12;
            }
        }
    }
}
