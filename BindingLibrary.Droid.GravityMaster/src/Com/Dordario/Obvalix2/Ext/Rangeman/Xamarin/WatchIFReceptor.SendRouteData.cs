/*
 * Carries both directions of the sendRouteData call for an invoker. A static native callback lets
 * Java reach a managed implementation, and an instance method lets managed code call the Java
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	public partial class WatchIFReceptor {

		internal partial class IEXTRangemanRouteDataObserverInvoker {

#pragma warning disable 0169
			static void n_SendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Both handles belong to the JNI caller, so DoNotTransfer keeps the wrappers from
				// taking or releasing them.
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.RouteData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.RouteData> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SendRouteData (p0);
			}
#pragma warning restore 0169

			public unsafe void SendRouteData (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.RouteData p0)
			{
				// The method ID is looked up once and cached in the static field; class_ref must
				// be valid before the first call.
				if (id_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_ == IntPtr.Zero)
					id_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_ = JNIEnv.GetMethodID (class_ref, "sendRouteData", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RouteData;)V");
				JValue* __args = stackalloc JValue [1];
				// A null argument is passed as a zero handle, which Java sees as null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (Handle, id_sendRouteData_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RouteData_, __args);
			}
		}
	}
}
