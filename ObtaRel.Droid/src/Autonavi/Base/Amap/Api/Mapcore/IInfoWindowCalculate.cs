using System;
using Android.Runtime;

namespace Com.Autonavi.Base.Amap.Api.Mapcore
{
    /// <summary>
    /// Computing object, there are many calculations attributes.
    /// </summary>
    [Register("com/autonavi/base/amap/api/mapcore/InfoWindowCalculate", "", "Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker")]
    public interface IInfoWindowCalculate : IJavaObject, IDisposable
    {

        /// <summary>
        /// Gets the anchor.
        /// </summary>
        /// <value>The anchor.</value>
        [Register("getAnchor", "()Lcom/autonavi/amap/mapcore/IPoint;", "GetGetAnchorHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        global::Com.Autonavi.Amap.Mapcore.IPoint Anchor { [Register("getAnchor", "()Lcom/autonavi/amap/mapcore/IPoint;", "GetGetAnchorHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the bitmap descriptor.
        /// </summary>
        /// <value>The bitmap descriptor.</value>
        [Register("getBitmapDescriptor", "()Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetBitmapDescriptorHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Maps.Model.BitmapDescriptor BitmapDescriptor { [Register("getBitmapDescriptor", "()Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetBitmapDescriptorHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        /// <value>The height.</value>
        [Register("getHeight", "()I", "GetGetHeightHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int Height { [Register("getHeight", "()I", "GetGetHeightHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the info window offset x.
        /// </summary>
        /// <value>The info window offset x.</value>
        [Register("getInfoWindowOffsetX", "()I", "GetGetInfoWindowOffsetXHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int InfoWindowOffsetX { [Register("getInfoWindowOffsetX", "()I", "GetGetInfoWindowOffsetXHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the info window offset y.
        /// </summary>
        /// <value>The info window offset y.</value>
        [Register("getInfoWindowOffsetY", "()I", "GetGetInfoWindowOffsetYHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int InfoWindowOffsetY { [Register("getInfoWindowOffsetY", "()I", "GetGetInfoWindowOffsetYHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculate"/> is contains.
        /// </summary>
        /// <value><c>true</c> if is contains; otherwise, <c>false</c>.</value>
        [Register("isContains", "()Z", "GetIsContainsHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        bool IsContains { [Register("isContains", "()Z", "GetIsContainsHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculate"/> is destory.
        /// </summary>
        /// <value><c>true</c> if is destory; otherwise, <c>false</c>.</value>
        [Register("isDestory", "()Z", "GetIsDestoryHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        bool IsDestory { [Register("isDestory", "()Z", "GetIsDestoryHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculate"/> is info window
        ///  enable.
        /// </summary>
        /// <value><c>true</c> if is info window enable; otherwise, <c>false</c>.</value>
        [Register("isInfoWindowEnable", "()Z", "GetIsInfoWindowEnableHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        bool IsInfoWindowEnable { [Register("isInfoWindowEnable", "()Z", "GetIsInfoWindowEnableHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculate"/> is view
        ///  mode.
        /// </summary>
        /// <value><c>true</c> if is view mode; otherwise, <c>false</c>.</value>
        [Register("isViewMode", "()Z", "GetIsViewModeHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        bool IsViewMode { [Register("isViewMode", "()Z", "GetIsViewModeHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Gets the map position.
		/// </summary>
		/// <value>The map position.</value>
        [Register("getMapPosition", "()Lcom/autonavi/base/amap/mapcore/FPoint;", "GetGetMapPositionHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        global::Com.Autonavi.Base.Amap.Mapcore.FPoint MapPosition { [Register("getMapPosition", "()Lcom/autonavi/base/amap/mapcore/FPoint;", "GetGetMapPositionHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Gets the real info window offset x.
		/// </summary>
		/// <value>The real info window offset x.</value>
        [Register("getRealInfoWindowOffsetX", "()I", "GetGetRealInfoWindowOffsetXHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int RealInfoWindowOffsetX { [Register("getRealInfoWindowOffsetX", "()I", "GetGetRealInfoWindowOffsetXHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Gets the real info window offset y.
		/// </summary>
		/// <value>The real info window offset y.</value>
        [Register("getRealInfoWindowOffsetY", "()I", "GetGetRealInfoWindowOffsetYHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int RealInfoWindowOffsetY { [Register("getRealInfoWindowOffsetY", "()I", "GetGetRealInfoWindowOffsetYHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Gets the real position.
		/// </summary>
		/// <value>The real position.</value>
        [Register("getRealPosition", "()Lcom/amap/api/maps/model/LatLng;", "GetGetRealPositionHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Maps.Model.LatLng RealPosition { [Register("getRealPosition", "()Lcom/amap/api/maps/model/LatLng;", "GetGetRealPositionHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the rect.
        /// </summary>
        /// <value>The rect.</value>
        [Register("getRect", "()Landroid/graphics/Rect;", "GetGetRectHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        global::Android.Graphics.Rect Rect { [Register("getRect", "()Landroid/graphics/Rect;", "GetGetRectHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <value>The width.</value>
        [Register("getWidth", "()I", "GetGetWidthHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        int Width { [Register("getWidth", "()I", "GetGetWidthHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]get; }

		/// <summary>
		/// Checks the in bounds.
		/// </summary>
		/// <returns><c>true</c>, if in bounds was checked, <c>false</c> otherwise.</returns>
        [Register("checkInBounds", "()Z", "GetCheckInBoundsHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        bool CheckInBounds();

		/// <summary>
		/// Sets the info window offset.
		/// </summary>
		/// <param name="p0">P0.</param>
		/// <param name="p1">P1.</param>
        [Register("setInfoWindowOffset", "(II)V", "GetSetInfoWindowOffset_IIHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        void SetInfoWindowOffset(int p0, int p1);

		/// <summary>
		/// Sets the info window shown.
		/// </summary>
		/// <param name="p0">P0.</param>
        [Register("setInfoWindowShown", "(Z)V", "GetSetInfoWindowShown_ZHandler:Com.Autonavi.Base.Amap.Api.Mapcore.IInfoWindowCalculateInvoker, ObtaRel.Droid")]
        void SetInfoWindowShown(bool p0);
    }
}
