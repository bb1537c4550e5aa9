/*
 * Binds a Java trace interface with members to start tracing with a status listener and to stop
 * it. Other members set two intervals, run a processed-trace query that reports to a trace
 * listener, and destroy the object.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.trace']/interface[@name='LBSTraceBase']"
    [Register("com/amap/api/trace/LBSTraceBase", "", "Com.Amap.Api.Trace.ILBSTraceBaseInvoker")]
    public interface ILBSTraceBase : IJavaObject, IDisposable
    {
        [Register("destroy", "()V", "GetDestroyHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void Destroy();

        /// <summary>
        /// The descriptor (ILjava/util/List;ILcom/amap/api/trace/TraceListener;)V reads as int,
        /// List, int, listener. JNI erases the list's element type, so TraceLocation appears only
        /// in the C# IList.
        /// </summary>
        [Register("queryProcessedTrace", "(ILjava/util/List;ILcom/amap/api/trace/TraceListener;)V", "GetQueryProcessedTrace_ILjava_util_List_ILcom_amap_api_trace_TraceListener_Handler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void QueryProcessedTrace(int p0, System.Collections.Generic.IList<Com.Amap.Api.Trace.TraceLocation> p1, int p2, Com.Amap.Api.Trace.ITraceListener p3);

        /// <summary>
        /// J in the descriptor is a Java long, matching the C# long. SetTraceStatusInterval takes
        /// an int (I), so the two interval setters use different widths.
        /// </summary>
        [Register("setLocationInterval", "(J)V", "GetSetLocationInterval_JHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void SetLocationInterval(long p0);

        [Register("setTraceStatusInterval", "(I)V", "GetSetTraceStatusInterval_IHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void SetTraceStatusInterval(int p0);

        [Register("startTrace", "(Lcom/amap/api/trace/TraceStatusListener;)V", "GetStartTrace_Lcom_amap_api_trace_TraceStatusListener_Handler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void StartTrace(Com.Amap.Api.Trace.ITraceStatusListener p0);

        [Register("stopTrace", "()V", "GetStopTraceHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, ObtaRel.Droid")]
        void StopTrace();
    }
}
