using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// DigitalClockView
    /// Digital Clock (Basic type)
    /// </summary>
    public class DordarioDigitalClockViewQXGY8 : StackLayout, IDordarioClockView, IControlProperty
    {
        /// <summary>
        /// View of the hour (10)
        /// </summary>
        private DordarioNumberImage mHourView1;

        /// <summary>
        /// View of the hour (1)
        /// </summary>
        private DordarioNumberImage mHourView2;

        /// <summary>
        /// View of the colon
        /// </summary>
        private DordarioNumberImage mColonView;

        /// <summary>
        /// View of the minute (10)
        /// </summary>
        private DordarioNumberImage mMinuteView1;

        /// <summary>
        /// View of the minute (1)
        /// </summary>
        private DordarioNumberImage mMinuteView2;

        /// <summary>
        /// View of the second (10)
        /// </summary>
        private DordarioNumberImage mSecondView1;

        /// <summary>
        /// View of the second (1)
        /// </summary>
        private DordarioNumberImage mSecondView2;

        /// <summary>
        /// View of the DST
        /// </summary>
        private View mDstImage = null;

        /// <summary>
        /// UTC
        /// </summary>
        private View mUtcView = null;

        /// <summary>
        /// UTC Value View
        /// </summary>
        private View mUtcValueView = null;

        /// <summary>
        /// Use the Summer Time flag
        /// </summary>
        private bool mIsEnabledSummerTime = false;

        /// <summary>
        /// Timestamp
        /// </summary>
        private DateTime mTime = DateTime.Now;

        /// <summary>
        /// Show second
        /// </summary>
        private bool mSecondTimeVisible = true;

        /// <summary>
        /// Show detail to bottom area
        /// </summary>
        private bool mIsDetailsVisible = true;

        /// <summary>
        /// The culture infomation of en-US.
        /// </summary>
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Key for theme value
        /// </summary>
        public static readonly string ThemeKey = "DordarioDigitalClockView";

        /// <summary>
        /// Digit image that remembers which digit it shows, so the clock width can be computed from
        /// the digits rather than from measured image sizes.
        /// </summary>
        public class DordarioNumberImage : DordarioImage
        {
            /// <summary>
            /// Number
            /// </summary>
            public int Number
            {
                // Starts at -1 meaning no digit assigned yet; ToWidthFromNumber maps -1 to a width
                // of 0.
                get; set;
            } = -1;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public DordarioDigitalClockViewQXGY8()
        {
            Orientation = StackOrientation.Horizontal;
            VerticalOptions = LayoutOptions.End;
            // Spacing between hour and Second Time are set up zero 
            Spacing = 0.0;

            mHourView1 = new DordarioNumberImage();
            mHourView2 = new DordarioNumberImage();
            mColonView = new DordarioNumberImage()
            {
                // This image is fixed
                Source = "qx_sa8_number_colon"
            };
            mMinuteView1 = new DordarioNumberImage();
            mMinuteView2 = new DordarioNumberImage();
            mSecondView1 = new DordarioNumberImage();
            mSecondView2 = new DordarioNumberImage();
          

            this.Children.Add(mHourView1);
            this.Children.Add(mHourView2);
            this.Children.Add(mColonView);
            this.Children.Add(mMinuteView1);
            this.Children.Add(mMinuteView2);
            this.Children.Add(mSecondView1);
            this.Children.Add(mSecondView2);
            

            // Must run after all digit views exist, because the property setters and OnTimeChanged
            // write to every one of them.
            Initialize();

            // Set default theme
            IBraroVex uiKit = Xamarin.Forms.Application.Current as IBraroVex;
            // When the running application does not implement IBraroVex, no theme is applied
            // and the view keeps the default background.
            if (uiKit != null)
            {
                this.SetTheme(uiKit.GetTheme());
            }


        }

        /// <summary>
        /// Initialize
        /// </summary>
        protected virtual void Initialize()
        {
            // Re-assigning the stored defaults through the setters pushes them onto the child
            // views; setting the fields alone would not change visibility.
            IsSecondTimeVisible = mSecondTimeVisible;
            IsDetailsVisible = mIsDetailsVisible;
            IsEnableSummerTime = mIsEnabledSummerTime;

            // Fills every digit from the construction-time timestamp so the clock never shows
            // empty images.
            OnTimeChanged(mTime);
        }

        /// <summary>
        /// Sets the visibility of seconds.
        /// </summary>
        /// <value>The second time visibility.</value>
        public bool IsSecondTimeVisible
        {
            get
            {
                return mSecondTimeVisible;
            }
            // Only the seconds digits are hidden; GetWidth also drops their width when this is
            // false.
            set
            {
                mSecondTimeVisible = value;

                mSecondView1.IsVisible = mSecondTimeVisible;
                mSecondView2.IsVisible = mSecondTimeVisible;

            }
        }

        /// <summary>
        /// Is to enable the details view
        /// (Priority high)
        /// </summary>
        public bool IsDetailsVisible
        {
            // Write-only; the summer time mark is shown only while both this and
            // IsEnableSummerTime are true.
            set
            {
                mIsDetailsVisible = value;
                UpdateDetailsVisibility();
            }
        }

        /// <summary>
        /// Whether is recording the summer time
        /// </summary>
        public bool IsEnableSummerTime
        {
            set
            {
                mIsEnabledSummerTime = value;
            UpdateDetailsVisibility();
            }
        }

        /// <summary>
        /// Gets the width of the clock
        /// This value is depended on the images.
        /// </summary>
        /// <returns>width</returns>
        public int GetWidth()
        {
            int width = 0;

            // A leading hour zero is hidden in OnTimeChanged, so it adds no width. For example,
            // 9:05:30 gives 0 + 23 + 16 + 23 + 23 + 23 + 23 = 131.
            int width1 = mHourView1.Number == 0 ? 0 : ToWidthFromNumber(mHourView1.Number);
            int width2 = ToWidthFromNumber(mHourView2.Number);
            // Fixed width of the colon image, which never changes with the time.
            int widthColon = 16;
            int width3 = ToWidthFromNumber(mMinuteView1.Number);
            int width4 = ToWidthFromNumber(mMinuteView2.Number);
            int width5 = IsSecondTimeVisible ? ToWidthFromNumber(mSecondView1.Number) : 0;
            int width6 = IsSecondTimeVisible ? ToWidthFromNumber(mSecondView2.Number) : 0;

            width = width1
            + width2
            + widthColon
            + width3
            + width4
            + width5
            + width6;

            return width;
        }

        /// <summary>
        /// Update value of the details view
        /// </summary>
        private void UpdateDetailsVisibility()
        {
            // The detail views are null unless assigned elsewhere, so each one is checked before
            // use.
            if (mDstImage != null)
            {
                mDstImage.IsVisible = mIsDetailsVisible && mIsEnabledSummerTime;
            }
            if (mUtcView != null)
            {
                mUtcView.IsVisible = mIsDetailsVisible;
            }
            if (mUtcValueView != null)
            {
                mUtcValueView.IsVisible = mIsDetailsVisible;
            }
        }

        /// <summary>
        /// Call back of the clock changed
        /// </summary>
        /// <param name="aTime">Time.</param>
        private void OnTimeChanged(DateTime aTime)
        {
            // Hours are drawn in 24-hour form as two digits. For example, 17 becomes 1 and 7.
            mHourView1.Source = ToImageSourceFromNumber(aTime.Hour / 10);
            mHourView1.Number = aTime.Hour / 10;
            // Hides a leading zero, so 09 is drawn as 9; GetWidth treats this digit in the same
            // way.
            mHourView1.IsVisible = (mHourView1.Number == 0 ? false : true);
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

            // Digit widths differ (a 1 is narrower than other digits), so the layout is refreshed
            // after every change.
            Layout(Bounds);
            this.InvalidateLayout();

        }

        /// <summary>
        /// Update the specified DateTime.
        /// </summary>
        /// <param name="aDateTime">DateTime.</param>
        public void Update(DateTime aDateTime)
        {
            // Kept so that Initialize, if it runs again, redraws this time and not the
            // construction-time one.
            mTime = aDateTime;
            OnTimeChanged(aDateTime);
        }

        /// <summary>
        /// Set the color filter.
        /// </summary>
        /// <value>The color filter.</value>
        public Color ColorFilter
        {
            set
            {
            }
        }

        /// <summary>
        /// Set a theme.
        /// </summary>
        /// <param name="aTheme">Theme.</param>
        public void SetTheme(IDordarioTheme aTheme)
        {
            // The text colour is read but not applied, because the digits are drawn as images.
            Color textColor = aTheme.GetTextColor(ThemeKey);

            Color backgroundColor = aTheme.GetBackgroundColor(ThemeKey);
            this.BackgroundColor = backgroundColor;
        }

        /// <summary>
        /// Retrieve the img source from number
        /// </summary>
        /// <returns>The image source from number.</returns>
        /// <param name="aNum">In number.</param>
        private string ToImageSourceFromNumber(int aNum)
        {
            switch (aNum)
            {
                case 0:
                    return "qx_sa8_number_00";
                case 1:
                    return "qx_sa8_number_01";
                case 2:
                    return "qx_sa8_number_02";
                case 3:
                    return "qx_sa8_number_03";
                case 4:
                    return "qx_sa8_number_04";
                case 5:
                    return "qx_sa8_number_05";
                case 6:
                    return "qx_sa8_number_06";
                case 7:
                    return "qx_sa8_number_07";
                case 8:
                    return "qx_sa8_number_08";
                case 9:
                    return "qx_sa8_number_09";
            }
            // Any value outside 0 to 9 gives an empty source, so that digit shows no image.
            return "";
        }

        /// <summary>
        /// Ts the width from number.
        /// </summary>
        /// <returns>The width from number.</returns>
        /// <param name="aNum">In number.</param>
        private int ToWidthFromNumber(int aNum)
        {
            // Widths must match the digit images: 18 for a 1, 23 for all other digits, and 0 for a
            // digit not yet set.
            switch (aNum)
            {
                case -1:
                    return 0;
                case 1:
                    return 18;
                
            }
            return 23;
        }
    }
}
