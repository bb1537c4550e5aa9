/*
 * Lets managed code call the Java `WatchIFReceptor$IsDisplayedOutput` interface and receive calls
 * on it, carrying a single boolean in each direction. `IIsDisplayedOutputInvoker` wraps a Java
 * object that implements the interface. `SetIsDisplayed` turns a managed call into a JNI call on
 * the wrapped object. `n_SetIsDisplayed_Z` works the other way: Java invokes it through the
 * delegate from `GetSetIsDisplayed_ZHandler`, and it forwards the call to the managed
 * implementation. The static callback delegate is cached once for the whole type, while the class
 * reference and method ID belong to each wrapped instance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        partial interface IIsDisplayedOutput
        {
            /// <summary>
            /// The third argument names the connector method on the invoker type that the runtime
            /// calls to get the native callback delegate for this Java method.
            /// </summary>
            [Register("setIsDisplayed", "(Z)V", "GetSetIsDisplayed_ZHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IIsDisplayedOutputInvoker, BindingLibrary.Droid.GravityMaster")]
            void SetIsDisplayed(bool p0);
        }

        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput", DoNotGenerateAcw = true)]
        internal class IIsDisplayedOutputInvoker : Java.Lang.Object, IIsDisplayedOutput
        {
            /// <summary>
            /// Peer metadata is resolved once for the Java interface type and shared by every
            /// invoker instance.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput", typeof(IIsDisplayedOutputInvoker));

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, created in the
            /// constructor and released in Dispose.
            /// </summary>
            IntPtr class_ref;
            /// <summary>
            /// The callback delegate is cached statically, so it is created once and reused for
            /// every Java-to-managed call.
            /// </summary>
            static Delegate cb_setIsDisplayed_Z;
            /// <summary>
            /// The method ID is looked up lazily on first call and cached per instance, because it
            /// is resolved against this instance's `class_ref`.
            /// </summary>
            IntPtr id_setIsDisplayed_Z;

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the runtime class of the wrapped object rather than the interface class, so
            /// lookups target the concrete implementation.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static IIsDisplayedOutput GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IIsDisplayedOutput>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor takes ownership of the handle, so a Java object
            /// that does not implement the interface is rejected with `InvalidCastException` before
            /// any wrapper is built.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.IsDisplayedOutput"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference before the base dispose; zeroing the field keeps
            /// a second Dispose from deleting it twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// `GetObjectClass` returns a local reference that is only valid for the current JNI
            /// frame, so it is promoted to a global reference and the local one is freed at once.
            /// </summary>
            public IIsDisplayedOutputInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            static Delegate GetSetIsDisplayed_ZHandler()
            {
                if (cb_setIsDisplayed_Z == null)
                    cb_setIsDisplayed_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetIsDisplayed_Z));
                return cb_setIsDisplayed_Z;
            }

            /// <summary>
            /// Java owns `native__this`, so `DoNotTransfer` keeps the managed wrapper from freeing
            /// it; the boolean arrives already marshalled and is passed straight through.
            /// </summary>
            static void n_SetIsDisplayed_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                var receiver = Java.Lang.Object.GetObject<IIsDisplayedOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                receiver.SetIsDisplayed(p0);
            }

            public unsafe void SetIsDisplayed(bool p0)
            {
                if (id_setIsDisplayed_Z == IntPtr.Zero)
                    id_setIsDisplayed_Z = JNIEnv.GetMethodID(class_ref, "setIsDisplayed", "(Z)V");
                // One `JValue` slot for the single `Z` (boolean) parameter of the `(Z)V`
                // signature.
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(Handle, id_setIsDisplayed_Z, args);
            }
        }
    }
}
