namespace ObvaLix
{
    /// <summary>
    /// A point on the map, in degrees.
    /// </summary>
    public class LocationCoordinate
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
