/*
 * Wraps a Java object that implements the Java interface ThreeDMapOutput so managed code can hold
 * it as IThreeDMapOutput and call SetJson on it. The constructor checks the handle's type, then
 * keeps a global reference to the object's own Java class. SetJson looks up its method ID on that
 * class on first use and reuses it afterwards, and Dispose releases the class reference. The
 * static handler and n_SetJson carry calls the other way, so a Java call to setJson can reach a
 * managed implementation.
 */
using System;
using Android.Runtime;
using System.Runtime.CompilerServices;
using Android.Webkit;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed
{
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput", DoNotGenerateAcw = true)]
	class IThreeDMapOutputInvoker : global::Java.Lang.Object, IThreeDMapOutput
	{

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/threed/ThreeDMapOutput", typeof (IThreeDMapOutputInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor, deleted in Dispose, and SetJson resolves its method ID against it.
		/// </summary>
		IntPtr class_ref;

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

		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object is not a ThreeDMapOutput
		/// throws InvalidCastException before any wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.presentation.presenter.threed.ThreeDMapOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose call skips DeleteGlobalRef instead
			// of freeing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IThreeDMapOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// outlives this JNI frame; the local copy is then dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for n_SetJson, built on the first request and reused after that.
		/// </summary>
		static Delegate cb_setJson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because Java still owns these references, so the managed peer
			// and the string are read without taking them over.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Threed.IThreeDMapOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetJson (p0);
		}
#pragma warning restore 0169

		IntPtr id_setJson_Ljava_lang_String_;
		public unsafe void SetJson (string p0)
		{
			// The method ID is fetched on the first call and kept for later calls on this wrapper.
			if (id_setJson_Ljava_lang_String_ == IntPtr.Zero)
				id_setJson_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setJson", "(Ljava/lang/String;)V");
			// NewString makes a local reference to a Java copy of p0, and it is deleted after the
			// call so repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setJson_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
