/*
 * Binds a Java map-engine interface with a group-animation call and a method that takes an int and
 * returns an IGLMapState, the map-state interface also bound here.
 */
using System;
using Android.Runtime;

namespace Com.Autonavi.Amap.Api.Mapcore
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.autonavi.amap.api.mapcore']/interface[@name='IGLMapEngine']"
    [Register("com/autonavi/amap/api/mapcore/IGLMapEngine", "", "Com.Autonavi.Amap.Api.Mapcore.IGLMapEngineInvoker")]
    public interface IGLMapEngine : IJavaObject, IDisposable
    {
        /// <summary>
        /// The descriptor (IIFIIIILcom/amap/api/maps/AMap$CancelableCallback;)V gives int, int,
        /// float, four ints and a callback, matching p0 through p7 in order.
        /// </summary>
        [Register("addGroupAnimation", "(IIFIIIILcom/amap/api/maps/AMap$CancelableCallback;)V", "GetAddGroupAnimation_IIFIIIILcom_amap_api_maps_AMap_CancelableCallback_Handler:Com.Autonavi.Amap.Api.Mapcore.IGLMapEngineInvoker, ObtaRel.Droid")]
        void AddGroupAnimation(int p0, int p1, float p2, int p3, int p4, int p5, int p6, global::Com.Amap.Api.Maps.AMap.ICancelableCallback p7);

        [Register("getNewMapState", "(I)Lcom/autonavi/amap/api/mapcore/IGLMapState;", "GetGetNewMapState_IHandler:Com.Autonavi.Amap.Api.Mapcore.IGLMapEngineInvoker, ObtaRel.Droid")]
        global::Com.Autonavi.Amap.Api.Mapcore.IGLMapState GetNewMapState(int p0);
    }
}
