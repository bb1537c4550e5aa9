namespace ObvaLix
{
    /// <summary>
    /// QXGY8 のライト設定
    /// </summary>
    class SettingsLightPageQXGY8 : SettingsLightPage
    {
    }
}
