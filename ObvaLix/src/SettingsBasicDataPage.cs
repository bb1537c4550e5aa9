/*
 * Builds a settings screen whose rows edit the watch's basic settings block. When the page has
 * appeared, it reads the BASIC characteristic from the connected watch behind a loading overlay,
 * parses the reply into mBasicData and lets the subclass build rows over it. Rows change
 * mBasicData in place and reveal the send button, and a click on that button writes the whole
 * block back. The read and write handlers each unsubscribe themselves on the first BASIC response,
 * and disappearing unsubscribes both and removes any overlay. If there is no connection when the
 * page appears or when the user sends, it returns to the home page.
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
    /// 時計の基本設定 (WatchSettingForBasicData) を読み, 行で変更して時計へ送る設定画面の共通部。
    /// 表示のたびに時計から読み直し, 変更があると送信ボタンを出す。未接続ならホームへ戻る。
    /// </summary>
    abstract class SettingsBasicDataPage : GarrezoAppPage
    {
        /// <summary>
        /// Set only once the page has appeared with a connection, so it can still be null when the
        /// page disappears.
        /// </summary>
        protected ConnectingWatch mWatch;
        /// <summary>
        /// Stays null until a successful read, and the send handler checks for that.
        /// </summary>
        protected WatchSettingForBasicData mBasicData;
        private StackLayout mRows;
        private DordarioButton mSendWatchButton;
        private LoadingOverlay mLoadingOverlay;

        /// <summary>
        /// 読み込んだ mBasicData に合わせた行を作る。行を変えたら ShowSendButton を呼ぶ。
        /// </summary>
        protected abstract void CreateRows(StackLayout aRows, IDordarioTheme aTheme);

        /// <summary>
        /// Rebuilds the content on every appearance, with an empty row container and a hidden send
        /// button, so the rows from an earlier visit are never shown again.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            var theme = App.Model.AppTheme();
            mRows = new StackLayout { Style = SettingsStyle.SettingGroupStyle(theme) };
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
                Content = new StackLayout { Spacing = 0, Margin = new Thickness(0, 20, 0, 0), Children = { mRows, mSendWatchButton } },
            };
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // Without a connection the page leaves before subscribing or reading, and mWatch keeps
            // its earlier value, which may be null.
            if (!App.Model.IsConnected)
            {
                App.Model.BackToHomePage();
                return;
            }
            mWatch = BLEManager.Instance.ConnectingWatch;
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);
            // The handler is subscribed before the read starts, so the response cannot come before
            // anyone is listening.
            mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
            mWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC);
        }

        protected override void OnDisappearingStarted()
        {
            if (mWatch != null)
            {
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            // The response handlers no longer run after unsubscribing, so the overlay has to be
            // removed here or it would stay on screen.
            HideLoadingOverlay();
            base.OnDisappearingStarted();
        }

        private void HideLoadingOverlay()
        {
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
        }

        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // Responses for other targets are ignored, and the subscription stays in place until
            // the BASIC reply arrives.
            if (e.Target != WatchConstants.GattTarget.BASIC)
            {
                return;
            }
            // Unsubscribing on the first BASIC reply stops later updates from rebuilding the rows
            // and throwing away the user's edits.
            mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
            HideLoadingOverlay();
            if (e.Result == WatchConstants.GattResult.Success)
            {
                mBasicData = new WatchSettingForBasicData(e.Value);
                // The container is cleared first so that a rebuild never leaves duplicate rows.
                mRows.Children.Clear();
                CreateRows(mRows, App.Model.AppTheme());
            }
            else if (!await DisplayReadResponseAlert(e.Result))
            {
                // This runs only when the read alert returns false; otherwise the page stays with
                // no rows.
                App.Model.BackToHomePage();
            }
        }

        protected void ShowSendButton()
        {
            // Nothing here hides the button again; only a successful write or a fresh appearance
            // does that.
            mSendWatchButton.IsVisible = true;
        }

        /// <summary>
        /// 1 行: 名前とスイッチ
        /// </summary>
        protected View CreateSwitchRow(string aText, string aAutomationName, bool aIsToggled, Action<bool> aToggled)
        {
            var theme = App.Model.AppTheme();
            var sw = new DordarioSwitch { AutomationId = "ATSwitch_" + aAutomationName, IsToggled = aIsToggled, VerticalOptions = LayoutOptions.Center };
            // IsToggled is set in the initializer before this handler is attached, so the starting
            // value does not count as an edit. Only user changes update the data and show the send
            // button.
            sw.Toggled += (s, e) =>
            {
                aToggled(e.Value);
                ShowSendButton();
            };
            return new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_" + aAutomationName,
                        Style = SettingsStyle.SettingCellNameStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                        Text = aText,
                    },
                    sw,
                },
            };
        }

        protected virtual void SendWatchButton_Clicked(object aSender, EventArgs aArg)
        {
            // mBasicData is null if the read failed or has not finished, and in that case sending
            // is not possible.
            if (!App.Model.IsConnected || mBasicData == null)
            {
                App.Model.BackToHomePage();
                return;
            }
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);
            // As with the read, the page subscribes before writing so the reply is caught.
            mWatch.OnWriteResponse += Watch_OnWriteResponse;
            mWatch.WriteCharacteristic(mBasicData);
            AdobeMobileAnalytics.Instance.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.BasicSetting, eventStr: "event108");
        }

        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            if (e.Target != WatchConstants.GattTarget.BASIC)
            {
                return;
            }
            mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            // After a failure the send button stays visible, so the user can try again with the
            // same edited data.
            bool success = e.Result == WatchConstants.GattResult.Success;
            if (success)
            {
                mSendWatchButton.IsVisible = false;
                // 接続時と同じく時計の 12/24 時間制をアプリにも保持する
                AppSettings.Instance.SetIsSet24H(mWatch.Identifier, mBasicData.IsSet24H);
            }
            // The alert is shown in the callback after the overlay is gone, and the success flag
            // is passed to RequestHide.
            mLoadingOverlay.RequestHide(async () =>
            {
                HideLoadingOverlay();
                await DisplayWriteResponseAlert(e.Result);
            }, success);
        }
    }
}
