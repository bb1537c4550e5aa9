/*
 * Exposes two Java classes from the com.dordario.obvalix2.ext.frogman.util package to managed code
 * through JNI. FrogmanApplication offers only static calls: a getInstance getter, two boolean
 * queries and two setupLibrary overloads that take an Android Context and, in one overload, an
 * observer group. Validation wraps a Java object built from a FragmentManager and optionally an
 * FMError, and it mixes static calls with virtual instance calls. Each virtual call registers a
 * connector so that Java can call back into the n_ methods when a managed subclass overrides it.
 * Every call looks up its Java method from a "name.signature" string through the class's
 * JniPeerMembers, passes managed objects as their JNI handles or as null, and keeps the arguments
 * reachable until the Java call returns.
 */
using System;
using Android.Bluetooth;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FrogmanApplication']"
    [Register("com/dordario/obvalix2/ext/frogman/util/FrogmanApplication", DoNotGenerateAcw = true)]
    public class FrogmanApplication : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared by every member of the class, it holds the Java class reference and the method
        /// IDs found from each "name.signature" string, so a lookup is cached instead of being
        /// repeated on every call.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/FrogmanApplication", typeof (FrogmanApplication));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same peer type that ThresholdClass
        /// returns; new hides the base member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this class's member table, so its own lookups resolve
        /// against this Java type.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this wrapper binds. The invocation helpers compare the runtime type with them to decide
        /// when a call must reach Java non-virtually.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer decides whether the
        /// wrapper takes over the given reference or only borrows it. There is no public
        /// constructor, so managed callers get instances from Instance.
        /// </summary>
        protected FrogmanApplication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public static unsafe FrogmanApplication Instance
        {
            [Register("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/util/FrogmanApplication;", "")]
            get
            {
                // getInstance returns a JNI local reference. TransferLocalRef lets the wrapper
                // take it over, and GetObject reuses the managed peer already registered for that
                // Java object, if there is one. A Java null comes back as a null wrapper.
                return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.FrogmanApplication>(_members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/dordario/obvalix2/ext/frogman/util/FrogmanApplication;", null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public static unsafe bool IsChina
        {
            [Register("isChina", "()Z", "")]
            get
            {
                // Each read makes a new static JNI call and nothing is cached on the managed side,
                // so a change on the Java side shows on the next read.
                return _members.StaticMethods.InvokeBooleanMethod("isChina.()Z", null);
            }
        }

        public static unsafe bool IsInitialized
        {
            [Register("isInitialized", "()Z", "")]
            get
            {
                // Same pattern as IsChina: one static boolean call per read, with no managed
                // caching.
                return _members.StaticMethods.InvokeBooleanMethod("isInitialized.()Z", null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FrogmanApplication']/method[@name='setupLibrary' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register("setupLibrary", "(Landroid/content/Context;)V", "")]
        public static unsafe void SetupLibrary (global::Android.Content.Context p0)
        {
            // The id pairs the Java name with its JNI signature; the signature picks the
            // one-argument overload, because both overloads are named setupLibrary.
            const string __id = "setupLibrary.(Landroid/content/Context;)V";
            try {
                // The argument array lives on the stack only for this call; the pointer must not
                // outlive the method.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is sent as a Java null (IntPtr.Zero) instead of throwing here,
                // and the Java side decides what happens next.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                // Keeps the context wrapper reachable until the JNI call returns; without it the
                // collector could finalize the wrapper and release its handle while Java still
                // uses it.
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FrogmanApplication']/method[@name='setupLibrary' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManObserverGroup']]"
        [Register("setupLibrary", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup;)V", "")]
        public static unsafe void SetupLibrary (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManObserverGroup p1)
        {
            // The $ in the signature is the JNI form of a nested Java type and matches the managed
            // IEXTFrogManObserverGroup interface.
            const string __id = "setupLibrary.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The observer group is cast to Java.Lang.Object to read its handle, so a managed
                // implementation of the interface must also derive from Java.Lang.Object, or the
                // cast throws InvalidCastException.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                // Both arguments are kept alive, because Java may use either handle for the whole
                // call.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']"
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/util/Validation", DoNotGenerateAcw=true)]
    public class Validation : global::Java.Lang.Object
    {
        /// <summary>
        /// Member table for Validation, shared by the constructors, the static calls and the
        /// virtual instance calls below, in the same role it has in FrogmanApplication.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/Validation", typeof (Validation));

        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java Validation, for example when GetObject in an n_ callback finds no
        /// managed peer yet.
        /// </summary>
        protected Validation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed path of showErrorDialog(); the handler name in
        /// the Register attribute on ShowErrorDialog() leads the runtime to
        /// GetShowErrorDialogHandler when a managed subclass overrides that method.
        /// </summary>
        static Delegate cb_showErrorDialog;
#pragma warning disable 0169
        static Delegate GetShowErrorDialogHandler ()
        {
            // Built on first request and then reused. The check and assignment take no lock, so
            // two threads may each build one; the last write wins, and both delegates call the
            // same method.
            if (cb_showErrorDialog == null)
                cb_showErrorDialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowErrorDialog);
            return cb_showErrorDialog;
        }

        /// <summary>
        /// Java calls this with its JNI environment and its this reference. The managed peer is
        /// looked up with DoNotTransfer because the reference still belongs to the Java caller. The
        /// call then goes through the virtual ShowErrorDialog, so it reaches the override.
        /// </summary>
        static void n_ShowErrorDialog (IntPtr jnienv, IntPtr native__this)
        {
            Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowErrorDialog ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy-delegate pattern, here for the instance showErrorDialog2 overload that takes
        /// two FMError arguments.
        /// </summary>
        static Delegate cb_showErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_;
#pragma warning disable 0169
        static Delegate GetShowErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Handler ()
        {
            if (cb_showErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ == null)
                cb_showErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_);
            return cb_showErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_;
        }

        static void n_ShowErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each FMError is looked up on its own. A Java null arrives as IntPtr.Zero and becomes
            // a null argument, so overrides must accept null.
            Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (native_p0, JniHandleOwnership.DoNotTransfer);
            Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p1 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.ShowErrorDialog2 (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy-delegate pattern for the instance showErrorDialog overload that takes one
        /// FMError.
        /// </summary>
        static Delegate cb_showErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_;
#pragma warning disable 0169
        static Delegate GetShowErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Handler ()
        {
            if (cb_showErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ == null)
                cb_showErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_);
            return cb_showErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_;
        }

        static void n_ShowErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the instance overload ShowErrorDialog(FMError), not the static
            // two-argument overload of the same name.
            __this.ShowErrorDialog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy-delegate pattern for valid, the one callback in the class that returns a
        /// value.
        /// </summary>
        static Delegate cb_valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I;
#pragma warning disable 0169
        static Delegate GetValid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_IHandler ()
        {
            if (cb_valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I == null)
                cb_valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I);
            return cb_valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I;
        }

        /// <summary>
        /// The int arrives as a plain value and needs no lookup, and the managed bool result is
        /// handed back to Java as its boolean.
        /// </summary>
        static bool n_Valid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.Valid (p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=1 and parameter[1][@type='android.app.FragmentManager']]"
        [Register (".ctor", "(Landroid/app/FragmentManager;)V", "")]
        public unsafe Validation (global::Android.App.FragmentManager p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set only when the Java object exists and the runtime is
            // attaching its managed peer. In that case no second Java object may be created, so
            // the constructor returns at once.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

                // GetType() instead of typeof(Validation) lets a managed subclass create its own
                // Java counterpart, so Java sees the overrides. Depending on the type,
                // StartCreateInstance either creates the object outright or only allocates it for
                // FinishCreateInstance to construct.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;)V", GetType (), __args);
                // The handle is set before FinishCreateInstance, so that Java constructor code
                // calling overridden methods finds this managed instance. TransferLocalRef hands
                // the returned local reference to the wrapper.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;)V", this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.util.FMError']]"
        [Register (".ctor", "(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", "")]
        public unsafe Validation (global::Android.App.FragmentManager p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p1)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);

                // Same two-step creation as the one-argument constructor, with both calls naming
                // the same two-argument signature.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", this, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=0]"
        [Register ("showErrorDialog", "()V", "GetShowErrorDialogHandler")]
        public virtual unsafe void ShowErrorDialog ()
        {
            const string __id = "showErrorDialog.()V";
                // There are no arguments to keep alive, so no try/finally. Java dispatches the
                // call, and a managed override is reached through the connector named in the
                // attribute.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/method[@name='showErrorDialog2' and count(parameter)=3 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.util.FMError'] and parameter[3][@type='com.dordario.obvalix2.ext.frogman.util.FMError']]"
        [Register("showErrorDialog2", "(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", "")]
        public static unsafe void ShowErrorDialog2 (global::Android.App.FragmentManager p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p1, global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p2)
        {
            // Static, with an empty connector, so it cannot be overridden. It shares the Java name
            // showErrorDialog2 with the instance overload but takes the FragmentManager as an
            // explicit first argument.
            const string __id = "showErrorDialog2.(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                __args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
                // A static call passes no this object, only the three argument slots.
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
                GC.KeepAlive (p2);
            }
        }

        [Register ("showErrorDialog2", "(Lcom/dordario/obvalix2/ext/frogman/util/FMError;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", "GetShowErrorDialog2_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Handler")]
        public virtual unsafe void ShowErrorDialog2 (global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p1)
        {
            // The signature here has no FragmentManager, which tells it apart from the static
            // showErrorDialog2.
            const string __id = "showErrorDialog2.(Lcom/dordario/obvalix2/ext/frogman/util/FMError;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                // Virtual dispatch. When a managed subclass overrides this method and calls the
                // base, the threshold check sends the call to the Java implementation
                // non-virtually, so it does not loop back into the override.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.util.FMError']]"
        [Register("showErrorDialog", "(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", "")]
        public static unsafe void ShowErrorDialog (global::Android.App.FragmentManager p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p1)
        {
            // Static counterpart of the instance ShowErrorDialog(FMError), with the
            // FragmentManager passed explicitly; it cannot be overridden.
            const string __id = "showErrorDialog.(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

        [Register ("showErrorDialog", "(Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V", "GetShowErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_Handler")]
        public virtual unsafe void ShowErrorDialog (global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0)
        {
            // The one-FMError instance overload; its callback path runs through
            // n_ShowErrorDialog_Lcom_dordario_obvalix2_ext_frogman_util_FMError_.
            const string __id = "showErrorDialog.(Lcom/dordario/obvalix2/ext/frogman/util/FMError;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='Validation']/method[@name='valid' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.util.FMError'] and parameter[2][@type='int']]"
        [Register ("valid", "(Lcom/dordario/obvalix2/ext/frogman/util/FMError;I)Z", "GetValid_Lcom_dordario_obvalix2_ext_frogman_util_FMError_IHandler")]
        public virtual unsafe bool Valid (global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError p0, int p1)
        {
            // The signature ends in Z, the JNI code for a boolean return, which selects
            // InvokeVirtualBooleanMethod below.
            const string __id = "valid.(Lcom/dordario/obvalix2/ext/frogman/util/FMError;I)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The int is copied by value into its argument slot, so only the FMError needs
                // GC.KeepAlive.
                __args [1] = new JniArgumentValue (p1);
                // Returns Java's boolean as bool. A Java exception thrown by valid comes out here
                // as a managed exception, and the finally block still runs.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                GC.KeepAlive (p0);
            }
        }

    }
}
