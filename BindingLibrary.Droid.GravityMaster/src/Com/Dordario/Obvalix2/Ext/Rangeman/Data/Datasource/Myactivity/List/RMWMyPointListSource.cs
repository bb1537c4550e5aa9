/*
 * Wraps a Java point list-source class built around an output object. The constructor creates the
 * Java instance for the wrapper's runtime type, passing the output's handle. LoadData and
 * SetMyPointModelList are passed on to Java, and each has a registered handler, so a Java call on
 * an object whose managed type overrides them reaches the override. Static Count returns Java's
 * int result, with its method ID cached on first use. SetMyPointModelList converts its IList
 * argument to a Java list for the outgoing call; on the callback path, the handler converts a Java
 * list back to an IList.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSource", DoNotGenerateAcw=true)]
	public class RMWMyPointListSource : global::Java.Lang.Object {

		/// <summary>
		/// Cached callback for loadData, kept in a static field so it is built once and stays
		/// reachable.
		/// </summary>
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
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyPointListSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyPointListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The same pattern for setMyPointModelList, whose callback takes a list reference and an
		/// int.
		/// </summary>
		static Delegate cb_setMyPointModelList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetMyPointModelList_Ljava_util_List_IHandler ()
		{
			if (cb_setMyPointModelList_Ljava_util_List_I == null)
				cb_setMyPointModelList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetMyPointModelList_Ljava_util_List_I);
			return cb_setMyPointModelList_Ljava_util_List_I;
		}

		static void n_SetMyPointModelList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyPointListSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.RMWMyPointListSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the incoming list reference with the JNI caller. The IList only
			// wraps it for the managed call.
			global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMyPointModelList (p0, p1);
		}
#pragma warning restore 0169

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

		/// <summary>
		/// class_ref, JniPeerMembers and ThresholdClass all resolve through this one peer-members
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSource", typeof (RMWMyPointListSource));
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

		protected RMWMyPointListSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput;)V", "")]
		public unsafe RMWMyPointListSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java instance is already attached, which avoids making a
			// second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output reaches the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput;)V", GetType (), __args);
				// The wrapper takes ownership of the new local reference before
				// FinishCreateInstance uses this object as the target.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has run, since only its handle was
				// passed.
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Invokes Java loadData(int) on this object, looked up by the "name.signature"
				// key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setMyPointModelList", "(Ljava/util/List;I)V", "GetSetMyPointModelList_Ljava_util_List_IHandler")]
		public virtual unsafe void SetMyPointModelList (global::System.Collections.IList p0, int p1)
		{
			// Created before the try, so finally can always delete the local list reference and
			// keep p0 alive until Java returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// p0 goes first as a list reference and p1 second as an int, matching the
				// signature (Ljava/util/List;I)V.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMyPointModelList.(Ljava/util/List;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

	}
}
