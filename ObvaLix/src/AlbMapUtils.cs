/*
 * Converts GPS coordinates into the offset datum used by the maps. Points outside a rough
 * rectangle around China are copied unchanged. Points inside it get two polynomial-plus-sine
 * offsets, computed around longitude 105 and latitude 35, that come out in meters. Those meters
 * are turned into degrees with the ellipsoid's radii of curvature at that latitude.
 */
using System;

namespace ObvaLix
{
    /// <summary>
    /// Coordinates for the maps used in China, whose datum (GCJ-02) is offset from GPS (WGS-84).
    /// </summary>
    public static class AlbMapUtils
    {
        /// <summary>
        /// These two constants are the Krasovsky 1940 ellipsoid: semi-major axis in meters, and
        /// eccentricity squared.
        /// </summary>
        private const double SEMI_MAJOR_AXIS = 6378245.0;
        private const double ECCENTRICITY_SQUARED = 0.00669342162296594323;

        /// <summary>
        /// Converts a GPS point into the map datum; a point outside China is returned unchanged.
        /// </summary>
        public static LocationCoordinate ConvertToAlbCoordinate(LocationCoordinate aGpsCoordinate)
        {
            double lat = aGpsCoordinate.Latitude;
            double lng = aGpsCoordinate.Longitude;
            // A rectangle, not a border. For example, (0, 0) is returned unchanged, while a point
            // just outside China but inside the box is still shifted.
            if (lng < 72.004 || lng > 137.8347 || lat < 0.8293 || lat > 55.8271) {
                return new LocationCoordinate() { Latitude = lat, Longitude = lng };
            }
            // The offsets are taken relative to longitude 105 and latitude 35.
            double dLat = TransformLatitude(lng - 105.0, lat - 35.0);
            double dLng = TransformLongitude(lng - 105.0, lat - 35.0);
            double radLat = lat / 180.0 * Math.PI;
            double magic = 1 - ECCENTRICITY_SQUARED * Math.Sin(radLat) * Math.Sin(radLat);
            double sqrtMagic = Math.Sqrt(magic);
            // Divides meters by the meridian radius a(1-e²)/(1-e²sin²φ)^1.5 times π/180, giving
            // degrees of latitude.
            dLat = (dLat * 180.0) / ((SEMI_MAJOR_AXIS * (1 - ECCENTRICITY_SQUARED)) / (magic * sqrtMagic) * Math.PI);
            // Divides by the prime-vertical radius a/√(1-e²sin²φ) times cos φ times π/180, giving
            // degrees of longitude.
            dLng = (dLng * 180.0) / (SEMI_MAJOR_AXIS / sqrtMagic * Math.Cos(radLat) * Math.PI);
            return new LocationCoordinate() { Latitude = lat + dLat, Longitude = lng + dLng };
        }

        /// <summary>
        /// North offset in meters: a quadratic in x and y plus sine terms in both, each group of
        /// sines scaled by 2/3.
        /// </summary>
        private static double TransformLatitude(double x, double y)
        {
            double ret = -100.0 + 2.0 * x + 3.0 * y + 0.2 * y * y + 0.1 * x * y + 0.2 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(y * Math.PI) + 40.0 * Math.Sin(y / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (160.0 * Math.Sin(y / 12.0 * Math.PI) + 320 * Math.Sin(y * Math.PI / 30.0)) * 2.0 / 3.0;
            return ret;
        }

        /// <summary>
        /// East offset in meters, built the same way as the north offset but with other
        /// coefficients and sine terms in x.
        /// </summary>
        private static double TransformLongitude(double x, double y)
        {
            double ret = 300.0 + x + 2.0 * y + 0.1 * x * x + 0.1 * x * y + 0.1 * Math.Sqrt(Math.Abs(x));
            ret += (20.0 * Math.Sin(6.0 * x * Math.PI) + 20.0 * Math.Sin(2.0 * x * Math.PI)) * 2.0 / 3.0;
            ret += (20.0 * Math.Sin(x * Math.PI) + 40.0 * Math.Sin(x / 3.0 * Math.PI)) * 2.0 / 3.0;
            ret += (150.0 * Math.Sin(x / 12.0 * Math.PI) + 300.0 * Math.Sin(x / 30.0 * Math.PI)) * 2.0 / 3.0;
            return ret;
        }
    }
}
