using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The world time page's map: it moves to a city, and tells where on the view the last city it
    /// moved to stands.
    /// </summary>
    interface IWorldtimeMapView
    {
        /// <summary>
        /// View coordinates of the point the map last moved to.
        /// </summary>
        Point LastMovedCoord { get; }

        /// <summary>
        /// Moves the map so that latitude/longitude stands verticalOffset above the centre
        /// (animated over duration ms); timeZone (minutes) shades the map's night side.
        /// </summary>
        void MoveTo(double latitude, double longitude, float verticalOffset, bool animated, uint duration, int timeZone);
    }
}
