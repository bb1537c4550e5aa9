namespace ObvaLix
{
    /// <summary>
    /// QXSH5 のライト設定
    /// </summary>
    class SettingsLightPageQXSH5 : SettingsLightPage
    {
    }
}
