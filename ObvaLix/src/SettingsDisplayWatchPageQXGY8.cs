namespace ObvaLix
{
    /// <summary>
    /// QXGY8 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXGY8 : SettingsDisplayWatchPage
    {
    }
}
