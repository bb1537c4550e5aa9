/*
 * Shows a city's daylight saving time (DST) caption, a line with the DST period or status, and a
 * DST setting button, all placed in an absolute layout. The owner assigns City and then calls
 * Update with the current time. Update redraws only at second zero, when more than a minute has
 * passed since the last redraw, or when the city's DST setting changes. Assigning City or
 * IsVisible resets the last-redraw time, so the next Update always redraws. Button clicks are
 * passed on through DSTButtonClicked.
 */
using System;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using SkiaSharp;
using Xamarin.Forms;

namespace ObvaLix
{
    class WorldTimeDstInfoView : ContentView, IDordarioClockView
    {
        /// <summary>
        /// Fixed culture, so the period dates are formatted the same way whatever the device locale
        /// is.
        /// </summary>
        private readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        private City mCity;
        private DordarioLabel mSummertimeRange;
        private WorldTimeDSTButton mSummertimeButton;

        /// <summary>
        /// Time of the last redraw. MinValue has zero ticks, so the next Update sees a very large
        /// gap and redraws.
        /// </summary>
        private DateTime mLastUpdateTime = DateTime.MinValue;

        /// <summary>
        /// DST setting seen at the last redraw. Update compares against it, so a setting change
        /// redraws at once instead of waiting for the minute.
        /// </summary>
        private CityConstants.DstSetting mLastDstSetting;

        private static readonly string FONT_NAME = DordarioLabel.HELVETICA_NEUE_REGULAR;
        private static readonly double TEXT_SIZE = 11.0;
        private static readonly double BOTTOM_MARGIN = 15.0;

        public City City
        {
            get { return mCity; }
            set
            {
                mCity = value;
                mLastUpdateTime = DateTime.MinValue;
            }
        }

        public event EventHandler DSTButtonClicked;

