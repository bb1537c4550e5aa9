/*
 * Shows a time of day as a horizontal row of digit images: two hour digits, a colon, two minute
 * digits and two second digits. Update stores a time, and OnTimeChanged splits it into tens and
 * ones digits. It picks each digit's image and records the digit on that image so GetWidth can
 * later add up per-digit widths. The constructor must create all seven views before Initialize
 * runs, because the visibility setters it calls write to the second-digit views.
 */
using BraroVex;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ObvaLix {
    public class DordarioDigitalClockViewQXSA8 : StackLayout, IDordarioClockView, IControlProperty {

        /// <summary>
        /// Image that remembers the digit it shows; -1 means no digit has been set yet, and
        /// ToWidthFromNumber gives that zero width.
        /// </summary>
        public class DordarioNumberImage : DordarioImage {
            public int Number { get; set; } = -1;
        }

        /// <summary>
        /// Key passed to the theme when reading this view's colors in SetTheme.
        /// </summary>
        public static readonly string ThemeKey = "DordarioDigitalClockView";

        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
        DateTime mTime = DateTime.Now;
        bool mSecondTimeVisible = true;
        bool mIsDetailsVisible = true;

        DordarioNumberImage mHourView1;
        DordarioNumberImage mHourView2;
        DordarioNumberImage mColonView;
        DordarioNumberImage mMinuteView1;
        DordarioNumberImage mMinuteView2;
        DordarioNumberImage mSecondView1;
        DordarioNumberImage mSecondView2;

        Xamarin.Forms.View mDstImage = null;
        Xamarin.Forms.View mUtcView = null;
        Xamarin.Forms.View mUtcValueView = null;

        bool mIsEnabledSummerTime = false;

        /// <summary>
        /// Lays the seven digit views out left to right with no spacing, fills them with the
        /// current time, then applies the theme when the running application provides one.
        /// </summary>
        public DordarioDigitalClockViewQXSA8() {
            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.End;
            this.Spacing = 0;
            mHourView1 = new DordarioNumberImage();
            mHourView2 = new DordarioNumberImage();
            mColonView = new DordarioNumberImage() {
                Source = "qx_sa8_number_colon"
            };
            mMinuteView1 = new DordarioNumberImage();
            mMinuteView2 = new DordarioNumberImage();
            mSecondView1 = new DordarioNumberImage();
            mSecondView2 = new DordarioNumberImage();

            Children.Add(mHourView1);
            Children.Add(mHourView2);
            Children.Add(mColonView);
            Children.Add(mMinuteView1);
            Children.Add(mMinuteView2);
            Children.Add(mSecondView1);
            Children.Add(mSecondView2);

            Initialize();

            // The theme is applied only when the current application implements IBraroVex;
            // otherwise the default background stays.
            IBraroVex theme = Xamarin.Forms.Application.Current as IBraroVex;
            if (theme != null) {
                SetTheme(theme.GetTheme());
            }
        }

        /// <summary>
        /// Pushes the stored flag values through their setters so the views match them, then draws
        /// the time held in mTime.
        /// </summary>
        protected virtual void Initialize() {
            IsSecondTimeVisible = mSecondTimeVisible;
            IsDetailsVisible = mIsDetailsVisible;
            IsEnableSummerTime = mIsEnabledSummerTime;

            TaskFactory factory = new TaskFactory();
            CancellationTokenSource token = new CancellationTokenSource();

            OnTimeChanged(mTime);
        }

        /// <summary>
        /// Hiding the seconds also makes GetWidth leave out their two widths.
        /// </summary>
        public bool IsSecondTimeVisible {
            get {
                return mSecondTimeVisible;
            }
            set {
                mSecondTimeVisible = value;
                mSecondView1.IsVisible = mSecondTimeVisible;
                mSecondView2.IsVisible = mSecondTimeVisible;
            }
        }

        public bool IsDetailsVisible {
            set {
                mIsDetailsVisible = value;
                UpdateDetailsVisibility();
            }
        }

        public bool IsEnableSummerTime {
            set {
                mIsEnabledSummerTime = value;
                UpdateDetailsVisibility();
            }
        }

        /// <summary>
        /// Adds up per-digit widths plus 16 for the colon, e.g. 12:34:56 gives 18+23+16+23+23+23+23
        /// = 149, and 09:05 with seconds hidden drops the hidden 0 hour digit, giving 23+16+23+23 =
        /// 85.
        /// </summary>
        public int GetWidth() {
            int hour1Width, hour2Width, minute1Width, minute2Width, second1Width, second2Width;
            // Matches OnTimeChanged, which hides a zero tens-of-hour digit.
            if (mHourView1.Number == 0) {
                hour1Width = 0;
            } else {
                hour1Width = ToWidthFromNumber(mHourView1.Number);
            }
            hour2Width = ToWidthFromNumber(mHourView2.Number);
            int colonWidth = 16;
            minute1Width = ToWidthFromNumber(mMinuteView1.Number);
            minute2Width = ToWidthFromNumber(mMinuteView2.Number);
            if (IsSecondTimeVisible) {
                second1Width = ToWidthFromNumber(mSecondView1.Number);
                second2Width = ToWidthFromNumber(mSecondView2.Number);
            } else {
                second1Width = 0;
                second2Width = 0;
            }
            return (int)(hour1Width + hour2Width + colonWidth + minute1Width + minute2Width + second1Width + second2Width);
        }

        /// <summary>
        /// The DST image needs both the details flag and summer time enabled, while the two UTC
        /// views follow the details flag alone; views that are null are skipped.
        /// </summary>
        void UpdateDetailsVisibility() {
            if (mDstImage != null) {
                mDstImage.IsVisible = mIsDetailsVisible && mIsEnabledSummerTime;
            }
            if (mUtcView != null) {
                mUtcView.IsVisible = mIsDetailsVisible;
            }
            if (mUtcValueView != null) {
                mUtcValueView.IsVisible = mIsDetailsVisible;
            }
        }

        /// <summary>
        /// Splits each field with /10 and %10, e.g. 07:45:09 gives 0,7 / 4,5 / 0,9, and sets both
        /// the image and Number so the picture and its width stay in step.
        /// </summary>
        void OnTimeChanged(DateTime aTime) {
            var culture = new CultureInfo("en-US");
            mHourView1.Source = ToImageSourceFromNumber(aTime.Hour / 10);
            mHourView1.Number = aTime.Hour / 10;
            mHourView1.IsVisible = (mHourView1.Number == 0) ? false : true;
            mHourView2.Source = ToImageSourceFromNumber(aTime.Hour % 10);
            mHourView2.Number = aTime.Hour % 10;
            mMinuteView1.Source = ToImageSourceFromNumber(aTime.Minute / 10);
            mMinuteView1.Number = aTime.Minute / 10;
            mMinuteView2.Source = ToImageSourceFromNumber(aTime.Minute % 10);
            mMinuteView2.Number = aTime.Minute % 10;
            mSecondView1.Source = ToImageSourceFromNumber(aTime.Second / 10);
            mSecondView1.Number = aTime.Second / 10;
            mSecondView2.Source = ToImageSourceFromNumber(aTime.Second % 10);
            mSecondView2.Number = aTime.Second % 10;

            // Lays out again at the current bounds and invalidates, so the row is measured again
            // after the digit images change.
            Layout(Bounds);
            InvalidateLayout();
        }

        /// <summary>
        /// Keeps the time in mTime so Initialize, if called again, redraws it.
        /// </summary>
        public void Update(DateTime aDateTime) {
            mTime = aDateTime;
            OnTimeChanged(aDateTime);
        }

        public Color ColorFilter {
            set {
            }
        }

        /// <summary>
        /// Only the background color from the theme is applied to this view.
        /// </summary>
        public void SetTheme(IDordarioTheme aTheme) {
            Color casioNumberColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }

        /// <summary>
        /// Maps a single digit 0 to 9 to its image name; any other value yields an empty string.
        /// </summary>
        string ToImageSourceFromNumber(int aNum) {
            switch (aNum) {
                case (0):
                return "qx_sa8_number_00";
                case (1):
                return "qx_sa8_number_01";
                case (2):
                return "qx_sa8_number_02";
                case (3):
                return "qx_sa8_number_03";
                case (4):
                return "qx_sa8_number_04";
                case (5):
                return "qx_sa8_number_05";
                case (6):
                return "qx_sa8_number_06";
                case (7):
                return "qx_sa8_number_07";
                case (8):
                return "qx_sa8_number_08";
                case (9):
                return "qx_sa8_number_09";
            }
            return "";
        }

        /// <summary>
        /// Width per digit: a 1 is narrower at 18, -1 (unset) is 0, and every other value,
        /// including 0, is 23.
        /// </summary>
        int ToWidthFromNumber(int aNum) {
            switch (aNum) {
                case (-1):
                return 0;
                case (1):
                return (int)18.0f;
            }
            return (int)23.0f;
        }
    }
}
