using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegate"/> implementation.
    ///             
    ///             An {@link IOverlayDelegate IOverlayDelegate} delegate is an implementation of a particular overlay type, such as Polyline.
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/IPolylineDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker")]
    public interface IPolylineDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.IPolyline, global::Com.Autonavi.Amap.Mapcore.Interfaces.IOverlay, Android.Runtime.IJavaObject, IDisposable, global::Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate
    {

		/// <summary>
		/// Contains the specified p0.
		/// </summary>
		/// <returns><c>true</c>, if contains was contained, <c>false</c> otherwise.</returns>
		/// <param name="p0">P0.</param>
        [Register("contains", "(Lcom/amap/api/maps/model/LatLng;)Z", "GetContains_Lcom_amap_api_maps_model_LatLng_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker, ObtaRel.Droid")]
        bool Contains(global::Com.Amap.Api.Maps.Model.LatLng p0);

		/// <summary>
		/// Res the load texture.
		/// </summary>
        [Register("reLoadTexture", "()V", "GetReLoadTextureHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker, ObtaRel.Droid")]
        void ReLoadTexture();

		/// <summary>
		/// Sets the color values.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setColorValues", "(Ljava/util/List;)V", "GetSetColorValues_Ljava_util_List_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker, ObtaRel.Droid")]
        void SetColorValues(global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0);

		/// <summary>
		/// Sets the custom texture list.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setCustomTextureList", "(Ljava/util/List;)V", "GetSetCustomTextureList_Ljava_util_List_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker, ObtaRel.Droid")]
        void SetCustomTextureList(global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> p0);

		/// <summary>
		/// Uses the gradient.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("useGradient", "(Z)V", "GetUseGradient_ZHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolylineDelegateInvoker, ObtaRel.Droid")]
        void UseGradient(bool p0);
    }
}
