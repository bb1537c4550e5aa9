namespace ObvaLix
{
    /// <summary>
    /// World time card of the QXGV3 home: the same card as QXGV1's.
    /// </summary>
    internal class HomeWorldtimeCardQXGV3 : HomeWorldtimeCardQXGV1
    {
        public HomeWorldtimeCardQXGV3(GarrezoAppPage owner, IWatchProvider watchProvider)
            : base(owner, watchProvider)
        {
        }
    }
}
