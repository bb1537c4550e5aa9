/*
 * Builds one city panel for a home or world time card as an absolute layout: a translucent
 * background, a caption image, the city name, a date, a digital clock, and, for world time only, a
 * disclosure arrow. Every child is placed relative to a horizontal offset of 156 (148 + 8) for
 * home time and 0 for world time. SetCity and Update push a new time into the date and clock views
 * and then re-centre them, and SetIsConnected dims the panel and hides the arrow. LayoutContents
 * positions every child and is rerun after any change to what is visible.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeWorldtimeCityInfoViewQXTF6 : AbsoluteLayout, IDordarioClockView
    {
        private CardNavigationControl frb;

        internal DordarioImage Caption { get; private set; }

        internal DordarioLabel CityNameLabel { get; private set; }

        internal DordarioImage DisclosureIcon { get; private set; }

        internal DordarioDateView DateView { get; private set; }

        internal DordarioDigitalClockView ClockView { get; private set; }

        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Date text the date view was last centred for. It starts empty so the first non-empty
        /// date is always measured, and it stays unchanged while the layout has no width yet, so
        /// the centring is retried.
        /// </summary>
        private string mLastDate = "";

        /// <summary>
        /// Length of the clock text at its last centring; -1 forces the first call to measure. The
        /// clock is re-measured only when the length changes, so a change such as 10:15 to 10:16
        /// keeps the same position.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        private readonly bool mIsHometime = false;

        public CardNavigationControl CardNavigation
        {
            set
            {
                frb = value;
            }
        }

        /// <summary>
        /// Panel height and info-area width; the background box is sized from them, and the caption
        /// and clock are centred within the 148 width.
        /// </summary>
        public static readonly double HEIGHT = 165;
        public static readonly double INFO_AREA_WIDTH = 148;
        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        static readonly double CITY_NAME_TEXT_SIZE = 18;
        static readonly double DATE_TEXT_SIZE = 15;
        static readonly double CLOCK_TEXT_SIZE = 42;

        public HomeWorldtimeCityInfoViewQXTF6(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

            // Background.
            BackgroundView = new BoxView()
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0x7f),
                InputTransparent = true,
            };

            // Added first so it sits beneath the other children; it is input-transparent so taps
            // are not caught by it.
            Children.Add(BackgroundView);

            var captionPath = (isHometime ? "cmn_label_hometime" : "cmn_label_worldtime");
            Caption = new DordarioImage
            {
                Source = captionPath,
            };

            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";

            Children.Add(Caption);

            var cityNameColor = (isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR);
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1,
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);
            // Only the world-time panel gets the arrow; for home time DisclosureIcon stays null,
            // which LayoutContents and SetIsConnected check before touching it.
            if (!mIsHometime)
            {
                var icon = new DordarioImage();
                icon.AutomationId = "ATImage_Disclosure";
                icon.Source = "cmn_button_red_arrow";
                DisclosureIcon = icon;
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
        /// Sets the name and pushes the city's time through Update, then lays out again at the
        /// current Width before applying the date's visibility.
        /// </summary>
        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
            Update(city.CityTimeInfo.DateTime);

            LayoutContents(Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        public void SetIsConnected(bool isConnected)
        {
            // Disconnected panels get a solid black background and half opacity; connected ones
            // become fully transparent, replacing the semi-transparent black set in the
            // constructor.
            BackgroundView.BackgroundColor = (isConnected ? Color.Transparent : Color.Black);
            Opacity = isConnected ? 1.0 : 0.5f;

            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            // Relayout is needed because hiding or showing the arrow switches the caption between
            // the arrow layout and the centred one.
            LayoutContents(Width);
        }

        public void LayoutContents(double width)
        {
            // Home time sits one info width plus an 8 gap to the right: 148 + 8 = 156.
            double offset = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;

            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(offset, 0, INFO_AREA_WIDTH, HEIGHT));

            Rectangle captionRect;
            Rectangle icRect;

            // With a visible arrow, caption and arrow are centred as one 111-wide group: left =
            // (148 - 111) / 2 = 18.5, the caption spans 18.5 to 110.5, and the arrow starts 10
            // further at 120.5, raised 1.5 against the caption.
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                var sumWidth = 111.0;
                var left = offset + ((INFO_AREA_WIDTH - sumWidth) / 2.0);

                captionRect = new Rectangle(left, 23, 92, 11);
                icRect = new Rectangle(captionRect.Right + 10, captionRect.Y - 1.5, 8, 14);
            }
            else
            {
                // Without an arrow the 92-wide caption alone is centred: (148 - 92) / 2 = 28, plus
                // the offset.
                captionRect = new Rectangle(offset + (INFO_AREA_WIDTH - 92) / 2.0, 23, 92, 11);
                icRect = Rectangle.Zero;
            }

            AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, icRect);
            }

            // A proportional Y of 1 pins each text view to the bottom of the layout; a bottom
            // margin minus the font's descent lifts it so its baseline, not its descender bottom,
            // sits at a fixed height: 105 for the city name, 75 for the date, 23 for the clock.
            var descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            CityNameLabel.Margin = new Thickness(0, 0, 0, 105 - descent);

            var rect = new Rectangle(offset, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, rect);

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, 75 - descent);

            // The date and clock helpers reposition only when their text changed, so calling
            // LayoutContents again with the same text keeps their x positions.
            UpdateDateViewLayout(width);

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(ClockView.DesignFont, ClockView.FontSize);
            ClockView.Margin = new Thickness(0, 0, 0, 23 - descent);

            UpdateDigitalClockLayout();
        }

        private void UpdateDigitalClockLayout()
        {
            var text = ClockView.Text;
            if (mDigitalClockTextLength != text.Length)
            {
                mDigitalClockTextLength = text.Length;

                // measure text.
                double sp = DependencyService.Get<IDependencyUtils>().GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize);

                double offset = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
                // Centres within the info area: text measuring 100 gives x = (148 - 100) / 2 = 24,
                // plus 156 for home time.
                double x = (INFO_AREA_WIDTH - sp) / 2.0 + offset;

                // center alignment.
                Rectangle rect = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, rect);
            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Skips while width is negative, as before the layout is first sized, and while the
            // text matches the last centred date.
            if (width >= 0 && mLastDate != DateView.Text)
            {
                double offset = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;

                // measure text.
                double sp = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                // Centres within half the passed width: width 312 with text 80 wide gives x = (156
                // - 80) / 2 = 38, plus the offset.
                double x = ((width / 2.0) - sp) / 2.0 + offset;

                // center alignment.
                Rectangle rect = new Rectangle(x, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DateView, rect);

                // Recorded only after positioning, so a call skipped for negative width is retried
                // later with the same text.
                mLastDate = DateView.Text;
            }
        }

        /// <summary>
        /// The time goes into both views first because the relayout helpers measure the texts these
        /// updates produce.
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
