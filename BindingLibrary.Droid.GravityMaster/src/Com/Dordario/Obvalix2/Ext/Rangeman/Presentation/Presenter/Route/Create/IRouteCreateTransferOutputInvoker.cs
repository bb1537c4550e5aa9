/*
 * Lets managed code call onResult(boolean) on a Java object that implements the
 * RouteCreateTransferOutput interface, and lets Java call back into a managed implementation. The
 * constructor first checks that the handle really implements the interface. It then keeps a global
 * reference to the object's concrete class in class_ref. OnResult resolves the method ID against
 * that class once and reuses it on later calls. Dispose releases the class reference. The static
 * n_OnResult_Z path runs the other way: Java enters it, it finds the managed peer, and it forwards
 * the boolean to OnResult.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create']/interface[@name='RouteCreateTransferOutput']"
	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput", DoNotGenerateAcw=true)]
	internal class IRouteCreateTransferOutputInvoker : global::Java.Lang.Object, IRouteCreateTransferOutput {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput", typeof (IRouteCreateTransferOutputInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface. It is
		/// set in the constructor and cleared in Dispose. It serves both as ThresholdClass and as
		/// the class used to look up method IDs.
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

		public static new IRouteCreateTransferOutput? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.IRouteCreateTransferOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a Java object that does not implement the interface with
			// InvalidCastException, before the base constructor takes over the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create.RouteCreateTransferOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted only when it is non-zero and is zeroed afterwards, so a
			// second Dispose does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRouteCreateTransferOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which only lives for the current JNI
			// frame. It is promoted to a global reference for the lifetime of this peer, and then
			// the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onResult_Z;
		#pragma warning disable 0169
		static Delegate GetOnResult_ZHandler ()
		{
			// The delegate is built on the first request and cached in the static field, so every
			// registration shares one instance and the field keeps it reachable.
			if (cb_onResult_Z == null)
				cb_onResult_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnResult_Z);
			return cb_onResult_Z;
		}

		static void n_OnResult_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Finds the managed object for the Java this without taking ownership of the
			// reference, which stays with the calling frame.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.IRouteCreateTransferOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResult (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onResult_Z;
		public unsafe void OnResult (bool p0)
		{
			// The method ID is cached per instance after the first call and is resolved against
			// the concrete class held in class_ref.
			if (id_onResult_Z == IntPtr.Zero)
				id_onResult_Z = JNIEnv.GetMethodID (class_ref, "onResult", "(Z)V");
			// A single stack slot carries the boolean argument and only lives for this call, which
			// matches the "(Z)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Z, __args);
		}

	}
}
