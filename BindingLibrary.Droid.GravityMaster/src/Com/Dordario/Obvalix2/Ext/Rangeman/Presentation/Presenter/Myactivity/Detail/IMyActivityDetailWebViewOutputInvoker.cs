/*
 * Lets managed code call a Java object that implements the Java interface
 * MyActivityDetailWebViewOutput as if it were an IMyActivityDetailWebViewOutput. The constructor
 * validates the handle, then holds a global reference to the object's own class.
 * OnUpdateElevationResults uses that reference to look up the Java method ID once and then
 * forwards its bool over JNI. The static n_ callback carries calls the other way, from Java to a
 * managed implementation. Dispose releases the class reference before the base object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewOutput", DoNotGenerateAcw=true)]
	internal class IMyActivityDetailWebViewOutputInvoker : global::Java.Lang.Object, IMyActivityDetailWebViewOutput {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewOutput", typeof (IMyActivityDetailWebViewOutputInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class; it is set in the constructor,
		/// cleared in Dispose, and used for every method lookup.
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

		public static IMyActivityDetailWebViewOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMyActivityDetailWebViewOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the interface throws InvalidCastException naming its real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail.MyActivityDetailWebViewOutput"}'.");
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (class_ref);
			}
			// Zeroing the field makes a second Dispose skip the delete.
			class_ref = IntPtr.Zero;

			base.Dispose (disposing);
		}

		public IMyActivityDetailWebViewOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference, which is valid only in the current JNI
			// frame, so it is promoted to a global one and the local is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onUpdateElevationResults_Z;
		static Delegate GetOnUpdateElevationResults_ZHandler ()
		{
			if (cb_onUpdateElevationResults_Z == null)
				cb_onUpdateElevationResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnUpdateElevationResults_Z);
			return cb_onUpdateElevationResults_Z;
		}

		static void n_OnUpdateElevationResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IMyActivityDetailWebViewOutput __this = global::Java.Lang.Object.GetObject<IMyActivityDetailWebViewOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdateElevationResults (p0);
		}

		IntPtr id_onUpdateElevationResults_Z;
		public unsafe void OnUpdateElevationResults (bool p0)
		{
			// The ID is looked up on the first call and cached per instance; the lookup goes
			// through class_ref, so it needs the object undisposed.
			if (id_onUpdateElevationResults_Z == IntPtr.Zero)
				id_onUpdateElevationResults_Z = JNIEnv.GetMethodID (class_ref, "onUpdateElevationResults", "(Z)V");
			// The single slot matches the (Z)V signature: one boolean argument and a void result.
			JValue* __args = stackalloc JValue[1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onUpdateElevationResults_Z, __args);
		}

	}
}
