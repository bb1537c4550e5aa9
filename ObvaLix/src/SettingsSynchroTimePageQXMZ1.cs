namespace ObvaLix
{
    /// <summary>
    /// QXMZ1 の時刻修正の説明
    /// </summary>
    class SettingsSynchroTimePageQXMZ1 : SettingsSynchroTimePage
    {
    }
}
