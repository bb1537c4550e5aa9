// Stands in for the Amap (Gaode) map SDK: the classes and interfaces that the ObtaRel.Droid bindings name,
// as peers only.
using System;
using Android.Runtime;

namespace Com.Amap.Api.Maps
{
	/// <summary>
	/// AMap here is only a peer around a Java handle, with the handle constructor alone, unlike the
	/// SDK's AMap, which offers camera, marker and overlay calls on the shown map.
	/// </summary>
	[Register ("com/amap/api/maps/AMap", DoNotGenerateAcw = true)]
	public class AMap : Java.Lang.Object
	{
		public AMap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// CancelableCallback declares no members in this stub, unlike the SDK interface, which is
		/// called back through onFinish and onCancel when a camera animation ends or is cut off.
		/// </summary>
		[Register ("com/amap/api/maps/AMap$CancelableCallback", "", "")]
		public interface ICancelableCallback : IJavaObject
		{
		}
	}
}

namespace Com.Amap.Api.Maps.Model
{
	[Register ("com/amap/api/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
	public class BitmapDescriptor : Java.Lang.Object
	{
		public BitmapDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/BuildingOverlayOptions", DoNotGenerateAcw = true)]
	public class BuildingOverlayOptions : Java.Lang.Object
	{
		public BuildingOverlayOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// LatLng in this stub cannot be built from a latitude and a longitude and exposes neither,
	/// unlike the SDK's LatLng, which is constructed from both and holds them as its values.
	/// </summary>
	[Register ("com/amap/api/maps/model/LatLng", DoNotGenerateAcw = true)]
	public class LatLng : Java.Lang.Object
	{
		public LatLng (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/LatLngBounds", DoNotGenerateAcw = true)]
	public class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/HeatMapItem", DoNotGenerateAcw = true)]
	public class HeatMapItem : Java.Lang.Object
	{
		public HeatMapItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/HeatMapLayerOptions", DoNotGenerateAcw = true)]
	public class HeatMapLayerOptions : Java.Lang.Object
	{
		public HeatMapLayerOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/BaseHoleOptions", DoNotGenerateAcw = true)]
	public class BaseHoleOptions : Java.Lang.Object
	{
		public BaseHoleOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/CrossOverlay", DoNotGenerateAcw = true)]
	public class CrossOverlay : Java.Lang.Object
	{
		public CrossOverlay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/amap/api/maps/model/CrossOverlay$GenerateCrossImageListener", "", "")]
		public interface IGenerateCrossImageListener : IJavaObject
		{
		}
	}
}

namespace Com.Amap.Api.Maps.Model.Animation
{
	[Register ("com/amap/api/maps/model/animation/Animation", DoNotGenerateAcw = true)]
	public class Animation : Java.Lang.Object
	{
		public Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/amap/api/maps/model/animation/Animation$AnimationListener", "", "")]
		public interface IAnimationListener : IJavaObject
		{
		}
	}
}

namespace Com.Amap.Api.Maps.Model.Particle
{
	[Register ("com/amap/api/maps/model/particle/ColorGenerate", DoNotGenerateAcw = true)]
	public class ColorGenerate : Java.Lang.Object
	{
		public ColorGenerate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/particle/ParticleEmissionModule", DoNotGenerateAcw = true)]
	public class ParticleEmissionModule : Java.Lang.Object
	{
		public ParticleEmissionModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/particle/ParticleOverLifeModule", DoNotGenerateAcw = true)]
	public class ParticleOverLifeModule : Java.Lang.Object
	{
		public ParticleOverLifeModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/particle/ParticleShapeModule", DoNotGenerateAcw = true)]
	public class ParticleShapeModule : Java.Lang.Object
	{
		public ParticleShapeModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/maps/model/particle/VelocityGenerate", DoNotGenerateAcw = true)]
	public class VelocityGenerate : Java.Lang.Object
	{
		public VelocityGenerate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Amap.Api.Services.Core
{
	[Register ("com/amap/api/services/core/LatLonSharePoint", DoNotGenerateAcw = true)]
	public class LatLonSharePoint : Java.Lang.Object
	{
		public LatLonSharePoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/core/PoiItem", DoNotGenerateAcw = true)]
	public class PoiItem : Java.Lang.Object
	{
		public PoiItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Amap.Api.Services.Nearby
{
	[Register ("com/amap/api/services/nearby/UploadInfo", DoNotGenerateAcw = true)]
	public class UploadInfo : Java.Lang.Object
	{
		public UploadInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Amap.Api.Services.Route
{
	[Register ("com/amap/api/services/route/BusRouteResult", DoNotGenerateAcw = true)]
	public class BusRouteResult : Java.Lang.Object
	{
		public BusRouteResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/route/DriveRoutePlanResult", DoNotGenerateAcw = true)]
	public class DriveRoutePlanResult : Java.Lang.Object
	{
		public DriveRoutePlanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/route/DriveRouteResult", DoNotGenerateAcw = true)]
	public class DriveRouteResult : Java.Lang.Object
	{
		public DriveRouteResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/route/RideRouteResult", DoNotGenerateAcw = true)]
	public class RideRouteResult : Java.Lang.Object
	{
		public RideRouteResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/route/TruckRouteRestult", DoNotGenerateAcw = true)]
	public class TruckRouteRestult : Java.Lang.Object
	{
		public TruckRouteRestult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/amap/api/services/route/WalkRouteResult", DoNotGenerateAcw = true)]
	public class WalkRouteResult : Java.Lang.Object
	{
		public WalkRouteResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// RouteSearch here has only the handle constructor, unlike the SDK's RouteSearch, which is
	/// created from a context, takes a search listener and calculates routes for the queries nested
	/// below it.
	/// </summary>
	[Register ("com/amap/api/services/route/RouteSearch", DoNotGenerateAcw = true)]
	public class RouteSearch : Java.Lang.Object
	{
		public RouteSearch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/amap/api/services/route/RouteSearch$BusRouteQuery", DoNotGenerateAcw = true)]
		public class BusRouteQuery : Java.Lang.Object
		{
			public BusRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$DrivePlanQuery", DoNotGenerateAcw = true)]
		public class DrivePlanQuery : Java.Lang.Object
		{
			public DrivePlanQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$DriveRouteQuery", DoNotGenerateAcw = true)]
		public class DriveRouteQuery : Java.Lang.Object
		{
			public DriveRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$RideRouteQuery", DoNotGenerateAcw = true)]
		public class RideRouteQuery : Java.Lang.Object
		{
			public RideRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$TruckRouteQuery", DoNotGenerateAcw = true)]
		public class TruckRouteQuery : Java.Lang.Object
		{
			public TruckRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$WalkRouteQuery", DoNotGenerateAcw = true)]
		public class WalkRouteQuery : Java.Lang.Object
		{
			public WalkRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/route/RouteSearch$OnRoutePlanSearchListener", "", "")]
		public interface IOnRoutePlanSearchListener : IJavaObject
		{
		}

		/// <summary>
		/// OnRouteSearchListener declares no callbacks in this stub, unlike the SDK, where it has
		/// one callback each for bus, drive, walk and ride route results.
		/// </summary>
		[Register ("com/amap/api/services/route/RouteSearch$OnRouteSearchListener", "", "")]
		public interface IOnRouteSearchListener : IJavaObject
		{
		}

		[Register ("com/amap/api/services/route/RouteSearch$OnTruckRouteSearchListener", "", "")]
		public interface IOnTruckRouteSearchListener : IJavaObject
		{
		}
	}
}

namespace Com.Amap.Api.Services.Share
{
	[Register ("com/amap/api/services/share/ShareSearch", DoNotGenerateAcw = true)]
	public class ShareSearch : Java.Lang.Object
	{
		public ShareSearch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("com/amap/api/services/share/ShareSearch$ShareBusRouteQuery", DoNotGenerateAcw = true)]
		public class ShareBusRouteQuery : Java.Lang.Object
		{
			public ShareBusRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/share/ShareSearch$ShareDrivingRouteQuery", DoNotGenerateAcw = true)]
		public class ShareDrivingRouteQuery : Java.Lang.Object
		{
			public ShareDrivingRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/share/ShareSearch$ShareNaviQuery", DoNotGenerateAcw = true)]
		public class ShareNaviQuery : Java.Lang.Object
		{
			public ShareNaviQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/share/ShareSearch$ShareWalkRouteQuery", DoNotGenerateAcw = true)]
		public class ShareWalkRouteQuery : Java.Lang.Object
		{
			public ShareWalkRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[Register ("com/amap/api/services/share/ShareSearch$OnShareSearchListener", "", "")]
		public interface IOnShareSearchListener : IJavaObject
		{
		}
	}
}

namespace Com.Amap.Api.Services.Weather
{
	[Register ("com/amap/api/services/weather/WeatherSearch", DoNotGenerateAcw = true)]
	public class WeatherSearch : Java.Lang.Object
	{
		public WeatherSearch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// OnWeatherSearchListener has no members here, unlike the SDK interface, which is called
		/// back with live weather results and with forecast results.
		/// </summary>
		[Register ("com/amap/api/services/weather/WeatherSearch$OnWeatherSearchListener", "", "")]
		public interface IOnWeatherSearchListener : IJavaObject
		{
		}
	}

	[Register ("com/amap/api/services/weather/WeatherSearchQuery", DoNotGenerateAcw = true)]
	public class WeatherSearchQuery : Java.Lang.Object
	{
		public WeatherSearchQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Amap.Api.Trace
{
	[Register ("com/amap/api/trace/TraceLocation", DoNotGenerateAcw = true)]
	public class TraceLocation : Java.Lang.Object
	{
		public TraceLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.AE.Gmap.Gloverlay
{
	[Register ("com/autonavi/ae/gmap/gloverlay/AVectorCrossAttr", DoNotGenerateAcw = true)]
	public class AVectorCrossAttr : Java.Lang.Object
	{
		public AVectorCrossAttr (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.Amap.Mapcore
{
	[Register ("com/autonavi/amap/mapcore/IPoint", DoNotGenerateAcw = true)]
	public class IPoint : Java.Lang.Object
	{
		public IPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/autonavi/amap/mapcore/Inner_3dMap_location", DoNotGenerateAcw = true)]
	public class Inner_3dMap_location : Java.Lang.Object
	{
		public Inner_3dMap_location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/autonavi/amap/mapcore/Inner_3dMap_locationOption", DoNotGenerateAcw = true)]
	public class Inner_3dMap_locationOption : Java.Lang.Object
	{
		public Inner_3dMap_locationOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.Amap.Mapcore.Animation
{
	[Register ("com/autonavi/amap/mapcore/animation/GLAnimation", DoNotGenerateAcw = true)]
	public class GLAnimation : Java.Lang.Object
	{
		public GLAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register ("com/autonavi/amap/mapcore/interfaces/IOverlay", "", "")]
	public interface IOverlay : IJavaObject
	{
	}

	[Register ("com/autonavi/amap/mapcore/interfaces/IPolygon", "", "")]
	public interface IPolygon : IJavaObject
	{
	}

	[Register ("com/autonavi/amap/mapcore/interfaces/IPolyline", "", "")]
	public interface IPolyline : IJavaObject
	{
	}

	[Register ("com/autonavi/amap/mapcore/interfaces/ITileOverlay", "", "")]
	public interface ITileOverlay : IJavaObject
	{
	}
}

namespace Com.Autonavi.Base.AE.Gmap
{
	[Register ("com/autonavi/base/ae/gmap/GLMapState", DoNotGenerateAcw = true)]
	public class GLMapState : Java.Lang.Object
	{
		public GLMapState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.Base.Amap.Mapcore
{
	[Register ("com/autonavi/base/amap/mapcore/FPoint", DoNotGenerateAcw = true)]
	public class FPoint : Java.Lang.Object
	{
		public FPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("com/autonavi/base/amap/mapcore/MapConfig", DoNotGenerateAcw = true)]
	public class MapConfig : Java.Lang.Object
	{
		public MapConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Com.Autonavi.Base.Amap.Mapcore.Message
{
	[Register ("com/autonavi/base/amap/mapcore/message/AbstractGestureMapMessage", DoNotGenerateAcw = true)]
	public abstract class AbstractGestureMapMessage : Java.Lang.Object
	{
		protected AbstractGestureMapMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract int Type { get; }

		public abstract void RunCameraUpdate (Com.Autonavi.Base.AE.Gmap.GLMapState p0);
	}
}
