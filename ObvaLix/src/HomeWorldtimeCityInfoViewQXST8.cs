/*
 * Builds one absolutely positioned info panel for a city: a translucent backing box, a caption
 * image, the city name, a date view and a digital clock, plus a disclosure arrow only in the
 * non-home variant. The constructor creates and styles the children once. SetCity, SetIsConnected
 * and LayoutContents then place them, and Update feeds each new time to the date and clock views.
 * Horizontal positions are re-measured lazily: the clock only when its text length changes, and
 * the date only when its text changes, tracked in mDigitalClockTextLength and mLastDate. The home
 * variant shifts every element right by INFO_AREA_WIDTH + 8, which is 156.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    class HomeWorldtimeCityInfoViewQXST8 : AbsoluteLayout, IDordarioClockView
    {
        private CardNavigationControl fgg;
        /// <summary>
        /// Fixed at construction; it selects the caption, colors and automation ids, decides
        /// whether the arrow exists, and sets the horizontal offset used by every layout method.
        /// </summary>
        private readonly bool mIsHometime;
        public CardNavigationControl CardNavigation
        {
            set
            {
                fgg = value;
            }
        }

        internal DordarioImage Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockView ClockView { get; private set; }
        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Height of the backing box; together with INFO_AREA_WIDTH it bounds the 148 x 165 area
        /// that each element is centered in.
        /// </summary>
        public static readonly double HEIGHT = 165;
        public static readonly double INFO_AREA_WIDTH = 148;
        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        private static readonly double CITY_NAME_TEXT_SIZE = 18;
        private static readonly double DATE_TEXT_SIZE = 15;
        private static readonly double CLOCK_TEXT_SIZE = 42;

        /// <summary>
        /// Date text last used to position DateView; starting empty means the first non-empty date
        /// triggers a layout.
        /// </summary>
        private string mLastDate = "";
        /// <summary>
        /// Clock text length last used to position ClockView; -1 never matches a real length, so
        /// the first call always measures, and setting it back to -1 forces the next call to
        /// re-measure.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        public HomeWorldtimeCityInfoViewQXST8(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

            // Color.FromRgba with integer components uses a 0-255 scale, so alpha 127 gives
            // roughly half-transparent black; InputTransparent lets touches pass through to
            // whatever lies beneath.
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true,
            };
            Children.Add(BackgroundView);

            string imageSource = isHometime ? "cmn_label_hometime" : "cmn_label_worldtime";
            Caption = new DordarioImage()
            {
                Source = imageSource,
            };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add(Caption);

            Color cityNameTextColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameTextColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1,
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // Only the world-time panel gets an arrow, so DisclosureIcon stays null for the home
            // panel and every later use checks for null first.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage() { AutomationId = "ATImage_Disclosure", Source = "cmn_button_worldtime_arrow" };
                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start,
            };
            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add(DateView);

            ClockView = new DordarioDigitalClockView
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false,
            };
            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add(ClockView);
        }

        /// <summary>
        /// Order matters: Update writes the new date and clock text before LayoutContents runs, so
        /// the measurements use the new city's strings.
        /// </summary>
        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
            Update(city.CityTimeInfo.DateTime);
            LayoutContents(Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        /// <summary>
        /// Disconnected panels get a solid black backing and half opacity, and their arrow is
        /// hidden and disabled. The layout is redone because the caption position depends on
        /// whether the arrow is visible.
        /// </summary>
        public void SetIsConnected(bool isConnected)
        {
            BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.Black;
            Opacity = isConnected ? 1 : 0.5;
            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            LayoutContents(Width);
        }

        /// <summary>
        /// Computes every child's bounds inside the 148-wide area starting at xService; the city
        /// name, date and clock are all anchored to the bottom edge, and their heights are set
        /// through bottom margins.
        /// </summary>
        public void LayoutContents(double width)
        {
            double xService = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(xService, 0, INFO_AREA_WIDTH, HEIGHT));

            Rectangle captionLayout;
            Rectangle arrowLayout;
            // With the arrow shown, the 92-wide caption, a 10 gap and the 9-wide arrow form a
            // 111-wide group centered in the area: caption at xService + 18.5, arrow at xService +
            // 120.5. Without the arrow, the caption alone is centered at xService + 28.
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                const double CAPTION_ICON_WIDTH = 111;
                double captionLeft = xService + (INFO_AREA_WIDTH - CAPTION_ICON_WIDTH) / 2;
                captionLayout = new Rectangle(captionLeft, 23, 92, 11);
                arrowLayout = new Rectangle(captionLayout.Right + 10, captionLayout.Y, 9, 11);
            }
            else
            {
                captionLayout = new Rectangle(xService + (INFO_AREA_WIDTH - 92) / 2, 23, 92, 11);
                arrowLayout = Rectangle.Zero;
            }
            AbsoluteLayout.SetLayoutBounds(Caption, captionLayout);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, arrowLayout);
            }

            // With YProportional and y = 1, the label is pinned to the layout's bottom edge. The
            // bottom margin then lifts it, and subtracting the font descent puts the text
            // baseline, not the glyph bottom, 105 above that edge. The date (75) and clock (23)
            // follow the same pattern.
            const double CITY_NAME_BOTTOM = 105;
            var descend = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            CityNameLabel.Margin = new Thickness(0, 0, 0, CITY_NAME_BOTTOM - descend);
            Rectangle cityNameLayout = new Rectangle(xService, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityNameLayout);

            const double DATE_BOTTOM = 75;
            descend = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, DATE_BOTTOM - descend);
            // Horizontal placement of the date and clock lives in separate methods so Update can
            // reuse it without redoing the margins.
            UpdateDateViewLayout(width);

            const double CLOCK_BOTTOM = 23;
            descend = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            ClockView.Margin = new Thickness(0, 0, 0, CLOCK_BOTTOM - descend);
            UpdateDigitalClockLayout();
        }

        /// <summary>
        /// Centers the clock in the 148-wide area from its measured text width; for example, a
        /// width of 100 gives x = 24, plus 156 when mIsHometime. Only a change in text length
        /// triggers re-measuring, so same-length text with different digits keeps the earlier
        /// position.
        /// </summary>
        private void UpdateDigitalClockLayout()
        {
            string text = ClockView.Text;
            if (mDigitalClockTextLength != text.Length)
            {
                mDigitalClockTextLength = text.Length;

                var width = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);

                double xService = (INFO_AREA_WIDTH - width) / 2 + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
                Rectangle clockLayout = new Rectangle(xService, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, clockLayout);
            }
        }

        /// <summary>
        /// A width below zero means the view has not been laid out yet, since Xamarin.Forms reports
        /// -1 before the first layout. Nothing is placed and mLastDate stays unchanged, so a later
        /// call with a real width does the work.
        /// </summary>
        private void UpdateDateViewLayout(double width)
        {
            if (width < 0)
            {
                return;
            }

            if (mLastDate != DateView.Text)
            {
                double xService = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
                var measureWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);

                // Centers the measured date within half of the given width; for example, width 312
                // and a 60-wide date give (156 - 60) / 2 = 48, plus xService.
                double x = (width / 2 - measureWidth) / 2 + xService;

                Rectangle rect = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DateView, rect);
                mLastDate = DateView.Text;
            }
        }

        /// <summary>
        /// Called for each new time; it pushes the time into both views first so that the re-layout
        /// checks see the fresh text.
        /// </summary>
        public void Update(DateTime aDateTime)
        {
            DateView.Update(aDateTime);
            ClockView.Update(aDateTime);
            UpdateDigitalClockLayout();
            UpdateDateViewLayout(Width);
        }
    }
}
