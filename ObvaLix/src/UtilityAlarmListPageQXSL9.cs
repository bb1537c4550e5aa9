/*
 * Loads five countdown alarms and one signal setting from the connected watch and shows them as
 * tappable rows. When the page appears while connected, the rows are built; once drawing ends, a
 * loading overlay is shown and the title and setting characteristics are read for alarm 1. The
 * response handler advances to the next alarm each time both replies for the current one have
 * arrived. After alarm 5 it unsubscribes, hides the overlay and copies the cached data into the
 * rows. Tapping a row pushes an edit page, whose callback writes the edited values back into the
 * cache arrays.
 */
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
using System;
using System.Globalization;
using DORDARIO_Lib;

namespace ObvaLix
{
    internal class UtilityAlarmListPageQXSL9 : GarrezoAppPage
    {
        /// <summary>
        /// Number of countdown alarm slots. It sizes all three arrays and bounds every loop. Alarm
        /// numbers sent to the watch run from 1 to 5, while array slots run from 0 to 4.
        /// </summary>
        private const int COUNT_DOWN_ALARM_QUANTITY = 5;
        /// <summary>
        /// Bit flags kept in mReadCharacteristicFlags. Each bit stays set until the reply of that
        /// kind for the current alarm has arrived.
        /// </summary>
        private const int READ_FLAG_NAME_DATA = 0x01;
        private const int READ_FLAG_SETTING_DATA = 0x02;

        /// <summary>
        /// Set when the page appears. It is null when no watch was connected, and
        /// OnAppearingFinished uses that to decide whether to go back home.
        /// </summary>
        private ConnectingWatch mWatch;
        /// <summary>
        /// Bitmask of replies still pending for mCountDownAlarmNo; a value of 0 means both replies
        /// are in.
        /// </summary>
        private int mReadCharacteristicFlags;
        /// <summary>
        /// Alarm currently being read, counted from 1, so its slot is mCountDownAlarmNo - 1. It
        /// ends at 6 after the last read.
        /// </summary>
        private int mCountDownAlarmNo;
        /// <summary>
        /// Cache filled one slot per alarm by the read sequence and replaced by
        /// CountDownAlarmResultCallback. A slot stays null until its reply arrives.
        /// </summary>
        private WatchCountDownAlarmNameData[] mCountDownAlarmNameData
            = new WatchCountDownAlarmNameData[COUNT_DOWN_ALARM_QUANTITY];
        private WatchSettingForCountDownAlarmData[] mCountDownAlarmSettingData
            = new WatchSettingForCountDownAlarmData[COUNT_DOWN_ALARM_QUANTITY];
        private SignalButtonQXSL9 mSigButton;
        private AlarmButtonQXSL9[] mAlarmButton
            = new AlarmButtonQXSL9[COUNT_DOWN_ALARM_QUANTITY];
        /// <summary>
        /// Non-null only while the overlay is on screen. Every hide sets it back to null, so the
        /// several hide paths never hide it twice.
        /// </summary>
        private LoadingOverlay mLoadingOverlay;
        protected override string ScreenNameForAnalytics
        {
            get { return AppResources.alarm; }
        }
        public UtilityAlarmListPageQXSL9()
        {
            Title = AppResources.alarm;
        }

        // 画面表示直後の処理
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // When not connected, mWatch is cleared and no layout is built, so this page has no
            // rows to fill.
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

        // 画面描画後処理
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // If the connection is gone and no watch was captured at appearing, the page returns
            // home. If a watch was captured but the connection has since dropped, it simply stays
            // without reading.
            if (!App.Model.IsConnected)
            {
                if (mWatch == null)
                {
                    App.Model.BackToHomePage(null, null, false);//AppModel.cs
                }
                return;
            }

