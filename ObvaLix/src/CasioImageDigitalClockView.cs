/*
 * Shows a time as a horizontal row of digit images plus a colon image, with each digit's image
 * name built from a base string and a two-digit number. ClockType picks the layout: HMMSS adds two
 * seconds digits and drops a leading zero hour entirely, HMM keeps the leading hour slot but makes
 * it transparent, and HHMM always shows it. Update stores the time and rewrites the source of
 * every digit. The constructor renders the current time and applies the app theme's background
 * when the application implements IBraroVex.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class DordarioImageDigitalClockView : StackLayout, IDordarioClockView, IControlProperty {
        public enum ClockType {
            HMMSS,
            HHMM,
            HMM
        }

        public DordarioImageDigitalClockView.ClockType Type { get; private set; }

        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        private System.DateTime mTime = System.DateTime.Now;

        private string mDigitImageSourceBase;

        private DordarioImage mHourView1;

        private DordarioImage mHourView2;

        private DordarioImage mColonView;

        private DordarioImage mMinuteView1;

        private DordarioImage mMinuteView2;

        private DordarioImage mSecondView1;

        private DordarioImage mSecondView2;

        public DordarioImageDigitalClockView(string digitImageSourceBase, string colonImageSource, ClockType type) {
            Type = type;
            mDigitImageSourceBase = digitImageSourceBase;

            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.End;
            Spacing = 0.0;
            // Hour-and-minute-only clocks get 2 units between images; HMMSS keeps the images
            // touching.
            if ((Type == ClockType.HHMM) || (Type == ClockType.HMM)) {
                Spacing = 2.0;
            }
            mHourView1 = new DordarioImage();
            mHourView2 = new DordarioImage();
            mColonView = new DordarioImage() { Source = colonImageSource };
            mMinuteView1 = new DordarioImage();
            mMinuteView2 = new DordarioImage();
            Children.Add(mHourView1);
            Children.Add(mHourView2);
            Children.Add(mColonView);
            Children.Add(mMinuteView1);
            Children.Add(mMinuteView2);
            // The seconds views exist only for HMMSS and stay null otherwise, which later code
            // checks instead of the type.
            if (Type == ClockType.HMMSS) {
                mSecondView1 = new DordarioImage();
                mSecondView2 = new DordarioImage();
                Children.Add(mSecondView1);
                Children.Add(mSecondView2);
            }
            Initialize();

            var kit = Xamarin.Forms.Application.Current as IBraroVex;
            if (kit != null) {
                SetTheme(kit.GetTheme());
            }
        }

        /// <summary>
        /// Key looked up in the theme for this view's background colour.
        /// </summary>
        public static readonly string ThemeKey = "DordarioDigitalClockView";

        protected void Initialize() {
            OnTimeChanged(mTime);
        }

        /// <summary>
        /// Sums the rendered widths, so the result is meaningful only after layout. With HHMM, a
        /// spacing of 2 and each image 10 wide, the total is 10+2+10+2+10+2+10+2+10 = 58. A hidden
        /// leading hour adds nothing.
        /// </summary>
        public double GetWidth() {
            double width = 0;
            if (mHourView1.IsVisible) {
                width += mHourView1.Width + Spacing;
            }
            width += mHourView2.Width + Spacing;
            width += mColonView.Width + Spacing;
            width += mMinuteView1.Width + Spacing;
            width += mMinuteView2.Width;
            if (mSecondView1 != null) {
                // Adds the gap after the last minute digit and the gap between the two seconds
                // digits.
                width += Spacing + mSecondView1.Width + Spacing;
            }
            if (mSecondView2 != null) {
                width += mSecondView2.Width;
            }

            return width;
        }

        void OnTimeChanged(System.DateTime aTime) {
            int hour10 = aTime.Hour / 10;
            mHourView1.Source = ToImageSourceFromNumber(hour10);
            if (Type == ClockType.HMMSS) {
                // At 9:05:00 hour10 is 0, so HMMSS removes the slot and the row shrinks by one
                // digit.
                mHourView1.IsVisible = (hour10 == 0) ? false : true;
            }
            else {
                mHourView1.IsVisible = true;
                if (Type == ClockType.HMM) {
                    // Opacity 0 keeps the slot's width, so the other digits do not shift between
                    // 9:59 and 10:00.
                    mHourView1.Opacity = (hour10 == 0) ? 0 : 1;
                }
            }
            mHourView2.Source = ToImageSourceFromNumber(aTime.Hour % 10);
            mMinuteView1.Source = ToImageSourceFromNumber(aTime.Minute / 10);
            mMinuteView2.Source = ToImageSourceFromNumber(aTime.Minute % 10);
            if (mSecondView1 != null) {
                mSecondView1.Source = ToImageSourceFromNumber(aTime.Second / 10);
            }
            if (mSecondView2 != null) {
                mSecondView2.Source = ToImageSourceFromNumber(aTime.Second % 10);
            }
            // Lays out the children again within the current bounds, then invalidates so the
            // parent remeasures after the image sources change.
            Layout(Bounds);
            this.InvalidateLayout();
        }

        public void Update(System.DateTime aDateTime) {
            mTime = aDateTime;
            OnTimeChanged(aDateTime);
        }

        public Color ColorFilter {
            set {
            }
        }

        public void SetTheme(IDordarioTheme aTheme) {
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }

        private string ToImageSourceFromNumber(int aNum) {
            // The number is zero-padded to two digits and appended to the base, so 7 yields the
            // base followed by 07.
            return string.Format("{0}{1:00}", mDigitImageSourceBase, aNum);
        }
    }
}
