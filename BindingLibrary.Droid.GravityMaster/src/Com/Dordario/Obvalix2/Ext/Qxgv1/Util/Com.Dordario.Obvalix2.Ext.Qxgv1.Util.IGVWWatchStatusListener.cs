/*
 * Binds a Java listener interface whose one callback carries a boolean, in both directions.
 * IGVWWatchStatusListener is the managed face; IGVWWatchStatusListenerInvoker wraps a Java object
 * that implements it, so managed calls to OnWatchStatusResults are forwarded over JNI to that
 * object. For the Java-to-managed path, the handler named in the interface's Register attribute is
 * resolved to GetOnWatchStatusResults_ZHandler, whose delegate runs n_OnWatchStatusResults_Z to
 * find the managed object and pass the flag on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Util
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/interface[@name='GVWWatchStatusListener']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerInvoker")]
	public interface IGVWWatchStatusListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/interface[@name='GVWWatchStatusListener']/method[@name='onWatchStatusResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onWatchStatusResults", "(Z)V", "GetOnWatchStatusResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListenerInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnWatchStatusResults (bool p0);

	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener", DoNotGenerateAcw=true)]
#pragma warning disable CS0618
	internal class IGVWWatchStatusListenerInvoker : global::Java.Lang.Object, IGVWWatchStatusListener {
#pragma warning restore CS0618

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/util/GVWWatchStatusListener", typeof (IGVWWatchStatusListenerInvoker));

		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class, made in the
		/// constructor and released in Dispose; method ids are looked up against it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IGVWWatchStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IGVWWatchStatusListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle whose Java object does not implement
			// the interface throws InvalidCastException before anything is wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.util.GVWWatchStatusListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below means a second Dispose does not delete
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGVWWatchStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is made global so it outlives this
			// call and then freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onWatchStatusResults_Z;
#pragma warning disable 0169
		static Delegate GetOnWatchStatusResults_ZHandler ()
		{
			// Built once and kept in the static field, so the same delegate is returned every time
			// and stays reachable while Java can call it.
			if (cb_onWatchStatusResults_Z == null)
				cb_onWatchStatusResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWatchStatusResults_Z);
			return cb_onWatchStatusResults_Z;
		}

		static void n_OnWatchStatusResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer because native__this is a reference the calling Java frame still owns;
			// the wrapper must not delete it.
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Qxgv1.Util.IGVWWatchStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWatchStatusResults (p0);
		}
#pragma warning restore 0169

		IntPtr id_onWatchStatusResults_Z;
		public unsafe void OnWatchStatusResults (bool p0)
		{
			// The method id is looked up once per invoker against the object's own class, then
			// reused by later calls.
			if (id_onWatchStatusResults_Z == IntPtr.Zero)
				id_onWatchStatusResults_Z = JNIEnv.GetMethodID (class_ref, "onWatchStatusResults", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onWatchStatusResults_Z, __args);
		}

	}
}
