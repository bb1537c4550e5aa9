/*
 * Converts a route of latitude/longitude samples into screen points inside a transparent,
 * non-interactive Xamarin.Forms view. SetLog copies the route and point-memory samples, and
 * OnSizeAllocated derives every drawing size from the allocated width. Both then call
 * UpdateCoordinates, which turns each sample into a pixel offset from the first sample and centres
 * the route between the gauge margins. Results are read through LogCoords and PointMemoryCoords,
 * and LastLogChanged is stamped after each SetLog so observers know to read them again.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// 現在・過去の移動経路表示
	/// </summary>
	public class ActivityLogViewQXGX7 : View
	{
		/// <summary>
		/// 画像の仕様幅
		/// </summary>
		public static readonly double SpecifiedWidth = 81;
		
		/// <summary>
		/// 画像の仕様高さ
		/// </summary>
		public static readonly double SpecifiedHeight = 32;
		
		/// <summary>
		/// 画像の仕様アスペクト比
		/// </summary>
		public static readonly double RequiredAspect = SpecifiedWidth / SpecifiedHeight;

		/// <summary>
		/// ゲージの太さ
		/// </summary>
		public double GaugeThick { get; private set; }
		
		/// <summary>
		/// ゲージの目盛幅
		/// </summary>
		public double GaugeMarkWidth { get; private set; }
		
		/// <summary>
		/// ゲージの目盛線間隔
		/// </summary>
		public double GaugeMarkInterval { get; private set; }
		
		/// <summary>
		/// ゲージ枠線幅
		/// </summary>
		public double GaugeFrameWidth { get; private set; }
		
		/// <summary>
		/// ゲージ枠線外側マージン
		/// </summary>
		public double GaugeFrameOuterMargin { get; private set; }
		
		/// <summary>
		/// ゲージ枠線内側マージン
		/// </summary>
		public double GaugeFrameInnerMargin { get; private set; }
		
		/// <summary>
		/// ログドットサイズ
		/// </summary>
		public double LogDotSize { get; private set; }
		
		/// <summary>
		/// 1km分のピクセル
		/// </summary>
		public double Kilometer2Pixels { get; private set; }
		
		/// <summary>
		/// スタートアイコンのサイズ
		/// </summary>
		public double StartIconSize { get; private set; }
		
		/// <summary>
		/// ゴールアイコンのサイズ
		/// </summary>
		public double GoalIconSize { get; private set; }
		
		/// <summary>
		/// メモリアイコンの幅
		/// </summary>
		public double MemoryIconWidth { get; private set; }
		
		/// <summary>
		/// メモリアイコンの高さ
		/// </summary>
		public double MemoryIconHeight { get; private set; }

		// ログカラー
		public Color LineColor = Color.White;

		/// <summary>
		/// 座標計算用のリスト
		/// </summary>
		private List<LogData> mLogList = new List<LogData>();

		/// <summary>
		/// ポイントメモリー座標計算用のリスト
		/// </summary>
		private List<LogData> mPointMemoryList = new List<LogData>();

		/// <summary>
		/// ログの座標リスト
		/// </summary>
		private List<Point> mLogCoords = new List<Point>();
		
		/// <summary>
		/// ログの座標リストのプロパティ
		/// </summary>
		public IReadOnlyCollection<Point> LogCoords => mLogCoords;
		
		/// <summary>
		/// ポイントメモリー座標リスト
		/// </summary>
		private List<Point> mPointMemoryCoords = new List<Point>();
		
		/// <summary>
		/// ポイントメモリー座標リストのプロパティ
		/// </summary>
		public IReadOnlyCollection<Point> PointMemoryCoords => mPointMemoryCoords;

		/// <summary>
		/// 最後にログが更新されたときの日時
		/// </summary>
		public static readonly BindableProperty LastLogChangedProperty = BindableProperty.Create(
			nameof(LastLogChanged), typeof(DateTime), typeof(ActivityLogViewQXGX7), DateTime.MinValue, BindingMode.OneWay);
		/// <summary>
		/// Write-only; each new timestamp changes the bindable value, so property-change listeners
		/// are notified.
		/// </summary>
		private DateTime LastLogChanged { set => SetValue(LastLogChangedProperty, value); }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ActivityLogViewQXGX7()
		{
			// Touches pass through to the views underneath, and the background does not hide them.
			InputTransparent = true;
			BackgroundColor = Color.Transparent;
		}

		/// <summary>
		/// ログから座標を取得する
		/// </summary>
		/// <param name="logList">ログ情報</param>
		/// <param name="pointMemoryList">ポイントメモリー情報</param>
		public void SetLog(List<LogData> logList, List<LogData> pointMemoryList)
		{
			// The caller's lists are copied into the view's own lists, so later changes by the
			// caller do not affect the view; a null list leaves the matching list empty.
			mLogList.Clear();
			mLogCoords.Clear();
			
			if (logList != null)
			{
				mLogList.AddRange(logList);
			}
			
			mPointMemoryList.Clear();
			mPointMemoryCoords.Clear();
			
			if (pointMemoryList != null)
			{
				mPointMemoryList.AddRange(pointMemoryList);
			}
			
			// Before the first layout Width is negative, so this returns early and OnSizeAllocated
			// computes the coordinates later.
			UpdateCoordinates();

			LastLogChanged = DateTime.Now;
		}

		/// <summary>
		/// 座標を計算する
		/// </summary>
		private void UpdateCoordinates()
		{
			// まだ配置されていないとき
			if (Width < 0 || Height < 0 || mLogList.Count <= 0)
			{
				// SetLog has already cleared the coordinates, so an empty log yields no points.
				return;
			}

			mLogCoords.Clear();
			mPointMemoryCoords.Clear();

			// ログ表示幅計算用の矩形
			var gaugeSpace = GaugeMarkWidth + GaugeFrameOuterMargin + GaugeFrameWidth + GaugeFrameInnerMargin;
			// Space left after the gauge on each side. Example: width 162 gives scale 2 and
			// gaugeSpace (2.5+2+3.5+1.5)×2 = 19, so logSpace starts at x 19 and is 162 − 38 = 124
			// wide.
			var logSpace = new Rectangle(gaugeSpace, 0, Width - gaugeSpace * 2, Height);

			// 最小値・最大値を求める
			var halfStart = StartIconSize / 2;
			// The bounds start as the start icon centred on the origin, since the first sample is
			// at distance zero from itself.
			var minX = -halfStart;
			var minY = -halfStart;
			var maxX = halfStart;
			var maxY = halfStart;
			var startPoint = mLogList[0];
			for (var i = 0; i < mLogList.Count; ++i)
			{
				var p = CalcDistance(startPoint, mLogList[i]);
				// The last sample is drawn as the goal icon and the others as dots, so each widens
				// the bounds by its own half size.
				var markSize = (i == mLogList.Count - 1) ? GoalIconSize / 2 : LogDotSize / 2;
				minX = Math.Min(p.X - markSize, minX);
				minY = Math.Min(p.Y - markSize, minY);
				maxX = Math.Max(p.X + markSize, maxX);
				maxY = Math.Max(p.Y + markSize, maxY);
			}
			
			// 必要ログ幅
			var reqLogWidth = (maxX - minX);
			var reqLogHeight = (maxY - minY);

			// スタートを座標原点にもってくるオフセット(原点はログ左上にある)
			var start = new Rectangle(-minX - halfStart, -minY - halfStart,
				StartIconSize, StartIconSize);
			
			// ログの左上	
			var logLeft = logSpace.X + (logSpace.Width - reqLogWidth) / 2;
			// The route is centred in logSpace, but if that pushes the start icon past an edge, it
			// is shifted so the start icon touches that edge.
			if (logLeft + start.Left < logSpace.Left)
			{
				logLeft = logSpace.Left - start.Left;
			}
			else if (logLeft + start.Right > logSpace.Right)
			{
				logLeft = logSpace.Right - start.Right;
			}
			
			// Same centring and start-icon clamp as the horizontal case.
			var logTop = logSpace.Y + (logSpace.Height - reqLogHeight) / 2;
			if (logTop + start.Top < logSpace.Top)
			{
				logTop = logSpace.Top - start.Top;
			}
			else if (logTop + start.Bottom > logSpace.Bottom)
			{
				logTop = logSpace.Bottom - start.Bottom;
			}
			
			var logArea = new Rectangle(logLeft, logTop, reqLogWidth, reqLogHeight);
			
			// 座標生成
			var logPos = new Point(logArea.X + start.X + halfStart, logArea.Y + start.Y + halfStart);
			// logPos is logArea's corner minus (minX, minY), which is where the first sample
			// lands; each sample is offset from it by its scaled distance.
			for (var i = 0; i < mLogList.Count; i++)
			{
				var p = CalcDistance(startPoint, mLogList[i]);
				mLogCoords.Add(logPos.Offset(p.X, p.Y));
			}
			
			// Point-memory samples use the same origin and scale as the route.
			for (var i = 0; i < mPointMemoryList.Count; i++)
			{
				var p = CalcDistance(startPoint, mPointMemoryList[i]);
				mPointMemoryCoords.Add(logPos.Offset(p.X, p.Y));
			}
		}

		/// <summary>
		/// サイズアロケート
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// 最適なサイズ調整
			var scale = width / SpecifiedWidth;
			// Every size is a multiple of width / 81, so the drawing scales with the view width;
			// height is not used.
			GaugeThick = scale;
			GaugeMarkWidth = 2.5 * scale;
			GaugeMarkInterval = 10 * scale;
			GaugeFrameWidth = 3.5 * scale;
			GaugeFrameOuterMargin = 2 * scale;
			GaugeFrameInnerMargin = 1.5 * scale;
			LogDotSize = 2.3 * scale;
			StartIconSize = 11.5 * scale;
			GoalIconSize = StartIconSize;
			MemoryIconWidth = 8.4 * scale;
			MemoryIconHeight = 10.7 * scale;
			// One kilometre maps to one scale unit, e.g. 1 px per km at a width of 81.
			Kilometer2Pixels = scale;

			// 座標を計算
			UpdateCoordinates();
		}

		/// <summary>
		/// 2点から距離を計算する
		/// </summary>
		/// <param name="p1">座標1</param>
		/// <param name="p2">座標2</param>
		/// <returns>2点の距離を返す</returns>
		public Point CalcDistance(LogData p1, LogData p2)
		{
			// 東が+方向
			var x = GoogleMapDistance(0, p1.Longitude, 0, p2.Longitude);
			// Latitude 0 on both ends measures the longitude difference as an equatorial arc; the
			// distance is unsigned, so the sign comes from the raw difference.
			var signX = p2.Longitude - p1.Longitude < 0 ? -1 : 1;

			// 北が-方向
			var y = GoogleMapDistance(p1.Latitude, 0, p2.Latitude, 0);
			// Northward movement gets a negative Y because screen Y grows downward.
			var signY = p2.Latitude - p1.Latitude < 0 ? 1 : -1;

			// 1kmあたりのサイズを掛けて距離を返す
			return new Point(x * Kilometer2Pixels * signX, y * Kilometer2Pixels * signY);
		}

		private static readonly double Deg2Rad = 0.017453292519943295;
		private static readonly double EarthRadiusKm = 6378.134344407706;

		// 緯度経度から距離を求める
		public static double GoogleMapDistance(double lat1, double lon1, double lat2, double lon2)
		{
			// Radianに変換
			var rLat1 = lat1 * Deg2Rad;
			var rLon1 = lon1 * Deg2Rad;
			var rLat2 = lat2 * Deg2Rad;
			var rLon2 = lon2 * Deg2Rad;

			// Half-angle differences for the haversine formula. Example: two points 1° apart in
			// longitude on the equator give about 6378.13 × 0.01745 ≈ 111.3 km.
			var dLat = (rLat1 - rLat2) / 2;
			var dLon = (rLon1 - rLon2) / 2;

			var returnValue =
				EarthRadiusKm * 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(dLat), 2) +
														Math.Cos(rLat1) * Math.Cos(rLat2) * Math.Pow(Math.Sin(dLon), 2)));

			return returnValue;
		}
		
		/// <summary>
		/// 1位置分のログ情報
		/// </summary>
		public class LogData
		{
			public double Latitude;	// 緯度
			public double Longitude;	// 経度
		}
	}
}
