using System;
using Android.Runtime;

namespace Com.Autonavi.Base.AE.Gmap.Listener
{
    /// <summary>
    /// AMapWidget Listener, pop up every View and Control's operate function.
    /// </summary>
    [Register("com/autonavi/base/ae/gmap/listener/AMapWidgetListener", "", "Com.Autonavi.Base.AE.Gmap.Listener.IAMapWidgetListenerInvoker")]
    public interface IAMapWidgetListener : IJavaObject, IDisposable
    {

        /// <summary>
        /// Invalidates the compass view.
        /// </summary>
        [Register("invalidateCompassView", "()V", "GetInvalidateCompassViewHandler:Com.Autonavi.Base.AE.Gmap.Listener.IAMapWidgetListenerInvoker, ObtaRel.Droid")]
        void InvalidateCompassView();

        /// <summary>
        /// Invalidates the scale view.
        /// </summary>
        [Register("invalidateScaleView", "()V", "GetInvalidateScaleViewHandler:Com.Autonavi.Base.AE.Gmap.Listener.IAMapWidgetListenerInvoker, ObtaRel.Droid")]
        void InvalidateScaleView();

        /// <summary>
        /// Invalidates the zoom controller.
        /// </summary>
        /// <param name="p0">P0.</param>
        [Register("invalidateZoomController", "(F)V", "GetInvalidateZoomController_FHandler:Com.Autonavi.Base.AE.Gmap.Listener.IAMapWidgetListenerInvoker, ObtaRel.Droid")]
        void InvalidateZoomController(float p0);

        /// <summary>
        /// Sets the front view visibility.
        /// </summary>
        /// <param name="p0">P0.</param>
        [Register("setFrontViewVisibility", "(Z)V", "GetSetFrontViewVisibility_ZHandler:Com.Autonavi.Base.AE.Gmap.Listener.IAMapWidgetListenerInvoker, ObtaRel.Droid")]
        void SetFrontViewVisibility(bool p0);
    }
}
