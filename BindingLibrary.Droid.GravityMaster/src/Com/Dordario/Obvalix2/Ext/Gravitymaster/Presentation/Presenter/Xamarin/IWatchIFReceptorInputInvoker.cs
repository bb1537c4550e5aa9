/*
 * Wraps a Java object that implements WatchIFReceptorInput so managed code can call its
 * sendHomeMenuData method through JNI, and lets Java call back into a managed implementation of
 * the interface. The constructor first checks the handle's Java type, then keeps a global
 * reference to the object's runtime class. SendHomeMenuData looks up its method ID on that class
 * once and reuses it on later calls. Dispose releases the class reference before the base object
 * releases the instance handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin {

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/xamarin/WatchIFReceptorInput", DoNotGenerateAcw=true)]
	internal class IWatchIFReceptorInputInvoker : global::Java.Lang.Object, IWatchIFReceptorInput {
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface type itself, used only to check incoming handles; it
		/// differs from class_ref, which is the object's own runtime class.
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

		public static new IWatchIFReceptorInput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWatchIFReceptorInput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement the interface fails here, before the base
			// constructor takes ownership, so no wrapper is built around the wrong type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.xamarin.WatchIFReceptorInput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check lets a second Dispose call pass without deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWatchIFReceptorInputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that dies with the current JNI frame;
			// promoting it to a global one keeps it valid for later calls, and the local copy is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_sendHomeMenuData;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-to-managed bridge delegate on first request and caches it in the static
		/// field, so later requests get the cached instance.
		/// </summary>
		static Delegate GetSendHomeMenuDataHandler ()
		{
			if (cb_sendHomeMenuData == null)
				cb_sendHomeMenuData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendHomeMenuData);
			return cb_sendHomeMenuData;
		}

		static void n_SendHomeMenuData (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed object behind the Java caller without taking ownership of its
			// handle, then forwards the call.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin.IWatchIFReceptorInput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Xamarin.IWatchIFReceptorInput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendHomeMenuData ();
		}
#pragma warning restore 0169

		IntPtr id_sendHomeMenuData;
		public void SendHomeMenuData ()
		{
			// The ID is looked up by name and the signature "()V" (no arguments, void result) on
			// the first call only, and it stays usable while class_ref is held.
			if (id_sendHomeMenuData == IntPtr.Zero)
				id_sendHomeMenuData = JNIEnv.GetMethodID (class_ref, "sendHomeMenuData", "()V");
			JNIEnv.CallVoidMethod (Handle, id_sendHomeMenuData);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/xamarin/WatchIFReceptorInput", typeof (IWatchIFReceptorInputInvoker));
	}

}
