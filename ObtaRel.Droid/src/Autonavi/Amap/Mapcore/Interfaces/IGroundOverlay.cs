/*
 * Exposes bearing, position and transparency as read-write properties. Bounds, height and width
 * have only registered getters, so size and extent are given through the SetDimensions overloads
 * and SetPositionFromBounds. The image is supplied as a BitmapDescriptor through SetImage. Each
 * accessor and method maps to its Java counterpart by name and JNI signature.
 */
using Android.Runtime;

using Com.Amap.Api.Maps.Model;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	/// <summary>
	/// Ground overlays extend IOverlay. Every member here binds through IGroundOverlayInvoker in
	/// the ObtaRel.Droid assembly.
	/// </summary>
	[Register("com/autonavi/amap/mapcore/interfaces/IGroundOverlay", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker")]
	public interface IGroundOverlay : IOverlay
	{
		float Bearing
		{
			[Register("getBearing", "()F", "GetGetBearingHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
			[Register("setBearing", "(F)V", "GetSetBearing_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Only getBounds is registered, with no setter. The only member here that accepts a
		/// LatLngBounds is SetPositionFromBounds.
		/// </summary>
		LatLngBounds Bounds
		{
			[Register("getBounds", "()Lcom/amap/api/maps/model/LatLngBounds;", "GetGetBoundsHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
		}

		/// <summary>
		/// Height and Width are both get-only Java floats (()F), and neither has a registered
		/// setter.
		/// </summary>
		float Height
		{
			[Register("getHeight", "()F", "GetGetHeightHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
		}

		/// <summary>
		/// Position has its own setter taking a LatLng, separate from SetPositionFromBounds, which
		/// takes a LatLngBounds.
		/// </summary>
		LatLng Position
		{
			[Register("getPosition", "()Lcom/amap/api/maps/model/LatLng;", "GetGetPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
			[Register("setPosition", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetPosition_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			set;
		}

		float Transparency
		{
			[Register("getTransparency", "()F", "GetGetTransparencyHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
			[Register("setTransparency", "(F)V", "GetSetTransparency_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			set;
		}

		float Width
		{
			[Register("getWidth", "()F", "GetGetWidthHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
			get;
		}

		/// <summary>
		/// Both overloads map to the same Java name, setDimensions, and differ only by JNI
		/// signature: (F)V takes one float and (FF)V takes two. Their handler names carry the _F
		/// and _FF suffixes to keep them distinct.
		/// </summary>
		[Register("setDimensions", "(F)V", "GetSetDimensions_FHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
		void SetDimensions(float p0);

		[Register("setDimensions", "(FF)V", "GetSetDimensions_FFHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
		void SetDimensions(float p0, float p1);

		[Register("setImage", "(Lcom/amap/api/maps/model/BitmapDescriptor;)V", "GetSetImage_Lcom_amap_api_maps_model_BitmapDescriptor_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
		void SetImage(BitmapDescriptor p0);

		[Register("setPositionFromBounds", "(Lcom/amap/api/maps/model/LatLngBounds;)V", "GetSetPositionFromBounds_Lcom_amap_api_maps_model_LatLngBounds_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlayInvoker, ObtaRel.Droid")]
		void SetPositionFromBounds(LatLngBounds p0);
	}
}
