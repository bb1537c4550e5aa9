/*
 * Shows a settings list of five watch alarms and one time signal, each row showing its current
 * state, and keeps that list in step with the watch. When the page appears with a ConnectingWatch
 * and no alarm data yet, it subscribes to OnUpdatedResponse and requests the WatchSettingForALM
 * characteristic. The handler parses the reply into mALMData and five AlarmInfo fields, switches
 * to AlarmRead, which fills the labels, and then unsubscribes. Tapping a row logs analytics and
 * pushes an editing page that gets mALMData and AlarmResultCallback; the callback replaces the
 * data, and the labels are redrawn the next time this page appears.
 */
using System.Globalization;
using Xamarin.Forms;
using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Essentials;

namespace ObvaLix
{
    /// <summary>
    /// Alarm Setting page.
    /// </summary>
    public class UtilityAlarmListPageQXGV1 : GarrezoAppPage
    {
        /// <summary>
        /// Fixed culture so the digits in CreateTimeString come out the same whatever the device
        /// locale is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Alarm setting data.
        /// </summary>
        private WatchSettingForALMData mALMData;

        /// <summary>
        /// Data of the 1st alarm.
        /// </summary>
        private AlarmInfo mAlarmInfo1;

        /// <summary>
        /// Data of the 2nd alarm.
        /// </summary>
        private AlarmInfo mAlarmInfo2;

        /// <summary>
        /// Data of the 3rd alarm.
        /// </summary>
        private AlarmInfo mAlarmInfo3;

        /// <summary>
        /// Data of the 4th alarm.
        /// </summary>
        private AlarmInfo mAlarmInfo4;

        /// <summary>
        /// Data of the 5th alarm.
        /// </summary>
        private AlarmInfo mAlarmInfo5;

        /// <summary>
        /// State of the analysis of acquired data.
        /// </summary>
        private enum DataRetrievalState
        {
            /// <summary>
            /// NoData is set while a read is pending, AlarmRead once the reply has been parsed and
            /// the labels can be filled, and Error when a successful reply arrives for a target
            /// other than WatchSettingForALM.
            /// </summary>
            NoData,
            AlarmRead,
            Error,
        }

        /// <summary>
        /// Watch provider.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Alarm state label (1st).
        /// </summary>
        private DordarioLabel labelAlarm1;
        /// <summary>
        /// Alarm setting button (1st).
        /// </summary>
        private DordarioSettingLineButton lineAlarm1;

        /// <summary>
        /// Alarm state label (2nd).
        /// </summary>
        private DordarioLabel labelAlarm2;
        /// <summary>
        /// Alarm setting button (2nd).
        /// </summary>
        private DordarioSettingLineButton lineAlarm2;

        /// <summary>
        /// Alarm state label (3rd).
        /// </summary>
        private DordarioLabel labelAlarm3;
        /// <summary>
        /// Alarm setting button (3rd).
        /// </summary>
        private DordarioSettingLineButton lineAlarm3;

        /// <summary>
        /// Alarm state label (4th).
        /// </summary>
        private DordarioLabel labelAlarm4;
        /// <summary>
        /// Alarm setting button (4th).
        /// </summary>
        private DordarioSettingLineButton lineAlarm4;

        /// <summary>
        /// Alarm state label (5th).
        /// </summary>
        private DordarioLabel labelAlarm5;
        /// <summary>
        /// Alarm setting button (5th).
        /// </summary>
        private DordarioSettingLineButton lineAlarm5;

        /// <summary>
        /// Signal state label.
        /// </summary>
        private DordarioLabel labelSignal;
        /// <summary>
        /// Time signal setting button.
        /// </summary>
        private DordarioSettingLineButton lineSignal;

