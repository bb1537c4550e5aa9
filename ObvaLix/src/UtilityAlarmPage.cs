/*
 * Builds the editing controls when the page appears with a watch connected, then reads the alarm
 * block and fills the switch and time picker from alarm mIndex. The send button appears only after
 * a user change that follows that read. Sending copies the controls into the block, writes it, and
 * on success reads the block again, so the controls and the callback show the copy the watch
 * stored. Read and write completions arrive as events on Watch; each handler subscribes just
 * before its request and unsubscribes on the first matching response, and leaving the page drops
 * both subscriptions and any overlay.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// Edits one of the watch's daily alarms (1 to 5): on/off and time. The alarm block is read
    /// from the connected watch when the page appears, written back with the send button and then
    /// read again; the caller gets what the watch stored through the result callback.
    /// </summary>
    public class UtilityAlarmPage : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.alarm_a;

        /// <summary>
        /// Starts as the block the caller passed, possibly null, and is replaced by each successful
        /// read; the send button waits for it to be non-null.
        /// </summary>
        private WatchSettingForALMData mALMData;
        private readonly int mIndex;
        private readonly Action<WatchSettingForALMData> mAlarmResultCallback;

        /// <summary>
        /// Set only when a successful write starts the read-back, so the next read response shows
        /// the write result instead of the read result.
        /// </summary>
        private bool mWriteFlag;
        /// <summary>
        /// Applied to the switch when it is built; EnableSwitch can change it before or after that.
        /// </summary>
        private bool mIsSwitchEnabled = true;

        private LoadingOverlay mLoadingOverlay;
        private DordarioSwitch mAlarmSwitch;
        private DordarioTimePickerView mPickerView;
        private DordarioButton mSendWatchButton;

        /// <summary>
        /// The connected watch, captured when the page appears; null without a connection.
        /// </summary>
        protected ConnectingWatch Watch { get; private set; }

        /// <summary>
        /// Models with a single alarm edit alarm 1.
        /// </summary>
        public UtilityAlarmPage(WatchSettingForALMData aALMData, Action<WatchSettingForALMData> aAlarmResultCallback)
            : this(aALMData, 1, aAlarmResultCallback, AppResources.alarm_a)
        {
        }

        public UtilityAlarmPage(WatchSettingForALMData aALMData, uint aIndex, Action<WatchSettingForALMData> aAlarmResultCallback, string aTitle = null)
        {
            // Without a title it is the alarm text followed by a space and the index, so index 3
            // gives the alarm text then 3.
            Title = aTitle ?? AppResources.alarm_a + " " + aIndex;
            mALMData = aALMData;
            // Selects which alarm of the block GetAlarmInfo returns, for both reads and writes.
            mIndex = (int)aIndex;
            mAlarmResultCallback = aAlarmResultCallback;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // Without a connection no controls are built and Watch stays null, which sends the
            // user home in OnAppearingFinished.
            if (!App.Model.IsConnected)
            {
                return;
            }
            Watch = BLEManager.Instance.ConnectingWatch;
            IDordarioTheme theme = App.Model.AppTheme();

            mAlarmSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_State",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 15, 0),
                IsEnabled = mIsSwitchEnabled,
                TrackOnColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOnKey),
                TrackOffColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOffKey)
            };
            // Every toggle, including the one made while read values are filled in, goes through
            // ShowSendButton and its guard.
            mAlarmSwitch.Toggled += (s, a) => ShowSendButton();

            // スイッチライン
            var aSwitch = new StackLayout
            {
                BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
                HeightRequest = 45.0d,
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_Switch",
                        Text = AppResources.on_off_settings,
                        TextColor = Color.FromRgb(153, 153, 153),
                        FontSize = 11d,
                        Margin = new Thickness(15, 0, 0, 0),
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Center
                    },
                    mAlarmSwitch
                }
            };
            AbsoluteLayout.SetLayoutFlags(aSwitch, AbsoluteLayoutFlags.WidthProportional);
            // Full width, 35 units from the top, 45 high.
            AbsoluteLayout.SetLayoutBounds(aSwitch, new Rectangle(0, 35.0d, 1.0d, 45.0d));

            // 時刻
            mPickerView = new DordarioTimePickerView
            {
                AutomationId = "ATPicker_AlarmTime",
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 22.0,
                NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                IsVisible = false
            };
            // Only changes to Time count; other property changes on the picker are ignored.
            mPickerView.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName)
                {
                    ShowSendButton();
                }
            };
            AbsoluteLayout.SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
            // Centered horizontally 100 units from the top; hidden until the first successful
            // read.
            AbsoluteLayout.SetLayoutBounds(mPickerView, new Rectangle(0.5, 100.0d, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // 送信ボタン
            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Setting",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                Source = ImageOfSendWatch(theme, Watch.WatchModel),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false
            };
            mSendWatchButton.Clicked += (s, a) => WriteAlarm();
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // A proportional Y of 1.0 pins the button to the bottom edge, at full width.
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1.0d, 1.0d, AbsoluteLayout.AutoSize));

            var aPage = new AbsoluteLayout();
            aPage.Children.Add(aSwitch);
            aPage.Children.Add(mPickerView);

            // The model's own rows go below the picker.
            var aOptional = CreateOptionalLayout();
            // The base page returns null here, so only subclasses that override
            // CreateOptionalLayout add a block of rows, 300 units down.
            if (aOptional != null)
            {
                AbsoluteLayout.SetLayoutFlags(aOptional, AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(aOptional, new Rectangle(0, 300.0d, 1.0d, AbsoluteLayout.AutoSize));
                aPage.Children.Add(aOptional);
            }
            aPage.Children.Add(mSendWatchButton);

            Content = aPage;
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // Watch is null when OnAppearingStarted returned early for lack of a connection; the
            // page then has no controls, so it leaves at once.
            if (Watch == null)
            {
                App.Model.BackToHomePage();
                return;
            }

            // The overlay stays up until the alarm block has been read.
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            // A fresh appearance always reports its first response as a read, not a write.
            mWriteFlag = false;
            // UpdateWatchData is virtual, so subclasses can read other data before the alarm
            // block.
            UpdateWatchData();
        }

        /// <summary>
        /// Rows a model adds under the alarm time; none by default.
        /// </summary>
        protected virtual Layout CreateOptionalLayout()
        {
            return null;
        }

        /// <summary>
        /// Reads the alarm block from the watch. Subclasses read what they need first and then
        /// call this.
        /// </summary>
        protected virtual void UpdateWatchData()
        {
            // The handler is attached before the request is sent and detaches itself on the first
            // alarm-block response.
            Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            Watch.ReadCharacteristic(GattTarget.WatchSettingForALM, -1);
        }

        /// <summary>
        /// Lets the user turn the alarm on or off; kept until the switch is built.
        /// </summary>
        protected void EnableSwitch(bool aEnable)
        {
            // Stored so that a call made before OnAppearingStarted still takes effect when the
            // switch is created.
            mIsSwitchEnabled = aEnable;
            if (mAlarmSwitch != null)
            {
                mAlarmSwitch.IsEnabled = aEnable;
            }
        }

        protected void HideLoadingOverlay()
        {
            // Clearing the field makes repeated calls do nothing, so the read handler, the write
            // handler and OnDisappearingStarted can all call it.
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        private void ShowSendButton()
        {
            // Only after the first read, when the controls hold the watch's values.
            if (mALMData != null && mPickerView.IsVisible)
            {
                mSendWatchButton.IsVisible = true;
            }
        }

        private void WriteAlarm()
        {
            // Only the chosen alarm gets the switch state and picker time; the block is the one
            // from the last successful read, since the button needs that read before it shows.
            var aAlarmInfo = mALMData.GetAlarmInfo(mIndex);
            aAlarmInfo.AlarmCondition = mAlarmSwitch.IsToggled ? AlarmCondition.On : AlarmCondition.OFF;
            // For a picker time of 07:45 this stores Hour 7 and Minute 45.
            aAlarmInfo.Hour = (uint)mPickerView.Time.Hours;
            aAlarmInfo.Minute = (uint)mPickerView.Time.Minutes;

            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            // Attached before the write; it detaches itself on the first alarm-block response.
            Watch.OnWriteResponse += Watch_OnWriteResponse;
            Watch.WriteCharacteristic(mALMData);
        }

        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Responses for other characteristics are ignored and leave this handler attached.
            if (e.Target != GattTarget.WatchSettingForALM)
            {
                return;
            }
            Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

            if (e.Result == GattResult.Success)
            {
                // On success the whole block is replaced by the watch's copy, and the controls are
                // set from alarm mIndex in it.
                mALMData = new WatchSettingForALMData(e.Value);
                var aAlarmInfo = mALMData.GetAlarmInfo(mIndex);
                // Any condition other than OFF shows as on.
                mAlarmSwitch.IsToggled = aAlarmInfo.AlarmCondition != AlarmCondition.OFF;
                mPickerView.Time = new TimeSpan((int)aAlarmInfo.Hour, (int)aAlarmInfo.Minute, 0);
                // The picker is made visible only after the switch and time are set, so those
                // assignments do not reveal the send button on the first read; on later reads,
                // when the picker is already visible, the next line hides it again.
                mPickerView.IsVisible = true;
                mSendWatchButton.IsVisible = false;

                // The caller gets the block after the first read and after every read-back that
                // follows a write.
                mAlarmResultCallback?.Invoke(mALMData);
            }

            // Hidden whether the read succeeded or not.
            HideLoadingOverlay();
            // After a write, the read-back's result is reported as the write result, and a failed
            // read-back leaves the page open.
            if (mWriteFlag)
            {
                mWriteFlag = false;
                await DisplayWriteResponseAlert(e.Result);
            }
            else if (!await DisplayReadResponseAlert(e.Result))
            {
                // When DisplayReadResponseAlert returns false for the first read, the page goes
                // home.
                App.Model.BackToHomePage();
            }
        }

        private async void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target != GattTarget.WatchSettingForALM)
            {
                return;
            }
            // Detached on the first matching response, so every WriteAlarm attaches it again.
            Watch.OnWriteResponse -= Watch_OnWriteResponse;

            if (e.Result == GattResult.Success)
            {
                // Reads back what the watch stored.
                mWriteFlag = true;
                // The read handler detached itself after the earlier read, so it is attached again
                // here; the overlay stays up until the read-back answers.
                Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                Watch.ReadCharacteristic(GattTarget.WatchSettingForALM, -1);
            }
            else
            {
                // On failure the overlay comes down and the controls keep the user's unsent
                // values.
                HideLoadingOverlay();
                await DisplayWriteResponseAlert(e.Result);
            }
        }

        protected override void OnDisappearingStarted()
        {
            if (Watch != null)
            {
                // Removing a handler that is not attached does nothing, so this works whether or
                // not a request is pending.
                Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                Watch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            HideLoadingOverlay();

            base.OnDisappearingStarted();
        }
    }
}
