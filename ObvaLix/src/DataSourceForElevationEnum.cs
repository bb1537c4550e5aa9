namespace ObvaLix
{
    /// <summary>
    /// Source of the elevation of a route, as stored in AppSettings.DataSourceForElevation (the
    /// order of the choices in the app's display settings).
    /// </summary>
    public enum DataSourceForElevationEnum
    {
        Gps,
        Barometer,
        Accelerator
    }
}
