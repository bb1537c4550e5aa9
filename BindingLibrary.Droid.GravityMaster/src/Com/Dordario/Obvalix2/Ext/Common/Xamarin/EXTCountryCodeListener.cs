/*
 * Binds the Java callback interface EXTCountryCodeListener, whose single method receives one
 * string, in both directions. `IEXTCountryCodeListenerInvoker` wraps a Java object that implements
 * the interface, so managed calls to `SetCountryCode` become JNI calls on that object. Its static
 * handler getter, named in the interface's `Register` attribute, supplies the delegate through
 * which Java calls reach a managed implementation. `IEXTCountryCodeListenerImplementor` works the
 * other way: it backs a Java peer class and turns each setCountryCode call into a raise of its
 * `Handler` event, passing the stored sender.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Xamarin
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/interface[@name='EXTCountryCodeListener']"
    [Register("com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener", "", "Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListenerInvoker")]
    public interface IEXTCountryCodeListener : global::Android.Runtime.IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/interface[@name='EXTCountryCodeListener']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setCountryCode", "(Ljava/lang/String;)V", "GetSetCountryCode_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void SetCountryCode(string p0);

    }
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener", DoNotGenerateAcw = true)]
    internal class IEXTCountryCodeListenerInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener
    {
        /// <summary>
        /// Resolves the interface type itself; `Validate` checks handles against it through
        /// `java_class_ref`.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListener", typeof(IEXTCountryCodeListenerInvoker));
        /// <summary>
        /// Global reference to the wrapped object's runtime class, taken in the constructor and
        /// deleted in `Dispose`; method IDs are looked up against it.
        /// </summary>
        global::System.IntPtr class_ref;

        public static new IEXTCountryCodeListener GetObject(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle whose object does not implement the
        /// interface throws `InvalidCastException`, naming both classes, and is never wrapped.
        /// </summary>
        static global::System.IntPtr Validate(global::System.IntPtr handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new global::System.InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.dordario.obvalix2.ext.common.xamarin.EXTCountryCodeListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The reference is deleted and then zeroed, so a second `Dispose` finds zero and skips
            // the delete; `base.Dispose` then releases the object handle.
            if (this.class_ref != global::System.IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = global::System.IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IEXTCountryCodeListenerInvoker(global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // `GetObjectClass` returns a local reference that is only valid in the current JNI
            // frame, so it is promoted to a global one and the local is freed.
            var local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static global::System.IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override global::System.IntPtr ThresholdClass
        {
            // Returns the object's own runtime class, not the interface class that
            // `java_class_ref` holds.
            get { return this.class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }

        }

        /// <summary>
        /// The static field keeps the delegate alive and makes later calls return the same
        /// instance.
        /// </summary>
        static global::System.Delegate cb_setCountryCode_Ljava_lang_String_;

        static global::System.Delegate GetSetCountryCode_Ljava_lang_String_Handler()
        {
            if (cb_setCountryCode_Ljava_lang_String_ == null)
                cb_setCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>)n_SetCountryCode_Ljava_lang_String_);
            return cb_setCountryCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point when Java calls setCountryCode on a managed implementation: `native__this`
        /// is mapped to its managed object and the Java string is copied into a .NET string.
        /// `DoNotTransfer` is used because both references belong to the calling JNI frame.
        /// </summary>
        static void n_SetCountryCode_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Xamarin.IEXTCountryCodeListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetCountryCode(p0);
        }

        IntPtr id_setCountryCode_Ljava_lang_String_;
        public unsafe void SetCountryCode(string p0)
        {
            // The method ID is looked up once per invoker and cached in the field for later calls.
            if (id_setCountryCode_Ljava_lang_String_ == IntPtr.Zero)
                id_setCountryCode_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCountryCode", "(Ljava/lang/String;)V");
            // The Java string copy is a local reference, deleted right after the call so repeated
            // calls do not pile up local references.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(Handle, id_setCountryCode_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef(native_p0);
        }

    }

    /// <summary>
    /// Managed-side implementation backed by its own Java peer class; each instance holds one
    /// sender and one `Handler`.
    /// </summary>
    [global::Android.Runtime.Register("mono/com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListenerImplementor")]
    internal sealed class IEXTCountryCodeListenerImplementor : global::Java.Lang.Object, IEXTCountryCodeListener
    {
        object sender;

        public global::System.EventHandler<EXTCountryCodeEventArgs> Handler;

        /// <summary>
        /// The base constructor starts creating the Java instance with signature `()V` and takes
        /// ownership of its local reference; `FinishCreateInstance` then runs the Java constructor.
        /// </summary>
        public IEXTCountryCodeListenerImplementor(object sender) :
            base(global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/dordario/obvalix2/ext/common/xamarin/EXTCountryCodeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        public void SetCountryCode(string p0)
        {
            // Copying `Handler` to a local before the null check means a handler removed between
            // the check and the call cannot cause a null dereference; with no handler, the call
            // from Java does nothing.
            global::System.EventHandler<EXTCountryCodeEventArgs> __h = Handler;
            if (__h != null)
                __h(sender, new EXTCountryCodeEventArgs(p0));
        }

        /// <summary>
        /// Returns true when no handler is attached.
        /// </summary>
        internal static bool __IsEmpty(IEXTCountryCodeListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
