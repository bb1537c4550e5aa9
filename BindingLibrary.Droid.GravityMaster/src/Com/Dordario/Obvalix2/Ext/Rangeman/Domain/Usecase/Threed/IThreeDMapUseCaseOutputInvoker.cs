/*
 * Lets C# call a Java object known only to implement the ThreeDMapUseCaseOutput interface, by
 * wrapping its handle in an invoker that calls setJson through raw JNI. Construction first checks
 * the object against the interface class. It then keeps a global reference to the object's actual
 * class, which serves both for method ID lookup and as the threshold class, and Dispose releases
 * it. The static connector pair lets Java call setJson on a C# implementation of the interface.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.threed']/interface[@name='ThreeDMapUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/threed/ThreeDMapUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IThreeDMapUseCaseOutputInvoker : global::Java.Lang.Object, IThreeDMapUseCaseOutput {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface. It is
		/// zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Gets the managed object for a Java handle, typed as the interface; transfer decides who
		/// owns the passed reference.
		/// </summary>
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput> (handle, transfer);
		}
			
		/// <summary>
		/// Runs before the base constructor stores the handle. An object that does not implement
		/// the interface throws InvalidCastException naming its actual Java class, so an
		/// incompatible object is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.domain.usecase.threed.ThreeDMapUseCaseOutput"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference and zeroes it, so a second Dispose skips the delete, and
		/// only then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Asks Java for the object's class. The local reference is promoted to a global one so it
		/// outlives this call, and the local is dropped at once.
		/// </summary>
		public IThreeDMapUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/threed/ThreeDMapUseCaseOutput", typeof (IThreeDMapUseCaseOutputInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class of the interface itself, used by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Unlike the bound classes, the threshold here is the object's own class, captured in the
		/// constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate cb_setJson_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetJson_Ljava_lang_String_Handler ()
		{
			if (cb_setJson_Ljava_lang_String_ == null)
				cb_setJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJson_Ljava_lang_String_);
			return cb_setJson_Ljava_lang_String_;
		}

		/// <summary>
		/// Called by Java on a C# implementation of the interface. It finds the implementing peer,
		/// copies the Java string into a .NET string without taking the reference, and calls
		/// SetJson.
		/// </summary>
		static void n_SetJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Threed.IThreeDMapUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetJson (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker: looked up against the object's class on the first SetJson,
		/// then reused.
		/// </summary>
		IntPtr id_setJson_Ljava_lang_String_;
		public unsafe void SetJson (string p0)
		{
			if (id_setJson_Ljava_lang_String_ == IntPtr.Zero)
				id_setJson_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setJson", "(Ljava/lang/String;)V");
			// Creates a local Java string for the argument; it is deleted after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setJson_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
