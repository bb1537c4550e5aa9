/*
 * Binds a Java class and its nested types so that C# can call their methods and fields through
 * JNI, and so that Java can call back into C# overrides and implementations. WatchIFReceptor's
 * public virtual methods pack their arguments into a JNI argument buffer and call the Java method
 * by name and signature through one shared peer-member table. Each is paired with a static n_
 * method and a cached delegate, which carry calls from Java back into an overriding managed
 * subclass. The nested observer interface and its invoker let C# call Java objects that implement
 * that interface; LibraryInitialize is the one method here that takes such an observer. RMData,
 * CityData, WTData and WTInfoData read and write Java instance fields on every property access,
 * and the results and list methods carry them across. String and list handles made for arguments
 * are local references deleted after the call, and GC.KeepAlive holds borrowed wrappers until Java
 * returns.
 */
using System;
using System.Collections.Generic;
using Java.IO;
using Android.Content;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
    public class WatchIFReceptor : global::Java.Lang.Object
    {

        /// <summary>
        /// One table for the Java class named in the string. It resolves that class once and caches
        /// method and field IDs under the "name.signature" keys used throughout this type, so every
        /// call below shares it. The typeof argument tells it which managed type is the binding
        /// itself. The virtual-call helpers compare an object's runtime type against that to choose
        /// how to dispatch.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor", typeof (WatchIFReceptor));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer table. It is internal so other
        /// bindings in this assembly can test instances against it. The table owns this handle, so
        /// callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this type's own table, so the base-class helpers resolve members on
        /// this Java class rather than on java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Reports this binding's own Java class as the threshold class. Together with
        /// ThresholdType below, it marks where this binding sits in the type hierarchy for the
        /// runtime's dispatch checks.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the type the peer table was built for, which is
        /// WatchIFReceptor itself, not the runtime type of a subclass instance.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for when the runtime must surface a handle of
        /// this class as a managed object. transfer says whether the wrapper takes over the
        /// incoming reference (TransferLocalRef, TransferGlobalRef) or leaves it with the caller
        /// (DoNotTransfer).
        /// </summary>
        protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/constructor[@name='WatchIFReceptor' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe WatchIFReceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes a zero handle, so a non-zero handle here means the Java object
            // already exists and this constructor is running during its activation. Creating a
            // second Java object at this point would leave two Java objects for one managed peer,
            // so the method returns.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object for GetType(), not for this class. For the binding itself
            // that is the bound Java class; for a managed subclass it is that subclass's
            // registered Java counterpart, which is why the runtime type is passed.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle is attached before the Java constructor runs, so any callback the
            // constructor makes into managed code finds this peer. TransferLocalRef lets the
            // wrapper take over the local reference returned by StartCreateInstance.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the no-argument Java constructor "()V" on the allocated object. Without this
            // step the Java object would exist, but its constructor would never have run.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Reads the static Java getInstance on every access. Nothing is cached on the managed
        /// side, so whatever object Java returns at that moment is what the caller gets.
        /// </summary>
        public static unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor Instance {
            [Register ("getInstance", "()Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor;", "")]
            get {
                // Static call with no arguments, hence null for the argument pointer. The method
                // ID is cached in _members under this key after the first call.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor;", null);
                // TransferLocalRef lets the result wrapper own and release the returned local
                // reference. If a managed peer is already registered for that Java object, it can
                // be returned instead of a new wrapper. A null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for the Java-to-managed path of dummyShowReminderOnBoarding. It is built on the
        /// first request and then reused, and the static field keeps it reachable while native code
        /// may still call through it.
        /// </summary>
        static Delegate cb_dummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of DummyShowReminderOnBoarding, so the runtime finds
        /// this method by name when a managed subclass overrides it and Java needs a native entry
        /// point. JNINativeWrapper.CreateDelegate wraps the static n_ method so that managed
        /// exceptions pass through the runtime's exception handling instead of unwinding straight
        /// into Java frames.
        /// </summary>
        static Delegate GetDummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            // The delegate is built only on the first call and returned from the field afterwards.
            // The cast to _JniMarshal_PPLL_V fixes its native shape: env pointer, this pointer,
            // two object handles and a void return.
            if (cb_dummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_dummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_);
            return cb_dummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point Java reaches when dummyShowReminderOnBoarding runs on an object whose
        /// managed type overrides it. Every handle here is a local reference owned by the calling
        /// JNI frame, which is why each conversion uses DoNotTransfer and nothing is deleted.
        /// </summary>
        static void n_DummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            // Finds the managed peer for the Java this. For an overriding subclass that peer
            // already exists, so this resolves to it rather than to a fresh wrapper.
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string into a managed string; a zero handle gives null.
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            // Virtual call, so the subclass override runs. If that override calls base, the
            // outgoing method below sends the call back to the Java implementation.
            __this.DummyShowReminderOnBoarding (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='dummyShowReminderOnBoarding' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("dummyShowReminderOnBoarding", "(Landroid/content/Context;Ljava/lang/String;)V", "GetDummyShowReminderOnBoarding_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void DummyShowReminderOnBoarding (global::Android.Content.Context p0, string p1)
        {
            // The Java string is created as a local reference before the try, so the finally
            // always has a value to delete. A null p1 gives a zero handle, which Java reads as
            // null, and deleting a zero handle does nothing.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Stack buffer of two JNI argument slots, one per Java parameter in signature
                // order: slot 0 takes the Context and slot 1 the String.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null context goes out as a zero handle, which Java sees as null. The cast to
                // Java.Lang.Object is there to reach the Handle property.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // InvokeVirtualVoidMethod looks up the method ID by its "name.signature" key and
                // caches it in _members. It calls virtually when this object's runtime type is the
                // binding itself, and non-virtually on this Java class when it is a managed
                // subclass, so an override that calls base does not recurse back into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("dummyShowReminderOnBoarding.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                // Local references come from a limited per-frame table. Deleting each one here
                // keeps repeated calls on a long-running thread from filling it.
                JNIEnv.DeleteLocalRef (native_p1);
                // Only the context's raw handle sits in the buffer. KeepAlive keeps its wrapper
                // reachable until Java returns, because collecting the wrapper early could release
                // that handle while the call is still using it.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cached delegate for execHomeMenuOnTP, which takes two strings. It follows the same lazy
        /// pattern as the other cb_ fields.
        /// </summary>
        static Delegate cb_execHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetExecHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            // The shape _JniMarshal_PPLL_V matches two object handles; here both are
            // java.lang.String.
            if (cb_execHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_execHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ExecHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_);
            return cb_execHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Both strings arrive as handles owned by Java's frame and are converted to managed
        /// strings before the override runs, so the override never handles raw JNI references.
        /// </summary>
        static void n_ExecHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ExecHomeMenuOnTP (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='execHomeMenuOnTP' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("execHomeMenuOnTP", "(Ljava/lang/String;Ljava/lang/String;)V", "GetExecHomeMenuOnTP_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void ExecHomeMenuOnTP (string p0, string p1)
        {
            // Both Java strings are created up front, and the finally deletes each of them however
            // the call ends.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Two slots in the order of the signature (Ljava/lang/String;Ljava/lang/String;)V:
                // p0 first, then p1. Swapping them would swap the values Java sees, with no type
                // error, since both are strings.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("execHomeMenuOnTP.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // No KeepAlive is needed here. Both arguments are local references this method
                // created and owns, not handles borrowed from managed wrappers.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Delegate for the one method in this class that returns an object. Its shape
        /// _JniMarshal_PPL_L takes one handle and returns one.
        /// </summary>
        static Delegate cb_execHomeMenuOnTPCountryCode_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetExecHomeMenuOnTPCountryCode_Ljava_lang_String_Handler ()
        {
            if (cb_execHomeMenuOnTPCountryCode_Ljava_lang_String_ == null)
                cb_execHomeMenuOnTPCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExecHomeMenuOnTPCountryCode_Ljava_lang_String_);
            return cb_execHomeMenuOnTPCountryCode_Ljava_lang_String_;
        }

        /// <summary>
        /// Returns IntPtr because Java expects a jstring back. The override's result becomes a new
        /// local reference that JNI hands to the Java caller, and a null result becomes a zero
        /// handle, which Java reads as null.
        /// </summary>
        static IntPtr n_ExecHomeMenuOnTPCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string __ret = __this.ExecHomeMenuOnTPCountryCode (p0);
            return JNIEnv.NewString (__ret);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='execHomeMenuOnTPCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("execHomeMenuOnTPCountryCode", "(Ljava/lang/String;)Ljava/lang/String;", "GetExecHomeMenuOnTPCountryCode_Ljava_lang_String_Handler")]
        public virtual unsafe string ExecHomeMenuOnTPCountryCode (string p0)
        {
            // The argument string is created before the try so that the finally can delete it.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The Java result comes back as a JniObjectReference that holds a local reference
                // to a java.lang.String.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("execHomeMenuOnTPCountryCode.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // GetString with TransferLocalRef converts the result and then deletes its
                // reference, so nothing is left to release. A null Java result comes back as null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Only the argument reference needs deleting here. The result reference was
                // already released while the return value was being computed, which happens before
                // this finally runs.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Delegate for libraryInitialize, the method that receives the observer interface and a
        /// Context.
        /// </summary>
        static Delegate cb_libraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetLibraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_Handler ()
        {
            // Same PPLL_V shape as the two-string methods. JNI sees only two object handles,
            // whatever their Java types are.
            if (cb_libraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_ == null)
                cb_libraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LibraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_);
            return cb_libraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_;
        }

        static void n_LibraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The observer handle is resolved through the interface type. If the Java object has
            // no managed peer, the runtime wraps it in IEXTQxgv1WatchIFObserverInvoker, which the
            // interface's Register attribute names.
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
            // The override receives both arguments as managed objects. Their handles stay valid
            // only as long as the wrappers hold them, not past the Java frame's local references.
            __this.LibraryInitialize (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.EXTQxgv1WatchIFObserver'] and parameter[2][@type='android.content.Context']]"
        [Register ("libraryInitialize", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;Landroid/content/Context;)V", "GetLibraryInitialize_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_EXTQxgv1WatchIFObserver_Landroid_content_Context_Handler")]
        public virtual unsafe void LibraryInitialize (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver p0, global::Android.Content.Context p1)
        {
            // No argument references are created here: both parameters are existing wrappers whose
            // handles are borrowed, so the finally only has to keep them alive.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The cast to Java.Lang.Object reaches Handle on the interface argument. An
                // implementation of the interface that does not derive from Java.Lang.Object fails
                // this cast at run time with InvalidCastException.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // The signature names the nested Java type as
                // WatchIFReceptor$EXTQxgv1WatchIFObserver, with a $, which is how JNI writes inner
                // classes. Writing a dot instead would make the method lookup fail.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("libraryInitialize.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver;Landroid/content/Context;)V", this, __args);
            } finally {
                // Both wrappers stay reachable until Java returns, because only their raw handles
                // were placed in the buffer.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Delegate for onHomeTimeDSTSettingResults, which takes a single boolean.
        /// </summary>
        static Delegate cb_onHomeTimeDSTSettingResults_Z;
#pragma warning disable 0169
        static Delegate GetOnHomeTimeDSTSettingResults_ZHandler ()
        {
            if (cb_onHomeTimeDSTSettingResults_Z == null)
                cb_onHomeTimeDSTSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnHomeTimeDSTSettingResults_Z);
            return cb_onHomeTimeDSTSettingResults_Z;
        }

        /// <summary>
        /// In the shape PPZ_V the boolean arrives as a plain value, so p0 needs no handle lookup or
        /// conversion.
        /// </summary>
        static void n_OnHomeTimeDSTSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Only the Java this needs resolving; p0 is passed straight to the override.
            __this.OnHomeTimeDSTSettingResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onHomeTimeDSTSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onHomeTimeDSTSettingResults", "(Z)V", "GetOnHomeTimeDSTSettingResults_ZHandler")]
        public virtual unsafe void OnHomeTimeDSTSettingResults (bool p0)
        {
            // No try/finally here: a bool argument creates no reference and borrows no wrapper, so
            // there is nothing to release or keep alive.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // Signature (Z)V: one boolean and a void return; JniArgumentValue's bool overload
            // fills the slot in the form JNI expects.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onHomeTimeDSTSettingResults.(Z)V", this, __args);
        }

        /// <summary>
        /// Delegate for onHomeTimeInfoResults, which receives one WTInfoData object.
        /// </summary>
        static Delegate cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
#pragma warning disable 0169
        static Delegate GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
        {
            if (cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
                cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_);
            return cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
        }

        static void n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Resolves the WTInfoData handle to its registered managed peer, or to a new wrapper
            // built through WTInfoData's protected (IntPtr, JniHandleOwnership) constructor.
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnHomeTimeInfoResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onHomeTimeInfoResults' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
        [Register ("onHomeTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
        public virtual unsafe void OnHomeTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
        {
            // The try exists only so that KeepAlive runs however the call ends; no reference is
            // created here.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // WTInfoData derives from Java.Lang.Object, so Handle is read without the cast
                // that the interface and Context arguments need. A null argument is sent as a zero
                // handle.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onHomeTimeInfoResults.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for onReminderSettingListResults, which takes a java.util.List whose elements
        /// are RMData.
        /// </summary>
        static Delegate cb_onReminderSettingListResults_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnReminderSettingListResults_Ljava_util_List_Handler ()
        {
            if (cb_onReminderSettingListResults_Ljava_util_List_ == null)
                cb_onReminderSettingListResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReminderSettingListResults_Ljava_util_List_);
            return cb_onReminderSettingListResults_Ljava_util_List_;
        }

        static void n_OnReminderSettingListResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // FromJniHandle wraps the incoming list handle as an IList<RMData>. DoNotTransfer
            // leaves the caller's local reference with Java's frame.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnReminderSettingListResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onReminderSettingListResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData&gt;']]"
        [Register ("onReminderSettingListResults", "(Ljava/util/List;)V", "GetOnReminderSettingListResults_Ljava_util_List_Handler")]
        public virtual unsafe void OnReminderSettingListResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0)
        {
            // Produces a java.util.List local reference for p0. The JNI signature erases the
            // element type to plain List, so nothing checks the RMData element type at the
            // boundary.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Signature (Ljava/util/List;)V: one list and a void return.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onReminderSettingListResults.(Ljava/util/List;)V", this, __args);
            } finally {
                // The list reference this method obtained is deleted first, and p0 is then kept
                // reachable up to that point.
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for onReminderSettingResults; it shares the PPZ_V shape with the other boolean
        /// results callbacks.
        /// </summary>
        static Delegate cb_onReminderSettingResults_Z;
#pragma warning disable 0169
        static Delegate GetOnReminderSettingResults_ZHandler ()
        {
            if (cb_onReminderSettingResults_Z == null)
                cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
            return cb_onReminderSettingResults_Z;
        }

        /// <summary>
        /// The Java this is resolved, and the boolean is passed through as it arrived.
        /// </summary>
        static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnReminderSettingResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler")]
        public virtual unsafe void OnReminderSettingResults (bool p0)
        {
            // One slot holding the bool; there is nothing to clean up afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onReminderSettingResults.(Z)V", this, __args);
        }

        /// <summary>
        /// Delegate for onWatchStatusResults, which takes an int and a string.
        /// </summary>
        static Delegate cb_onWatchStatusResults_ILjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnWatchStatusResults_ILjava_lang_String_Handler ()
        {
            if (cb_onWatchStatusResults_ILjava_lang_String_ == null)
                cb_onWatchStatusResults_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnWatchStatusResults_ILjava_lang_String_);
            return cb_onWatchStatusResults_ILjava_lang_String_;
        }

        /// <summary>
        /// Mixed arguments: p0 is already an int when it arrives from JNI, while p1 is a handle
        /// that needs conversion. The shape PPIL_V lists them in that order.
        /// </summary>
        static void n_OnWatchStatusResults_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnWatchStatusResults (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchStatusResults' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
        [Register ("onWatchStatusResults", "(ILjava/lang/String;)V", "GetOnWatchStatusResults_ILjava_lang_String_Handler")]
        public virtual unsafe void OnWatchStatusResults (int p0, string p1)
        {
            // Only the string needs a Java reference; the int goes into its slot as a plain value.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Slot 0 takes the int directly and slot 1 the string reference, matching
                // (ILjava/lang/String;)V. The int overload of JniArgumentValue keeps the value
                // 32-bit.
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onWatchStatusResults.(ILjava/lang/String;)V", this, __args);
            } finally {
                // Only the string reference is owned here, and the int needs no cleanup.
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        /// <summary>
        /// Delegate for onWorldTimeCityListResults, which carries a list of CityData.
        /// </summary>
        static Delegate cb_onWorldTimeCityListResults_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetOnWorldTimeCityListResults_Ljava_util_List_Handler ()
        {
            if (cb_onWorldTimeCityListResults_Ljava_util_List_ == null)
                cb_onWorldTimeCityListResults_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWorldTimeCityListResults_Ljava_util_List_);
            return cb_onWorldTimeCityListResults_Ljava_util_List_;
        }

        static void n_OnWorldTimeCityListResults_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same list wrapping as the reminder list callback, typed here as CityData; the Java
            // side only declares java.util.List.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnWorldTimeCityListResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWorldTimeCityListResults' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.CityData&gt;']]"
        [Register ("onWorldTimeCityListResults", "(Ljava/util/List;)V", "GetOnWorldTimeCityListResults_Ljava_util_List_Handler")]
        public virtual unsafe void OnWorldTimeCityListResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0)
        {
            // Turns the managed list into a java.util.List local reference for the call.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeCityListResults.(Ljava/util/List;)V", this, __args);
            } finally {
                // The list reference is deleted, and p0 is kept alive until after that point.
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for onWorldTimeInfoResults. Its shape and conversions match
        /// onHomeTimeInfoResults; the two differ only in the Java method they reach.
        /// </summary>
        static Delegate cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
#pragma warning disable 0169
        static Delegate GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
        {
            if (cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
                cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_);
            return cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
        }

        static void n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The WTInfoData handle is resolved to a peer or wrapper in the same way as in the
            // home-time callback.
            global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnWorldTimeInfoResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWorldTimeInfoResults' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
        [Register ("onWorldTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
        public virtual unsafe void OnWorldTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null WTInfoData goes out as a zero handle.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeInfoResults.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for onWorldTimeSettingResults, another single-boolean callback.
        /// </summary>
        static Delegate cb_onWorldTimeSettingResults_Z;
#pragma warning disable 0169
        static Delegate GetOnWorldTimeSettingResults_ZHandler ()
        {
            if (cb_onWorldTimeSettingResults_Z == null)
                cb_onWorldTimeSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnWorldTimeSettingResults_Z);
            return cb_onWorldTimeSettingResults_Z;
        }

        static void n_OnWorldTimeSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWorldTimeSettingResults (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWorldTimeSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register ("onWorldTimeSettingResults", "(Z)V", "GetOnWorldTimeSettingResults_ZHandler")]
        public virtual unsafe void OnWorldTimeSettingResults (bool p0)
        {
            // One bool slot, with no references to create or release.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onWorldTimeSettingResults.(Z)V", this, __args);
        }

        /// <summary>
        /// Delegate for requestIsDisplay, which takes no arguments.
        /// </summary>
        static Delegate cb_requestIsDisplay;
#pragma warning disable 0169
        static Delegate GetRequestIsDisplayHandler ()
        {
            if (cb_requestIsDisplay == null)
                cb_requestIsDisplay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestIsDisplay);
            return cb_requestIsDisplay;
        }

        /// <summary>
        /// Shape PP_V carries only the env and this pointers, because the Java method has no
        /// parameters.
        /// </summary>
        static void n_RequestIsDisplay (IntPtr jnienv, IntPtr native__this)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.RequestIsDisplay ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='requestIsDisplay' and count(parameter)=0]"
        [Register ("requestIsDisplay", "()V", "GetRequestIsDisplayHandler")]
        public virtual unsafe void RequestIsDisplay ()
        {
            // Passes null for the argument pointer because the signature ()V has no parameters.
            // The method ID is cached in _members after the first call, like every other key.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("requestIsDisplay.()V", this, null);
        }

        /// <summary>
        /// Delegate for sendAppDate, which takes a Date and a double.
        /// </summary>
        static Delegate cb_sendAppDate_Ljava_util_Date_D;
#pragma warning disable 0169
        static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
        {
            if (cb_sendAppDate_Ljava_util_Date_D == null)
                cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
            return cb_sendAppDate_Ljava_util_Date_D;
        }

        /// <summary>
        /// The double p1 arrives by value in the shape PPLD_V, after the Date handle.
        /// </summary>
        static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SendAppDate (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendAppDate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
        [Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
        public virtual unsafe void SendAppDate (global::Java.Util.Date p0, double p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null Date goes out as a zero handle.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // JniArgumentValue's double overload fills slot 1 as a JNI double, matching the D
                // in (Ljava/util/Date;D)V. Passing a float-typed value would still widen to double
                // before it reached this line.
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendAppDate.(Ljava/util/Date;D)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for sendPoints, the widest method in this class, with four parameters.
        /// </summary>
        static Delegate cb_sendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetSendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_Handler ()
        {
            if (cb_sendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_ == null)
                cb_sendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIL_V) n_SendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_);
            return cb_sendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_;
        }

        /// <summary>
        /// The Java parameters arrive in order as a list of Date, a String, an int and a Context.
        /// Only the int comes by value; the other three are handles.
        /// </summary>
        static void n_SendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The list is wrapped as IList<Java.Util.Date>, so its elements reach the override as
            // Java Date wrappers rather than DateTime values.
            global::System.Collections.Generic.IList<global::Java.Util.Date> p0 = global::Android.Runtime.JavaList<global::Java.Util.Date>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.SendPoints (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendPoints' and count(parameter)=4 and parameter[1][@type='java.util.List&lt;java.util.Date&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='android.content.Context']]"
        [Register ("sendPoints", "(Ljava/util/List;Ljava/lang/String;ILandroid/content/Context;)V", "GetSendPoints_Ljava_util_List_Ljava_lang_String_ILandroid_content_Context_Handler")]
        public virtual unsafe void SendPoints (global::System.Collections.Generic.IList<global::Java.Util.Date> p0, string p1, int p2, global::Android.Content.Context p3)
        {
            // The list and string references are both created before the try, and both are deleted
            // in the finally.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Util.Date>.ToLocalJniHandle (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Four slots matching
                // (Ljava/util/List;Ljava/lang/String;ILandroid/content/Context;)V: 0 the list, 1
                // the string, 2 the int, 3 the context.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                __args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendPoints.(Ljava/util/List;Ljava/lang/String;ILandroid/content/Context;)V", this, __args);
            } finally {
                // Two owned references are deleted, and two wrappers are kept alive: p0, from
                // which the list handle was produced, and p3, whose raw handle was passed.
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p3);
            }
        }

        /// <summary>
        /// Delegate for showHomeTimeDSTSetting, which takes only a Context.
        /// </summary>
        static Delegate cb_showHomeTimeDSTSetting_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowHomeTimeDSTSetting_Landroid_content_Context_Handler ()
        {
            if (cb_showHomeTimeDSTSetting_Landroid_content_Context_ == null)
                cb_showHomeTimeDSTSetting_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowHomeTimeDSTSetting_Landroid_content_Context_);
            return cb_showHomeTimeDSTSetting_Landroid_content_Context_;
        }

        /// <summary>
        /// The Context handle is resolved to its peer or a new wrapper before the override runs.
        /// </summary>
        static void n_ShowHomeTimeDSTSetting_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ShowHomeTimeDSTSetting (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showHomeTimeDSTSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("showHomeTimeDSTSetting", "(Landroid/content/Context;)V", "GetShowHomeTimeDSTSetting_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowHomeTimeDSTSetting (global::Android.Content.Context p0)
        {
            // Only KeepAlive is needed here, since the context handle is borrowed and nothing is
            // created.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is sent as a zero handle.
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showHomeTimeDSTSetting.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for showReminderSetting. It has the Context-plus-String shape of
        /// dummyShowReminderOnBoarding, but its own Java method.
        /// </summary>
        static Delegate cb_showReminderSetting_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowReminderSetting_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            if (cb_showReminderSetting_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showReminderSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowReminderSetting_Landroid_content_Context_Ljava_lang_String_);
            return cb_showReminderSetting_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// The conversions are identical to dummyShowReminderOnBoarding's entry point; only the
        /// method finally called differs.
        /// </summary>
        static void n_ShowReminderSetting_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowReminderSetting (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showReminderSetting' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("showReminderSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowReminderSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowReminderSetting (global::Android.Content.Context p0, string p1)
        {
            // The string becomes a local reference before the try.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // Slot 0 holds the context and slot 1 the string; the order follows
                // (Landroid/content/Context;Ljava/lang/String;)V.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showReminderSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                // The owned string reference is deleted, and the borrowed context is kept alive.
                JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for showTimePlaceDetail, another Context-plus-String method.
        /// </summary>
        static Delegate cb_showTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            if (cb_showTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_);
            return cb_showTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// The context and the string are converted, then the possibly overridden method runs.
        /// </summary>
        static void n_ShowTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowTimePlaceDetail (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showTimePlaceDetail' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("showTimePlaceDetail", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowTimePlaceDetail_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowTimePlaceDetail (global::Android.Content.Context p0, string p1)
        {
            // The string reference is made before the try, to be deleted in the finally.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // Calls the Java method with the context in slot 0 and the string in slot 1.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showTimePlaceDetail.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for showTimePlaceList, which has the same parameter shape as
        /// showTimePlaceDetail.
        /// </summary>
        static Delegate cb_showTimePlaceList_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowTimePlaceList_Landroid_content_Context_Ljava_lang_String_Handler ()
        {
            if (cb_showTimePlaceList_Landroid_content_Context_Ljava_lang_String_ == null)
                cb_showTimePlaceList_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowTimePlaceList_Landroid_content_Context_Ljava_lang_String_);
            return cb_showTimePlaceList_Landroid_content_Context_Ljava_lang_String_;
        }

        /// <summary>
        /// The context is resolved and the string converted before dispatch to the managed method.
        /// </summary>
        static void n_ShowTimePlaceList_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowTimePlaceList (p0, p1);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showTimePlaceList' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("showTimePlaceList", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowTimePlaceList_Landroid_content_Context_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowTimePlaceList (global::Android.Content.Context p0, string p1)
        {
            // The string reference is made before the try, to be deleted in the finally.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                // Calls the Java method with the context in slot 0 and the string in slot 1.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showTimePlaceList.(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for showWTSelectPointTop, which takes a Context, an int, a list of WTData and a
        /// String.
        /// </summary>
        static Delegate cb_showWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_Handler ()
        {
            if (cb_showWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_ == null)
                cb_showWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_ShowWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_);
            return cb_showWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_;
        }

        /// <summary>
        /// The shape PPLILL_V lists a handle, an int, a handle and a handle, matching Context, int,
        /// list and string in Java parameter order.
        /// </summary>
        static void n_ShowWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The incoming list is wrapped as IList<WTData>; DoNotTransfer leaves its reference
            // with Java's frame.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> p2 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.ShowWTSelectPointTop (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showWTSelectPointTop' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTData&gt;'] and parameter[4][@type='java.lang.String']]"
        [Register ("showWTSelectPointTop", "(Landroid/content/Context;ILjava/util/List;Ljava/lang/String;)V", "GetShowWTSelectPointTop_Landroid_content_Context_ILjava_util_List_Ljava_lang_String_Handler")]
        public virtual unsafe void ShowWTSelectPointTop (global::Android.Content.Context p0, int p1, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> p2, string p3)
        {
            // The list and string references are created before the try and deleted in the
            // finally.
            IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData>.ToLocalJniHandle (p2);
            IntPtr native_p3 = JNIEnv.NewString (p3);
            try {
                // Four slots: 0 the context, 1 the int, 2 the list, 3 the string, matching
                // (Landroid/content/Context;ILjava/util/List;Ljava/lang/String;)V.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (native_p3);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showWTSelectPointTop.(Landroid/content/Context;ILjava/util/List;Ljava/lang/String;)V", this, __args);
            } finally {
                // The two owned references are deleted; p0 and p2 are kept alive because their
                // handles went into the buffer, directly or through the converted list.
                JNIEnv.DeleteLocalRef (native_p2);
                JNIEnv.DeleteLocalRef (native_p3);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p2);
            }
        }

        /// <summary>
        /// Delegate for showWalkThrough, which takes a Context, a boolean and a String.
        /// </summary>
        static Delegate cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_Handler ()
        {
            if (cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_ == null)
                cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZL_V) n_ShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_);
            return cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_;
        }

        /// <summary>
        /// The boolean sits between two handles in the shape PPLZL_V and arrives by value, so only
        /// the context and the string need converting.
        /// </summary>
        static void n_ShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.ShowWalkThrough (p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='showWalkThrough' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String']]"
        [Register ("showWalkThrough", "(Landroid/content/Context;ZLjava/lang/String;)V", "GetShowWalkThrough_Landroid_content_Context_ZLjava_lang_String_Handler")]
        public virtual unsafe void ShowWalkThrough (global::Android.Content.Context p0, bool p1, string p2)
        {
            // Only the string needs a Java reference; the bool is placed in its slot directly.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Slot 1 takes the bool, which fits the Z in
                // (Landroid/content/Context;ZLjava/lang/String;)V.
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showWalkThrough.(Landroid/content/Context;ZLjava/lang/String;)V", this, __args);
            } finally {
                // The string reference is deleted, and the context wrapper is kept alive.
                JNIEnv.DeleteLocalRef (native_p2);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate for updateUnknownData, which takes no arguments.
        /// </summary>
        static Delegate cb_updateUnknownData;
#pragma warning disable 0169
        static Delegate GetUpdateUnknownDataHandler ()
        {
            if (cb_updateUnknownData == null)
                cb_updateUnknownData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateUnknownData);
            return cb_updateUnknownData;
        }

        /// <summary>
        /// Only the Java this is resolved before the managed method is called.
        /// </summary>
        static void n_UpdateUnknownData (IntPtr jnienv, IntPtr native__this)
        {
            WatchIFReceptor __this = global::Java.Lang.Object.GetObject<WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateUnknownData ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/method[@name='updateUnknownData' and count(parameter)=0]"
        [Register ("updateUnknownData", "()V", "GetUpdateUnknownDataHandler")]
        public virtual unsafe void UpdateUnknownData ()
        {
            // A call with no arguments; the method ID is cached in _members after the first use.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("updateUnknownData.()V", this, null);
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/field[@name='DEMO_DEVICE_ID']"
        [Register ("DEMO_DEVICE_ID")]
        public const string DemoDeviceId = (string) "DEMO_DEVICE_ID";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/field[@name='nowWatchName']"
        [Register ("nowWatchName")]
        public static string NowWatchName {
            // Reads the Java static field on every access, and no managed copy is kept, so a value
            // Java sets is visible at once.
            get {
                // The field value arrives as a new local reference, which GetString converts and
                // releases because of TransferLocalRef. A null field gives null.
                return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("nowWatchName.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Makes a Java string local reference for the new value; a null value gives a zero
                // handle, which sets the field to null.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // Once the static field is set, it holds its own reference to the string, so
                    // deleting the local reference afterwards leaves the field intact.
                    _members.StaticFields.SetValue ("nowWatchName.Ljava/lang/String;", new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/field[@name='WATCHNAME_GST_B400']"
        [Register ("WATCHNAME_GST_B400")]
        public const string WatchnameGstB400 = (string) "GST-B400";

        /// <summary>
        /// Wraps a Java object that implements the observer interface but has no managed peer, so
        /// C# code holding an IEXTQxgv1WatchIFObserver can call it. Each method looks up its ID
        /// against the object's own class and calls it through JNIEnv with JValue arguments,
        /// caching that ID per instance.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver", DoNotGenerateAcw=true)]
        internal class IEXTQxgv1WatchIFObserverInvoker : global::Java.Lang.Object, IEXTQxgv1WatchIFObserver {

            /// <summary>
            /// Peer table keyed to the Java interface name. It supplies the interface class handle
            /// for Validate and the type for ThresholdType, while the calls below go through the
            /// instance's class_ref instead.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver", typeof (IEXTQxgv1WatchIFObserverInvoker));

            /// <summary>
            /// Handle of the interface class itself, used here to type-check handles in Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Gives the base class the interface's table rather than one for the outer class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {return _members;}
            }

            /// <summary>
            /// Returns the instance field class_ref, the object's concrete class, not the outer
            /// type's static class_ref: inside this class, name lookup finds the instance field
            /// first.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, created in the
            /// constructor and deleted in Dispose. The method IDs below are looked up against it,
            /// so they resolve to the implementation the object actually has.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Resolves a handle through the interface type, returning an existing peer or an
            /// invoker wrapper.
            /// </summary>
            public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (handle, transfer);
            }

            /// <summary>
            /// Checks that the handle is an instance of the interface before the base class takes
            /// it. The message names the handle's actual Java class and the interface it failed to
            /// match.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // IsInstanceOf tests the handle against java_class_ref, the interface class.
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.EXTQxgv1WatchIFObserver"));
                // Returns the same handle unchanged, so it can be used directly as the base
                // constructor's argument.
                return handle;
            }

            /// <summary>
            /// Releases the class global reference before the base disposes the object handle.
            /// Zeroing the field makes a second Dispose skip the delete instead of freeing the
            /// reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs in the base call's argument, so an unsuitable handle throws before the
            /// base constructor stores it.
            /// </summary>
            public IEXTQxgv1WatchIFObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference that is valid only in the current
                // native frame.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                // Promoted to a global reference so that later calls, from other frames or
                // threads, can still use it; the local reference is then dropped.
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate for onHomeMenuOnTPResults. It is used when a managed class implements the
            /// interface and Java calls that method on it.
            /// </summary>
            static Delegate cb_onHomeMenuOnTPResults_ILjava_util_Date_DD;
#pragma warning disable 0169
            static Delegate GetOnHomeMenuOnTPResults_ILjava_util_Date_DDHandler ()
            {
                // The shape PPILDD_V covers an int, a Date handle and two doubles, in Java
                // parameter order.
                if (cb_onHomeMenuOnTPResults_ILjava_util_Date_DD == null)
                    cb_onHomeMenuOnTPResults_ILjava_util_Date_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILDD_V) n_OnHomeMenuOnTPResults_ILjava_util_Date_DD);
                return cb_onHomeMenuOnTPResults_ILjava_util_Date_DD;
            }

            /// <summary>
            /// The Java this is resolved through the interface, the Date is converted, and the
            /// managed implementation is called; the int and the doubles pass through unchanged.
            /// </summary>
            static void n_OnHomeMenuOnTPResults_ILjava_util_Date_DD (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, double p2, double p3)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Util.Date p1 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p1, JniHandleOwnership.DoNotTransfer);
                __this.OnHomeMenuOnTPResults (p0, p1, p2, p3);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the method ID; zero means it has not been looked up yet.
            /// Because it is tied to this object's class_ref, each invoker instance does its own
            /// first lookup.
            /// </summary>
            IntPtr id_onHomeMenuOnTPResults_ILjava_util_Date_DD;
            public unsafe void OnHomeMenuOnTPResults (int p0, global::Java.Util.Date p1, double p2, double p3)
            {
                // Looks up the ID on the first call only, against the concrete class, by name and
                // signature.
                if (id_onHomeMenuOnTPResults_ILjava_util_Date_DD == IntPtr.Zero)
                    id_onHomeMenuOnTPResults_ILjava_util_Date_DD = JNIEnv.GetMethodID (class_ref, "onHomeMenuOnTPResults", "(ILjava/util/Date;DD)V");
                // A JValue buffer of four: an int, a Date handle and two doubles, matching
                // (ILjava/util/Date;DD)V.
                JValue* __args = stackalloc JValue [4];
                __args [0] = new JValue (p0);
                // A null Date is sent as a zero handle.
                __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JValue (p2);
                __args [3] = new JValue (p3);
                // Calls the method virtually on the wrapped object's handle with the packed
                // arguments.
                JNIEnv.CallVoidMethod (Handle, id_onHomeMenuOnTPResults_ILjava_util_Date_DD, __args);
            }

            /// <summary>
            /// Delegate for onIsDisplayResults, which takes a single boolean.
            /// </summary>
            static Delegate cb_onIsDisplayResults_Z;
#pragma warning disable 0169
            static Delegate GetOnIsDisplayResults_ZHandler ()
            {
                if (cb_onIsDisplayResults_Z == null)
                    cb_onIsDisplayResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnIsDisplayResults_Z);
                return cb_onIsDisplayResults_Z;
            }

            /// <summary>
            /// Resolves the Java this as the interface and forwards the bool.
            /// </summary>
            static void n_OnIsDisplayResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnIsDisplayResults (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for onIsDisplayResults with signature (Z)V, held per instance.
            /// </summary>
            IntPtr id_onIsDisplayResults_Z;
            public unsafe void OnIsDisplayResults (bool p0)
            {
                if (id_onIsDisplayResults_Z == IntPtr.Zero)
                    id_onIsDisplayResults_Z = JNIEnv.GetMethodID (class_ref, "onIsDisplayResults", "(Z)V");
                // One bool slot; there is nothing to release afterwards.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_onIsDisplayResults_Z, __args);
            }

            /// <summary>
            /// Delegate for onUnknownDataResults, which takes a boolean and an int.
            /// </summary>
            static Delegate cb_onUnknownDataResults_ZI;
#pragma warning disable 0169
            static Delegate GetOnUnknownDataResults_ZIHandler ()
            {
                if (cb_onUnknownDataResults_ZI == null)
                    cb_onUnknownDataResults_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_OnUnknownDataResults_ZI);
                return cb_onUnknownDataResults_ZI;
            }

            /// <summary>
            /// Both values arrive by value in the shape PPZI_V, so only the Java this needs
            /// resolving.
            /// </summary>
            static void n_OnUnknownDataResults_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnUnknownDataResults (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for signature (ZI)V.
            /// </summary>
            IntPtr id_onUnknownDataResults_ZI;
            public unsafe void OnUnknownDataResults (bool p0, int p1)
            {
                if (id_onUnknownDataResults_ZI == IntPtr.Zero)
                    id_onUnknownDataResults_ZI = JNIEnv.GetMethodID (class_ref, "onUnknownDataResults", "(ZI)V");
                // Two slots: the bool first, then the int.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_onUnknownDataResults_ZI, __args);
            }

            /// <summary>
            /// Delegate for the no-argument requestHomeTimeInfo. The overload that takes an int has
            /// its own delegate and ID below, since both share one Java name.
            /// </summary>
            static Delegate cb_requestHomeTimeInfo;
#pragma warning disable 0169
            static Delegate GetRequestHomeTimeInfoHandler ()
            {
                if (cb_requestHomeTimeInfo == null)
                    cb_requestHomeTimeInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestHomeTimeInfo);
                return cb_requestHomeTimeInfo;
            }

            static void n_RequestHomeTimeInfo (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestHomeTimeInfo ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for the ()V form. It is kept apart from the (I)V form because JNI method
            /// IDs are tied to the full signature, not only the name.
            /// </summary>
            IntPtr id_requestHomeTimeInfo;
            public void RequestHomeTimeInfo ()
            {
                // Looks up requestHomeTimeInfo with ()V; the (I)V overload is looked up separately
                // below.
                if (id_requestHomeTimeInfo == IntPtr.Zero)
                    id_requestHomeTimeInfo = JNIEnv.GetMethodID (class_ref, "requestHomeTimeInfo", "()V");
                // Called with no argument buffer.
                JNIEnv.CallVoidMethod (Handle, id_requestHomeTimeInfo);
            }

            /// <summary>
            /// Delegate for requestHomeTimeInfo(int), selected by the _I suffix and the (I)V
            /// signature.
            /// </summary>
            static Delegate cb_requestHomeTimeInfo_I;
#pragma warning disable 0169
            static Delegate GetRequestHomeTimeInfo_IHandler ()
            {
                if (cb_requestHomeTimeInfo_I == null)
                    cb_requestHomeTimeInfo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RequestHomeTimeInfo_I);
                return cb_requestHomeTimeInfo_I;
            }

            /// <summary>
            /// The int arrives by value, and the one-argument managed overload is called.
            /// </summary>
            static void n_RequestHomeTimeInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestHomeTimeInfo (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for the (I)V overload of requestHomeTimeInfo.
            /// </summary>
            IntPtr id_requestHomeTimeInfo_I;
            public unsafe void RequestHomeTimeInfo (int p0)
            {
                if (id_requestHomeTimeInfo_I == IntPtr.Zero)
                    id_requestHomeTimeInfo_I = JNIEnv.GetMethodID (class_ref, "requestHomeTimeInfo", "(I)V");
                // One int slot for p0.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_requestHomeTimeInfo_I, __args);
            }

            /// <summary>
            /// Delegate for requestKeepAlive, which takes no arguments.
            /// </summary>
            static Delegate cb_requestKeepAlive;
#pragma warning disable 0169
            static Delegate GetRequestKeepAliveHandler ()
            {
                if (cb_requestKeepAlive == null)
                    cb_requestKeepAlive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestKeepAlive);
                return cb_requestKeepAlive;
            }

            static void n_RequestKeepAlive (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestKeepAlive ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for requestKeepAlive, looked up on the first call.
            /// </summary>
            IntPtr id_requestKeepAlive;
            public void RequestKeepAlive ()
            {
                if (id_requestKeepAlive == IntPtr.Zero)
                    id_requestKeepAlive = JNIEnv.GetMethodID (class_ref, "requestKeepAlive", "()V");
                // Called with no arguments.
                JNIEnv.CallVoidMethod (Handle, id_requestKeepAlive);
            }

            /// <summary>
            /// Delegate for requestReminderSettingList, which takes no arguments.
            /// </summary>
            static Delegate cb_requestReminderSettingList;
#pragma warning disable 0169
            static Delegate GetRequestReminderSettingListHandler ()
            {
                if (cb_requestReminderSettingList == null)
                    cb_requestReminderSettingList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestReminderSettingList);
                return cb_requestReminderSettingList;
            }

            static void n_RequestReminderSettingList (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestReminderSettingList ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for requestReminderSettingList.
            /// </summary>
            IntPtr id_requestReminderSettingList;
            public void RequestReminderSettingList ()
            {
                if (id_requestReminderSettingList == IntPtr.Zero)
                    id_requestReminderSettingList = JNIEnv.GetMethodID (class_ref, "requestReminderSettingList", "()V");
                // Called with no arguments.
                JNIEnv.CallVoidMethod (Handle, id_requestReminderSettingList);
            }

            /// <summary>
            /// Delegate for requestWatchStatus, which takes one string.
            /// </summary>
            static Delegate cb_requestWatchStatus_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetRequestWatchStatus_Ljava_lang_String_Handler ()
            {
                if (cb_requestWatchStatus_Ljava_lang_String_ == null)
                    cb_requestWatchStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RequestWatchStatus_Ljava_lang_String_);
                return cb_requestWatchStatus_Ljava_lang_String_;
            }

            /// <summary>
            /// The string handle is converted to a managed string before the implementation runs.
            /// </summary>
            static void n_RequestWatchStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.RequestWatchStatus (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for (Ljava/lang/String;)V.
            /// </summary>
            IntPtr id_requestWatchStatus_Ljava_lang_String_;
            public unsafe void RequestWatchStatus (string p0)
            {
                if (id_requestWatchStatus_Ljava_lang_String_ == IntPtr.Zero)
                    id_requestWatchStatus_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requestWatchStatus", "(Ljava/lang/String;)V");
                // Creates a local reference for the string argument; null gives a zero handle.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_requestWatchStatus_Ljava_lang_String_, __args);
                // The string reference is deleted after the call returns, since the Java method
                // has finished with it by then.
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Delegate for requestWorldTimeCityList, which takes no arguments.
            /// </summary>
            static Delegate cb_requestWorldTimeCityList;
#pragma warning disable 0169
            static Delegate GetRequestWorldTimeCityListHandler ()
            {
                if (cb_requestWorldTimeCityList == null)
                    cb_requestWorldTimeCityList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestWorldTimeCityList);
                return cb_requestWorldTimeCityList;
            }

            static void n_RequestWorldTimeCityList (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestWorldTimeCityList ();
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for requestWorldTimeCityList.
            /// </summary>
            IntPtr id_requestWorldTimeCityList;
            public void RequestWorldTimeCityList ()
            {
                if (id_requestWorldTimeCityList == IntPtr.Zero)
                    id_requestWorldTimeCityList = JNIEnv.GetMethodID (class_ref, "requestWorldTimeCityList", "()V");
                // Called with no arguments.
                JNIEnv.CallVoidMethod (Handle, id_requestWorldTimeCityList);
            }

            /// <summary>
            /// Delegate for requestWorldTimeInfo(double, double, int). The (int, int) overload
            /// below has its own delegate and ID.
            /// </summary>
            static Delegate cb_requestWorldTimeInfo_DDI;
#pragma warning disable 0169
            static Delegate GetRequestWorldTimeInfo_DDIHandler ()
            {
                if (cb_requestWorldTimeInfo_DDI == null)
                    cb_requestWorldTimeInfo_DDI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDDI_V) n_RequestWorldTimeInfo_DDI);
                return cb_requestWorldTimeInfo_DDI;
            }

            /// <summary>
            /// The shape PPDDI_V passes all three values by value, so only the Java this needs
            /// resolving.
            /// </summary>
            static void n_RequestWorldTimeInfo_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestWorldTimeInfo (p0, p1, p2);
            }
#pragma warning restore 0169

            /// <summary>
            /// C# overload resolution picks which Java method runs. For example,
            /// RequestWorldTimeInfo(1, 2, 3) lands here, because only this overload takes three
            /// arguments, and 1 and 2 are widened to 1.0 and 2.0; RequestWorldTimeInfo(1, 2) goes
            /// to (II)V.
            /// </summary>
            IntPtr id_requestWorldTimeInfo_DDI;
            public unsafe void RequestWorldTimeInfo (double p0, double p1, int p2)
            {
                if (id_requestWorldTimeInfo_DDI == IntPtr.Zero)
                    id_requestWorldTimeInfo_DDI = JNIEnv.GetMethodID (class_ref, "requestWorldTimeInfo", "(DDI)V");
                // Three slots: two doubles, then the int, matching (DDI)V.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                __args [2] = new JValue (p2);
                JNIEnv.CallVoidMethod (Handle, id_requestWorldTimeInfo_DDI, __args);
            }

            /// <summary>
            /// Delegate for requestWorldTimeInfo(int, int), the (II)V overload.
            /// </summary>
            static Delegate cb_requestWorldTimeInfo_II;
#pragma warning disable 0169
            static Delegate GetRequestWorldTimeInfo_IIHandler ()
            {
                if (cb_requestWorldTimeInfo_II == null)
                    cb_requestWorldTimeInfo_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_RequestWorldTimeInfo_II);
                return cb_requestWorldTimeInfo_II;
            }

            /// <summary>
            /// Both ints arrive by value and are forwarded to the two-argument overload.
            /// </summary>
            static void n_RequestWorldTimeInfo_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestWorldTimeInfo (p0, p1);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for (II)V, separate from the (DDI)V one.
            /// </summary>
            IntPtr id_requestWorldTimeInfo_II;
            public unsafe void RequestWorldTimeInfo (int p0, int p1)
            {
                if (id_requestWorldTimeInfo_II == IntPtr.Zero)
                    id_requestWorldTimeInfo_II = JNIEnv.GetMethodID (class_ref, "requestWorldTimeInfo", "(II)V");
                // Two int slots in parameter order.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_requestWorldTimeInfo_II, __args);
            }

            /// <summary>
            /// Delegate for sendGoogleAnalyticsScreenName, which takes one string.
            /// </summary>
            static Delegate cb_sendGoogleAnalyticsScreenName_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler ()
            {
                if (cb_sendGoogleAnalyticsScreenName_Ljava_lang_String_ == null)
                    cb_sendGoogleAnalyticsScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendGoogleAnalyticsScreenName_Ljava_lang_String_);
                return cb_sendGoogleAnalyticsScreenName_Ljava_lang_String_;
            }

            /// <summary>
            /// The string is converted, and the managed implementation receives it.
            /// </summary>
            static void n_SendGoogleAnalyticsScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SendGoogleAnalyticsScreenName (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for sendGoogleAnalyticsScreenName with (Ljava/lang/String;)V.
            /// </summary>
            IntPtr id_sendGoogleAnalyticsScreenName_Ljava_lang_String_;
            public unsafe void SendGoogleAnalyticsScreenName (string p0)
            {
                if (id_sendGoogleAnalyticsScreenName_Ljava_lang_String_ == IntPtr.Zero)
                    id_sendGoogleAnalyticsScreenName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V");
                // The string's local reference is made here and deleted after the call.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                JNIEnv.CallVoidMethod (Handle, id_sendGoogleAnalyticsScreenName_Ljava_lang_String_, __args);
                // Releases the string reference after the Java method returns.
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Delegate for sendHomeTimeDSTSetting, which takes one int.
            /// </summary>
            static Delegate cb_sendHomeTimeDSTSetting_I;
#pragma warning disable 0169
            static Delegate GetSendHomeTimeDSTSetting_IHandler ()
            {
                if (cb_sendHomeTimeDSTSetting_I == null)
                    cb_sendHomeTimeDSTSetting_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SendHomeTimeDSTSetting_I);
                return cb_sendHomeTimeDSTSetting_I;
            }

            /// <summary>
            /// The int arrives by value and is passed straight through.
            /// </summary>
            static void n_SendHomeTimeDSTSetting_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SendHomeTimeDSTSetting (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for sendHomeTimeDSTSetting (I)V.
            /// </summary>
            IntPtr id_sendHomeTimeDSTSetting_I;
            public unsafe void SendHomeTimeDSTSetting (int p0)
            {
                if (id_sendHomeTimeDSTSetting_I == IntPtr.Zero)
                    id_sendHomeTimeDSTSetting_I = JNIEnv.GetMethodID (class_ref, "sendHomeTimeDSTSetting", "(I)V");
                // One int slot.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                JNIEnv.CallVoidMethod (Handle, id_sendHomeTimeDSTSetting_I, __args);
            }

            /// <summary>
            /// Delegate for sendReminderSetting, which carries one RMData.
            /// </summary>
            static Delegate cb_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
#pragma warning disable 0169
            static Delegate GetSendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler ()
            {
                if (cb_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ == null)
                    cb_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_);
                return cb_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
            }

            static void n_SendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The RMData handle is resolved to a peer or a new wrapper before the
                // implementation runs.
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SendReminderSetting (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID; its signature names the nested type as WatchIFReceptor$RMData.
            /// </summary>
            IntPtr id_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
            public unsafe void SendReminderSetting (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0)
            {
                if (id_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ == IntPtr.Zero)
                    id_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ = JNIEnv.GetMethodID (class_ref, "sendReminderSetting", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V");
                JValue* __args = stackalloc JValue [1];
                // RMData derives from Java.Lang.Object, so its Handle is read without a cast; null
                // is sent as a zero handle.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
                JNIEnv.CallVoidMethod (Handle, id_sendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_, __args);
            }

            /// <summary>
            /// Delegate for sendWorldTimeSetting, which carries one WTData.
            /// </summary>
            static Delegate cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_;
#pragma warning disable 0169
            static Delegate GetSendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_Handler ()
            {
                if (cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ == null)
                    cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_);
                return cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_;
            }

            static void n_SendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.IEXTQxgv1WatchIFObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The WTData handle is resolved to a peer or a new wrapper.
                global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SendWorldTimeSetting (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached ID for the (WatchIFReceptor$WTData)V signature.
            /// </summary>
            IntPtr id_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_;
            public unsafe void SendWorldTimeSetting (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData p0)
            {
                if (id_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ == IntPtr.Zero)
                    id_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ = JNIEnv.GetMethodID (class_ref, "sendWorldTimeSetting", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;)V");
                JValue* __args = stackalloc JValue [1];
                // A null WTData goes out as a zero handle.
                __args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
                JNIEnv.CallVoidMethod (Handle, id_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_, __args);
            }

        }

        /// <summary>
        /// Holds no managed state: every property maps to a Java instance field, so each get or set
        /// is a JNI field access. ISerializable marks the type as implementing java.io.Serializable
        /// on the Java side.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData", DoNotGenerateAcw=true)]
        public class RMData : global::Java.Lang.Object, global::Java.IO.ISerializable {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='dDate']"
            [Register ("dDate")]
            public global::Java.Util.Date DDate {
                // Reads the dDate field as a local reference, which the returned wrapper takes
                // over; a null field gives null.
                get {
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("dDate.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // JNIEnv.ToLocalJniHandle gives a fresh local reference for the Date, or zero
                    // for null, which clears the field.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("dDate.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        // The field keeps its own reference to the Date, so the local one can be
                        // deleted after SetValue.
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='dRepeat']"
            [Register ("dRepeat")]
            public int DRepeat {
                get {
                    // The int field is read directly with GetInt32Value; no references are
                    // involved.
                    return _members.InstanceFields.GetInt32Value ("dRepeat.I", this);
                }
                set {
                    // Writes the int field in place on the Java object.
                    _members.InstanceFields.SetValue ("dRepeat.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='notificationSetting']"
            [Register ("notificationSetting")]
            public int NotificationSetting {
                get {
                    // Plain int field read; nothing to release.
                    return _members.InstanceFields.GetInt32Value ("notificationSetting.I", this);
                }
                set {
                    // Writes notificationSetting on the Java object.
                    _members.InstanceFields.SetValue ("notificationSetting.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='rmId']"
            [Register ("rmId")]
            public int RmId {
                get {
                    // Plain int field read of rmId.
                    return _members.InstanceFields.GetInt32Value ("rmId.I", this);
                }
                set {
                    // Writes rmId on the Java object.
                    _members.InstanceFields.SetValue ("rmId.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='status']"
            [Register ("status")]
            public bool Status {
                get {
                    // Boolean field read with the Z signature.
                    return _members.InstanceFields.GetBooleanValue ("status.Z", this);
                }
                set {
                    // Writes the boolean field status.
                    _members.InstanceFields.SetValue ("status.Z", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='tEnd']"
            [Register ("tEnd")]
            public global::Java.Util.Date TEnd {
                get {
                    // Reads tEnd the same way as dDate: a local reference handed to the wrapper,
                    // or null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("tEnd.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A local reference for the new Date; null clears the field.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("tEnd.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='tStart']"
            [Register ("tStart")]
            public global::Java.Util.Date TStart {
                get {
                    // Reads tStart; a null field gives null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("tStart.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A local reference for the new Date value, deleted once the field is set.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("tStart.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='title']"
            [Register ("title")]
            public global::System.Collections.Generic.IList<byte> Title {
                get {
                    // The byte[] field comes back through JavaArray as an IList<byte>, with the
                    // read's local reference handed over; a null array gives null.
                    return global::Android.Runtime.JavaArray<System.Byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("title.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts the managed list into a Java byte array as a local reference. The
                    // field then keeps the array, so the local reference is freed after SetValue.
                    IntPtr native_value = global::Android.Runtime.JavaArray<System.Byte>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("title.[B", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/field[@name='wDays']"
            [Register ("wDays")]
            public global::System.Collections.Generic.IList<int> WDays {
                get {
                    // The int[] field comes back as an IList<int>, in the same way as the byte
                    // array.
                    return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("wDays.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts the managed ints into a Java int array for the field.
                    IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("wDays.[I", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            /// <summary>
            /// Declared after the properties that use it. As a static readonly field it is
            /// initialized before any of them can read it, so its position in the source does not
            /// matter.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData", typeof (RMData));

            /// <summary>
            /// Within this nested type, class_ref resolves to this property, so it yields RMData's
            /// Java class and not the outer class's.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java RMData handle; the runtime uses it when resolving RMData
            /// arguments and list elements.
            /// </summary>
            protected RMData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='RMData']/constructor[@name='WatchIFReceptor.RMData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe RMData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle already set means the Java object exists, so no second one is created.
                if (Handle != IntPtr.Zero)
                    return;

                // Allocates the Java object for the runtime type, then attaches the handle before
                // the "()V" constructor runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor; the object's fields start at whatever
                // values that constructor leaves.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

        }

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']"
        [Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$EXTQxgv1WatchIFObserver", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker")]
        public interface IEXTQxgv1WatchIFObserver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='onHomeMenuOnTPResults' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
            [Register ("onHomeMenuOnTPResults", "(ILjava/util/Date;DD)V", "GetOnHomeMenuOnTPResults_ILjava_util_Date_DDHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnHomeMenuOnTPResults (int p0, global::Java.Util.Date p1, double p2, double p3);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='onIsDisplayResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [Register ("onIsDisplayResults", "(Z)V", "GetOnIsDisplayResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnIsDisplayResults (bool p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='onUnknownDataResults' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
            [Register ("onUnknownDataResults", "(ZI)V", "GetOnUnknownDataResults_ZIHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void OnUnknownDataResults (bool p0, int p1);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestHomeTimeInfo' and count(parameter)=0]"
            [Register ("requestHomeTimeInfo", "()V", "GetRequestHomeTimeInfoHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestHomeTimeInfo ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestHomeTimeInfo' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("requestHomeTimeInfo", "(I)V", "GetRequestHomeTimeInfo_IHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestHomeTimeInfo (int p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestKeepAlive' and count(parameter)=0]"
            [Register ("requestKeepAlive", "()V", "GetRequestKeepAliveHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestKeepAlive ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestReminderSettingList' and count(parameter)=0]"
            [Register ("requestReminderSettingList", "()V", "GetRequestReminderSettingListHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestReminderSettingList ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestWatchStatus' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("requestWatchStatus", "(Ljava/lang/String;)V", "GetRequestWatchStatus_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestWatchStatus (string p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestWorldTimeCityList' and count(parameter)=0]"
            [Register ("requestWorldTimeCityList", "()V", "GetRequestWorldTimeCityListHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestWorldTimeCityList ();

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestWorldTimeInfo' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
            [Register ("requestWorldTimeInfo", "(DDI)V", "GetRequestWorldTimeInfo_DDIHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestWorldTimeInfo (double p0, double p1, int p2);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='requestWorldTimeInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register ("requestWorldTimeInfo", "(II)V", "GetRequestWorldTimeInfo_IIHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void RequestWorldTimeInfo (int p0, int p1);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "GetSendGoogleAnalyticsScreenName_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendGoogleAnalyticsScreenName (string p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='sendHomeTimeDSTSetting' and count(parameter)=1 and parameter[1][@type='int']]"
            [Register ("sendHomeTimeDSTSetting", "(I)V", "GetSendHomeTimeDSTSetting_IHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendHomeTimeDSTSetting (int p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='sendReminderSetting' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData']]"
            [Register ("sendReminderSetting", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V", "GetSendReminderSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendReminderSetting (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0);

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='EXTQxgv1WatchIFObserver']/method[@name='sendWorldTimeSetting' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTData']]"
            [Register ("sendWorldTimeSetting", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;)V", "GetSendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor/IEXTQxgv1WatchIFObserverInvoker, BindingLibrary.Droid.GravityMaster")]
            void SendWorldTimeSetting (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData p0);

        }

        /// <summary>
        /// Field holder like RMData, but without ISerializable. Every property reads or writes a
        /// Java field of CityData directly.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$CityData", DoNotGenerateAcw=true)]
        public class CityData : global::Java.Lang.Object {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='cityName']"
            [Register ("cityName")]
            public string CityName {
                get {
                    // The string field arrives as a local reference, which GetString converts and
                    // releases; null gives null.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("cityName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Creates a Java string for the field; null gives a zero handle and sets the
                    // field to null.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("cityName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        // The field holds the string after SetValue, so the local reference is no
                        // longer needed.
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='cityNo']"
            [Register ("cityNo")]
            public int CityNo {
                get {
                    // Plain int read of cityNo.
                    return _members.InstanceFields.GetInt32Value ("cityNo.I", this);
                }
                set {
                    // Writes cityNo on the Java object.
                    _members.InstanceFields.SetValue ("cityNo.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='countryName']"
            [Register ("countryName")]
            public string CountryName {
                get {
                    // Reads countryName the same way as cityName.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("countryName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for countryName, deleted after it is stored.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("countryName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='flagFilename']"
            [Register ("flagFilename")]
            public string FlagFilename {
                get {
                    // Reads flagFilename as a managed string.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("flagFilename.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for flagFilename, deleted after it is stored.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("flagFilename.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='group']"
            [Register ("group")]
            public int Group {
                get {
                    // Plain int read of group.
                    return _members.InstanceFields.GetInt32Value ("group.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("group.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='lat']"
            [Register ("lat")]
            public double Lat {
                get {
                    // Double field read with signature D; no references are involved.
                    return _members.InstanceFields.GetDoubleValue ("lat.D", this);
                }
                set {
                    // Writes the double lat in place.
                    _members.InstanceFields.SetValue ("lat.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='lng']"
            [Register ("lng")]
            public double Lng {
                get {
                    // Double field read of lng.
                    return _members.InstanceFields.GetDoubleValue ("lng.D", this);
                }
                set {
                    // Writes the double lng in place.
                    _members.InstanceFields.SetValue ("lng.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='tag']"
            [Register ("tag")]
            public string Tag {
                get {
                    // Reads tag as a managed string; null gives null.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("tag.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for tag, deleted after it is stored.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("tag.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/field[@name='timezoneMinute']"
            [Register ("timezoneMinute")]
            public int TimezoneMinute {
                get {
                    // Plain int read of timezoneMinute.
                    return _members.InstanceFields.GetInt32Value ("timezoneMinute.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("timezoneMinute.I", this, value);
                }
            }

            /// <summary>
            /// Peer table for CityData's Java class; it backs every field access above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$CityData", typeof (CityData));

            /// <summary>
            /// Resolves to CityData's own Java class inside this nested type.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java CityData handle, for example an element of the city list
            /// callback.
            /// </summary>
            protected CityData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='CityData']/constructor[@name='WatchIFReceptor.CityData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe CityData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a handle is already attached, the Java object exists and no second one is
                // created.
                if (Handle != IntPtr.Zero)
                    return;

                // Allocates the Java object and attaches it before the constructor call that
                // follows.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs CityData's no-argument Java constructor.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

        }

        /// <summary>
        /// Field holder for WTData, marked as java.io.Serializable on the Java side, like RMData.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData", DoNotGenerateAcw=true)]
        public class WTData : global::Java.Lang.Object, global::Java.IO.ISerializable {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='cityNo']"
            [Register ("cityNo")]
            public int CityNo {
                get {
                    // Plain int read of cityNo on a WTData object.
                    return _members.InstanceFields.GetInt32Value ("cityNo.I", this);
                }
                set {
                    // Writes cityNo on the Java object.
                    _members.InstanceFields.SetValue ("cityNo.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='dstSetting']"
            [Register ("dstSetting")]
            public int DstSetting {
                get {
                    // Plain int read of dstSetting.
                    return _members.InstanceFields.GetInt32Value ("dstSetting.I", this);
                }
                set {
                    // Writes dstSetting on the Java object.
                    _members.InstanceFields.SetValue ("dstSetting.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='lat']"
            [Register ("lat")]
            public double Lat {
                get {
                    // Double field read of lat.
                    return _members.InstanceFields.GetDoubleValue ("lat.D", this);
                }
                set {
                    _members.InstanceFields.SetValue ("lat.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='lng']"
            [Register ("lng")]
            public double Lng {
                get {
                    // Double field read of lng.
                    return _members.InstanceFields.GetDoubleValue ("lng.D", this);
                }
                set {
                    _members.InstanceFields.SetValue ("lng.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='name']"
            [Register ("name")]
            public global::System.Collections.Generic.IList<byte> Name {
                get {
                    // The byte[] name field comes back as an IList<byte>; a null array gives null.
                    return global::Android.Runtime.JavaArray<System.Byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("name.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts the managed bytes into a Java byte array to store in name.
                    IntPtr native_value = global::Android.Runtime.JavaArray<System.Byte>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("name.[B", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/field[@name='wtId']"
            [Register ("wtId")]
            public int WtId {
                get {
                    // Plain int read of wtId.
                    return _members.InstanceFields.GetInt32Value ("wtId.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("wtId.I", this, value);
                }
            }

            /// <summary>
            /// Peer table for WTData's Java class; it backs every field access above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData", typeof (WTData));

            /// <summary>
            /// Resolves to WTData's own Java class inside this nested type.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java WTData handle, as for list elements in showWTSelectPointTop.
            /// </summary>
            protected WTData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTData']/constructor[@name='WatchIFReceptor.WTData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe WTData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle means the Java object already exists.
                if (Handle != IntPtr.Zero)
                    return;

                // Allocates the Java object for the runtime type and attaches it before
                // construction.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs WTData's no-argument Java constructor.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

        }

        /// <summary>
        /// Field holder for WTInfoData, the type the two time-info results methods pass. Each
        /// property is a direct Java field access.
        /// </summary>
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData", DoNotGenerateAcw=true)]
        public class WTInfoData : global::Java.Lang.Object {

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='cityName']"
            [Register ("cityName")]
            public string CityName {
                get {
                    // Reads cityName as a managed string; null gives null.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("cityName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for cityName, deleted once the field holds it.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("cityName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='cityNameBinary']"
            [Register ("cityNameBinary")]
            public global::System.Collections.Generic.IList<byte> CityNameBinary {
                get {
                    // Reads the byte[] field cityNameBinary as an IList<byte>; this is a separate
                    // Java field from the cityName string.
                    return global::Android.Runtime.JavaArray<System.Byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("cityNameBinary.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // Converts the managed bytes to a Java array for cityNameBinary.
                    IntPtr native_value = global::Android.Runtime.JavaArray<System.Byte>.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("cityNameBinary.[B", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='cityNo']"
            [Register ("cityNo")]
            public int CityNo {
                get {
                    // Plain int read of cityNo.
                    return _members.InstanceFields.GetInt32Value ("cityNo.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("cityNo.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='countryName']"
            [Register ("countryName")]
            public string CountryName {
                get {
                    // Reads countryName as a managed string.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("countryName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for countryName, deleted once the field holds it.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("countryName.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='dstEnable']"
            [Register ("dstEnable")]
            public bool DstEnable {
                get {
                    // Boolean read of dstEnable.
                    return _members.InstanceFields.GetBooleanValue ("dstEnable.Z", this);
                }
                set {
                    // Writes dstEnable on the Java object.
                    _members.InstanceFields.SetValue ("dstEnable.Z", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='dstEndDate']"
            [Register ("dstEndDate")]
            public global::Java.Util.Date DstEndDate {
                get {
                    // Reads dstEndDate as a Date wrapper that takes over the local reference; null
                    // gives null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("dstEndDate.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A local reference for the Date; null clears the field.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("dstEndDate.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='dstSetting']"
            [Register ("dstSetting")]
            public int DstSetting {
                get {
                    // Plain int read of dstSetting.
                    return _members.InstanceFields.GetInt32Value ("dstSetting.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("dstSetting.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='dstStartDate']"
            [Register ("dstStartDate")]
            public global::Java.Util.Date DstStartDate {
                get {
                    // Reads dstStartDate as a Date wrapper, or null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("dstStartDate.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A local reference for the new start Date, deleted after storing.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("dstStartDate.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='dstStatus']"
            [Register ("dstStatus")]
            public int DstStatus {
                get {
                    // Plain int read of dstStatus.
                    return _members.InstanceFields.GetInt32Value ("dstStatus.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("dstStatus.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='lat']"
            [Register ("lat")]
            public double Lat {
                get {
                    // Double read of lat.
                    return _members.InstanceFields.GetDoubleValue ("lat.D", this);
                }
                set {
                    _members.InstanceFields.SetValue ("lat.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='lng']"
            [Register ("lng")]
            public double Lng {
                get {
                    // Double read of lng.
                    return _members.InstanceFields.GetDoubleValue ("lng.D", this);
                }
                set {
                    _members.InstanceFields.SetValue ("lng.D", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='tag']"
            [Register ("tag")]
            public string Tag {
                get {
                    // Reads tag as a managed string.
                    return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("tag.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A Java string for tag, deleted once the field holds it.
                    IntPtr native_value = JNIEnv.NewString (value);
                    try {
                        _members.InstanceFields.SetValue ("tag.Ljava/lang/String;", this, new JniObjectReference (native_value));
                    } finally {
                        JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='timeZoneMinute']"
            [Register ("timeZoneMinute")]
            public int TimeZoneMinute {
                get {
                    // Plain int read of timeZoneMinute; note the capital Z here, where CityData's
                    // field is timezoneMinute.
                    return _members.InstanceFields.GetInt32Value ("timeZoneMinute.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("timeZoneMinute.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='timeZoneMinuteDSTOff']"
            [Register ("timeZoneMinuteDSTOff")]
            public int TimeZoneMinuteDSTOff {
                get {
                    // Plain int read of timeZoneMinuteDSTOff, a separate field from
                    // timeZoneMinute.
                    return _members.InstanceFields.GetInt32Value ("timeZoneMinuteDSTOff.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("timeZoneMinuteDSTOff.I", this, value);
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='utcDate']"
            [Register ("utcDate")]
            public global::Java.Util.Date UtcDate {
                get {
                    // Reads utcDate as a Date wrapper, or null.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceFields.GetObjectValue ("utcDate.Ljava/util/Date;", this).Handle, JniHandleOwnership.TransferLocalRef);
                }
                set {
                    // A local reference for the new utcDate, deleted after storing.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                    try {
                        _members.InstanceFields.SetValue ("utcDate.Ljava/util/Date;", this, new JniObjectReference (native_value));
                    } finally {
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/field[@name='wtId']"
            [Register ("wtId")]
            public int WtId {
                get {
                    // Plain int read of wtId.
                    return _members.InstanceFields.GetInt32Value ("wtId.I", this);
                }
                set {
                    _members.InstanceFields.SetValue ("wtId.I", this, value);
                }
            }

            /// <summary>
            /// Peer table for WTInfoData's Java class; it backs every field access above.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData", typeof (WTInfoData));

            /// <summary>
            /// Resolves to WTInfoData's own Java class inside this nested type.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            protected override IntPtr ThresholdClass {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Wraps an existing Java WTInfoData handle; the results callbacks resolve their
            /// argument through it.
            /// </summary>
            protected WTInfoData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.xamarin']/class[@name='WatchIFReceptor']/class[@name='WTInfoData']/constructor[@name='WatchIFReceptor.WTInfoData' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe WTInfoData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A handle already attached means the Java object exists.
                if (Handle != IntPtr.Zero)
                    return;

                // Allocates the Java object and attaches the handle before the constructor runs.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs WTInfoData's no-argument Java constructor.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

        }
    }
}
