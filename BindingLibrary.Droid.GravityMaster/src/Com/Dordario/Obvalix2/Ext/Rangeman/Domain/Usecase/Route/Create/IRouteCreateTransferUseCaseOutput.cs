/*
 * Defines a single-method callback interface that delivers a bool result, and an internal invoker
 * through which .NET calls onResult on any Java object that implements it. The invoker's Validate
 * runs before the base constructor and checks the object's class. The constructor then keeps a
 * global reference to the object's runtime class in class_ref, and the onResult method ID is
 * looked up from that class on first use. n_OnResult_Z and its delegate getter handle the other
 * direction, routing a call from Java to the managed implementation. Dispose releases class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create']/interface[@name='RouteCreateTransferUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/RouteCreateTransferUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.IRouteCreateTransferUseCaseOutputInvoker")]
	public partial interface IRouteCreateTransferUseCaseOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create']/interface[@name='RouteCreateTransferUseCaseOutput']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onResult", "(Z)V", "GetOnResult_ZHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.IRouteCreateTransferUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResult (bool p0);
	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/RouteCreateTransferUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IRouteCreateTransferUseCaseOutputInvoker : global::Java.Lang.Object, IRouteCreateTransferUseCaseOutput {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/RouteCreateTransferUseCaseOutput", typeof (IRouteCreateTransferUseCaseOutputInvoker));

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

		/// <summary>
		/// Global reference to the wrapped object's concrete class, owned by this instance and
		/// released in Dispose. It must be global so it outlives the constructor's local JNI frame.
		/// </summary>
		IntPtr class_ref;

		public static IRouteCreateTransferUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRouteCreateTransferUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor's argument list, so a handle of the wrong class is
		/// rejected before any wrapper exists. The InvalidCastException names the actual Java
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.RouteCreateTransferUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after release means a second Dispose skips the delete instead of freeing the
			// same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRouteCreateTransferUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one, and the
			// local reference is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onResult_Z;
#pragma warning disable 0169
		static Delegate GetOnResult_ZHandler ()
		{
			if (cb_onResult_Z == null)
				cb_onResult_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnResult_Z);
			return cb_onResult_Z;
		}

		/// <summary>
		/// Java's entry point into managed code. The object reference is not taken over, and the
		/// bool is passed through unchanged.
		/// </summary>
		static void n_OnResult_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.IRouteCreateTransferUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.IRouteCreateTransferUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance on the first call. The ID stays valid while class_ref keeps the
		/// class loaded.
		/// </summary>
		IntPtr id_onResult_Z;
		public unsafe void OnResult (bool p0)
		{
			// The lookup uses the object's concrete class rather than the interface, so the
			// implementing class's method is found.
			if (id_onResult_Z == IntPtr.Zero)
				id_onResult_Z = JNIEnv.GetMethodID (class_ref, "onResult", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Calls onResult on the wrapped Java object with the single boolean argument.
			JNIEnv.CallVoidMethod (Handle, id_onResult_Z, __args);
		}

	}
}
