/*
 * Lets managed code treat any Java object that implements the point list-output interface as
 * IRMWMyPointListSourceOutput. Construction validates the handle against the interface class and
 * pins the object's runtime class with a global reference. The setRMWPointEntityList method ID is
 * then resolved against that class on first use and stored per instance. In the other direction,
 * n_SetRMWPointEntityList_Ljava_util_List_I turns a Java list argument into an IList and calls the
 * managed implementation. Disposing frees the class reference before the base object is disposed.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput", DoNotGenerateAcw=true)]
	internal class IRMWMyPointListSourceOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutput {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput", typeof (IRMWMyPointListSourceOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class captured in the constructor, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns a managed view of the handle, typed as the interface. transfer decides who owns
		/// the reference.
		/// </summary>
		public static new IRMWMyPointListSourceOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRMWMyPointListSourceOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to an object that does not implement the interface makes
			// IsInstanceOf false, and the exception message names the object's actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.data.datasource.myactivity.list.RMWMyPointListSourceOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference was created in the constructor and is owned by this wrapper, so
			// it is deleted here rather than left pinned in the JVM.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRMWMyPointListSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setRMWPointEntityList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetRMWPointEntityList_Ljava_util_List_IHandler ()
		{
			// Created once and kept in the static field, so the delegate registered as the Java
			// native callback is not collected.
			if (cb_setRMWPointEntityList_Ljava_util_List_I == null)
				cb_setRMWPointEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWPointEntityList_Ljava_util_List_I);
			return cb_setRMWPointEntityList_Ljava_util_List_I;
		}

		static void n_SetRMWPointEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWPointEntityList (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved against this instance's class_ref on the first call and reused by later calls
		/// on the same wrapper.
		/// </summary>
		IntPtr id_setRMWPointEntityList_Ljava_util_List_I;
		public unsafe void SetRMWPointEntityList (global::System.Collections.IList p0, int p1)
		{
			if (id_setRMWPointEntityList_Ljava_util_List_I == IntPtr.Zero)
				id_setRMWPointEntityList_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "setRMWPointEntityList", "(Ljava/util/List;I)V");
			// The list becomes a local Java reference, which is deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setRMWPointEntityList_Ljava_util_List_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
