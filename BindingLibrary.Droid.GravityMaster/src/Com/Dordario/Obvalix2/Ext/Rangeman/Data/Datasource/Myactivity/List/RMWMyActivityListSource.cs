/*
 * Wraps a Java activity list-source class that is constructed with an output object. The public
 * constructor creates the Java instance for this wrapper and passes it the output's handle.
 * LoadData is then passed on to Java. A Java call to loadData on an object whose managed type
 * overrides it comes back through n_LoadData_I. Static Count and DeleteData call Java class
 * methods directly, and each caches its method ID on first use.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSource", DoNotGenerateAcw=true)]
	public class RMWMyActivityListSource : global::Java.Lang.Object {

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
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyActivityListSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyActivityListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Count takes no arguments, so the call passes none and returns the Java int unchanged.
		/// </summary>
		static IntPtr id_count;
		[global::Android.Runtime.Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			if (id_count == IntPtr.Zero)
				id_count = JNIEnv.GetStaticMethodID (class_ref, "count", "()I");
			try {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_count);
			} finally {
			}
		}

		static IntPtr id_deleteData_Ljava_util_List_;
		[global::Android.Runtime.Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
		{
			if (id_deleteData_Ljava_util_List_ == IntPtr.Zero)
				id_deleteData_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "deleteData", "(Ljava/util/List;)Z");
			// Converts the list of Integer values to a local Java list reference, which is
			// released in finally together with the KeepAlive on p0.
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSource", typeof (RMWMyActivityListSource));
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

		protected RMWMyActivityListSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput;)V", "")]
		public unsafe RMWMyActivityListSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java instance is already attached to this wrapper.
			// Constructing another would create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// GetType() is used rather than the declared type, so a managed subclass maps to
				// its own Java class. StartCreateInstance yields the object, and
				// FinishCreateInstance completes construction with the same arguments after the
				// handle is attached.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput;)V", GetType (), __args);
				// TransferLocalRef hands the local reference to the wrapper, which keeps its own
				// reference and releases the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput;)V", this, __args);
			} finally {
				// Only p0's raw handle reached Java, so p0 is kept reachable until construction
				// finishes.
				GC.KeepAlive (p0);
			}
		}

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
