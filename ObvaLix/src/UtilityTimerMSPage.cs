namespace ObvaLix
{
    /// <summary>
    /// Timer page for watches whose timer is set in minutes and seconds.
    /// </summary>
    public class UtilityTimerMSPage : UtilityTimerHMSPage
    {
        public UtilityTimerMSPage() : base(null, null, false, true)
        {
        }
    }
}
