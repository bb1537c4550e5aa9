namespace ObvaLix
{
    /// <summary>
    /// QXGV1 のライト設定
    /// </summary>
    class SettingsLightPageQXGV1 : SettingsLightPage
    {
    }
}
