using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegate"/> implementation.
    ///             
    ///             An {@link IOverlayDelegate IOverlayDelegate} delegate is an implementation of a particular overlay type, such as Polygon.
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/IPolygonDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker")]
    public interface IPolygonDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.IPolygon, global::Com.Autonavi.Amap.Mapcore.Interfaces.IOverlay, Android.Runtime.IJavaObject, IDisposable, global::Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate
    {

        /// <summary>
        /// Gets or sets the holes.
        /// </summary>
        /// <value>The holes.</value>
        [Register("getHoles", "()Ljava/util/List;", "GetGetHolesHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]
        global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.LatLng> Holes { [Register("getHoles", "()Ljava/util/List;", "GetGetHolesHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]get; [Register("setHoles", "(Ljava/util/List;)V", "GetSetHoles_Ljava_util_List_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]set; }
        
		/// <summary>
		/// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegate"/> is geodesic.
		/// </summary>
		/// <value><c>true</c> if is geodesic; otherwise, <c>false</c>.</value>
        [Register("isGeodesic", "()Z", "GetIsGeodesicHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]
        bool Geodesic { [Register("isGeodesic", "()Z", "GetIsGeodesicHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]get; [Register("setGeodesic", "(Z)V", "GetSetGeodesic_ZHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IPolygonDelegateInvoker, ObtaRel.Droid")]set; }
    }
}
