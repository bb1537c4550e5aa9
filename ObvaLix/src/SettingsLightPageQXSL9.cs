namespace ObvaLix
{
    /// <summary>
    /// QXSL9 のライト設定
    /// </summary>
    class SettingsLightPageQXSL9 : SettingsLightPage
    {
    }
}
