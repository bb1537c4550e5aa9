/*
 * Binds a Java listener with one callback that receives a TraceLocation list, a LatLng list and a
 * string. This is the listener type that StartTrace in ILBSTraceBase accepts.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.trace']/interface[@name='TraceStatusListener']"
    [Register("com/amap/api/trace/TraceStatusListener", "", "Com.Amap.Api.Trace.ITraceStatusListenerInvoker")]
    public interface ITraceStatusListener : IJavaObject, IDisposable
    {
        /// <summary>
        /// Both list parameters share the erased descriptor Ljava/util/List;, so only their C#
        /// element types tell them apart.
        /// </summary>
        [Register("onTraceStatus", "(Ljava/util/List;Ljava/util/List;Ljava/lang/String;)V", "GetOnTraceStatus_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Handler:Com.Amap.Api.Trace.ITraceStatusListenerInvoker, ObtaRel.Droid")]
        void OnTraceStatus(System.Collections.Generic.IList<Com.Amap.Api.Trace.TraceLocation> p0, System.Collections.Generic.IList<Com.Amap.Api.Maps.Model.LatLng> p1, string p2);
    }
}
