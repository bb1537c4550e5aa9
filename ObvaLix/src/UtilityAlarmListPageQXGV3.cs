/*
 * Shows the on/off state or time of five watch alarms and a time signal, and opens an editor page
 * for the row the user taps. The constructor builds six rows, each holding a title, a state label
 * and an indicator image, in a scrolling stack, but reads nothing from the watch. Each time the
 * page starts appearing it checks that the watch is a ConnectingWatch. If no alarm data has been
 * read yet, it subscribes to OnUpdatedResponse and requests the ALM characteristic; the handler
 * parses the reply, caches five AlarmInfo objects and then fills the labels. Editor pages get the
 * shared mALMData and hand changes back through AlarmResultCallback, and the next appearing
 * redraws the labels from the cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class UtilityAlarmListPageQXGV3 : GarrezoAppPage
    {
        /// <summary>
        /// A fixed culture so the hour and minute digits format the same whatever the device locale
        /// is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The alarm settings last parsed from the watch or returned by an editor page; null until
        /// the first successful read.
        /// </summary>
        private WatchSettingForALMData mALMData;
        /// <summary>
        /// Cached AlarmInfo per slot, always refilled together from mALMData; slot 1 also supplies
        /// the time-signal flag shown in labelSignal.
        /// </summary>
        private AlarmInfo mAlarmInfo1;
        private AlarmInfo mAlarmInfo2;
        private AlarmInfo mAlarmInfo3;
        private AlarmInfo mAlarmInfo4;
        private AlarmInfo mAlarmInfo5;
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Each state label is created before its row because the row builders position and add the
        /// label they are given; UpdateAlarmDescription later rewrites its Text.
        /// </summary>
        private DordarioLabel labelAlarm1;
        private DordarioSettingLineButton lineAlarm1;
        private DordarioLabel labelAlarm2;
        private DordarioSettingLineButton lineAlarm2;
        private DordarioLabel labelAlarm3;
        private DordarioSettingLineButton lineAlarm3;
        private DordarioLabel labelAlarm4;
        private DordarioSettingLineButton lineAlarm4;
        private DordarioLabel labelAlarm5;
        private DordarioSettingLineButton lineAlarm5;
        private DordarioLabel labelSignal;
        private DordarioSettingLineButton lineSignal;

        /// <summary>
        /// Starts as NoData, the first enum member and default value, so the first
        /// OnAppearingStarted issues a read.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;
        /// <summary>
        /// NoData means a read is pending, AlarmRead means the caches are filled and the labels can
        /// be drawn, and Error means a response came for another target; only AlarmRead stops a new
        /// read on the next appearing.
        /// </summary>
        private enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            Error
        }

        /// <summary>
        /// Builds the UI only; the watch is not touched here, and the alarm read waits for
        /// OnAppearingStarted.
        /// </summary>
        public UtilityAlarmListPageQXGV3(IWatchProvider watchProvider)
        {
            Title = ObvaLix.Resx.AppResources.alarm_b;
            mWatchProvider = watchProvider;

            IDordarioTheme theme = App.Model.AppTheme();

            // Alarm
            labelAlarm1 = CreateStateLabel(theme, "Alarm1");
            // The same automation suffix goes to the state label and the row, giving ids such as
            // "ATLabel_StateOfAlarm1", "ATLabel_Alarm1" and "ATButton_Alarm1".
            lineAlarm1 = CreateLineButton(ObvaLix.Resx.AppResources.alarm_1, labelAlarm1, "Alarm1");
            lineAlarm1.Clicked += MAlarm1_Clicked;

            labelAlarm2 = CreateStateLabel(theme, "Alarm2");
            lineAlarm2 = CreateLineButton(ObvaLix.Resx.AppResources.alarm_2, labelAlarm2, "Alarm2");
            lineAlarm2.Clicked += MAlarm2_Clicked;

            labelAlarm3 = CreateStateLabel(theme, "Alarm3");
            lineAlarm3 = CreateLineButton(ObvaLix.Resx.AppResources.alarm_3, labelAlarm3, "Alarm3");
            lineAlarm3.Clicked += MAlarm3_Clicked;

            labelAlarm4 = CreateStateLabel(theme, "Alarm4");
            lineAlarm4 = CreateLineButton(ObvaLix.Resx.AppResources.alarm_4, labelAlarm4, "Alarm4");
            lineAlarm4.Clicked += MAlarm4_Clicked;

            labelAlarm5 = CreateStateLabel(theme, "Alarm5");
            // Alarm 5 uses the builder that adds a small snooze subtitle under its title.
            lineAlarm5 = CreateLineButtonPlusSnooze(ObvaLix.Resx.AppResources.alarm_5, labelAlarm5, "Alarm5");
            lineAlarm5.Clicked += MAlarm5_Clicked;

            // Time signal
            labelSignal = CreateStateLabel(theme, "Signal");
            // The time signal row uses its own builder, whose title font is 16 rather than 18.
            lineSignal = CreateLineButtonForSignal(ObvaLix.Resx.AppResources.signal, labelSignal, "Signal");
            lineSignal.Clicked += MSignal_Clicked;

            //Create Alarm List area
            var alarmListLayout = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Children =
                {
                    lineAlarm1,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAlarm2,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAlarm3,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAlarm4,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineAlarm5,
                    new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() },
                    lineSignal,
                    new DordarioSeparator()
                }
            };
            //Create Scroll View
            var scrollView = new ScrollView
            {
                Content = alarmListLayout
            };

            // The list sits in a ScrollView so every row stays reachable when the screen is
            // shorter than six 55-high rows and their separators.
            this.Content = scrollView;
        }

        /// <summary>
        /// Each alarm handler passes whatever mALMData holds at the time of the tap, plus the slot
        /// number 1 to 5 and AlarmResultCallback.
        /// </summary>
        void MAlarm1_Clicked(object sender, EventArgs e)
        {
            UtilityAlarmPageGXGV1 page = new UtilityAlarmPageGXGV1(mALMData, 1, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_1, false);
            this.Navigation.Push(page);
        }

        void MAlarm2_Clicked(object sender, EventArgs e)
        {
            UtilityAlarmPageGXGV1 page = new UtilityAlarmPageGXGV1(mALMData, 2, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_2, false);
            this.Navigation.Push(page);
        }

        void MAlarm3_Clicked(object sender, EventArgs e)
        {
            UtilityAlarmPageGXGV1 page = new UtilityAlarmPageGXGV1(mALMData, 3, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_3, false);
            this.Navigation.Push(page);
        }

        void MAlarm4_Clicked(object sender, EventArgs e)
        {
            UtilityAlarmPageGXGV1 page = new UtilityAlarmPageGXGV1(mALMData, 4, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_4, false);
            this.Navigation.Push(page);
        }

        void MAlarm5_Clicked(object sender, EventArgs e)
        {
            // The last argument is true only here, for the slot whose row carries the snooze
            // subtitle; slots 1 to 4 pass false.
            UtilityAlarmPageGXGV1 page = new UtilityAlarmPageGXGV1(mALMData, 5, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_5, true);
            this.Navigation.Push(page);
        }

        void MSignal_Clicked(object sender, EventArgs e)
        {
            // The time signal page gets the same data and callback but no slot number.
            UtilityTimeSignalPage page = new UtilityTimeSignalPage(mALMData, AlarmResultCallback, ObvaLix.Resx.AppResources.signal);
            this.Navigation.Push(page);
        }

        /// <summary>
        /// Runs each time the page starts appearing, including the return from an editor page, so
        /// the branch below decides between a fresh read and a redraw.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            var iWatch = mWatchProvider.GetWatch();
            if (iWatch is ConnectingWatch connecting)
            {
                // After a successful read the state stays AlarmRead, so setting it again re-runs
                // UpdateAlarmDescription and shows edits that arrived through AlarmResultCallback,
                // with no new request to the watch.
                if (mDataRetrievalState != DataRetrievalState.AlarmRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // The handler is attached before the read is issued so it is already in place
                    // when the response arrives.
                    connecting.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    connecting.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);                    
                }
                else
                {
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                }
            }
            else
            {
                // Any watch that is not a ConnectingWatch sends the user back to the home page.
                App.Model.BackToHomePage();
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
        }

        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// Stores the state first; only AlarmRead has a side effect, a redraw of all six labels.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.AlarmRead:
                    UpdateAlarmDescription();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The watch is fetched again here rather than taken from sender, and each unsubscription
        /// below is skipped when it is not a ConnectingWatch.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            var iwatch = mWatchProvider.GetWatch();
            var connecting = iwatch as ConnectingWatch;

            // A non-success result leaves the page for home whatever its target.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                // A successful response for any other characteristic is treated as an Error, so
                // the next appearing reads again.
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // Parses the raw e.Value bytes, then fills all five caches before the state
                    // change, because UpdateAlarmDescription reads them.
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                    mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                    mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                    mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                    mAlarmInfo5 = mALMData.GetAlarmInfo(5);

                    SetDataRetrievalState(DataRetrievalState.AlarmRead);

                    if (connecting != null)
                    {
                        // The handler is detached after one good read; later appearings rely on
                        // the AlarmRead state instead of a new subscription.
                        connecting.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    SetDataRetrievalState(DataRetrievalState.Error);

                    // Remove event handler to avoid undesired single action
                    if (connecting != null)
                    {
                        connecting.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
            else
            {
                App.Model.BackToHomePage();
            }
        }

        /// <summary>
        /// Replaces the data and the five caches but does not touch the labels; they are redrawn
        /// when this page next starts appearing.
        /// </summary>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            this.mALMData = alarmData;
            this.mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            this.mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            this.mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            this.mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            this.mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }

        /// <summary>
        /// Each alarm label shows the off text when its condition is OFF and its time otherwise;
        /// this needs all five caches to be set.
        /// </summary>
        private void UpdateAlarmDescription()
        {
            labelAlarm1.Text = (mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            labelAlarm2.Text = (mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            labelAlarm3.Text = (mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            labelAlarm4.Text = (mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            labelAlarm5.Text = (mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            // The signal state is read from slot 1's AlarmInfo, not from a sixth entry.
            labelSignal.Text = (mAlarmInfo1.Signal == true) ? ObvaLix.Resx.AppResources.on_a : ObvaLix.Resx.AppResources.off_a;
        }

        /// <summary>
        /// The hour is printed unpadded and the minute padded to two digits, so (7, 5) gives "7:05"
        /// and (13, 30) gives "13:30"; values are not range-checked.
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string strMin;
            if (aMin < 10)
            {
                // Minutes 0 to 9 get a leading zero, so 5 becomes "05".
                strMin = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                strMin = "" + aMin.ToString(CULTUREINFO_US);
            }
            return aHour.ToString(CULTUREINFO_US) + ":" + strMin;
        }

        /// <summary>
        /// Builds a 55-high row: a title at x = 15, a 50-wide value label and a 15 by 15 indicator,
        /// each centred vertically through the proportional Y of 0.5.
        /// </summary>
        public static DordarioSettingLineButton CreateLineButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            var theme = App.Model.AppTheme();
            DordarioLabel labelTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // The title's measured text width, from a platform service, sets the title's box
            // width.
            double label_Handler = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelTitle);

            AbsoluteLayout.SetLayoutFlags(labelTitle, AbsoluteLayoutFlags.YProportional);
            // The title box is the measured width plus 5, so a 120-wide title gets a 125-wide box
            // starting at x = 15.
            AbsoluteLayout.SetLayoutBounds(labelTitle, new Rectangle(0 + 15, 0.5, (label_Handler + 5), AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            // The value label's right edge is 30 in from the content width; with a width of 360 it
            // spans x = 280 to 330.
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30 - 50, 0.5, 50, AbsoluteLayout.AutoSize));

            DordarioImage imageIndiacator = new DordarioImage
            {
                Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())
            };
            AbsoluteLayout.SetLayoutFlags(imageIndiacator, AbsoluteLayoutFlags.YProportional);
            // The indicator starts where the value label ends; with a width of 360 it spans 330 to
            // 345, leaving a 15 margin.
            AbsoluteLayout.SetLayoutBounds(imageIndiacator, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            DordarioSettingLineButton line = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55
            };
            // The title goes in first, then the value label, then the indicator.
            line.Children.Add(labelTitle);
            line.Children.Add(aLabelValue);
            line.Children.Add(imageIndiacator);
     
            return line;
        }

        /// <summary>
        /// Same row geometry as CreateLineButton, but the left part is a vertical stack of the
        /// title and a size-10 snooze label.
        /// </summary>
        public static DordarioSettingLineButton CreateLineButtonPlusSnooze(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            var theme = App.Model.AppTheme();

            DordarioLabel labelTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            double label_Handler = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelTitle);
            AbsoluteLayout.SetLayoutBounds(labelTitle, new Rectangle(0, 0, (label_Handler + 5), 18));

            DordarioLabel labelSnooze = new DordarioLabel
            {
                AutomationId = "ATLabel_Snooze",
                Text = ObvaLix.Resx.AppResources.snooze,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.Roboto,
                FontSize = 10,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // The snooze label's width comes from the title's measurement, not its own text.
            AbsoluteLayout.SetLayoutBounds(labelSnooze, new Rectangle(0, 0, (label_Handler + 5), 10));

            StackLayout titleStackLayout = new StackLayout
            {
                Spacing = 5,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                   labelTitle,
                   labelSnooze
                }
            };

            AbsoluteLayout.SetLayoutFlags(titleStackLayout, AbsoluteLayoutFlags.YProportional);
            // Only the stack is placed in the row, at x = 15 and centred vertically, with the
            // title's measured width plus 5.
            AbsoluteLayout.SetLayoutBounds(titleStackLayout, new Rectangle(15.0, 0.5, (label_Handler + 5), AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30 - 50, 0.5, 50, AbsoluteLayout.AutoSize));

            DordarioImage imageIndiacator = new DordarioImage
            {
                Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())
            };
            AbsoluteLayout.SetLayoutFlags(imageIndiacator, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(imageIndiacator, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            DordarioSettingLineButton line = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55
            };
            line.Children.Add(titleStackLayout);
            line.Children.Add(aLabelValue);
            line.Children.Add(imageIndiacator);

            return line;
        }

        /// <summary>
        /// Same geometry as CreateLineButton; only the title font differs, size 16 and set through
        /// NonJapaneseFontFamily instead of DesignFont.
        /// </summary>
        public static DordarioSettingLineButton CreateLineButtonForSignal(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            var theme = App.Model.AppTheme();

            DordarioLabel labelTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.Roboto,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            double label_Handler = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelTitle);

            AbsoluteLayout.SetLayoutFlags(labelTitle, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelTitle, new Rectangle(0 + 15, 0.5, label_Handler + 5, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30 - 50, 0.5, 50, AbsoluteLayout.AutoSize));

            DordarioImage imageIndiacator = new DordarioImage
            {
                Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())
            };
            AbsoluteLayout.SetLayoutFlags(imageIndiacator, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(imageIndiacator, new Rectangle(App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            DordarioSettingLineButton line = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55
            };
            line.Children.Add(labelTitle);
            line.Children.Add(aLabelValue);
            line.Children.Add(imageIndiacator);

            return line;
        }

        /// <summary>
        /// Create Label
        /// </summary>
        /// <param name="aTheme">Theme.</param>
        /// <param name="automationID">Automation ID.</param>
        /// <returns></returns>
        public static DordarioLabel CreateStateLabel(IDordarioTheme aTheme, string automationID)
        {
            // Right-aligned and limited to one line truncated at the end, so text wider than the
            // 50-wide slot is ellipsized; it has no text until UpdateAlarmDescription runs.
            var style = new DordarioLabel
            {
                AutomationId = "ATLabel_StateOf" + automationID,
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
                FontSize = 18,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };

            return style;
        }
    }
}
