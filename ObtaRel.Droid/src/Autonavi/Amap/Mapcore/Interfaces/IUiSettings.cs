using System;
using Android.Runtime;

namespace Com.Autonavi.Amap.Mapcore.Interfaces
{
    /// <summary>
    /// Customized interface for UI-widgets and gesture control.
    /// </summary>
    [Register("com/autonavi/amap/mapcore/interfaces/IUiSettings", "", "Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker")]
    public interface IUiSettings : IJavaObject, IDisposable
    {
        /// <summary>
        /// Gets the is compass enabled.
        /// </summary>
        /// <value><c>true</c> if is compass enabled; otherwise, <c>false</c>.</value>
        [Register("isCompassEnabled", "()Z", "GetIsCompassEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool CompassEnabled { [Register("isCompassEnabled", "()Z", "GetIsCompassEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setCompassEnabled", "(Z)V", "GetSetCompassEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is gesture scale
        ///  by map center.
        /// </summary>
        /// <value><c>true</c> if is gesture scale by map center; otherwise, <c>false</c>.</value>
        [Register("isGestureScaleByMapCenter", "()Z", "GetIsGestureScaleByMapCenterHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool GestureScaleByMapCenter { [Register("isGestureScaleByMapCenter", "()Z", "GetIsGestureScaleByMapCenterHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setGestureScaleByMapCenter", "(Z)V", "GetSetGestureScaleByMapCenter_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is indoor
        ///  switch enabled.
        /// </summary>
        /// <value><c>true</c> if is indoor switch enabled; otherwise, <c>false</c>.</value>
        [Register("isIndoorSwitchEnabled", "()Z", "GetIsIndoorSwitchEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool IndoorSwitchEnabled { [Register("isIndoorSwitchEnabled", "()Z", "GetIsIndoorSwitchEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setIndoorSwitchEnabled", "(Z)V", "GetSetIndoorSwitchEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is logo enable.
        /// </summary>
        /// <value><c>true</c> if is logo enable; otherwise, <c>false</c>.</value>
        [Register("isLogoEnable", "()Z", "GetIsLogoEnableHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool LogoEnable { [Register("isLogoEnable", "()Z", "GetIsLogoEnableHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setLogoEnable", "(Z)V", "GetSetLogoEnable_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets the logo position.
        /// </summary>
        /// <value>The logo position.</value>
        [Register("getLogoPosition", "()I", "GetGetLogoPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        int LogoPosition { [Register("getLogoPosition", "()I", "GetGetLogoPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setLogoPosition", "(I)V", "GetSetLogoPosition_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is my location
        ///  button enabled.
        /// </summary>
        /// <value><c>true</c> if is my location button enabled; otherwise, <c>false</c>.</value>
        [Register("isMyLocationButtonEnabled", "()Z", "GetIsMyLocationButtonEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool MyLocationButtonEnabled { [Register("isMyLocationButtonEnabled", "()Z", "GetIsMyLocationButtonEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setMyLocationButtonEnabled", "(Z)V", "GetSetMyLocationButtonEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is rotate gestures
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is rotate gestures enabled; otherwise, <c>false</c>.</value>
        [Register("isRotateGesturesEnabled", "()Z", "GetIsRotateGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool RotateGesturesEnabled { [Register("isRotateGesturesEnabled", "()Z", "GetIsRotateGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setRotateGesturesEnabled", "(Z)V", "GetSetRotateGesturesEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is scale controls
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is scale controls enabled; otherwise, <c>false</c>.</value>
        [Register("isScaleControlsEnabled", "()Z", "GetIsScaleControlsEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool ScaleControlsEnabled { [Register("isScaleControlsEnabled", "()Z", "GetIsScaleControlsEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setScaleControlsEnabled", "(Z)V", "GetSetScaleControlsEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is scroll gestures
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is scroll gestures enabled; otherwise, <c>false</c>.</value>
        [Register("isScrollGesturesEnabled", "()Z", "GetIsScrollGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool ScrollGesturesEnabled { [Register("isScrollGesturesEnabled", "()Z", "GetIsScrollGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setScrollGesturesEnabled", "(Z)V", "GetSetScrollGesturesEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is tilt gestures
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is tilt gestures enabled; otherwise, <c>false</c>.</value>
        [Register("isTiltGesturesEnabled", "()Z", "GetIsTiltGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool TiltGesturesEnabled { [Register("isTiltGesturesEnabled", "()Z", "GetIsTiltGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setTiltGesturesEnabled", "(Z)V", "GetSetTiltGesturesEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is zoom controls
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is zoom controls enabled; otherwise, <c>false</c>.</value>
        [Register("isZoomControlsEnabled", "()Z", "GetIsZoomControlsEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool ZoomControlsEnabled { [Register("isZoomControlsEnabled", "()Z", "GetIsZoomControlsEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setZoomControlsEnabled", "(Z)V", "GetSetZoomControlsEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is zoom gestures
        ///  enabled.
        /// </summary>
        /// <value><c>true</c> if is zoom gestures enabled; otherwise, <c>false</c>.</value>
        [Register("isZoomGesturesEnabled", "()Z", "GetIsZoomGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool ZoomGesturesEnabled { [Register("isZoomGesturesEnabled", "()Z", "GetIsZoomGesturesEnabledHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setZoomGesturesEnabled", "(Z)V", "GetSetZoomGesturesEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettings"/> is zoom in by screen center.
        /// </summary>
        /// <value><c>true</c> if is zoom in by screen center; otherwise, <c>false</c>.</value>
        [Register("isZoomInByScreenCenter", "()Z", "GetIsZoomInByScreenCenterHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        bool ZoomInByScreenCenter { [Register("isZoomInByScreenCenter", "()Z", "GetIsZoomInByScreenCenterHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setZoomInByScreenCenter", "(Z)V", "GetSetZoomInByScreenCenter_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets the zoom position.
        /// </summary>
        /// <value>The zoom position.</value>
        [Register("getZoomPosition", "()I", "GetGetZoomPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        int ZoomPosition { [Register("getZoomPosition", "()I", "GetGetZoomPositionHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]get; [Register("setZoomPosition", "(I)V", "GetSetZoomPosition_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]set; }

        /// <summary>
        /// Gets the logo margin rate.
        /// </summary>
        /// <returns>The logo margin rate.</returns>
        /// <param name="p0">P0.</param>
        [Register("getLogoMarginRate", "(I)F", "GetGetLogoMarginRate_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        float GetLogoMarginRate(int p0);

        /// <summary>
        /// Forces the refresh of custom logo
        /// </summary>
        [Register("requestRefreshLogo", "()V", "GetRequestRefreshLogoHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        void RequestRefreshLogo();

        /// <summary>
        /// Sets the all gestures enabled.
        /// </summary>
        /// <param name="p0">P0.</param>
        [Register("setAllGesturesEnabled", "(Z)V", "GetSetAllGesturesEnabled_ZHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        void SetAllGesturesEnabled(bool p0);

        /// <summary>
        /// Sets the logo bottom margin.
        /// </summary>
        /// <param name="p0">The margin value</param>
        [Register("setLogoBottomMargin", "(I)V", "GetSetLogoBottomMargin_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        void SetLogoBottomMargin(int p0);

        /// <summary>
        /// Sets the logo left margin.
        /// </summary>
        /// <param name="p0">The margin value</param>
        [Register("setLogoLeftMargin", "(I)V", "GetSetLogoLeftMargin_IHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        void SetLogoLeftMargin(int p0);

        /// <summary>
        /// Sets the logo margin rate.
        /// </summary>
        /// <param name="p0">P0.</param>
        /// <param name="p1">P1.</param>
        [Register("setLogoMarginRate", "(IF)V", "GetSetLogoMarginRate_IFHandler:Com.Autonavi.Amap.Mapcore.Interfaces.IUiSettingsInvoker, ObtaRel.Droid")]
        void SetLogoMarginRate(int p0, float p1);
    }
}
