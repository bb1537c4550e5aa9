/*
 * Base class for per-model settings pages. Create picks the subclass from the watch model. On
 * first appearance the page builds the App group, the Watch group and a delete-pairing row. On
 * every appearance it matches the row states to the connection state and listens for BLE
 * connection changes until it disappears. The subclass's ChangeButtonState gets the connected
 * watch while connected and the page's own watch otherwise. Deleting asks for confirmation,
 * removes the registration if one exists, then goes to the first page.
 */
using System;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 接続中 (または最後に接続した) 時計の設定画面の共通部。機種ごとのページが App グループと
    /// Watch グループを作り、接続状態に合わせて Watch グループの行を有効・無効にする。
    /// 最後にペアリング登録の削除がある。
    /// </summary>
    abstract class SettingsConnectedWatchPage : GarrezoAppPage
    {
        /// <summary>
        /// The watch is fixed at construction. Outside UpdateButtonState it is the watch used for
        /// the disconnected row state and for the pairing lookup.
        /// </summary>
        private readonly IWatch mWatch;
        private DordarioSettingLineButton mLineDeleteWatch;

        protected override string ScreenNameForAnalytics => ScreenNameResources.settings;

        /// <summary>
        /// 機種の設定画面を作る。aFromNotification は時刻修正の通知から開いたときに true。
        /// </summary>
        public static SettingsConnectedWatchPage Create(IWatch aWatch, bool aFromNotification = false)
        {
            // Several models share a page: Eternital00 uses the QXSA8 page and Bushido4 uses the
            // QXGY8 page. QXMZ1 and any model not listed fall through to the QXMZ1 page.
            switch (aWatch.WatchModel)
            {
                case WatchConstants.WatchModel.QXSB1: return new SettingsConnectedWatchPageQXSB1(aWatch);
                case WatchConstants.WatchModel.QXST8: return new SettingsConnectedWatchPageQXST8(aWatch);
                case WatchConstants.WatchModel.Eternital00:
                case WatchConstants.WatchModel.QXSA8: return new SettingsConnectedWatchPageQXSA8(aWatch);
                case WatchConstants.WatchModel.QXGX7: return new SettingsConnectedWatchPageQXGX7(aWatch);
                case WatchConstants.WatchModel.QXGV1: return new SettingsConnectedWatchPageQXGV1(aWatch);
                case WatchConstants.WatchModel.QXSV3: return new SettingsConnectedWatchPageQXSV3(aWatch);
                case WatchConstants.WatchModel.QXUS9: return new SettingsConnectedWatchPageQXUS9(aWatch);
                case WatchConstants.WatchModel.QXSH5: return new SettingsConnectedWatchPageQXSH5(aWatch);
                case WatchConstants.WatchModel.Bushido4:
                case WatchConstants.WatchModel.QXGY8: return new SettingsConnectedWatchPageQXGY8(aWatch);
                case WatchConstants.WatchModel.QXSQ9: return new SettingsConnectedWatchPageQXSQ9(aWatch);
                case WatchConstants.WatchModel.QXSL9: return new SettingsConnectedWatchPageQXSL9(aWatch);
                case WatchConstants.WatchModel.QXTF6: return new SettingsConnectedWatchPageQXTF6(aWatch);
                case WatchConstants.WatchModel.QXTF7: return new SettingsConnectedWatchPageQXTF7(aWatch);
                case WatchConstants.WatchModel.QXSD9: return new SettingsConnectedWatchPageQXSD9(aWatch);
                case WatchConstants.WatchModel.QXUN5: return new SettingsConnectedWatchPageQXUN5(aWatch);
                case WatchConstants.WatchModel.QXMZ1:
                default:
                    return new SettingsConnectedWatchPageQXMZ1(aWatch);
            }
        }

        /// <summary>
        /// 設定画面の 1 行
        /// </summary>
        public static DordarioSettingLineButton CreateLineButton(string aText, string aAutomationName)
        {
            var theme = App.Model.AppTheme();
            // Each row gets a fixed height of 44 so that all settings lines line up.
            var line = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + aAutomationName,
                HeightRequest = 44,
            };
            // The label and indicator stack fills the whole button through the proportional
            // rectangle (0, 0, 1, 1) with all flags set. InputTransparent passes taps through to
            // the button underneath.
            line.Children.Add(new StackLayout
            {
                Style = SettingsStyle.SettingCellSingleStyle(),
                Orientation = StackOrientation.Horizontal,
                InputTransparent = true,
                Children =
                {
                    new DordarioLabel
                    {
                        AutomationId = "ATLabel_" + aAutomationName,
                        Style = SettingsStyle.SettingCellNameStyle(),
                        TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                        Text = aText,
                    },
                    new DordarioImage { Style = SettingsStyle.SettingCellIndicatorStyle(theme) },
                },
            }, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            return line;
        }

        /// <summary>
        /// このページの時計
        /// </summary>
        public IWatch Watch
        {
            get { return mWatch; }
        }

        /// <summary>
        /// Only the title is set here. The content is built later, the first time the page appears.
        /// </summary>
        protected SettingsConnectedWatchPage(IWatch aWatch)
        {
            mWatch = aWatch;
            Title = AppResources.settings;
        }

        protected virtual StackLayout CreateAPPGroupLayout(IDordarioTheme aTheme, IWatch aWatch)
        {
            return new StackLayout();
        }

        protected abstract StackLayout CreateWatchGroupLayout(IDordarioTheme aTheme, IWatch aWatch);

        protected abstract void ChangeButtonState(bool aConnectionStatus, IWatch aWatch);

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // The layout is built only once, so the Watch group's fields and the delete row keep
            // the same instances across repeated appearances.
            if (Content == null)
            {
                var theme = App.Model.AppTheme();
                mLineDeleteWatch = CreateLineButton(AppResources.delete_pairing_registration, "DeletePairing");
                mLineDeleteWatch.Clicked += LineDeleteWatch_Clicked;
                var deleteLayout = new StackLayout
                {
                    Style = SettingsStyle.SettingGroupStyle(theme),
                    Margin = new Thickness(0, 20, 0, 20),
                    Children = { new DordarioSeparator(), mLineDeleteWatch, new DordarioSeparator() },
                };
                Content = new ScrollView
                {
                    Content = new StackLayout
                    {
                        Spacing = 0,
                        Children =
                        {
                            CreateAPPGroupLayout(theme, mWatch),
                            CreateWatchGroupLayout(theme, mWatch),
                            deleteLayout,
                        },
                    },
                };
            }
            // The row state is refreshed on each appearance because the connection may have
            // changed while another page was on top. The subscription is removed again on
            // disappearing so that handlers do not pile up.
            UpdateButtonState();
            BLEManager.Instance.OnConnectionStateUpdated += OnConnectionStateUpdated;
        }

        protected override void OnDisappearingStarted()
        {
            BLEManager.Instance.OnConnectionStateUpdated -= OnConnectionStateUpdated;
            base.OnDisappearingStarted();
        }

        private void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
        {
            // The connection event may arrive off the UI thread, so the row update is posted to
            // the main thread.
            Device.BeginInvokeOnMainThread(UpdateButtonState);
        }

        /// <summary>
        /// 接続中は接続中の時計, 未接続ならこのページの時計で行の状態を決める
        /// </summary>
        private void UpdateButtonState()
        {
            bool connected = App.Model.IsConnected;
            // Example: while connected, ChangeButtonState(true, the connected watch) runs and the
            // delete row is disabled. After disconnecting, ChangeButtonState(false, mWatch) runs
            // and the delete row becomes enabled.
            ChangeButtonState(connected, connected ? BLEManager.Instance.ConnectingWatch : mWatch);
            // ペアリング削除は未接続の時だけ
            mLineDeleteWatch.IsEnabled = !connected;
        }

        private async void LineDeleteWatch_Clicked(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with OK; cancel returns straight away.
            bool ok = await DisplayAlert("", AppResources.delete_pairing_registration, AppResources.ok, AppResources.cancel);
            if (!ok)
            {
                return;
            }
            // The lookup uses this page's watch identifier. If nothing is registered, the deletion
            // is skipped but the navigation below still happens.
            RegisteredWatch registered = BLEManager.Instance.GetRegisteredWatch(mWatch.Identifier);
            if (registered != null)
            {
                App.Model.DeleteWatch(registered);
            }
            App.Model.GoToFirstPage(false);
        }
    }
}
