namespace ObvaLix
{
    /// <summary>
    /// QXGX7 のライト設定
    /// </summary>
    class SettingsLightPageQXGX7 : SettingsLightPage
    {
    }
}
