/*
 * Shows one switch for the hourly time signal and keeps it in step with the watch. The constructor
 * that is used fixes the mode: with an alarm block the flag lives in alarm 1's entry, and with
 * countdown alarm data it lives in that data. Target picks the matching characteristic for reads,
 * writes and response filtering. A user toggle after the first read shows the send button, which
 * writes the whole data and reads it back for the callback of the mode in use.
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
    /// Turns the watch's hourly time signal on or off. The flag is kept with alarm 1: in the
    /// alarm block, or in countdown alarm 1's setting on watches with countdown alarms. The data
    /// is read from the connected watch when the page appears, written back with the send button
    /// and read again; the caller gets what the watch stored through the result callback.
    /// </summary>
    public class UtilityTimeSignalPage : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.signal;

        /// <summary>
        /// The alarm whose entry carries the flag in the alarm block, and the number sent when
        /// reading the countdown alarm setting.
        /// </summary>
        private const int SIGNAL_ALARM_NO = 1;

        private WatchSettingForALMData mALMData;
        private readonly Action<WatchSettingForALMData> mAlarmResultCallback;
        private WatchSettingForCountDownAlarmData mCountDownAlarmData;
        private readonly Action<WatchSettingForCountDownAlarmData> mCountDownAlarmResultCallback;
        /// <summary>
        /// Set only by the countdown constructor; false means alarm block mode.
        /// </summary>
        private readonly bool mIsCountDownAlarm;

        private bool mWriteFlag;
        /// <summary>
        /// Cleared while read values go into the switch and set again afterwards, so only a user
        /// toggle shows the send button.
        /// </summary>
        private bool mIsRead;
        private ConnectingWatch mWatch;
        private LoadingOverlay mLoadingOverlay;
        private DordarioSwitch mSignalSwitch;
        private DordarioButton mSendWatchButton;

        /// <summary>
        /// Alarm block mode; a null title becomes the signal text.
        /// </summary>
        public UtilityTimeSignalPage(WatchSettingForALMData aALMData, Action<WatchSettingForALMData> aAlarmResultCallback, string aTitle = null)
        {
            Title = aTitle ?? AppResources.signal;
            mALMData = aALMData;
            mAlarmResultCallback = aAlarmResultCallback;
        }

        /// <summary>
        /// Countdown mode always uses the signal text as title, and the alarm block fields stay
        /// null.
        /// </summary>
        public UtilityTimeSignalPage(WatchSettingForCountDownAlarmData aCountDownAlarmData, Action<WatchSettingForCountDownAlarmData> aCountDownAlarmResultCallback)
        {
            Title = AppResources.signal;
            mCountDownAlarmData = aCountDownAlarmData;
            mCountDownAlarmResultCallback = aCountDownAlarmResultCallback;
            mIsCountDownAlarm = true;
        }

        private GattTarget Target
        {
            // A page built with countdown data reads, writes and matches responses on
            // CountDownAlarmSetting.
            get { return mIsCountDownAlarm ? GattTarget.CountDownAlarmSetting : GattTarget.WatchSettingForALM; }
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            if (!App.Model.IsConnected)
            {
                // No controls are built and mWatch stays null, so OnAppearingFinished goes home.
                return;
            }
            mWatch = BLEManager.Instance.ConnectingWatch;
            IDordarioTheme theme = App.Model.AppTheme();

            mSignalSwitch = new DordarioSwitch
            {
                AutomationId = "ATSwitch_State",
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 15, 0),
                TrackOnColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOnKey),
                TrackOffColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOffKey)
            };
            mSignalSwitch.Toggled += (s, a) =>
            {
                // Only after the first read, when the switch holds the watch's value.
                if (mIsRead)
                {
                    mSendWatchButton.IsVisible = true;
                }
            };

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
                    mSignalSwitch
                }
            };
            AbsoluteLayout.SetLayoutFlags(aSwitch, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(aSwitch, new Rectangle(0, 35.0d, 1.0d, 45.0d));

            // 送信ボタン
            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Setting",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                Source = ImageOfSendWatch(theme, mWatch.WatchModel),
                FontSize = 14,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false
            };
            mSendWatchButton.Clicked += (s, a) => WriteSignal();
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1.0d, 1.0d, AbsoluteLayout.AutoSize));

            // Only two children: the switch line near the top and the send button at the bottom.
            Content = new AbsoluteLayout
            {
                Children = { aSwitch, mSendWatchButton }
            };
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // mWatch is null when no watch was connected as the page appeared.
            if (mWatch == null)
            {
                App.Model.BackToHomePage();
                return;
            }

            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            // The first response after appearing is treated as a read.
            mWriteFlag = false;
            ReadSignal();
        }

        private void ReadSignal()
        {
            mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            // Countdown reads ask for alarm 1; alarm block reads pass -1, as the alarm page does.
            mWatch.ReadCharacteristic(Target, Target == GattTarget.CountDownAlarmSetting ? SIGNAL_ALARM_NO : -1);
        }

        private void WriteSignal()
        {
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            // Attached before the write; the handler detaches itself on the first matching
            // response.
            mWatch.OnWriteResponse += Watch_OnWriteResponse;
            if (mIsCountDownAlarm)
            {
                // Only the signal flag changes; the rest of the data goes back as it was last
                // read.
                mCountDownAlarmData.IsSetSignal = mSignalSwitch.IsToggled;
                mWatch.WriteCharacteristic(mCountDownAlarmData);
            }
            else
            {
                // Sets the flag on alarm 1's entry and writes the whole block, so the other alarms
                // go back as they were last read.
                mALMData.GetAlarmInfo(SIGNAL_ALARM_NO).Signal = mSignalSwitch.IsToggled;
                mWatch.WriteCharacteristic(mALMData);
            }
        }

        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Responses for any other target are ignored and leave the handler attached.
            if (e.Target != Target)
            {
                return;
            }
            mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

            if (e.Result == GattResult.Success)
            {
                mIsRead = false;
                if (Target == GattTarget.CountDownAlarmSetting)
                {
                    // The watch's bytes replace the held data, and the switch and the callback
                    // follow the mode.
                    mCountDownAlarmData = new WatchSettingForCountDownAlarmData(e.Value);
                    mSignalSwitch.IsToggled = mCountDownAlarmData.IsSetSignal;
                    mCountDownAlarmResultCallback?.Invoke(mCountDownAlarmData);
                }
                else
                {
                    mALMData = new WatchSettingForALMData(e.Value);
                    mSignalSwitch.IsToggled = mALMData.GetAlarmInfo(SIGNAL_ALARM_NO).Signal;
                    mAlarmResultCallback?.Invoke(mALMData);
                }
                // Also hides the button after a read-back, since the switch now matches the watch.
                mSendWatchButton.IsVisible = false;
                mIsRead = true;
            }

            // Hidden on success and on failure alike.
            HideLoadingOverlay();
            // A read-back reports through the write alert and never leaves the page; a first read
            // whose alert returns false goes home.
            if (mWriteFlag)
            {
                mWriteFlag = false;
                await DisplayWriteResponseAlert(e.Result);
            }
            else if (!await DisplayReadResponseAlert(e.Result))
            {
                App.Model.BackToHomePage();
            }
        }

        private async void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target != Target)
            {
                return;
            }
            // Removed on the first matching response, so each write attaches it again.
            mWatch.OnWriteResponse -= Watch_OnWriteResponse;

            if (e.Result == GattResult.Success)
            {
                // Reads back what the watch stored.
                mWriteFlag = true;
                // ReadSignal attaches the read handler again, which removed itself after the
                // previous read; the overlay stays up through the read-back.
                ReadSignal();
            }
            else
            {
                // The switch keeps the unsent value and the send button stays visible for another
                // try.
                HideLoadingOverlay();
                await DisplayWriteResponseAlert(e.Result);
            }
        }

        private void HideLoadingOverlay()
        {
            // Clearing the field makes later calls do nothing.
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        protected override void OnDisappearingStarted()
        {
            if (mWatch != null)
            {
                // Removing handlers that are not attached does nothing, so this works whether or
                // not a request is pending.
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            HideLoadingOverlay();

            base.OnDisappearingStarted();
        }
    }
}
