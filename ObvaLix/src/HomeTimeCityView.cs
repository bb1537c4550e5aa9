/*
 * Builds and refreshes a home-city time panel: an optional top bar image, the city name, date, a
 * digital clock with seconds, a UTC offset label, a DST indicator icon, a summer-time caption, the
 * DST period text and a DST setting button, all placed in an AbsoluteLayout at offsets derived
 * from theme font sizes. The constructor gives the children provisional bounds and takes its
 * height from GetViewHeight. ApplyLayout later recomputes positions from measured text widths and
 * font descents. Update is driven with a DateTime and reads the assigned City to fill the texts,
 * calling ApplyLayout only when the hour digit count or the offset text changes; it does nothing
 * until City is set.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeTimeCityView : ContentView, IDordarioClockView
    {
        /// <summary>
        /// Platform helper that supplies font descents, text widths and label heights; every
        /// baseline correction in this view comes from it.
        /// </summary>
        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();
        /// <summary>
        /// Fixed en-US culture, so the offset digits and the DST dates format the same whatever the
        /// device locale is.
        /// </summary>
        static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");
        City mCity = null;
        DordarioImage mBarImage = null;
        DordarioLabel mCityCaption;
        DordarioDateView mDateView;
        DordarioDigitalClockView mClockView;
        DordarioLabel mTimezoneLabel;
        DordarioImage mDstIndicator;
        DordarioLabel mSummertimeCaption;
        DordarioLabel mSummertimeRange;
        WorldTimeDSTButton mSummertimeButton;
        /// <summary>
        /// Hour digit count (1 or 2) from the previous Update. It starts at 0, so the first Update
        /// always sees a change and runs ApplyLayout.
        /// </summary>
        int mOldHourDigits = 0;

        /// <summary>
        /// Re-raised with the button as sender on every click of the summer-time button; this view
        /// does not change the DST setting itself.
        /// </summary>
        internal event EventHandler DSTButtonClicked;

        /// <summary>
        /// Write-only. The setter writes to mCityCaption and mSummertimeButton, so it relies on the
        /// constructor having created them. Setting null leaves the old caption and button
        /// visibility in place, but Update then returns early.
        /// </summary>
        internal City City
        {
            set
            {
                mCity = value;
                if (null != mCity)
                {
                    mCityCaption.Text = mCity.CityName;
                    // The button shows only for cities whose EnabledDstSetting is true.
                    mSummertimeButton.IsVisible = mCity.EnabledDstSetting;
                }
            }
        }

        /// <summary>
        /// aWidth becomes WidthRequest and fixes the x of the right-aligned button. isChina swaps
        /// the DST icon and overrides the text colors with black at the end.
        /// </summary>
        public HomeTimeCityView(double aWidth, bool isChina)
        {
            Log.Debug(string.Empty, "HomeTimeCityView.HomeTimeCityView({0})", aWidth);
            DordarioTheme casioTheme = App.Model.AppTheme();
            string fontAlpha = casioTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);

            BackgroundColor = casioTheme.GetBackgroundColor(AppTheme.COLOR_WORLD_INFO_BACKGROUND);

            string imgName = casioTheme.GetImageString(AppTheme.IMAGE_WORLD_INFO_TOP_BAR);
            // The bar exists only when the theme supplies an image name. GetViewHeight checks the
            // same name, and ApplyLayout checks mBarImage for null, so all three agree on whether
            // the bar is present.
            if (!string.IsNullOrEmpty(imgName))
            {
                mBarImage = new DordarioImage()
                {
                    Aspect = Aspect.Fill,
                    WidthRequest = 40.0,
                    HeightRequest = 4.0,
                    Source = imgName
                };

                Rectangle cityCaptionRect = new Rectangle(15.0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
                AbsoluteLayout.SetLayoutFlags(mBarImage, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mBarImage, cityCaptionRect);
            }

            double cityViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME);
            mCityCaption = new DordarioLabel()
            {
                AutomationId = "ATLabel_CityCaption",
                DesignFont = casioTheme.GetDesignFont(AppTheme.FONT_CITY_VIEW),
                FontSize = cityViewFontSize,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                MinimumFontSize = 20.0,
                MaxLines = 1,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End
            };
            // Provisional position only. ApplyLayout moves the caption to the bar bottom plus a
            // gap: 4 + 15 = 19 with a bar, or 0 + 7.5 without one.
            Rectangle cityCaptionRecte = new Rectangle(15.0, 16.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mCityCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mCityCaption, cityCaptionRecte);

            double dateViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE);
            mDateView = new DordarioDateView()
            {
                AutomationId = "ATDate_DateView",
                DesignFont = casioTheme.GetDesignFont(AppTheme.FONT_CITY_VIEW),
                FontSize = dateViewFontSize,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT)
            };
            // The date sits below the caption by the caption font size plus 42; for example, a
            // caption size of 20 gives y = 16 + 20 + 42 = 78.
            Rectangle dateViewRect = new Rectangle(15.0, 16.0 + cityViewFontSize + 42, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mDateView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDateView, dateViewRect);

            double clockFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK);
            mClockView = new DordarioDigitalClockView
            {
                AutomationId = "ATClock_ClockView",
                DesignFont = casioTheme.GetDesignFont(AppTheme.FONT_CITY_VIEW_TIME),
                FontSize = clockFontSize,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_AREA_TEXT),
                IsSecondTimeVisible = true,
                SecondFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND)
            };
            // Clock y is the date y plus the date font size plus 10, raised by 9.2. With caption
            // 20 and date 14, gap = 20 + 42 + 14 + 10 - 9.2 = 76.8, so clockViewY = 92.8.
            double gap = cityViewFontSize + 42.0 + dateViewFontSize + 10.0 - 9.2;
            double clockViewY = 16 + gap;
            Rectangle clockViewRect = new Rectangle(15.0, clockViewY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mClockView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mClockView, clockViewRect);

            double utcFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_TIMEZONE);
            mTimezoneLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Timezone",
                DesignFont = casioTheme.GetDesignFont(AppTheme.FONT_CITY_VIEW_UTC),
                FontSize = utcFontSize,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_HOME_TIMEZONE),
                Text = AppResources.utc + "+0"
            };
            // The UTC label and the DST icon share y = clockViewY + clockFontSize - utcFontSize,
            // which puts the bottom of the UTC text box level with the bottom of the clock font
            // box. The x values 192 and 242 hold only until ApplyLayout places both after the
            // clock's measured width.
            Rectangle timezoneRect = new Rectangle(192.0, clockViewY + clockFontSize - utcFontSize, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mTimezoneLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTimezoneLabel, timezoneRect);

            // With isChina a fixed image name is used instead of the theme's DST image.
            string iconImgName = (isChina) ? "cmn_st_icon_dst" : casioTheme.GetImageString(AppTheme.IMAGE_DST);
            mDstIndicator = new DordarioImage()
            {
                AutomationId = "ATImage_DSTIndicator",
                Aspect = Aspect.Fill,
                WidthRequest = 28,
                HeightRequest = 12,
                Source = iconImgName
            };
            Rectangle dstIndicatorRect = new Rectangle(242.0, clockViewY + clockFontSize - utcFontSize, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mDstIndicator, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDstIndicator, dstIndicatorRect);
            // The indicator is registered with the clock view and is also added below as a child
            // of this layout.
            mClockView.SetDstImage(mDstIndicator);

            double dstCaptionY = clockViewY + clockFontSize + 20;
            mSummertimeCaption = new DordarioLabel
            {
                AutomationId = "ATLable_SummertimeCaption",
                DesignFont = fontAlpha,
                FontSize = 11.0,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_HOME_SUMMERTIME),
                Text = AppResources.summer_time_dst,
            };
            Rectangle summertimeCaptionRect = new Rectangle(15.0, dstCaptionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeCaption, summertimeCaptionRect);

            mSummertimeRange = new DordarioLabel
            {
                AutomationId = "ATLabel_SummertimeRange",
                DesignFont = casioTheme.GetDesignFont(AppTheme.FONT_WORLD_HOME_SUMMERTIME),
                FontSize = 11.0,
                TextColor = casioTheme.GetTextColor(AppTheme.COLOR_WORLD_HOME_SUMMERTIME),
                Text = AppResources.no_dst,
            };
            // Descent of the 11-point caption font. Subtracting it from 11 gives roughly the
            // caption's height above the baseline, so the range label starts 15 below the caption
            // baseline rather than below its full box.
            double discentGap1 = mUtil.GetFontMetricsDescent(fontAlpha, 11.0);
            Rectangle summertimeRangeRect = new Rectangle(15.0, dstCaptionY + 11.0 - discentGap1 + 15.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeRange, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeRange, summertimeRangeRect);

            double discentGap2 = mUtil.GetFontMetricsDescent(mSummertimeRange.DesignFont, mSummertimeRange.FontSize);
            mSummertimeButton = new WorldTimeDSTButton()
            {
                AutomationId = "ATButton_Summertime"
            };
            mSummertimeButton.Clicked += SummertimeButton_Clicked;
            // The range text baseline is the range y + 11 - discentGap2. The button's y is set 28
            // above that baseline, so a 28-high button would end on the range baseline.
            double y = dstCaptionY + 11.0 - discentGap1 + 15.0 + 11.0 - discentGap2 - 28;
            // Right-aligned, leaving a 15 margin and 75 for the button width.
            Rectangle summertimeButtonRect = new Rectangle((aWidth - 15 - 75), y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeButton, summertimeButtonRect);

            var layout = new AbsoluteLayout();
            layout.Children.Add(mCityCaption);
            layout.Children.Add(mDateView);
            layout.Children.Add(mClockView);
            layout.Children.Add(mTimezoneLabel);
            layout.Children.Add(mDstIndicator);
            layout.Children.Add(mSummertimeCaption);
            layout.Children.Add(mSummertimeRange);
            layout.Children.Add(mSummertimeButton);
            if (null != mBarImage)
            {
                // Inserted at index 0 so the bar is the first child and is drawn before the other
                // views.
                layout.Children.Insert(0, mBarImage);
            }

            Content = layout;
            WidthRequest = aWidth;
            // GetViewHeight reads the fonts of mSummertimeCaption and mSummertimeRange, so it must
            // run after those labels are created.
            HeightRequest = GetViewHeight();

            // Runs after the theme colors are assigned, so black replaces them on these six views;
            // the DST icon and the button keep their own look.
            if (isChina)
            {
                mCityCaption.TextColor = Color.Black;
                mDateView.TextColor = Color.Black;
                mClockView.TextColor = Color.Black;
                mTimezoneLabel.TextColor = Color.Black;
                mSummertimeCaption.TextColor = Color.Black;
                mSummertimeRange.TextColor = Color.Black;
            }
        }

        /// <summary>
        /// The finalizer detaches the click handler that the constructor attached.
        /// </summary>
        ~HomeTimeCityView()
        {
            mSummertimeButton.Clicked -= SummertimeButton_Clicked;
        }

        /// <summary>
        /// Sums the vertical stack: bar height, top gap, caption size, 42, date size, 10, clock
        /// size, 20, the caption (11 minus descent), 15, the range (11 minus descent) and 15 of
        /// bottom padding. Without a bar, the height is 0 and the gap halves to 7.5, matching
        /// ApplyLayout. With a bar, sizes 20/14/40 and descents of 3 give
        /// 4+15+20+42+14+10+40+20+8+15+8+15 = 211.
        /// </summary>
        double GetViewHeight()
        {
            DordarioTheme casioTheme = App.Model.AppTheme();
            string fontAlpha = casioTheme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);

            double imageHeight = 4.0;
            double xGap = 15.0;
            string imgName = casioTheme.GetImageString(AppTheme.IMAGE_WORLD_INFO_TOP_BAR);
            if (string.IsNullOrEmpty(imgName))
            {
                imageHeight = 0;
                xGap /= 2;
            }

            double cityViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME);
            double dateViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE);
            double clockFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK);

            double captionDiscentGap = mUtil.GetFontMetricsDescent(mSummertimeCaption.DesignFont, mSummertimeCaption.FontSize);
            double rangeDiscentGap = mUtil.GetFontMetricsDescent(mSummertimeRange.DesignFont, mSummertimeRange.FontSize);
            double ret = imageHeight + xGap + cityViewFontSize + 42 + dateViewFontSize + 10 + clockFontSize + 20.0 + 11.0 - captionDiscentGap + 15.0 + 11.0 - rangeDiscentGap + 15.0;

            return ret;
        }

        /// <summary>
        /// Repositions every child from measured sizes. Update calls it when the hour digit count
        /// or the offset text changes. The Bounds values read here are each view's current laid-out
        /// bounds, not the rectangles assigned earlier in this call.
        /// </summary>
        internal void ApplyLayout()
        {
            DordarioTheme casioTheme = App.Model.AppTheme();

            Log.Debug(string.Empty, "HomeTimeCityView.ApplyLayout()");

            Rectangle barRect = Rectangle.Zero;
            double xGap = 7.5;
            if (null != mBarImage)
            {
                barRect = new Rectangle(15.0, 0, 40.0, 4.0);
                AbsoluteLayout.SetLayoutFlags(mBarImage, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mBarImage, barRect);
                xGap = 15.0;
            }

            // With a bar, 4 + 15 = 19; without one, 0 + 7.5 = 7.5.
            double captionY = barRect.Bottom + xGap;
            Rectangle cityCaptionRect = new Rectangle(15.0, captionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mCityCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mCityCaption, cityCaptionRect);

            double cityViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_CITY_NAME);
            double yGap = 42.0;

            double dateViewFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE);
            Rectangle dateViewRect = new Rectangle(15.0, captionY + cityViewFontSize + yGap, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mDateView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDateView, dateViewRect);

            double clockFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_DATE);
            double clockHeight = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK);
            DordarioLabel hourView = mClockView.HourView;
            double labelHeight = mUtil.GetHeight2(hourView, -1.0 );
            double descentGap = mUtil.GetFontMetricsDescent(hourView.DesignFont, hourView.FontSize);
            // Label height minus descent is the height of the hour digits above their baseline.
            double topGap = labelHeight - descentGap;
            // Raises the clock by clockHeight - topGap. For example, dateViewRect.Y 78,
            // clockFontSize 14, clockHeight 40, labelHeight 48 and descent 10 give topGap 38, so
            // clockY = 78 + 14 + 10 - 2 = 100.
            double clockY = dateViewRect.Y + clockFontSize + 10.0 - (clockHeight - topGap);

            // A fixed width measured from sample strings for the current hour digit count keeps
            // the clock box from resizing as the digits tick. A change in digit count reaches here
            // through mOldHourDigits in Update.
            double maxWidth = GetMaxWidth(mClockView);
            Rectangle clockViewRect = new Rectangle(15.0, clockY, maxWidth, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mClockView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mClockView, clockViewRect);

            double textWidth = mUtil.GetMeasureText(mTimezoneLabel);
            double clockDescentGap = GetFontMetricDescent(mClockView);
            double utcDescentGap = mUtil.GetFontMetricsDescent(mTimezoneLabel.DesignFont, mTimezoneLabel.FontSize);
            double utcFontSize = casioTheme.GetSize(AppTheme.SIZE_WORLD_INFO_TIMEZONE);
            double gap = 12.0;
            // The clock bottom minus its descent is the clock baseline. Adding the UTC descent and
            // subtracting 12 sets the label box so that its own baseline sits 12 above the clock
            // baseline.
            double timezoneY = mClockView.Bounds.Bottom - clockDescentGap + utcDescentGap - gap;
            Rectangle timezoneRect = new Rectangle(clockViewRect.Right + 15.0, timezoneY, textWidth, utcFontSize);
            AbsoluteLayout.SetLayoutFlags(mTimezoneLabel, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mTimezoneLabel, timezoneRect);

            // The 12-high icon is centred in the UTC font height and placed 5 to the right of the
            // label; with utcFontSize 16, dstY = timezoneY + 2.
            double dstY = timezoneY + (utcFontSize - gap) / 2;
            Rectangle dstRect = new Rectangle(timezoneRect.Right + 5, dstY, 28, gap);
            AbsoluteLayout.SetLayoutFlags(mDstIndicator, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDstIndicator, dstRect);

            // Done after the clock bounds are set, so the seconds baseline correction applies to
            // the new layout.
            LayoutClockView(mClockView);

            double dstCaptionY = clockY + clockHeight + 20;
            Rectangle summertimeCaptionRect = new Rectangle(15.0, dstCaptionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeCaption, summertimeCaptionRect);

            double discentGap1 = mUtil.GetFontMetricsDescent(mSummertimeCaption.DesignFont, mSummertimeCaption.FontSize);
            Rectangle summertimeRangeRect = new Rectangle(15.0, dstCaptionY + 11.0 - discentGap1 + 15.0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeRange, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeRange, summertimeRangeRect);

            double discentGap2 = mUtil.GetFontMetricsDescent(mSummertimeRange.DesignFont, mSummertimeRange.FontSize);
            double topGap2 = mSummertimeRange.Bounds.Bottom - discentGap2;
            double buttonTopGap = topGap2 - 28;
            // Uses the WidthRequest set in the constructor, so the button stays 90 from the right
            // edge.
            Rectangle summertimeButtonRect = new Rectangle(WidthRequest - 15 - 75, buttonTopGap, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSummertimeButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSummertimeButton, summertimeButtonRect);

            // Applies the new bounds right away instead of waiting for the next layout pass.
            UpdateChildrenLayout();
        }


        /// <summary>
        /// Returns without work when no city is set or the view is hidden. aDateTime goes to the
        /// date and clock views, while the hour digit count comes from the city's own CityTimeInfo.
        /// </summary>
        public void Update(DateTime aDateTime)
        {
            if (null == mCity || false == IsVisible)
            {
                return;
            }

            CityTimeInfo timeInfo = mCity.CityTimeInfo;

            mDateView.Update(aDateTime);


            mClockView.IsEnableSummerTime = timeInfo.Dst;
            mClockView.Update(aDateTime);

            bool needToApply = false;
            // One digit for hours 0–9, two otherwise; this drives the clock width chosen in
            // GetMaxWidth.
            int hourDigits = timeInfo.DateTime.Hour < 10 ? 1 : 2;
            if (hourDigits != mOldHourDigits)
            {
                mOldHourDigits = hourDigits;
                needToApply = true;
            }

            string timezoneText = "";
            string utc = AppResources.utc;
            // TimeZone is in minutes. For 330, 330 % 60 = 30; for -210 the C# remainder is -30, so
            // absMinute = 30.
            int absMinute = Math.Abs(timeInfo.TimeZone % 60);
            if (0 == absMinute)
            {
                // Whole hours use the pattern "+##;-##;+0": 540 gives "+9", -300 gives "-5", and 0
                // gives "+0".
                timezoneText = utc + (timeInfo.TimeZone / 60).ToString("+##;-##;+0", CULTUREINFO_US);
            }
            else
            {
                // Integer division truncates toward zero: -210 / 60 = -3, which is negated to 3
                // and gives "-3:30"; 330 gives "+5:30". -30 gives hour 0 and "-0:30".
                int hour = timeInfo.TimeZone / 60;
                if (timeInfo.TimeZone >= 0)
                {
                    timezoneText = utc + string.Format("+{0:#0}:{1:00}", hour, absMinute);
                }
                else
                {
                    timezoneText = utc + string.Format("-{0:#0}:{1:00}", -hour, absMinute);
                }
            }
            // A new offset text changes the label width, which shifts the DST icon, so a relayout
            // is flagged.
            if (timezoneText != mTimezoneLabel.Text)
            {
                mTimezoneLabel.Text = timezoneText;
                needToApply = true;
            }

            string captionText = "";
            double opacity = 0.0;
            // Off and PERMANENT periods show fixed text at half opacity. Any other type shows the
            // Begin and End dates.
            DstPeriod dstPeriod = mCity.DstPeriod;
            if (CityConstants.DstPeriodType.Off == dstPeriod.Type)
            {
                captionText = AppResources.no_dst;
                opacity = 0.5;
            }
            else if (CityConstants.DstPeriodType.PERMANENT == dstPeriod.Type)
            {
                captionText = AppResources.dst;
                opacity = 0.5;
            }
            else
            {
                string ymdformat = AppResources.yyyy_mm_dd;
                string beginText = dstPeriod.Begin.ToString(ymdformat, CULTUREINFO_US);
                string endText = dstPeriod.End.ToString(ymdformat, CULTUREINFO_US);
                // The arguments are ordered as begin, separator, end, giving "begin / end".
                captionText = string.Format("{0} {2} {1}", beginText, endText, '/');
                // Full opacity only when the city is on automatic DST (NoSetting); a manual on or
                // off setting dims the dates.
                if (mCity.DstSetting == CityConstants.DstSetting.NoSetting)
                {
                    opacity = 1.0;
                }
                else
                {
                    opacity = 0.5;
                }
            }

            if (captionText != mSummertimeRange.Text)
            {
                mSummertimeRange.Text = captionText;
            }

            string buttonText = "";

            // A value outside these three cases leaves buttonText empty.
            switch (mCity.DstSetting)
            {
                case CityConstants.DstSetting.NoSetting:
                    buttonText = AppResources.auto;
                    break;
                case CityConstants.DstSetting.Enabled:
                    buttonText = AppResources.on_a;
                    break;
                case CityConstants.DstSetting.Disabled:
                    buttonText = AppResources.off_a;
                    break;
            }

            // Opacity is written together with the button text, so it changes only on updates
            // where the button text changes.
            if (buttonText != mSummertimeButton.Text)
            {
                mSummertimeRange.Opacity = opacity;
                mSummertimeButton.Text = buttonText;
            }

            if (needToApply)
            {
                ApplyLayout();
            }

            return;
        }

        private void SummertimeButton_Clicked(object sender, EventArgs e)
        {
            DSTButtonClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets the seconds label's bottom margin to the hour descent minus the second descent (for
        /// example 10 - 4 = 6), then forces the clock to re-lay out so the margin takes effect.
        /// </summary>
        void LayoutClockView(DordarioDigitalClockView aClockView)
        {
            var hourView = aClockView.HourView;
            var secondView = aClockView.SecondView;
            double disc1 = mUtil.GetFontMetricsDescent(hourView.DesignFont, hourView.FontSize);
            double disc2 = mUtil.GetFontMetricsDescent(secondView.DesignFont, secondView.FontSize);

            double bottomGap = disc1 - disc2;
            secondView.Margin = new Thickness(0, 0, 0, bottomGap);
            aClockView.ForceLayout();
        }

        /// <summary>
        /// Sums the measured widths of sample hour, separator, minute and second strings in each
        /// part's own font. This gives a stable width for the clock box.
        /// </summary>
        double GetMaxWidth(DordarioDigitalClockView aClockView)
        {
            var hourView = aClockView.HourView;
            var minuteView = aClockView.MinuteView;
            var secondView = aClockView.SecondView;
            var separatorView = aClockView.SeparatorView;

            // The sample is chosen by the current hour text length, so one- and two-digit hours
            // reserve different widths.
            string testHour = (hourView.Text.Length > 1) ? DordarioDigitalClockView.TEST_HOUR2 : DordarioDigitalClockView.TEST_HOUR1;
            double hourWidth = mUtil.GetMeasureText(testHour, hourView.DesignFont, hourView.FontSize);
            double coronWidth = mUtil.GetMeasureText(DordarioDigitalClockView.TEST_SEPARATOR, separatorView.DesignFont, separatorView.FontSize);
            double minuteWidth = mUtil.GetMeasureText(DordarioDigitalClockView.TEST_MINUTE, minuteView.DesignFont, minuteView.FontSize);
            double secondWidth = mUtil.GetMeasureText(DordarioDigitalClockView.TEST_SECOND, secondView.DesignFont, secondView.FontSize);
            return hourWidth + coronWidth + minuteWidth + secondWidth;
        }


        /// <summary>
        /// Descent of the hour label's font, which ApplyLayout uses as the distance from the
        /// clock's bottom to its baseline.
        /// </summary>
        double GetFontMetricDescent(DordarioDigitalClockView aClockView)
        {
            var hourView = aClockView.HourView;
            return mUtil.GetFontMetricsDescent(hourView.DesignFont, hourView.FontSize);
        }

    }
}
