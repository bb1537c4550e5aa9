using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IGroundOverlayDelegate"/> implementation.
    ///             
    ///             An {@link IOverlayDelegate IOverlayDelegate} delegate is an implementation of a particular overlay type, such as GroundOverlay.
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/IGroundOverlayDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IGroundOverlayDelegateInvoker")]
    public interface IGroundOverlayDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.IGroundOverlay, global::Com.Autonavi.Amap.Mapcore.Interfaces.IOverlay, Android.Runtime.IJavaObject, IDisposable, global::Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate
    {

        /// <summary>
        /// Res the load texture.
        /// </summary>
        [Register("reLoadTexture", "()V", "GetReLoadTextureHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IGroundOverlayDelegateInvoker, ObtaRel.Droid")]
        void ReLoadTexture();

		/// <summary>
		/// Sets the anchor.
		/// </summary>
		/// <param name="p0">P0.</param>
		/// <param name="p1">P1.</param>
        [Register("setAnchor", "(FF)V", "GetSetAnchor_FFHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IGroundOverlayDelegateInvoker, ObtaRel.Droid")]
        void SetAnchor(float p0, float p1);
    }
}
