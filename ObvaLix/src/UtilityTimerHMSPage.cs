/*
 * Shows up to three pickers for the watch timer's hours, minutes and seconds and keeps them in
 * step with the watch's timer setting. The protected constructor decides whether the hour and
 * second pickers show; the minute picker always does. When the page appears the setting is read,
 * its values go into the pickers, and the pickers become visible. A later user change shows the
 * send button, which writes the picker values and reads the setting back, passing each successful
 * read to the callback if there is one.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// Sets the watch's timer start time in hours, minutes and seconds. The timer is read from
    /// the connected watch when the page appears, written back with the send button and read
    /// again; the caller, if any, gets what the watch stored through the result callback.
    /// </summary>
    public class UtilityTimerHMSPage : GarrezoAppPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.timer_a;

        /// <summary>
        /// Null after the parameterless constructor until the first successful read; the send
        /// button waits for it.
        /// </summary>
        private WatchSettingForTMRData mTMRData;
        private readonly Action<WatchSettingForTMRData> mTimerResultCallback;
        /// <summary>
        /// Fixed per page: the public constructors use hours and seconds, and the hour-and-minute
        /// subclass drops seconds.
        /// </summary>
        private readonly bool mHasHour;
        private readonly bool mHasSecond;

        private bool mWriteFlag;
        private ConnectingWatch mWatch;
        private LoadingOverlay mLoadingOverlay;
        private Picker mHourPicker;
        private Picker mMinutePicker;
        private Picker mSecondPicker;
        private StackLayout mPickers;
        private DordarioButton mSendWatchButton;

        /// <summary>
        /// No initial data and no callback; every value comes from the watch read.
        /// </summary>
        public UtilityTimerHMSPage() : this(null, null)
        {
        }

        public UtilityTimerHMSPage(WatchSettingForTMRData aTMRData, Action<WatchSettingForTMRData> aTimerResultCallback)
            : this(aTMRData, aTimerResultCallback, true, true)
        {
        }

        /// <summary>
        /// Timers without hours or without seconds leave that picker out.
        /// </summary>
        protected UtilityTimerHMSPage(WatchSettingForTMRData aTMRData, Action<WatchSettingForTMRData> aTimerResultCallback, bool aHasHour, bool aHasSecond)
        {
            Title = AppResources.timer_a;
            mTMRData = aTMRData;
            mTimerResultCallback = aTimerResultCallback;
            mHasHour = aHasHour;
            mHasSecond = aHasSecond;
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

            // Item i reads as i with two digits, so a selected index is the value itself: index 7
            // shows 07 and means 7.
            mHourPicker = CreatePicker("ATPicker_Hour", 24, theme);
            mMinutePicker = CreatePicker("ATPicker_Minute", 60, theme);
            mSecondPicker = CreatePicker("ATPicker_Second", 60, theme);
            mHourPicker.IsVisible = mHasHour;
            // Hidden pickers still exist and receive read values, but WriteTimer sends 0 in their
            // place.
            mSecondPicker.IsVisible = mHasSecond;

            mPickers = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                IsVisible = false,
                Children = { mHourPicker, mMinutePicker, mSecondPicker }
            };
            // Centered 60 units from the top; hidden until the first successful read.
            AbsoluteLayout.SetLayoutFlags(mPickers, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mPickers, new Rectangle(0.5, 60.0d, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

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
            mSendWatchButton.Clicked += (s, a) => WriteTimer();
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1.0d, 1.0d, AbsoluteLayout.AutoSize));

            Content = new AbsoluteLayout
            {
                Children = { mPickers, mSendWatchButton }
            };
        }

        private Picker CreatePicker(string aAutomationId, int aCount, IDordarioTheme aTheme)
        {
            // Each picker is 70 wide and lists aCount entries, from 0 to aCount minus 1.
            var aPicker = new Picker
            {
                AutomationId = aAutomationId,
                WidthRequest = 70,
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                ItemsSource = Enumerable.Range(0, aCount).Select(i => i.ToString("00")).ToList()
            };
            // Shared by all three pickers; setting read values fires it too, and the guard below
            // filters those.
            aPicker.SelectedIndexChanged += (s, a) =>
            {
                // Only after the first read, when the pickers hold the watch's values.
                if (mTMRData != null && mPickers.IsVisible)
                {
                    mSendWatchButton.IsVisible = true;
                }
            };
            return aPicker;
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            if (mWatch == null)
            {
                App.Model.BackToHomePage();
                return;
            }

            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            mWriteFlag = false;
            mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            // The handler is attached first and detaches itself on the first timer response.
            mWatch.ReadCharacteristic(GattTarget.WatchSettingForTMR, -1);
        }

        private void WriteTimer()
        {
            // With seconds hidden and the pickers at 01 and 30, the watch gets Hour 1, Minute 30,
            // Second 0.
            mTMRData.Hour = mHasHour ? (uint)mHourPicker.SelectedIndex : 0;
            mTMRData.Minute = (uint)mMinutePicker.SelectedIndex;
            mTMRData.Second = mHasSecond ? (uint)mSecondPicker.SelectedIndex : 0;

            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);

            mWatch.OnWriteResponse += Watch_OnWriteResponse;
            // The whole setting is written; only the three time fields come from the pickers.
            mWatch.WriteCharacteristic(mTMRData);
        }

        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Other targets are ignored and leave the handler attached.
            if (e.Target != GattTarget.WatchSettingForTMR)
            {
                return;
            }
            mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;

            if (e.Result == GattResult.Success)
            {
                // Each SelectedIndex assignment fires SelectedIndexChanged; on the first read
                // mPickers is still hidden, so the button stays hidden, and on read-backs it is
                // hidden again after the pickers are shown.
                mTMRData = new WatchSettingForTMRData(e.Value);
                mHourPicker.SelectedIndex = (int)mTMRData.Hour;
                mMinutePicker.SelectedIndex = (int)mTMRData.Minute;
                mSecondPicker.SelectedIndex = (int)mTMRData.Second;
                mPickers.IsVisible = true;
                mSendWatchButton.IsVisible = false;

                // Runs after the first read and after every read-back, and only when a callback
                // was given.
                mTimerResultCallback?.Invoke(mTMRData);
            }

            HideLoadingOverlay();
            // A read-back reports through the write alert; only a first read whose alert returns
            // false sends the user home.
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
            if (e.Target != GattTarget.WatchSettingForTMR)
            {
                return;
            }
            // Removed on the first matching response, so each write attaches it again.
            mWatch.OnWriteResponse -= Watch_OnWriteResponse;

            if (e.Result == GattResult.Success)
            {
                // Reads back what the watch stored.
                mWriteFlag = true;
                // The read handler removed itself earlier and is attached again for the read-back;
                // the overlay stays up until it answers.
                mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                mWatch.ReadCharacteristic(GattTarget.WatchSettingForTMR, -1);
            }
            else
            {
                // The pickers keep the unsent values and the send button stays visible.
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
                // Drops any pending subscription, so late responses cannot update the pickers or
                // call the callback.
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            HideLoadingOverlay();

            base.OnDisappearingStarted();
        }
    }
}
