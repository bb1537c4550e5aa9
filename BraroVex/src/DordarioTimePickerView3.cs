using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Year, month, day, hour and minute wheels drawn by the renderer. A column that is not
    /// enabled stands for "every" year, month or day. The parts are set through the Start*
    /// properties and applied together by UpdateTime; a change of Time by the renderer is read
    /// back into them.
    /// </summary>
    public class DordarioTimePickerView3 : View, IControlProperty
    {
        /// <summary>
        /// Year whose February has 29 days, used when the year is not fixed.
        /// </summary>
        private static readonly int LEAP_YEAR = 2000;

        public static readonly BindableProperty TimeProperty = BindableProperty.Create(
            "Time", typeof(DateTime), typeof(DordarioTimePickerView3), DateTime.Today, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((DordarioTimePickerView3)b).OnTimeChanged((DateTime)n));

        public static readonly BindableProperty DesignFontProperty = BindableProperty.Create(
            "DesignFont", typeof(string), typeof(DordarioTimePickerView3), null, BindingMode.TwoWay);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            "FontSize", typeof(double), typeof(DordarioTimePickerView3), 0.0, BindingMode.TwoWay);

        public static readonly BindableProperty NumberColorProperty = BindableProperty.Create(
            "NumberColor", typeof(Color), typeof(DordarioTimePickerView3), Color.Default, BindingMode.TwoWay);

        public static readonly BindableProperty IsEnableYearProperty = BindableProperty.Create(
            "IsEnableYear", typeof(bool), typeof(DordarioTimePickerView3), true, BindingMode.TwoWay);

        public static readonly BindableProperty IsEnableMonthProperty = BindableProperty.Create(
            "IsEnableMonth", typeof(bool), typeof(DordarioTimePickerView3), true, BindingMode.TwoWay);

        public static readonly BindableProperty IsEnableDayProperty = BindableProperty.Create(
            "IsEnableDay", typeof(bool), typeof(DordarioTimePickerView3), true, BindingMode.TwoWay);

        public DateTime Time {
            get { return (DateTime)GetValue(TimeProperty); }
        }

        public string DesignFont {
            get { return (string)GetValue(DesignFontProperty); }
            set { SetValue(DesignFontProperty, value); }
        }

        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public Color NumberColor {
            get { return (Color)GetValue(NumberColorProperty); }
            set { SetValue(NumberColorProperty, value); }
        }

        public bool IsEnableYear {
            get { return (bool)GetValue(IsEnableYearProperty); }
            set { SetValue(IsEnableYearProperty, value); }
        }

        public bool IsEnableMonth {
            get { return (bool)GetValue(IsEnableMonthProperty); }
            set { SetValue(IsEnableMonthProperty, value); }
        }

        public bool IsEnableDay {
            get { return (bool)GetValue(IsEnableDayProperty); }
            set { SetValue(IsEnableDayProperty, value); }
        }

        public int StartYear { get; set; }
        public int StartMonth { get; set; }
        public int StartDay { get; set; }
        public int StartHour { get; set; }
        public int StartMinute { get; set; }

        public DordarioTimePickerView3()
        {
            OnTimeChanged(Time);
        }

        /// <summary>
        /// Last day a month can have: with the month not fixed any month may come, so 31; with
        /// the month fixed but not the year, February counts 29 days.
        /// </summary>
        public static int MaxDay(int aYear, int aMonth, bool aIsFixedYear, bool aIsFixedMonth)
        {
            if (!aIsFixedMonth) {
                return 31;
            }
            return DateTime.DaysInMonth(aIsFixedYear ? aYear : LEAP_YEAR, aMonth);
        }

        /// <summary>
        /// Applies the Start* parts to Time; a day past the end of the month is cut to its last
        /// day.
        /// </summary>
        public void UpdateTime()
        {
            int day = Math.Min(StartDay, MaxDay(StartYear, StartMonth, IsEnableYear, IsEnableMonth));
            int year = IsEnableYear ? StartYear : LEAP_YEAR;
            day = Math.Min(day, DateTime.DaysInMonth(year, StartMonth));
            SetValue(TimeProperty, new DateTime(year, StartMonth, day, StartHour, StartMinute, 0));
        }

        private void OnTimeChanged(DateTime aTime)
        {
            if (IsEnableYear) {
                StartYear = aTime.Year;
            }
            StartMonth = aTime.Month;
            StartDay = aTime.Day;
            StartHour = aTime.Hour;
            StartMinute = aTime.Minute;
        }
    }
}
