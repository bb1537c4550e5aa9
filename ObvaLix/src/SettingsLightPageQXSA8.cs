namespace ObvaLix
{
    /// <summary>
    /// QXSA8 のライト設定
    /// </summary>
    class SettingsLightPageQXSA8 : SettingsLightPage
    {
    }
}
