using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IArcDelegate"/> implementation.
    ///             
    ///             An {@link IOverlayDelegate IOverlayDelegate} delegate is an implementation of a particular overlay type, such as Arc.
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/IArcDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IArcDelegateInvoker")]
    public interface IArcDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.IArc, global::Com.Autonavi.Amap.Mapcore.Interfaces.IOverlay, Android.Runtime.IJavaObject, IDisposable, global::Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate
    {
		/// <summary>
		/// Sets the end.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setEnd", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetEnd_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IArcDelegateInvoker, ObtaRel.Droid")]
        void SetEnd(global::Com.Amap.Api.Maps.Model.LatLng p0);

		/// <summary>
		/// Sets the passed.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setPassed", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetPassed_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IArcDelegateInvoker, ObtaRel.Droid")]
        void SetPassed(global::Com.Amap.Api.Maps.Model.LatLng p0);

		/// <summary>
		/// Sets the start.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setStart", "(Lcom/amap/api/maps/model/LatLng;)V", "GetSetStart_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IArcDelegateInvoker, ObtaRel.Droid")]
        void SetStart(global::Com.Amap.Api.Maps.Model.LatLng p0);
    }
}
