/*
 * Wraps any Java object that implements the use-case output interface, so managed code can call
 * its isTwitterSession(Boolean) method. It also routes Java calls made on a managed implementation
 * back to that implementation. The constructor checks the object's type and then keeps a global
 * reference to its concrete Java class. IsTwitterSession resolves its method ID on that class once
 * and reuses it, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/interface[@name='SnsTwitterSessionUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput", DoNotGenerateAcw=true)]
	internal class ISnsTwitterSessionUseCaseOutputInvoker : global::Java.Lang.Object, ISnsTwitterSessionUseCaseOutput {
		/// <summary>
		/// Returns a managed object for the handle through the runtime's lookup; transfer decides
		/// who owns the reference.
		/// </summary>
		public static global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException naming both classes instead of yielding a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.domain.usecase.SnsTwitterSessionUseCaseOutput"));
			return handle;
		}

		/// <summary>
		/// This invoker owns the global class reference, so it deletes the reference here and
		/// zeroes it so that a second Dispose does not delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;

		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput", typeof (ISnsTwitterSessionUseCaseOutputInvoker));

		/// <summary>
		/// Gives the interface's own class, used only by Validate; class_ref holds the object's
		/// concrete class instead.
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

		public ISnsTwitterSessionUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one and then
			// deleted, because local references stop being valid once the current JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isTwitterSession_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetIsTwitterSession_Ljava_lang_Boolean_Handler ()
		{
			if (cb_isTwitterSession_Ljava_lang_Boolean_ == null)
				cb_isTwitterSession_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_IsTwitterSession_Ljava_lang_Boolean_);
			return cb_isTwitterSession_Ljava_lang_Boolean_;
		}

		static void n_IsTwitterSession_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java calls on a managed implementation arrive here. Both handles are turned into
			// managed objects without taking ownership, and the argument stays a boxed Java
			// Boolean.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession (p0);
		}
#pragma warning restore 0169

		IntPtr id_isTwitterSession_Ljava_lang_Boolean_;
		public unsafe void IsTwitterSession (global::Java.Lang.Boolean p0)
		{
			// The method ID is resolved on the concrete class the first time and cached per
			// instance, so later calls skip the lookup.
			if (id_isTwitterSession_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_isTwitterSession_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "isTwitterSession", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Boolean is sent to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_isTwitterSession_Ljava_lang_Boolean_, __args);
		}

	}
}
