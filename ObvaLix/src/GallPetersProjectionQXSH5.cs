/*
 * Converts latitude and longitude into XY points on a map of the given size. X is linear in
 * longitude around the horizontal centre. Y follows the tangent of half the latitude, measured up
 * from a vertical origin at 0.627 of the height, and the result is clamped to the map.
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXSH5用の独自のダウンスケール地図投影
    /// </summary>
    internal class GallPetersProjectionQXSH5
    {
        private static readonly double TANGENT_PI_8TH = Math.Tan(Math.PI / 8);

        private readonly double mWidth;
        private readonly double mRadius;
        private readonly double mHeight;
        private readonly double mOffsetX;
        private readonly double mOffsetY;

        public GallPetersProjectionQXSH5(double aWidth, double aHeight)
        {
            mWidth   = aWidth;
            mHeight  = aHeight;
            // Width divided by 2π, e.g. about 57.3 for a width of 360.
            mRadius  = mWidth / Math.PI / 2;
            mOffsetX = mWidth * 0.5;
            mOffsetY = mHeight * 0.627;
        }

        /// <summary>
        /// QXSH5の特殊オフセット地図に、緯度経度をポイントのXY座標に変換する
        /// </summary>
        internal Xamarin.Forms.Point Project(double aLatitude, double aLongitude)
        {
            // (-1, -1) is returned unchanged when latitude is not strictly inside ±90 or longitude
            // lies outside ±180.
            var points = new Xamarin.Forms.Point(-1, -1);
            if ((-90 < aLatitude) && (aLatitude < 90) && ((-180 <= aLongitude) && (aLongitude <= 180)))
            {
                points.X = mOffsetX + mWidth / 360 * aLongitude;
                // At latitude 45 the tangent ratio is exactly 1, so Y is the vertical origin minus
                // one radius; at latitude 0 Y is the origin itself.
                points.Y = mOffsetY - (mRadius * Math.Tan(Math.PI / 360 * aLatitude) / TANGENT_PI_8TH);
                points.X = Math.Max(0, Math.Min(mWidth, points.X));
                points.Y = Math.Max(0, Math.Min(mHeight, points.Y));
            }
            return points;
        }
    }
}
