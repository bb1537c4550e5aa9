/*
 * Holds a map image source, its pixel size and a projection that turns longitude and latitude into
 * pixel positions on that image. Setting Coord or AnchorPoint writes the current tick count into
 * the bindable LastRefreshed value, so anything bound to it sees a change. The view places no
 * children itself. The projection is fixed at construction from the map width and height.
 */
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// マップビュー.
    /// </summary>
    public class HomeMapView : AbsoluteLayout
    {

        /// <summary>
        /// 更新通知.
        /// </summary>
        public static readonly BindableProperty LastRefreshedProperty =
            BindableProperty.Create(
                "LastRefreshed",
                typeof(long),
                typeof(HomeMapView),
                defaultValue: 0L,
                defaultBindingMode: BindingMode.OneWay);


        /// <summary>
        /// Map上に示される座標.
        /// </summary>
        public Point Coord
        {
            get => mCoord;
            set
            {
                mCoord = value;
                Refresh();
            }
        }
        private Point mCoord = Point.Zero;

        /// <summary>
        /// マップ座標に対して貼り付けるアンカーポイント.
        /// </summary>
        public Point AnchorPoint
        {
            get => mAnchorPoint;
            set
            {
                mAnchorPoint = value;
                Refresh();
            }
        }
        private Point mAnchorPoint = Point.Zero;

        /// <summary>
        /// マップ画像のソース.
        /// </summary>
        public string MapImageSource { get; private set; }

        /// <summary>
        /// マップのサイズ.
        /// </summary>
        public Size MapSize { get; private set; }

        /// <summary>
        /// マップ画像上に座標位置として投影できるMapProjectionインターフェース.
        /// </summary>
        public MapProjection Projection { get; private set; }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="mapImageSource"></param>
        /// <param name="mapWidth"></param>
        /// <param name="mapHeight"></param>
        public HomeMapView(string mapImageSource, double mapWidth, double mapHeight)
        {
            MapImageSource = mapImageSource;
            MapSize = new Size(mapWidth, mapHeight);
            // MapSize and Projection have private setters and depend only on these arguments, so a
            // different map needs a new view.
            Projection = new GallPetersProjection(mapWidth, mapHeight);
        }

        private void Refresh()
        {
            // The value carries nothing but the time of the change, in 100-nanosecond ticks.
            SetValue(LastRefreshedProperty, System.DateTime.Now.Ticks);
        }

        /// <summary>
        /// Coordから位置を計算して投影するインターフェース.
        /// </summary>
        public interface MapProjection
        {
            Point Project(Point coord);
        }

        /// <summary>
        /// GallPeters図法による投影クラス.
        /// </summary>
        public class GallPetersProjection : MapProjection
        {
            private static readonly double TANGENT_PI_8TH = System.Math.Tan(System.Math.PI * 0.125);

            private readonly double mWidth;
            private readonly double mHeight;
            private readonly double mRadius;
            private readonly double mOffsetX;
            private readonly double mOffsetY;

            public GallPetersProjection(double aWidth, double aHeight)
            {
                mWidth = aWidth;
                mHeight = aHeight;
                // The width spans 2π radii, so a 360-wide map gives a radius of about 57.3.
                mRadius = mWidth / System.Math.PI / 2;
                mOffsetX = mWidth * 0.5;
                // Latitude 0 maps to this row, 0.627 of the height down, because the tangent term
                // in Project is zero there.
                mOffsetY = mHeight * 0.627;
            }

            /// <summary>
            /// 渡された経緯度座標からマップ位置への座標に変換する.
            /// </summary>
            /// <param name="coord">-180度～180の経緯度</param>
            /// <returns></returns>
            public Point Project(Point coord)
            {
                Point p = new Point(-1, -1);
                double latitude = coord.Y;
                double longitude = coord.X;

                // Latitude must be strictly inside ±90 and longitude within ±180 inclusive;
                // anything else, NaN included, returns (-1,-1) without clamping.
                if (latitude > -90 && latitude < 90 && longitude >= -180 && longitude <= 180)
                {
                    // Longitude scales linearly around the centre column; on a 360-wide map
                    // longitude 90 gives x = 180 + 90 = 270.
                    p.X = mOffsetX + (mWidth / 360 * (longitude));
                    // Dividing by tan(π/8) puts latitude 45 exactly one radius above the equator
                    // row: on a 360×200 map, y = 125.4 − 57.3 ≈ 68.1, while southern latitudes
                    // move down.
                    p.Y = mOffsetY - (mRadius * System.Math.Tan(System.Math.PI / 180 * latitude / 2) / TANGENT_PI_8TH);

                    //校正
                    p.X = System.Math.Max(0, System.Math.Min(mWidth, p.X));
                    // Clamping keeps every in-range result within 0..width by 0..height.
                    p.Y = System.Math.Max(0, System.Math.Min(mHeight, p.Y));
                }
                return p;
            }
        }
    }
}
