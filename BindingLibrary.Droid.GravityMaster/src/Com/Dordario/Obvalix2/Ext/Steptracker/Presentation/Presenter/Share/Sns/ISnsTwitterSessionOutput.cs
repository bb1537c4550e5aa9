/*
 * Lets managed code use the step tracker's primitive-boolean session callback from either side.
 * Java can call a managed implementation, and managed code can call a Java one through
 * ISnsTwitterSessionOutputInvoker. The invoker checks the handle's type when it is built and keeps
 * a global reference to the object's class. It looks up and caches the method ID on the first call
 * and frees the class reference on disposal. The static handler sends calls from Java to the
 * managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Sns {
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionOutput", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Sns.ISnsTwitterSessionOutputInvoker")]
    public interface ISnsTwitterSessionOutput : IJavaObject, IDisposable {
        [Register("isTwitterSession", "(Z)V", "GetIsTwitterSession_ZHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Sns.ISnsTwitterSessionOutputInvoker, BindingLibrary.Droid.GravityMaster")]
        void IsTwitterSession(bool p0);
    }

    /// <summary>
    /// DoNotGenerateAcw stops a Java wrapper class from being emitted, because the Java interface
    /// already exists and this class only wraps instances of it.
    /// </summary>
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionOutput", DoNotGenerateAcw = true)]
    internal class ISnsTwitterSessionOutputInvoker : Java.Lang.Object, ISnsTwitterSessionOutput {
        internal static readonly JniPeerMembers _members = new JniPeerMembers("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionOutput", typeof(ISnsTwitterSessionOutputInvoker));

        private static Delegate cb_isTwitterSession_Z;
        /// <summary>
        /// Each instance holds its own global reference to the runtime class of the wrapped object.
        /// The constructor sets it, and Dispose deletes it.
        /// </summary>
        private IntPtr class_ref;
        /// <summary>
        /// The method ID is per instance and starts at zero until the first IsTwitterSession call
        /// resolves it against class_ref.
        /// </summary>
        private IntPtr id_isTwitterSession_Z;

        private static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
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

        public static ISnsTwitterSessionOutput GetObject(IntPtr handle, JniHandleOwnership transfer) {
            return Java.Lang.Object.GetObject<ISnsTwitterSessionOutput>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor takes ownership. A handle that does not implement the
        /// Java interface fails here with InvalidCastException instead of failing later at call
        /// time.
        /// </summary>
        private static IntPtr Validate(IntPtr handle) {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref)) {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle),
                    "com.dordario.obvalix2.ext.steptracker.presentation.presenter.share.sns.SnsTwitterSessionOutput"));
            }
            return handle;
        }

        /// <summary>
        /// The class reference is deleted only when it is non-zero and is then zeroed, so a second
        /// Dispose does not delete the same global reference twice.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (class_ref != IntPtr.Zero) {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public ISnsTwitterSessionOutputInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer) {
            // GetObjectClass returns a local reference that lasts only for the current JNI frame.
            // It is promoted to a global reference so class_ref stays valid for later calls, and
            // the local reference is then freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        /// <summary>
        /// The delegate is created once and cached in a static field, so every registration shares
        /// one wrapper around n_IsTwitterSession_Z.
        /// </summary>
        private static Delegate GetIsTwitterSession_ZHandler() {
            if (cb_isTwitterSession_Z == null) {
                cb_isTwitterSession_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_IsTwitterSession_Z));
            }
            return cb_isTwitterSession_Z;
        }

        /// <summary>
        /// Java calls this entry point. It looks up the managed peer without taking ownership of
        /// native__this and passes the primitive flag on unchanged.
        /// </summary>
        private static void n_IsTwitterSession_Z(IntPtr jnienv, IntPtr native__this, bool p0) {
            ISnsTwitterSessionOutput output = Java.Lang.Object.GetObject<ISnsTwitterSessionOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            output.IsTwitterSession(p0);
        }

        /// <summary>
        /// The method ID comes from the object's own class rather than the interface class. After
        /// the first call it is reused, and the single argument is placed in a stack buffer for the
        /// duration of the call.
        /// </summary>
        public unsafe void IsTwitterSession(bool p0) {
            if (id_isTwitterSession_Z == IntPtr.Zero) {
                id_isTwitterSession_Z = JNIEnv.GetMethodID(class_ref, "isTwitterSession", "(Z)V");
            }
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_isTwitterSession_Z, args);
        }
    }
}
