using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore.Overlays
{
    /// <summary>
    /// Defines interface for a <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate"/> implementation.
    /// <para/>
    /// OverlayDelegate相关的一个公共接口
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/overlays/IOverlayDelegate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker")]
    public interface IOverlayDelegate : global::Com.Autonavi.Amap.Mapcore.Interfaces.IOverlay, Android.Runtime.IJavaObject, IDisposable
    {
		/// <summary>
		/// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegate"/> is draw finish.
		/// </summary>
		/// <value><c>true</c> if is draw finish; otherwise, <c>false</c>.</value>
        [Register("isDrawFinish", "()Z", "GetIsDrawFinishHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker, ObtaRel.Droid")]
        bool IsDrawFinish { [Register("isDrawFinish", "()Z", "GetIsDrawFinishHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Cals the map F point.
		/// </summary>
		/// <returns><c>true</c>, if map F point was caled, <c>false</c> otherwise.</returns>
        [Register("calMapFPoint", "()Z", "GetCalMapFPointHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker, ObtaRel.Droid")]
        bool CalMapFPoint();

		/// <summary>
		/// Checks the in bounds.
		/// </summary>
		/// <returns><c>true</c>, if in bounds was checked, <c>false</c> otherwise.</returns>
        [Register("checkInBounds", "()Z", "GetCheckInBoundsHandler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker, ObtaRel.Droid")]
        bool CheckInBounds();

		/// <summary>
		/// Draw the specified overlay on the IAMapDelegate passed when create it.
		/// </summary>
		/// <param name="p0">mapConfig指每一帧与绘制相关的不经常变化的参数集合</param>
        [Register("draw", "(Lcom/autonavi/base/amap/mapcore/MapConfig;)V", "GetDraw_Lcom_autonavi_base_amap_mapcore_MapConfig_Handler:Com.Autonavi.Base.Amap.Api.Mapcore.Overlays.IOverlayDelegateInvoker, ObtaRel.Droid")]
        void Draw(global::Com.Autonavi.Base.Amap.Mapcore.MapConfig p0);
    }
}