            if (mWatch != null)
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);
                mCountDownAlarmNo = 1;
                // The handler is subscribed and both flags are set before the reads are issued.
                // This way even the first reply finds the flags in place and cannot drive them to
                // zero too early.
                mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                mReadCharacteristicFlags = READ_FLAG_NAME_DATA | READ_FLAG_SETTING_DATA;
                mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, mCountDownAlarmNo);
                mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, mCountDownAlarmNo);
            }
        }

        /// <summary>
        /// Handles watch replies and ignores every target other than alarm title and alarm setting.
        /// The two replies for one alarm may come in either order; the next alarm is requested only
        /// once both have cleared their flags. It is async void because a failure awaits an alert.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Target != WatchConstants.GattTarget.CountDownAlarmTitle
                && e.Target != WatchConstants.GattTarget.CountDownAlarmSetting)
            {
                return;
            }
            if (mWatch != null)
            {
                if (e.Result == WatchConstants.GattResult.Success)
                {
                    if (e.Target == WatchConstants.GattTarget.CountDownAlarmTitle)
                    {
                        // The reply bytes are parsed into the slot of the current alarm; for
                        // example, alarm 3 fills index 2.
                        mCountDownAlarmNameData[mCountDownAlarmNo - 1] = new WatchCountDownAlarmNameData(e.Value);
                        mReadCharacteristicFlags &= ~READ_FLAG_NAME_DATA;
                    }
                    else if (e.Target == WatchConstants.GattTarget.CountDownAlarmSetting)
                    {
                        mCountDownAlarmSettingData[mCountDownAlarmNo - 1] = new WatchSettingForCountDownAlarmData(e.Value);
                        mReadCharacteristicFlags &= ~READ_FLAG_SETTING_DATA;
                    }
                    // Worked trace: the flags start at 0x03. The title reply for alarm 1 leaves
                    // 0x03 & ~0x01 = 0x02, and the setting reply then leaves 0x00, so the next
                    // step moves on to alarm 2.
                    if (mReadCharacteristicFlags == 0)
                    {
                        mCountDownAlarmNo = mCountDownAlarmNo + 1;
                        // After alarm 5 the number becomes 6, which is greater than 5, so the else
                        // branch ends the read sequence.
                        if (mCountDownAlarmNo <= COUNT_DOWN_ALARM_QUANTITY)
                        {
                            mReadCharacteristicFlags = READ_FLAG_NAME_DATA | READ_FLAG_SETTING_DATA;
                            mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, mCountDownAlarmNo);
                            mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, mCountDownAlarmNo);
                        }
                        else
                        {
                            // Unsubscribing stops later replies on these targets from overwriting
                            // the cache or re-running the sequence.
                            mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                            if (mLoadingOverlay != null)
                            {
                                Navigation.HideOverlay(mLoadingOverlay);
                                mLoadingOverlay = null;
                            }
                            // Runs only here, once all five slots in both arrays have been filled,
                            // because UpdateData reads every slot.
                            UpdateData();
                        }
                    }
                }
                else
                {
                    // On any non-success result no further reads are issued. The overlay is
                    // removed before the alert is awaited, and the handler stays subscribed.
                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }

                    // If the alert returns false the page goes home. If it returns true the page
                    // stays as it is, and no read is retried here.
                    bool result = await DisplayReadResponseAlert(e.Result);

                    if (!result)
                    {
                        App.Model.BackToHomePage(null, null, false);//AppModel.cs
                    }
                }
            }
        }

        /// <summary>
        /// Copies each cached name and setting into its row, then has the row re-measure and
        /// re-place its labels. It expects every slot in both arrays to have been read.
        /// </summary>
        private void UpdateData()
        {
            for (int i = 0; i < COUNT_DOWN_ALARM_QUANTITY; i++)
            {
                int index = i;
                WatchSettingForCountDownAlarmData settingData = mCountDownAlarmSettingData[index];
                mAlarmButton[index].CaptionText = mCountDownAlarmNameData[index].CountDownAlarmName;
                mAlarmButton[index].AlarmSwitch = settingData.IsCountDownAlarmOn;
                mAlarmButton[index].SetType = settingData.CountDownAlarmSetType;
                mAlarmButton[index].StartYear = settingData.StartYear;
                mAlarmButton[index].StartMonth = settingData.StartMonth;
                mAlarmButton[index].StartDay = settingData.StartDay;
                mAlarmButton[index].StartHour = settingData.StartHour;
                mAlarmButton[index].StartMinute = settingData.StartMinute;
                mAlarmButton[index].IsRepeatEveryYear = settingData.IsRepeatEveryYear;
                mAlarmButton[index].IsRepeatEveryMonth = settingData.IsRepeatEveryMonth;
                mAlarmButton[index].IsRepeatEveryDay = settingData.IsRepeatEveryDay;
                mAlarmButton[index].UpdateData();

                // The signal row takes its on/off state from the setting whose own alarm number is
                // 1, which the read sequence stores in slot 0, the same slot the signal page
                // edits.
                if (settingData.CountDownAlarmNo == 1)
                {
                    bool isSitSignal = settingData.IsSetSignal;
                    mSigButton.SignalSwitch = isSitSignal;
                    mSigButton.UpdateData();
                }
            }
        }

        // 画面切替直前の処理
        protected override void OnDisappearingStarted()
        {
            // Leaving stops any read sequence still in progress and removes the overlay. On the
            // next appearance the reads start again from alarm 1.
            if (mWatch != null)
            {
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
            }
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
            base.OnDisappearingStarted();
        }

        // 画面切替後の処理
        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            // The layout is dropped after leaving; OnAppearingStarted rebuilds it through
            // InitLayout while connected.
            this.Content = null;
        }

        /// <summary>
        /// Builds a scrollable column of five 70-high alarm rows, each followed by a separator.
        /// Below them come a separator with a 15 top margin, the 45-high signal row and a closing
        /// separator. Every row takes the full content-area width.
        /// </summary>
        private void InitLayout()
        {
            // thema settings
            IDordarioTheme theme = App.Model.AppTheme();
            // 初期化処理
            double width = App.Model.Navigation.ContentsArea.Width;

            // ボタンを配置するstackLayout
            var rootLayout = new StackLayout
            {
                Spacing = 0,
            };

            for (int i = 0; i < COUNT_DOWN_ALARM_QUANTITY; i++)
            {
                // Automation ids count from 1, matching the alarm numbers rather than the array
                // index.
                int alarmNo = i + 1;
                mAlarmButton[i] = new AlarmButtonQXSL9
                {
                    HeightRequest = 70d,
                    WidthRequest = width,
                    AutomationId = "ATButton_Alarm" + alarmNo.ToString(),
                    SwitchAutomationId = "ATLabel_AlarmSwitch" + alarmNo.ToString(),
                    CaptionAutomationId = "ATLabel_AlarmTitle" + alarmNo.ToString(),
                    DescriptionAutomationId = "ATLabel_AlarmTime" + alarmNo.ToString(),
                    InformationAutomationId = "ATLabel_AlarmDate" + alarmNo.ToString(),
                };
                mAlarmButton[i].Clicked += AlarmButton_Clicked;
                // LayoutContent stores the width and height that each later UpdateData call uses
                // for positions, so it has to run before any UpdateData call.
                mAlarmButton[i].LayoutContent(width, mAlarmButton[i].HeightRequest);
                rootLayout.Children.Add(mAlarmButton[i]);
                var separator = new DordarioSeparator();
                rootLayout.Children.Add(separator);
            }

            var headerSeparator = new DordarioSeparator
            {
                Margin = new Thickness(0, 15, 0, 0)
            };
            rootLayout.Children.Add(headerSeparator);

            mSigButton = new SignalButtonQXSL9
            {
                HeightRequest = 45d,
                WidthRequest = width,
                AutomationId = "ATButton_Signal",
                SwitchAutomationId = "ATLabel_SignalSwitch",
                CaptionAutomationId = "ATLabel_SignalTitle",
            };
            mSigButton.Clicked += SignalButton_Clicked;
            mSigButton.LayoutContent(width, mSigButton.HeightRequest);
            rootLayout.Children.Add(mSigButton);

            var footerSeparator = new DordarioSeparator();
            rootLayout.Children.Add(footerSeparator);

            var scrollView = new ScrollView
            {
                Content = rootLayout,
            };
            this.Content = new AbsoluteLayout
            {
                Children = { scrollView },
                WidthRequest = width
            };
        }

        /// <summary>
        /// Returns the 0-based slot of the row that matches the given view by Equals, or -1 when no
        /// row matches.
        /// </summary>
        private int FindAlarmNo(View aView)
        {
            int no = -1;
            for (int i = 0; i < COUNT_DOWN_ALARM_QUANTITY; i++)
            {
                if (mAlarmButton[i].Equals(aView))
                {
                    no = i;
                    break;
                }
            }
            return no;
        }

        private void AlarmButton_Clicked(object sender, EventArgs e)
        {
            AlarmButtonQXSL9 btn = (AlarmButtonQXSL9)sender;
            int no = FindAlarmNo(btn);
            // The edit page receives the cached data for the tapped slot, together with a callback
            // that writes the edited values back into the same slot.
            UtilityAlarmPageQXSL9 nextPage = new UtilityAlarmPageQXSL9(
                                         mCountDownAlarmSettingData[no],
                                         mCountDownAlarmNameData[no],
                                         CountDownAlarmResultCallback);

            Navigation.Push(nextPage, true);

            // Redraws every row from the cache right after the push.
            UpdateData();
        }

        private void SignalButton_Clicked(object sender, EventArgs e)
        {
            // The signal page edits slot 0, the same setting that UpdateData reads the signal
            // state from.
            UtilityTimeSignalPage nextPage = new UtilityTimeSignalPage(mCountDownAlarmSettingData[0], SignalResultCallback);

            Navigation.Push(nextPage, true);

            UpdateData();
        }

        /// <summary>
        /// Only IsSetSignal is copied into slot 0, and the other fields of that slot keep their
        /// cached values. The change is written back into the array, so the slot holds it even if
        /// the type is a value type.
        /// </summary>
        internal void SignalResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData)
        {
            WatchSettingForCountDownAlarmData tData = mCountDownAlarmSettingData[0];
            tData.IsSetSignal = aCountDownAlarmData.IsSetSignal;
            mCountDownAlarmSettingData[0] = tData;
        }

        /// <summary>
        /// Chooses the slot from the alarm's own 1-based number; for example, CountDownAlarmNo 4
        /// replaces index 3 in both arrays. The rows show the change at the next UpdateData.
        /// </summary>
        internal void CountDownAlarmResultCallback(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData)
        {
            mCountDownAlarmSettingData[aCountDownAlarmData.CountDownAlarmNo - 1] = aCountDownAlarmData;
            mCountDownAlarmNameData[aCountDownAlarmData.CountDownAlarmNo - 1] = aCountDownAlarmNameData;
        }
    }

    // ボタン
    internal class AlarmButtonQXSL9 : DordarioCompoundControl
    {
        private DordarioLabel mSwitch;
        private DordarioLabel mCaption;
        private DordarioImage mDisclosureIcon;
        private DordarioLabel mDescription;
        private DordarioLabel mInformation;
        private double mWidth;
        private double mHeight;
        /// <summary>
        /// Fixed US culture keeps times and month abbreviations the same whatever the device locale
        /// is; for example, month 3 always formats as "Mar".
        /// </summary>
        private static readonly CultureInfo
           CULTUREINFO_US = new CultureInfo("en-US");
        /// <summary>
        /// Red for the caption and for the on state. The grey below marks the off state and the
        /// dimmed time and date text.
        /// </summary>
        private static readonly Color VALID_COLOR = Color.FromHex("#E60012");
        private static readonly Color INVALID_COLOR = Color.FromHex("#737373");

        internal string SwitchAutomationId { set { mSwitch.AutomationId = value; } }
        internal string CaptionAutomationId { set { mCaption.AutomationId = value; } }
        internal string DescriptionAutomationId { set { mDescription.AutomationId = value; } }
        internal string InformationAutomationId { set { mInformation.AutomationId = value; } }
        internal string CaptionText { set { mCaption.Text = value; } }
        /// <summary>
        /// These start and repeat values are only stored here; UpdateData reads them to build the
        /// time and date labels.
        /// </summary>
        internal int StartHour { get; set; } = 0;
        internal int StartMinute { get; set; } = 0;
        internal int StartYear { get; set; } = 0;
        internal int StartMonth { get; set; } = 0;
        internal int StartDay { get; set; } = 0;
        internal bool IsRepeatEveryYear { get; set; } = false;
        internal bool IsRepeatEveryMonth { get; set; } = false;
        internal bool IsRepeatEveryDay { get; set; } = false;

        /// <summary>
        /// Set-only. It sets the switch text and colour, and it turns the time and date labels
        /// white when the alarm is on and grey when it is off. The switch position is not changed
        /// here, so UpdateData must run afterwards.
        /// </summary>
        internal bool AlarmSwitch
        {
            set
            {
                mAlarmSwitch = value;
                if (mAlarmSwitch)
                {
                    mSwitch.TextColor = VALID_COLOR;
                    mSwitch.Text = AppResources.on_a;
                }
                else
                {
                    mSwitch.TextColor = INVALID_COLOR;
                    mSwitch.Text = AppResources.off_a;
                }

                mDescription.TextColor = (mAlarmSwitch) ? Color.White : INVALID_COLOR;
                mInformation.TextColor = (mAlarmSwitch) ? Color.White : INVALID_COLOR;

            }
        }
        /// <summary>
        /// Chooses which information text UpdateData shows: nothing, the daily text, or a built
        /// date string.
        /// </summary>
        internal CountDownAlarmSetType SetType { set; get; } = CountDownAlarmSetType.OneTime;
        private bool mAlarmSwitch = true;
        /// <summary>
        /// Creates the five child views with placeholder texts. Their positions are set later by
        /// LayoutContent and UpdateData.
        /// </summary>
        public AlarmButtonQXSL9()
        {
            DordarioTheme theme = App.Model.AppTheme() as DordarioTheme;
            this.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);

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

            mDisclosureIcon = new DordarioImage { Source = "cmn_button_red_arrow" };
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
        /// Stores the row size and blanks every label. It pins the 8×14 arrow 15 from the right
        /// edge, centred vertically, and places the caption at (15, 15). For example, with width
        /// 360 and height 70 the arrow sits at x 337, y 28.
        /// </summary>
        internal void LayoutContent(double aWidth, double aHeight)
        {
            IDependencyUtils service = DependencyService.Get<IDependencyUtils>();
            mWidth = aWidth;
            mHeight = aHeight;
            mCaption.Text = " ";
            mDescription.Text = " ";
            mInformation.Text = " ";
            mSwitch.Text = " ";

            AbsoluteLayout.SetLayoutFlags(mDisclosureIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.mDisclosureIcon,
                new Rectangle(mWidth - 15 - 8, (mHeight - 14) / 2, 8, 14));

            AbsoluteLayout.SetLayoutFlags(mCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.mCaption,
                new Rectangle(15, 15, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }

        /// <summary>
        /// Places the labels from their current measured text, so it has to run after any text
        /// change. The switch sits 10 left of the arrow; with width 360 and a switch text 30 wide,
        /// x = 360 - 15 - 8 - 10 - 30 = 297. The time and date labels are lifted so that their
        /// text, less its descent, ends 15 above the bottom edge.
        /// </summary>
        internal void UpdateData()
        {
            IDependencyUtils service = DependencyService.Get<IDependencyUtils>();
            double swH = service.GetHeight2(mSwitch, -1);
            double swW = service.GetMeasureText(mSwitch);
            double swX = mWidth - 15 - 8 - 10 - swW;

            Rectangle swRect =
                    new Rectangle(swX,
                        (mHeight - swH) / 2,
                        AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSwitch, swRect);

            // Formats as two-digit hours and minutes; for example, hour 7 and minute 5 show as
            // "07:05".
            TimeSpan ts = new TimeSpan(StartHour, StartMinute, 0);
            mDescription.Text = ts.ToString(@"hh\:mm", CULTUREINFO_US);
            double disW = service.GetMeasureText(mDescription);
            double disH = service.GetHeight2(mDescription, -1);
            double disDecender = service.GetFontMetricsDescent(mDescription.DesignFont, mDescription.FontSize);
            Rectangle disRect =
                    new Rectangle(15,
                        mHeight - 15 - (disH - disDecender),
                        AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mDescription, disRect);

            // Any set type not listed leaves the information text from the previous call
            // unchanged.
            switch (SetType)
            {
                case CountDownAlarmSetType.OneTime:
                    mInformation.Text = "";
                    break;
                case CountDownAlarmSetType.Daily:
                    mInformation.Text = AppResources.daily_a;
                    break;
                case CountDownAlarmSetType.Schedule:
                    mInformation.Text = CreateDateString(StartYear, StartMonth, StartDay,
                        IsRepeatEveryYear, IsRepeatEveryMonth, IsRepeatEveryDay);
                    break;
                default:
                    break;
            }

            double infW = service.GetMeasureText(mInformation);
            double infH = service.GetHeight2(mInformation, -1);
            double infDecender = service.GetFontMetricsDescent(mInformation.DesignFont, mInformation.FontSize);
            // The date label starts 8 right of the measured time text, on the same bottom line.
            Rectangle infRect =
                    new Rectangle(15 + disW + 8,
                        mHeight - 15 - (infH - infDecender),
                        AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mInformation, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mInformation, infRect);
        }

        /// <summary>
        /// Picks a format from the three repeat flags: each repeating part is shown by its repeat
        /// word, and only the fixed parts are shown as numbers or month names. Placeholder year
        /// 2000 and day 1 are used only where those parts are not printed. For example, yearly
        /// repeat only, month 3 and day 9 gives the yearly text plus ",Mar.09".
        /// </summary>
        private static string CreateDateString(int aStartYear, int aStartMonth, int aStartDay,
                                             bool isEveryYear, bool isEveryMonth, bool isEveryDay)
        {
            string date;
            if (isEveryYear & isEveryMonth & isEveryDay)
            {
                date = AppResources.yearly + "," + AppResources.monthly + "," + AppResources.daily_a;
            }
            else if (isEveryYear & isEveryDay)
            {
                // A month outside 1 to 12, or a day that is invalid for the given month and year,
                // makes the DateTime constructor throw ArgumentOutOfRangeException.
                DateTime start = new DateTime(2000, aStartMonth, 1, 0, 0, 0);
                date = AppResources.yearly + "," + start.ToString("MMM,", CULTUREINFO_US) + AppResources.daily_a;
            }
            else if (isEveryYear & isEveryMonth)
            {
                DateTime start = new DateTime(2000, 1, aStartDay, 0, 0, 0);
                date = AppResources.yearly + "," + AppResources.monthly + ","
                          + AppResources.day + " " + start.ToString("dd", CULTUREINFO_US);
            }
            else if (isEveryMonth & isEveryDay)
            {
                DateTime start = new DateTime(aStartYear, 1, 1, 0, 0, 0);
                date = start.ToString("yyyy,", CULTUREINFO_US) + AppResources.monthly + "," + AppResources.daily_a;
            }
            else if (isEveryDay)
            {
                DateTime start = new DateTime(aStartYear, aStartMonth, 1, 0, 0, 0);
                date = start.ToString("yyyy,MMM,", CULTUREINFO_US) + AppResources.daily_a;
            }
            else if (isEveryMonth)
            {
                DateTime start = new DateTime(aStartYear, 1, aStartDay, 0, 0, 0);
                date = start.ToString("yyyy,", CULTUREINFO_US) + AppResources.monthly + ","
                          + AppResources.day + " " + start.ToString("dd", CULTUREINFO_US);
            }
            else if (isEveryYear)
            {
                // Because year 2000 is a leap year, month 2 with day 29 passes here.
                DateTime start = new DateTime(2000, aStartMonth, aStartDay, 0, 0, 0);
                date = AppResources.yearly + "," + start.ToString("MMM.dd", CULTUREINFO_US);
            }
            else
            {
                // With no repeat flag set, the full month, day and year are shown in the form
                // "Mar.09,yyyy".
                DateTime start = new DateTime(aStartYear, aStartMonth, aStartDay, 0, 0, 0);
                date = start.ToString("MMM.dd,yyyy", CULTUREINFO_US);
            }
            return date;
        }
    }


    // ボタン
    internal class SignalButtonQXSL9 : DordarioCompoundControl
    {
        private DordarioLabel mSwitch;
        private DordarioLabel mCaption;
        private DordarioImage mDisclosureIcon;
        private double mWidth;
        private double mHeight;
        private static readonly Color VALID_COLOR = Color.FromHex("#E60012");
        private static readonly Color INVALID_COLOR = Color.FromHex("#737373");

        internal string SwitchAutomationId { set { mSwitch.AutomationId = value; } }
        internal string CaptionAutomationId { set { mCaption.AutomationId = value; } }

        /// <summary>
        /// Set-only. It changes only the text and colour of the switch, so UpdateData has to
        /// re-place it, since "on" and "off" can measure to different widths.
        /// </summary>
        internal bool SignalSwitch
        {
            set
            {
                mSignalSwitch = value;
                if (mSignalSwitch)
                {
                    mSwitch.TextColor = VALID_COLOR;
                    mSwitch.Text = AppResources.on_a;
                }
                else
                {
                    mSwitch.TextColor = INVALID_COLOR;
                    mSwitch.Text = AppResources.off_a;
                }
            }
        }
        private bool mSignalSwitch = true;
        /// <summary>
        /// The switch starts with the off text, so the first LayoutContent measures a real width
        /// instead of an empty one.
        /// </summary>
        public SignalButtonQXSL9()
        {
            DordarioTheme theme = App.Model.AppTheme() as DordarioTheme;
            this.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);

            mSwitch = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 19,
                Text = AppResources.off_a,
            };
            this.Children.Add(mSwitch);

            mCaption = new DordarioLabel
            {
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 18,
                TextColor = VALID_COLOR,
                Text = AppResources.signal,
            };
            this.Children.Add(mCaption);

            mDisclosureIcon = new DordarioImage { Source = "cmn_button_red_arrow" };
            this.Children.Add(mDisclosureIcon);
        }

        /// <summary>
        /// Stores the size and places the arrow 15 from the right edge, the switch 10 to its left,
        /// and the caption at x 15. Each is centred vertically; with height 45 the arrow's y is (45
        /// - 14) / 2 = 15.5.
        /// </summary>
        internal void LayoutContent(double width, double height)
        {
            IDependencyUtils service = DependencyService.Get<IDependencyUtils>();
            mWidth = width;
            mHeight = height;

            double disX = mWidth - 15 - 8;
            AbsoluteLayout.SetLayoutFlags(mDisclosureIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(this.mDisclosureIcon,
                new Rectangle(disX, (mHeight - 14) / 2, 8, 14));

            double swW = service.GetMeasureText(mSwitch);
            double swH = service.GetHeight2(mSwitch, -1);
            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSwitch, new Rectangle(disX - 10 - swW, (mHeight - swH) / 2,
                                                                  AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            double capH = service.GetHeight2(mCaption, -1);
            AbsoluteLayout.SetLayoutFlags(mCaption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mCaption,
            new Rectangle(15,
                          (mHeight - capH) / 2,
                          AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
        }

        /// <summary>
        /// Re-places only the switch, using the same right-aligned formula as LayoutContent, after
        /// its text has changed.
        /// </summary>
        internal void UpdateData()
        {
            IDependencyUtils service = DependencyService.Get<IDependencyUtils>();
            double swH = service.GetHeight2(mSwitch, -1);
            double swW = service.GetMeasureText(mSwitch);
            double swX = mWidth - 15 - 8 - 10 - swW;

            Rectangle swRect =
                    new Rectangle(swX,
                        (mHeight - swH) / 2,
                        AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
            AbsoluteLayout.SetLayoutFlags(mSwitch, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mSwitch, swRect);
        }
    }
}
