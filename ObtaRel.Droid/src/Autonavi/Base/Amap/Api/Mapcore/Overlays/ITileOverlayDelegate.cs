using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegate"/> implementation.
    /// <para/>
    /// TileOverlayDelegate相关的一个公共接口
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/ITileOverlayDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker")]
    public interface ITileOverlayDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.ITileOverlay, Android.Runtime.IJavaObject, IDisposable
    {

		/// <summary>
		/// Draws the tiles.
		/// </summary>
        [Register("drawTiles", "()V", "GetDrawTilesHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void DrawTiles();

		/// <summary>
		/// On the fling.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("onFling", "(Z)V", "GetOnFling_ZHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void OnFling(bool p0);

		/// <summary>
		/// On the pause.
		/// </summary>
        [Register("onPause", "()V", "GetOnPauseHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void OnPause();

		/// <summary>
		/// On the resume.
		/// </summary>
        [Register("onResume", "()V", "GetOnResumeHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void OnResume();

		/// <summary>
		/// Res the load texture.
		/// </summary>
        [Register("reLoadTexture", "()V", "GetReLoadTextureHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void ReLoadTexture();

		/// <summary>
		/// Refresh the specified p0.
		/// </summary>
		/// <param name="p0">是否强制刷新，不使用地图当前比例</param>
        [Register("refresh", "(Z)V", "GetRefresh_ZHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.ITileOverlayDelegateInvoker, ObtaRel.Droid")]
        void Refresh(bool p0);
    }
}
