/*
 * Lets managed code call a Java object that implements the GVWReminderDataSourceOutput interface,
 * and lets Java call back into a managed implementation of it. The constructor checks the handle's
 * type first. It then keeps a global reference to the object's own class, which serves both to
 * look up method IDs and as the threshold class; Dispose releases that reference. Outgoing calls
 * go through OnReminderSettingResults, and incoming calls reach n_OnReminderSettingResults_Z
 * through a lazily built delegate.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/detail/GVWReminderDataSourceOutput", DoNotGenerateAcw = true)]
    internal class IGVWReminderDataSourceOutputInvoker : Java.Lang.Object, IGVWReminderDataSourceOutput
    {
        IntPtr class_ref;
        /// <summary>
        /// Class reference of the interface itself, read from the static peer-member table;
        /// Validate tests incoming handles against it.
        /// </summary>
        static new IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
        public static IGVWReminderDataSourceOutput GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IGVWReminderDataSourceOutput>(handle, transfer);
        }

        /// <summary>
        /// Rejects a handle whose object does not implement the interface, and names the object's
        /// actual Java class in the InvalidCastException.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                    JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.detail.GVWReminderDataSourceOutput"));
            return handle;
        }

        /// <summary>
        /// Frees the global class reference before base disposal and zeroes it, so a second Dispose
        /// does not delete it again.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs inside the base call, so an invalid handle is rejected before the wrapper
        /// takes it.
        /// </summary>
        public IGVWReminderDataSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is promoted to a global one so it stays valid after the
            // current JNI frame ends, then the local one is dropped.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onReminderSettingResults_Z;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate on the first request and hands the same one out on later calls.
	/// </summary>
	static Delegate GetOnReminderSettingResults_ZHandler ()
	{
		if (cb_onReminderSettingResults_Z == null)
			cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
		return cb_onReminderSettingResults_Z;
	}

	/// <summary>
	/// Entry point for Java calls: resolves the managed object for the Java receiver without taking
	/// ownership of the reference, then forwards the flag.
	/// </summary>
	static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		IGVWReminderDataSourceOutput __this = Java.Lang.Object.GetObject<IGVWReminderDataSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnReminderSettingResults (p0);
	}
#pragma warning restore 0169

	IntPtr id_onReminderSettingResults_Z;
	public unsafe void OnReminderSettingResults (bool p0)
	{
		// The method ID is looked up on the instance's own class at first use and cached per
		// invoker, not per type.
		if (id_onReminderSettingResults_Z == IntPtr.Zero)
			id_onReminderSettingResults_Z = JNIEnv.GetMethodID (class_ref, "onReminderSettingResults", "(Z)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReminderSettingResults_Z, __args);
	}
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/detail/GVWReminderDataSourceOutput", typeof (IGVWReminderDataSourceOutputInvoker));
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	}
}
