/*
 * Describes a Java interface with a single method that receives a list, and supplies the invoker
 * that lets C# call that method on any Java object implementing it. When the runtime must wrap
 * such a Java object, the Register attribute on the interface points it at
 * IFMWTideGraphSourceOutputInvoker. The invoker checks the object's type, keeps a global reference
 * to the object's concrete Java class and calls setFMWPortEntityList through raw JNI. The static
 * n_ callback carries calls the other way, from Java into a managed implementation.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.tide']/interface[@name='FMWTideGraphSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.IFMWTideGraphSourceOutputInvoker")]
	public partial interface IFMWTideGraphSourceOutput : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.tide']/interface[@name='FMWTideGraphSourceOutput']/method[@name='setFMWPortEntityList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setFMWPortEntityList", "(Ljava/util/List;)V", "GetSetFMWPortEntityList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.IFMWTideGraphSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetFMWPortEntityList (global::System.Collections.IList? p0);

	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphSourceOutput", DoNotGenerateAcw=true)]
	internal class IFMWTideGraphSourceOutputInvoker : global::Java.Lang.Object, IFMWTideGraphSourceOutput {
		/// <summary>
		/// Global reference to the wrapped object's own Java class, not the interface. This invoker
		/// owns it and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's Java class, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new IFMWTideGraphSourceOutput? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFMWTideGraphSourceOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface is rejected with InvalidCastException before it is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.data.datasource.tide.FMWTideGraphSourceOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion keeps a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFMWTideGraphSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only good for this call, so it is
			// promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_setFMWPortEntityList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetFMWPortEntityList_Ljava_util_List_Handler ()
		{
			if (cb_setFMWPortEntityList_Ljava_util_List_ == null)
				cb_setFMWPortEntityList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFMWPortEntityList_Ljava_util_List_);
			return cb_setFMWPortEntityList_Ljava_util_List_;
		}

		static void n_SetFMWPortEntityList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java calls this when setFMWPortEntityList reaches a managed implementation; the !
			// assumes a peer is found for native__this.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.IFMWTideGraphSourceOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.IFMWTideGraphSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped with DoNotTransfer because the caller still owns native_p0.
			global::System.Collections.IList? p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFMWPortEntityList (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method id, looked up against class_ref on the first call and reused
		/// afterwards.
		/// </summary>
		IntPtr id_setFMWPortEntityList_Ljava_util_List_;
		public unsafe void SetFMWPortEntityList (global::System.Collections.IList? p0)
		{
			if (id_setFMWPortEntityList_Ljava_util_List_ == IntPtr.Zero)
				id_setFMWPortEntityList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setFMWPortEntityList", "(Ljava/util/List;)V");
			// Converts the managed list into a Java list local reference, which is deleted after
			// the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setFMWPortEntityList_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphSourceOutput", typeof (IFMWTideGraphSourceOutputInvoker));
	}

}
