/*
 * Exposes the Java interface MakeGPXfileOutput to managed code in both directions. Java reaches a
 * managed implementation through the connector in the Register attribute, which leads to
 * GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler and then
 * n_FinishOutputGPXfile_ZLandroid_net_Uri_. A Java object that implements the interface is wrapped
 * by IMakeGPXfileOutputInvoker. Its constructor validates the object and holds its runtime class.
 * Its FinishOutputGPXfile calls the Java method through JNI, and Dispose releases the held class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.Common {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase.common']/interface[@name='MakeGPXfileOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/common/MakeGPXfileOutput", DoNotGenerateAcw=true)]
	public interface IMakeGPXfileOutput : IJavaObject {
		/// <summary>
		/// The JNI signature (ZLandroid/net/Uri;)V fixes the Java shape: a boolean and an
		/// android.net.Uri in, nothing out. It must change together with the C# parameter list.
		/// </summary>
		[Register ("finishOutputGPXfile", "(ZLandroid/net/Uri;)V", "GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.Common.IMakeGPXfileOutputInvoker")]
		void FinishOutputGPXfile (bool p0, global::Android.Net.Uri p1);

	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/common/MakeGPXfileOutput", DoNotGenerateAcw=true)]
	internal class IMakeGPXfileOutputInvoker : global::Java.Lang.Object, IMakeGPXfileOutput {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/common/MakeGPXfileOutput", typeof (IMakeGPXfileOutputInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, not the interface.
		/// It is created in the constructor, released in Dispose and used to look up the method ID.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static IMakeGPXfileOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMakeGPXfileOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor argument, so a handle to an object that
			// does not implement the interface throws InvalidCastException before any wrapper
			// state exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.domain.usecase.common.MakeGPXfileOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes a second Dispose skip DeleteGlobalRef instead
			// of releasing the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMakeGPXfileOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr jclass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (jclass);
			JNIEnv.DeleteLocalRef (jclass);
		}

		static Delegate cb_finishOutputGPXfile_ZLandroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler ()
		{
			// The delegate is built only once, and the static field keeps it reachable while Java
			// may call through it.
			if (cb_finishOutputGPXfile_ZLandroid_net_Uri_ == null)
				cb_finishOutputGPXfile_ZLandroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_FinishOutputGPXfile_ZLandroid_net_Uri_);
			return cb_finishOutputGPXfile_ZLandroid_net_Uri_;
		}

		static void n_FinishOutputGPXfile_ZLandroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves ownership of both incoming references with the Java caller, so
			// neither is deleted here.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.Common.IMakeGPXfileOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.Common.IMakeGPXfileOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FinishOutputGPXfile (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_finishOutputGPXfile_ZLandroid_net_Uri_;
		public unsafe void FinishOutputGPXfile (bool p0, global::Android.Net.Uri p1)
		{
			// Looked up on first call and cached per invoker, because class_ref can differ between
			// instances.
			if (id_finishOutputGPXfile_ZLandroid_net_Uri_ == IntPtr.Zero)
				id_finishOutputGPXfile_ZLandroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "finishOutputGPXfile", "(ZLandroid/net/Uri;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null Uri is sent as IntPtr.Zero, which Java receives as null.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_finishOutputGPXfile_ZLandroid_net_Uri_, __args);
		}

	}

}
