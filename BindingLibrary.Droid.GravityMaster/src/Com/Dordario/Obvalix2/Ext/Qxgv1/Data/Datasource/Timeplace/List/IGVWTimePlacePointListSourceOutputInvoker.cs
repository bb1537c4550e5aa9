/*
 * Invoker for the Java interface GVWTimePlacePointListSourceOutput, whose one method takes a list
 * and an int. Calls from managed code copy the list into a Java list and call the method by an ID
 * cached per instance. The temporary list reference is then deleted. Calls from Java arrive at
 * n_SetGVWPointEntityList_Ljava_util_List_I, which wraps the Java list and forwards both values to
 * the managed implementation. The list is untyped in both directions, so its elements pass as
 * plain objects. The constructor checks the type and keeps a global reference to the object's
 * class until Dispose.
 */
using Android.Runtime;
using static Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput", DoNotGenerateAcw = true)]
    internal class IGVWTimePlacePointListSourceOutputInvoker : Java.Lang.Object, IGVWTimePlacePointListSourceOutput
    {
        /// <summary>
        /// Global reference to the object's runtime class; this invoker owns it and Dispose frees
        /// it.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Class reference of the interface itself; Validate tests incoming handles against it.
        /// </summary>
        static new IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;
        public static IGVWTimePlacePointListSourceOutput GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IGVWTimePlacePointListSourceOutput>(handle, transfer);
        }

        /// <summary>
        /// Throws InvalidCastException naming the actual class when the object does not implement
        /// the interface.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
                    JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.data.datasource.timeplace.list.GVWTimePlacePointListSourceOutput"));
            return handle;
        }

        /// <summary>
        /// Deletes and zeroes the class reference before base disposal, so a repeated Dispose does
        /// not delete it twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs before the base constructor stores the handle.
        /// </summary>
        public IGVWTimePlacePointListSourceOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is promoted to global and the local one released, so the
            // class stays usable beyond this JNI frame.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_setGVWPointEntityList_Ljava_util_List_I;
#pragma warning disable 0169
	/// <summary>
	/// Creates the delegate on first request and returns the cached one afterwards.
	/// </summary>
	static Delegate GetSetGVWPointEntityList_Ljava_util_List_IHandler ()
	{
		if (cb_setGVWPointEntityList_Ljava_util_List_I == null)
			cb_setGVWPointEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetGVWPointEntityList_Ljava_util_List_I);
		return cb_setGVWPointEntityList_Ljava_util_List_I;
	}

	/// <summary>
	/// Entry point for Java calls: resolves the managed receiver without taking ownership, wraps
	/// the list and forwards it together with the int.
	/// </summary>
	static void n_SetGVWPointEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		IGVWTimePlacePointListSourceOutput __this = Java.Lang.Object.GetObject<IGVWTimePlacePointListSourceOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the incoming Java list as a non-generic JavaList; the caller keeps ownership of
		// the reference.
		IList p0 = (IList)Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetGVWPointEntityList (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_setGVWPointEntityList_Ljava_util_List_I;
	public unsafe void SetGVWPointEntityList (IList p0, int p1)
	{
		// Looked up on the instance's own class the first time and cached per invoker.
		if (id_setGVWPointEntityList_Ljava_util_List_I == IntPtr.Zero)
			id_setGVWPointEntityList_Ljava_util_List_I = JNIEnv.GetMethodID (class_ref, "setGVWPointEntityList", "(Ljava/util/List;I)V");
		// Copies the managed list into a Java list and returns a local reference to it.
		IntPtr native_p0 = Android.Runtime.JavaList.ToLocalJniHandle (p0);
		// Two stack slots hold the list reference and the int, in the order of the JNI signature.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setGVWPointEntityList_Ljava_util_List_I, __args);
		// Deleted after the call so repeated calls do not pile up local references in the current
		// JNI frame.
		JNIEnv.DeleteLocalRef (native_p0);
	}
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput", typeof (IGVWTimePlacePointListSourceOutputInvoker));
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
