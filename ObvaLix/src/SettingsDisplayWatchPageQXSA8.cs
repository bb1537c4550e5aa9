namespace ObvaLix
{
    /// <summary>
    /// QXSA8 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXSA8 : SettingsDisplayWatchPage
    {
    }
}
