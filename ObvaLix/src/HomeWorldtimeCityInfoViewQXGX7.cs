/*
 * Renders one city panel of the home/world time card: a caption and a city name, plus either a
 * disclosure arrow for world time or a date and a digital clock for home time, chosen once by the
 * constructor flag. Children sit in an AbsoluteLayout whose bounds come from text widths and font
 * descents measured through the IDependencyUtils dependency service. SetCity and SetIsConnected
 * change the content and then rerun LayoutContents, which dispatches to the world or home layout.
 * Update feeds new times only to the home variant and moves its date and clock only when their
 * text changed.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeWorldtimeCityInfoViewQXGX7 : AbsoluteLayout, IDordarioClockView
    {
        public CardNavigationControl CardNavigation
        {
            set { cof = value; }
        }

        /// <summary>
        /// Shared with the card, which uses them to size and stack both panels, so changing them
        /// also moves the card layout.
        /// </summary>
        public static readonly double WT_HEIGHT = 120f;
        public static readonly double HT_HEIGHT = 150f;
        public static readonly double INFO_AREA_WIDTH = 145.0;
        public static readonly Color HT_CITY_NAME_COLOR = Color.White;
        public static readonly Color WT_CITY_NAME_COLOR = Color.FromHex("#E30B20");

        internal DordarioLabel Caption { get; private set; }
        internal DordarioLabel CityNameLabel { get; private set; }
        internal DordarioImage DisclosureIcon { get; private set; }

        internal DordarioDateView DateView { get; private set; }
        internal DordarioDigitalClockView ClockView { get; private set; }

        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Fixed at construction and decides which child views exist: DateView and ClockView are
        /// null in world mode, and DisclosureIcon is null in home mode.
        /// </summary>
        private readonly bool mIsHometime = false;

        /// <summary>
        /// Date text last laid out; the date is repositioned only when DateView.Text differs from
        /// it.
        /// </summary>
        private string mLastDate = "";
        
        /// <summary>
        /// Clock text length last laid out; -1 never matches a real length, so the first
        /// UpdateDigitalClockLayout call always places the clock.
        /// </summary>
        internal int mDigitalClockTextLength = -1;

        private static readonly double CAPTION_NAME_TEXT_SIZE = 13d;
        private static readonly double CITY_NAME_TEXT_SIZE = 18d;
        private static readonly double DATE_TEXT_SIZE = 15d;
        private static readonly double CLOCK_TEXT_SIZE = 42d;

        private CardNavigationControl cof;

        public HomeWorldtimeCityInfoViewQXGX7(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;

            BackgroundColor = Color.Transparent;

            // Background
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.Transparent,
                InputTransparent = true
            };
            Children.Add(BackgroundView);

            //Caption
            var captionColor = isHometime ? HomeWorldtimeCityInfoViewQXGX7.HT_CITY_NAME_COLOR : HomeWorldtimeCityInfoViewQXGX7.WT_CITY_NAME_COLOR;
            Caption = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = CAPTION_NAME_TEXT_SIZE,
                TextColor = captionColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            Caption.Text =  isHometime ? Resx.AppResources.home_time_big : Resx.AppResources.world_time_big;
            Caption.AutomationId = isHometime ? "ATLabel_HTCaption" : "ATLabel_WTCaption";
            Children.Add(Caption);

            // City Name label
            var cityNameColor = isHometime ? HomeWorldtimeCityInfoViewQXGX7.HT_CITY_NAME_COLOR : HomeWorldtimeCityInfoViewQXGX7.WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel
            {
                Text = string.Empty,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            //Disclosure icon
            if (!mIsHometime)
            {
                // DisclosureIcon
                DisclosureIcon = new DordarioImage
                {
                    AutomationId = "ATImage_Disclosure",
                    Source = "qx_gx7_red_arrow"
                };
                Children.Add(DisclosureIcon);
            }
            else
            {
                DateView = new DordarioDateView
                {
                    AutomationId = "ATLabel_HTDate",
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    FontSize = DATE_TEXT_SIZE,
                    VerticalTextAlignment = TextAlignment.Start
                };
                Children.Add(DateView);

                ClockView = new DordarioDigitalClockView
                {
                    AutomationId = "ATLabel_HTClock",
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = CLOCK_TEXT_SIZE,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    IsSecondTimeVisible = false
                };
                Children.Add(ClockView);
            }
        }

        /// <summary>
        /// Expects a non-null city. Update runs before LayoutContents so the home layout measures
        /// the new date and clock text; Width is -1 until the view is sized, which holds back the
        /// date layout.
        /// </summary>
        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;

            Update(city.CityTimeInfo.DateTime);

            LayoutContents(Width);
            if (mIsHometime)
            {
                // Date visibility comes from the city, so the home panel can show a time without a
                // date.
                DateView.IsVisible = city.IsVisibleDate;
            }
        }

        public void SetIsConnected(bool isConnected)
        {
            // Background
            BackgroundView.BackgroundColor = Color.Transparent;

            // Unconnected panels are dimmed to half; the card's fade animations later set this
            // same Opacity directly.
            this.Opacity = isConnected ? 1 : 0.5;
            if (DisclosureIcon != null)
            {
                DisclosureIcon.IsVisible = isConnected;
                DisclosureIcon.IsEnabled = isConnected;
            }

            // A relayout is needed because WTLayoutContents centres the caption and arrow together
            // only while the arrow is visible.
            LayoutContents(Width);
        }


        public void LayoutContents(double width)
        {
            if (mIsHometime)
            {
                HTLayoutContents(width);
            }
            else
            {
                WTLayoutContents(width);
            }
        }

        /// <summary>
        /// Centres the caption at a fixed height in the 145 by 120 panel, with the arrow after it
        /// when visible. Example: a 70-wide caption with the arrow gives a total of 70 + 8 + 10 =
        /// 88, x = (145 - 88) / 2 = 28.5, y = (120 - 38) / 2 = 41, and the arrow at x 108.5, y 38.
        /// </summary>
        private void WTLayoutContents(double width)
        {
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, INFO_AREA_WIDTH, WT_HEIGHT));

            var capRect = new Rectangle();
            var arrowRect = new Rectangle();

            // Display with icon
            if ((DisclosureIcon != null) && (DisclosureIcon).IsVisible)
            {
                double captionLen = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                double arrowWidth = 8f;
                double gap = 10f;
                double totalLen = captionLen + arrowWidth + gap;
                double captionOffX = (INFO_AREA_WIDTH - totalLen)/2.0;
                double bgH = WT_HEIGHT;
                //Caption
                double captionH = 38;
                double captionOffY = (bgH - captionH)/2;

                capRect = new Rectangle(captionOffX, captionOffY, captionLen, 13);
                //Icon
                arrowRect = new Rectangle(captionOffX + captionLen + gap, captionOffY - 3, arrowWidth, 14);
            }
            // Display w/o icon
            else
            {
                // Without the arrow only the caption width is centred; a 70-wide caption gives x
                // 37.5.
                double captionLen = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                double captionOffX = (INFO_AREA_WIDTH - captionLen)/2.0;
                double bgH = WT_HEIGHT;
                //Caption
                double captionH = 38;
                double captionOffY = (bgH - captionH)/2;

                capRect = new Rectangle(captionOffX, captionOffY, captionLen, 13);
            }

            AbsoluteLayout.SetLayoutBounds(Caption, capRect);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, arrowRect);
            }

            // City name label
            double descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);
            // The city name starts 25 below the caption top, less the caption font's descent; with
            // caption y 41 and descent 4 that is 62.
            double nameOffY = capRect.Y + 11 + 14 - descent;

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            // Height is the 18 text size plus the name font's descent, leaving room below the
            // baseline.
            Rectangle cityRect = new Rectangle(0, nameOffY, INFO_AREA_WIDTH, 18 + descent);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityRect);
        }

        /// <summary>
        /// Uses fixed offsets instead of vertical centring: caption at y 21, city name at 46 minus
        /// the caption descent, then the date and clock placed by their own helpers.
        /// </summary>
        private void HTLayoutContents(double width)
        {
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, INFO_AREA_WIDTH, HT_HEIGHT));

            var capRect = new Rectangle();
            var arrowRect = new Rectangle();

            double captionLen = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
            double captionOffX = (INFO_AREA_WIDTH - captionLen) / 2.0;
            double captionOffY = 21;
            capRect = new Rectangle(captionOffX, captionOffY, captionLen, 13);

            Rectangle nodisplayRect = new Rectangle(0, 0, 0, 0);
            arrowRect = nodisplayRect;

            AbsoluteLayout.SetLayoutBounds(Caption, capRect);
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, arrowRect);
            }

            // City name
            double descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);
            double nameOffY = 46 - descent;

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            Rectangle cityRect = new Rectangle(0, nameOffY, INFO_AREA_WIDTH, 18 + descent);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, cityRect);

            // The date is centred on the width passed in, while the clock is centred on
            // INFO_AREA_WIDTH.
            UpdateDateViewLayout(width);
            UpdateDigitalClockLayout();
        }

        /// <summary>
        /// Re-measures only when the clock text length changes, for example from 4 characters to 5,
        /// so same-length ticks keep the previous bounds.
        /// </summary>
        private void UpdateDigitalClockLayout()
        {
            var hhmmss = ClockView.Text;
            if (mDigitalClockTextLength != hhmmss.Length)
            {
                mDigitalClockTextLength = hhmmss.Length;
                var width = DependencyService.Get<IDependencyUtils>()
                                             .GetMeasureText(ClockView.Text, ClockView.DesignFont, ClockView.FontSize) + 2f;
                var offX = (INFO_AREA_WIDTH - width) / 2f;
                // The clock top is 150 - 21 - 30 = 99, or 96 on iOS; its width is the measured
                // text plus 2, centred in the 145-wide panel.
                var offY = HT_HEIGHT - 21 - 30;
                offY = Device.RuntimePlatform == Device.iOS? offY - 3 : offY;
                var clockOffY = offY;
                Rectangle clockRect = new Rectangle(offX, clockOffY, width, 42);
                AbsoluteLayout.SetLayoutBounds(ClockView, clockRect);

            }
        }

        private void UpdateDateViewLayout(double width)
        {
            // Xamarin.Forms reports a width of -1 before the view is sized; skipping then leaves
            // mLastDate unchanged, so the next call with a real width still lays out the date.
            if(width >= 0)
            {
                if (mLastDate != DateView.Text)
                {
                    double widthDate = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView.Text,
                                                                                                DateView.DesignFont,
                                                                                                DateView.FontSize);
                    double offXDate = (width - widthDate)/2f;
                    // The date top is 150 - 21 - 30 - 14 - 13 = 72, putting the 15-high date above
                    // the clock at 99.
                    double offYDate = HT_HEIGHT - 21 - 30 - 14 - 13;
                    Rectangle dateRect = new Rectangle(offXDate, offYDate, widthDate, 15);
                    AbsoluteLayout.SetLayoutBounds(DateView, dateRect);
                    mLastDate = DateView.Text;
                }
            }
        }

        /// <summary>
        /// Only the home panel reacts to new times. Both helpers run after the update so that a
        /// change in text moves the date or clock.
        /// </summary>
        public void Update(DateTime aDateTime)
        {
            if (mIsHometime)
            {
                DateView.Update(aDateTime);
                ClockView.Update(aDateTime);

                UpdateDigitalClockLayout();
                UpdateDateViewLayout(this.Width);
            }
        }
    }
}
