namespace ObvaLix
{
    /// <summary>
    /// QXGV1 の時計の表示設定
    /// </summary>
    class SettingsDisplayWatchPageQXGV1 : SettingsDisplayWatchPage
    {
    }
}
