namespace ObvaLix
{
    /// <summary>
    /// QXTF6 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXTF6 : SettingsDisplayWatchPage
    {
    }
}
