/*
 * Shows one switch bound to the 24-hour flag of the basic settings block read by
 * SettingsBasicDataPage. Toggling it changes mBasicData and reveals the send button, and sending
 * writes the whole block back.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 時計の表示設定: 12 時間制 / 24 時間制
    /// </summary>
    class SettingsDisplayWatchPage : SettingsBasicDataPage
    {
        protected override string ScreenNameForAnalytics => ScreenNameResources.watch_display_settings;

        public SettingsDisplayWatchPage()
        {
            Title = AppResources.watch_display_settings;
        }

        protected override void CreateRows(StackLayout aRows, IDordarioTheme aTheme)
        {
            // The setter lambda writes into the shared mBasicData, which the base class sends
            // later.
            aRows.Children.Add(CreateSwitchRow(AppResources.display_24h, "Display24h",
                mBasicData.IsSet24H, (on) => mBasicData.IsSet24H = on));
        }
    }
}
