/*
 * Wraps a Java point detail-source class. Static DeleteData sends a list of Integer values, and
 * static Save sends an integer and two strings; each returns Java's boolean result. Instance
 * LoadData is passed on to Java. Method IDs for the static calls are resolved once on first use
 * and cached in static fields. The loadData handler and n_LoadData_I let a Java call reach a
 * managed override of LoadData by finding the peer for the incoming object.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/detail/RMWMyPointDetailSource", DoNotGenerateAcw=true)]
	public class RMWMyPointDetailSource : global::Java.Lang.Object {

		static IntPtr id_deleteData_Ljava_util_List_;
		[global::Android.Runtime.Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			if (id_deleteData_Ljava_util_List_ == IntPtr.Zero)
				id_deleteData_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "deleteData", "(Ljava/util/List;)Z");
			// The list is handed to Java as a local reference. finally deletes it, and KeepAlive
			// holds p0 until the call returns, whether or not the call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_deleteData_Ljava_util_List_, __args);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_loadData_I;
#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail.RMWMyPointDetailSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.Detail.RMWMyPointDetailSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_save_ILjava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.Register ("save", "(ILjava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool Save (int p0, string p1, string p2)
		{
			// Zero means the ID is not yet resolved. The first call looks it up from the class
			// handle, and later calls skip the lookup.
			if (id_save_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_save_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "save", "(ILjava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Argument order must match the signature
				// (ILjava/lang/String;Ljava/lang/String;)Z: p0 as an int, then the two string
				// references.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_save_ILjava_lang_String_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Both strings were created before the try, so both local references are freed
				// here on every exit path.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Binds this type to its Java class name. class_ref, JniPeerMembers and the threshold
		/// properties all read from this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/detail/RMWMyPointDetailSource", typeof (RMWMyPointDetailSource));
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

		/// <summary>
		/// Used to wrap an existing Java instance. transfer tells the base whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected RMWMyPointDetailSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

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
