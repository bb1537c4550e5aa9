/*
 * Binds a Java heat-map layer to C# on top of IOverlay. It exposes the layer's HeatMapLayerOptions
 * as a read-write property and a lookup from a LatLng to a HeatMapItem. Each member is routed to
 * IHeatMapLayerInvoker by its Register attribute.
 */
using Android.Runtime;

using Com.Amap.Api.Maps.Model;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
	[Register("com/autonavi/amap/mapcore/interfaces/IHeatMapLayer", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IHeatMapLayerInvoker")]
	public interface IHeatMapLayer : IOverlay
	{
		HeatMapLayerOptions Options
		{
			[Register("getOptions", "()Lcom/amap/api/maps/model/HeatMapLayerOptions;", "GetGetOptionsHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IHeatMapLayerInvoker, ObtaRel.Droid")]
			get;
			[Register("setOptions", "(Lcom/amap/api/maps/model/HeatMapLayerOptions;)V", "GetSetOptions_Lcom_amap_api_maps_model_HeatMapLayerOptions_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IHeatMapLayerInvoker, ObtaRel.Droid")]
			set;
		}

		/// <summary>
		/// Takes one LatLng and returns a HeatMapItem object, as given by the JNI signature.
		/// </summary>
		[Register("getHeatMapItem", "(Lcom/amap/api/maps/model/LatLng;)Lcom/amap/api/maps/model/HeatMapItem;", "GetGetHeatMapItem_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Amap.Mapcore.Interfaces.IHeatMapLayerInvoker, ObtaRel.Droid")]
		HeatMapItem GetHeatMapItem(LatLng p0);
	}
}
