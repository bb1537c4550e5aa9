namespace ObvaLix
{
    /// <summary>
    /// QXSH5 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXSH5 : SettingsDisplayWatchPage
    {
    }
}