        public WorldTimeDstInfoView(double width, bool isChina)
        {
            InputTransparent = true;
            DordarioTheme theme = App.Model.AppTheme();
            var utils = DependencyService.Get<IDependencyUtils>();

            double descent = utils.GetFontMetricsDescent(FONT_NAME, TEXT_SIZE);

            DordarioLabel summertimeLabel = new DordarioLabel()
            {
                DesignFont = FONT_NAME,
                FontSize = TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_HOME_SUMMERTIME),
                Text = Resx.AppResources.summer_time_dst,
                AutomationId = "ATLabel_DstCaption"
            };
            AbsoluteLayout.SetLayoutBounds(summertimeLabel, new Rectangle(15, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mSummertimeRange = new DordarioLabel()
            {
                DesignFont = FONT_NAME,
                FontSize = TEXT_SIZE,
                TextColor = theme.GetTextColor(AppTheme.COLOR_WORLD_HOME_SUMMERTIME),
                Text = Resx.AppResources.dst_setting_rule_format,
                AutomationId = "ATLabel_DstRule"
            };
            // The range label sits one row below the caption. The row pitch is the font size minus
            // its descent plus the 15 margin; with a descent of 3 that is 11 - 3 + 15 = 23.
            AbsoluteLayout.SetLayoutBounds(mSummertimeRange, new Rectangle(15, TEXT_SIZE - descent + BOTTOM_MARGIN, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            mSummertimeButton = new WorldTimeDSTButton()
            {
                IsVisible = false,
                AutomationId = "ATButton_Dst"
            };
            mSummertimeButton.Clicked += MSummertimeButton_Clicked;
            // Right-aligned 75 x 28 button with a 15 margin; for a width of 375 its X is 375 - 15
            // - 75 = 285.
            AbsoluteLayout.SetLayoutBounds(mSummertimeButton, new Rectangle(width - 15.0 - 75.0, 0, 75.0, 28.0));

            AbsoluteLayout layout = new AbsoluteLayout()
            {
                Children = { summertimeLabel, mSummertimeRange, mSummertimeButton }
            };

            if (isChina)
            {
                summertimeLabel.TextColor = Color.Black;
                mSummertimeRange.TextColor = Color.Black;
            }

            Content = layout;

        }

        ~WorldTimeDstInfoView()
        {
            mSummertimeButton.Clicked -= MSummertimeButton_Clicked;
        }

        public static double GetViewHeight()
        {
            var utils = DependencyService.Get<IDependencyUtils>();
            double descent = utils.GetFontMetricsDescent(FONT_NAME, TEXT_SIZE);
            // Two rows of the same pitch the constructor uses to place the range label, so the
            // reported height matches the layout.
            return (TEXT_SIZE - descent + BOTTOM_MARGIN) * 2;
        }

        /// <summary>
        /// Used in place of the base setter when called through this type, and also resets the
        /// redraw time, so a view that is shown again refreshes on its next Update.
        /// </summary>
        public bool IsVisible
        {
            set
            {
                base.IsVisible = value;
                mLastUpdateTime = DateTime.MinValue;
            }
        }

        public void Update(DateTime aDateTime)
        {
            if (null == City)
            {
                return;
            }

            // Gap since the last redraw in milliseconds (10,000 ticks each). With the last redraw
            // at 10:00:00 and now 10:00:30 this gives 30000, and the second is 30, so nothing is
            // redrawn unless the setting changed.
            long lastDiff = (aDateTime.Ticks - mLastUpdateTime.Ticks) / 10000;

            if ((aDateTime.Second == 0) || Math.Abs(lastDiff) > 60000 || City.DstSetting != mLastDstSetting)
            {
                DstPeriod period = City.DstPeriod;

                if (period.Type == CityConstants.DstPeriodType.Off)
                {
                    mSummertimeRange.Text = Resx.AppResources.no_dst;
                    mSummertimeRange.Opacity = 0.5;
                }
                else if (period.Type == CityConstants.DstPeriodType.PERMANENT)
                {
                    mSummertimeRange.Text = Resx.AppResources.dst;
                    mSummertimeRange.Opacity = 0.5;
                }
                else
                {
                    var strFormat = Resx.AppResources.yyyy_mm_dd;
                    string strBeginDate = period.Begin.ToString(strFormat, CULTUREINFO_US);
                    string strEndDate = period.End.ToString(strFormat, CULTUREINFO_US);
                    var strSeparator = Resx.AppResources.utc_range_separator;
                    mSummertimeRange.Text = string.Format("{0} {2} {1}", strBeginDate, strEndDate, strSeparator);
                    // Full opacity only while the city has no manual setting; any manual setting
                    // dims the dates.
                    if (City.DstSetting == CityConstants.DstSetting.NoSetting)
                    {
                        mSummertimeRange.Opacity = 1.0;
                    }
                    else
                    {
                        mSummertimeRange.Opacity = 0.5;
                    }
                }

                // Button text is chosen per setting; a value outside these three keeps the
                // previous text.
                switch (City.DstSetting)
                {
                    case CityConstants.DstSetting.NoSetting:
                        mSummertimeButton.Text = Resx.AppResources.auto;
                        break;
                    case CityConstants.DstSetting.Disabled:
                        mSummertimeButton.Text = Resx.AppResources.on_a;
                        break;
                    case CityConstants.DstSetting.Enabled:
                        mSummertimeButton.Text = Resx.AppResources.off_a;
                        break;
                }
                var enabled = City.EnabledDstSetting;
                mSummertimeButton.IsVisible = enabled;
                mSummertimeButton.IsEnabled = enabled;
                // Records the time and setting that the throttle check above compares against.
                mLastUpdateTime = aDateTime;
                mLastDstSetting = City.DstSetting;
            }
        }

        private void MSummertimeButton_Clicked(object sender, EventArgs e)
        {
            var eh = DSTButtonClicked;
            eh?.Invoke(sender, e);
        }

        internal WorldTimeDSTButton SummertimeButton
        {
            get { return mSummertimeButton; }
        }
    }
}
