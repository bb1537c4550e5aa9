/*
 * Wraps a Java object implementing the presenter output interface, so managed code can call
 * isTwitterSession with a primitive boolean. Java calls on a managed implementation come back in
 * through the same method. Validate checks the type before the wrapper exists. The constructor
 * then holds a global reference to the object's concrete class, IsTwitterSession caches its method
 * ID on that class, and Dispose frees the reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='SnsTwitterSessionOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput", DoNotGenerateAcw=true)]
	internal class ISnsTwitterSessionOutputInvoker : global::Java.Lang.Object, ISnsTwitterSessionOutput {
		public static global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor; a handle to an object that does not implement
		/// SnsTwitterSessionOutput throws InvalidCastException, with the actual class name in the
		/// message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail.SnsTwitterSessionOutput"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference this invoker created and zeroes the field, so
		/// disposing twice does not free the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;

		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput", typeof (ISnsTwitterSessionOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped object held by this instance, not the
			// interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ISnsTwitterSessionOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it outlives the current JNI call, and
			// the local copy is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isTwitterSession_Z;
#pragma warning disable 0169
		static Delegate GetIsTwitterSession_ZHandler ()
		{
			if (cb_isTwitterSession_Z == null)
				cb_isTwitterSession_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_IsTwitterSession_Z);
			return cb_isTwitterSession_Z;
		}

		/// <summary>
		/// The argument arrives as a primitive bool, so unlike the Boolean-object variant it needs
		/// no handle conversion and cannot be null.
		/// </summary>
		static void n_IsTwitterSession_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession (p0);
		}
#pragma warning restore 0169

		IntPtr id_isTwitterSession_Z;
		public unsafe void IsTwitterSession (bool p0)
		{
			// The ID is looked up on the first call with the signature (Z)V and reused afterwards.
			if (id_isTwitterSession_Z == IntPtr.Zero)
				id_isTwitterSession_Z = JNIEnv.GetMethodID (class_ref, "isTwitterSession", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The primitive value is packed directly into the argument, so true or false reaches
			// Java as a plain boolean.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_isTwitterSession_Z, __args);
		}

	}
}
