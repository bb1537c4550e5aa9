/*
 * Lets the user choose the summer-time rule (automatic, on or off) for the connected watch's
 * home-time city and write it to the watch. On appearing, the page reads the city's current
 * setting into mSelected and builds one row with a check mark for each choice. The send button
 * shows only while the selection differs from the watch's value. Sending shows a loading overlay,
 * subscribes to OnWriteResponse and calls WriteHTCityDstSetting; the matching response removes the
 * handler, hides the overlay and shows the result alert. Without a connection no content is built
 * and the page goes back to the home page.
 */
using System;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ホームタイムのサマータイム設定: 自動 / オン / オフから選んで時計へ送る。
    /// 未接続ならホームへ戻る。
    /// </summary>
    class SettingsHomeTimePage : GarrezoAppPage
    {
        /// <summary>
        /// mSettings and mContents are parallel arrays: index 0 pairs NoSetting with "auto", 1
        /// pairs Enabled with "on", and 2 pairs Disabled with "off". The row index, the check image
        /// index and the AutomationId suffix all follow this order.
        /// </summary>
        private static readonly CityConstants.DstSetting[] mSettings =
            { CityConstants.DstSetting.NoSetting, CityConstants.DstSetting.Enabled, CityConstants.DstSetting.Disabled };
        private static readonly string[] mContents = { AppResources.auto, AppResources.on_a, AppResources.off_a };

        /// <summary>
        /// Set only when the page appears while connected. OnAppearingFinished reads null here as
        /// "not connected" and leaves the page.
        /// </summary>
        private ConnectingWatch mWatch;
        /// <summary>
        /// The choice shown on screen. Select compares it with the watch's current DstSetting, and
        /// it is what gets sent.
        /// </summary>
        private CityConstants.DstSetting mSelected;
        private DordarioImage[] mChecks;
        private DordarioButton mSendWatchButton;
        private LoadingOverlay mLoadingOverlay;

        protected override string ScreenNameForAnalytics => ScreenNameResources.summer_time_setting_for_home_time;

        public SettingsHomeTimePage()
        {
            Title = AppResources.summer_time_setting_for_home_time;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // Returning here leaves Content and mWatch untouched, so OnAppearingFinished sends the
            // user home.
            if (!App.Model.IsConnected)
            {
                return;
            }
            mWatch = BLEManager.Instance.ConnectingWatch;
            mSelected = mWatch.HTCity.DstSetting;
            var theme = App.Model.AppTheme();

            var group = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
            mChecks = new DordarioImage[mSettings.Length];
            for (int i = 0; i < mSettings.Length; i++)
            {
                var setting = mSettings[i];
                var line = SettingsConnectedWatchPage.CreateLineButton(mContents[i], "DstSetting" + i);
                mChecks[i] = new DordarioImage
                {
                    Source = theme.GetImageString(AppTheme.IMAGE_CELL_CHECK),
                    WidthRequest = 20,
                    HeightRequest = 20,
                    InputTransparent = true,
                };
                // The check mark is fixed at 20x20 and placed at 95% of the row's width, centred
                // vertically. InputTransparent lets taps on it reach the row button.
                line.Children.Add(mChecks[i], new Rectangle(0.95, 0.5, 20, 20), AbsoluteLayoutFlags.PositionProportional);
                // setting is declared inside the loop body, so each row's lambda captures its own
                // value rather than the last one.
                line.Clicked += (s, e) => Select(setting);
                // サマータイムを持たない都市は自動だけ
                line.IsEnabled = i == 0 || mWatch.HTCity.EnabledDstSetting;
                if (i > 0)
                {
                    group.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
                }
                group.Children.Add(line);
            }

            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                Text = AppResources.send_setting_to_watch,
                IsVisible = false,
            };
            mSendWatchButton.Clicked += SendWatchButton_Clicked;

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                        new DordarioLabel
                        {
                            Style = SettingsStyle.SettingGroupTitleStyle(),
                            TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                            Text = mWatch.HTCity.CityName,
                        },
                        group,
                        mSendWatchButton,
                    },
                },
            };
            // Must run after mChecks is filled; it shows the check mark beside the watch's current
            // value.
            UpdateChecks();
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // Runs after OnAppearingStarted, so a null here means there was no connection.
            if (mWatch == null)
            {
                App.Model.BackToHomePage();
            }
        }

        /// <summary>
        /// Removing the handler and the overlay here keeps a late write response from acting on a
        /// page that is going away.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
            if (mWatch != null)
            {
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
            base.OnDisappearingStarted();
        }

        private void Select(CityConstants.DstSetting aSetting)
        {
            mSelected = aSetting;
            UpdateChecks();
            // Example: the watch is on auto and the user taps "on", so the button appears; tapping
            // "auto" again hides it.
            mSendWatchButton.IsVisible = mSelected != mWatch.HTCity.DstSetting;
        }

        private void UpdateChecks()
        {
            for (int i = 0; i < mSettings.Length; i++)
            {
                mChecks[i].IsVisible = mSettings[i] == mSelected;
            }
        }

        private void SendWatchButton_Clicked(object sender, EventArgs e)
        {
            // The connection may have dropped since the page appeared; in that case nothing is
            // written.
            if (!App.Model.IsConnected)
            {
                App.Model.BackToHomePage();
                return;
            }
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);
            // The handler is attached before the write so that it is already in place when the
            // response arrives.
            mWatch.OnWriteResponse += Watch_OnWriteResponse;
            mWatch.WriteHTCityDstSetting(mSelected);
            AdobeMobileAnalytics.Instance.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.HTCityDstSetting, eventStr: "event108");
        }

        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other targets are ignored, and the handler stays attached while it
            // waits for HT_Setting.
            if (e.Target != WatchConstants.GattTarget.HT_Setting)
            {
                return;
            }
            // Detaching on the first matching response means one send is handled once.
            mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            bool success = e.Result == WatchConstants.GattResult.Success;
            if (success)
            {
                // The button is hidden only on success; after a failure it stays visible so the
                // user can send again.
                mSendWatchButton.IsVisible = false;
            }
            // The null check matters because OnDisappearingStarted may already have hidden and
            // cleared the overlay. The result alert is shown whether the write succeeded or not.
            mLoadingOverlay.RequestHide(async () =>
            {
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                await DisplayWriteResponseAlert(e.Result);
            }, success);
        }
    }
}
