/*
 * Declares the managed form of a Java interface with one callback taking a boolean, plus an
 * invoker that lets .NET call that callback on any Java object implementing the interface. The
 * Register attribute on the interface names the invoker, which the runtime uses to wrap a Java
 * object of this interface that has no managed peer. The invoker checks the object's type before
 * wrapping it, keeps a global reference to the object's runtime class, and looks up the method ID
 * once per instance on first call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/interface[@name='GVWReminderDetailOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutputInvoker")]
	public interface IGVWReminderDetailOutput : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/interface[@name='GVWReminderDetailOutput']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnReminderSettingResults (bool p0);

	}

	/// <summary>
	/// Registered under the interface's Java name so the runtime can wrap Java implementers of
	/// GVWReminderDetailOutput with this class.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput", DoNotGenerateAcw=true)]
	internal class IGVWReminderDetailOutputInvoker : global::Java.Lang.Object, IGVWReminderDetailOutput {

		/// <summary>
		/// Looks up the interface type itself; its handle, java_class_ref, is only used by
		/// Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput", typeof (IGVWReminderDetailOutputInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the instance's own runtime class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, set in the constructor and
		/// freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IGVWReminderDetailOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGVWReminderDetailOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong type is rejected before any
		/// wrapper exists; the message gives the object's actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail.GVWReminderDetailOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing class_ref means a second Dispose finds zero and skips the
			// delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGVWReminderDetailOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is first returned as a local reference, which lasts only for the current
			// native frame, so it is promoted to a global one and the local reference is freed
			// straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onReminderSettingResults_Z;
		#pragma warning disable 0169
		static Delegate GetOnReminderSettingResults_ZHandler ()
		{
			if (cb_onReminderSettingResults_Z == null)
				cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
			return cb_onReminderSettingResults_Z;
		}

		/// <summary>
		/// Resolves the peer through the interface, so any managed implementer receives the call,
		/// not only this invoker.
		/// </summary>
		static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReminderSettingResults (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; the first call looks the method up on class_ref, and later calls
		/// reuse the ID.
		/// </summary>
		IntPtr id_onReminderSettingResults_Z;
		public unsafe void OnReminderSettingResults (bool p0)
		{
			if (id_onReminderSettingResults_Z == IntPtr.Zero)
				id_onReminderSettingResults_Z = JNIEnv.GetMethodID (class_ref, "onReminderSettingResults", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod makes a virtual JNI call, so the wrapped object's own implementation
			// runs.
			JNIEnv.CallVoidMethod  (Handle, id_onReminderSettingResults_Z, __args);
		}

	}

}
