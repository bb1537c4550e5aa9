/*
 * Turns a latitude and longitude into a point on a map of the width and height given to the
 * constructor. Longitude scales linearly across the width. Latitude moves up or down from a fixed
 * baseline through the tangent of half the angle.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class GallPetersProjectionQXSQ9
    {
        private readonly double mWidth;
        private readonly double mHeight;
        private readonly double mRadius;
        private readonly double mOffsetX;
        private readonly double mOffsetY;

        private static readonly double TANGENT_PI_8TH = Math.Tan(Math.PI / 8);

        public GallPetersProjectionQXSQ9(double aWidth, double aHeight)
        {
            mWidth = aWidth;
            mHeight = aHeight;
            // mRadius is the width divided by 2π. For a width of 360 it is about 57.3.
            mRadius = mWidth / Math.PI / 2;
            mOffsetX = mWidth * 0.5;
            // The latitude-0 line sits 62.7% of the way down the height, not at the middle.
            mOffsetY = mHeight * 0.627;
        }

        internal Point Project(double aLatitude, double aLongitude)
        {
            // Inputs outside the accepted range, including exactly ±90 latitude, return (-1, -1).
            Point hit = new Point(-1, -1);
            if ((aLatitude > -90) && (aLatitude < 90) && (aLongitude >= -180) && (aLongitude <= 180))
            {
                hit.X = mOffsetX + mWidth / 360 * aLongitude;
                // At latitude 45 the tangent of 22.5 degrees equals TANGENT_PI_8TH, so Y is
                // exactly mOffsetY minus mRadius. Northern latitudes give smaller Y, which is
                // higher on screen.
                hit.Y = mOffsetY - mRadius * Math.Tan(aLatitude * Math.PI / 180 / 2) / TANGENT_PI_8TH;
                // Both coordinates are clamped into the map, so far latitudes stick to the top or
                // bottom edge.
                hit.X = Math.Max(0, Math.Min(mWidth, hit.X));
                hit.Y = Math.Max(0, Math.Min(mHeight, hit.Y));
            }
            return hit;
        }
    }
}
