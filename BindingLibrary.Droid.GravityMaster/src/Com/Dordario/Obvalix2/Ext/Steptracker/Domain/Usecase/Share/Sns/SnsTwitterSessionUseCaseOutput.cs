/*
 * Wraps any Java object implementing the steptracker use-case output interface, so managed code
 * can call its isTwitterSession(Boolean) method. Java calls on a managed implementation are routed
 * back to that implementation. The constructor accepts the handle only after checking the
 * interface. It then holds a global reference to the object's concrete class, which
 * IsTwitterSession uses to resolve and cache the method ID. Dispose releases that reference before
 * the base cleanup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns']/interface[@name='SnsTwitterSessionUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput", DoNotGenerateAcw=true)]
	internal class ISnsTwitterSessionUseCaseOutputInvoker : global::Java.Lang.Object, ISnsTwitterSessionUseCaseOutput {
		/// <summary>
		/// Asks the runtime for a managed object bound to the handle, typed as the output
		/// interface.
		/// </summary>
		public static global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base initializer, so a mismatched handle throws
		/// InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns.SnsTwitterSessionUseCaseOutput"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference, then zeroes it so a repeated Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		IntPtr class_ref;

		/// <summary>
		/// Looked up by the interface's Java name; it is used for the type check, not for method
		/// calls.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput", typeof (ISnsTwitterSessionUseCaseOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the per-instance concrete class that method IDs are resolved against.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ISnsTwitterSessionUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class comes back as a local reference, is kept as a global reference so
			// it stays valid across calls, and the local copy is deleted.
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
			// The managed implementation and the Boolean argument are both resolved without taking
			// over their references, and then the interface method is called.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession (p0);
		}
#pragma warning restore 0169

		IntPtr id_isTwitterSession_Ljava_lang_Boolean_;
		public unsafe void IsTwitterSession (global::Java.Lang.Boolean p0)
		{
			// The method ID is fetched from the concrete class on the first call only and cached
			// in this instance.
			if (id_isTwitterSession_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_isTwitterSession_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "isTwitterSession", "(Ljava/lang/Boolean;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Boolean is passed on to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Calls the method on the wrapped Java object with the single packed argument.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_isTwitterSession_Ljava_lang_Boolean_, __args);
		}

	}
}
