namespace ObvaLix
{
    /// <summary>
    /// QXTF7 のライト設定
    /// </summary>
    class SettingsLightPageQXTF7 : SettingsLightPage
    {
    }
}
