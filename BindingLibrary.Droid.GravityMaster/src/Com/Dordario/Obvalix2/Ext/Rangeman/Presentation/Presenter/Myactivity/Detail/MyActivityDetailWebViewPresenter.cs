/*
 * Binds the Java MyActivityDetailWebViewPresenter, which is built from an Activity and a WebView,
 * together with its inner class NativeObject, whose constructor takes the outer presenter. Each
 * instance method forwards through its class's _members table to Java. Each also has a lazily
 * built delegate and a static n_ method, so Java can call the C# override when a subclass is used.
 * onWebViewPause, onWebViewResume and onWebViewDestroy take no arguments, setLocationJson and
 * updateElevation take one int, and setMyActivityDetailWebViewOutput takes an output object.
 * NativeObject follows the same pattern for callbackEleData(String) and requestLocationData().
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']"
    [Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewPresenter", DoNotGenerateAcw=true)]
    public class MyActivityDetailWebViewPresenter : global::Java.Lang.Object {

        /// <summary>
        /// Delegate for Java's onWebViewDestroy callback, created by GetOnWebViewDestroyHandler on
        /// first use and kept for the process.
        /// </summary>
        static Delegate cb_onWebViewDestroy;

        /// <summary>
        /// Delegate for the onWebViewPause callback, built lazily by its handler getter.
        /// </summary>
        static Delegate cb_onWebViewPause;

        /// <summary>
        /// Delegate for the onWebViewResume callback, built lazily by its handler getter.
        /// </summary>
        static Delegate cb_onWebViewResume;

        /// <summary>
        /// Delegate for the setLocationJson(int) callback.
        /// </summary>
        static Delegate cb_setLocationJson_I;

        /// <summary>
        /// Delegate for the setMyActivityDetailWebViewOutput callback; its name spells out the
        /// parameter's full Java type.
        /// </summary>
        static Delegate cb_setMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_;

        /// <summary>
        /// Delegate for the updateElevation(int) callback.
        /// </summary>
        static Delegate cb_updateElevation_I;

        /// <summary>
        /// Binding table for the outer Java class. It caches the class and the method IDs keyed by
        /// the name-plus-signature strings below, kept apart from NativeObject's own table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewPresenter", typeof (MyActivityDetailWebViewPresenter));

        /// <summary>
        /// Raw Java class handle, the same value ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Threshold pair: when the instance is a C# subclass, instance calls go non-virtually to
        /// this Java class, so an override calling base reaches Java and not its own n_ entry
        /// point.
        /// </summary>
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
        /// Wraps a Java object that already exists; used when one reaches C# without a peer.
        /// </summary>
        protected MyActivityDetailWebViewPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/constructor[@name='MyActivityDetailWebViewPresenter' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.webkit.WebView']]"
        [Register (".ctor", "(Landroid/app/Activity;Landroid/webkit/WebView;)V", "")]
        public unsafe MyActivityDetailWebViewPresenter (global::Android.App.Activity p0, global::Android.Webkit.WebView p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Constructor signature with two object parameters, Activity then WebView, returning
            // void.
            const string __id = "(Landroid/app/Activity;Landroid/webkit/WebView;)V";

            // Handle is already set when Java created the object first and the runtime is now
            // building its C# peer. Returning here avoids making a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null Activity or WebView is passed as a zero handle, which Java receives as
                // null.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Starts creating the Java object. Passing the runtime type lets a C# subclass get
                // its own Java type instead of the base class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Takes over the local reference returned above, so this peer now owns the Java
                // object's handle.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction of the Java object now that the peer holds its handle;
                // this order has to stay as it is.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Both arguments stay reachable until Java has finished the constructor with their
                // handles.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Returns, creating on first request, the wrapped delegate Java's onWebViewDestroy is
        /// bound to for C# subclasses.
        /// </summary>
        static Delegate GetOnWebViewDestroyHandler ()
        {
            if (cb_onWebViewDestroy == null)
                cb_onWebViewDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebViewDestroy);
            return cb_onWebViewDestroy;
        }

        /// <summary>
        /// Receives onWebViewDestroy from Java. It borrows the this reference to find the peer and
        /// calls the virtual method, so a subclass sees the event.
        /// </summary>
        static void n_OnWebViewDestroy (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWebViewDestroy ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='onWebViewDestroy' and count(parameter)=0]"
        [Register ("onWebViewDestroy", "()V", "GetOnWebViewDestroyHandler")]
        public virtual unsafe void OnWebViewDestroy ()
        {
            // Calls Java onWebViewDestroy(); with no parameters, null replaces the argument block.
            const string __id = "onWebViewDestroy.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Same lazy delegate creation, for onWebViewPause.
        /// </summary>
        static Delegate GetOnWebViewPauseHandler ()
        {
            if (cb_onWebViewPause == null)
                cb_onWebViewPause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebViewPause);
            return cb_onWebViewPause;
        }

        /// <summary>
        /// Java-side pause arrives here and is forwarded to the managed peer's OnWebViewPause.
        /// </summary>
        static void n_OnWebViewPause (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWebViewPause ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='onWebViewPause' and count(parameter)=0]"
        [Register ("onWebViewPause", "()V", "GetOnWebViewPauseHandler")]
        public virtual unsafe void OnWebViewPause ()
        {
            // Calls Java onWebViewPause() with no arguments.
            const string __id = "onWebViewPause.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Lazy delegate creation for onWebViewResume.
        /// </summary>
        static Delegate GetOnWebViewResumeHandler ()
        {
            if (cb_onWebViewResume == null)
                cb_onWebViewResume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnWebViewResume);
            return cb_onWebViewResume;
        }

        /// <summary>
        /// Forwards Java's onWebViewResume to the peer's virtual OnWebViewResume.
        /// </summary>
        static void n_OnWebViewResume (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnWebViewResume ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='onWebViewResume' and count(parameter)=0]"
        [Register ("onWebViewResume", "()V", "GetOnWebViewResumeHandler")]
        public virtual unsafe void OnWebViewResume ()
        {
            // Calls Java onWebViewResume() with no arguments.
            const string __id = "onWebViewResume.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Lazy delegate creation for setLocationJson; the PPI marshal shape is env, this, and one
        /// int.
        /// </summary>
        static Delegate GetSetLocationJson_IHandler ()
        {
            if (cb_setLocationJson_I == null)
                cb_setLocationJson_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLocationJson_I);
            return cb_setLocationJson_I;
        }

        /// <summary>
        /// Receives setLocationJson from Java and passes the int through unchanged to the override.
        /// </summary>
        static void n_SetLocationJson_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetLocationJson (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='setLocationJson' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("setLocationJson", "(I)V", "GetSetLocationJson_IHandler")]
        public virtual unsafe void SetLocationJson (int p0)
        {
            // Calls Java setLocationJson(int), whose signature (I)V is one int in and nothing
            // back.
            const string __id = "setLocationJson.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Lazy delegate creation for setMyActivityDetailWebViewOutput; the PPL shape means the one
        /// argument is an object reference.
        /// </summary>
        static Delegate GetSetMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_Handler ()
        {
            if (cb_setMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_ == null)
                cb_setMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_);
            return cb_setMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_;
        }

        /// <summary>
        /// Receives the output object from Java and converts both this and the argument to managed
        /// objects without taking either reference.
        /// </summary>
        static void n_SetMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Gets the managed object for the passed handle, typed as the output interface.
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.IMyActivityDetailWebViewOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.IMyActivityDetailWebViewOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetMyActivityDetailWebViewOutput (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='setMyActivityDetailWebViewOutput' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail.MyActivityDetailWebViewOutput']]"
        [Register ("setMyActivityDetailWebViewOutput", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewOutput;)V", "GetSetMyActivityDetailWebViewOutput_Lcom_dordario_obvalix2_ext_rangeman_presentation_presenter_myactivity_detail_MyActivityDetailWebViewOutput_Handler")]
        public virtual unsafe void SetMyActivityDetailWebViewOutput (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.IMyActivityDetailWebViewOutput p0)
        {
            // Calls Java setMyActivityDetailWebViewOutput with the output object's handle, or a
            // zero handle for null.
            const string __id = "setMyActivityDetailWebViewOutput.(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewOutput;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the output peer alive until the Java call has returned.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lazy delegate creation for updateElevation.
        /// </summary>
        static Delegate GetUpdateElevation_IHandler ()
        {
            if (cb_updateElevation_I == null)
                cb_updateElevation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateElevation_I);
            return cb_updateElevation_I;
        }

        /// <summary>
        /// Receives updateElevation from Java and forwards the int to the peer's virtual method.
        /// </summary>
        static void n_UpdateElevation_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.UpdateElevation (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter']/method[@name='updateElevation' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("updateElevation", "(I)V", "GetUpdateElevation_IHandler")]
        public virtual unsafe void UpdateElevation (int p0)
        {
            // Calls Java updateElevation(int) with the int in the single argument slot.
            const string __id = "updateElevation.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter.NativeObject']"
        [Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewPresenter$NativeObject", DoNotGenerateAcw=true)]
        public class NativeObject : global::Java.Lang.Object {

            /// <summary>
            /// NativeObject binds the Java inner class
            /// MyActivityDetailWebViewPresenter$NativeObject, and has its own table and callback
            /// delegates separate from the outer class. This field caches the
            /// callbackEleData(String) delegate.
            /// </summary>
            static Delegate cb_callbackEleData_Ljava_lang_String_;

            /// <summary>
            /// Cached delegate for the no-argument requestLocationData callback.
            /// </summary>
            static Delegate cb_requestLocationData;

            /// <summary>
            /// Table for the inner class; the $ in the JNI path marks it as nested inside the outer
            /// presenter class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewPresenter$NativeObject", typeof (NativeObject));

            /// <summary>
            /// Java class handle of the inner class, not of the outer presenter.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Threshold for inner-class calls; subclasses of NativeObject reach these Java methods
            /// non-virtually.
            /// </summary>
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
            /// Wraps an existing Java NativeObject when it reaches C# without a peer.
            /// </summary>
            protected NativeObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter.NativeObject']/constructor[@name='MyActivityDetailWebViewPresenter.NativeObject' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail.MyActivityDetailWebViewPresenter']]"
            [Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailWebViewPresenter;)V", "")]
            public unsafe NativeObject (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter __self)
                : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The constructor key is built at run time from the declaring type's JNI name. For
                // NativeObject it becomes "(L" + the outer presenter's slash-separated name +
                // ";)V", one outer-instance parameter returning void.
                string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

                // Returns early when Java created this object first and the runtime is only
                // attaching the C# peer, so no second Java object is made.
                if (Handle != IntPtr.Zero)
                    return;

                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The outer presenter is the sole constructor argument; a null presenter
                    // becomes a zero handle.
                    __args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
                    // Creates the Java inner object and then binds its local reference to this
                    // peer before finishing construction, as the outer constructor does.
                    var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
                } finally {
                    // Keeps the outer presenter peer alive until the Java constructor has used its
                    // handle.
                    global::System.GC.KeepAlive (__self);
                }
            }

            /// <summary>
            /// Creates once, then reuses, the wrapped delegate for Java's callbackEleData(String)
            /// on C# subclasses.
            /// </summary>
            static Delegate GetCallbackEleData_Ljava_lang_String_Handler ()
            {
                if (cb_callbackEleData_Ljava_lang_String_ == null)
                    cb_callbackEleData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CallbackEleData_Ljava_lang_String_);
                return cb_callbackEleData_Ljava_lang_String_;
            }

            /// <summary>
            /// Receives callbackEleData from Java, finds the inner peer without taking its
            /// reference, and calls the virtual method.
            /// </summary>
            static void n_CallbackEleData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter.NativeObject __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter.NativeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Copies the Java string into a .NET string; DoNotTransfer leaves the reference to
                // the JNI call frame.
                string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.CallbackEleData (p0);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter.NativeObject']/method[@name='callbackEleData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("callbackEleData", "(Ljava/lang/String;)V", "GetCallbackEleData_Ljava_lang_String_Handler")]
            public virtual unsafe void CallbackEleData (string p0)
            {
                // Calls Java callbackEleData(String), whose signature (Ljava/lang/String;)V is one
                // String in and nothing back.
                const string __id = "callbackEleData.(Ljava/lang/String;)V";
                // Local Java string for the argument; the finally below deletes it whether or not
                // the call throws.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Creates once, then reuses, the wrapped delegate for Java's requestLocationData().
            /// </summary>
            static Delegate GetRequestLocationDataHandler ()
            {
                if (cb_requestLocationData == null)
                    cb_requestLocationData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequestLocationData);
                return cb_requestLocationData;
            }

            /// <summary>
            /// Receives requestLocationData from Java and forwards it to the inner peer's virtual
            /// method.
            /// </summary>
            static void n_RequestLocationData (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter.NativeObject __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailWebViewPresenter.NativeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.RequestLocationData ();
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailWebViewPresenter.NativeObject']/method[@name='requestLocationData' and count(parameter)=0]"
            [Register ("requestLocationData", "()V", "GetRequestLocationDataHandler")]
            public virtual unsafe void RequestLocationData ()
            {
                // Calls Java requestLocationData(); it has no parameters, so the argument block is
                // null.
                const string __id = "requestLocationData.()V";
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            }

        }
    }
}