        /// <summary>
        /// State of the analysis of acquired data.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="watchProvider">Watch provider</param>
        public UtilityAlarmListPageQXGV1(IWatchProvider watchProvider)
        {
            // The page title comes from the localized resources.
            this.Title = ObvaLix.Resx.AppResources.alarm_b;


            mWatchProvider = watchProvider;

            // The theme is fetched once here for the state labels; the row builders fetch their
            // own copy.
            var theme = App.Model.AppTheme();

            // Each state label is built before its row because the row builder positions it and
            // adds it as a child. The suffix yields automation ids such as ATLabel_StateOfAlarm1
            // for the label and ATButton_Alarm1 for the row.
            labelAlarm1 = CreateStateLabel(theme, "Alarm1");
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
            // The fifth alarm uses the variant with a snooze caption under its title, matching the
            // true flag that MAlarm5_Clicked passes to the editing page.
            lineAlarm5 = CreateLineButtonPlusSnooze(ObvaLix.Resx.AppResources.alarm_5, labelAlarm5, "Alarm5");
            lineAlarm5.Clicked += MAlarm5_Clicked;

            labelSignal = CreateStateLabel(theme, "Signal");
            // The signal row uses its own builder, whose title is set in a 16pt regular family
            // instead of the 18pt design font.
            lineSignal = CreateLineButtonForSignal(ObvaLix.Resx.AppResources.signal, labelSignal, "Signal");
            lineSignal.Clicked += MSignal_Clicked;

            // Rows are stacked with zero spacing and a styled separator after each row. The
            // closing separator uses default styling.
            var layout = new StackLayout
            {
                Spacing = (0),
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
                                new DordarioSeparator(),
                            }
            };

            // Wrapping the stack in a ScrollView lets the rows scroll when they are taller than
            // the screen.
            var scroller = new ScrollView()
            {
                Content = layout,
            };
            this.Content = scroller;
        }

