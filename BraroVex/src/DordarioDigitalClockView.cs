/*
 * Shows a time as separate hour, separator, minute and second labels, side by side and aligned at
 * their bottom edges, so each part can be sized and styled apart. Update formats the digits with
 * the en-US culture; the separator text is set once and never changes. DesignFont and TextColor
 * pass a value to all four labels. FontSize skips the seconds label, whose size comes from
 * SecondFontSize. GetMaxWidth measures sample digits rather than the current text. The summer-time
 * view is only shown or hidden here; it is not added to this layout.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Digital clock of labels: hour, separator, minute and, when IsSecondTimeVisible, the seconds
    /// in SecondFontSize. The hour has no leading zero (9:05, 10:05).
    /// </summary>
    public class DordarioDigitalClockView : StackLayout, IDordarioClockView, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioDigitalClockView";

        // Widest texts of each part, for laying the clock out at a width that does not change.
        public static readonly string TEST_HOUR1 = "8";
        public static readonly string TEST_HOUR2 = "88";
        public static readonly string TEST_SEPARATOR = ":";
        public static readonly string TEST_MINUTE = "88";
        public static readonly string TEST_SECOND = "88";

        /// <summary>
        /// A fixed culture keeps the digits and their format the same whatever the device culture
        /// is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        private DateTime mTime = DateTime.Now;
        private bool mIsSecondTimeVisible;
        private bool mIsEnableSummerTime;
        private View mDstImage;

        public DordarioLabel HourView { get; }
        public DordarioLabel SeparatorView { get; }
        public DordarioLabel MinuteView { get; }
        public DordarioLabel SecondView { get; }

        public DordarioDigitalClockView()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;
            // End alignment puts every label at the bottom, so a smaller seconds font sits on the
            // same bottom edge as the larger digits.
            HourView = new DordarioLabel { VerticalOptions = LayoutOptions.End };
            SeparatorView = new DordarioLabel { VerticalOptions = LayoutOptions.End, Text = TEST_SEPARATOR };
            MinuteView = new DordarioLabel { VerticalOptions = LayoutOptions.End };
            // Stays hidden until IsSecondTimeVisible is set to true.
            SecondView = new DordarioLabel { VerticalOptions = LayoutOptions.End, IsVisible = false };
            Children.Add(HourView);
            Children.Add(SeparatorView);
            Children.Add(MinuteView);
            Children.Add(SecondView);

            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
            // Fills the labels at once, so Text and GetMaxWidth have digits to work with before
            // the first update arrives.
            Update(mTime);
        }

        public string DesignFont {
            get { return HourView.DesignFont; }
            set {
                HourView.DesignFont = value;
                SeparatorView.DesignFont = value;
                MinuteView.DesignFont = value;
                SecondView.DesignFont = value;
            }
        }

        /// <summary>
        /// The seconds label is not touched here; its size comes only from SecondFontSize.
        /// </summary>
        public double FontSize {
            get { return HourView.FontSize; }
            set {
                HourView.FontSize = value;
                SeparatorView.FontSize = value;
                MinuteView.FontSize = value;
            }
        }

        public double SecondFontSize {
            get { return SecondView.FontSize; }
            set { SecondView.FontSize = value; }
        }

        public Color TextColor {
            get { return HourView.TextColor; }
            set {
                HourView.TextColor = value;
                SeparatorView.TextColor = value;
                MinuteView.TextColor = value;
                SecondView.TextColor = value;
            }
        }

        public bool IsSecondTimeVisible {
            get { return mIsSecondTimeVisible; }
            set {
                mIsSecondTimeVisible = value;
                SecondView.IsVisible = value;
            }
        }

        /// <summary>
        /// Shows the image given to SetDstImage while summer time is in force.
        /// </summary>
        public bool IsEnableSummerTime {
            get { return mIsEnableSummerTime; }
            set {
                mIsEnableSummerTime = value;
                if (mDstImage != null) {
                    mDstImage.IsVisible = value;
                }
            }
        }

        /// <summary>
        /// The time as shown, for example "9:05" or, with seconds, "9:0530".
        /// </summary>
        public string Text {
            get {
                return HourView.Text + SeparatorView.Text + MinuteView.Text + (IsSecondTimeVisible ? SecondView.Text : string.Empty);
            }
        }

        public void SetDstImage(View aDstImage)
        {
            mDstImage = aDstImage;
            // Re-applies the stored flag, so a view set after IsEnableSummerTime still gets the
            // matching visibility.
            IsEnableSummerTime = mIsEnableSummerTime;
        }

        public void Update(DateTime aDateTime)
        {
            mTime = aDateTime;
            // %H is the custom 24-hour format without padding. The % is needed because a lone H
            // would be read as a standard format string. 9:05 gives "9" and 21:05 gives "21".
            HourView.Text = aDateTime.ToString("%H", CULTUREINFO_US);
            // Minutes and seconds always have two digits, so 9:05:07 shows "05" and "07".
            MinuteView.Text = aDateTime.ToString("mm", CULTUREINFO_US);
            SecondView.Text = aDateTime.ToString("ss", CULTUREINFO_US);
        }

        /// <summary>
        /// Width of the clock at its widest digits, with the hour digits it shows now.
        /// </summary>
        public double GetMaxWidth()
        {
            // Only the number of hour digits shown now decides which sample to measure: 9:05
            // measures "8" and 10:05 measures "88".
            string hour = HourView.Text.Length > 1 ? TEST_HOUR2 : TEST_HOUR1;
            // Each part is measured by its own label, so a label with a different font or size is
            // measured in that font.
            double width = HourView.GetMesureText(hour) + SeparatorView.GetMesureText(TEST_SEPARATOR) + MinuteView.GetMesureText(TEST_MINUTE);
            if (IsSecondTimeVisible) {
                width += SecondView.GetMesureText(TEST_SECOND);
            }
            return width;
        }

        /// <summary>
        /// Only the hour label's descent is returned; the seconds label is not consulted even when
        /// its font size differs.
        /// </summary>
        public double GetFontMetricDescent()
        {
            return HourView.GetFontMetricDescent();
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }
    }
}
