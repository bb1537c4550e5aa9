/*
 * Binds a Java listener with three callbacks: a finished callback, a request-failed callback
 * carrying an int and a string, and a processing callback. The finished and processing callbacks
 * also receive a LatLng list.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.trace']/interface[@name='TraceListener']"
    [Register("com/amap/api/trace/TraceListener", "", "Com.Amap.Api.Trace.ITraceListenerInvoker")]
    public interface ITraceListener : IJavaObject, IDisposable
    {
        /// <summary>
        /// The descriptor (ILjava/util/List;II)V means int, list, int, int. The LatLng element type
        /// exists only on the C# side because JNI erases it.
        /// </summary>
        [Register("onFinished", "(ILjava/util/List;II)V", "GetOnFinished_ILjava_util_List_IIHandler:Com.Amap.Api.Trace.ITraceListenerInvoker, ObtaRel.Droid")]
        void OnFinished(int p0, System.Collections.Generic.IList<Com.Amap.Api.Maps.Model.LatLng> p1, int p2, int p3);

        [Register("onRequestFailed", "(ILjava/lang/String;)V", "GetOnRequestFailed_ILjava_lang_String_Handler:Com.Amap.Api.Trace.ITraceListenerInvoker, ObtaRel.Droid")]
        void OnRequestFailed(int p0, string p1);

        [Register("onTraceProcessing", "(IILjava/util/List;)V", "GetOnTraceProcessing_IILjava_util_List_Handler:Com.Amap.Api.Trace.ITraceListenerInvoker, ObtaRel.Droid")]
        void OnTraceProcessing(int p0, int p1, System.Collections.Generic.IList<Com.Amap.Api.Maps.Model.LatLng> p2);
    }
}
