/*
 * Wraps a Java detail-source class so managed code can call it. Two static calls send an integer
 * plus either a string or a list of Long values to Java, and each returns Java's boolean answer.
 * An instance LoadData call is passed on to Java. Each static call looks up its JNI method ID on
 * first use, stores it in a static field and reuses it afterwards. When Java calls loadData on an
 * object whose managed type overrides LoadData, the call comes back through the registered
 * handler, which finds the managed peer and invokes the override.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/detail/RMWMyActivityDetailSource", DoNotGenerateAcw=true)]
	public class RMWMyActivityDetailSource : global::Java.Lang.Object {

		/// <summary>
		/// Holds the native callback delegate once it is created. The static field keeps it
		/// reachable, so the callback registered with Java is not collected while Java may still
		/// call it.
		/// </summary>
		static Delegate cb_loadData_I;
#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Entry point for Java calling loadData. DoNotTransfer resolves the managed peer without
		/// taking over the caller's reference, then the virtual LoadData is called on that peer.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail.RMWMyActivityDetailSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail.RMWMyActivityDetailSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_save_ILjava_lang_String_;
		[global::Android.Runtime.Register ("save", "(ILjava/lang/String;)Z", "")]
		public static unsafe bool Save (int p0, string p1)
		{
			if (id_save_ILjava_lang_String_ == IntPtr.Zero)
				id_save_ILjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "save", "(ILjava/lang/String;)Z");
			// The Java string is a local reference. It is released in finally, so repeated calls
			// do not fill the local reference table, even when the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments must follow the signature (ILjava/lang/String;)Z: p0 as an int first,
				// then the string reference.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_save_ILjava_lang_String_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_saveSelectedPhotos_ILjava_util_List_;
		[global::Android.Runtime.Register ("saveSelectedPhotos", "(ILjava/util/List;)Z", "")]
		public static unsafe bool SaveSelectedPhotos (int p0, global::System.Collections.Generic.IList<global::Java.Lang.Long> p1)
		{
			if (id_saveSelectedPhotos_ILjava_util_List_ == IntPtr.Zero)
				id_saveSelectedPhotos_ILjava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "saveSelectedPhotos", "(ILjava/util/List;)Z");
			// The list is passed to Java as a local reference, which finally deletes on every exit
			// path.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_saveSelectedPhotos_ILjava_util_List_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed list reachable until the Java call has returned, since only
				// its converted handle was passed on.
				GC.KeepAlive (p1);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/detail/RMWMyActivityDetailSource", typeof (RMWMyActivityDetailSource));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RMWMyActivityDetailSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Invokes Java loadData(int) on this object, looked up by the "name.signature" key.
		/// </summary>
		[global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
			} finally {
			}
		}

	}
}
