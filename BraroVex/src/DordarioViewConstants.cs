namespace BraroVex
{
    /// <summary>
    /// Heights of the bars above the page contents.
    /// </summary>
    public static class DordarioViewConstants
    {
        public static readonly double STATUS_BAR_HEIGHT = 20;
        public static readonly double NAVIGATION_BAR_HEIGHT = 44;
    }
}
