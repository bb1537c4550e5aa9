/*
 * Reuses every QXSD9 row and handler, passing QXUN5 as the hand-position model. It overrides the
 * two page factories so the display and mode customization rows open QXUN5 pages.
 */
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// QXUN5 の接続時の時計設定ページ。行は QXSD9 と同じで, 表示設定・モードカスタマイズ・針位置調整が QXUN5 のもの。
    /// </summary>
    class SettingsConnectedWatchPageQXUN5 : SettingsConnectedWatchPageQXSD9
    {
        public SettingsConnectedWatchPageQXUN5(IWatch watch) : base(watch, WatchConstants.WatchModel.QXUN5) { }

        protected override GarrezoAppPage CreateDisplayWatchPage()
        {
            return new SettingsDisplayWatchPageQXUN5();
        }

        protected override GarrezoAppPage CreateModeCustomizePage()
        {
            return new SettingsModeCustomizePageQXUN5();
        }
    }
}
