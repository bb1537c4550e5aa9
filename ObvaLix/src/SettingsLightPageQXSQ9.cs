namespace ObvaLix
{
    /// <summary>
    /// QXSQ9 のライト設定
    /// </summary>
    class SettingsLightPageQXSQ9 : SettingsLightPage
    {
    }
}
