namespace ObvaLix
{
    /// <summary>
    /// QXSV3 のライト設定
    /// </summary>
    class SettingsLightPageQXSV3 : SettingsLightPage
    {
    }
}
