/*
 * Wraps any Java object that implements the list-output interface so managed code can use it as
 * IRMWMyActivityListSourceOutput. The constructor first checks the handle against the interface's
 * Java class. It then keeps a global reference to the object's concrete class, and the
 * setRMWActivityEntityList method ID is looked up from that class on first call. Calls from Java
 * into the interface arrive through n_SetRMWActivityEntityList_Ljava_util_List_I, which wraps the
 * incoming list and forwards it to the managed implementation. Dispose releases the global class
 * reference.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput", DoNotGenerateAcw=true)]
	internal class IRMWMyActivityListSourceOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutput {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput", typeof (IRMWMyActivityListSourceOutputInvoker));

		/// <summary>
		/// The interface's Java class, used only to test handles in Validate. class_ref below is
		/// the instance's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IRMWMyActivityListSourceOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRMWMyActivityListSourceOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call. A handle of the wrong type therefore throws
		/// InvalidCastException, naming both classes, before the wrapper owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.data.datasource.myactivity.list.RMWMyActivityListSourceOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip DeleteGlobalRef.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRMWMyActivityListSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. The global copy stays valid for the wrapper's lifetime, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setRMWActivityEntityList_Ljava_util_List_I;
#pragma warning disable 0169
		static Delegate GetSetRMWActivityEntityList_Ljava_util_List_IHandler ()
		{
			if (cb_setRMWActivityEntityList_Ljava_util_List_I == null)
				cb_setRMWActivityEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWActivityEntityList_Ljava_util_List_I);
			return cb_setRMWActivityEntityList_Ljava_util_List_I;
		}

		static void n_SetRMWActivityEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list without taking over the caller's reference, since that reference
			// belongs to the JNI call.
			global::System.Collections.IList p0 = (global::System.Collections.IList) global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRMWActivityEntityList (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field rather than a static one, because the ID is resolved against this
		/// object's class_ref.
		/// </summary>
		IntPtr id_setRMWActivityEntityList_Ljava_util_List_I;
		public unsafe void SetRMWActivityEntityList (global::System.Collections.IList p0, int p1)
		{
			if (id_setRMWActivityEntityList_Ljava_util_List_I == IntPtr.Zero)
				id_setRMWActivityEntityList_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "setRMWActivityEntityList", "(Ljava/util/List;I)V");
			// The list becomes a local Java reference, which is deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setRMWActivityEntityList_Ljava_util_List_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
