/*
 * Exposes map configuration values from Java to C# as get-only properties: anchor, map size, zoom
 * scale, zoom limits and SZ. No setters are registered, so nothing in this interface writes these
 * values. Each getter maps through its Register attribute to a Java method and a handler in
 * IMapConfigInvoker.
 */
using Android.Runtime;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register("com/autonavi/amap/mapcore/interfaces/IMapConfig", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker")]
	public interface IMapConfig : IJavaObject
	{
		/// <summary>
		/// AnchorX, AnchorY, MapHeight and MapWidth are Java ints (()I), while MapZoomScale, the
		/// zoom levels and SZ are floats (()F).
		/// </summary>
		int AnchorX
		{
			[Register("getAnchorX", "()I", "GetGetAnchorXHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		int AnchorY
		{
			[Register("getAnchorY", "()I", "GetGetAnchorYHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		int MapHeight
		{
			[Register("getMapHeight", "()I", "GetGetMapHeightHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		int MapWidth
		{
			[Register("getMapWidth", "()I", "GetGetMapWidthHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		float MapZoomScale
		{
			[Register("getMapZoomScale", "()F", "GetGetMapZoomScaleHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		float MaxZoomLevel
		{
			[Register("getMaxZoomLevel", "()F", "GetGetMaxZoomLevelHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		float MinZoomLevel
		{
			[Register("getMinZoomLevel", "()F", "GetGetMinZoomLevelHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
		float SZ
		{
			[Register("getSZ", "()F", "GetGetSZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IMapConfigInvoker, ObtaRel.Droid")]
			get;
		}
	}
}
