/*
 * Builds one city panel for a home-time or world-time display: a caption, the city name, a date, a
 * digital clock and, for world time only, a disclosure arrow, all placed absolutely over a
 * half-transparent white box. Every element sits inside a 148-wide info column, which starts at 0
 * for world time and is shifted right by 156 (148 plus an 8 gap) for home time. SetCity and
 * SetIsConnected fill or restyle the panel and then call LayoutContents. Update refreshes the date
 * and clock and moves them only when the clock's width or the date's text has changed.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    class HomeWorldtimeCityInfoViewQXSA8
        : AbsoluteLayout, IDordarioClockView
    {
        private CardNavigationControl mCardNavigation;
        public CardNavigationControl CardNavigation
        {
            set { mCardNavigation = value; }
        }
        internal DordarioLabel Caption { get; private set; }

        internal DordarioLabel CityNameLabel { get; private set; }

        internal DordarioImage DisclosureIcon { get; private set; }

        internal DordarioDateView DateView { get; private set; }

        internal DordarioDigitalClockViewQXSA8 ClockView { get; private set; }

        internal BoxView BackgroundView { get; private set; }

        /// <summary>
        /// Date text at the last date placement; UpdateDateViewLayout skips repositioning while
        /// DateView.Text still equals it.
        /// </summary>
        private string mLastDate = "";
        private readonly bool mIsHometime;
        /// <summary>
        /// Clock width at the last clock placement; it starts at -1 so the first
        /// UpdateDigitalClockLayout call normally places the clock.
        /// </summary>
        internal int mDigitalClockViewWidth = -1;

        /// <summary>
        /// Height of the background box only; the text rows are positioned by bottom margins
        /// measured from the panel's bottom.
        /// </summary>
        public static readonly double HEIGHT = 165;

        public static readonly double INFO_AREA_WIDTH = 148;

        public static readonly Color HT_CITY_NAME_COLOR = Color.FromRgb(26, 26, 26);

        public static readonly Color WT_CITY_NAME_COLOR = Color.FromRgb(237, 42, 29);

        private static readonly double CAPTION_TEXT_SIZE = 14;

        private static readonly double CITY_NAME_TEXT_SIZE = 18;

        private static readonly double DATE_TEXT_SIZE = 15;

        private static readonly double CLOCK_TEXT_SIZE = 40;

        public HomeWorldtimeCityInfoViewQXSA8(CardNavigationControl cardNavigation, bool isHometime)
        {
            mIsHometime = isHometime;
            BackgroundColor = Color.Transparent;
            BackgroundView = new BoxView()
            {
                BackgroundColor = Color.FromRgba(255, 255, 255, 127),
                InputTransparent = true
            };
            Children.Add(BackgroundView);

            var text = isHometime ? AppResources.home_time_big : AppResources.world_time_big;
            var textColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            Caption = new DordarioLabel()
            {
                Text = text,
                TextColor = textColor,
                FontSize = CAPTION_TEXT_SIZE,
                DesignFont = DordarioLabel.ROBOTO_BOLD,
            };
            Caption.AutomationId = isHometime ? "ATImage_HT" : "ATImage_WT";
            Children.Add(Caption);

            var cityNameColor = isHometime ? HT_CITY_NAME_COLOR : WT_CITY_NAME_COLOR;
            CityNameLabel = new DordarioLabel()
            {
                Text = string.Empty,
                FontSize = CITY_NAME_TEXT_SIZE,
                TextColor = cityNameColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.Start,
                MaxLines = 1,
                DesignFont = DordarioLabel.ROBOTO_MEDIUM
            };
            CityNameLabel.AutomationId = isHometime ? "ATLabel_HTCity" : "ATLabel_WTCity";
            Children.Add(CityNameLabel);

            // Only the world-time panel gets the arrow, so DisclosureIcon stays null for home time
            // and each later use checks for null.
            if (!mIsHometime)
            {
                DisclosureIcon = new DordarioImage
                {
                    AutomationId = "ATImage_Disclosure",
                    Source = "cmn_st_arrow"
                };
                Children.Add(DisclosureIcon);
            }

            DateView = new DordarioDateView()
            {
                TextColor = HT_CITY_NAME_COLOR,
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                FontSize = DATE_TEXT_SIZE,
                VerticalTextAlignment = TextAlignment.Start
            };
            DateView.AutomationId = isHometime ? "ATLabel_HTDate" : "ATLabel_WTDate";
            Children.Add(DateView);

            ClockView = new DordarioDigitalClockViewQXSA8()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsSecondTimeVisible = false,
            };
            ClockView.AutomationId = isHometime ? "ATLabel_HTClock" : "ATLabel_WTClock";
            Children.Add(ClockView);
        }

        /// <summary>
        /// Update places the date and clock for the new time, and then LayoutContents re-places
        /// everything at the current Width. Date visibility is applied last and plays no part in
        /// those bounds.
        /// </summary>
        public void SetCity(City city)
        {
            CityNameLabel.Text = city.CityName;
            Update(city.CityTimeInfo.DateTime);
            LayoutContents(Width);
            DateView.IsVisible = city.IsVisibleDate;
        }

        /// <summary>
        /// A disconnected panel turns its box opaque white, drops to half opacity, and hides and
        /// disables the arrow. The relayout then centres the caption alone, because LayoutContents
        /// reserves room for the arrow only while it is visible.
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
            // Left edge of the info column: 156 for home time, 0 for world time. Both helper
            // methods below recompute the same offset.
            var animationOffset = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
            AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(animationOffset, 0, INFO_AREA_WIDTH, HEIGHT));

            Rectangle captionRect, disclosureRect;
            var measureCaption = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
            // Caption and arrow are centred as one group: caption width, a 10 gap and 11 for the
            // arrow. E.g. a world-time caption of 80 gives contents 101 and x = (148 - 101) / 2 =
            // 23.5, so the caption spans 23.5 to 104.5 and the 10x8 arrow sits at x 114.5, y 23.
            if (DisclosureIcon != null && DisclosureIcon.IsVisible)
            {
                var contentsWidth = measureCaption + 10 + 11;
                var offsetX = animationOffset + (INFO_AREA_WIDTH - contentsWidth) / 2;
                captionRect = new Rectangle(offsetX, 20, measureCaption + 1, 14);
                disclosureRect = new Rectangle(captionRect.Right + 10, captionRect.Y + 3, 10, 8);
            }
            else
            {
                // Without a visible arrow the caption is centred alone; e.g. a home-time caption
                // of 80 gives x = 156 + (148 - 80) / 2 = 190.
                captionRect = new Rectangle(animationOffset + (INFO_AREA_WIDTH - measureCaption) / 2, 20, measureCaption + 1, 14);
                disclosureRect = Rectangle.Zero;
            }
            AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
            // A hidden arrow still exists, so it gets an empty rectangle instead of keeping its
            // old bounds.
            if (DisclosureIcon != null)
            {
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);
            }

            // A Y of 1 with YProportional pins the label to the panel's bottom. The bottom margin
            // of 108 minus the font descent then lifts it, so the baseline sits about 108 above
            // the bottom whatever the font's descent.
            var descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(CityNameLabel.DesignFont, CityNameLabel.FontSize);
            CityNameLabel.Margin = new Thickness(0, 0, 0, 108 - descent);
            var rectCityName = new Rectangle(animationOffset, 1, INFO_AREA_WIDTH, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(CityNameLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(CityNameLabel, rectCityName);

            descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(DateView.DesignFont, DateView.FontSize);
            // Same scheme as the city name, which puts the date's baseline about 72 above the
            // bottom.
            DateView.Margin = new Thickness(0, 0, 0, 72 - descent);
            // The date moves only if its text changed since the last placement, so a new width
            // with the same text keeps the old x.
            UpdateDateViewLayout(width);

            // The clock is pinned to the bottom with a fixed margin of 20 and no descent
            // correction.
            ClockView.Margin = new Thickness(0, 0, 0, 20);
            UpdateDigitalClockLayout();
        }

        /// <summary>
        /// Re-centres the clock in the info column only when its reported width differs from the
        /// cached one. E.g. a width of 120 gives x = (148 - 120) / 2 = 14, or 170 for home time.
        /// </summary>
        private void UpdateDigitalClockLayout()
        {
            var clockWidth = ClockView.GetWidth();
            if (mDigitalClockViewWidth != clockWidth)
            {
                mDigitalClockViewWidth = clockWidth;
                var left = (INFO_AREA_WIDTH - clockWidth) / 2 + (mIsHometime ? INFO_AREA_WIDTH + 8 : 0);
                var rectDigitalClock = new Rectangle(left, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(ClockView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(ClockView, rectDigitalClock);
            }
        }

        /// <summary>
        /// Centres the date in the left half of the given width, not in the 148 column, and then
        /// adds the column offset. E.g. width 312 and text width 60 give x = (156 - 60) / 2 = 48. A
        /// negative width, as before the layout is sized, skips the work and leaves mLastDate
        /// unchanged, so a later call still places the date.
        /// </summary>
        private void UpdateDateViewLayout(double width)
        {
            if (width >= 0 && mLastDate != DateView.Text)
            {
                var animationOffset = mIsHometime ? INFO_AREA_WIDTH + 8 : 0;
                var measureWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(DateView);
                var left = (width / 2 - measureWidth) / 2 + animationOffset;
                var rectDate = new Rectangle(left, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(DateView, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DateView, rectDate);
                mLastDate = DateView.Text;
            }
        }

        /// <summary>
        /// Pushes the new time into the date and clock first, so the helpers measure the new text
        /// and width before deciding whether to move them.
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
