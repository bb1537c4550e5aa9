/*
 * Converts latitude and longitude to points inside an area of fixed size. Longitude maps linearly
 * across the width, centred on the middle. Latitude maps through the tangent of half its angle,
 * with latitude 0 placed 62.7% down the height. The constructor fixes the scale once, and Project
 * clamps every valid result into the area.
 */
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 地図を投影した座標を保持するクラス.
    /// </summary>
    internal class HomeMissionGallPetersProjectionQXMZ1
    {
        private static readonly double TANGENT_PI_8TH = System.Math.Tan(System.Math.PI * 0.125);
        private readonly double mWidth;
        private readonly double mHeight;
        private readonly double mRadius;
        private readonly double mOffsetX;
        private readonly double mOffsetY;

        /// <summary>
        /// 投影処理を行うクラスを生成.
        /// </summary>
        /// <param name="aWidth">表示領域の幅.</param>
        /// <param name="aHeight">表示領域の高さ.</param>
        public HomeMissionGallPetersProjectionQXMZ1(double aWidth, double aHeight)
        {
            mWidth = aWidth;
            mHeight = aHeight;
            mRadius = mWidth / System.Math.PI * 0.5;
            mOffsetX = mWidth * 0.5;
            mOffsetY = mHeight * 0.627;
        }

        /// <summary>
        /// 緯度経度を画面座標に変換.
        /// </summary>
        /// <param name="aLatitude">緯度.</param>
        /// <param name="aLongitude">経度.</param>
        /// <returns>投影した結果の座標.</returns>
        internal Point Project(double aLatitude, double aLongitude)
        {
            Point result = new Point(-1.0, -1.0);

            // Poles and out-of-range input yield (-1, -1) instead of a point.
            if (aLatitude > -90.0 && aLatitude < 90.0 && aLongitude >= -180.0 && aLongitude <= 180.0)
            {
                result.X = mOffsetX + mWidth / 360.0 * aLongitude;
                // Y falls by mRadius·tan(lat·π/360)/tan(π/8), so north is up. Latitude 45 gives
                // exactly mRadius: with width 360 and height 200, Y = 125.4 − 57.3 ≈ 68.1.
                result.Y = mOffsetY - mRadius * System.Math.Tan(System.Math.PI * 0.0027777777777777779 * aLatitude) / TANGENT_PI_8TH;
                result.X = System.Math.Max(0.0, System.Math.Min(mWidth, result.X));
                result.Y = System.Math.Max(0.0, System.Math.Min(mHeight, result.Y));
            }

            return result;
        }
    }
}
