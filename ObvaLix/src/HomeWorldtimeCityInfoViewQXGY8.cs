/*
 * Draws one time-zone column with a caption, a city name, an optional disclosure arrow, a date and
 * a digital clock, all placed absolutely inside an area 148 units wide. The home-time variant is
 * shifted right by 156 units (148 plus an 8-unit gap) and has no arrow, while the world-time
 * variant sits at x 0 and adds the arrow. SetCity and Update load new text and time, then run the
 * layout helpers again. Those helpers measure text through the platform dependency service and
 * skip work when the clock width or the date text has not changed. SetIsConnected dims the column
 * and hides the arrow while disconnected.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeWorldtimeCityInfoViewQXGY8 : AbsoluteLayout, IDordarioClockView
    {
        private CardNavigationControl mCardNavigation;
        public CardNavigationControl CardNavigation { set { mCardNavigation = value; } }

        /// <summary>
        /// Sets only the background box's height; the other children are anchored to the bottom
        /// with margins instead of being sized from this value.
        /// </summary>
        public static readonly double HEIGHT = 165;
        /// <summary>
        /// The width every child is centered in, and the base of the 156-unit offset used by the
        /// home-time variant.
        /// </summary>
        public static readonly double INFO_AREA_WIDTH = 148;
        public static readonly Color HT_CITY_NAME_COLOR = Color.FromRgb(26, 26, 26);
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromRgb(237, 42, 29);

        private static readonly double CAPTION_TEXT_SIZE = 14;
        private static readonly double CITY_NAME_TEXT_SIZE = 18;
        private static readonly double DATE_TEXT_SIZE = 15;
        private static readonly double CLOCK_TEXT_SIZE = 40;

        /// <summary>
        /// Fixed in the constructor; it picks the caption text, the colors, the x offset and
        /// whether the disclosure arrow exists at all.
        /// </summary>
        private readonly bool mIsHometime;

        /// <summary>
        /// The date text last positioned by UpdateDateViewLayout, kept so the date is not measured
        /// again while its text is unchanged.
        /// </summary>
        private string mLastDate = "";
        /// <summary>
        /// The clock width last used for positioning. It starts at -1, so the first
        /// UpdateDigitalClockLayout call finds a mismatch unless the clock itself reports -1.
        /// </summary>
        internal int mDigitalClockViewWidth = -1;

        internal DordarioLabel Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }
        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockViewQXGY8 ClockView { get; private set; }
        internal BoxView BackgroundView { get; private set; }

        public HomeWorldtimeCityInfoViewQXGY8(CardNavigationControl cardNavigation, bool isHometime)
        {
            this.mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;
            // A half-transparent white box behind the column; InputTransparent lets touches pass
            // through it.
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(255, 255, 255, 127),
                InputTransparent = true
            };

            Children.Add(BackgroundView);

            String captionString = isHometime ? ObvaLix.Resx.AppResources.home_time_big : ObvaLix.Resx.AppResources.world_time_big;

            Color captionTextColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;

            Caption = new DordarioLabel
            {
                Text = captionString,
                TextColor = captionTextColor,
                FontSize = CAPTION_TEXT_SIZE,
                DesignFont = DordarioLabel.ROBOTO_BOLD
            };

            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";

            Children.Add(Caption);

            Color cityNameTextColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameTextColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1,
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
            };

            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";

            Children.Add(CityNameLabel);

            // Only the world-time variant gets the arrow, so DisclosureIcon stays null for home
            // time and every later use checks for null.
            if (!this.mIsHometime)
            {
                DordarioImage casioImage = new DordarioImage();
                casioImage.AutomationId = "ATImage_Disclosure";
                casioImage.Source = "cmn_st_arrow";

                DisclosureIcon = casioImage;

                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView
            {
                TextColor = HT_CITY_NAME_COLOR,
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start
            };

            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";

            Children.Add(DateView);

            ClockView = new DordarioDigitalClockViewQXGY8
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false
            };

            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";

            Children.Add(ClockView);
        }

        /// <summary>
        /// Update runs before LayoutContents so that the caption, date and clock are measured with
        /// the new city's text and time. The date's visibility is applied afterwards and does not
        /// change those measurements.
        /// </summary>
        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
            Update(city.CityTimeInfo.DateTime);
            LayoutContents(this.Width);

            DateView.IsVisible = city.IsVisibleDate;
        }

        /// <summary>
        /// While disconnected, the background turns opaque white, the whole view drops to half
        /// opacity, and the arrow is hidden and disabled. The relayout then centers the caption
        /// alone, because LayoutContents reserves arrow space only while the arrow is visible.
        /// </summary>
        public void SetIsConnected(bool isConnected)
        {
            BackgroundView.BackgroundColor = isConnected ? Color.Transparent : Color.White;

            Opacity = isConnected ? 1 : 0.5;

            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            LayoutContents(Width);
        }

        public void LayoutContents(double width)
        {
            // Home time starts at x 156 and world time at x 0; UpdateDigitalClockLayout and
            // UpdateDateViewLayout repeat this rule.
            double baseX = this.mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0;

            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(baseX, 0, INFO_AREA_WIDTH, HEIGHT));

            {
                Rectangle frameTitle;
                Rectangle frameArrow;

                double width2 = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption) ;

                if (DisclosureIcon != null && DisclosureIcon.IsVisible)
                {
                    const double space = 10;

                    const double iconWidth = 10;
                    const double iconHeight = 8;

                    // The caption width, the 10-unit gap and 11 units for the arrow are centered
                    // as one block. For example, a caption 80 wide gives a total of 101, so x is
                    // baseX + 23.5, the caption frame is 81 wide, and the arrow sits at baseX +
                    // 114.5, 3 units below the caption's top.
                    double totalWidth = width2 + space + 11;
                    double x = baseX + (INFO_AREA_WIDTH - totalWidth) / 2;

                    frameTitle = new Rectangle(x, 20, width2 + 1, 14);
                    frameArrow = new Rectangle(frameTitle.Right + space, frameTitle.Y + 3, iconWidth, iconHeight);
                }
                else
                {
                    // Without a visible arrow the caption is centered alone, and the arrow, if it
                    // exists, gets a zero frame.
                    frameTitle = new Rectangle(baseX + (INFO_AREA_WIDTH - width2) / 2, 20, width2 + 1, 14);
                    frameArrow = Rectangle.Zero;
                }

                AbsoluteLayout.SetLayoutBounds(Caption, frameTitle);

                if (DisclosureIcon != null)
                {
                    AbsoluteLayout.SetLayoutBounds(DisclosureIcon, frameArrow);
                }
            }

            double descent;

            // With YProportional and a Y of 1, the label is pinned to the bottom of the layout.
            // The bottom margin of 108 minus the font descent then lifts it, so the text baseline
            // lands about 108 units above the bottom whatever the font's descent is.
            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            CityNameLabel.Margin = new Thickness(0, 0, 0, 108 - descent);
            Rectangle cityNameFrame = new Rectangle(baseX, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityNameFrame);

            // The date uses the same bottom anchoring, with its baseline about 72 units above the
            // bottom.
            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            DateView.Margin = new Thickness(0, 0, 0, 72 - descent);
            UpdateDateViewLayout(width);

            // The clock is anchored to the bottom as well, 20 units up; its x position is set
            // separately by UpdateDigitalClockLayout.
            ClockView.Margin = new Thickness(0, 0, 0, 20);
            UpdateDigitalClockLayout();
        }

        private void UpdateDigitalClockLayout()
        {
            // Bounds are rewritten only when the clock's reported width changes. For example, a
            // home-time clock 120 wide gets x = (148 - 120) / 2 + 156 = 170.
            int clockViewWidth = ClockView.GetWidth();
            if (mDigitalClockViewWidth != clockViewWidth)
            {
                mDigitalClockViewWidth = clockViewWidth;
                double viewX = (INFO_AREA_WIDTH - clockViewWidth) / 2 + (this.mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0);
                Rectangle frame = new Rectangle(viewX, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, frame);
            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Width is negative before the view has been laid out, so positioning waits for a real
            // width. A date text that has not changed needs no new position.
            if (width < 0 || mLastDate == DateView.Text)
            {
                return;
            }

            double baseX = this.mIsHometime ? INFO_AREA_WIDTH + 8.0 : 0;

            {
                double width1 = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                // Centers the date within half of the given width rather than within
                // INFO_AREA_WIDTH. For example, a width of 312 and text 100 wide give x = (156 -
                // 100) / 2 + baseX = 28 + baseX.
                double n = (width / 2 - width1) / 2 + baseX;

                Rectangle dateFrame = new Rectangle(n, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);

                AbsoluteLayout.SetLayoutBounds(DateView, dateFrame);
            }
            // The text is recorded only after a layout actually happens, so a call skipped for
            // negative width is retried on the next call.
            mLastDate = DateView.Text;
        }

        public void Update(DateTime aDateTime)
        {
            // Both subviews receive the new time before the layout helpers measure them, so the
            // positions follow the new date text and clock width.
            DateView.Update(aDateTime);
            ClockView.Update(aDateTime);
            UpdateDigitalClockLayout();
            UpdateDateViewLayout(Width);
        }
    }
}
