/*
 * Lets the user edit one countdown alarm on the connected watch and send it back. The page reads
 * the alarm's title and setting characteristics and shows them in a switch, a title entry, a time
 * summary and three tab pages (one-time, daily, schedule). Watch_OnUpdatedResponse turns the two
 * reads into mSelectAlarmInfo, the working copy the controls edit, and mChangeAlarmInfo, a
 * snapshot that ShowButtonAnimation compares against to slide the send button in or out. Sending
 * copies the edits into the watch data objects, writes both characteristics and, after two
 * successful writes, reads them again. mReadCharacteristicFlags tracks which of the two responses
 * are still outstanding, and mWriteFlag chooses whether the final read ends in the write alert or
 * the read alert.
 */
using AdobeAnalytics;
using static DORDARIO_Lib.WatchConstants;
using ObvaLix.Resx;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// Implements IRadioGroupObserver so that the three tab checkboxes, which name this page as
    /// their RadioGroup, report a change of selection to OnChangeButtonState.
    /// </summary>
    class UtilityAlarmPageQXTF6 : GarrezoAppPage, IRadioGroupObserver
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.alarm_a;

        /// <summary>
        /// True from a send until the page reloads, false during the first load;
        /// Watch_OnUpdatedResponse uses it to show either the write result alert (through the
        /// overlay's RequestHide) or the read result alert.
        /// </summary>
        private bool mWriteFlag;
        /// <summary>
        /// Working copy that the switch, title entry and tab views write into; it is created in
        /// Watch_OnUpdatedResponse once both reads have succeeded.
        /// </summary>
        private CountDownAlarmData mSelectAlarmInfo;
        /// <summary>
        /// Snapshot of the values as last read from the watch, taken after zero dates are
        /// defaulted; ShowButtonAnimation shows the send button only while mSelectAlarmInfo differs
        /// from it.
        /// </summary>
        private CountDownAlarmData mChangeAlarmInfo;

        /// <summary>
        /// Bit 0 stands for the title characteristic and bit 1 for the setting characteristic. It
        /// is set to 3 before each pair of reads or writes, and each successful response clears its
        /// own bit, so 0 means both are done.
        /// </summary>
        private int mReadCharacteristicFlags;

        /// <summary>
        /// Watch taken from BLEManager while connected; it stays null when the page appeared
        /// without a connection, which OnAppearingFinished uses to go home.
        /// </summary>
        private ConnectingWatch mWatch;
        /// <summary>
        /// Starts as the data passed to the constructor, is replaced by each successful read, and
        /// is updated in place from mSelectAlarmInfo before a write.
        /// </summary>
        private WatchSettingForCountDownAlarmData mCountDownAlarmData;
        private WatchCountDownAlarmNameData mCountDownAlarmNameData;
        /// <summary>
        /// Called with both freshly read objects each time a pair of reads completes, both on first
        /// load and after the re-read that follows a send.
        /// </summary>
        private Action<WatchSettingForCountDownAlarmData, WatchCountDownAlarmNameData> mCountDownAlarmResultCallback;

        private DordarioButton mSendWatchButton;
        private LoadingOverlay mLoadingOverlay;
        private DordarioLabel mSwitchLabel;
        private DordarioSwitch mAlarmSwitch;
        private DordarioLabel mTitleLabel;
        private DordarioKeyboardEntry mTitleEntry;
        private DordarioLabel mTimeLabel;
        private DordarioLabel mTimeDetail;
        /// <summary>
        /// Index 0 is one-time, 1 is daily and 2 is schedule; TAB_STRING, mTabPage, IndexToSetType
        /// and SetTypeToIndex all use the same order.
        /// </summary>
        private DordarioCheckboxContainer[] mTab = new DordarioCheckboxContainer[3];
        private readonly string[] TAB_STRING = new string[] { AppResources.one_time, AppResources.daily_a, AppResources.schedule };
        private AbsoluteLayout[] mTabPage = new AbsoluteLayout[3];
        private AbsoluteLayout mLayoutTab;

        /// <summary>
        /// Stays false until the first pair of reads completes, so programmatic updates made while
        /// the data loads do not animate the button.
        /// </summary>
        private bool mAnimFlag;
        /// <summary>
        /// Whether the send button is currently shown; it is updated only after its slide animation
        /// finishes.
        /// </summary>
        private bool mAnimState;

        /// <summary>
        /// Chooses the send button font: Arial when true, Roboto otherwise.
        /// </summary>
        private bool mIsNonJapaneseFontFamily;
        /// <summary>
        /// Fixed en-US culture so that digits and month abbreviations such as "Mar" do not follow
        /// the device's culture.
        /// </summary>
        private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        //--------------------------------------------------
        // [I-I]コンストラクタ
        //--------------------------------------------------
        public UtilityAlarmPageQXTF6(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData, Action<WatchSettingForCountDownAlarmData, WatchCountDownAlarmNameData> aAlarmResultCallback)
        {
            // For alarm number 3 the title is the localized alarm word followed by " 3".
            Title = AppResources.alarm_a + " " + aCountDownAlarmData.CountDownAlarmNo.ToString(CULTUREINFO_US);
            mCountDownAlarmData = aCountDownAlarmData;
            mCountDownAlarmNameData = aCountDownAlarmNameData;
            mCountDownAlarmResultCallback = aAlarmResultCallback;
        }



        /// <summary>
        /// Builds the schedule summary from the eight combinations of repeat flags. Each repeated
        /// part is replaced by its resource word, and only the fields that are not repeated are
        /// formatted from a DateTime. Fields that are not printed are filled with 2000, January or
        /// 1, so only the printed fields need to form a valid date; DateTime throws
        /// ArgumentOutOfRangeException otherwise. Example: 2024, 3, 5, 7:09 with no repeats gives
        /// "Mar.05.2024, 07:09".
        /// </summary>
        public static string CreateDateTimeString(int aStartYear, int aStartMonth, int aStartDay,
                                       int aStartHour, int aStartMinute,
                                       bool isEveryYear, bool isEveryMonth, bool isEveryDay)
        {
            string aTmp;
            // The three-flag case is tested first and the pairs before the single flags, so that,
            // for example, year plus day never reaches the year-only branch.
            if (isEveryYear && isEveryMonth && isEveryDay)
            {
                // Only the time is printed, so year 2000, January 1 is a placeholder date.
                var aTime = new DateTime(2000, 1, 1, aStartHour, aStartMinute, 0);
                aTmp = AppResources.yearly + ", " + AppResources.monthly + ", " + AppResources.daily_a + ", " + aTime.ToString("HH:mm",CULTUREINFO_US);
            }
            else if (isEveryYear && isEveryDay)
            {
                // The day is repeated, so it is pinned to 1 and only the month abbreviation and
                // time are printed, e.g. "<yearly>, Mar, <daily>, 07:09".
                var aTime = new DateTime(2000, aStartMonth, 1, aStartHour, aStartMinute, 0);
                aTmp = AppResources.yearly + ", "
                    + aTime.ToString("MMM, ",CULTUREINFO_US) + AppResources.daily_a + ", "
                    + aTime.ToString("HH:mm",CULTUREINFO_US);
            }
            else if (isEveryYear && isEveryMonth)
            {
                // "dd" pads the day to two digits, giving e.g. "<yearly>, <monthly>, day 05,
                // 07:09".
                var aTime = new DateTime(2000, 1, aStartDay, aStartHour, aStartMinute, 0);
                aTmp = AppResources.yearly + ", " + AppResources.monthly + ", day " + aTime.ToString("dd, HH:mm",CULTUREINFO_US);
            }
            else if (isEveryMonth && isEveryDay)
            {
                // Only the year and time are printed; month and day are fixed at January 1.
                var aTime = new DateTime(aStartYear, 1, 1, aStartHour, aStartMinute, 0);
                aTmp = aTime.ToString("yyyy, ",CULTUREINFO_US) + AppResources.monthly + ", "
                    + AppResources.daily_a + ", "
                    + aTime.ToString("HH:mm",CULTUREINFO_US);
            }
            else if (isEveryDay)
            {
                var aTime = new DateTime(aStartYear, aStartMonth, 1, aStartHour, aStartMinute, 0);
                aTmp = aTime.ToString("yyyy, MMM, ",CULTUREINFO_US) + AppResources.daily_a + ", " + aTime.ToString("HH:mm",CULTUREINFO_US);
            }
            else if (isEveryMonth)
            {
                // Year, day and time are printed with the month fixed at January; e.g. 2024, day
                // 5, 7:09 gives "2024, <monthly>, day 05, 07:09".
                var aTime = new DateTime(aStartYear, 1, aStartDay, aStartHour, aStartMinute, 0);
                aTmp = aTime.ToString("yyyy, ",CULTUREINFO_US) + AppResources.monthly + ", day " + aTime.ToString("dd, HH:mm",CULTUREINFO_US);
            }
            else if (isEveryYear)
            {
                // Year 2000 only satisfies the constructor; the month and day must still be valid
                // together in that year.
                var aTime = new DateTime(2000, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
                aTmp = AppResources.yearly + ", " + aTime.ToString("MMM, ",CULTUREINFO_US) + ("day ") + aTime.ToString("dd, HH:mm",CULTUREINFO_US);
            }
            else
            {
                var aTime = new DateTime(aStartYear, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
                // No repeat flags: the full date is printed with dots, month first.
                aTmp = aTime.ToString("MMM.dd.yyyy, HH:mm",CULTUREINFO_US);
            }

            return (aTmp);
        }

        /// <summary>
        /// Formats a time of day with two-digit hours and minutes; e.g. 7 and 5 give "07:05".
        /// </summary>
        public string CreateTimeString(int aHour, int aMinute)
        {
            var aTime = new TimeSpan(aHour, aMinute, 0);
            // TimeSpan custom formats need the colon escaped; "hh" prints the hours component
            // only.
            return aTime.ToString("hh\\:mm",CULTUREINFO_US);
        }



        //--------------------------------------------------
        // [O-I]コンテンツ描画
        //--------------------------------------------------
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // Without a connection, no content is built and mWatch is cleared, so
            // OnAppearingFinished returns to the home page.
            if (App.Model.IsConnected)
            {
                // Captures the current connection once; the handlers below all use this instance.
                mWatch = BLEManager.Instance.ConnectingWatch;
            }
            else
            {
                mWatch = null;
                return;
            }
            IDordarioTheme theme = App.Model.AppTheme();

            // Running top offset: the switch line sits at 35, and the time block at 35 + 45 + 10 =
            // 90.
            var aY = 35.0d;

            mSwitchLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Switch",
                Text = AppResources.on_off_settings,
                TextColor = Color.FromRgb(153, 153, 153),
                FontSize = 11d,
            };

            mAlarmSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_State",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 15, 0),
                TrackOnColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOnKey),
                TrackOffColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOffKey)
            };
            // Writes the new state into the working copy and re-checks the send button; this also
            // runs when UpdateAlarmInfo sets IsToggled.
            mAlarmSwitch.Toggled += (s, a) =>
            {
                mSelectAlarmInfo.IsCountDownAlarmOn = a.Value;
                ShowButtonAnimation(mSendWatchButton,mAnimFlag);
            };
            AbsoluteLayout.SetLayoutFlags(mAlarmSwitch, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mAlarmSwitch, new Rectangle(0.0f, 0.0f, 1.0f, 1.0f));


            // スイッチライン
            var aSwitch = new StackLayout
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
                HeightRequest = 45.0d,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new StackLayout
                    {
                        Margin = new Thickness(15, 0, 0, 0),
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Spacing = 7.0d,
                        Children =
                        {
                            mSwitchLabel
                        }
                    },
                    mAlarmSwitch
                }
            };
            AbsoluteLayout.SetLayoutFlags(aSwitch, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(aSwitch, new Rectangle(0, aY, 1.0d, 45.0d));
            // Advances past the 45-high switch line and a 10 gap.
            aY += 45.0d + 10.0d;

            // タイトルラベル
            mTitleLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Title",
                TextColor = Color.FromRgb(153, 153, 153),
                FontSize = 11,
                Text = AppResources.title
            };
            AbsoluteLayout.SetLayoutFlags(mTitleLabel, AbsoluteLayoutFlags.YProportional);
            // The label is placed 15 from the left and centred vertically through the proportional
            // Y of 0.5.
            AbsoluteLayout.SetLayoutBounds(mTitleLabel, new Rectangle(15.0d, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // The entry starts at x 135 and leaves 15 on the right; with a 375-wide content area
            // it is 225 wide.
            var aWidth = App.Model.Navigation.ContentsArea.Width - 15 - 135;

            // タイトルエントリー背景
            var aTitleEntryBack = new DordarioShapeView
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_BACKGROUND_ENTRY),
                BorderWidth = 0,
                CornerRadius = 2,
            };
            AbsoluteLayout.SetLayoutFlags(aTitleEntryBack, AbsoluteLayoutFlags.YProportional);
            // Rounded background drawn behind the entry in the same rectangle, but 26 high.
            AbsoluteLayout.SetLayoutBounds(aTitleEntryBack, new Rectangle(135, 0.5, aWidth, 26));

            // タイトルエントリー
            mTitleEntry = CreateEntry(theme);
            AbsoluteLayout.SetLayoutFlags(mTitleEntry, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mTitleEntry, new Rectangle(135, 0.5, aWidth, AbsoluteLayout.AutoSize));

            // Added last to the page, so it is drawn over every other child.
            var keyboardView = new DordarioKeyboardView();
            AbsoluteLayout.SetLayoutBounds(keyboardView, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // The keyboard view is told which entry it serves through the entry's OnChangeEntry
            // event.
            mTitleEntry.OnChangeEntry += keyboardView.SetEntry;



            // タイトルライン
            var aTitle = new AbsoluteLayout
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
                HeightRequest = 43.0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    aTitleEntryBack,
                    mTitleLabel,
                    mTitleEntry
                }
            };

            // 時刻ラベル
            mTimeLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Time",
                TextColor = Color.FromRgb(153, 153, 153),
                FontSize = 11,
                Text = AppResources.date_and_time_settings
            };

            // 時刻
            mTimeDetail = new DordarioLabel
            {
                AutomationId = "ATLabel_TimeDetail",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 15, 0),
                TextColor = Color.FromRgb(255, 255, 255),
                FontSize = 11,
                Text = ""
            };
            AbsoluteLayout.SetLayoutFlags(mTimeDetail, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mTimeDetail, new Rectangle(0, 0, 1.0d, 1.0d));

            // 時刻ライン
            var aTime = new StackLayout
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
                HeightRequest = 43.0d,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new StackLayout
                    {
                        Margin = new Thickness(15, 0, 0, 0),
                        Orientation = StackOrientation.Vertical,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Spacing = 7.0d,
                        Children =
                        {
                            mTimeLabel
                        }
                    },
                    mTimeDetail
                }
            };
            AbsoluteLayout.SetLayoutFlags(aTime, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(aTime, new Rectangle(0, 0, 1.0d, 43.0d));

            // 時刻まとめ
            var aTimeDetail = new StackLayout
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    aTitle,
                    new DordarioSeparator{Style=SettingsStyle.SettingLineSeparatorStyle()},
                    aTime
                }
            };
            AbsoluteLayout.SetLayoutFlags(aTimeDetail, AbsoluteLayoutFlags.WidthProportional);
            // Title line, separator and time line stacked full width at y 90.
            AbsoluteLayout.SetLayoutBounds(aTimeDetail, new Rectangle(0, aY, 1.0d, 87.0d));
            // Moves the offset to the top of the tab area: 90 + 86 = 176.
            aY += 86.0d + 0.0d;


            // 送信ボタン
            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Setting",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                Source = ImageOfSendWatch(theme, mWatch.WatchModel),
                FontSize = 14,
                NonJapaneseFontFamily = mIsNonJapaneseFontFamily ? DordarioLabel.DordarioLabelFontFamily.Arial : DordarioLabel.DordarioLabelFontFamily.Roboto,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false
            };


            // Send flow: optionally warn about a past schedule, show the overlay, copy the edits
            // into the watch objects and write both characteristics. Write responses are handled
            // in Watch_OnWriteResponse.
            mSendWatchButton.Clicked += async (s, a) =>
            {
                // The past-date warning is only given for a schedule alarm that is switched on. It
                // does not stop the send; the write goes ahead after the user dismisses it.
                if (mSelectAlarmInfo.CountDownAlarmSetType == CountDownAlarmSetType.Schedule && mSelectAlarmInfo.IsCountDownAlarmOn)
                {
                    // Uses the watch's home-city time when a watch is present, otherwise the
                    // phone's clock.
                    var aTime = mWatch?.HTCityTimeInfo.DateTime ?? DateTime.Now;
                    // A repeated field is replaced by the current value plus one, so it always
                    // compares as later than now and the decision falls to the fixed fields.
                    var aYear = mSelectAlarmInfo.IsRepeatEveryYear ? aTime.Year + 1 : mSelectAlarmInfo.StartYear;
                    var aMonth = mSelectAlarmInfo.IsRepeatEveryMonth ? aTime.Month + 1 : mSelectAlarmInfo.StartMonth;
                    var aDay = mSelectAlarmInfo.IsRepeatEveryDay ? aTime.Day + 1 : mSelectAlarmInfo.StartDay;
                    var aHour = mSelectAlarmInfo.StartHour;
                    var aMinute = mSelectAlarmInfo.StartMinute;

                    // Compares year, month, day, hour and minute in that order; a start equal to
                    // the current minute counts as past. Example: with a watch time of 2024-05-10
                    // 14:30 and a fixed start of 2024-05-10 14:30, the hours match and 30 <= 30
                    // sets the flag.
                    var aIsCheckArm = false;
                    if (aYear < aTime.Year)
                    {
                        aIsCheckArm = true;
                    }else if (aYear == aTime.Year)
                    {
                        if (aMonth < aTime.Month)
                        {
                            aIsCheckArm = true;
                        }else if(aMonth == aTime.Month)
                        {
                            if (aDay < aTime.Day)
                            {
                                aIsCheckArm = true;
                            }else if(aDay == aTime.Day)
                            {
                                if(aHour < aTime.Hour)
                                {
                                    aIsCheckArm = true;
                                }else if(aHour == aTime.Hour && aMinute <= aTime.Minute)
                                {
                                    aIsCheckArm = true;
                                }

                            }
                        }
                    }
                    if (aIsCheckArm)
                    {
                        await DisplayAlert(null, AppResources.itturns_off_if_a_past_date, AppResources.ok);
                    }
                }


                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);
                // Copies the working copy into the watch-side objects through ref parameters
                // before they are written.
                mSelectAlarmInfo.UpdateCountDownAlarmData(ref mCountDownAlarmData);
                mSelectAlarmInfo.UpdateCountDownAlarmNameData(ref mCountDownAlarmNameData);

                // Both bits are set again, this time to be cleared by the two write responses.
                mReadCharacteristicFlags = (1 << 0) | (1 << 1);

                // Subscribed before the writes start, so neither response can arrive unobserved.
                mWatch.OnWriteResponse += Watch_OnWriteResponse;

                // Marks this cycle as a send, so the re-read that follows a successful write ends
                // with the write result alert.
                mWriteFlag = true;

                // The title is written first, then the setting.
                mWatch.WriteCharacteristic(mCountDownAlarmNameData);
                mWatch.WriteCharacteristic(mCountDownAlarmData);

                var aAdobeDCD = AdobeMobileAnalytics.Instance;
                // Records the start of the BLE exchange for analytics, tagged with the watch model
                // and the reason.
                aAdobeDCD.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.CountDownAlarmSetting, "event108");
            };
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // Anchored at the bottom (proportional Y of 1.0), full width, auto height.
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1.0d, 1.0d, AbsoluteLayout.AutoSize));

            mLayoutTab = new AbsoluteLayout();
            AbsoluteLayout.SetLayoutFlags(mLayoutTab, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            // The tab area starts at y 176 and takes the full proportional size.
            AbsoluteLayout.SetLayoutBounds(mLayoutTab, new Rectangle(0, aY, 1.0d, 1.0d));

            // Equal tab widths; a 375-wide content area gives three tabs of 125.
            var aTabW = App.Model.Navigation.ContentsArea.Width / (float)mTab.Length;
            for (var i = 0; i < mTab.Length; i++)
            {
                var aBackView = new BoxView
                {
                    BackgroundColor = Color.FromRgb(68, 68, 68)
                };
                AbsoluteLayout.SetLayoutFlags(aBackView, AbsoluteLayoutFlags.None);
                // Thin top line of each tab; SwitchTab later recolours it and sets its height to
                // 1.5 for the selected tab and 1 for the others.
                AbsoluteLayout.SetLayoutBounds(aBackView, new Rectangle(0.0d, 0.0d, aTabW, 1.0d));

                var aLabel = new DordarioLabel
                {
                    AutomationId = "ATLabel_Tab",
                    TextColor = Color.FromRgb(153, 153, 153),
                    FontSize = 14,
                    Text = TAB_STRING[i],DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR
                };
                AbsoluteLayout.SetLayoutFlags(aLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(aLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

                // RadioButton mode with this page as RadioGroup, so a selection reaches
                // OnChangeButtonState.
                mTab[i] = new DordarioCheckboxContainer
                {
                    AutomationId = "ATCheckbox_Tab" + i,
                    BackgroundColor = Color.FromRgb(32, 32, 32),
                    StateMode = CheckBoxMode.RadioButton,
                    RadioGroup = this,
                    Children =
                    {
                        aBackView,
                        aLabel
                    }
                };
                AbsoluteLayout.SetLayoutFlags(mTab[i], AbsoluteLayoutFlags.None);
                // Tab i is at x = aTabW * i and is 36 high; the tab pages are placed at y 36,
                // directly below it.
                AbsoluteLayout.SetLayoutBounds(mTab[i], new Rectangle(aTabW * i, 0.0d, aTabW, 36.0d));

                mLayoutTab.Children.Add(mTab[i]);

                // A splitter goes on the left edge of every tab except the first, so three tabs
                // get two splitters.
                if (i > 0)
                {

                    var aSplitter = new BoxView
                    {
                        BackgroundColor = Color.FromRgb(68, 68, 68)
                    };
                    AbsoluteLayout.SetLayoutFlags(aSplitter, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(aSplitter, new Rectangle(aTabW * i, 0.0d, 1.0d, 36.0d));

                    mLayoutTab.Children.Add(aSplitter);
                }
            }


            var aOneTimeView = new UtilityAlarmOneTimeViewQXTF6();
            // The one-time view reports only the hour and minute; its repeat flags are ignored.
            // The type is set, the summary redrawn and the button re-checked.
            aOneTimeView.Initialze((aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.OneTime;
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;

                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(aOneTimeView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(aOneTimeView, new Rectangle(0.0d, 36.0d, 1.0d, 1.0d));
            mTabPage[0] = aOneTimeView;
            mLayoutTab.Children.Add(aOneTimeView);


            var aDailyView = new UtilityAlarmDailyViewQXTF6();
            // Same as the one-time callback, but marks the alarm as daily.
            aDailyView.Initialze((aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.Daily;
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;

                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(aDailyView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(aDailyView, new Rectangle(0.0d, 36.0d, 1.0d, 1.0d));
            mTabPage[1] = aDailyView;
            mLayoutTab.Children.Add(aDailyView);

            var aScheduleView = new UtilityAlarmScheduleViewQXTF6();
            // Schedule callback. A year, month or day of 0 leaves the stored value unchanged. The
            // repeat flags are always copied.
            aScheduleView.Initialze((aStartYear, aStartMonth, aStartDay, aStartHour, aStartMinute, aIsEveryYear, aIsEveryMonth, aIsEveryDay, aIsPicker) =>
            {
                mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.Schedule;
                if (aStartYear > 0) mSelectAlarmInfo.StartYear = aStartYear;
                if (aStartMonth > 0) mSelectAlarmInfo.StartMonth = aStartMonth;
                if (aStartDay > 0)
                {
                    // The day is clamped to the month's maximum from MaxDay, which is given the
                    // stored year and month and the inverted repeat flags; e.g. if MaxDay returns
                    // 30, a picked day of 31 is stored as 30.
                    var aMaxDay = BraroVex.DordarioTimePickerView3.MaxDay(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, !aIsEveryYear, !aIsEveryMonth);
                    aStartDay = Math.Min(aMaxDay, aStartDay);
                    mSelectAlarmInfo.StartDay = aStartDay;
                }
                mSelectAlarmInfo.StartHour = aStartHour;
                mSelectAlarmInfo.StartMinute = aStartMinute;
                mSelectAlarmInfo.IsRepeatEveryYear = aIsEveryYear;
                mSelectAlarmInfo.IsRepeatEveryMonth = aIsEveryMonth;
                mSelectAlarmInfo.IsRepeatEveryDay = aIsEveryDay;

                // When the change did not come from the picker, the stored (possibly clamped)
                // values are pushed back into the schedule view.
                if (!aIsPicker)
                {
                    UpdateTabInfo();
                }



                UpdateAlarmText();
                ShowButtonAnimation(mSendWatchButton, mAnimFlag);
            });
            AbsoluteLayout.SetLayoutFlags(aScheduleView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(aScheduleView, new Rectangle(0.0d, 36.0d, 1.0d, 1.0d));
            mTabPage[2] = aScheduleView;
            mLayoutTab.Children.Add(aScheduleView);


            // Hidden until both reads have succeeded; Watch_OnUpdatedResponse makes it visible.
            mLayoutTab.IsVisible = false;


            // Child order is draw order: the send button lies over the tab area and the keyboard
            // view over everything.
            var aPage = new AbsoluteLayout();
            aPage.Children.Add(aSwitch);
            aPage.Children.Add(aTimeDetail);
            aPage.Children.Add(mLayoutTab);
            aPage.Children.Add(mSendWatchButton);
            aPage.Children.Add(keyboardView);

            Content = aPage;
        }

        /// <summary>
        /// Builds the title entry, which holds at most 18 characters and keeps mSelectAlarmInfo's
        /// name in step with the text.
        /// </summary>
        private DordarioKeyboardEntry CreateEntry(IDordarioTheme aTheme)
        {
            var aEntry = new DordarioKeyboardEntry
            {
                AutomationId = "ATEntry_Title",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 10, 0),
                FontSize = 12,
                TextColor = Color.FromRgb(255, 255, 255),
                MaxTextLength = 18
            };
            aEntry.TextChanged += (sender, e) =>
            {
                // Text that is null or longer than 18 characters is rejected. Accepted text is
                // stored and re-checked for the send button.
                if (e.NewTextValue != null && e.NewTextValue.Length <= 18)
                {
                    mSelectAlarmInfo.CountDownAlarmName = e.NewTextValue;
                    ShowButtonAnimation(mSendWatchButton, mAnimFlag);

                }
                else
                {
                    // Restoring the old text raises TextChanged again with that text, which then
                    // passes the check.
                    aEntry.Text = e.OldTextValue;
                    mSelectAlarmInfo.CountDownAlarmName = e.OldTextValue;
                }
            };

            aEntry.Unfocused += (sender, e) =>
            {
            };

            return (aEntry);
        }

        /// <summary>
        /// Marks one tab as selected, shows its page, hides the other two, and sets the working
        /// copy's type from the index.
        /// </summary>
        private void SwitchTab(int aIndex)
        {
            // Every tab's top line is given this width (content width minus 150), not the tab
            // width.
            var aWidth = App.Model.Navigation.ContentsArea.Width - 15 - 135;
            mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(aIndex);
            for (int i = 0; i < mTab.Length; i++)
            {
                // Relies on the child order set when the tabs were built: the line is child 0 and
                // the label is child 1.
                var aTopView = mTab[i].Children[0];
                var aLabel = mTab[i].Children[1] as DordarioLabel;
                if (aIndex == i)
                {
                    // Selected look: red 1.5-high line, white label, black background.
                    aTopView.BackgroundColor = Color.FromRgb(227, 11, 32);
                    AbsoluteLayout.SetLayoutFlags(aTopView, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(aTopView, new Rectangle(0, 0, aWidth, 1.5));
                    aLabel.TextColor = Color.FromRgb(255, 255, 255);
                    mTab[i].BackgroundColor = Color.Black;

                    mTabPage[i].IsVisible = true;
                }
                else
                {
                    // Unselected look: grey 1-high line, grey label, dark background, page hidden.
                    aTopView.BackgroundColor = Color.FromRgb(68, 68, 68);
                    AbsoluteLayout.SetLayoutFlags(aTopView, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(aTopView, new Rectangle(0, 0, aWidth, 1));
                    aLabel.TextColor = Color.FromRgb(153, 153, 153);
                    mTab[i].BackgroundColor = Color.FromRgb(32, 32, 32);
                    mTabPage[i].IsVisible = false;
                }
            }
            KeepConnection();
        }

        /// <summary>
        /// Pushes the whole working copy into the controls. Setting the switch and the entry can
        /// raise their handlers, which write the same values back.
        /// </summary>
        private void UpdateAlarmInfo()
        {
            mAlarmSwitch.IsToggled = ConvertAlarmConditionToSwitch(mSelectAlarmInfo);
            mTitleEntry.Text = mSelectAlarmInfo.CountDownAlarmName;
            // Selects the tab for the current type; this also sets the type again and shows the
            // matching page.
            SwitchTab(SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType));
            UpdateAlarmText();
            // Runs after SwitchTab so that the visible page receives the stored time.
            UpdateTabInfo();
        }



        /// <summary>
        /// A type other than the three handled leaves the summary text as it was.
        /// </summary>
        private void UpdateAlarmText()
        {
            switch (mSelectAlarmInfo.CountDownAlarmSetType)
            {
                case CountDownAlarmSetType.OneTime:
                    // One-time shows only the time, e.g. "07:05".
                    mTimeDetail.Text = CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;
                case CountDownAlarmSetType.Daily:
                    // Daily adds the daily word, e.g. "<daily>, 07:05".
                    mTimeDetail.Text = AppResources.daily_a + ", " + CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;
                case CountDownAlarmSetType.Schedule:
                    mTimeDetail.Text = CreateDateTimeString(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, mSelectAlarmInfo.StartDay,
                                                            mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute,
                                                            mSelectAlarmInfo.IsRepeatEveryYear, mSelectAlarmInfo.IsRepeatEveryMonth, mSelectAlarmInfo.IsRepeatEveryDay);
                    break;
            }
        }

        /// <summary>
        /// Loads the stored values into the page for the current type. This requires one of the
        /// three handled types, because the index comes from SetTypeToIndex.
        /// </summary>
        private void UpdateTabInfo()
        {
            var aTab = mTabPage[SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType)];
            switch (mSelectAlarmInfo.CountDownAlarmSetType)
            {
                case CountDownAlarmSetType.OneTime:
                    // The casts follow the order mTabPage was filled in OnAppearingStarted.
                    var aScheduleView = aTab as UtilityAlarmOneTimeViewQXTF6;
                    aScheduleView.UpdateSchedule(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;
                case CountDownAlarmSetType.Daily:
                    var aDailyView = aTab as UtilityAlarmDailyViewQXTF6;
                    aDailyView.UpdateSchedule(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
                    break;
                case CountDownAlarmSetType.Schedule:
                    var aAlarmView = aTab as UtilityAlarmScheduleViewQXTF6;
                    aAlarmView.UpdateSchedule(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, mSelectAlarmInfo.StartDay,
                                              mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute,
                                              mSelectAlarmInfo.IsRepeatEveryYear, mSelectAlarmInfo.IsRepeatEveryMonth, mSelectAlarmInfo.IsRepeatEveryDay);
                    break;
            }
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 falls back to OneTime.
        /// </summary>
        private CountDownAlarmSetType IndexToSetType(int aIndex)
        {
            var rv_aType = CountDownAlarmSetType.OneTime;
            switch (aIndex)
            {
                case 0: rv_aType = CountDownAlarmSetType.OneTime; break;
                case 1: rv_aType = CountDownAlarmSetType.Daily; break;
                case 2: rv_aType = CountDownAlarmSetType.Schedule; break;
            }

            return (rv_aType);
        }

        /// <summary>
        /// Returns -1 for any type other than the three handled.
        /// </summary>
        private int SetTypeToIndex(CountDownAlarmSetType aSetType)
        {
            var rv_aIndex = -1;

            if (aSetType == CountDownAlarmSetType.OneTime)
            {
                rv_aIndex = 0;
            }
            else if (aSetType == CountDownAlarmSetType.Daily)
            {
                rv_aIndex = 1;
            }
            else if (aSetType == CountDownAlarmSetType.Schedule)
            {
                rv_aIndex = 2;
            }

            return (rv_aIndex);
        }

        //--------------------------------------------------
        // [O-A]コンテンツ描画
        //--------------------------------------------------
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // Without a connection, the page goes home only if it was built without one (mWatch
            // null); otherwise it just stops here.
            if (!App.Model.IsConnected)
            {
                if (mWatch == null)
                {
                    App.Model.BackToHomePage();
                }
                return;
            }

            // The overlay stays up until both reads are answered or one fails.
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            // Subscribed before the reads start, so no response is missed.
            mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;

            // Marks this as a plain load, so completion ends with the read alert.
            mWriteFlag = false;

            // The alarm number comes from the data passed to the constructor and selects which
            // alarm slot the watch reads.
            var aCountDownAlarmNo = mCountDownAlarmData.CountDownAlarmNo;

            // Both bits are set, to be cleared by the two read responses.
            mReadCharacteristicFlags = (1 << 0) | (1 << 1);

            mWatch.ReadCharacteristic(GattTarget.CountDownAlarmTitle, aCountDownAlarmNo);
            mWatch.ReadCharacteristic(GattTarget.CountDownAlarmSetting, aCountDownAlarmNo);
        }

        //--------------------------------------------------
        // [S-I]IRadioGroupObserver - ラジオグループ変更
        //--------------------------------------------------
        void IRadioGroupObserver.OnChangeButtonState(IRadioGroupProperty aCheckBox)
        {
            // Finds which tab raised the change and selects its type; the loop stops at the first
            // match.
            for (int i = 0; i < mTab.Length; i++)
            {
                if (mTab[i].Equals(aCheckBox))
                {
                    mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(i);
                    // Redraws every control for the new type, including SwitchTab for the matching
                    // page.
                    UpdateAlarmInfo();
                    ShowButtonAnimation(mSendWatchButton,mAnimFlag);
                    break;
                }
            }
        }

        //--------------------------------------------------
        // [S-O]Watch - 読み込みレスポンス
        //--------------------------------------------------
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The event also carries other characteristics; only the two alarm targets are
            // processed.
            if (e.Target != GattTarget.CountDownAlarmTitle && e.Target != GattTarget.CountDownAlarmSetting) return;

            var aCompleteFlag = false;
            if (e.Result == GattResult.Success)
            {
                if (e.Target == GattTarget.CountDownAlarmTitle)
                {
                    // Parses the raw characteristic value into a fresh title object and clears bit
                    // 0.
                    mCountDownAlarmNameData = new WatchCountDownAlarmNameData(e.Value);

                    mReadCharacteristicFlags &= ~(1 << 0);
                }
                else if (e.Target == GattTarget.CountDownAlarmSetting)
                {
                    // Parses the setting value and clears bit 1.
                    mCountDownAlarmData = new WatchSettingForCountDownAlarmData(e.Value);

                    mReadCharacteristicFlags &= ~(1 << 1);
                }
                if (mReadCharacteristicFlags == 0)
                {
                    // The callback runs before the subscription is removed and before the page
                    // state is rebuilt.
                    mCountDownAlarmResultCallback(mCountDownAlarmData, mCountDownAlarmNameData);

                    mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

                    // Rebuilds the working copy from both read objects, discarding any unsent
                    // edits.
                    mSelectAlarmInfo = new CountDownAlarmData(mCountDownAlarmData, mCountDownAlarmNameData);

                    var aNow = DateTime.Now;
                    // Zero date fields are replaced by today's date, so the schedule view and
                    // CreateDateTimeString receive a valid date; e.g. StartYear 0 becomes the
                    // current year.
                    if (mSelectAlarmInfo.StartYear == 0)
                        mSelectAlarmInfo.StartYear = aNow.Year;
                    if (mSelectAlarmInfo.StartMonth == 0)
                        mSelectAlarmInfo.StartMonth = aNow.Month;
                    if (mSelectAlarmInfo.StartDay == 0)
                        mSelectAlarmInfo.StartDay = aNow.Day;

                    // The snapshot is taken after the defaults, so defaulted fields do not count
                    // as an edit.
                    mChangeAlarmInfo = new CountDownAlarmData(mSelectAlarmInfo);

                    // Runs while mAnimFlag is still false on first load, so control updates made
                    // here do not animate the button.
                    UpdateAlarmInfo();

                    mLayoutTab.IsVisible = true;

                    mAnimFlag = true;
                    aCompleteFlag = true;

                    // The working copy now equals the snapshot, so this hides the button if it was
                    // shown, for example after a successful send.
                    ShowButtonAnimation(mSendWatchButton, mAnimFlag);
                }
            }
            else
            {
                // On a failed read the subscription is dropped and the flags are zeroed, so the
                // block below runs at once and reports the failure.
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mReadCharacteristicFlags = 0;
            }

            // The alert and overlay handling runs once both reads are in, or at once after a
            // failed read. A success for just one characteristic leaves the overlay up.
            if (mReadCharacteristicFlags == 0)
            {
                // After a send, the overlay is hidden through RequestHide, whose callback drops
                // the write subscription and shows the write alert with this read's result.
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
                        }, aCompleteFlag);
                    }
                }
                else
                {
                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }

                    // The read alert's answer decides the next step: false goes back to the home
                    // page, otherwise the page stays.
                    var aResult = await DisplayReadResponseAlert(e.Result);
                    if (aResult == false)
                    {
                        App.Model.BackToHomePage();
                    }
                }
            }
        }

        //--------------------------------------------------
        // [S-O]Watch - 書き込みレスポンス
        //--------------------------------------------------
        private async void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Ignores responses for other characteristics.
            if (e.Target != GattTarget.CountDownAlarmTitle && e.Target != GattTarget.CountDownAlarmSetting) return;

            AdobeMobileAnalytics aAdobeDCD = AdobeMobileAnalytics.Instance;
            // Each response, success or failure, is reported to analytics separately, so one send
            // can log two events.
            if (e.Result == GattResult.Success)
            {
                aAdobeDCD.ActionSuccessBLECommunication(null, "event118");
                aAdobeDCD.TrackState(AdobeTrackState.WatchUpdateState, null);
            }
            else
            {
                aAdobeDCD.ActionFailedBLECommunication();
            }

            if (e.Result == GattResult.Success)
            {
                // Each successful write clears its bit; nothing more happens until both are clear.
                if (e.Target == GattTarget.CountDownAlarmTitle)
                {
                    mReadCharacteristicFlags &= ~(1 << 0);
                }
                else if (e.Target == GattTarget.CountDownAlarmSetting)
                {
                    mReadCharacteristicFlags &= ~(1 << 1);
                }

                //--------------------------------------------------
                // 更新が全て完了
                //--------------------------------------------------
                if (mReadCharacteristicFlags == 0)
                {
                    // Both writes succeeded: the page switches from write to read handling and
                    // re-reads both characteristics. mWriteFlag is still true, so completion shows
                    // the write alert.
                    mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                    mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;

                    var aCountDownAlarmNo = mCountDownAlarmData.CountDownAlarmNo;

                    // Both bits are set again for the re-read.
                    mReadCharacteristicFlags = (1 << 0) | (1 << 1);

                    mWatch.ReadCharacteristic(GattTarget.CountDownAlarmTitle, aCountDownAlarmNo);
                    mWatch.ReadCharacteristic(GattTarget.CountDownAlarmSetting, aCountDownAlarmNo);


                }
            }
            else
            {
                // The first failed write ends the cycle. Because the subscription is removed, the
                // other write's response is not processed.
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                await DisplayWriteResponseAlert(e.Result);
            }
        }

        //--------------------------------------------------
        // [C-O]ページ遷移
        //--------------------------------------------------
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

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();

            // Drops the view tree once the page has disappeared.
            Content = null;
        }

        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }

        //--------------------------------------------------
        // [P-P]スイッチ
        //--------------------------------------------------
        private bool ConvertAlarmConditionToSwitch(CountDownAlarmData aCountDownAlarmData)
        {
            return (aCountDownAlarmData.IsCountDownAlarmOn);
        }

        //--------------------------------------------------
        // [P-P]ボタンアニメーション
        //--------------------------------------------------
        private async void ShowButtonAnimation(DordarioButton aSendWatchButton, bool aAnimFlag)
        {
            if (!aAnimFlag) return;

            // Compares all fields through CountDownAlarmData.Equals; reverting an edit by hand
            // also hides the button.
            if (!mSelectAlarmInfo.Equals(mChangeAlarmInfo))
            {
                if (!mAnimState)
                {
                    aSendWatchButton.IsVisible = true;

                    // Slides the button to its resting position over 200 ms; mAnimState is set
                    // only after that.
                    await aSendWatchButton.TranslateTo(0, 0, 200, Easing.CubicOut);
                    mAnimState = true;
                }
            }
            else
            {
                if (mAnimState)
                {
                    // Slides the button down by its own height over 200 ms, then hides it.
                    await aSendWatchButton.TranslateTo(0, aSendWatchButton.Height, 200, Easing.CubicIn);
                    aSendWatchButton.IsVisible = false;
                    mAnimState = false;
                }
            }
        }

        /// <summary>
        /// Page-local, editable copy that joins the watch's setting and title data. Field-by-field
        /// equality between two copies decides whether there is anything to send.
        /// </summary>
        private class CountDownAlarmData
        {
            public int CountDownAlarmNo { get; set; }

            public CountDownAlarmSetType CountDownAlarmSetType { get; set; }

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

            //--------------------------------------------------
            // Constructor
            //--------------------------------------------------
            public CountDownAlarmData(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData)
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
            /// Field-by-field copy, used to take the snapshot that edits are compared against.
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

            //--------------------------------------------------
            // [P-O]WatchInfo更新
            //--------------------------------------------------
            public void UpdateCountDownAlarmData(ref WatchSettingForCountDownAlarmData aCountDownAlarmData)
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

            public void UpdateCountDownAlarmNameData(ref WatchCountDownAlarmNameData aCountDownAlarmNameData)
            {
                // Only the name goes into the title object.
                aCountDownAlarmNameData.CountDownAlarmName = CountDownAlarmName;
            }

            //--------------------------------------------------
            // [O-O]Object
            //--------------------------------------------------
            public override bool Equals(object obj)
            {
                // Null or any other type compares unequal.
                if (!(obj is CountDownAlarmData aCountDownAlarmData)) return (false);

                return (
                    (CountDownAlarmNo == aCountDownAlarmData.CountDownAlarmNo) &&
                    (CountDownAlarmSetType == aCountDownAlarmData.CountDownAlarmSetType) &&
                    (IsCountDownAlarmOn == aCountDownAlarmData.IsCountDownAlarmOn) &&
                    (IsRepeatEveryDay == aCountDownAlarmData.IsRepeatEveryDay) &&
                    (IsRepeatEveryMonth == aCountDownAlarmData.IsRepeatEveryMonth) &&
                    (IsRepeatEveryYear == aCountDownAlarmData.IsRepeatEveryYear) &&
                    (IsSetSignal == aCountDownAlarmData.IsSetSignal) &&
                    (StartDay == aCountDownAlarmData.StartDay) &&
                    (StartHour == aCountDownAlarmData.StartHour) &&
                    (StartMinute == aCountDownAlarmData.StartMinute) &&
                    (StartMinute == aCountDownAlarmData.StartMinute) &&
                    (StartMonth == aCountDownAlarmData.StartMonth) &&
                    (StartYear == aCountDownAlarmData.StartYear) &&
                    (CountDownAlarmName == aCountDownAlarmData.CountDownAlarmName));
            }

            /// <summary>
            /// Equal copies share their number and name, so they hash alike. A null name hashes to
            /// 0, and the sum wraps around if it overflows in an unchecked context.
            /// </summary>
            public override int GetHashCode()
            {
                return (CountDownAlarmNo + EqualityComparer<string>.Default.GetHashCode(CountDownAlarmName));
            }
        }
    }
}
