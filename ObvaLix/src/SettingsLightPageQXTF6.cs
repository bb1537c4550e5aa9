namespace ObvaLix
{
    /// <summary>
    /// QXTF6 のライト設定
    /// </summary>
    class SettingsLightPageQXTF6 : SettingsLightPage
    {
    }
}
