/*
 * Binds a Java map-state interface. Camera degree, map angle and zoomer are float properties with
 * paired get and set registrations. The geo center is read as an Android Point and written as two
 * ints, and recalculate, recycle and a screen-to-P20-point call complete the interface.
 */
using System;
using Android.Runtime;

namespace Com.Autonavi.Amap.Api.Mapcore
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.amap.api.mapcore']/interface[@name='IGLMapState']"
    [Register("com/autonavi/amap/api/mapcore/IGLMapState", "", "Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker")]
    public interface IGLMapState : IJavaObject, IDisposable
    {
        float CameraDegree {
            [Register("getCameraDegree", "()F", "GetGetCameraDegreeHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] get;
            [Register("setCameraDegree", "(F)V", "GetSetCameraDegree_FHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] set;
        }

        float MapAngle {
            [Register("getMapAngle", "()F", "GetGetMapAngleHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] get;
            [Register("setMapAngle", "(F)V", "GetSetMapAngle_FHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] set;
        }

        /// <summary>
        /// This property has only a getter. Writing the center goes through SetMapGeoCenter, whose
        /// (II)V descriptor takes two ints rather than a Point.
        /// </summary>
        global::Android.Graphics.Point MapGeoCenter {
            [Register("getMapGeoCenter", "()Landroid/graphics/Point;", "GetGetMapGeoCenterHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] get;
        }

        float MapZoomer {
            [Register("getMapZoomer", "()F", "GetGetMapZoomerHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] get;
            [Register("setMapZoomer", "(F)V", "GetSetMapZoomer_FHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")] set;
        }

        /// <summary>
        /// This shares the Java name getMapGeoCenter with the property getter but is a separate
        /// overload that takes an IPoint and returns void. Only its descriptor and handler name
        /// tell it apart.
        /// </summary>
        [Register("getMapGeoCenter", "(Lcom/autonavi/amap/mapcore/IPoint;)V", "GetGetMapGeoCenter_Lcom_autonavi_amap_mapcore_IPoint_Handler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")]
        void GetMapGeoCenter(global::Com.Autonavi.Amap.Mapcore.IPoint p0);

        [Register("recalculate", "()V", "GetRecalculateHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")]
        void Recalculate();

        [Register("recycle", "()V", "GetRecycleHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")]
        void Recycle();

        /// <summary>
        /// The descriptor (IILandroid/graphics/Point;)V means two ints and an Android Point, with
        /// no return value.
        /// </summary>
        [Register("screenToP20Point", "(IILandroid/graphics/Point;)V", "GetScreenToP20Point_IILandroid_graphics_Point_Handler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")]
        void ScreenToP20Point(int p0, int p1, global::Android.Graphics.Point p2);

        [Register("setMapGeoCenter", "(II)V", "GetSetMapGeoCenter_IIHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapStateInvoker, ObtaRel.Droid")]
        void SetMapGeoCenter(int p0, int p1);
    }
}
