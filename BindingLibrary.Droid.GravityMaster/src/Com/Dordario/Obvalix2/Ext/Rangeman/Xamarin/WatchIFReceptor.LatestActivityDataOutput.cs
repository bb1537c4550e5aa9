/*
 * Binds the Java callback interface `WatchIFReceptor$LatestActivityDataOutput`, whose one method
 * takes a Java `Date` and two Java string arrays. The invoker copies managed arrays into new Java
 * arrays before calling Java, then copies them back into the managed arrays afterwards. The native
 * callback does the reverse: it converts the Java arrays to managed `string[]`, calls the managed
 * implementation, and writes the arrays back to Java. Either way, element changes made by the
 * callee are visible to the caller once the call returns. Class reference, method ID and callback
 * delegate are cached the same way as in the other invoker types.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        partial interface ILatestActivityDataOutput
        {
			/// <summary>
			/// The JNI signature lists a `Date` and two `String[]` parameters with a void return,
			/// and it must match the string passed to `GetMethodID` below.
			/// </summary>
			[Register ("onLatestActivityData", "(Ljava/util/Date;[Ljava/lang/String;[Ljava/lang/String;)V", "GetOnLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor/ILatestActivityDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnLatestActivityData(Java.Util.Date p0, string[] p1, string[] p2);

        }

        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LatestActivityDataOutput", DoNotGenerateAcw = true)]
        internal class ILatestActivityDataOutputInvoker : Java.Lang.Object, ILatestActivityDataOutput
        {
            /// <summary>
            /// Shared peer metadata for the Java interface, used by `Validate` through
            /// `java_class_ref`.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LatestActivityDataOutput", typeof(ILatestActivityDataOutputInvoker));

            /// <summary>
            /// Global reference to the wrapped object's runtime class, owned by this instance and
            /// freed in Dispose.
            /// </summary>
            IntPtr class_ref;
            static Delegate cb_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_;
            IntPtr id_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_;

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

            public static ILatestActivityDataOutput GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<ILatestActivityDataOutput>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                // Rejects handles whose object does not implement the Java interface, before the
                // base constructor takes ownership.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.LatestActivityDataOutput"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// `Validate` runs inside the base-constructor call, so an invalid handle never becomes
            /// a wrapper; the class local reference is made global because it must outlive this JNI
            /// frame.
            /// </summary>
            public ILatestActivityDataOutputInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localRef = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localRef);
                JNIEnv.DeleteLocalRef(localRef);
            }

            /// <summary>
            /// Creates the marshalling delegate on first use and returns the same instance
            /// afterwards, so it is not rebuilt on each registration.
            /// </summary>
            static Delegate GetOnLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_Handler()
            {
                if (cb_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_ == null)
                    cb_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_));
                return cb_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Every incoming handle belongs to Java, so each wrapper and array conversion uses
            /// `DoNotTransfer` and no Java reference is deleted here.
            /// </summary>
            static void n_OnLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
            {
                var receiver = Java.Lang.Object.GetObject<ILatestActivityDataOutput>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var date = Java.Lang.Object.GetObject<Java.Util.Date>(native_p0, JniHandleOwnership.DoNotTransfer);
                // `GetArray` produces a managed copy of the Java array, so edits the receiver
                // makes are not seen by Java until the copy-back below.
                var firstValues = (string[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(string));
                var secondValues = (string[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(string));
                receiver.OnLatestActivityData(date, firstValues, secondValues);
                // Writes the possibly modified managed elements back into the original Java array;
                // the null check skips arrays that did not come across.
                if (firstValues != null)
                    JNIEnv.CopyArray(firstValues, native_p1);
                if (secondValues != null)
                    JNIEnv.CopyArray(secondValues, native_p2);
            }

            public unsafe void OnLatestActivityData(Java.Util.Date p0, string[] p1, string[] p2)
            {
                if (id_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onLatestActivityData", "(Ljava/util/Date;[Ljava/lang/String;[Ljava/lang/String;)V");
                // Builds Java arrays holding copies of the managed elements for the duration of
                // the call.
                IntPtr native_p1 = JNIEnv.NewArray(p1);
                IntPtr native_p2 = JNIEnv.NewArray(p2);
                JValue* args = stackalloc JValue[3];
                // A null managed `Date` is passed to Java as a null reference (`IntPtr.Zero`)
                // instead of dereferencing `p0`.
                args[0] = new JValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JValue(native_p1);
                args[2] = new JValue(native_p2);
                JNIEnv.CallVoidMethod(Handle, id_onLatestActivityData_Ljava_util_Date_arrayLjava_lang_String_arrayLjava_lang_String_, args);
                // Only arrays the caller supplied are copied back and their local references
                // released; the copy-back lets the caller see element changes Java made during the
                // call.
                if (p1 != null)
                {
                    JNIEnv.CopyArray(native_p1, p1);
                    JNIEnv.DeleteLocalRef(native_p1);
                }
                if (p2 != null)
                {
                    JNIEnv.CopyArray(native_p2, p2);
                    JNIEnv.DeleteLocalRef(native_p2);
                }
            }
        }
    }
}
