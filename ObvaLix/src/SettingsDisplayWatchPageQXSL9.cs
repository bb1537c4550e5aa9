namespace ObvaLix
{
    /// <summary>
    /// QXSL9 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXSL9 : SettingsDisplayWatchPage
    {
    }
}