        /// <summary>
        /// Tap event of the touch target of the 1st alarm.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MAlarm1_Clicked(object sender, EventArgs e)
        {
            // Analytics are recorded before navigation. The editing page gets the shared alarm
            // data, the 1-based alarm index, the callback that returns edited data, the row title,
            // and a flag that is true only for alarm 5.
            SendAlarmActionForAdobeAnalytics(1);
            var controlPage = new UtilityAlarmPageGXGV1(mALMData, 1, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_1, false);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Tap event of the touch target of the 2nd alarm.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MAlarm2_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(2);
            var controlPage = new UtilityAlarmPageGXGV1(mALMData, 2, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_2, false);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Tap event of the touch target of the 3rd alarm.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MAlarm3_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(3);
            var controlPage = new UtilityAlarmPageGXGV1(mALMData, 3, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_3, false);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Tap event of the touch target of the 4th alarm.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MAlarm4_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(4);
            var controlPage = new UtilityAlarmPageGXGV1(mALMData, 4, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_4, false);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Tap event of the touch target of the 5th alarm.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MAlarm5_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(5);
            // Only this alarm passes true, matching its row, which is built with the snooze
            // caption.
            var controlPage = new UtilityAlarmPageGXGV1(mALMData, 5, AlarmResultCallback, ObvaLix.Resx.AppResources.alarm_5, true);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Tap event of the touch target of the time signal setting.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Touch event</param>
        private void MSignal_Clicked(object sender, EventArgs e)
        {
            SendTimeSignalActionForAdobeAnalytics();
            // The time signal page edits the same alarm data object and reports back through the
            // same callback as the alarm pages.
            var controlPage = new UtilityTimeSignalPage(mALMData, AlarmResultCallback, ObvaLix.Resx.AppResources.signal);
            this.Navigation.Push(controlPage);
        }

        /// <summary>
        /// Send alarm action for adobe analytics
        /// </summary>
        /// <param name="alarmNum">Alarm number</param>
        private void SendAlarmActionForAdobeAnalytics(int alarmNum)
        {
            // The shared analytics instance is fetched for each event and not kept in a field.
            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartAlarmSeting(alarmNum);
        }

        /// <summary>
        /// Send Timer signal action for adobe analytics
        /// </summary>
        private void SendTimeSignalActionForAdobeAnalytics()
        {
            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            analytics.ActionStartTimeSignalSetting();
        }

        /// <summary>
        /// Called when "OnAppearing" has been started.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // The watch is fetched again each time the page appears, so a change in connection
            // since the last visit is seen here.
            IWatch watch = mWatchProvider.GetWatch();
            // A watch that is not a ConnectingWatch sends the user back to the home page, and
            // nothing is read.
            if (watch is ConnectingWatch)
            {
                ConnectingWatch connectingWatch = watch as ConnectingWatch;

                // The watch is read only until data has been parsed once. After returning from an
                // editing page the state is still AlarmRead, so no new read is made and the labels
                // are redrawn from the data that AlarmResultCallback stored. From NoData or Error
                // a new read is issued.
                if (mDataRetrievalState != DataRetrievalState.AlarmRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // The handler is attached before ReadCharacteristic is called so the reply
                    // cannot arrive before anyone is listening.
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);
                }
                else
                {
                    // Setting AlarmRead again is what redraws the labels with data edited on a
                    // child page.
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                }
            }
            else
            {
                App.Model.BackToHomePage();
            }
        }

        /// <summary>
        /// Called when "OnAppearing" has been finished.
        /// </summary>
        protected override void OnAppearingFinished()
        {
            // These lifecycle overrides only forward to the base page.
            base.OnAppearingFinished();
        }

        /// <summary>
        /// Called when "OnDisappearing" has been started.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            base.OnDisappearingStarted();
        }

        /// <summary>
        /// Called when "OnDisappearing" has been finished.
        /// </summary>
        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// Configure the display state of (the state of) the application on the screen according to the state of data analysis.
        /// </summary>
        /// <param name="state">State of data analysis</param>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // The state is stored before the switch. Only AlarmRead changes the screen; NoData and
            // Error leave the labels as they are.
            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    break;

                case DataRetrievalState.AlarmRead:
                    UpdateAlarmDescription();
                    break;

                case DataRetrievalState.Error:
                    break;
            }
        }

        /// <summary>
        /// System event caused by data reception from the watch.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Result with data.</param>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The watch is fetched again here so the handler can be detached. If the provider no
            // longer returns a ConnectingWatch, the cast gives null and detaching is skipped.
            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;

            // Any result other than Success sends the user back to the home page.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                switch (e.Target)
                {
                    case WatchConstants.GattTarget.WatchSettingForALM:
                        // The raw characteristic value is parsed, and alarms 1 to 5 are taken from
                        // it into the per-alarm fields.
                        mALMData = new WatchSettingForALMData(e.Value);
                        mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                        mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                        mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                        mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                        mAlarmInfo5 = mALMData.GetAlarmInfo(5);
                        // This call comes after all five fields are set because
                        // UpdateAlarmDescription reads every one of them.
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);

                        if (watch != null)
                        {
                            // Detaching after the first handled reply keeps later responses for
                            // other targets on the same watch from reaching this page.
                            watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                        }
                        break;

                    default:
                        // A successful reply for any other target marks the page as Error and also
                        // detaches, so the next appearance issues a new read.
                        SetDataRetrievalState(DataRetrievalState.Error);

                        if (watch != null)
                        {
                            watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                        }
                        break;
                }
            }
            else
            {
                App.Model.BackToHomePage();
            }
        }

        /// <summary>
        /// Use the results from lower page.
        /// </summary>
        /// <param name="alarmData">Alarm setting data.</param>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            // The data is replaced along with all five alarm fields, but the labels are not
            // touched here. They are refreshed when OnAppearingStarted runs again in the AlarmRead
            // state.
            mALMData = alarmData;
            mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }

        /// <summary>
        /// Configure the display state of the application according to data acquired from the watch.
        /// </summary>
        private void UpdateAlarmDescription()
        {
            // An alarm whose condition is OFF shows the localized off text; any other condition
            // shows its time, for example hour 7 and minute 5 shown as 7:05.
            labelAlarm1.Text = mAlarmInfo1.AlarmCondition == AlarmCondition.OFF ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            labelAlarm2.Text = mAlarmInfo2.AlarmCondition == AlarmCondition.OFF ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            labelAlarm3.Text = mAlarmInfo3.AlarmCondition == AlarmCondition.OFF ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            labelAlarm4.Text = mAlarmInfo4.AlarmCondition == AlarmCondition.OFF ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            labelAlarm5.Text = mAlarmInfo5.AlarmCondition == AlarmCondition.OFF ? ObvaLix.Resx.AppResources.off_a : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            // The time signal state is read from the first alarm's info, not from a separate
            // entry.
            labelSignal.Text = mAlarmInfo1.Signal ? ObvaLix.Resx.AppResources.on_a : ObvaLix.Resx.AppResources.off_a;
        }

        /// <summary>
        /// Create a time text.
        /// </summary>
        /// <param name="aHour">Hour</param>
        /// <param name="aMin">Minute</param>
        /// <returns>Time text</returns>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            // Minutes are padded to two digits and hours are not. For example, 7 and 5 give 7:05,
            // and 13 and 30 give 13:30. Both values are unsigned, so no sign can appear.
            var minPart = "";
            if (aMin < 10)
            {
                minPart = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                minPart = aMin.ToString(CULTUREINFO_US);
            }

            return aHour.ToString(CULTUREINFO_US) + ":" + (minPart);
        }

        /// <summary>
        /// Create a state label.
        /// </summary>
        /// <param name="aTheme">Theme</param>
        /// <param name="automationID">Automation ID suffix</param>
        /// <returns>State label</returns>
        public static DordarioLabel CreateStateLabel(IDordarioTheme aTheme, string automationID)
        {
            // The label is right-aligned, kept to one line and cut with an ellipsis at the end, so
            // longer text stays inside the 50-unit slot the row builders give it.
            var optionLabel = new DordarioLabel()
            {
                AutomationId = $"ATLabel_StateOf{automationID}",
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
                FontSize = 18.0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1,
            };
            return optionLabel;
        }

        /// <summary>
        /// Create a line selection button.
        /// </summary>
        /// <param name="aTitle"></param>
        /// <param name="aLabelValue"></param>
        /// <returns></returns>
        public static DordarioSettingLineButton CreateLineButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            // Children are placed through AbsoluteLayout attached properties: the title on the
            // left, the state label before the right edge, and an indicator image at the far
            // right.
            var theme = App.Model.AppTheme();

            var titleLabel = new DordarioLabel()
            {
                AutomationId = $"ATLabel_{automationID}",
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                FontSize = 18.0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // The title width is measured through a platform dependency service and then given 5
            // extra units, so the title's bounds follow the localized text length.
            var nTitleWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(titleLabel);
            AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.YProportional);
            // With YProportional, the y value 0.5 is a fraction of the row height and centres the
            // title vertically, while x 15 stays an absolute left inset.
            AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(15, 0.5, nTitleWidth + 5, AbsoluteLayout.AutoSize));

            // The state label starts 80 units before the content width. With a width of 360 it
            // starts at 280 and ends at 330, where the indicator begins; the 15-unit indicator
            // ends at 345, which leaves a 15-unit right margin.
            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            //                             Click indicator      - label size    - right margin
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30 - 50,
                0.5, 50, AbsoluteLayout.AutoSize));

            // The indicator image takes its look from the theme-dependent setting cell style.
            var indicator = new DordarioImage();
            indicator.Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme());

            AbsoluteLayout.SetLayoutFlags(indicator, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(indicator, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            // Each row is 55 units high and holds the title, the state label and the indicator.
            var button = new DordarioSettingLineButton()
            {
                AutomationId = $"ATButton_{automationID}",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55,
                Children = { titleLabel, aLabelValue, indicator }
            };

            return button;
        }

        /// <summary>
        /// Create a line selection button.
        /// </summary>
        /// <param name="aTitle"></param>
        /// <param name="aLabelValue"></param>
        /// <returns></returns>
        public static DordarioSettingLineButton CreateLineButtonPlusSnooze(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            // Same layout as CreateLineButton, except the left side is a vertical stack of the
            // title and a smaller snooze caption, and that stack is positioned in place of the
            // title.
            var theme = App.Model.AppTheme();

            var titleLabel = new DordarioLabel()
            {
                AutomationId = $"ATLabel_{automationID}",
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                FontSize = 18.0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // The stack width below is based on the title's measured width alone.
            var nTitleWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(titleLabel);
            AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, nTitleWidth + 5, 18));

            var snooze = new DordarioLabel()
            {
                AutomationId = $"ATLabel_Snooze",
                Text = ObvaLix.Resx.AppResources.snooze,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.REGULAR,
                FontSize = 10.0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            AbsoluteLayout.SetLayoutBounds(snooze, new Rectangle(0, 0, nTitleWidth + 5, 10));

            // The stack puts 5 units between the title and the snooze caption.
            var lbl = new StackLayout()
            {
                Spacing = 5,
                Orientation = StackOrientation.Vertical,
                Children = { titleLabel, snooze }
            };
            AbsoluteLayout.SetLayoutFlags(lbl, AbsoluteLayoutFlags.YProportional);
            // The stack is vertically centred at the same 15-unit left inset as plain titles.
            AbsoluteLayout.SetLayoutBounds(lbl, new Rectangle(15, 0.5, nTitleWidth + 5, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            // The state label and indicator use the same right-hand positions as in
            // CreateLineButton.
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30 - 50,
                0.5, 50, AbsoluteLayout.AutoSize));

            var indicator = new DordarioImage();
            indicator.Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme());

            AbsoluteLayout.SetLayoutFlags(indicator, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(indicator, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            var button = new DordarioSettingLineButton()
            {
                AutomationId = $"ATButton_{automationID}",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55,
                Children = { lbl, aLabelValue, indicator }
            };

            return button;
        }

        /// <summary>
        /// Create a line selection button.
        /// </summary>
        /// <param name="aTitle"></param>
        /// <param name="aLabelValue"></param>
        /// <returns></returns>
        public static DordarioSettingLineButton CreateLineButtonForSignal(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            // Differs from CreateLineButton only in the title font: a regular family for
            // non-Japanese text at 16pt instead of the 18pt design font.
            var theme = App.Model.AppTheme();

            var titleLabel = new DordarioLabel()
            {
                AutomationId = $"ATLabel_{automationID}",
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.REGULAR,
                FontSize = 16.0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // The title is measured after its font is set, so the width reflects the 16pt size.
            var nTitleWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(titleLabel);

            AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(15, 0.5, nTitleWidth + 5, AbsoluteLayout.AutoSize));


            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            //                             Click indicator      - label size    - right margin
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30 - 50,
                0.5, 50, AbsoluteLayout.AutoSize));

            var indicator = new DordarioImage();
            indicator.Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme());

            AbsoluteLayout.SetLayoutFlags(indicator, AbsoluteLayoutFlags.YProportional);
            // The indicator sits 30 units before the content width, which is the same position as
            // in the other row builders.
            AbsoluteLayout.SetLayoutBounds(indicator, new Rectangle(
                App.Model.Navigation.ContentsArea.Width - 30, 0.5, 15, 15));

            var button = new DordarioSettingLineButton()
            {
                AutomationId = $"ATButton_{automationID}",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55,
                Children = { titleLabel, aLabelValue, indicator }
            };

            return button;
        }
    }
}
