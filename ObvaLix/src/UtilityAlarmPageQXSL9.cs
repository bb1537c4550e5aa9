/*
 * Edits one countdown alarm on the connected watch through BLE characteristic reads and writes.
 * OnAppearingStarted builds the switch, the title entry, the time summary, three tab pages and a
 * hidden send button. OnAppearingFinished then reads the alarm's title and setting. Once both
 * replies arrive, Watch_OnUpdatedResponse fills mSelectAlarmInfo (the working copy) and
 * mChangeAlarmInfo (the values last read). Each edit updates the working copy, and
 * ShowButtonAnimation shows the send button only while the two differ. Sending writes both
 * characteristics, Watch_OnWriteResponse then re-reads them, and mWriteFlag tells the read handler
 * whether to end with the write alert or the read alert.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using DordarioLib = DORDARIO_Lib;
using GSEXTLib = SyvoVik;

namespace ObvaLix
{
    /// <summary>
    /// Page for a single alarm. It is also the radio group observer of its tab containers, so a
    /// change on any tab reaches OnChangeButtonState.
    /// </summary>
    class UtilityAlarmPageQXSL9 : GarrezoAppPage
        , BraroVex.IRadioGroupObserver
    {
        /// <summary>
        /// Bit flags for the two pending GATT operations. Both are set (0x03) before a read pair or
        /// a write pair, and each reply clears only its own bit, so zero means both have answered.
        /// </summary>
        const int READ_COUNT_DOWN_ALARM_NAME = 0x01;
        const int READ_COUNT_DOWN_ALARM = 0x02;

        /// <summary>
        /// Child positions inside each tab container. They match the order in which
        /// OnAppearingStarted adds tabLine and then tabLabel, and SwitchTab reads the children by
        /// these indices.
        /// </summary>
        const int LINE_INDEX = 0;
        const int LABEL_INDEX = 1;

        /// <summary>
        /// False during the initial load and true once the send button starts a write. The read
        /// handler uses it to choose between the write result alert and the read result alert.
        /// </summary>
        bool mWriteFlag;
        /// <summary>
        /// Working copy that the controls edit and that gets written to the watch. It is null until
        /// the first read completes.
        /// </summary>
        CountDownAlarmData mSelectAlarmInfo;
        /// <summary>
        /// Snapshot of the values last read from the watch. ShowButtonAnimation compares the
        /// working copy with it to decide whether there is anything to send.
        /// </summary>
        CountDownAlarmData mChangeAlarmInfo;
        int mReadCharacteristicFlags;
        /// <summary>
        /// Taken from the BLE manager when the page starts appearing. It is left null when there is
        /// no connection, and OnAppearingFinished treats that as a reason to go home.
        /// </summary>
        DordarioLib.ConnectingWatch mWatch;
        /// <summary>
        /// Library data for this alarm. It is seeded from the caller, replaced by each successful
        /// read, and overwritten from the working copy just before a write.
        /// </summary>
        DordarioLib.WatchSettingForCountDownAlarmData mCountDownAlarmData;
        DordarioLib.WatchCountDownAlarmNameData mCountDownAlarmNameData;
        /// <summary>
        /// Receives the freshly read data each time both reads complete, including the re-read that
        /// follows a write.
        /// </summary>
        Action<DordarioLib.WatchSettingForCountDownAlarmData, DordarioLib.WatchCountDownAlarmNameData> mCountDownAlarmResultCallback;
        BraroVex.DordarioButton mSendWatchButton;
        LoadingOverlay mLoadingOverlay;
        BraroVex.DordarioLabel mSwitchLabel;
        BraroVex.DordarioSwitch mAlarmSwitch;
        BraroVex.DordarioLabel mTitleLabel;
        BraroVex.DordarioKeyboardEntry mTitleEntry;
        BraroVex.DordarioLabel mTimeLabel;
        BraroVex.DordarioLabel mTimeDetail;
        /// <summary>
        /// The three tab containers, in the order one-time, daily, schedule. This order matches
        /// TAB_STRING, mTabPage and IndexToSetType.
        /// </summary>
        BraroVex.DordarioCheckboxContainer[] mTab = new BraroVex.DordarioCheckboxContainer[3];
        string[] TAB_STRING = new string[] {
            ObvaLix.Resx.AppResources.one_time,
            ObvaLix.Resx.AppResources.daily_a,
            ObvaLix.Resx.AppResources.schedule
        };
        /// <summary>
        /// Tab content views, each at the same index as its tab. Only the selected one is visible.
        /// </summary>
        AbsoluteLayout[] mTabPage = new AbsoluteLayout[3];
        AbsoluteLayout mLayoutTab;
        /// <summary>
        /// Stays false until the first read completes, so ShowButtonAnimation ignores control
        /// events that fire while the page is being filled.
        /// </summary>
        bool mAnimFlag;
        /// <summary>
        /// True while the send button is shown, so repeated calls don't restart the same slide
        /// animation.
        /// </summary>
        bool mAnimState;
        bool mIsNonJapaneseFontFamily;

        public UtilityAlarmPageQXSL9(DordarioLib.WatchSettingForCountDownAlarmData aCountDownAlarmData
            , DordarioLib.WatchCountDownAlarmNameData aCountDownAlarmNameData
            , Action<DordarioLib.WatchSettingForCountDownAlarmData, DordarioLib.WatchCountDownAlarmNameData>
                aAlarmResultCallback)
        {
            // The alarm number is formatted with the fixed en-US culture, so the title digits
            // don't depend on the device locale.
            Title = ObvaLix.Resx.AppResources.alarm_a + " " +
                    aCountDownAlarmData.CountDownAlarmNo.ToString(CULTUREINFO_US);

            //  Parameters
            mCountDownAlarmData = aCountDownAlarmData;
            mCountDownAlarmNameData = aCountDownAlarmNameData;
            mCountDownAlarmResultCallback = aAlarmResultCallback;
        }

        /// <summary>
        /// Builds the whole page only when a watch is connected. Without a connection it stores
        /// null and returns with Content unset, and OnAppearingFinished then sends the user home.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            if (App.Model.IsConnected)
            {
                mWatch = DordarioLib.BLEManager.Instance.ConnectingWatch;
            }
            else
            {
                mWatch = null;
                return;
            }

            var theme = App.Model.AppTheme();
            // Running top offset for the stacked rows. The switch row sits at 35, the title and
            // time block at 90 after adding 55, and the tab area at 176 after adding 86.
            double y = 35.0;

            StackLayout layout0;
            AbsoluteLayout titleLayout;
            StackLayout horizontalLayout;
            BraroVex.DordarioKeyboardView keyboardView;

            //
            //	Switch
            //
            {
                mSwitchLabel = new BraroVex.DordarioLabel
                {
                    AutomationId = "ATLabel_Switch",
                    Text = ObvaLix.Resx.AppResources.on_off_settings,
                    TextColor = Color.FromRgb(153, 153, 153),
                    FontSize = 11.0
                };

                mAlarmSwitch = new BraroVex.DordarioSwitch
                {
                    AutomationId = "ATSwitch_State",
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 15, 0),
                    TrackOnColor = theme.GetBackgroundColor(BraroVex.DordarioSwitch.ThemeKeyTrackOnKey),
                    TrackOffColor = theme.GetBackgroundColor(BraroVex.DordarioSwitch.ThemeKeyTrackOffKey)
                };

                // Copies the switch state into the working copy and re-evaluates the send button.
                // This relies on mSelectAlarmInfo having been built by the first read.
                mAlarmSwitch.Toggled += (s, a) =>
                {
                    mSelectAlarmInfo.IsCountDownAlarmOn = a.Value;
                    ShowButtonAnimation(mSendWatchButton, mAnimFlag);
                };

                AbsoluteLayout.SetLayoutFlags(mAlarmSwitch, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(mAlarmSwitch, new Rectangle(0, 0, 1, 1));

                layout0 = new StackLayout
                {
                    BackgroundColor = theme.GetBackgroundColor(
                        BraroVex.DordarioSettingLineButton.ThemeKey),
                    HeightRequest = 45,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Children = {
                            new StackLayout
                            {
                                Margin = new Thickness(15, 0, 0, 0),
                                Orientation = StackOrientation.Vertical,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.Center,
                                Spacing = 7,
                                Children = {
                                    mSwitchLabel
                                }
                            },
                            mAlarmSwitch
                        }
                };

                AbsoluteLayout.SetLayoutFlags(layout0, AbsoluteLayoutFlags.WidthProportional);
                // Full width and 45 high at the current offset. Adding 55 to y leaves a 10-unit
                // gap before the next block.
                AbsoluteLayout.SetLayoutBounds(layout0, new Rectangle(0, y, 1, 45));
                y += 55;
            }

            //
            //	Title
            //
            {
                mTitleLabel = new BraroVex.DordarioLabel
                {
                    AutomationId = "ATLabel_Title",
                    TextColor = Color.FromRgb(153, 153, 153),
                    FontSize = 11,
                    Text = ObvaLix.Resx.AppResources.title
                };
                AbsoluteLayout.SetLayoutFlags(mTitleLabel, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mTitleLabel,
                    new Rectangle(15, 0.5,
                        AbsoluteLayout.AutoSize,
                        AbsoluteLayout.AutoSize));

                // Entry width is the content width minus the 135 left offset and a 15 right
                // margin. For a 375-wide area this gives 225.
                var length = App.Model.Navigation.ContentsArea.Width - 15 - 135;
                // Rounded background at the same position and width as the entry, 26 high. It sits
                // behind the entry because it is listed before the entry in titleLayout.
                var entryShape = new BraroVex.DordarioShapeView
                {
                    BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_BACKGROUND_ENTRY),
                    BorderWidth = 0,
                    CornerRadius = 2
                };
                AbsoluteLayout.SetLayoutFlags(entryShape, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(entryShape,
                    new Rectangle(135, 0.5, length, 26));

                mTitleEntry = CreateEntry(theme);
                AbsoluteLayout.SetLayoutFlags(mTitleEntry, AbsoluteLayoutFlags.YProportional);
                AbsoluteLayout.SetLayoutBounds(mTitleEntry,
                    new Rectangle(135, 0.5, length, AbsoluteLayout.AutoSize));

                keyboardView = new BraroVex.DordarioKeyboardView();
                AbsoluteLayout.SetLayoutBounds(keyboardView,
                    new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                // Each entry change is handed to the shared keyboard view. That view is added last
                // to the page, so it sits above the other children.
                mTitleEntry.OnChangeEntry += keyboardView.SetEntry;

                titleLayout = new AbsoluteLayout
                {
                    BackgroundColor = theme.GetBackgroundColor(
                        BraroVex.DordarioSettingLineButton.ThemeKey),
                    HeightRequest = 43,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = {
                            entryShape,
                            mTitleLabel,
                            mTitleEntry
                        }
                };
            }

            //	Time
            //
            {
                mTimeLabel = new BraroVex.DordarioLabel
                {
                    AutomationId = "ATLabel_Time",
                    TextColor = Color.FromRgb(153, 153, 153),
                    FontSize = 11,
                    Text = ObvaLix.Resx.AppResources.date_and_time_settings
                };

                // Right-hand summary of the chosen time. It starts empty and is filled by
                // UpdateAlarmText.
                mTimeDetail = new BraroVex.DordarioLabel
                {
                    AutomationId = "ATLabel_TimeDetail",
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 15, 0),
                    TextColor = Color.FromRgb(255, 255, 255),
                    FontSize = 11,
                    Text = ""
                };
                AbsoluteLayout.SetLayoutFlags(mTimeDetail, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(mTimeDetail, new Rectangle(0, 0, 1, 1));

                var timeLayout = new StackLayout
                {
                    BackgroundColor = theme.GetBackgroundColor(
                        BraroVex.DordarioSettingLineButton.ThemeKey),
                    HeightRequest = 43,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Children = {
                            new StackLayout
                            {
                                Margin = new Thickness(15, 0, 0, 0),
                                Orientation = StackOrientation.Vertical,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.Center,
                                Spacing = 7,
                                Children = {
                                    mTimeLabel
                                }
                            },
                            mTimeDetail
                        }
                };

                AbsoluteLayout.SetLayoutFlags(timeLayout, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(timeLayout, new Rectangle(0, 0, 1, 43));

                // Stacks the title row, a separator and the time row. The bounds height 43 + 43 +
                // 1 covers both rows and the 1-unit separator, and y then advances by 86.
                horizontalLayout = new StackLayout
                {
                    BackgroundColor = theme.GetBackgroundColor(
                        BraroVex.DordarioSettingLineButton.ThemeKey),
                    Spacing = 0,
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Children = {
                            titleLayout,
                            new BraroVex.DordarioSeparator
                            {
                                Style = SettingsStyle.SettingLineSeparatorStyle()
                            },
                            timeLayout
                        }
                };

                AbsoluteLayout.SetLayoutFlags(horizontalLayout, AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(horizontalLayout,
                    new Rectangle(0, y, 1, 43 + 43 + 1));
                y += 86;
            }

            //
            //	Button
            //
            {
                // Hidden until ShowButtonAnimation finds an edit. mWatch is non-null here because
                // the method has already returned when there is no connection.
                mSendWatchButton = new BraroVex.DordarioButton
                {
                    AutomationId = "ATButton_Setting",
                    Style = SettingsStyle.SettingButtonStyle(),
                    BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                    Source = ImageOfSendWatch(theme, mWatch.WatchModel),
                    FontSize = 14,
                    NonJapaneseFontFamily = mIsNonJapaneseFontFamily ? BraroVex.DordarioLabel.DordarioLabelFontFamily.ShantellSans : BraroVex.DordarioLabel.DordarioLabelFontFamily.NONE,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                    Text = ObvaLix.Resx.AppResources.send_setting_to_watch,
                    IsVisible = false
                };

                // Send handler. It may first warn about a past schedule, then shows the loading
                // overlay, copies the working copy into the library data and writes the name and
                // the setting, tracking both replies through the flag bits.
                mSendWatchButton.Clicked += async (s, a) =>
                {
                    // UX Rule, set a very soon date and time is not allowed.
                    if (mSelectAlarmInfo.CountDownAlarmSetType == DordarioLib.CountDownAlarmSetType.Schedule
                        && mSelectAlarmInfo.IsCountDownAlarmOn)
                    {
                        // Compares against the watch's own city time when a watch is present,
                        // otherwise against the phone clock.
                        DateTime watchTime = (mWatch != null) ? mWatch.HTCityTimeInfo.DateTime : DateTime.Now;

                        // A repeating field is set one above the watch's current value, so it
                        // compares as later and ends the walk without a warning unless an earlier
                        // field has already decided. For example, with IsRepeatEveryYear the year
                        // is the watch year plus one, so no warning is ever raised.
                        int checkYear = (mSelectAlarmInfo.IsRepeatEveryYear) ? watchTime.Year + 1 : mSelectAlarmInfo.StartYear;
                        int checkMonth = (mSelectAlarmInfo.IsRepeatEveryMonth) ? watchTime.Month + 1 : mSelectAlarmInfo.StartMonth;
                        int checkDay = (mSelectAlarmInfo.IsRepeatEveryDay) ? watchTime.Day + 1 : mSelectAlarmInfo.StartDay;

                        int hour = mSelectAlarmInfo.StartHour;
                        int min = mSelectAlarmInfo.StartMinute;

                        // Walks year, month, day, hour and minute from most to least significant.
                        // A strictly earlier field marks the time as past, and an equal field
                        // defers to the next one. Example: the watch reads 14:30 on the start day
                        // and the start is 14:30, so the hours are equal and min 30 <= 30, and the
                        // warning appears.
                        bool needConfirm = false;

                        if (checkYear < watchTime.Year)
                        {
                            needConfirm = true;
                        }
                        else if (checkYear == watchTime.Year)
                        {
                            if (checkMonth < watchTime.Month)
                            {
                                needConfirm = true;
                            }
                            else if (checkMonth == watchTime.Month)
                            {
                                if (checkDay < watchTime.Day)
                                {
                                    needConfirm = true;
                                }
                                else if (checkDay == watchTime.Day)
                                {
                                    if (hour < watchTime.Hour)
                                    {
                                        needConfirm = true;
                                    }
                                    else if ((hour == watchTime.Hour) && (min <= watchTime.Minute))
                                    {
                                        needConfirm = true;
                                    }
                                }
                            }
                        }

                        // The alert is informational only. Once it is dismissed, the send goes
                        // ahead with the same values.
                        if (needConfirm)
                        {
                            await DisplayAlert(null, ObvaLix.Resx.AppResources.itturns_off_if_a_past_date,
                                ObvaLix.Resx.AppResources.ok);
                        }
                    }

                    // The overlay stays up until a write fails or the re-read that follows a
                    // successful write completes.
                    mLoadingOverlay = new LoadingOverlay();
                    Navigation.ShowOverlay(mLoadingOverlay);

                    // ref lets the copies land in the page's own fields whether the library types
                    // are classes or structs. The alarm number itself is not copied back.
                    mSelectAlarmInfo.UpdateCountDownAlarmData(ref mCountDownAlarmData);
                    mSelectAlarmInfo.UpdateCountDownAlarmNameData(ref mCountDownAlarmNameData);

                    // Both bits are set again so Watch_OnWriteResponse can count the two write
                    // replies.
                    mReadCharacteristicFlags = READ_COUNT_DOWN_ALARM_NAME | READ_COUNT_DOWN_ALARM;

                    // The handler is subscribed before writing so no reply is missed. mWriteFlag
                    // marks the later read as the confirmation of this write.
                    mWatch.OnWriteResponse += Watch_OnWriteResponse;
                    mWriteFlag = true;

                    // The name is written before the setting. The handler accepts the replies in
                    // either order, because each clears only its own bit.
                    mWatch.WriteCharacteristic(mCountDownAlarmNameData);
                    mWatch.WriteCharacteristic(mCountDownAlarmData);

                    // Records the start of the BLE exchange for analytics before any reply
                    // arrives.
                    AdobeAnalytics.AdobeMobileAnalytics adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                    adobeAnalytics.ActionStartBLECommunication(mWatch.ModelName,
                        AdobeAnalytics.ReasonOfConnection.CountDownAlarmSetting,
                        "event108");
                };

                AbsoluteLayout.SetLayoutFlags(mSendWatchButton,
                    AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
                // Pinned to the bottom edge across the full width at its natural height.
                AbsoluteLayout.SetLayoutBounds(mSendWatchButton,
                    new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            }

            //
            //	Tab
            //
            const int kQtyTab = 3;
            mLayoutTab = new AbsoluteLayout();

            AbsoluteLayout.SetLayoutFlags(mLayoutTab,
                AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(mLayoutTab,
                new Rectangle(0, y, 1, 1));

            // Each tab takes a third of the content width. With a width of 375 that is 125, so the
            // tabs start at 0, 125 and 250.
            double width = App.Model.Navigation.ContentsArea.Width / 3;

            for (int i = 0; i < kQtyTab; ++i)
            {
                var tabLabel = new BraroVex.DordarioLabel
                {
                    AutomationId = "ATLabel_Tab",
                    TextColor = Color.FromRgb(153, 153, 153),
                    FontSize = 14,
                    Text = TAB_STRING[i],
                    DesignFont = BraroVex.DordarioLabel.HELVETICA_NEUE_REGULAR
                };
                AbsoluteLayout.SetLayoutFlags(tabLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(tabLabel,
                    new Rectangle(0.5, 0.5,
                        AbsoluteLayout.AutoSize,
                        AbsoluteLayout.AutoSize));

                // Top rule of each tab, 1 high and as wide as the tab. SwitchTab later recolours
                // and resizes it through LINE_INDEX.
                var tabLine = new BoxView
                {
                    BackgroundColor = Color.FromRgb(68, 68, 68)
                };
                AbsoluteLayout.SetLayoutFlags(tabLine, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(tabLine,
                    new Rectangle(0, 0, width, 1));

                // With this page as RadioGroup, state changes on the containers are reported to
                // OnChangeButtonState.
                mTab[i] = new BraroVex.DordarioCheckboxContainer
                {
                    AutomationId = "ATCheckbox_Tab" + i,
                    BackgroundColor = Color.FromRgb(32, 32, 32),
                    StateMode = BraroVex.CheckBoxMode.RadioButton,
                    RadioGroup = this,
                    Children = {
                            tabLine,
                            tabLabel,
                        }
                };

                AbsoluteLayout.SetLayoutFlags(mTab[i], AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mTab[i],
                    new Rectangle(width * i, 0, width, 36));
                mLayoutTab.Children.Add(mTab[i]);

                // A 1-wide vertical divider is drawn at the left edge of each tab after the first,
                // so three tabs get two dividers.
                if (i > 0)
                {
                    var separator = new BoxView
                    {
                        BackgroundColor = Color.FromRgb(68, 68, 68)
                    };
                    AbsoluteLayout.SetLayoutFlags(separator, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(separator,
                        new Rectangle(width * i, 0, 1, 36));
                    mLayoutTab.Children.Add(separator);
                }
            }

            // Each tab view reports picker changes through the callback given to Initialze. A time
            // chosen here also makes one-time the working alarm type. The repeat flags passed back
            // are ignored for this type.
            var oneTime = new UtilityAlarmOneTimeViewQXSL9();
            oneTime.Initialze((aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = DordarioLib.CountDownAlarmSetType.OneTime;
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;
                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(oneTime,
                AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(oneTime, new Rectangle(0, 36, 1, 1));
            mTabPage[0] = oneTime;
            mLayoutTab.Children.Add(oneTime);

            // Works like the one-time view but marks the alarm as Daily.
            var daily = new UtilityAlarmDailyViewQXSL9();
            daily.Initialze((aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = DordarioLib.CountDownAlarmSetType.Daily;
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;
                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(daily,
                AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(daily, new Rectangle(0, 36, 1, 1));
            mTabPage[1] = daily;
            mLayoutTab.Children.Add(daily);

            var schedule = new UtilityAlarmScheduleViewQXSL9();
            // Schedule callback. A year, month or day of zero or less leaves the stored value
            // unchanged, while the hour, the minute and the three repeat flags are always taken.
            schedule.Initialze((aStartYear, aStartMonth, aStartDay, aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay, aIsPicker) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = DordarioLib.CountDownAlarmSetType.Schedule;
                if (aStartYear > 0)
                {
                    mSelectAlarmInfo.StartYear = aStartYear;
                }
                if (aStartMonth > 0)
                {
                    mSelectAlarmInfo.StartMonth = aStartMonth;
                }
                if (aStartDay > 0)
                {
                    // The day is capped at what MaxDay returns for the stored year and month and
                    // the repeat flags. A day left over from a longer month is therefore reduced
                    // before it is stored.
                    int dayMax = BraroVex.DordarioTimePickerView3.MaxDay(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, !aIsEveryYear, !aIsEveryMonth);
                    aStartDay = Math.Min(dayMax, aStartDay);
                    mSelectAlarmInfo.StartDay = aStartDay;
                }
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;
                mSelectAlarmInfo.IsRepeatEveryYear = aIsEveryYear;
                mSelectAlarmInfo.IsRepeatEveryMonth = aIsEveryMonth;
                mSelectAlarmInfo.IsRepeatEveryDay = aIsEveryDay;
                // When the change did not come from the picker itself, the stored values,
                // including a capped day, are pushed back into the view.
                if (!aIsPicker)
                {
                    UpdateTabInfo();
                }
                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(schedule,
                AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(schedule, new Rectangle(0, 36, 1, 1));
            mTabPage[2] = schedule;
            mLayoutTab.Children.Add(schedule);

            // The tabs stay hidden until the first read fills the working copy, so they can't be
            // used before mSelectAlarmInfo exists.
            mLayoutTab.IsVisible = false;


            //  Page
            //
            var absoluteLayout = new AbsoluteLayout
            {
                Children = {
                        layout0,
                        horizontalLayout,
                        mLayoutTab,
                        mSendWatchButton,
                        keyboardView
                    }
            };

            // The order of the children sets the z-order. The keyboard view, added last, is drawn
            // above everything, and the send button sits above the tab area.
            Content = absoluteLayout;
        }

        /// <summary>
        /// Finds which of the three containers changed, makes its type the working type, and
        /// refreshes every control from the working copy. A sender that matches no tab is ignored.
        /// </summary>
        void BraroVex.IRadioGroupObserver.OnChangeButtonState(BraroVex.IRadioGroupProperty aCheckBox)
        {
            for (int i = 0; i < 3; ++i)
            {
                if (mTab[i].Equals(aCheckBox))
                {
                    mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(i);
                    UpdateAlarmInfo();
                    ShowButtonAnimation(mSendWatchButton, mAnimFlag);
                    break;
                }
            }
        }

        /// <summary>
        /// Title entry limited to 18 characters. Each accepted change goes into the working copy's
        /// name.
        /// </summary>
        BraroVex.DordarioKeyboardEntry CreateEntry(BraroVex.IDordarioTheme aTheme)
        {
            var entry = new BraroVex.DordarioKeyboardEntry
            {
                AutomationId = "ATEntry_Title",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 10, 0),
                FontSize = 12,
                TextColor = Color.FromRgb(255, 255, 255),
                MaxTextLength = 18,
            };

            entry.TextChanged += (sender, e) =>
            {
                // Null or over-long text is undone by restoring the previous text. The name is
                // reset to that previous value so the working copy matches the field.
                if ((e.NewTextValue == null) || (e.NewTextValue.Length > 18))
                {
                    entry.Text = e.OldTextValue;
                    mSelectAlarmInfo.CountDownAlarmName = e.OldTextValue;
                    return;
                }
                mSelectAlarmInfo.CountDownAlarmName = e.NewTextValue;
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            };

            entry.Unfocused += (sender, e) =>
            {
            };

            return entry;
        }

        /// <summary>
        /// Selects one tab. Its rule turns red and 1.5 high, its label white, its background black,
        /// and its page becomes visible. The other two get the gray 1-high rule, a gray label, a
        /// dark background and a hidden page. It also sets the working type from the index.
        /// </summary>
        void SwitchTab(int aIndex)
        {
            var length = App.Model.Navigation.ContentsArea.Width - 15 - 135;
            mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(aIndex);
            for (int i = 0; i < 3; ++i)
            {
                // Cast to AbsoluteLayout to reach the container's children by position.
                var line = ((AbsoluteLayout)mTab[i]).Children[LINE_INDEX];
                var label = ((AbsoluteLayout)mTab[i]).Children[LABEL_INDEX] as BraroVex.DordarioLabel;
                if (aIndex == i)
                {
                    line.BackgroundColor = Color.FromRgb(227, 11, 32);
                    AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(line,
                        new Rectangle(0, 0, length, 1.5));
                    label.TextColor = Color.FromRgb(255, 255, 255);
                    mTab[i].BackgroundColor = Color.Black;
                    mTabPage[i].IsVisible = true;
                }
                else
                {
                    line.BackgroundColor = Color.FromRgb(68, 68, 68);
                    AbsoluteLayout.SetLayoutFlags(line, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(line,
                        new Rectangle(0, 0, length, 1));
                    label.TextColor = Color.FromRgb(153, 153, 153);
                    mTab[i].BackgroundColor = Color.FromRgb(32, 32, 32);
                    mTabPage[i].IsVisible = false;
                }
            }

            KeepConnection(); //接続延長要求
        }

        /// <summary>
        /// Pushes the whole working copy into the controls in one pass: the switch, the title, the
        /// selected tab, the summary text, and then the pickers of the selected tab view.
        /// </summary>
        void UpdateAlarmInfo()
        {
            mAlarmSwitch.IsToggled = ConvertAlarmConditionToSwitch(mSelectAlarmInfo);
            mTitleEntry.Text = mSelectAlarmInfo.CountDownAlarmName;
            SwitchTab(SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType));
            UpdateAlarmText();
            UpdateTabInfo();
        }

        /// <summary>
        /// Summary text per type. One-time shows the time, daily prefixes the localized daily word,
        /// and schedule uses the full date string that accounts for the repeat flags.
        /// </summary>
        void UpdateAlarmText()
        {
            switch (mSelectAlarmInfo.CountDownAlarmSetType)
            {
                case DordarioLib.CountDownAlarmSetType.OneTime:
                    mTimeDetail.Text = CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;

                case DordarioLib.CountDownAlarmSetType.Daily:
                    mTimeDetail.Text = ObvaLix.Resx.AppResources.daily_a + ", " +
                        CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;

                case DordarioLib.CountDownAlarmSetType.Schedule:
                    mTimeDetail.Text = CreateDateTimeString(mSelectAlarmInfo.StartYear,
                        mSelectAlarmInfo.StartMonth,
                        mSelectAlarmInfo.StartDay,
                        mSelectAlarmInfo.StartHour,
                        mSelectAlarmInfo.StartMinute,
                        mSelectAlarmInfo.IsRepeatEveryYear,
                        mSelectAlarmInfo.IsRepeatEveryMonth,
                        mSelectAlarmInfo.IsRepeatEveryDay);
                    break;
            }
        }

        /// <summary>
        /// Sends the working values into the view for the current type. The mTabPage order matches
        /// SetTypeToIndex, so the as cast finds the expected view type.
        /// </summary>
        void UpdateTabInfo()
        {
            Xamarin.Forms.View page = mTabPage[SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType)];

            switch (mSelectAlarmInfo.CountDownAlarmSetType)
            {
                case DordarioLib.CountDownAlarmSetType.OneTime:
                    var oneTime = page as UtilityAlarmOneTimeViewQXSL9;
                    oneTime.UpdateSchedule(mSelectAlarmInfo.StartHour,
                                           mSelectAlarmInfo.StartMinute);
                    break;

                case DordarioLib.CountDownAlarmSetType.Daily:
                    var daily = page as UtilityAlarmDailyViewQXSL9;
                    daily.UpdateSchedule(mSelectAlarmInfo.StartHour,
                                         mSelectAlarmInfo.StartMinute);
                    break;

                case DordarioLib.CountDownAlarmSetType.Schedule:
                    var schedule = page as UtilityAlarmScheduleViewQXSL9;
                    schedule.UpdateSchedule(mSelectAlarmInfo.StartYear,
                                            mSelectAlarmInfo.StartMonth,
                                            mSelectAlarmInfo.StartDay,
                                            mSelectAlarmInfo.StartHour,
                                            mSelectAlarmInfo.StartMinute,
                                            mSelectAlarmInfo.IsRepeatEveryYear,
                                            mSelectAlarmInfo.IsRepeatEveryMonth,
                                            mSelectAlarmInfo.IsRepeatEveryDay);
                    break;
            }
        }

        /// <summary>
        /// Maps a tab index to a type. Any index other than 0, 1 or 2 falls back to OneTime.
        /// </summary>
        DordarioLib.CountDownAlarmSetType IndexToSetType(int aIndex)
        {
            DordarioLib.CountDownAlarmSetType setType = DordarioLib.CountDownAlarmSetType.OneTime;

            switch (aIndex)
            {
                case 0:
                    setType = DordarioLib.CountDownAlarmSetType.OneTime;
                    break;

                case 1:
                    setType = DordarioLib.CountDownAlarmSetType.Daily;
                    break;

                case 2:
                    setType = DordarioLib.CountDownAlarmSetType.Schedule;
                    break;
            }

            return setType;
        }

        /// <summary>
        /// Inverse of IndexToSetType. It returns -1 for a type outside the three handled here.
        /// </summary>
        int SetTypeToIndex(DordarioLib.CountDownAlarmSetType aSetType)
        {
            int index = -1;
            if (aSetType == DordarioLib.CountDownAlarmSetType.OneTime)
            {
                index = 0;
            }
            else if (aSetType == DordarioLib.CountDownAlarmSetType.Daily)
            {
                index = 1;
            }
            else if (aSetType == DordarioLib.CountDownAlarmSetType.Schedule)
            {
                index = 2;
            }

            return index;
        }

        /// <summary>
        /// Starts the initial load. With a connection it shows the overlay, subscribes to read
        /// replies, and requests the title and the setting for this alarm number.
        /// </summary>
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // When the connection was lost after OnAppearingStarted stored a watch, the page just
            // returns without reading.
            if (!App.Model.IsConnected)
            {
                // OnAppearingStarted leaves mWatch null when there is no connection, so the page
                // goes back home.
                if (mWatch == null)
                {
                    App.Model.BackToHomePage(null, null, false);
                }
                return;
            }

            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            // False marks this as the initial read, so the read handler ends with the read alert
            // and not the write alert.
            mWriteFlag = false;

            // The alarm number from the caller's data selects which alarm the two reads target.
            int targetIndex = mCountDownAlarmData.CountDownAlarmNo;

            mReadCharacteristicFlags = READ_COUNT_DOWN_ALARM_NAME | READ_COUNT_DOWN_ALARM;

            mWatch.ReadCharacteristic(DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle, targetIndex);
            mWatch.ReadCharacteristic(DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting, targetIndex);
        }

        /// <summary>
        /// Collects the two read replies, handling only the title and setting targets. Once both
        /// succeed, it reports them to the caller, rebuilds the working copy and the snapshot,
        /// refreshes the controls and reveals the tabs. When nothing is pending, it closes the
        /// overlay and shows the alert for this reply.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, DordarioLib.UpdatedResponseEventArgs e)
        {
            if ((e.Target != DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle) &&
                (e.Target != DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting))
            {
                return;
            }

            bool successReadData = false;

            // A successful read clears its bit. A failed one ends the wait: the handler is detached
            // and the flags are cleared, so the result is handled below at once.
            if (e.Result == DordarioLib.WatchConstants.GattResult.Success)
            {
                if (e.Target == DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle)
                {
                    // Each reply replaces the stored library data with an object parsed from the
                    // raw value.
                    mCountDownAlarmNameData = new DordarioLib.WatchCountDownAlarmNameData(e.Value);
                    mReadCharacteristicFlags &= ~READ_COUNT_DOWN_ALARM_NAME;
                }
                else if (e.Target == DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting)
                {
                    mCountDownAlarmData = new DordarioLib.WatchSettingForCountDownAlarmData(e.Value);
                    mReadCharacteristicFlags &= ~READ_COUNT_DOWN_ALARM;
                }

                // Still nonzero after the first of the two replies, so nothing else happens until
                // the second one arrives.
                if (mReadCharacteristicFlags == 0)
                {
                    mCountDownAlarmResultCallback(mCountDownAlarmData, mCountDownAlarmNameData);
                    mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

                    // The working copy is rebuilt from the read data, which discards any unsent
                    // edits.
                    mSelectAlarmInfo = new CountDownAlarmData(mCountDownAlarmData, mCountDownAlarmNameData);

                    DateTime nowDateTime = DateTime.Now;
                    // A zero year, month or day is replaced with today's value.
                    // CreateDateTimeString builds DateTime values from these fields, and DateTime
                    // rejects a zero year, month or day.
                    if (mSelectAlarmInfo.StartYear == 0)
                    {
                        mSelectAlarmInfo.StartYear = nowDateTime.Year;
                    }
                    if (mSelectAlarmInfo.StartMonth == 0)
                    {
                        mSelectAlarmInfo.StartMonth = nowDateTime.Month;
                    }
                    if (mSelectAlarmInfo.StartDay == 0)
                    {
                        mSelectAlarmInfo.StartDay = nowDateTime.Day;
                    }

                    // The snapshot is taken after those defaults are filled in, so the defaults
                    // alone don't count as an edit and the send button stays hidden.
                    mChangeAlarmInfo = new CountDownAlarmData(mSelectAlarmInfo);
                    UpdateAlarmInfo();
                    mLayoutTab.IsVisible = true;

                    // Enabled only after UpdateAlarmInfo, so the events it fires on the first load
                    // don't animate. On the re-read after a write the flag is already true, and
                    // the button hides because the working copy now equals the new snapshot.
                    mAnimFlag = true;
                    successReadData = true;
                    ShowButtonAnimation(mSendWatchButton, mAnimFlag);
                }
            }
            else
            {
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mReadCharacteristicFlags = 0;
            }

            // Reached once both reads have succeeded or any read has failed.
            if (mReadCharacteristicFlags == 0)
            {
                // After a write, the overlay is hidden through RequestHide, which is also told
                // whether the re-read succeeded. The write alert is then shown with this read's
                // result.
                if (mWriteFlag)
                {
                    if (mLoadingOverlay != null)
                    {
                        mLoadingOverlay.RequestHide(async () =>
                        {
                            if (mWatch != null)
                            {
                                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                            }

                            Navigation.HideOverlay(mLoadingOverlay);
                            mLoadingOverlay = null;
                            await DisplayWriteResponseAlert(e.Result);
                        }, successReadData);
                    }
                }
                else
                {
                    // On the initial load the overlay closes at once. When
                    // DisplayReadResponseAlert returns false, the user is sent home.
                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }

                    bool success = await DisplayReadResponseAlert(e.Result);

                    if (!success)
                    {
                        App.Model.BackToHomePage(null, null, false);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the two write replies and logs each one for analytics. A success clears its bit,
        /// and once both are done it swaps to the read handler and re-reads both characteristics to
        /// confirm what the watch now holds. Any failure stops waiting, closes the overlay and
        /// shows the write alert.
        /// </summary>
        private async void Watch_OnWriteResponse(object sender, DordarioLib.WriteResponseEventArgs e)
        {
            if ((e.Target != DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle) &&
                (e.Target != DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting))
            {
                return;
            }

            AdobeAnalytics.AdobeMobileAnalytics adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            if (e.Result == DordarioLib.WatchConstants.GattResult.Success)
            {
                adobeAnalytics.ActionSuccessBLECommunication(null, "event118");
                adobeAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.Connection08, null);
            }
            else
            {
                adobeAnalytics.ActionFailedBLECommunication();
            }

            if (e.Result == DordarioLib.WatchConstants.GattResult.Success)
            {
                if (e.Target == DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle)
                {
                    mReadCharacteristicFlags &= ~READ_COUNT_DOWN_ALARM_NAME;
                }
                else if (e.Target == DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting)
                {
                    mReadCharacteristicFlags &= ~READ_COUNT_DOWN_ALARM;
                }

                // mWriteFlag stays true, so the re-read ends in the write branch of
                // Watch_OnUpdatedResponse.
                if (mReadCharacteristicFlags == 0)
                {
                    mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                    mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;

                    int targetIndex = mCountDownAlarmData.CountDownAlarmNo;

                    // The flags are reset to count the two read replies.
                    mReadCharacteristicFlags = READ_COUNT_DOWN_ALARM_NAME | READ_COUNT_DOWN_ALARM;

                    mWatch.ReadCharacteristic(DordarioLib.WatchConstants.GattTarget.CountDownAlarmTitle, targetIndex);
                    mWatch.ReadCharacteristic(DordarioLib.WatchConstants.GattTarget.CountDownAlarmSetting, targetIndex);
                }
            }
            else
            {
                // A failed write ends the exchange without the confirming re-read, so the overlay
                // is closed here.
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                await DisplayWriteResponseAlert(e.Result);
            }
        }

        /// <summary>
        /// Detaches both handlers so replies that arrive after the page leaves don't touch it, and
        /// closes any overlay still shown.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            if (mWatch != null)
            {
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }

            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }

            base.OnDisappearingStarted();
        }

        /// <summary>
        /// Clearing Content drops the views built in OnAppearingStarted once the page has gone.
        /// </summary>
        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();

            Content = null;
        }

        /// <summary>
        /// The layout completion check is delegated to the base helper for stack layouts.
        /// </summary>
        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }

        /// <summary>
        /// The switch state is taken directly from the alarm's on flag.
        /// </summary>
        private bool ConvertAlarmConditionToSwitch(CountDownAlarmData aCountDownAlarmData)
        {
            bool isOn = aCountDownAlarmData.IsCountDownAlarmOn;

            return isOn;
        }

        /// <summary>
        /// Slides the send button in when the working copy differs from the snapshot, and out when
        /// they match again. The method is async void, so callers don't wait for the 200 ms
        /// animation.
        /// </summary>
        private async void ShowButtonAnimation(BraroVex.DordarioButton aSendWatchButton, bool aAnimFlag)
        {
            if (!aAnimFlag)
            {
                return;
            }

            // Equals compares the fields one by one, so an edit that is later undone hides the
            // button again.
            if (!mSelectAlarmInfo.Equals(mChangeAlarmInfo))
            {
                if (mAnimState == false)
                {
                    aSendWatchButton.IsVisible = true;
                    // Translating to 0,0 returns the button to its resting spot. Hiding moves it
                    // down by its own height first and only then makes it invisible.
                    await aSendWatchButton.TranslateTo(0, 0, 200, Easing.CubicOut);
                    mAnimState = true;
                }
            }
            else
            {
                if (mAnimState == true)
                {
                    await aSendWatchButton.TranslateTo(0, aSendWatchButton.Height, 200, Easing.CubicIn);
                    aSendWatchButton.IsVisible = false;
                    mAnimState = false;
                }
            }
        }

        /// <summary>
        /// A fixed culture keeps month abbreviations and digits the same on every device.
        /// </summary>
        static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        protected override string ScreenNameForAnalytics
        {
            get { return ObvaLix.Resx.ScreenNameResources.alarm_a; }
        }

        /// <summary>
        /// Mutable mirror of the library alarm data plus its name. The page can edit, copy and
        /// compare it without touching the library objects until a send.
        /// </summary>
        class CountDownAlarmData
        {
            public int CountDownAlarmNo { get; set; }
            public DordarioLib.CountDownAlarmSetType CountDownAlarmSetType { get; set; }
            public bool IsCountDownAlarmOn { get; set; }
            public bool IsRepeatEveryDay { get; set; }
            public bool IsRepeatEveryMonth { get; set; }
            public bool IsRepeatEveryYear { get; set; }
            public bool IsSetSignal { get; set; }
            public int StartDay { get; set; }
            public int StartHour { get; set; }
            public int StartMinute { get; set; }
            public int StartMonth { get; set; }
            public int StartYear { get; set; }
            public string CountDownAlarmName { get; set; }

            public CountDownAlarmData(DordarioLib.WatchSettingForCountDownAlarmData aCountDownAlarmData,
                DordarioLib.WatchCountDownAlarmNameData aCountDownAlarmNameData)
            {
                CountDownAlarmNo = aCountDownAlarmData.CountDownAlarmNo;
                CountDownAlarmSetType = aCountDownAlarmData.CountDownAlarmSetType;
                IsCountDownAlarmOn = aCountDownAlarmData.IsCountDownAlarmOn;
                IsRepeatEveryDay = aCountDownAlarmData.IsRepeatEveryDay;
                IsRepeatEveryMonth = aCountDownAlarmData.IsRepeatEveryMonth;
                IsRepeatEveryYear = aCountDownAlarmData.IsRepeatEveryYear;
                IsSetSignal = aCountDownAlarmData.IsSetSignal;
                StartDay = aCountDownAlarmData.StartDay;
                StartHour = aCountDownAlarmData.StartHour;
                StartMinute = aCountDownAlarmData.StartMinute;
                StartMonth = aCountDownAlarmData.StartMonth;
                StartYear = aCountDownAlarmData.StartYear;
                CountDownAlarmName = aCountDownAlarmNameData.CountDownAlarmName;
            }

            /// <summary>
            /// Copy constructor used for the snapshot. Because it is a separate object, later edits
            /// to the working copy don't change it.
            /// </summary>
            public CountDownAlarmData(CountDownAlarmData aCountDownAlarmData)
            {
                CountDownAlarmNo = aCountDownAlarmData.CountDownAlarmNo;
                CountDownAlarmSetType = aCountDownAlarmData.CountDownAlarmSetType;
                IsCountDownAlarmOn = aCountDownAlarmData.IsCountDownAlarmOn;
                IsRepeatEveryDay = aCountDownAlarmData.IsRepeatEveryDay;
                IsRepeatEveryMonth = aCountDownAlarmData.IsRepeatEveryMonth;
                IsRepeatEveryYear = aCountDownAlarmData.IsRepeatEveryYear;
                IsSetSignal = aCountDownAlarmData.IsSetSignal;
                StartDay = aCountDownAlarmData.StartDay;
                StartHour = aCountDownAlarmData.StartHour;
                StartMinute = aCountDownAlarmData.StartMinute;
                StartMonth = aCountDownAlarmData.StartMonth;
                StartYear = aCountDownAlarmData.StartYear;
                CountDownAlarmName = aCountDownAlarmData.CountDownAlarmName;
            }

            /// <summary>
            /// Copies every field except CountDownAlarmNo into the library data, so the target
            /// alarm number never changes.
            /// </summary>
            public void UpdateCountDownAlarmData(ref DordarioLib.WatchSettingForCountDownAlarmData aCountDownAlarmData)
            {
                aCountDownAlarmData.CountDownAlarmSetType = CountDownAlarmSetType;
                aCountDownAlarmData.IsCountDownAlarmOn = IsCountDownAlarmOn;
                aCountDownAlarmData.IsRepeatEveryDay = IsRepeatEveryDay;
                aCountDownAlarmData.IsRepeatEveryMonth = IsRepeatEveryMonth;
                aCountDownAlarmData.IsRepeatEveryYear = IsRepeatEveryYear;
                aCountDownAlarmData.IsSetSignal = IsSetSignal;
                aCountDownAlarmData.StartDay = StartDay;
                aCountDownAlarmData.StartHour = StartHour;
                aCountDownAlarmData.StartMinute = StartMinute;
                aCountDownAlarmData.StartMonth = StartMonth;
                aCountDownAlarmData.StartYear = StartYear;
            }

            public void UpdateCountDownAlarmNameData(
                ref DordarioLib.WatchCountDownAlarmNameData aCountDownAlarmNameData)
            {
                aCountDownAlarmNameData.CountDownAlarmName = CountDownAlarmName;
            }

            /// <summary>
            /// Compares the fields one by one. Null or a different type gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                var data = obj as CountDownAlarmData;

                return data != null
                    && CountDownAlarmNo == data.CountDownAlarmNo
                    && CountDownAlarmSetType == data.CountDownAlarmSetType
                    && IsCountDownAlarmOn == data.IsCountDownAlarmOn
                    && IsRepeatEveryDay == data.IsRepeatEveryDay
                    && IsRepeatEveryMonth == data.IsRepeatEveryMonth
                    && IsRepeatEveryYear == data.IsRepeatEveryYear
                    && IsSetSignal == data.IsSetSignal
                    && StartDay == data.StartDay
                    && StartHour == data.StartHour
                    && StartMinute == data.StartMinute
                    && StartMinute == data.StartMinute
                    && StartMonth == data.StartMonth
                    && StartYear == data.StartYear
                    && CountDownAlarmName == data.CountDownAlarmName;
            }

            /// <summary>
            /// Uses only the number and the name, both of which Equals compares, so equal objects
            /// hash equally. A null name contributes 0.
            /// </summary>
            public override int GetHashCode()
            {
                return (CountDownAlarmNo + EqualityComparer<string>.Default.GetHashCode(CountDownAlarmName));
            }
        }

        /// <summary>
        /// Builds the schedule summary from the three repeat flags, with one branch per
        /// combination, checked with the most repeats first. Repeated parts appear as the localized
        /// yearly, monthly or daily words and are not read from the date.
        /// </summary>
        public static string CreateDateTimeString(int aStartYear,
                                                  int aStartMonth,
                                                  int aStartDay,
                                                  int aStartHour,
                                                  int aStartMinute,
                                                  bool isEveryYear,
                                                  bool isEveryMonth,
                                                  bool isEveryDay)
        {
            string showDateTime;

            if (isEveryYear && isEveryMonth && isEveryDay)
            {
                // Only the HH:mm part of this value is printed.
                var dateTime = new DateTime(2000, 1, 1, aStartHour, aStartMinute, 0);
                showDateTime = ObvaLix.Resx.AppResources.yearly + ", " +
                    ObvaLix.Resx.AppResources.monthly + ", " +
                    ObvaLix.Resx.AppResources.daily_a + ", " +
                    dateTime.ToString("HH:mm", CULTUREINFO_US);
            }
            else if (isEveryYear && isEveryDay)
            {
                var dateTime = new DateTime(2000, aStartMonth, 1, aStartHour, aStartMinute, 0);
                showDateTime = ObvaLix.Resx.AppResources.yearly + ", " +
                    dateTime.ToString("MMM, ", CULTUREINFO_US) +
                    ObvaLix.Resx.AppResources.daily_a + ", " +
                    dateTime.ToString("HH:mm", CULTUREINFO_US);
            }
            else if (isEveryYear && isEveryMonth)
            {
                // Month 1 has 31 days, so any start day up to 31 builds here. Day 7 at 9:05 prints
                // as "day 07, 09:05".
                var dateTime = new DateTime(2000, 1, aStartDay, aStartHour, aStartMinute, 0);
                showDateTime = ObvaLix.Resx.AppResources.yearly + ", " +
                    ObvaLix.Resx.AppResources.monthly + ", day " +
                    dateTime.ToString("dd, HH:mm", CULTUREINFO_US);
            }
            else if (isEveryMonth && isEveryDay)
            {
                var dateTime = new DateTime(aStartYear, 1, 1, aStartHour, aStartMinute, 0);
                showDateTime = dateTime.ToString("yyyy, ", CULTUREINFO_US) +
                    ObvaLix.Resx.AppResources.monthly + ", " +
                    ObvaLix.Resx.AppResources.daily_a + ", " +
                    dateTime.ToString("HH:mm", CULTUREINFO_US);
            }
            else if (isEveryDay)
            {
                var dateTime = new DateTime(aStartYear, aStartMonth, 1, aStartHour, aStartMinute, 0);
                showDateTime = dateTime.ToString("yyyy, MMM, ", CULTUREINFO_US) +
                    ObvaLix.Resx.AppResources.daily_a + ", " +
                    dateTime.ToString("HH:mm", CULTUREINFO_US);
            }
            else if (isEveryMonth)
            {
                var dateTime = new DateTime(aStartYear, 1, aStartDay, aStartHour, aStartMinute, 0);
                showDateTime = dateTime.ToString("yyyy, ", CULTUREINFO_US) +
                    ObvaLix.Resx.AppResources.monthly + ", day " +
                    dateTime.ToString("dd, HH:mm", CULTUREINFO_US);
            }
            else if (isEveryYear)
            {
                // Year 2000 is a leap year, so month 2 day 29 builds here. Month 3, day 7 at 9:05
                // gives the yearly word followed by "Mar, day 07, 09:05".
                var dateTime = new DateTime(2000, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
                showDateTime = ObvaLix.Resx.AppResources.yearly + ", " +
                    dateTime.ToString("MMM, ", CULTUREINFO_US) +
                    "day " + dateTime.ToString("dd, HH:mm", CULTUREINFO_US);
            }
            else
            {
                // With no repeats, a US-style date is printed: month 3, day 7 at 9:05 prints
                // "Mar.07.", then the four-digit year, then ", 09:05".
                var dateTime = new DateTime(aStartYear, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
                showDateTime = dateTime.ToString("MMM.dd.yyyy, HH:mm", CULTUREINFO_US);
            }

            return showDateTime;
        }

        /// <summary>
        /// Formats the hour and minute as two-digit hh:mm through TimeSpan, so 7 and 5 give 07:05.
        /// </summary>
        public string CreateTimeString(int aHour, int aMinute)
        {
            var time = new TimeSpan(aHour, aMinute, 0);
            return time.ToString("hh\\:mm", CULTUREINFO_US);
        }
    }
}
