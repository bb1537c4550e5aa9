/*
 * Builds a home card with five countdown-alarm rows and a time-signal row, filled from settings
 * read off a connected watch. OnAppearingStarted subscribes to the watch's response event and asks
 * for a title and a setting for alarm 1. ConnectingWatch_OnUpdatedResponse stores each reply in
 * App.Model and chains alarms 2 to 5, then switches to DataRead. DataRead copies the model into
 * the InfoView rows through UpdateDescription and registers them as clocks, so each Update tick
 * rebuilds the target moment and shows the time left or, once passed, the time since. Tapping a
 * row opens a page whose callback writes results back into App.Model.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Home page card for Countdown alarm with QXSH54 watch.
    /// </summary>
    public class HomeCountdownAlarmCardQXSH5 : CardItem
    {
        /// <summary>
        /// Fixed culture for every number this card formats, so the digits in times, day counts and
        /// row numbers do not depend on the device's regional settings.
        /// </summary>
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = 
            new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Data retrieval states for this page.
        /// </summary>
        private enum DataRetrievalState
        {
            /// <summary>
            /// Watch not connected, or the card has finished disappearing. Rows show the dash
            /// image, are disabled and get no clock ticks.
            /// </summary>
            NoData,
            /// <summary>
            /// Title and setting reads are in flight. It is displayed like NoData, and
            /// OnAppearingStarted does not start a second read while the card is in this state.
            /// </summary>
            DataReading,
            /// <summary>
            /// All five alarms have been read into App.Model. Rows show data, taps open the detail
            /// pages and clock ticks drive the countdown.
            /// </summary>
            DataRead,
            /// <summary>
            /// Set when a watch response arrives while the provider no longer returns a
            /// ConnectingWatch. It is displayed like NoData.
            /// </summary>
            Error,
        }

        /// <summary>
        /// Countdown alarm information view.
        /// </summary>
        private class InfoView : AbsoluteLayout, IDordarioClockView
        {
            /// <summary>
            /// Row number label in the left 50-unit column. LayoutContents writes 1 to 5 into it,
            /// and the AlarmSwitch setter centres it in that column.
            /// </summary>
            public DordarioLabel Number { get; private set; }

            /// <summary>
            /// One-based alarm number, 1 to 5, handed back through mChangeSwitchCallback when a
            /// live countdown runs out.
            /// </summary>
            public int AlarmNumber { get; set; }

            /// <summary>
            /// StartYear through IsRepeatEveryDay are copied from the model's alarm setting by
            /// UpdateDescription. Every Update tick reads them again to rebuild the target date.
            /// </summary>
            public int StartYear { get; set; }

            public int StartMonth { get; set; }

            public int StartDay { get; set; }

            public int StartHour { get; set; }

            public int StartMinute { get; set; }

            /// <summary>
            /// In the Schedule branch of Update, each repeat flag that is set lets that date field
            /// follow the current date, while an unset flag keeps the Start value. For example,
            /// year-only uses the current year with StartMonth and StartDay.
            /// </summary>
            public bool IsRepeatEveryYear { get; set; }

            public bool IsRepeatEveryMonth { get; set; }

            public bool IsRepeatEveryDay { get; set; }

            /// <summary>
            /// Small label under the number. It is empty while the alarm is on and holds the off
            /// resource text while it is off.
            /// </summary>
            private DordarioLabel Switch { get; set; }

            private DordarioLabel Caption { get; set; }
            
            /// <summary>
            /// 8 by 14 arrow that CaptionText places 8 units after the measured caption text and
            /// centres on the caption line.
            /// </summary>
            private DordarioImage DisclosureIcon { get; set; }
            
            /// <summary>
            /// Shows the target time as H:mm, right-aligned to a slot as wide as "00:00".
            /// </summary>
            private DordarioLabel Description { get; set; }

            /// <summary>
            /// Shows the remaining or elapsed time to the right of the Description slot, with a "+
            /// " prefix while counting up.
            /// </summary>
            private DordarioLabel Information { get; set; }

            /// <summary>
            /// Dash image that replaces the row's data while IsNoData is true.
            /// </summary>
            private DordarioImage mImageNoData { get; set; }

            public bool IsNoData
            {
                set
                {
                    mIsNoData = value;

                    // The number's colour depends on mIsNoData, so it is recomputed here. The
                    // number itself stays visible in both states.
                    UpdateNumberTextColor();

                    mImageNoData.IsVisible = mIsNoData;

                    // Without data, every other label and the arrow are hidden, leaving only the
                    // number and the dash image.
                    Switch.IsVisible = !mIsNoData;
                    Caption.IsVisible = !mIsNoData;
                    DisclosureIcon.IsVisible = !mIsNoData;
                    Description.IsVisible = !mIsNoData;
                    Information.IsVisible = !mIsNoData;
                }
            }

            /// <summary>
            /// Write-only. Update branches on this value to choose OneTime, Daily or Schedule
            /// handling. Any other value leaves the description empty and the information at
            /// "00'00", because the gap stays zero.
            /// </summary>
            public CountDownAlarmSetType SetType 
            {
                set
                {
                    mSetType = value;
                }
            }

            /// <summary>
            /// True until the first Update tick after UpdateDescription. While it is true, a target
            /// already in the past does not fire mChangeSwitchCallback, so only a passing seen
            /// between two live ticks turns the alarm off.
            /// </summary>
            public bool IsFirstCount
            {
                get
                {
                    return mIsFirstCount;
                }
                set
                {
                    mIsFirstCount = value;
                }
            }

            public void UpdateNumberTextColor()
            {
                // Without data the number keeps its full colour whatever the switch says. With
                // data it drops to white at 30% alpha while the alarm is off.
                bool alarmSwitch = mIsNoData || mAlarmSwitch;
                var textColor = alarmSwitch ? Color.FromRgb(227, 11, 32) : Color.FromRgba(1, 1, 1, 0.30);
                Number.TextColor = textColor;
            }

            public string CaptionText
            {
                set
                {
                    // The positions below depend on measured text, so the caption text is set
                    // first and then measured through the platform IDependencyUtils service.
                    var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                    Caption.Text = value;

                    var height = dependencyUtils.GetHeight2(Caption, -1);
                    var offsetH = dependencyUtils.GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);

                    // Sets the caption's top so that its bottom, minus the font descent, sits 8
                    // units above the row's vertical centre. With mHeight 68, height 17 and
                    // descent 4 this gives y = 34 - 8 - 17 + 4 = 13.
                    var captionY = mHeight / 2 - 8 - height + offsetH;
                    var captionRect = new Rectangle(50, captionY, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(Caption, captionRect);

                    var width = dependencyUtils.GetMeasureText(Caption);

                    // Centres the 14-high arrow on the caption line and puts it 8 units after the
                    // text. With height 17 and captionY 13, y = 1.5 + 13 = 14.5; with a 40-wide
                    // caption, x = 50 + 40 + 8 = 98.
                    var disclosureY = (height - 14) / 2 + captionY;
                    var disclosureRect = new Rectangle(50 + width + 8, disclosureY,
                        DisclosureIcon.WidthRequest, DisclosureIcon.HeightRequest);
                    AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);
                }
            }

            public string SwitchAutomationId
            {
                set
                {
                    Switch.AutomationId = value;
                }
            }

            public string CaptionAutomationId
            {
                set
                {
                    Caption.AutomationId = value;
                }
            }

            public string DescriptionText
            {
                set
                {
                    // Measures the new text before placing it, because the label is positioned by
                    // its right edge.
                    var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                    Description.Text = value;

                    var width = dependencyUtils.GetMeasureText(Description);

                    // Top of Description is 4 units above the row's centre. InformationText starts
                    // from the same value so that the two labels can be aligned on one baseline.
                    var descriptionY = mHeight / 2 + 1 - 5;
                    // Right-aligns the time to the end of the "00:00" slot that starts at x 50, so
                    // times of different widths end at the same x. With mDescriptionWidth 60 and a
                    // 48-wide "7:30", x = 62.
                    var descriptionRect = new Rectangle(50 + mDescriptionWidth - width, descriptionY, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(Description, descriptionRect);
                }
            }

            public Color DescriptionTextColor
            {
                set
                {
                    var color = value;
                    // An off alarm shows the time at 30% alpha of the given colour. An on alarm
                    // uses the colour as given.
                    if (!mAlarmSwitch)
                    {
                        color = Color.FromRgba(value.R, value.G, value.B, 0.30);
                    }
                    Description.TextColor = color;
                }
            }

            public string DescriptionAutomationId
            {
                set
                {
                    Description.AutomationId = value;
                }
            }

            public Color InformationTextColor
            {
                set
                {
                    var color = value;
                    if (!mAlarmSwitch)
                    {
                        // When the alarm is off, a countdown is dimmed but a count-up keeps the
                        // passed colour. mIsCountUp is read as it stands at the call. Update sets
                        // this colour before it updates mIsCountUp, so the state left by the
                        // previous tick decides.
                        if (mIsCountUp)
                        {
                            color = value;         
                        }
                        else {
                            color = Color.FromRgba(value.R, value.G, value.B, 0.30);
                        }
                        
                    }
                    Information.TextColor = color;
                }
            }

            public string InformationAutomationId
            {
                set
                {
                    Information.AutomationId = value;
                }
            }

            public string InformationText
            {
                set
                {
                    var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                    // The prefix marks elapsed time. Update assigns mIsCountUp in every branch
                    // before it sets this text, so the prefix matches the current tick.
                    if (mIsCountUp)
                    {
                        Information.Text = "+ " + value;
                    }
                    else
                    {
                        Information.Text = value;
                    }
                    
                    var descriptionPointY = dependencyUtils.GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
                    var informationPointY = dependencyUtils.GetFontMetricsDescent(Information.DesignFont, Information.FontSize);

                    var height = dependencyUtils.GetHeight2(Description, -1);
                    var offsetH = mHeight / 2 + 1 - 5;

                    var width = dependencyUtils.GetMeasureText(Information);
                    var informationHeight = dependencyUtils.GetHeight2(Information, -1);

                    // Moves Information down by the difference between the two labels' ascents
                    // (height minus descent) so that both baselines line up. With Description 29
                    // high with descent 6 and Information 11 high with descent 2, the offset grows
                    // by 23 - 9 = 14.
                    offsetH += (height - descriptionPointY) - (informationHeight - informationPointY);

                    // Information starts 10 units after the fixed "00:00" slot, so it does not
                    // move when the time text changes width.
                    var informationRect = new Rectangle(50 + mDescriptionWidth + 10, offsetH, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Information, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(Information, informationRect);
                }
            }

            public bool AlarmSwitch
            {
                get
                {
                    return mAlarmSwitch;
                }
                set
                {
                    var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                    var height = mHeight;
                    var right = 50.0;

                    mAlarmSwitch = value;

                    // Bitwise OR on bools gives the same result as ||. A row without data hides
                    // the off text just as an on alarm does.
                    var alarmSwitch = mIsNoData | value;

                    UpdateNumberTextColor();

                    // Re-applying both colours makes their dimming follow the new switch state.
                    // Information takes the count-up colour if the last tick was counting up.
                    DescriptionTextColor = Color.White;
                    InformationTextColor = !mIsCountUp ? INFORMATION_TEXT_NORMAL_COLOR : INFORMATION_TEXT_COUNTUP_COLOR;

                    var switchTextColor = Color.FromRgba(1,1,1, 0.30);
                    Switch.TextColor = switchTextColor;

                    Switch.Text = alarmSwitch ? "" : ObvaLix.Resx.AppResources.off_a;

                    Switch.HorizontalTextAlignment = TextAlignment.Center;

                    // Number and Switch are measured again after the text change, because Switch's
                    // width depends on which text it now holds.
                    var width = dependencyUtils.GetMeasureText(Number);
                    var numberHeight = dependencyUtils.GetHeight2(Number, -1);
                    var offsetH = dependencyUtils.GetFontMetricsDescent(Number.DesignFont, Number.FontSize);

                    // Centres Number in the 50-wide left column and vertically in the row. With
                    // height 68, numberHeight 30 and width 14, it lands at (18, 19).
                    var numberY = (height - numberHeight) / 2;
                    var numberRect = new Rectangle((right - width) / 2, numberY, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Number, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(Number, numberRect);

                    width = dependencyUtils.GetMeasureText(Switch);

                    // Places Switch 5 units below the number's box, pulled up by the number's
                    // descent, and centred in the same column. With the figures above and descent
                    // 6, y = 49 + 5 - 6 = 48.
                    var switchY = (height + numberHeight) / 2 + 5 - offsetH;
                    var switchRect = new Rectangle((right - width) / 2, switchY, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Switch, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(Switch, switchRect);
                }
            }

            /// <summary>
            /// Information colour while counting down. The count-up colour below is the same value
            /// used for the number and caption.
            /// </summary>
            private readonly Color INFORMATION_TEXT_NORMAL_COLOR = Color.White;
            private readonly Color INFORMATION_TEXT_COUNTUP_COLOR = Color.FromRgb(227, 11, 32);

            /// <summary>
            /// Fields start as if there were no data and the alarm were on. Only the IsNoData and
            /// AlarmSwitch setters apply these states to the labels.
            /// </summary>
            private bool mIsNoData = true;
            private bool mAlarmSwitch = true;
            /// <summary>
            /// OneTime until UpdateDescription supplies the alarm's own set type.
            /// </summary>
            private CountDownAlarmSetType mSetType = CountDownAlarmSetType.OneTime;
            private bool mIsFirstCount = true;
            /// <summary>
            /// Called with (AlarmNumber, false) when a countdown seen live turns into a count-up.
            /// The card's handler writes the off state into the model and refreshes all rows.
            /// </summary>
            private Action<int, bool> mChangeSwitchCallback;
            private bool mIsCountUp;
            /// <summary>
            /// Records that the previous tick was already counting up, so the switch-off callback
            /// fires only on the tick of the transition.
            /// </summary>
            private bool mIsBeforeCountUp;
            /// <summary>
            /// Row height stored by LayoutContent. It is zero before then, so positions computed by
            /// setters called earlier are recomputed there.
            /// </summary>
            private double mHeight;
            /// <summary>
            /// Width of "00:00" in Description's font. Description right-aligns to the end of this
            /// slot and Information starts after it.
            /// </summary>
            private double mDescriptionWidth;

            /// <summary>
            /// Constructor
            /// </summary>
            public InfoView(Action<int, bool> aChangeSwitchCallback)
            {
                mChangeSwitchCallback = aChangeSwitchCallback;

                var theme = App.Model.AppTheme();

                // Children are created once here with fonts, sizes and images. Their positions
                // come later from LayoutContent and the text setters through absolute layout
                // bounds.
                Number = new DordarioLabel
                {
                    TextColor = Color.FromRgb(227, 11, 32),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 24,
                };
                Children.Add(Number);

                Switch = new DordarioLabel
                {
                    TextColor = Color.FromRgba(1, 1, 1, 0.30),
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = 9,
                    Text = ObvaLix.Resx.AppResources.off_a,
                };
                Children.Add(Switch);

                Caption = new DordarioLabel
                {
                    TextColor = Color.FromRgb(227, 11, 32),
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    Text = " "
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage
                {
                    WidthRequest = 8,
                    HeightRequest = 14,
                    Source = "cmn_button_red_arrow",
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = 24,
                };
                Children.Add(Description);

                Information = new DordarioLabel
                {
                    TextColor = Color.FromRgb(204, 204, 204),
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    FontSize = 9,
                    Text = "1Day",
                };
                Children.Add(Information);

                // Starts hidden. IsNoData shows it, and LayoutContent centres it vertically at x
                // 50.
                mImageNoData = new DordarioImage
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata",
                    IsVisible = false,
                };
                Children.Add(mImageNoData);
            }

            /// <summary>
            /// Call at initialize.
            /// </summary>
            /// <param name="width"></param>
            /// <param name="height"></param>
            public void LayoutContent(double width, double height)
            {
                var dependencyUtils = DependencyService.Get<IDependencyUtils>();
                // mHeight must be stored before the setters below, because every one of them
                // places labels relative to it.
                mHeight = height;

                // Lays out Number and Switch in the off state. UpdateDescription later applies the
                // real switch value.
                AlarmSwitch = false;
                CaptionText = " ";

                // Measures "00:00" as the fixed time slot and then restores the previous text.
                // This has to come before DescriptionText and InformationText, which read
                // mDescriptionWidth.
                var backupText = Description.Text;

                Description.Text = "00:00";
                mDescriptionWidth = dependencyUtils.GetMeasureText(Description);

                Description.Text = backupText;

                // Blanks both time texts. Anything set earlier, such as "--:--" from the card
                // constructor, is replaced until the next Update tick writes real values.
                DescriptionText = " ";
                InformationText = " ";

                // YProportional makes y 0.5 mean vertically centred, while x 50 and the size stay
                // absolute.
                var noDataRect = new Rectangle(50, 0.5,
                       mImageNoData.WidthRequest, mImageNoData.HeightRequest);
                AbsoluteLayout.SetLayoutFlags(mImageNoData, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mImageNoData, noDataRect);
            }

            /// <summary>
            /// Update countdown display.
            /// </summary>
            void IDordarioClockView.Update(DateTime aDateTime)
            {
                // Each branch below sets differenceTimeSpan, the absolute gap between now and the
                // target, and diffDays, the gap in calendar dates. The formatting at the end turns
                // them into the Information text.
                TimeSpan differenceTimeSpan = default(TimeSpan);
                int diffDays = 0;
                string descriptionText = "";

                // OneTime compares times of day only, ignoring the date. A start time later today
                // than now counts down; an earlier one counts up.
                if (mSetType == CountDownAlarmSetType.OneTime)
                {
                    var targetTs = new TimeSpan(StartHour, StartMinute, 0);
                    // nowTs keeps seconds but targetTs has none, so the gap runs down by the
                    // second. At 7:00:15 against a 7:30 start, the gap is 29 minutes 45 seconds.
                    var nowTs = new TimeSpan(aDateTime.Hour, aDateTime.Minute, aDateTime.Second);

                    if (targetTs.CompareTo(nowTs) >= 0)
                    {
                        differenceTimeSpan = targetTs.Subtract(nowTs);
                        // Both spans lie within one day, so with StartHour and StartMinute in
                        // normal clock ranges this returns 0.
                        diffDays = CalcSubstructTime(targetTs, nowTs);

                        // Reaching the countdown side clears the count-up memory, so a later
                        // passing can fire the switch callback again.
                        InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                        mIsCountUp = false;
                        mIsBeforeCountUp = false;
                        IsFirstCount = false;
                    }
                    else
                    {
                        differenceTimeSpan = nowTs.Subtract(targetTs);
                        diffDays = CalcSubstructTime(nowTs, targetTs);

                        InformationTextColor = INFORMATION_TEXT_COUNTUP_COLOR;
                        mIsCountUp = true;

                        // Switch-off fires only when this tick first sees the target passed, an
                        // earlier tick has already run since the last refresh, and the alarm is
                        // on. The handler runs UpdateDescription, which resets IsFirstCount to
                        // true.
                        if (!IsFirstCount && !mIsBeforeCountUp && AlarmSwitch)
                        {
                            mChangeSwitchCallback(AlarmNumber, false);
                        }
                        mIsBeforeCountUp = true;
                        IsFirstCount = false;
                    }

                    descriptionText = CreateTimeString(
                        targetTs.Hours,
                        targetTs.Minutes);
                }
                else if (mSetType == CountDownAlarmSetType.Daily)
                {
                    // Daily builds today's date at the start time and, if that moment has passed,
                    // uses the same time tomorrow. This branch therefore only counts down.
                    DateTime t = new DateTime(
                        aDateTime.Year,
                        aDateTime.Month,
                        aDateTime.Day,
                        StartHour,
                        StartMinute,
                        0);

                    if (t.CompareTo(aDateTime) >= 0)
                    {
                        differenceTimeSpan = t.Subtract(aDateTime);
                        diffDays = CalcSubstructDay(t, aDateTime);
                    }
                    else
                    {
                        // AddDays handles month and year ends. At 23:00 on 31 December with a
                        // 07:00 start, the target becomes 07:00 on 1 January, 8 hours away.
                        var tomorrowT = t.AddDays(1);
                        differenceTimeSpan = tomorrowT.Subtract(aDateTime);
                        diffDays = CalcSubstructDay(tomorrowT, aDateTime);
                    }

                    InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                    mIsCountUp = false;
                    mIsBeforeCountUp = false;
                    IsFirstCount = false;

                    descriptionText = CreateTimeString(
                        t.Hour,
                        t.Minute);
                }
                else if (mSetType == CountDownAlarmSetType.Schedule)
                {
                    // Any repeat flag sends the schedule through SearchExistsDay-based targets.
                    // Without flags, the fixed date in the else branch below is used.
                    if (IsRepeatEveryYear || IsRepeatEveryMonth || IsRepeatEveryDay)
                    {

                        DateTime targetDateTime;
                        // With all three flags set, the schedule behaves like Daily: today at the
                        // start time or, if that has passed, tomorrow.
                        if (IsRepeatEveryYear && IsRepeatEveryMonth && IsRepeatEveryDay)
                        {
                            targetDateTime = new DateTime(
                                aDateTime.Year,
                                aDateTime.Month,
                                aDateTime.Day,
                                StartHour,
                                StartMinute, 
                                0);

                            if (targetDateTime.CompareTo(aDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(aDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, aDateTime);
                            }
                            else
                            {
                                var tomorrowT = targetDateTime.AddDays(1);
                                differenceTimeSpan = tomorrowT.Subtract(aDateTime);
                                diffDays = CalcSubstructDay(tomorrowT, aDateTime);
                            }

                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);

                            InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                            mIsCountUp = false;
                            IsFirstCount = false;
                            mIsBeforeCountUp = false;
                        }
                        else if (IsRepeatEveryYear && IsRepeatEveryMonth)
                        {
                            // Year and month repeat with a fixed day: StartDay in the current
                            // month. SearchExistsDay moves a day that this month lacks into a
                            // later month that has it.
                            targetDateTime = SearchExistsDay(aDateTime.Year, aDateTime.Month, StartDay,
                                StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                            if (targetDateTime.CompareTo(aDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(aDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, aDateTime);
                            }
                            else
                            {
                                // Passing month + 1 lets SearchExistsDay wrap 13 to January and,
                                // because the year flag is set here, advance the year. For
                                // example, StartDay 15 viewed on 20 December 2023 gives 15 January
                                // 2024.
                                var nextMonth = SearchExistsDay(targetDateTime.Year, targetDateTime.Month + 1, targetDateTime.Day,
                                    StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);
                                differenceTimeSpan = nextMonth.Subtract(aDateTime);
                                diffDays = CalcSubstructDay(nextMonth, aDateTime);
                            }

                            // Description takes the hour and minute of the first candidate, which
                            // SearchExistsDay builds from StartHour and StartMinute.
                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);

                            InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                            mIsCountUp = false;
                            IsFirstCount = false;
                            mIsBeforeCountUp = false;
                        }
                        else if (IsRepeatEveryYear && IsRepeatEveryDay)
                        {
                            // Year and day repeat with a fixed month. While StartMonth is the
                            // current or a later month, the target is today's day number in
                            // StartMonth this year. Once StartMonth is behind, it moves to next
                            // year.
                            if (StartMonth >= aDateTime.Month)
                            {
                                targetDateTime = SearchExistsDay(aDateTime.Year, StartMonth, aDateTime.Day,
                                    StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                                if (targetDateTime.CompareTo(aDateTime) >= 0)
                                {
                                    differenceTimeSpan = targetDateTime.Subtract(aDateTime);
                                    diffDays = CalcSubstructDay(targetDateTime, aDateTime);
                                }
                                else
                                {
                                    // If today's slot has passed, the next day number in
                                    // StartMonth is tried. With StartMonth equal to the current
                                    // month on the 10th, after the start time, this gives the
                                    // 11th.
                                    var nextDay = SearchExistsDay(targetDateTime.Year, StartMonth, targetDateTime.Day + 1,
                                        StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);
                                    differenceTimeSpan = nextDay.Subtract(aDateTime);
                                    diffDays = CalcSubstructDay(nextDay, aDateTime);
                                }
                            }
                            else if (StartMonth < aDateTime.Month)
                            {
                                // A month already past this year is looked up in the following
                                // year, using today's day number.
                                targetDateTime = SearchExistsDay(aDateTime.Year + 1, StartMonth, aDateTime.Day,
                                    StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                                differenceTimeSpan = targetDateTime.Subtract(aDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, aDateTime);
                            }

                            descriptionText = CreateTimeString(
                                StartHour,
                                StartMinute);

                            InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                            mIsCountUp = false;
                            IsFirstCount = false;
                            mIsBeforeCountUp = false;
                        }
                        else if (IsRepeatEveryMonth && IsRepeatEveryDay)
                        {
                            // Month and day repeat with a fixed year. SearchExistsDay uses today's
                            // month and day when StartYear is the current year, 1 January when
                            // StartYear lies ahead and 31 December when it lies behind.
                            targetDateTime = SearchExistsDay(StartYear, aDateTime.Month, aDateTime.Day,
                                StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                            var nowDateTime = aDateTime;
                            if (targetDateTime.CompareTo(nowDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(nowDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, nowDateTime);

                                InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                mIsCountUp = false;
                                IsFirstCount = false;
                                mIsBeforeCountUp = false;
                            }
                            else
                            {
                                // If today's slot has passed, tomorrow is tried as long as it
                                // stays in the same year. Otherwise the schedule year has run out
                                // and the row counts up.
                                var beforeYear = targetDateTime.Year;
                                var next = targetDateTime.AddDays(1);
                                bool nextSearchFlag = false;
                                if (beforeYear == next.Year && next.CompareTo(nowDateTime) >= 0)
                                {
                                    differenceTimeSpan = next.Subtract(nowDateTime);
                                    diffDays = CalcSubstructDay(next, nowDateTime);

                                    InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                    mIsCountUp = false;
                                    IsFirstCount = false;
                                    mIsBeforeCountUp = false;
                                    nextSearchFlag = true;
                                }

                                if (!nextSearchFlag)
                                {
                                    // Count-up runs from 31 December of the schedule year at the
                                    // start time, built as 1 January of the next year minus a day.
                                    // With StartYear 2022, a 09:00 start and now at 10:00 on 2
                                    // January 2023, the gap is 2 days 1 hour, shown as "2Day".
                                    var nextYearFrom = new DateTime(targetDateTime.Year + 1, 1, 1,
                                        targetDateTime.Hour, targetDateTime.Minute, targetDateTime.Second);
                                    var oldDay = nextYearFrom.AddDays(-1);

                                    differenceTimeSpan = nowDateTime.Subtract(oldDay);
                                    diffDays = CalcSubstructDay(nowDateTime, oldDay);

                                    InformationTextColor = INFORMATION_TEXT_COUNTUP_COLOR;
                                    mIsCountUp = true;

                                    if (!IsFirstCount && !mIsBeforeCountUp && AlarmSwitch)
                                    {
                                        mChangeSwitchCallback(AlarmNumber, false);
                                    }

                                    mIsBeforeCountUp = true;
                                    IsFirstCount = false;
                                }
                            }

                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);
                        }
                        else if (IsRepeatEveryYear)
                        {
                            // Year repeat with fixed month and day: this year's StartMonth and
                            // StartDay. In a year without that date, such as 29 February 2023,
                            // SearchExistsDay moves to the next year that has it.
                            targetDateTime = SearchExistsDay(aDateTime.Year, StartMonth, StartDay,
                                StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                            var nowDateTime = aDateTime;
                            if (targetDateTime.CompareTo(nowDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(nowDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, nowDateTime);
                            }
                            else
                            {
                                // Once this year's date has passed, next year's is used. A 1 March
                                // 09:00 start viewed on 5 March 2023 gives 1 March 2024 09:00.
                                var nextYear = SearchExistsDay(targetDateTime.Year + 1, targetDateTime.Month, targetDateTime.Day,
                                    StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);
                                differenceTimeSpan = nextYear.Subtract(nowDateTime);
                                diffDays = CalcSubstructDay(nextYear, nowDateTime);
                            }

                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);

                            InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                            mIsCountUp = false;
                            IsFirstCount = false;
                            mIsBeforeCountUp = false;
                        }
                        else if (IsRepeatEveryMonth)
                        {
                            // Month repeat with fixed year and day. SearchExistsDay uses the
                            // current month when StartYear is this year, January when it lies
                            // ahead and December when it lies behind, and moves a missing day into
                            // the next month that has it.
                            targetDateTime = SearchExistsDay(StartYear, aDateTime.Month, StartDay,
                                StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                            var nowDateTime = aDateTime;
                            if (targetDateTime.CompareTo(nowDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(nowDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, nowDateTime);

                                InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                mIsCountUp = false;
                                IsFirstCount = false;
                                mIsBeforeCountUp = false;
                            }
                            else
                            {
                                var beforeYear = targetDateTime.Year;
                                // Passes true for the year flag so that month 13 becomes January
                                // of the next year. The year check below then rejects that date,
                                // so the schedule ends after December of its year.
                                var next = SearchExistsDay(targetDateTime.Year, targetDateTime.Month + 1, targetDateTime.Day,
                                    StartHour, StartMinute, true, IsRepeatEveryMonth, IsRepeatEveryDay);
                                bool nextSearchFlag = false;
                                if (beforeYear == next.Year && next.CompareTo(nowDateTime) >= 0)
                                {
                                    differenceTimeSpan = next.Subtract(nowDateTime);
                                    diffDays = CalcSubstructDay(next, nowDateTime);

                                    InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                    mIsCountUp = false;
                                    IsFirstCount = false;
                                    mIsBeforeCountUp = false;
                                    nextSearchFlag = true;
                                }

                                if (!nextSearchFlag)
                                {
                                    // Count-up runs from StartDay of December in the schedule
                                    // year. With StartYear 2022, day 10, a 09:00 start and now at
                                    // 09:00 on 12 January 2023, the gap is 33 days, shown as
                                    // "33Day".
                                    var oldDay = new DateTime(targetDateTime.Year, 12, targetDateTime.Day,
                                        targetDateTime.Hour, targetDateTime.Minute, targetDateTime.Second);

                                    differenceTimeSpan = nowDateTime.Subtract(oldDay);
                                    diffDays = CalcSubstructDay(nowDateTime, oldDay);

                                    InformationTextColor = INFORMATION_TEXT_COUNTUP_COLOR;
                                    mIsCountUp = true;

                                    if (!IsFirstCount && !mIsBeforeCountUp && AlarmSwitch)
                                    {
                                        mChangeSwitchCallback(AlarmNumber, false);
                                    }
                                    mIsBeforeCountUp = true;
                                    IsFirstCount = false;
                                }
                            }

                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);
                        }
                        else
                        {
                            // 年月の条件なし
                            // 今日が本日以降で一番近い日付にする
                            targetDateTime = SearchExistsDay(StartYear, StartMonth, aDateTime.Day,
                                StartHour, StartMinute, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);

                            // Day repeat with fixed year and month. SearchExistsDay gives today's
                            // day number in StartMonth of StartYear, day 1 if that year lies
                            // ahead, and the month's last day if it lies behind.
                            var nowDateTime = aDateTime;
                            if (targetDateTime.CompareTo(nowDateTime) >= 0)
                            {
                                differenceTimeSpan = targetDateTime.Subtract(nowDateTime);
                                diffDays = CalcSubstructDay(targetDateTime, nowDateTime);

                                InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                mIsCountUp = false;
                                IsFirstCount = false;
                                mIsBeforeCountUp = false;
                            }
                            else
                            {
                                var beforeMonth = targetDateTime.Month;
                                // Tries tomorrow as long as it stays in the same month. Crossing
                                // the month end means the schedule has run out and the row counts
                                // up.
                                var next = targetDateTime.AddDays(1);
                                bool nextSearchFlag = false;
                                if ((beforeMonth == next.Month) && next.CompareTo(nowDateTime) >= 0)
                                {
                                    differenceTimeSpan = next.Subtract(nowDateTime);
                                    diffDays = CalcSubstructDay(next, nowDateTime);

                                    InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                                    mIsCountUp = false;
                                    IsFirstCount = false;
                                    mIsBeforeCountUp = false;
                                    nextSearchFlag = true;
                                }

                                if (!nextSearchFlag)
                                {
                                    DateTime oldDay;
                                    // Count-up starts at the last day of the target month at the
                                    // start time, built as the first of the following month minus
                                    // a day, with December rolling over to January of the next
                                    // year. April, for example, gives 30 April.
                                    if (targetDateTime.Month < 12)
                                    {
                                        oldDay = new DateTime(targetDateTime.Year, targetDateTime.Month + 1, 1,
                                            targetDateTime.Hour, targetDateTime.Minute, targetDateTime.Second);
                                    }
                                    else
                                    {
                                        oldDay = new DateTime(targetDateTime.Year + 1, 1, 1,
                                            targetDateTime.Hour, targetDateTime.Minute, targetDateTime.Second);
                                    }
                                    oldDay = oldDay.AddDays(-1);

                                    differenceTimeSpan = nowDateTime.Subtract(oldDay);
                                    diffDays = CalcSubstructDay(nowDateTime, oldDay);

                                    InformationTextColor = INFORMATION_TEXT_COUNTUP_COLOR;
                                    mIsCountUp = true;

                                    if (!IsFirstCount && !mIsBeforeCountUp && AlarmSwitch)
                                    {
                                        mChangeSwitchCallback(AlarmNumber, false);
                                    }
                                    mIsBeforeCountUp = true;
                                    IsFirstCount = false;
                                }
                            }

                            descriptionText = CreateTimeString(
                                targetDateTime.Hour,
                                targetDateTime.Minute);
                        }
                    }
                    else
                    {
                        // No repeat flag: a single fixed date and time. The row counts down until
                        // that moment and counts up afterwards.
                        var t = new DateTime(
                                StartYear,
                                StartMonth,
                                StartDay,
                                StartHour,
                                StartMinute,
                                0);

                        var nowDateTime = aDateTime;
                        if (t.CompareTo(nowDateTime) >= 0)
                        {
                            differenceTimeSpan = t.Subtract(nowDateTime);
                            diffDays = CalcSubstructDay(t, nowDateTime);

                            InformationTextColor = INFORMATION_TEXT_NORMAL_COLOR;
                            mIsCountUp = false;
                            IsFirstCount = false;
                            mIsBeforeCountUp = false;
                        }
                        else
                        {
                            differenceTimeSpan = nowDateTime.Subtract(t);
                            diffDays = CalcSubstructDay(nowDateTime, t);

                            InformationTextColor = INFORMATION_TEXT_COUNTUP_COLOR;
                            mIsCountUp = true;

                            if (!IsFirstCount && !mIsBeforeCountUp && AlarmSwitch)
                            {
                                mChangeSwitchCallback(AlarmNumber, false);
                            }
                            mIsBeforeCountUp = true;
                            IsFirstCount = false;
                        }

                        descriptionText = CreateTimeString(
                            t.Hour,
                            t.Minute);
                    }
                }

                string informationText;
                // Formats the gap in three ranges. Under 30 minutes it shows mm'ss, under 24 hours
                // H:mm'ss, and otherwise whole calendar days. For example, 29 min 45 s gives
                // "29'45" and 2 h 5 min 10 s gives "2:05'10".
                if (differenceTimeSpan.CompareTo(new TimeSpan(0, 30, 0)) >= 0)
                {
                    if (differenceTimeSpan.CompareTo(new TimeSpan(24, 0, 0)) >= 0) // 24時間以上
                    {
                        // A gap of 100000 days or more leaves Information empty.
                        if (differenceTimeSpan.CompareTo(new TimeSpan(100000, 0, 0, 0)) >= 0) // 100000Day以上
                        {
                            informationText = "";
                        }
                        else
                        {
                            // diffDays counts calendar dates, not 24-hour periods. From 23:00 on 1
                            // January to 01:00 on 3 January, the 26-hour gap shows "2Day".
                            informationText = diffDays.ToString(CULTUREINFO_US) + "Day";
                        }
                    }
                    else // 24時間以内
                    {
                        informationText = CreateTimeString(differenceTimeSpan.Hours,
                            differenceTimeSpan.Minutes) + "'" + differenceTimeSpan.ToString(@"ss", CULTUREINFO_US);
                    }
                }
                else
                {
                    // Uses only the minutes and seconds components. Gaps that reach this branch
                    // are under 30 minutes, so the hours component is zero.
                    informationText = differenceTimeSpan.ToString(@"mm", CULTUREINFO_US) + "'" + differenceTimeSpan.ToString(@"ss", CULTUREINFO_US);
                }

                // InformationText reads mIsCountUp for its prefix, so it is assigned only after
                // the branches above have set that flag.
                InformationText = informationText;
                DescriptionText = descriptionText;
            }

            /// <summary>
            /// 二つの時刻の差を日単位で計算する
            /// </summary>
            /// <param name="aTime1">aTime1</param>
            /// <param name="aTime2">aTime2</param>
            /// <returns>日単位の差</returns>
            public int CalcSubstructTime(TimeSpan aTime1, TimeSpan aTime2)
            {
                // Returns only the whole-day part of the difference, truncated toward zero. Two
                // times of day less than 24 hours apart give 0.
                var differenceTimeSpan = aTime1.Subtract(aTime2);

                return differenceTimeSpan.Days;
            }

            /// <summary>
            /// 二つの日付の差を日単位で計算する
            /// </summary>
            /// <param name="aTime1">aTime1</param>
            /// <param name="aTime2">aTime2</param>
            /// <returns>Day</returns>
            public int CalcSubstructDay(DateTime aTime1, DateTime aTime2)
            {
                // Drops the time of day so that the result counts date changes. From aTime2 at
                // 23:50 on 1 January to aTime1 at 00:10 on 2 January, it returns 1, although the
                // times are only 20 minutes apart.
                var t1 = new DateTime(aTime1.Year, aTime1.Month, aTime1.Day);
                var t2 = new DateTime(aTime2.Year, aTime2.Month, aTime2.Day);
                var diff = t1.Subtract(t2);
                return diff.Days;
            }

            /// <summary>
            /// 目覚ましの設定日に近い日付を求める
            /// </summary>
            /// <param name="aYear">Year</param>
            /// <param name="aMonth">Month</param>
            /// <param name="aDay">Day</param>
            /// <param name="aHour">Hour</param>
            /// <param name="aMinute">Minute</param>
            /// <param name="aIsEveryYear">IsEveryYear</param>
            /// <param name="aIsEveryMonth">IsEveryMonth</param>
            /// <param name="aIsEveryDay">IsEveryDay</param>
            /// <returns></returns>
            public DateTime SearchExistsDay(int aYear, int aMonth, int aDay, int aHour, int aMinute,
                bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
            {
                // 存在する年月日を探す
                // 年, 月, 日, 時間..
                // 2222年3月31日
                // 存在しない年月日はその月の月日を探す
                // 2222年2月30日(DateTimeに弾かれる)
                // 探した年月日の時刻を探す
                // 2222年2月28日 0時0分0秒
                DateTime checkDateTime = DateTime.Now;
                // Both locals start at the current time. When all three flags are set, or a search
                // below finds no matching date, that current time is what is returned.
                DateTime returnDateTime = DateTime.Now;

                // Wraps a month past December back into the range 1 to 12 (13 becomes 1) and moves
                // to the next year only when the year flag is set. Callers use this to step to
                // month + 1.
                if (aMonth > 12)
                {
                    aMonth = (aMonth - 1) % 12 + 1;
                    if (aIsEveryYear)
                    {
                        aYear++;
                    }
                }

                if (!(aIsEveryYear && aIsEveryMonth && aIsEveryDay))
                {
                    if (aIsEveryYear && aIsEveryMonth)
                    {
                        try
                        {
                            // Year, month and day come from the arguments, but in every branch
                            // below the hour and minute come from StartHour and StartMinute.
                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetYear,Monthが23000230の場合の処理
                            bool isCheckComplete = false;

                            // When the day does not exist in aMonth, the search moves forward
                            // month by month, up to year 2199, to the first month long enough. For
                            // example, 30 February 2023 becomes 30 March 2023.
                            var month = aMonth + 1;
                            for (int year = aYear; !isCheckComplete && year <= 2199; year++)
                            {
                                for (int roopMonth = month; !isCheckComplete && roopMonth <= 12; roopMonth++)
                                {
                                    var maxDay = DateTime.DaysInMonth(year, roopMonth);
                                    if (aDay <= maxDay)
                                    {
                                        checkDateTime = new DateTime(year, roopMonth, aDay,
                                            StartHour, StartMinute, 0);
                                        isCheckComplete = true;
                                    }
                                }

                                month = 1;
                            }
                        }
                    }
                    else if (aIsEveryYear && aIsEveryDay)
                    {
                        try
                        {
                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetYear,Dayが23, 20になる場合の処理
                            bool isCheckComplete = false;

                            // With the month fixed, the search tries day numbers after aDay in
                            // aMonth, then from day 1 in the following years. For 29 February 2023
                            // no later day fits in 2023, so the result is 1 February 2024.
                            var day = aDay + 1;
                            for (int year = aYear; !isCheckComplete && year <= 2199; year++)
                            {
                                var maxDay = DateTime.DaysInMonth(year, aMonth);

                                for (int roopDay = day; !isCheckComplete && roopDay <= maxDay; roopDay++)
                                {
                                    if (roopDay <= maxDay)
                                    {
                                        checkDateTime = new DateTime(year, aMonth, roopDay,
                                            StartHour, StartMinute, 0);
                                        isCheckComplete = true;
                                    }
                                }

                                day = 1;
                            }
                        }
                    }
                    else if (aIsEveryMonth && aIsEveryDay)
                    {
                        try
                        {
                            // A year later than the current one starts at 1 January and an earlier
                            // one at 31 December. Only the current year keeps aMonth and aDay.
                            if (aYear > DateTime.Now.Year)
                            {
                                aMonth = 1;
                                aDay = 1;
                            }
                            else if (aYear < DateTime.Now.Year)
                            {
                                aMonth = 12;
                                aDay = 31;
                            }

                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetYear,Month,Dayが23, 2, 30になる場合の処理
                            // 23000230になる場合
                            var maxDay = DateTime.DaysInMonth(aYear, aMonth);
                            // A day past the month's end moves to day 1 of the next month, held at
                            // December. For example, 30 February becomes 1 March.
                            if (aDay > maxDay)
                            {
                                aMonth++;
                                if (aMonth > 12)
                                {
                                    aMonth = 12;
                                }

                                checkDateTime = new DateTime(aYear, aMonth, 1,
                                    StartHour, StartMinute, 0);
                            }
                        }
                    }
                    else if (aIsEveryYear)
                    {
                        try
                        {
                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetYear,Monthが23000230の場合の処理
                            for (int year = aYear + 1; year <= 2199; year++)
                            {
                                // Searches later years, up to 2199, for the same month with enough
                                // days. For example, 29 February 2023 becomes 29 February 2024.
                                var maxDay = DateTime.DaysInMonth(year, aMonth);
                                if (aDay <= maxDay)
                                {
                                    checkDateTime = new DateTime(year, aMonth, aDay,
                                        StartHour, StartMinute, 0);
                                    break;
                                }
                            }
                        }
                    }
                    else if (aIsEveryMonth)
                    {
                        try
                        {
                            // A later year starts from January and an earlier year from December.
                            // aDay is kept either way.
                            if (aYear > DateTime.Now.Year)
                            {
                                aMonth = 1;
                            }
                            else if (aYear < DateTime.Now.Year)
                            {
                                aMonth = 12;
                            }

                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetMonthが23000230になる場合の処理
                            for (int month = aMonth + 1; month <= 12; month++)
                            {
                                // Moves to the next month of the same year that has aDay; for
                                // example, 31 April becomes 31 May. No month past December is
                                // tried.
                                var maxDay = DateTime.DaysInMonth(aYear, month);
                                if (aDay <= maxDay)
                                {
                                    checkDateTime = new DateTime(aYear, month, aDay,
                                        StartHour, StartMinute, 0);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (aYear > DateTime.Now.Year)
                            {
                                // A later year uses day 1 and an earlier year day 31. The catch
                                // below clamps 31 for shorter months.
                                aDay = 1;
                            }
                            else if (aYear < DateTime.Now.Year)
                            {
                                aDay = 31;
                            }

                            checkDateTime = new DateTime(aYear, aMonth, aDay,
                                StartHour, StartMinute, 0);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // SetDay 23000230になる場合の処理
                            // 月の日数を取得して月末日に丸める。
                            var maxDay = DateTime.DaysInMonth(aYear, aMonth);
                            // Clamps to the month's last day; for example, 31 April becomes 30
                            // April.
                            var minDay = Math.Min(aDay, maxDay);

                            checkDateTime = new DateTime(aYear, aMonth, minDay,
                                StartHour, StartMinute, 0);
                        }
                    }

                    returnDateTime = checkDateTime;
                }

                return returnDateTime;
            }

            /// <summary>
            /// String型の「H:mm」を生成する
            /// </summary>
            /// <param name="aHour">Hour</param>
            /// <param name="aMin">Minite</param>
            /// <returns>作成時刻</returns>
            public string CreateTimeString(int aHour, int aMin)
            {
                string minStr;
                // Pads the minutes to two digits but not the hours: 7 and 5 give "7:05", and 14
                // and 30 give "14:30".
                if (aMin < 10)
                {
                    minStr = "0" + aMin.ToString(CULTUREINFO_US);

                }
                else
                {
                    minStr = aMin.ToString(CULTUREINFO_US);
                }

                return aHour.ToString(CULTUREINFO_US) + ":" + minStr;
            }
        }

        /// <summary>
        /// Countdown alarm signal view.
        /// </summary>
        private class SignalView : AbsoluteLayout
        {
            /// <summary>
            /// Caption, DisclosureIcon and Description are public so that the card can set their
            /// automation ids and the caption text directly.
            /// </summary>
            public DordarioLabel Caption { get; private set; }

            public DordarioImage DisclosureIcon { get; private set; }

            public DordarioLabel Description { get; private set; }

            private DordarioImage mImageNoData { get; set; }

            public bool IsNoData
            {
                set
                {
                    mIsNoData = value;

                    // Unlike InfoView, the caption stays visible without data. Only the arrow and
                    // the on/off text are swapped for the dash image.
                    DisclosureIcon.IsVisible = !mIsNoData;
                    Description.IsVisible = !mIsNoData;
                    mImageNoData.IsVisible = mIsNoData;
                }
            }

            public bool SignalSwitch
            {
                set
                {
                    var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                    // On shows white text; off shows white at 30% alpha with the off resource
                    // string.
                    var offTextColor = value ? Color.White : Color.FromRgba(1, 1, 1, 0.30);
                    Description.TextColor = offTextColor;

                    Description.Text = value ? ObvaLix.Resx.AppResources.on_a : ObvaLix.Resx.AppResources.off_a;

                    var width = dependencyUtils.GetMeasureText(Description);

                    // Right-aligns the text to the end of a "00:00"-wide slot starting at x 50,
                    // centred vertically by YProportional. mDescriptionWidth is measured in
                    // LayoutContent, so this setter must run after it to be placed correctly.
                    var captionRect = new Rectangle(50 + mDescriptionWidth - width, 0.5, AutoSize, AutoSize);
                    AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.YProportional);
                    AbsoluteLayout.SetLayoutBounds(Description, captionRect);
                }
            }

            private bool mIsNoData = true;

            private double mDescriptionWidth;

            public SignalView()
            {
                var theme = App.Model.AppTheme();

                Caption = new DordarioLabel
                {
                    TextColor = Color.FromRgb(227, 11, 32),
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage
                {
                    WidthRequest = 8,
                    HeightRequest = 14,
                    Source = "cmn_button_red_arrow",
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = 24,
                    Text = "",
                };
                Children.Add(Description);

                mImageNoData = new DordarioImage
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata",
                    IsVisible = false,
                };
                Children.Add(mImageNoData);
            }

            public void LayoutContent(double width, double height)
            {
                var dependencyUtils = DependencyService.Get<IDependencyUtils>();

                // The caption fills the 50-wide left column with centred text and is vertically
                // centred in the row.
                var captionRect = new Rectangle(0, 0.5, 50, AutoSize);
                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(Caption, captionRect);

                var width2 = dependencyUtils.GetMeasureText(Caption);

                // A centred caption ends at 25 + width / 2, so the arrow sits 8 units after it. A
                // 30-wide caption puts the arrow at x 48.
                var disclosureRect = new Rectangle(0 + (25 + width2 / 2) + 8, 0.5, 
                    DisclosureIcon.WidthRequest, DisclosureIcon.HeightRequest);
                AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureRect);

                var backupText = Description.Text;

                Description.Text = "00:00";
                // Same "00:00" slot measurement as in InfoView, with the label's previous text
                // restored afterwards.
                mDescriptionWidth = dependencyUtils.GetMeasureText(Description);

                Description.Text = backupText;

                var noDataRect = new Rectangle(50, 0.5,
                       mImageNoData.WidthRequest, mImageNoData.HeightRequest);
                AbsoluteLayout.SetLayoutFlags(mImageNoData, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mImageNoData, noDataRect);
            }
        }

        /// <summary>
        /// Bit 0 is set while the title response for mCountDownAlarmNo is outstanding and bit 1
        /// while the setting response is. The value 3 means both are pending.
        /// </summary>
        private int mReadCharacteristicFlags;

        /// <summary>
        /// One-based number, 1 to 5, of the alarm being read. The matching model slot is this
        /// number minus one.
        /// </summary>
        private int mCountDownAlarmNo;

        private readonly IWatchProvider mWatchProvider;
        
        /// <summary>
        /// The row arrays run in parallel: index i holds the background, info view and button of
        /// alarm i + 1.
        /// </summary>
        private BoxView[] mAlarmBackgroundView;

        private InfoView[] mAlarmInfoView;

        private DordarioCompoundControl[] mAlarmButton;

        private BoxView mSignalBackgroundView;

        private SignalView mSignalInfoView;

        private DordarioCompoundControl mSignalButton;

        /// <summary>
        /// Starts at NoData, the enum default, so taps are ignored until a full read finishes.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public HomeCountdownAlarmCardQXSH5(
            IWatchProvider watchProvider)
        {
            TabTitle = "COUNTDOWN ALARM";
            SwipeAnimDuration = 600;
            // Show and hide durations in milliseconds. InitTransitionAnimations expresses its
            // timings as fractions of PageShowAnimDuration.
            PageShowAnimDuration  = 600;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // Five rows. Every loop in the card and FindAlarmNo assume this fixed count.
            mAlarmBackgroundView = new BoxView[5];
            mAlarmInfoView = new InfoView[5];

            for (var i = 0; i < 5; i++)
            {
                BoxView backgroundView = new BoxView();
                backgroundView.BackgroundColor = Color.FromRgba(0, 0, 0, 165);
                mAlarmBackgroundView[i] = backgroundView;
                this.Elements.Add(new CardItemElement
                {
                    View = backgroundView,
                });

                // AlarmNumber is one-based, so the model slot is aAlarmNo - 1. UpdateDescription
                // then pushes the changed switch back into every row.
                InfoView infoView = new InfoView((aAlarmNo, aAlarmSwitch) => {
                    App.Model.CountDownAlarmData(aAlarmNo - 1).IsCountDownAlarmOn = aAlarmSwitch;
                    UpdateDescription();
                });
                mAlarmInfoView[i] = infoView;
                // Info views ignore touch, so taps fall through to the transparent button laid
                // over the same bounds.
                infoView.InputTransparent = true;
                var count = i + 1;
                infoView.SwitchAutomationId = "ATLabel_Switch" + count;
                infoView.CaptionAutomationId = "ATLabel_Alarm" + count;
                infoView.DescriptionAutomationId = "ATLabel_AlarmSettingTime" + count;
                infoView.InformationAutomationId = "ATLabel_AlarmCountdownTime" + count;
                infoView.AlarmNumber = count;
                // The caption and "--:--" are placeholders. LayoutContent blanks the time and
                // UpdateDescription writes the alarm's real name.
                infoView.CaptionText = "Alarm" + count;
                infoView.DescriptionText = "--:--";
                this.Elements.Add(new CardItemElement
                {
                    View = infoView,
                });
            }

            mAlarmButton = new DordarioCompoundControl[5];

            for (var i = 0; i < 5; i++)
            {
                var button = new DordarioCompoundControl();
                mAlarmButton[i] = button;
                button.AutomationId = "ATButton_Alarm" + i;
                button.BackgroundColor = Color.Transparent;
                // Every button shares one handler, which tells the rows apart with FindAlarmNo.
                // DisposeItem removes the handlers.
                button.Clicked += MAlarmButtonInfoView_Clicked;
                this.Elements.Add(new CardItemElement
                {
                    View = button,
                });
            }

            // The signal row repeats the background, view and transparent-button layering of the
            // alarm rows.
            mSignalBackgroundView = new BoxView();
            mSignalBackgroundView.BackgroundColor = Color.FromRgba(0, 0, 0, 165);

            this.Elements.Add(new CardItemElement
            {
                View = mSignalBackgroundView,
            });

            mSignalInfoView = new SignalView();
            mSignalInfoView.InputTransparent = true;

            mSignalInfoView.Caption.AutomationId = "ATLabel_Signal";
            mSignalInfoView.Description.AutomationId = "ATLabel_SignalDescription";

            mSignalInfoView.Caption.Text = ObvaLix.Resx.AppResources.sig;

            this.Elements.Add(new CardItemElement
            {
                View = mSignalInfoView,
            });

            mSignalButton = new DordarioCompoundControl();
            mSignalButton.AutomationId = "ATButton_Signal";
            mSignalButton.BackgroundColor = Color.Transparent;
            mSignalButton.Clicked += MSignalButtonInfoView_Clicked;
            this.Elements.Add(new CardItemElement
            {
                View = mSignalButton,
            });
        }

        /// <summary>
        /// Delegate of Alarm Button Information View Clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void MAlarmButtonInfoView_Clicked(object sender, EventArgs e)
        {
            // Taps before all five alarms are read are ignored, because the page is built from the
            // model data.
            if (mDataRetrievalState == DataRetrievalState.DataRead)
            {
                // Zero-based index of the tapped button, which is also the model slot for that
                // alarm.
                var alarmNo = FindAlarmNo((View)sender);

                // Push Alarm Page.
                UtilityAlarmPageQXSH5 p = new UtilityAlarmPageQXSH5(
                    App.Model.CountDownAlarmData(alarmNo),
                    App.Model.CountDownAlarmNameData(alarmNo),
                     CountDownAlarmResultCallback);

                CardNavigation.Owner.Navigation.Push(p);
            }
        }

        /// <summary>
        /// Delegate of Signal Button Information View Clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void MSignalButtonInfoView_Clicked(object sender, EventArgs e)
        {
            // Signal settings live in the first alarm's data slot. The page's callback writes
            // IsSetSignal back into that slot.
            if (mDataRetrievalState == DataRetrievalState.DataRead)
            {
                UtilityTimeSignalPage p = new UtilityTimeSignalPage(
                    App.Model.CountDownAlarmData(0),
                     SignalResultCallback);

                CardNavigation.Owner.Navigation.Push(p);
             }
        }

        /// <summary>
        /// Invoked when the Card will be displayed.
        /// （アニメーション開始前に呼び出される）
        /// </summary>
        /// <param name="isPageTransition">true if pushed or popped</param>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // Only a push or pop switches the watch view to the utility menu.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            var watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch)
            {
                var connectingWatch = watch as ConnectingWatch;

                // A read already in progress is not restarted, which also keeps the handler from
                // being subscribed twice.
                if (mDataRetrievalState != DataRetrievalState.DataReading)
                {
                    // 情報を読み込んでいない
                    // Read characteristics
                    SetDataRetrievalState(DataRetrievalState.DataReading);
                    
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;

                    // Reading starts at alarm 1 with both response bits pending.
                    // ConnectingWatch_OnUpdatedResponse requests the remaining alarms one at a
                    // time.
                    mCountDownAlarmNo = 1;
                    mReadCharacteristicFlags = 3;
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle,
                        mCountDownAlarmNo);
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting,
                        mCountDownAlarmNo);
                }
            }
            else
            {
                // Non-connected state
                SetDataRetrievalState(DataRetrievalState.NoData);
            }
        }

        /// <summary>
        /// Find alarm number from sender view.
        /// </summary>
        /// <param name="aView">sender view</param>
        /// <returns>alarm number</returns>
        private int FindAlarmNo(View aView)
        {
            // Returns -1 when the view is none of the five buttons.
            int alarmNo = -1;

            for (int i = 0; i < 5; i++)
            {
                if (mAlarmButton[i].Equals(aView))
                {
                    alarmNo = i;
                    break;
                }
            }

            return alarmNo;
        }

        /// <summary>
        /// Invoked when the Card has been hidden.
        /// （アニメーション終了後に呼び出される）
        /// </summary>
        public override void OnDisappearingFinished()
        {
            // In demo mode the state and the subscription are left as they are. The clock is
            // stopped in both cases.
            if (!App.Model.IsDemoMode)
            {
                var watch = mWatchProvider.GetWatch();
                if (watch is ConnectingWatch)
                {
                    // Resetting to NoData makes the next appearance read all five alarms again.
                    SetDataRetrievalState(DataRetrievalState.NoData);

                    var connectingWatch = watch as ConnectingWatch;
                    connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                }
            }

            StopClockUpdater();

            base.OnDisappearingFinished();
        }

        /// <summary>
        /// Set data retrieval state.
        /// </summary>
        /// <param name="state">state</param>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                case DataRetrievalState.DataReading:

                    // Reading looks the same as having no data: dash images, disabled views and no
                    // clock ticks.
                    for (var i = 0; i < 5; i++)
                    {
                        mAlarmInfoView[i].IsNoData = true;

                        mAlarmInfoView[i].IsEnabled = false;
                    }

                    mSignalInfoView.IsNoData = true;

                    mSignalInfoView.IsEnabled = false;

                    StopClockUpdater();
                    break;

                case DataRetrievalState.DataRead:

                    for (var i = 0; i < 5; i++)
                    {
                        mAlarmInfoView[i].IsNoData = false;
                        mAlarmInfoView[i].IsEnabled = true;
                    }

                    mSignalInfoView.IsNoData = false;
                    mSignalInfoView.IsEnabled = true;

                    // Model values are copied into the rows before the clocks are registered, so
                    // the first Update tick already works with the settings just read.
                    UpdateDescription();
                    InitClockUpdater();

                    break;

                case DataRetrievalState.Error:
                default:
                    for (var i = 0; i < 5; i++)
                    {
                        mAlarmInfoView[i].IsNoData = true;

                        mAlarmInfoView[i].IsEnabled = false;
                    }

                    mSignalInfoView.IsNoData = true;

                    mSignalInfoView.IsEnabled = false;

                    StopClockUpdater();
                    break;
            }
        }

        /// <summary>
        /// Callback for ConnectionWatch.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Responses for other characteristics arrive on the same event and are ignored.
            if (e.Target != WatchConstants.GattTarget.CountDownAlarmTitle
                && e.Target != WatchConstants.GattTarget.CountDownAlarmSetting)
            {
                return;
            }

            var watch = mWatchProvider.GetWatch();
            var connectingWatch = watch as ConnectingWatch;
            // The else branch runs when the provider no longer returns a connected watch. The read
            // is then abandoned in the Error state.
            if (connectingWatch != null)
            {
                // Results other than Success change no flags and request nothing further.
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    if (e.Target == WatchConstants.GattTarget.CountDownAlarmTitle)
                    {
                        App.Model.SetCountDownAlarmNameData(
                            mCountDownAlarmNo - 1,
                            new WatchCountDownAlarmNameData(e.Value));
                        // Clears the title bit. The two responses may arrive in either order.
                        mReadCharacteristicFlags &= ~(1 << 0);
                    }
                    else if (e.Target == WatchConstants.GattTarget.CountDownAlarmSetting)
                    {
                        App.Model.SetCountDownAlarmData(
                            mCountDownAlarmNo - 1,
                            new WatchSettingForCountDownAlarmData(e.Value));
                        mReadCharacteristicFlags &= ~(1 << 1);
                    }

                    // The next alarm is requested only after both of this alarm's responses have
                    // arrived. After alarm 5, the card switches to DataRead and stops listening.
                    if (mReadCharacteristicFlags == 0)
                    {
                        mCountDownAlarmNo++;

                        if (mCountDownAlarmNo <= 5)
                        {
                            mReadCharacteristicFlags = 3;
                            connectingWatch.ReadCharacteristic(
                                WatchConstants.GattTarget.CountDownAlarmTitle,
                                mCountDownAlarmNo);
                            connectingWatch.ReadCharacteristic(
                                WatchConstants.GattTarget.CountDownAlarmSetting,
                                mCountDownAlarmNo);
                        }
                        else
                        {
                            SetDataRetrievalState(DataRetrievalState.DataRead);

                            // Stop Read characteristic and Update Description.
                            connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                        }
                    }
                }
            }
            else
            {
                SetDataRetrievalState(DataRetrievalState.Error);

                // Stop Read characteristic.
                var senderWatch = sender as ConnectingWatch;
                if (senderWatch != null)
                {
                    senderWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                }
            }
        }

        /// <summary>
        /// Callback from UtilityTimeSignalPage.
        /// </summary>
        /// <param name="aCountDownAlarmData">Update data by user.</param>
        public void SignalResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData)
        {
            // Copies only IsSetSignal into the first alarm's stored data and stores it again. The
            // other fields of that record are left as they were.
            var localSettingCountDownAlarmData = App.Model.CountDownAlarmData(0);
            localSettingCountDownAlarmData.IsSetSignal = aCountDownAlarmData.IsSetSignal;

            App.Model.SetCountDownAlarmData(
                0, localSettingCountDownAlarmData);
        }

        /// <summary>
        /// Callback from UtilityAlarmPageQXSH5.
        /// </summary>
        /// <param name="aCountDownAlarmData">aCountDownAlarmData</param>
        /// <param name="aCountDownAlarmNameData">aCountDownAlarmNameData</param>
        public void CountDownAlarmResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData)
        {
            // CountDownAlarmNo is one-based, hence the - 1 to reach the model slot for both the
            // setting and the name.
            App.Model.SetCountDownAlarmData(
                aCountDownAlarmData.CountDownAlarmNo - 1,
                aCountDownAlarmData);

            App.Model.SetCountDownAlarmNameData(
                aCountDownAlarmData.CountDownAlarmNo - 1,
                aCountDownAlarmNameData);
        }

        #region UpdateDescription

        /// <summary>
        /// Update data.
        /// </summary>
        private void UpdateDescription()
        {
            for (var i = 0; i < 5; i++)
            {
                var alarm = i;
                WatchSettingForCountDownAlarmData mWatchSettingForCountDownAlarm
                    = App.Model.CountDownAlarmData(alarm);

                mAlarmInfoView[alarm].CaptionText = App.Model.CountDownAlarmNameData(alarm).CountDownAlarmName;
                // AlarmSwitch is assigned before the type and start values. Its colour step
                // therefore uses the view's count-up state from its last tick.
                mAlarmInfoView[alarm].AlarmSwitch = mWatchSettingForCountDownAlarm.IsCountDownAlarmOn;
                mAlarmInfoView[alarm].SetType = mWatchSettingForCountDownAlarm.CountDownAlarmSetType;
                mAlarmInfoView[alarm].StartYear = mWatchSettingForCountDownAlarm.StartYear;
                mAlarmInfoView[alarm].StartMonth = mWatchSettingForCountDownAlarm.StartMonth;
                mAlarmInfoView[alarm].StartDay = mWatchSettingForCountDownAlarm.StartDay;
                mAlarmInfoView[alarm].StartHour = mWatchSettingForCountDownAlarm.StartHour;
                mAlarmInfoView[alarm].StartMinute = mWatchSettingForCountDownAlarm.StartMinute;
                mAlarmInfoView[alarm].IsRepeatEveryYear = mWatchSettingForCountDownAlarm.IsRepeatEveryYear;
                mAlarmInfoView[alarm].IsRepeatEveryMonth = mWatchSettingForCountDownAlarm.IsRepeatEveryMonth;
                mAlarmInfoView[alarm].IsRepeatEveryDay = mWatchSettingForCountDownAlarm.IsRepeatEveryDay;
                // Resetting IsFirstCount means the first tick after a refresh cannot turn off an
                // alarm that had already passed.
                mAlarmInfoView[i].IsFirstCount = true;

                // The signal state is read from the record whose alarm number is 1.
                if (mWatchSettingForCountDownAlarm.CountDownAlarmNo == 1)
                {
                    mSignalInfoView.SignalSwitch = App.Model.CountDownAlarmData(alarm).IsSetSignal;
                }
            }
        }

        #endregion

        #region Clock

        private void InitClockUpdater()
        {
            if (CardNavigation != null)
            {
                // Home-time city of a connected or registered watch. Any other watch, or none,
                // leaves it null, and then no clock is registered.
                City mHTCity = null;
                var watch = mWatchProvider.GetWatch();
                if (watch != null)
                {
                    if (watch is ConnectingWatch)
                    {
                        var connectingWatch = watch as ConnectingWatch;
                        mHTCity = connectingWatch.HTCity;
                    }
                    else if (watch is RegisteredWatch)
                    {
                        var registeredWatch = watch as RegisteredWatch;
                        mHTCity = registeredWatch.HTCity;
                    }
                }

                // The updater is stopped around the re-registration and restarted only if it was
                // running before.
                var wasRunning = CardNavigation.IsClockUpdaterRunning;
                CardNavigation.StopClockUpdater();

                // 以前のクロックの登録を消す
                if (mHTCity != null)
                {
                    // Unregistering first means each view is registered only once, even after
                    // repeated DataRead transitions. Registering an InfoView, an
                    // IDordarioClockView, is what lets its Update method be driven.
                    for (var i = 0; i < 5; i++)
                    {
                        // 前のクロックを消す
                        CardNavigation.UnregisterClock(mAlarmInfoView[i]);
                        // 新しいクロックを登録する
                        CardNavigation.RegisterClock(mAlarmInfoView[i], mHTCity);
                    }
                }

                if (wasRunning)
                {
                    CardNavigation.StartClockUpdater();
                }
            }
        }

        private void StopClockUpdater()
        {
            if (CardNavigation != null)
            {
                CardNavigation.StopClockUpdater();

                for (var i = 0; i < 5; i++)
                {
                    CardNavigation.UnregisterClock(mAlarmInfoView[i]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Layout of this page.
        /// </summary>
        /// <param name="parentWidth">Screen width</param>
        /// <param name="parentHeight">Screen height</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            // The watch image is centred at 93% of the width and at y 280.
            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            WatchBounds = new Rectangle(
                parentWidth * 0.93 - watchWidth / 2,
                280 - watchHeight / 2,
                watchWidth,
                watchHeight);

            // On 4:3 screens the rows are drawn at 0.8 scale. They are laid out wider and shifted
            // left so that, once Scale shrinks them about their centre, they span the screen. A
            // parentWidth of 400 gives width 500 and x -50, drawn from 0 to 400.
            var deviceScale = App.ScreenType == App.AppScreenType.ScreenType4_3 ? 0.8 : 1;
            var width = parentWidth / deviceScale;
            var centerX = (width - parentWidth) / 2;
            centerX = -centerX;
            var centerY = 80.0;

            for (var i = 0; i < 5; i++)
            {
                var backgroundView = mAlarmBackgroundView[i];
                var infoView = mAlarmInfoView[i];
                var buttonView = mAlarmButton[i];

                infoView.Scale = deviceScale;
                buttonView.Scale = deviceScale;
                backgroundView.Scale = deviceScale;

                // Row numbers are one-based to match AlarmNumber and the captions.
                infoView.Number.Text = (i + 1).ToString(CULTUREINFO_US);

                var recatRect = new Rectangle(centerX, centerY, width, 68);

                // add for element layout
                FindElement(backgroundView).Bounds = recatRect;
                FindElement(infoView).Bounds = recatRect;
                // LayoutContent stores the 68-unit height and blanks the texts. It runs on every
                // layout pass.
                infoView.LayoutContent(recatRect.Width, 68);

                var clickRectangle = recatRect;
                FindElement(buttonView).Bounds = clickRectangle;

                // Scale leaves the layout bounds unchanged, so the step between rows is scaled by
                // hand. At scale 1 rows start at y 80, 151, 222, 293 and 364; at 0.8 they are 56.8
                // apart.
                centerY = centerY + (68 + 3) * deviceScale;
            }

            mSignalBackgroundView.Scale = deviceScale;
            mSignalInfoView.Scale = deviceScale;
            mSignalButton.Scale = deviceScale;

            // On 4:3 screens the signal row sits 2 units lower.
            var signalPaddingBottom = App.ScreenType == App.AppScreenType.ScreenType4_3 ? 2 : 0;

            var signalRect = new Rectangle(centerX, centerY + signalPaddingBottom, width, 45);

            FindElement(mSignalBackgroundView).Bounds = signalRect;
            mSignalInfoView.LayoutContent(mSignalInfoView.Width, mSignalInfoView.Height);
            FindElement(mSignalInfoView).Bounds = signalRect;
            FindElement(mSignalButton).Bounds = signalRect;

            // Shows the off state until UpdateDescription applies the stored signal value. It must
            // follow LayoutContent, which measures the slot this text right-aligns to.
            mSignalInfoView.SignalSwitch = false;
        }

        /// <summary>
        /// Dispose this page.
        /// </summary>
        protected override void DisposeItem()
        {
            for (int i = 0; i < 5; i++)
            {
                // Detaches the click handlers added in the constructor.
                mAlarmButton[i].Clicked -= MAlarmButtonInfoView_Clicked;
            }

            mSignalButton.Clicked -= MSignalButtonInfoView_Clicked;

            base.DisposeItem();
        }

        /// <summary>
        /// Initialize page transition.
        /// </summary>
        /// <param name="willAppear">True if the page is going to appear; false if going to disappear</param>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                for (int i = 0; i < 5; i++)
                {
                    // Backgrounds start one contents-area width to the left and slide in to 0.
                    mAlarmBackgroundView[i].TranslationX = -App.Model.Navigation.ContentsArea.Width;
                }

                mSignalBackgroundView.TranslationX = -App.Model.Navigation.ContentsArea.Width;

                // start and end are fractions of PageShowAnimDuration (600 ms), so the slide runs
                // over the first 500 ms.
                var anim = new CardAnimation(
                    start: 0.0 / PageShowAnimDuration,
                    end: 500.0 / PageShowAnimDuration,
                    callBack: delegate (double p)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            mAlarmBackgroundView[i].TranslationX = p;
                        }

                        mSignalBackgroundView.TranslationX = p;
                    },
                    from: -App.Model.Navigation.ContentsArea.Width,
                    to: 0,
                    easing: Easing.Linear,
                    originAction: delegate 
                    {
                    },
                    finishAction: delegate 
                    {
                    },
                    rapidlyChangedOutsideOfDurationRange: false);
                AddPageCardAnimation(anim);

                // Info views fade in from 100 ms to 600 ms, overlapping the slide.
                var anim02 = new CardAnimation(
                    start: 100.0 / PageShowAnimDuration,
                    end: 600.0 / PageShowAnimDuration,
                    callBack: delegate (double p)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            mAlarmInfoView[i].Opacity = p;
                        }

                        mSignalInfoView.Opacity = p;
                    },
                    from: 0,
                    to: 1,
                    easing: Easing.Linear,
                    originAction: delegate
                    {
                    },
                    finishAction: delegate
                    {
                    },
                    rapidlyChangedOutsideOfDurationRange: false);
                AddPageCardAnimation(anim02);

                // The watch view is prepared before its menu fade runs over the first 400 ms.
                CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);

                var anim03 = new CardAnimation(
                    start: 0.0 / PageShowAnimDuration,
                    end: 400.0 / PageShowAnimDuration,
                    callBack: (double p) =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
                    },
                    from: 0.0,
                    to: 1.0,
                    easing: Easing.Linear,
                    originAction: null,
                    finishAction: null,
                    rapidlyChangedOutsideOfDurationRange: false);
                AddPageCardAnimation(anim03);
            }
            else
            {
                // Hiding fades every background and info view from 1 to 0 over the whole duration.
                // The button views are not animated.
                var anim = new CardAnimation(
                    start: 0.0,
                    end: 1.0,
                    callBack: (double p) =>
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            mAlarmBackgroundView[i].Opacity = p;
                            mAlarmInfoView[i].Opacity = p;
                        }

                        mSignalBackgroundView.Opacity = p;
                        mSignalInfoView.Opacity = p;
                    },
                    from: 1.0,
                    to: 0.0);
                AddPageCardAnimation(anim);
            }
        }

        /// <summary>
        /// Invoked when page transition animation finished.
        /// </summary>
        /// <param name="willAppear">True if the page has appeared; false if has disappeared</param>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                for (int i = 0; i < 5; i++)
                {
                    // Forces the final position and opacity so the rows end fully shown, whatever
                    // the last animation step was.
                    mAlarmBackgroundView[i].TranslationX = 0;
                    mAlarmBackgroundView[i].Opacity = 1;
                    mAlarmInfoView[i].Opacity = 1;
                }

                mSignalBackgroundView.TranslationX = 0;
                mSignalBackgroundView.Opacity = 1;
                mSignalInfoView.Opacity = 1;

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

        }

    }
}
