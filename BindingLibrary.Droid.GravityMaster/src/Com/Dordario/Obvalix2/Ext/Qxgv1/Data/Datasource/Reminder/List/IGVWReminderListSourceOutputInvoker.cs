/*
 * Invoker that lets managed code call, and Java call back into, an implementation of
 * GVWReminderListSourceOutput, whose single method receives a list of RMData items. On the way
 * out, SetReminderList copies the managed list into a Java list. It then calls the Java method by
 * a method ID cached per instance and deletes the temporary reference. On the way in,
 * n_SetReminderList_Ljava_util_List_ wraps the incoming Java list without taking ownership and
 * passes it to the managed implementation. The constructor validates the type and holds a global
 * reference to the object's class until Dispose.
 */
using Android.Runtime;
using static Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/list/GVWReminderListSourceOutput", DoNotGenerateAcw = true)]
    internal class IGVWReminderListSourceOutputInvoker : Java.Lang.Object, IGVWReminderListSourceOutput
    {
        /// <summary>
        /// Global reference to the object's runtime class; this invoker owns it and deletes it in
        /// Dispose.
        /// </summary>
        IntPtr class_ref;
        static new IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
        public static IGVWReminderListSourceOutput GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IGVWReminderListSourceOutput>(handle, transfer);
        }

        /// <summary>
        /// Throws InvalidCastException naming the actual class when the object does not implement
        /// the interface.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                    JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.list.GVWReminderListSourceOutput"));
            return handle;
        }

        /// <summary>
        /// Deletes and zeroes the class reference, so repeated disposal does not delete it twice.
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
        /// stores it.
        /// </summary>
        public IGVWReminderListSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Promotes the class reference to global so it survives past this JNI frame, then
            // drops the local one.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_setReminderList_Ljava_util_List_;
#pragma warning disable 0169
	/// <summary>
	/// The delegate is built on the first request and then reused from the static field.
	/// </summary>
	static Delegate GetSetReminderList_Ljava_util_List_Handler ()
	{
		if (cb_setReminderList_Ljava_util_List_ == null)
			cb_setReminderList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetReminderList_Ljava_util_List_);
		return cb_setReminderList_Ljava_util_List_;
	}

	/// <summary>
	/// Entry point for Java calls: resolves the managed receiver without taking ownership, converts
	/// the list and forwards it.
	/// </summary>
	static void n_SetReminderList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		IGVWReminderListSourceOutput __this = Java.Lang.Object.GetObject<IGVWReminderListSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the Java list as a JavaList of RMData; the caller keeps ownership of the incoming
		// reference.
		IList<RMData> p0 = (IList<RMData>)JavaList<RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetReminderList (p0);
	}
#pragma warning restore 0169

	IntPtr id_setReminderList_Ljava_util_List_;
	public unsafe void SetReminderList (IList<RMData> p0)
	{
		// Resolved against the instance's own class on the first call and cached per invoker.
		if (id_setReminderList_Ljava_util_List_ == IntPtr.Zero)
			id_setReminderList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setReminderList", "(Ljava/util/List;)V");
		// Copies the managed list into a Java list and returns a local reference to it.
		IntPtr native_p0 = JavaList<RMData>.ToLocalJniHandle (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setReminderList_Ljava_util_List_, __args);
		// Deleted after the call so that repeated calls do not pile up local references in the
		// current JNI frame.
		JNIEnv.DeleteLocalRef (native_p0);
	}
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/list/GVWReminderListSourceOutput", typeof (IGVWReminderListSourceOutputInvoker));
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// The threshold class is the object's own class, captured in the constructor.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	}
}
