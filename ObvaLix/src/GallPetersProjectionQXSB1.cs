/*
 * Turns a latitude and longitude in degrees into a pixel point on a map of a fixed width and
 * height. The constructor derives a radius and an origin from that size. Project spreads longitude
 * evenly across the width, places latitude through the tangent of half the angle, then clamps the
 * point into the map. Input outside the accepted ranges yields the sentinel point (-1, -1).
 */
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Gall–Peters projection。
    /// </summary>
    internal class GallPetersProjectionQXSB1
    {
        private readonly double mWidth;
        private readonly double mHeight;
        private readonly double mRadius;
        private readonly double mOffsetX;
        private readonly double mOffsetY;

        public GallPetersProjectionQXSB1(double aWidth, double aHeight)
        {
            this.mWidth = aWidth;
            this.mHeight = aHeight;
            // Width divided by 2π, so the width spans one full circle at this radius; a width of
            // 360 gives about 57.30.
            this.mRadius = this.mWidth / System.Math.PI / 2d;
            this.mOffsetX = this.mWidth * 0.5d;
            // The equator row sits at 62.7% of the height rather than the middle, which leaves
            // more room above it than below.
            this.mOffsetY = this.mHeight * 0.627d;
        }

        internal Point Project(double aLatitude, double aLongitude)
        {
            // The sentinel is returned unchanged when the range check fails, so callers can tell
            // rejected input from a clamped point, which is never negative.
            Point result = new Point(-1d, -1d);
            // Latitude must lie strictly inside -90..90, so the poles themselves are rejected,
            // while longitude may equal ±180.
            if (aLatitude > DEGREE_MIN && aLatitude < DEGREE_MAX && aLongitude >= DEGREE_180_MIN && aLongitude <= DEGREE_180_MAX)
            {
                result.X = this.mOffsetX + (this.mWidth / DEGREE_360 * aLongitude);
                // ANGLE_TO_RADIAN is π/360, so this takes the tangent of half the latitude in
                // radians, scaled so that 45° lands exactly one radius above the origin: with
                // width 360 and height 180 it gives 112.86 - 57.30 = 55.56. Northern latitudes
                // move up and southern ones down.
                result.Y = this.mOffsetY - (this.mRadius * System.Math.Tan(ANGLE_TO_RADIAN * aLatitude) / TANGENT_PI_8TH);
                // For valid longitudes X already stays inside 0..width, but Y can overshoot near
                // the poles: at 89° the tangent ratio is about 2.37, which puts Y at 112.86 -
                // 135.9, so it clamps to 0.
                result.X = System.Math.Max(PROJ_MIN, System.Math.Min(this.mWidth, result.X));
                result.Y = System.Math.Max(PROJ_MIN, System.Math.Min(this.mHeight, result.Y));
            }
            return result;
        }

        /// <summary>
        /// 180度に対する度数。
        /// </summary>
        private const double DEGREE_180 = 180d;

        /// <summary>
        /// 180度に対する度数からの最大値。
        /// </summary>
        private const double DEGREE_180_MAX = DEGREE_180;

        /// <summary>
        /// 90度に対する度数からの最大値。
        /// </summary>
        private const double DEGREE_MAX = 90d;

        /// <summary>
        /// 360度に対する度数。
        /// </summary>
        private const double DEGREE_360 = DEGREE_180 * 2d;

        /// <summary>
        /// 180度に対する度数からの最小値。
        /// </summary>
        private const double DEGREE_180_MIN = DEGREE_180 * -1d;

        /// <summary>
        /// 90度に対する度数からの最小値。
        /// </summary>
        private const double DEGREE_MIN = DEGREE_MAX * -1d;

        /// <summary>
        /// 度数の半分をラジアンへ変換する係数
        /// </summary>
        private const double ANGLE_TO_RADIAN = System.Math.PI / DEGREE_360;
        /// <summary>
        /// PI/8の値に関するタンジェント値
        /// </summary>
        private static readonly double TANGENT_PI_8TH = Math.Tan(Math.PI / 8.0);

        /// <summary>
        /// 計算による最小値
        /// </summary>
        private const double PROJ_MIN = 0d;
    }
}
