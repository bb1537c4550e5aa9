/*
 * Binds the Java callback interface `WatchIFReceptor$RMWTideAppDateCallback`, whose one method
 * carries three `Date` references, three ints and a boolean. The invoker packs the seven arguments
 * into a `JValue` array in signature order and calls the wrapped Java object. The native callback
 * `n_…` goes the other way: it wraps the three incoming `Date` handles without taking ownership
 * and forwards them with the primitives to the managed implementation. The callback delegate is
 * cached once per type, while the class reference and method ID are cached per invoker instance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        partial interface IRMWTideAppDateCallback
        {
            /// <summary>
            /// The parameter order in the JNI signature, `Date`, three ints, a boolean, then two
            /// more `Date`s, must match both the `JValue` slots in the invoker and the parameters
            /// of `n_OnTideAppDateResults…`.
            /// </summary>
            [Register("onTideAppDateResults", "(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V", "GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/IRMWTideAppDateCallbackInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnTideAppDateResults(Java.Util.Date p0, int p1, int p2, int p3, bool p4, Java.Util.Date p5, Java.Util.Date p6);
        }

        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RMWTideAppDateCallback", DoNotGenerateAcw = true)]
        internal class IRMWTideAppDateCallbackInvoker : Java.Lang.Object, IRMWTideAppDateCallback
        {
            /// <summary>
            /// Peer metadata for the Java interface, shared by all invokers and used by `Validate`.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$RMWTideAppDateCallback", typeof(IRMWTideAppDateCallbackInvoker));

            /// <summary>
            /// Global reference to the wrapped object's runtime class; the method ID below is
            /// resolved against it.
            /// </summary>
            IntPtr class_ref;
            static Delegate cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
            /// <summary>
            /// Resolved on the first call and then reused; it is an instance field because it
            /// depends on this instance's `class_ref`.
            /// </summary>
            IntPtr id_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            public static IRMWTideAppDateCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IRMWTideAppDateCallback>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                // Rejects Java objects that do not implement the interface with
                // `InvalidCastException`, before the base constructor takes ownership.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.RMWTideAppDateCallback"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference and zeroes it, so a repeated Dispose does nothing
            /// further, then lets the base class release the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The class local reference is made global so it stays valid after this JNI frame, and
            /// the local one is freed at once.
            /// </summary>
            public IRMWTideAppDateCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            /// <summary>
            /// Built on first request and reused; the delegate's shape matches the parameters of
            /// `n_OnTideAppDateResults…`.
            /// </summary>
            static Delegate GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler()
            {
                if (cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ == null)
                    cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIIIZLL_V(n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_));
                return cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
            }

            /// <summary>
            /// The ints and boolean arrive already marshalled, and only the three `Date` handles
            /// need wrapping.
            /// </summary>
            static void n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, bool p4, IntPtr native_p5, IntPtr native_p6)
            {
                // Java keeps ownership of every incoming reference, so each wrapper is created
                // with `DoNotTransfer` and none of them is deleted here.
                var receiver = Java.Lang.Object.GetObject<IRMWTideAppDateCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var date = Java.Lang.Object.GetObject<Java.Util.Date>(native_p0, JniHandleOwnership.DoNotTransfer);
                var firstDate = Java.Lang.Object.GetObject<Java.Util.Date>(native_p5, JniHandleOwnership.DoNotTransfer);
                var secondDate = Java.Lang.Object.GetObject<Java.Util.Date>(native_p6, JniHandleOwnership.DoNotTransfer);
                receiver.OnTideAppDateResults(date, p1, p2, p3, p4, firstDate, secondDate);
            }

            public unsafe void OnTideAppDateResults(Java.Util.Date p0, int p1, int p2, int p3, bool p4, Java.Util.Date p5, Java.Util.Date p6)
            {
                if (id_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ == IntPtr.Zero)
                    id_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ = JNIEnv.GetMethodID(class_ref, "onTideAppDateResults", "(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V");
                // Seven slots, one per parameter, in signature order; a null `Date` becomes
                // `IntPtr.Zero`, which Java receives as null.
                JValue* args = stackalloc JValue[7];
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JValue(p1);
                args[2] = new JValue(p2);
                args[3] = new JValue(p3);
                args[4] = new JValue(p4);
                args[5] = new JValue(p5 == null ? IntPtr.Zero : p5.Handle);
                args[6] = new JValue(p6 == null ? IntPtr.Zero : p6.Handle);
                JNIEnv.CallVoidMethod(Handle, id_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_, args);
            }
        }
    }
}
