/*
 * Shows the five countdown alarms and the time-signal switch of the connected watch. It reads each
 * alarm's title and setting from the watch one alarm at a time before it fills the rows. On
 * appearing, the page builds its rows, subscribes to the watch's response event and requests alarm
 * 1. The handler stores each reply in the name and setting arrays and requests the next alarm
 * until all five are in, then hides the loading overlay and pushes the data into the buttons.
 * Tapping a row opens an edit page whose callback writes edited values back into the same arrays.
 * The row controls place their labels by absolute coordinates measured from the text, so their
 * LayoutContent must run before UpdateData, which relies on the width and height it stores.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using BraroVex;
using SyvoVik;
using DORDARIO_Lib;

namespace ObvaLix
{
    class UtilityAlarmListPageQXTF6 : GarrezoAppPage
    {
        /// <summary>
        /// Set only while the app model reports a connection; null makes OnAppearingFinished skip
        /// the read sequence.
        /// </summary>
        ConnectingWatch mWatch = null;
        /// <summary>
        /// Indexed by alarm number minus one, so alarm 1 is at index 0; entries stay null until the
        /// watch has answered for that alarm.
        /// </summary>
        WatchCountDownAlarmNameData[] mCountDownAlarmNameData = new WatchCountDownAlarmNameData[5];
        WatchSettingForCountDownAlarmData[] mCountDownAlarmSettingData = new WatchSettingForCountDownAlarmData[5];
        /// <summary>
        /// Bit 1 stands for a pending title read and bit 2 for a pending setting read; the current
        /// alarm counts as complete only when both bits are cleared.
        /// </summary>
        int mReadCharacteristicFlags = 0;
        /// <summary>
        /// One-based alarm number of the read in progress; it runs from 1 to 5 and reaches 6 once
        /// the last alarm is stored.
        /// </summary>
        int mCountDownAlarmNo = 0;

        AlarmButtonQXTF6[] mAlarmButton = new AlarmButtonQXTF6[5];
        SignalButtonQXTF6 mSigButton = null;

        LoadingOverlay mLoadingOverlay = null;

        protected override String ScreenNameForAnalytics => ObvaLix.Resx.ScreenNameResources.alarm;

        public UtilityAlarmListPageQXTF6() : base()
        {
            Title = ObvaLix.Resx.AppResources.alarm;
        }

        protected override void OnAppearingStarted()
        {

            base.OnAppearingStarted();

            // The rows are built only when connected; otherwise the page stays empty and
            // OnAppearingFinished decides whether to leave.
            if (App.Model.IsConnected)
            {
                mWatch = BLEManager.Instance.ConnectingWatch;
            }
            else
            {
                mWatch = null;
                return;
            }

            InitLayout();
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            if (!App.Model.IsConnected)
            {
                // When the connection drops after OnAppearingStarted found one, mWatch is still
                // set, so the page stays without reading instead of going home.
                if (mWatch == null)
                {
                    App.Model.BackToHomePage(null, null, false);
                }
                return;
            }

            if (mWatch != null)
            {
                // The overlay covers the page until all five alarms have been read or a read
                // fails.
                mLoadingOverlay = new LoadingOverlay();
                this.Navigation.ShowOverlay(mLoadingOverlay);

                mCountDownAlarmNo = 1;
                // The handler is attached before the reads are issued so that no response can
                // arrive unobserved.
                mWatch.OnUpdatedResponse += new EventHandler<UpdatedResponseEventArgs>(Watch_OnUpdatedResponse);
                // Both bits are set before the two reads, because the replies may come back in
                // either order.
                mReadCharacteristicFlags = 1 | 2;
                mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, mCountDownAlarmNo);

                mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, mCountDownAlarmNo);
            }
        }

        /// <summary>
        /// Drives the read loop: each reply fills one array slot and clears its flag bit, and the
        /// next alarm is requested only when both replies for the current alarm have arrived.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {

            // Responses for other targets from the same watch are ignored and do not disturb the
            // flags.
            if ((e.Target != WatchConstants.GattTarget.CountDownAlarmTitle) && (e.Target != WatchConstants.GattTarget.CountDownAlarmSetting))
            {
                return;
            }

            if (mWatch != null)
            {
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    if (e.Target == WatchConstants.GattTarget.CountDownAlarmTitle)
                    {
                        // The reply belongs to the alarm in mCountDownAlarmNo, so alarm 3 is
                        // stored at index 2.
                        mCountDownAlarmNameData[mCountDownAlarmNo - 1] = new WatchCountDownAlarmNameData(e.Value);
                        mReadCharacteristicFlags &= (~1);
                    }
                    else if (e.Target == WatchConstants.GattTarget.CountDownAlarmSetting)
                    {
                        mCountDownAlarmSettingData[mCountDownAlarmNo - 1] = new WatchSettingForCountDownAlarmData(e.Value);
                        mReadCharacteristicFlags &= (~2);
                    }

                    // Trace for one alarm: flags start at 3; a title reply leaves 2, a setting
                    // reply then leaves 0, so the number moves on and both reads are issued again
                    // with flags back at 3.
                    if (mReadCharacteristicFlags == 0)
                    {
                        mCountDownAlarmNo++;
                        if(mCountDownAlarmNo <= 5)
                        {
                            mReadCharacteristicFlags = 1 | 2;
                            mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, mCountDownAlarmNo);
                            mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, mCountDownAlarmNo);
                        }
                        else
                        {
                            // Detaching here stops later responses from re-entering the loop once
                            // mCountDownAlarmNo has passed 5.
                            mWatch.OnUpdatedResponse -= new EventHandler<UpdatedResponseEventArgs>(Watch_OnUpdatedResponse);

                            if (mLoadingOverlay != null)
                            {
                                this.Navigation.HideOverlay(mLoadingOverlay);
                                mLoadingOverlay = null;
                            }

                            // Runs only after all five slots of both arrays are filled, which
                            // UpdateData needs because it reads every entry.
                            UpdateData();
                        }
                    }
                }
                else
                {
                    // On a failed read the overlay is removed first so that the alert is visible
                    // above it.
                    if (mLoadingOverlay != null)
                    {
                        this.Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }
                    // The page goes home only when the alert returns false.
                    bool ret = await DisplayReadResponseAlert(e.Result);
                    if (!ret)
                    {
                        App.Model.BackToHomePage(null, null, false);
                    }

                }
            }
        }
        /// <summary>
        /// Copies the stored name and setting of each alarm into its row, then lets the row
        /// re-measure and place its labels; both arrays must hold all five entries and InitLayout
        /// must have run.
        /// </summary>
        private void UpdateData()
        {
            for (int cnt = 0; cnt < 5; cnt++)
            {
                int index = cnt;

                var setData = mCountDownAlarmSettingData[index];

                // Row properties other than AlarmSwitch only store values, so nothing changes on
                // screen until the row's own UpdateData runs.
                mAlarmButton[index].CaptionText = mCountDownAlarmNameData[index].CountDownAlarmName;
                mAlarmButton[index].AlarmSwitch = setData.IsCountDownAlarmOn;
                mAlarmButton[index].SetType = setData.CountDownAlarmSetType;
                mAlarmButton[index].StartYear = setData.StartYear;
                mAlarmButton[index].StartMonth = setData.StartMonth;
                mAlarmButton[index].StartDay = setData.StartDay;
                mAlarmButton[index].StartHour = setData.StartHour;
                mAlarmButton[index].StartMinute = setData.StartMinute;
                mAlarmButton[index].IsRepeatEveryYear = setData.IsRepeatEveryYear;
                mAlarmButton[index].IsRepeatEveryMonth = setData.IsRepeatEveryMonth;
                mAlarmButton[index].IsRepeatEveryDay = setData.IsRepeatEveryDay;
                mAlarmButton[index].UpdateData();

                //アラームNo1はシグナルもおなじデータを持っているので
                if (setData.CountDownAlarmNo == 1)
                {
                    // Only the record whose alarm number is 1 carries the signal flag, so the
                    // signal row is refreshed once per pass.
                    bool isSigOn = setData.IsSetSignal;
                    mSigButton.SignalSwitch = isSigOn;
                    mSigButton.UpdateData();
                }
            }     
        }

        protected override void OnDisappearingStarted()
        {
            // Detaching here also covers leaving the page in the middle of the read loop, which
            // would otherwise keep the handler subscribed.
            if (mWatch != null)
            {
                mWatch.OnUpdatedResponse -= new EventHandler<UpdatedResponseEventArgs>(Watch_OnUpdatedResponse);
            }

            if (mLoadingOverlay != null)
            {
                this.Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }

            base.OnDisappearingStarted();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            // Dropping the view tree is why OnAppearingStarted calls InitLayout again each time
            // the page is shown.
            Content = null;
        }
        #region UI

        /// <summary>
        /// Builds a scrollable column of five 70-unit alarm rows, each followed by a separator,
        /// then a spaced separator, the 45-unit signal row and a closing separator.
        /// </summary>
        private void InitLayout()
        {
            IDordarioTheme theme = App.Model.AppTheme();
            double sufWidth = App.Model.Navigation.ContentsArea.Width;
            StackLayout mainView = new StackLayout
            {
                Spacing = 0,
            };

            for(int cnt = 0;cnt < 5; cnt++)
            {
                // Automation ids are numbered from 1, so the third row gets the suffix 3.
                int itemNo = 1 + cnt;
                mAlarmButton[cnt] = new AlarmButtonQXTF6
                {
                    HeightRequest = 70,
                    WidthRequest = sufWidth,
                    AutomationId = "ATButton_Alarm" + itemNo,
                    SwitchAutomationId = "ATLabel_AlarmSwitch" + itemNo,
                    CaptionAutomationId = "ATLabel_AlarmTitle" + itemNo,
                    DescriptionAutomationId = "ATLabel_AlarmTime" + itemNo,
                    InformationAutomationId = "ATLabel_AlarmDate" + itemNo
                };
                mAlarmButton[cnt].Clicked += AlarmButton_Clicked;
                // LayoutContent stores the row size that UpdateData later uses for all label
                // positions.
                mAlarmButton[cnt].LayoutContent(sufWidth, mAlarmButton[cnt].HeightRequest);
                mainView.Children.Add(mAlarmButton[cnt]);
                DordarioSeparator separator = new DordarioSeparator();
                mainView.Children.Add(separator);
            }

            //alam-timesignal区切り用
            DordarioSeparator upperSeparator = new DordarioSeparator
            {
                Margin = new Thickness(0, 15, 0, 0),
            };
            mainView.Children.Add(upperSeparator);

            mSigButton = new SignalButtonQXTF6
            {
                HeightRequest = 45,
                WidthRequest = sufWidth,
                AutomationId = "ATButton_Signal",
                SwitchAutomationId = "ATLabel_SignalSwitch",
                CaptionAutomationId = "ATLabel_SignalTitle"
            };
            mSigButton.Clicked += SignalButton_Clicked;
            mSigButton.LayoutContent(sufWidth, mSigButton.HeightRequest);
            mainView.Children.Add(mSigButton);

            //lowerSeparator
            DordarioSeparator lowerSeparator = new DordarioSeparator();
            mainView.Children.Add(lowerSeparator);

           ScrollView scrollView = new ScrollView
            {
                Content = mainView,
            };


            AbsoluteLayout absoluteLayout = new AbsoluteLayout
            {
                WidthRequest = sufWidth,
                Children =
                {
                    scrollView,
                }
            };
            Content = absoluteLayout;
        }

        /// <summary>
        /// ボタンNoを返す
        /// </summary>
        private int FindAlarmNo(View aView)
        {
            // Returns the zero-based array index of the row, not the alarm number, or -1 when the
            // view is none of the five rows.
            int ret = -1;
            for (int cnt = 0; cnt < 5; cnt++)
            {
                 if (mAlarmButton[cnt].Equals(aView))
                {
                    ret = cnt;
                    break;
                }
            }
            return (ret);
        }

        #endregion

        #region event

        private void AlarmButton_Clicked(object sender, EventArgs e)
        {
            // The index selects both the setting and the name entry of the same alarm.
            var index = FindAlarmNo((View)sender);

            // The callback is handed to the edit page so that it can write the edited setting and
            // name back into the arrays at the alarm's slot.
            UtilityAlarmPageQXTF6 page = new UtilityAlarmPageQXTF6(mCountDownAlarmSettingData[index], mCountDownAlarmNameData[index], CountDownAlarmResultCallback);
            this.Navigation.Push(page, true);
            // Redraws the rows from the arrays as they are at this moment.
            UpdateData();
        }

        /// <summary>
        /// The signal page gets the record at index 0, because that record carries the signal flag
        /// shown on the signal row.
        /// </summary>
        private void SignalButton_Clicked(object sender, EventArgs e)
        {
                        //信号設定
            UtilityTimeSignalPage page = new UtilityTimeSignalPage(mCountDownAlarmSettingData[0], SignalResultCallback);
            this.Navigation.Push(page, true);
            UpdateData();
        }

        #endregion

        /// <summary>
        /// Copies only the signal flag from the returned record and keeps every other field of the
        /// stored alarm 1 setting.
        /// </summary>
        internal void SignalResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData)
        {
            var setData = mCountDownAlarmSettingData[0];
            setData.IsSetSignal = aCountDownAlarmData.IsSetSignal;
            // The element is read into a local, changed and stored back, so the change lands in
            // the array whether the type is a reference or a value type.
            mCountDownAlarmSettingData[0] = setData;
        }

        internal void CountDownAlarmResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData)
        {
            // The slot comes from the alarm number inside the returned data, so alarm 4 replaces
            // index 3 in both arrays.
            mCountDownAlarmSettingData[aCountDownAlarmData.CountDownAlarmNo - 1] = aCountDownAlarmData;
            mCountDownAlarmNameData[aCountDownAlarmData.CountDownAlarmNo - 1] = aCountDownAlarmNameData;
        }
    }

    /// <summary>
    /// One alarm row: an on/off label, a caption, a disclosure icon, the start time and a date or
    /// repeat description, all placed in absolute coordinates inside the row.
    /// </summary>
    class AlarmButtonQXTF6 : DordarioCompoundControl
    {
        internal String SwitchAutomationId { set { mSwitch.AutomationId = value; } }
        internal String CaptionAutomationId { set { mCaption.AutomationId = value; } }
        internal String DescriptionAutomationId { set { mDescription.AutomationId = value; } }
        internal String InformationAutomationId { set { mInformation.AutomationId = value; } }
        internal String CaptionText { set { mCaption.Text = value; } }
        /// <summary>
        /// Start and repeat values are plain storage read only by UpdateData; setting them alone
        /// does not redraw the row.
        /// </summary>
        internal int StartHour { get; set; }
        internal int StartMinute { get; set; }
        internal int StartYear { get; set; }
        internal int StartMonth { get; set; }
        internal int StartDay { get; set; }
        internal bool IsRepeatEveryYear { get; set; }
        internal bool IsRepeatEveryMonth { get; set; }
        internal bool IsRepeatEveryDay { get; set; }

        bool mAlarmSwitch = true;
        /// <summary>
        /// Unlike the other properties this setter updates the screen at once: it sets the on/off
        /// text and color and greys the time and date labels when the alarm is off.
        /// </summary>
        internal bool AlarmSwitch {
            set
            {
                mAlarmSwitch = value;
                if (mAlarmSwitch)
                {
                    mSwitch.TextColor = VALID_COLOR;
                    mSwitch.Text = ObvaLix.Resx.AppResources.on_a;
                }
                else
                {
                    mSwitch.TextColor = INVALID_COLOR;
                    mSwitch.Text = ObvaLix.Resx.AppResources.off_a;
                }
                mDescription.TextColor = (mAlarmSwitch) ? Color.White : INVALID_COLOR;
                mInformation.TextColor = (mAlarmSwitch) ? Color.White : INVALID_COLOR;
            }
        }

        internal CountDownAlarmSetType SetType { get; set; } = CountDownAlarmSetType.OneTime;

        DordarioLabel mSwitch = null;
        DordarioLabel mCaption = null;
        DordarioImage mDisclosureIcon = null;
        DordarioLabel mDescription = null;
        DordarioLabel mInformation = null;

        double mWidth;
        double mHeight;

        public AlarmButtonQXTF6() : base()
        {
            DordarioTheme theme = App.Model.AppTheme();

            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);

            mSwitch = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 19,
            };
            this.Children.Add(mSwitch);

            mCaption = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 15,
                TextColor = VALID_COLOR,
                Text = "Caption",
            };
            this.Children.Add(mCaption);

            mDisclosureIcon = new DordarioImage
            {
                Source = "cmn_button_red_arrow",
            };
            this.Children.Add(mDisclosureIcon);

            mDescription = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 25,
            };
            this.Children.Add(mDescription);

            mInformation = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                FontSize = 11,
                Text = "Information",
            };
            this.Children.Add(mInformation);
        }

        /// <summary>
        /// Stores the row size and fixes the icon and caption positions; the labels are blanked
        /// until UpdateData fills them.
        /// </summary>
        internal void LayoutContent(double aWidth, double aHeight)
        {

            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            mWidth = aWidth;
            mHeight = aHeight;

            mCaption.Text = " ";
            mDescription.Text = " ";
            mInformation.Text = " ";
            mSwitch.Text = " ";

            //Disclosure
            AbsoluteLayout.SetLayoutFlags(mDisclosureIcon, AbsoluteLayoutFlags.None);
            // The 8 by 14 icon sits 15 units from the right edge and is centered vertically; for a
            // 375 by 70 row it is placed at x 352, y 28.
            AbsoluteLayout.SetLayoutBounds(mDisclosureIcon, new Rectangle(mWidth - 15 - 8, (mHeight - 14) / 2, 8, 14));



            //Caption
            AbsoluteLayout.SetLayoutFlags(mCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mCaption, new Rectangle(15, 15, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }

        /// <summary>
        /// A fixed US culture keeps the time digits and month abbreviations the same on any device
        /// locale.
        /// </summary>
        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        static readonly Color VALID_COLOR = Color.FromHex("#E60012");
        static readonly Color INVALID_COLOR = Color.FromHex("#737373");


        /// <summary>
        /// Re-measures the switch label and places it, then writes and places the time and the date
        /// or repeat text; it must run after LayoutContent and again whenever the label texts
        /// change.
        /// </summary>
        internal void UpdateData()
        {

            //switch
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            double heightSwitch = dependencyUtils.GetHeight2(mSwitch, -1);

            double measure = dependencyUtils.GetMeasureText(mSwitch);

            // Right-aligns the switch 10 units left of the icon; with a width of 375 and a text
            // width of 30 it starts at 375 - 15 - 8 - 10 - 30 = 312.
            double rightPoint = mWidth - 15 - 8 - 10 - measure;

            // Switch
            Rectangle boundsSwitch = new Rectangle(rightPoint, (mHeight - heightSwitch) / 2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSwitch, boundsSwitch);



            TimeSpan ts = new TimeSpan(StartHour, StartMinute, 0);
            // Hours and minutes are written as two digits each, so hour 9 and minute 5 give 09:05.
            mDescription.Text = ts.ToString(@"hh\:mm", CULTUREINFO_US);

            double descriptionWidth = dependencyUtils.GetMeasureText(mDescription);
            double heightDescription = dependencyUtils.GetHeight2(mDescription, -1);

            double descriptionDescent = dependencyUtils.GetFontMetricsDescent(mDescription.DesignFont, mDescription.FontSize);

            // Subtracting the descent from the label height puts the text baseline 15 units above
            // the bottom edge, so the time and the date text share one baseline despite their
            // different font sizes.
            Rectangle boundsDescription = new Rectangle(15, mHeight - 15 - (heightDescription - descriptionDescent), AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            AbsoluteLayout.SetLayoutFlags(mDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDescription, boundsDescription);

            // A one-time alarm shows no extra text, a daily alarm shows the localized daily word,
            // and every other set type shows the start date with its repeat flags.
            switch (SetType)
            {
                case CountDownAlarmSetType.OneTime:
                    mInformation.Text = "";
                    break;
                case CountDownAlarmSetType.Daily:
                    mInformation.Text = ObvaLix.Resx.AppResources.daily_a;
                    break;
                default: //開始日あり
                    mInformation.Text = CreateDateString(StartYear, StartMonth, StartDay, IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);
                    break;
            }
            double informationWidth = dependencyUtils.GetMeasureText(mInformation);
            double heightInformation = dependencyUtils.GetHeight2(mInformation, -1);

            double informationDescent = dependencyUtils.GetFontMetricsDescent(mInformation.DesignFont, mInformation.FontSize);

            // The date text starts 8 units right of the measured time; with the time 60 units wide
            // it begins at 15 + 60 + 8 = 83.
            Rectangle boundsInformation = new Rectangle(15+ descriptionWidth + 8, mHeight - 15 - (heightInformation - informationDescent), AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            AbsoluteLayout.SetLayoutFlags(mInformation, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mInformation, boundsInformation);

        }

        /// <summary>
        /// Builds the date text from the start date and its three repeat flags; a repeating part is
        /// shown as its localized word instead of a number.
        /// </summary>
        private static string CreateDateString(int aStartYear,int aStartMonth, int aStartDay, bool isEveryYear, bool isEveryMonth, bool isEveryDay)
        {
            string ret;

            // The branches run from all three flags, through the pairs, to the single flags, so a
            // wider combination is matched before any of its parts.
            if (isEveryYear && ( isEveryMonth && isEveryDay)) //毎年・毎月・毎日
            {
                ret = ObvaLix.Resx.AppResources.yearly + "," + ObvaLix.Resx.AppResources.monthly + "," + ObvaLix.Resx.AppResources.daily_a;
            }else if (isEveryYear && isEveryDay) //毎年・毎日
            {
                // The year and day are filled with placeholders here because only the month name
                // is printed; month 3 gives Mar.
                DateTime dt = new DateTime(2000, aStartMonth, 1, 0, 0, 0);
                ret = ObvaLix.Resx.AppResources.yearly + "," + dt.ToString("MMM,", CULTUREINFO_US) + ObvaLix.Resx.AppResources.daily_a;
            }
            else if (isEveryYear && isEveryMonth) //毎年・毎月
            {
                // Year 2000 is a leap year, so a stored day up to 31 in January, or day 29 in
                // other branches using that year, forms a valid date.
                DateTime dt = new DateTime(2000, 1, aStartDay, 0, 0, 0);
                ret = ObvaLix.Resx.AppResources.yearly + "," + ObvaLix.Resx.AppResources.monthly + "," + ObvaLix.Resx.AppResources.day + " " + dt.ToString("dd", CULTUREINFO_US);
            }
            else if (isEveryMonth && isEveryDay) //毎月・毎日
            {
                DateTime dt = new DateTime(aStartYear, 1, 1, 0, 0, 0);
                ret = dt.ToString("yyyy,", CULTUREINFO_US) + ObvaLix.Resx.AppResources.monthly + "," + ObvaLix.Resx.AppResources.daily_a;
            }
            else if (isEveryDay) //毎日
            {
                DateTime dt = new DateTime(aStartYear, aStartMonth, 1, 0, 0, 0);
                ret = dt.ToString("yyyy,MMM,", CULTUREINFO_US) + ObvaLix.Resx.AppResources.daily_a;
            }
            else if (isEveryMonth) //毎月
            {
                DateTime dt = new DateTime(aStartYear, 1, aStartDay, 0, 0, 0);
                ret = dt.ToString("yyyy,", CULTUREINFO_US) + ObvaLix.Resx.AppResources.monthly + "," + ObvaLix.Resx.AppResources.day + " " + dt.ToString("dd", CULTUREINFO_US);
            }
            else if (isEveryYear) //毎年
            {
                // Both month and day are printed, so month 2 with day 29 only works because the
                // placeholder year 2000 is a leap year.
                DateTime dt = new DateTime(2000, aStartMonth, aStartDay, 0, 0, 0);
                ret = ObvaLix.Resx.AppResources.yearly + "," + dt.ToString("MMM.dd", CULTUREINFO_US);
            }
            else //すべてfalse 日付式
            {
                // With no repeat flag the full start date is needed; a month or day outside the
                // calendar makes the DateTime constructor throw ArgumentOutOfRangeException.
                DateTime dt = new DateTime(aStartYear, aStartMonth, aStartDay, 0, 0, 0);
                ret =  dt.ToString("MMM.dd,yyyy", CULTUREINFO_US);
            }
            return ret;
        }
    }


    /// <summary>
    /// The time-signal row: an on/off label, a fixed caption and a disclosure icon laid out like an
    /// alarm row without the time and date labels.
    /// </summary>
    class SignalButtonQXTF6 : DordarioCompoundControl
    {
        internal String SwitchAutomationId { set { mSwitch.AutomationId = value; } }
        internal String CaptionAutomationId { set { mCaption.AutomationId = value; } }

        private bool mSignalSwitch = true;
        /// <summary>
        /// Changes only the switch text and color; the label keeps its old position until
        /// UpdateData re-measures it.
        /// </summary>
        internal bool SignalSwitch
        {
            set
            {
                mSignalSwitch = value;
                if (mSignalSwitch)
                {
                    mSwitch.TextColor = VALID_COLOR;
                    mSwitch.Text = ObvaLix.Resx.AppResources.on_a;
                }
                else
                {
                    mSwitch.TextColor = INVALID_COLOR;
                    mSwitch.Text = ObvaLix.Resx.AppResources.off_a;
                }
            }
        }

        DordarioLabel mSwitch = null;
        DordarioLabel mCaption = null;
        DordarioImage mDisclosureIcon = null;

        double mWidth;
        double mHeight;

        public SignalButtonQXTF6() : base()
        {

            DordarioTheme theme = App.Model.AppTheme();


            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);

            mSwitch = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 19,
                Text = ObvaLix.Resx.AppResources.off_a,
            };
            this.Children.Add(mSwitch);

            mCaption = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 18,
                TextColor = VALID_COLOR,
                Text = ObvaLix.Resx.AppResources.signal,
            };
            this.Children.Add(mCaption);

            mDisclosureIcon = new DordarioImage
            {
                Source = "cmn_button_red_arrow",
            };
            this.Children.Add(mDisclosureIcon);
        }

        /// <summary>
        /// Places the icon, the switch and the caption, each centered vertically; the switch is
        /// measured with its initial off text.
        /// </summary>
        internal void LayoutContent(double width, double height)
        {
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            mWidth = width;
            mHeight = height;

            double rightPoint = mWidth - 15 - 8;

            //Disclosure
            AbsoluteLayout.SetLayoutFlags(mDisclosureIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDisclosureIcon, new Rectangle(rightPoint, (mHeight - 14) / 2, 8, 14));

            //switch
            double measureSw = dependencyUtils.GetMeasureText(mSwitch);
            double heightSwitch = dependencyUtils.GetHeight2(mSwitch, -1);
            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            // The switch ends 10 units left of the icon; for a width of 375 and a 30-unit text it
            // starts at 352 - 10 - 30 = 312.
            AbsoluteLayout.SetLayoutBounds(mSwitch, new Rectangle(rightPoint - 10 - measureSw, (mHeight - heightSwitch) / 2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


            //Caption
            double heightCap = dependencyUtils.GetHeight2(mCaption, -1);
            AbsoluteLayout.SetLayoutFlags(mCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mCaption, new Rectangle(15, (mHeight - heightCap) / 2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }

        static readonly Color VALID_COLOR = Color.FromHex("#E60012");
        static readonly Color INVALID_COLOR = Color.FromHex("#737373");

        /// <summary>
        /// The on and off texts can differ in width, so after SignalSwitch changes the text this
        /// recomputes the switch position from the new measure.
        /// </summary>
        internal void UpdateData()
        {

            //switch
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

            double heightSwitch = dependencyUtils.GetHeight2(mSwitch, -1);

            double measure = dependencyUtils.GetMeasureText(mSwitch);

            double rightPoint = mWidth - 15 - 8 - 10 - measure;

            // Switch
            Rectangle boundsSwitch = new Rectangle(rightPoint, (mHeight - heightSwitch) / 2, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSwitch, boundsSwitch);
        }
    }


}
