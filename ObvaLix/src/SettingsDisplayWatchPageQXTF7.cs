namespace ObvaLix
{
    /// <summary>
    /// QXTF7 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXTF7 : SettingsDisplayWatchPage
    {
    }
}
