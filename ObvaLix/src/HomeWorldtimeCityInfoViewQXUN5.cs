/*
 * Shows one city's caption image, name, date and digital clock over a translucent backdrop, in a
 * home-time or world-time variant fixed at construction. The constructor creates every child once.
 * SetCity and Update push a new time into the date and clock views and then reposition them.
 * SetIsConnected dims the panel and toggles the disclosure arrow. LayoutContents places every
 * child inside a 148-wide column, which the home-time variant shifts right by 156. The date and
 * clock are re-measured only when their text changes, tracked through mLastDate and
 * mDigitalClockTextLength.
 */
using System;
using Xamarin.Forms;
using BraroVex;
namespace ObvaLix
{
    internal class HomeWorldtimeCityInfoViewQXUN5 : AbsoluteLayout, IDordarioClockView
    {
        /// <summary>
        /// Height of the backdrop rectangle set in LayoutContents.
        /// </summary>
        public static readonly double HEIGHT = 165;

        /// <summary>
        /// Width of the column holding all children; the home-time column starts at 148 + 8 = 156.
        /// </summary>
        public static readonly double INFO_AREA_WIDTH = 148;

        public static readonly Color HT_CITY_NAME_COLOR = Color.White;

        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        static readonly double CITY_NAME_TEXT_SIZE = 18;

        static readonly double DATE_TEXT_SIZE = 15;

        static readonly double CLOCK_TEXT_SIZE = 42;

        readonly bool mIsHometime;

        CardNavigationControl mCardNavigation;

        public CardNavigationControl CardNavigation
        {
            set
            {
                mCardNavigation = value;
            }
        }

        internal DordarioImage Caption { get; private set; }

        internal DordarioLabel CityNameLabel { get; private set; }

        internal DordarioImage DisclosureIcon { get; private set; }

        internal DordarioDateView DateView { get; private set; }

        internal DordarioDigitalClockView ClockView { get; private set; }

        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Starts empty, so the first non-empty date text always triggers a date layout.
        /// </summary>
        string mLastDate = "";
        /// <summary>
        /// Starts at -1, which no text length can equal, so the first clock layout always runs.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        public HomeWorldtimeCityInfoViewQXUN5(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

            // Added first so it is drawn beneath the other children; InputTransparent lets touches
            // pass through it.
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true
            };
            Children.Add(BackgroundView);

            string captionIcon = isHometime ? "cmn_label_hometime" :
                                            "cmn_label_worldtime";
            Caption = new DordarioImage
            {
                Source = captionIcon
            };

            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add(Caption);

            Color colorTextColor = isHometime ? HT_CITY_NAME_COLOR :
                                                WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = colorTextColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            CityNameLabel.AutomationId =
                isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // Only the world-time variant gets the arrow, so DisclosureIcon stays null for home
            // time and every later use checks for null.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage()
                {
                    AutomationId = "ATImage_Disclosure",
                    Source = "cmn_button_red_arrow"
                };

                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView()
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start
            };
            DateView.AutomationId =
                isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add(DateView);

            ClockView = new DordarioDigitalClockView()
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CLOCK_TEXT_SIZE,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false
            };
            ClockView.AutomationId =
                isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add(ClockView);
        }

        /// <summary>
        /// Update already lays out the date and clock, but the full LayoutContents pass also places
        /// the name, caption and arrow; date visibility is applied last.
        /// </summary>
        public void SetCity(DORDARIO_Lib.City city)
        {
            CityNameLabel.Text = city.CityName;

            Update(city.CityTimeInfo.DateTime);

            // Width is -1 before the view has been laid out, and UpdateDateViewLayout then skips
            // the date.
            LayoutContents(Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        public void SetIsConnected(bool isConnected)
        {
            // Disconnected shows a black backdrop at half opacity; connected shows a transparent
            // backdrop.
            BackgroundView.BackgroundColor = isConnected ?
                    Color.Transparent : Color.Black;
            Opacity = isConnected ? 1.0 : 0.5;

            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            // Relayout is needed because the arrow's visibility decides how the caption is
            // centred.
            LayoutContents(Width);
        }

        public void LayoutContents(double width)
        {
            double xBase = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;

            AbsoluteLayout.SetLayoutBounds(
                BackgroundView,
                new Rectangle(xBase, 0, INFO_AREA_WIDTH, HEIGHT));

            Rectangle captionLayout;
            Rectangle iconLayout;
            // Caption (92) + gap (10) + arrow (8) make about 111 units, centred as a group: x =
            // xBase + 18.5, with the arrow at caption.Right + 10. Without the arrow, the caption
            // alone is centred at xBase + 28.
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                double iconX = xBase + (INFO_AREA_WIDTH - 111) / 2;
                captionLayout = new Rectangle(iconX, 23, 92, 11);
                iconLayout = new Rectangle(captionLayout.Right + 10, captionLayout.Y, 8, 14);
            }
            else
            {
                captionLayout = new Rectangle(xBase + (INFO_AREA_WIDTH - 92) / 2, 23, 92, 11);
                iconLayout = Rectangle.Zero;
            }

            AbsoluteLayout.SetLayoutBounds(Caption, captionLayout);
            // A hidden arrow is given Rectangle.Zero bounds.
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, iconLayout);
            }

            // The label is bottom-anchored (y = 1 with YProportional), and its bottom margin lifts
            // it. Subtracting the font descent puts the text baseline, not the descender bottom,
            // 105 units above the bottom edge; the date and clock use 75 and 23.
            double descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - descent);
            var cityLayout = new Rectangle(xBase, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityLayout);

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, 75 - descent);
            // These helpers move the date and clock only when their text has changed since the
            // last placement.
            UpdateDateViewLayout(width);

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);
            UpdateDigitalClockLayout();
        }

        void UpdateDigitalClockLayout()
        {
            string clockText = ClockView.Text;
            // Only the length is compared. For example, "9:05" to "10:05" re-centres the clock,
            // while "9:05" to "9:06" keeps the old bounds.
            if (mDigitalClockTextLength != clockText.Length)
            {
                mDigitalClockTextLength = clockText.Length;
                double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);
                // Centres the measured text in the column. For example, a 100-wide text in home
                // time gives (148 - 100) / 2 + 156 = 180.
                double clockX = (INFO_AREA_WIDTH - textWidth) / 2 + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
                var clockLayout = new Rectangle(
                    clockX,
                    1,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, clockLayout);
            }
        }

        void UpdateDateViewLayout(double width)
        {
            // A negative width means no layout yet. mLastDate is left unchanged in that case, so
            // the next call with a real width still places the date.
            if (width >= 0 && mLastDate != DateView.Text)
            {
                double xBase = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
                double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                // Centres within half of the passed width, not the 148 column. For example, width
                // 312 and text 80 give (156 - 80) / 2 = 38, plus xBase.
                double dateX = (width / 2 - textWidth) / 2 + xBase;
                var dateLayout = new Rectangle(dateX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DateView, dateLayout);
                mLastDate = DateView.Text;
            }
        }

        /// <summary>
        /// Date and clock text are updated before the layout helpers because those helpers measure
        /// and compare the new text.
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
