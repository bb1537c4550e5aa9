/*
 * Shows one city's world-time panel in two layouts. The compact layout has the city name, a
 * digital clock, a UTC offset label and a DST icon; the selected layout adds the country name, the
 * date and a DST info panel below the clock. Setting ViewType changes the height request and
 * places the children again only when the type differs. The size check in LayoutChildren and the
 * offset and hour-digit checks in Update also lead to placement, through the shared mNeedsLayout
 * flag and LayoutViews. LayoutClockView runs after each placement to line up the seconds label
 * with the hours.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal class WorldtimeCityInfoView : ContentView, IDordarioClockView
    {
        public enum InfoViewType
        {
            Default,
            WTCitySelected
        };

        private InfoViewType mViewType = InfoViewType.Default;

        private City mCity;

        public InfoViewType ViewType
        {
            get { return mViewType; }
            set
            {
                // Placement is requested only when the type actually changes; assigning the
                // current type sets the flag false, and LayoutViews then does nothing.
                mNeedsLayout = (mViewType != value);
                mViewType = value;
                // mViewType is assigned first because ViewHeight reads it. Each type takes its own
                // height from GetViewHeight.
                switch (mViewType)
                {
                    case InfoViewType.Default:
                        HeightRequest = ViewHeight;
                        break;
                    case InfoViewType.WTCitySelected:
                        HeightRequest = ViewHeight;
                        break;
                    default:
                        break;
                }

                LayoutViews();
            }
        }

        public City City
        {
            get { return mCity; }
            set
            {
                mCity = value;
                UpdateCity();
                // The value must not be null, since both UpdateCity and this line dereference it.
                mTimezoneLabel.IsVisible = mCity.IsVisibleDate;
            }
        }

        public WorldTimeDstInfoView DstInfoView { get; private set; }
        private AbsoluteLayout mLayout;
        private DordarioLabel mCityCaption;
        private DordarioLabel mCountryCaption;
        private DordarioDateView mDateView;
        private DordarioDigitalClockView mClockView;
        private DordarioLabel mTimezoneLabel;
        private DordarioImage mDstIndicator;
        private DordarioImage mTopBorder;
        /// <summary>
        /// Shared request flag. ViewType and LayoutChildren set it, and LayoutViews clears it. It
        /// starts true so the first pass places everything.
        /// </summary>
        private bool mNeedsLayout = true;
        private static readonly double CITY_NAME_TEXT_MIN_SIZE = 20.0;
        private static readonly double TIMEZONE_LEFT_MARGIN = 15.0;
        private static readonly double TIMEZONE_RIGHT_MARGIN = 5.0;
        private static readonly double DST_INFO_TOP_MARGIN = 20.0;
        private double mOldWidth = -1.0;
        private double mOldHeight = -1.0;
        /// <summary>
        /// Hour digit count at the last layout or Update: 1 for hours 0-9, 2 for 10-23. A change
        /// forces placement.
        /// </summary>
        private int mOldHourDigits = 1;

        public WorldtimeCityInfoView(double width, bool isChina)
        {
            InputTransparent = true;
            DordarioTheme theme = App.Model.AppTheme();
            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_WORLD_INFO_BACKGROUND);

            string strImage = theme.GetImageString(AppTheme.IMAGE_WORLD_INFO_TOP_BAR);
            if (!string.IsNullOrEmpty(strImage))
            {
                mTopBorder = new DordarioImage()
                {
                    Source = strImage
                };
            }

            mCityCaption = new DordarioLabel()
            {
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CITY_VIEW),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME),
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                MinimumFontSize = CITY_NAME_TEXT_MIN_SIZE,
                MaxLines = 1,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                AutomationId = "ATLabel_City"
            };

            mCountryCaption = new DordarioLabel()
            {
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CITY_VIEW),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_COUNTRY_NAME),
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                MaxLines = 1,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                AutomationId = "ATLabel_Country"
            };

            mDateView = new DordarioDateView()
            {
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CITY_VIEW),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE),
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                AutomationId = "ATLabel_Date"
            };

            mClockView = new DordarioDigitalClockView()
            {
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CITY_VIEW_TIME),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK),
                IsSecondTimeVisible = true,
                SecondFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND),
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                AutomationId = "ATClock"
            };

            // Runs before the other labels exist; it only touches mClockView.
            LayoutClockView();

            mTimezoneLabel = new DordarioLabel()
            {
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CITY_VIEW_UTC),
                FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_TIMEZONE),
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                Text = "",
                AutomationId = "ATLabel_Timezone"
            };

            strImage = theme.GetImageString(AppTheme.IMAGE_DST);
            if (isChina)
            {
                mCityCaption.TextColor = Color.Black;
                mCountryCaption.TextColor = Color.Black;
                mDateView.TextColor = Color.Black;
                mClockView.TextColor = Color.Black;
                mTimezoneLabel.TextColor = Color.Black;
                strImage = "cmn_st_icon_dst";
            }
            mDstIndicator = new DordarioImage()
            {
                Aspect = Aspect.AspectFit,
                Source = strImage,
                AutomationId = "ATImage_Dst"
            };

            DstInfoView = new WorldTimeDstInfoView(width, isChina);

            mClockView.SetDstImage(mDstIndicator);

            mLayout = new AbsoluteLayout()
            {
                Children = { mCityCaption, mCountryCaption, mDateView, mClockView, mTimezoneLabel, mDstIndicator, DstInfoView }
            };

            // Inserted at index 0 so the bar is the first child, drawn beneath the others.
            if (null != mTopBorder)
            {
                mLayout.Children.Insert(0, mTopBorder);
            }
            Content = mLayout;
        }

        /// <summary>
        /// Adds up the same steps the matching Apply...Layout method uses for positions, so the
        /// content fits the requested height. Without a top bar image, the 4-high bar counts as 0
        /// and the 15 gap under it halves to 7.5. For example, compact with the bar, a city size of
        /// 24 and a clock size of 40 gives 4 + 15 + 24 + 20 + 40 + 15 = 118; without the bar it
        /// gives 106.5.
        /// </summary>
        public static double GetViewHeight(InfoViewType type)
        {
            DordarioTheme theme = App.Model.AppTheme();

            double cityFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME);

            double topLineMargin = 4.0;
            double bottomLineMargin = 15.0;
            if (string.IsNullOrEmpty(theme.GetImageString(AppTheme.IMAGE_WORLD_INFO_TOP_BAR)))
            {
                topLineMargin = 0;
                bottomLineMargin /= 2.0;
            }
            if (type == InfoViewType.Default)
            {
                double clockFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK);

                return topLineMargin + bottomLineMargin + cityFontSize + 20.0 + clockFontSize + 15.0;
            }
            else
            {
                double countryFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_COUNTRY_NAME);
                double dateFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE);
                double clockFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK);

                // The selected sum ends where ApplyWTCitySelectedLayout places the DST panel, so
                // the panel receives exactly WorldTimeDstInfoView.GetViewHeight().
                double infoView = WorldTimeDstInfoView.GetViewHeight();
                return topLineMargin + bottomLineMargin + cityFontSize +
                    10.0 + countryFontSize + 20.0 + dateFontSize + 10.0 +
                    clockFontSize + 20.0 + infoView;
            }
        }

        public double ViewHeight
        {
            get { return GetViewHeight(ViewType); }
        }

        private void UpdateCity()
        {
            mCityCaption.Text = City.CityName;
            mCountryCaption.Text = City.CountryName;
            DstInfoView.City = City;
            // Draws at once using the city's own current time.
            Update(City.CityTimeInfo.DateTime);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);
            // The OR keeps a request already pending from ViewType or Update; a size change adds
            // one.
            mNeedsLayout |= !DordarioViewUtils.IsSameSize(mOldWidth, mOldHeight, width, height);
            LayoutViews();
            mOldWidth = width;
            mOldHeight = height;

            // Records the digit count this pass laid out for, so the next Update does not place
            // again for the same width. This reads City, so City must be set before the first
            // layout pass.
            mOldHourDigits = City.CityTimeInfo.DateTime.Hour < 10 ? 1 : 2;
        }

        public void LayoutViews(bool forceLayout = false)
        {
            // forceLayout skips the flag; Update uses it when the offset text or the hour width
            // changes.
            if (mNeedsLayout || forceLayout)
            {
                mNeedsLayout = false;
                switch (ViewType)
                {
                    case InfoViewType.Default:
                        ApplyDefaultLayout();
                        break;
                    case InfoViewType.WTCitySelected:
                        ApplyWTCitySelectedLayout();
                        break;
                    default:
                        break;
                }

            }
        }

        private void ApplyDefaultLayout()
        {
            // Compact mode hides the extra children. Through the DstInfoView type, this also
            // resets that panel's redraw time.
            mCountryCaption.IsVisible = false;
            mDateView.IsVisible = false;
            DstInfoView.IsVisible = false;

            DordarioTheme theme = App.Model.AppTheme();
            mClockView.FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK);
            mClockView.SecondFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND);
            var topBarFrame = Rectangle.Zero;
            // Gap above the city name: 7.5 without the bar, or 15 under the 4-high bar, matching
            // GetViewHeight.
            var topBarMargin = 7.5;
            if (null != mTopBorder)
            {
                topBarFrame = new Rectangle(15, 0, 40.0, 4.0);
                AbsoluteLayout.SetLayoutBounds(mTopBorder, topBarFrame);
                topBarMargin = 15.0;
            }
            // Width minus 30 keeps a 15 margin on each side.
            var cityCaptionFrame = new Rectangle(15.0, topBarFrame.Bottom + topBarMargin,
                Width - 30.0, AbsoluteLayout.AutoSize);

            AbsoluteLayout.SetLayoutBounds(mCityCaption, cityCaptionFrame);

            double clockMaxWidth = mClockView.GetMaxWidth();
            // The clock frame takes its width from GetMaxWidth rather than a measured size, so the
            // offset label goes at clock X plus that width plus 15.
            var clockFrame = new Rectangle(cityCaptionFrame.X,
                cityCaptionFrame.Y + mCityCaption.FontSize + 20.0,
                clockMaxWidth, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mClockView, clockFrame);

            double textWidth = mTimezoneLabel.GetMesureText(mTimezoneLabel.Text);
            var clockDescent = mClockView.GetFontMetricDescent();
            var timezoneDescent = mTimezoneLabel.GetFontMetricDescent();
            var timezoneFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_TIMEZONE);
            var indicatorSize = 12;
            // Lines up the offset text with the clock. From the clock's current bottom edge it
            // subtracts the clock descent to reach the baseline, rises by the 12-high indicator
            // and adds back the offset label's descent. For a bottom of 100, a clock descent of 8
            // and a label descent of 3 this gives 100 - 8 - 12 + 3 = 83.
            var hourLabelBottom = mClockView.Bounds.Bottom - clockDescent - indicatorSize + timezoneDescent;

            var timezoneFrame = new Rectangle(
                clockFrame.Right + TIMEZONE_LEFT_MARGIN,
                hourLabelBottom,
                textWidth, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mTimezoneLabel, timezoneFrame);

            // Centers the 12-high icon on text of the offset font size: with size 10, 83 - (12 -
            // 10) / 2 = 82. The icon goes 5 to the right of the label.
            var dstTextTop = hourLabelBottom - (indicatorSize - timezoneFontSize) / 2.0;
            var dstFrame = new Rectangle(
                timezoneFrame.Right + TIMEZONE_RIGHT_MARGIN,
                dstTextTop,
                28, indicatorSize);
            AbsoluteLayout.SetLayoutBounds(mDstIndicator, dstFrame);

            // The clock font sizes were just changed, so the seconds offset is computed again.
            LayoutClockView();
        }

        private void ApplyWTCitySelectedLayout()
        {
            mCountryCaption.IsVisible = true;
            mDateView.IsVisible = true;
            DstInfoView.IsVisible = true;

            DordarioTheme theme = App.Model.AppTheme();
            // Selected-mode clock sizes; GetViewHeight and the DST panel top below use the same
            // size key.
            mClockView.FontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK);
            mClockView.SecondFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND);
            var topBarFrame = Rectangle.Zero;
            var topBarMargin = 7.5;
            if (null != mTopBorder)
            {
                topBarFrame = new Rectangle(15, 0, 40.0, 4.0);
                AbsoluteLayout.SetLayoutBounds(mTopBorder, topBarFrame);
                topBarMargin = 15.0;
            }
            var cityCaptionFrame = new Rectangle(15.0, topBarFrame.Bottom + topBarMargin,
                Width - 30.0, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mCityCaption, cityCaptionFrame);

            // Each row's Y is the previous row's Y plus that row's theme font size plus a fixed
            // gap of 10, 20 and then 10. GetViewHeight sums the same gaps.
            var countryCaptionFrame = new Rectangle(
                cityCaptionFrame.Left,
                cityCaptionFrame.Y + theme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME) + 10.0,
                AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mCountryCaption, countryCaptionFrame);

            var dateFrame = new Rectangle(
                countryCaptionFrame.Left,
                countryCaptionFrame.Y + theme.GetSize(AppTheme.SIZE_WORLD_INFO_COUNTRY_NAME) + 20.0,
                AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mDateView, dateFrame);

            double clockTop = dateFrame.Y + theme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE) + 10.0;


            double clockMaxWidth = mClockView.GetMaxWidth();
            var clockFrame = new Rectangle(dateFrame.X, clockTop,
                clockMaxWidth, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mClockView, clockFrame);

            double textWidth = mTimezoneLabel.GetMesureText(mTimezoneLabel.Text);
            var clockDescent = mClockView.GetFontMetricDescent();
            var timezoneDescent = mTimezoneLabel.GetFontMetricDescent();
            var timezoneFontSize = theme.GetSize(AppTheme.SIZE_WORLD_INFO_TIMEZONE);
            var indicatorSize = 12;
            // Same baseline alignment as in the compact layout.
            var hourLabelBottom = mClockView.Bounds.Bottom - clockDescent - indicatorSize + timezoneDescent;

            var timezoneFrame = new Rectangle(
                clockFrame.Right + TIMEZONE_LEFT_MARGIN,
                hourLabelBottom,
                textWidth, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutBounds(mTimezoneLabel, timezoneFrame);

            var dstTextTop = hourLabelBottom - (indicatorSize - timezoneFontSize) / 2.0;
            var dstFrame = new Rectangle(
                timezoneFrame.Right + TIMEZONE_RIGHT_MARGIN,
                dstTextTop,
                28, indicatorSize);
            AbsoluteLayout.SetLayoutBounds(mDstIndicator, dstFrame);

            // The panel spans the full width, from 20 below the clock row down to the bottom of
            // ViewHeight.
            double dstInfoTop = clockTop + theme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK) + DST_INFO_TOP_MARGIN;
            var dstInfoFrame = new Rectangle(0,
                dstInfoTop,
                Width, ViewHeight - dstInfoTop);
            AbsoluteLayout.SetLayoutBounds(DstInfoView, dstInfoFrame);

            LayoutClockView();
        }

        public void Update(System.DateTime aDateTime)
        {
            // City is read without a null check, so City must be set before the first Update.
            CityTimeInfo cityTimeInfo = City.CityTimeInfo;

            mDateView.Update(aDateTime);
            mClockView.IsEnableSummerTime = cityTimeInfo.Dst;
            mClockView.Update(aDateTime);
            DstInfoView.Update(aDateTime);

            bool doRelayout = false;

            // The hour gets wider when it moves from one digit to two, for example 9:59 to 10:00,
            // so the row is placed again.
            int digits = (cityTimeInfo.DateTime.Hour < 10) ? 1 : 2;
            if (mOldHourDigits != digits)
            {
                doRelayout = true;
            }
            mOldHourDigits = digits;

            string strTimezone = ""; // GMT
            string prefix = Resx.AppResources.utc;

            // TimeZone is treated as minutes. Whole hours use the short three-section format: 540
            // gives "+9", -300 gives "-5", and 0 gives "+0".
            var remainder = Math.Abs(cityTimeInfo.TimeZone % 60);

            if (remainder == 0)
            {
                strTimezone = prefix + (cityTimeInfo.TimeZone / 60).ToString("+##;-##;+0");
            }
            else
            {
                // Hours are truncated toward zero, so the branch writes the sign rather than the
                // number. For example, -570 gives hours -9 and remainder 30, printed "-9:30"; -30
                // gives hours 0, printed "-0:30"; 330 gives "+5:30".
                var hours = (int)(cityTimeInfo.TimeZone / 60);
                if (cityTimeInfo.TimeZone >= 0)
                {
                    strTimezone = prefix + String.Format("+{0:#0}:{1:00}", hours, remainder);
                }
                else
                {
                    strTimezone = prefix + String.Format("-{0:#0}:{1:00}", -hours, remainder);
                }
            }
            // Only a changed text leads to placement, since its measured width decides where the
            // DST icon goes.
            if (strTimezone != mTimezoneLabel.Text)
            {
                mTimezoneLabel.Text = strTimezone;
                doRelayout = true;
            }
            if (doRelayout)
            {
                LayoutViews(true);
            }
        }

        private void LayoutClockView()
        {
            var utils = DependencyService.Get<IDependencyUtils>();
            if (null != mClockView)
            {
                // update clock offset
                DordarioLabel hour = mClockView.HourView;
                DordarioLabel second = mClockView.SecondView;

                // With top alignment, the top margin below is the only vertical shift of the
                // seconds text.
                second.VerticalTextAlignment = TextAlignment.Start;

                double bottomHour =
                    utils.GetFontMetricsDescent(hour.FontFamily, hour.FontSize);
                double heightHour = utils.GetHeight2(hour);

                double bottomSecond =
                    utils.GetFontMetricsDescent(second.FontFamily, second.FontSize);
                double heightSecond = utils.GetHeight2(second);

                // Pushes the seconds down so that both baselines meet. For an hour height of 50
                // with descent 10 and a seconds height of 25 with descent 5, the margin is 25 - 5
                // = 20. The hour baseline is then 50 - 10 = 40, and the seconds baseline is 20 +
                // 25 - 5 = 40.
                second.Margin = new Thickness(0, heightHour - heightSecond -
                    (bottomHour - bottomSecond), 0, 0);

                // Applies the new margin right away.
                mClockView.ForceLayout();
            }
        }
    }
}
