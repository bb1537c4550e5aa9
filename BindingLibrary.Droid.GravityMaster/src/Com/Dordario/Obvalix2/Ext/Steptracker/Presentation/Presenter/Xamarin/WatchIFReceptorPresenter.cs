/*
 * Binds an existing Java presenter class to a managed peer, so C# code can create the Java object
 * and call its void methods, and Java can call back into C# overrides of those methods. Calls from
 * C# pack their arguments into a stack array of JNI values and go through the shared static
 * _members table, keyed by Java name plus descriptor. Calls from Java enter through static n_
 * methods, whose delegates are built lazily by the Get…Handler methods named in each Register
 * attribute. Object arguments travel as JNI handles, with null sent as a zero handle. List
 * arguments become temporary local Java list references that are deleted once the Java call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin {
    /// <summary>
    /// The Register attribute ties this type to the existing Java class at that path.
    /// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type itself,
    /// because the Java class already exists. Managed subclasses still get wrappers of their own,
    /// and only those wrappers can reach the n_ callbacks below.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/xamarin/WatchIFReceptorPresenter", DoNotGenerateAcw=true)]
    public class WatchIFReceptorPresenter : global::Java.Lang.Object {

        /// <summary>
        /// Reads the JNI class handle held by _members.JniPeerType rather than creating a
        /// reference, so callers must not delete it. The new modifier hides the inherited member of
        /// the same name, so code in this type that uses class_ref gets this Java class and not
        /// java.lang.Object.
        /// </summary>
        internal new static nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to base-class code, so the Java.Lang.Object machinery
        /// resolves methods against this Java class and this managed type instead of
        /// java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the Android.Runtime call helpers where the bound
        /// type ends. When GetType() equals ThresholdType a call is made virtually; otherwise it is
        /// made non-virtually against this class, so a subclass override that calls base does not
        /// re-enter itself.
        /// </summary>
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type registered in _members. Any instance whose runtime type differs from it
        /// is treated as a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java instance that already exists and creates no Java object. transfer says
        /// whether the new wrapper takes over the given reference or leaves it with the caller. A
        /// managed subclass needs a constructor with this signature if the runtime must wrap
        /// instances that were first created on the Java side.
        /// </summary>
        protected WatchIFReceptorPresenter (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Maps to the Java no-argument constructor. The empty connector string means Java gets no
        /// callback hook for it.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe WatchIFReceptorPresenter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when a managed subclass instance is being activated from Java,
            // because its Java object exists before the managed one. Returning here stops a second
            // Java instance from being created for the same peer.
            if (Handle != IntPtr.Zero)
                return;
            // GetType() is passed instead of this class, so an instance of a subclass is backed by
            // that subclass's Java wrapper and its overrides are reachable from Java. The
            // reference returned is local to the current JNI frame.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Must run before FinishCreateInstance, which needs this.Handle. TransferLocalRef
            // hands the local reference to this wrapper, which then owns releasing it.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes the two-step creation begun by StartCreateInstance. Both calls must use
            // the same "()V" signature, or the constructor lookup will not match.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Caches the Java-to-managed delegate for connectionOperationPopup. It stays null until
        /// the handler below first runs. Holding the delegate in a static field keeps it alive for
        /// as long as Java may call the registered native method.
        /// </summary>
        static Delegate? cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the Register attribute on ConnectionOperationPopup. The
        /// runtime finds it by that name when a subclass's Java wrapper registers its natives,
        /// which is why the compiler sees it as unused. The cast's delegate type follows JNI
        /// letters: PP for env and receiver, L for the object, Z for the boolean, V for void.
        /// </summary>
        static Delegate GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_ZHandler ()
        {
            // There is no lock. Two first callers on different threads may each build a delegate;
            // both wrap the same static method, and the last store is the one kept.
            if (cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z == null)
                cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z);
            return cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z;
        }

        /// <summary>
        /// Runs when Java calls connectionOperationPopup on an object backed by a managed subclass.
        /// jnienv is the calling thread's JNI environment and native__this is the Java receiver.
        /// DoNotTransfer is used because these references belong to the JNI call, not to the
        /// wrappers created here.
        /// </summary>
        static void n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_Z (nint jnienv, nint native__this, nint native_p0, bool p1)
        {
            // Finds the managed peer of the Java receiver. Calling the virtual method on it
            // reaches the subclass override rather than this class's Java-calling body.
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Only the object argument needs a lookup. The JNI boolean is already marshalled to
            // bool p1 by the delegate signature.
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ConnectionOperationPopup (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Pairs the C# method with the Java name and descriptor. The nested type
        /// WatchIFReceptor.ConnectMessages appears as WatchIFReceptor$ConnectMessages in JNI form.
        /// The descriptor must match the Java declaration exactly, or method lookup fails on the
        /// first call.
        /// </summary>
        [global::Android.Runtime.Register ("connectionOperationPopup", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages;Z)V", "GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_ConnectMessages_ZHandler")]
        public virtual unsafe void ConnectionOperationPopup (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ConnectMessages? p0, bool p1)
        {
            try {
                // One slot per Java parameter, in declaration order. The stack memory ends with
                // the method, so __args must not be stored anywhere.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null p0 is sent as a zero handle, which Java receives as null. Casting to
                // Java.Lang.Object only reads the handle; ownership stays with the wrapper.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The bool maps directly to a JNI boolean slot, so no handle or cleanup is
                // involved.
                __args [1] = new JniArgumentValue (p1);
                // The key is the Java name, a dot, then the descriptor, and _members resolves the
                // method from it. When this instance is a managed subclass, the call is made
                // non-virtually, so an override that calls base reaches Java's implementation
                // instead of looping.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("connectionOperationPopup.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$ConnectMessages;Z)V", this, __args);
            } finally {
                // Keeps p0 reachable until Java has returned. Otherwise the collector could
                // reclaim the wrapper mid-call and invalidate the handle that __args still holds.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for initializeDemoData. It is built on first request and reused on every
        /// later registration.
        /// </summary>
        static Delegate? cb_initializeDemoData;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PP_V shape carries only the environment and receiver, matching the
        /// parameterless ()V descriptor.
        /// </summary>
        static Delegate GetInitializeDemoDataHandler ()
        {
            if (cb_initializeDemoData == null)
                cb_initializeDemoData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_InitializeDemoData);
            return cb_initializeDemoData;
        }

        /// <summary>
        /// Java-to-managed entry for initializeDemoData. It only has to resolve the receiver
        /// because there are no arguments.
        /// </summary>
        static void n_InitializeDemoData (nint jnienv, nint native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.InitializeDemoData ();
        }
#pragma warning restore 0169

        /// <summary>
        /// The ()V descriptor declares no parameters and a void result. The connector string must
        /// name GetInitializeDemoDataHandler exactly, so renaming either one alone breaks callback
        /// registration.
        /// </summary>
        [global::Android.Runtime.Register ("initializeDemoData", "()V", "GetInitializeDemoDataHandler")]
        public virtual unsafe void InitializeDemoData ()
        {
            // Passing null as the argument pointer works only because the descriptor has no
            // parameters. For the same reason there is nothing to keep alive, and no try/finally
            // is needed.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("initializeDemoData.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for sendActivityHomeMenuData, filled on the first handler request.
        /// </summary>
        static Delegate? cb_sendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
#pragma warning disable 0169
        /// <summary>
        /// Uses _JniMarshal_PPL_V: environment, receiver, and one object reference, with a void
        /// return.
        /// </summary>
        static Delegate GetSendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
        {
            if (cb_sendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ == null)
                cb_sendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
            return cb_sendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
        }

        static void n_SendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Resolves the Java argument as the IWatchIFReceptorOutput interface type rather than
            // a class, matching the managed parameter type of SendActivityHomeMenuData.
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SendActivityHomeMenuData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java parameter type is the nested WatchIFReceptor$WatchIFReceptorOutput, which is
        /// bound in C# as the interface IWatchIFReceptorOutput.
        /// </summary>
        [global::Android.Runtime.Register ("sendActivityHomeMenuData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", "GetSendActivityHomeMenuData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler")]
        public virtual unsafe void SendActivityHomeMenuData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // p0 is typed as an interface, so the explicit cast throws InvalidCastException
                // when the implementation does not derive from Java.Lang.Object. Only Java-backed
                // implementations can be passed, and null still becomes a zero handle.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendActivityHomeMenuData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$WatchIFReceptorOutput;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for sendAppDate. The D suffix in its name is the JNI letter for the
        /// double parameter.
        /// </summary>
        static Delegate? cb_sendAppDate_Ljava_util_Date_D;
#pragma warning disable 0169
        /// <summary>
        /// The _JniMarshal_PPLD_V shape takes one object reference (L) followed by one double (D),
        /// in the same order as the Java descriptor.
        /// </summary>
        static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
        {
            if (cb_sendAppDate_Ljava_util_Date_D == null)
                cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
            return cb_sendAppDate_Ljava_util_Date_D;
        }

        /// <summary>
        /// The double arrives as a plain value in p1; only the java.util.Date handle in native_p0
        /// has to be resolved to a managed wrapper.
        /// </summary>
        static void n_SendAppDate_Ljava_util_Date_D (nint jnienv, nint native__this, nint native_p0, double p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Util.Date? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SendAppDate (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Descriptor (Ljava/util/Date;D)V: the first parameter is a Java Date object and the
        /// second a double, with a void result.
        /// </summary>
        [global::Android.Runtime.Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
        public virtual unsafe void SendAppDate (global::Java.Util.Date? p0, double p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The parameter is a Java.Util.Date wrapper, not a System.DateTime, so the caller
                // must already hold a Java-backed Date object.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Goes into the second slot as a JNI double. The value is passed as is, with no
                // rounding or conversion.
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendAppDate.(Ljava/util/Date;D)V", this, __args);
            } finally {
                // Only p0 needs KeepAlive; the double p1 has no handle that could be invalidated.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for sendIntervalTimerData, which takes a single
        /// WatchIFReceptor.IntervalData object.
        /// </summary>
        static Delegate? cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_;
#pragma warning disable 0169
        static Delegate GetSendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Handler ()
        {
            if (cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_ == null)
                cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_);
            return cb_sendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_;
        }

        /// <summary>
        /// Resolves the receiver and the IntervalData argument, then dispatches to the virtual
        /// method so a subclass override runs.
        /// </summary>
        static void n_SendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SendIntervalTimerData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// In JNI form the nested IntervalData type is WatchIFReceptor$IntervalData. If the Java
        /// class changes the type or its nesting, this descriptor must change too.
        /// </summary>
        [global::Android.Runtime.Register ("sendIntervalTimerData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)V", "GetSendIntervalTimerData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_IntervalData_Handler")]
        public virtual unsafe void SendIntervalTimerData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.IntervalData? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A one-element array for the single IntervalData handle. A null p0 becomes a zero
                // handle.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendIntervalTimerData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$IntervalData;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for sendStepTrackerDataResults, whose Java method takes two
        /// java.util.List parameters.
        /// </summary>
        static Delegate? cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLL_V carries two object references. Both lists arrive as raw handles, and
        /// their element types are not part of the JNI signature.
        /// </summary>
        static Delegate GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Handler ()
        {
            if (cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ == null)
                cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_);
            return cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_;
        }

        static void n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the first Java list as an IList of ExerciseHourLog. The element type comes
            // only from this managed declaration, because the JNI descriptor says just
            // java/util/List.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog?>? p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The second list is handled the same way but typed as ExerciseDailyLog. Swapping the
            // two arguments on the Java side would not be caught by the descriptor.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog?>? p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.SendStepTrackerDataResults (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Both parameters erase to java.util.List in the descriptor, so the Java runtime does not
        /// check element types. The caller must pass ExerciseHourLog items first and
        /// ExerciseDailyLog items second.
        /// </summary>
        [global::Android.Runtime.Register ("sendStepTrackerDataResults", "(Ljava/util/List;Ljava/util/List;)V", "GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Handler")]
        public virtual unsafe void SendStepTrackerDataResults (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog?>? p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog?>? p1)
        {
            // Each managed list is turned into a local JNI reference to a Java list before the try
            // block. These references exist only in the current JNI frame and must be deleted
            // explicitly.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseHourLog>.ToLocalJniHandle (p0);
            IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.ExerciseDailyLog>.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The list handles go straight into the argument slots. No cast is needed because
                // ToLocalJniHandle already produced JNI handles.
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendStepTrackerDataResults.(Ljava/util/List;Ljava/util/List;)V", this, __args);
            } finally {
                // The local references are deleted only after the Java call returns, because
                // deleting them earlier would leave __args pointing at freed references. Deleting
                // them on every call keeps repeated calls from filling the thread's local
                // reference table.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                // Keeps the managed lists themselves reachable until the call has returned, in
                // addition to the local Java references deleted above.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Delegate cache for sendStopWatchData, which takes one WatchIFReceptor.StopWatchData
        /// object.
        /// </summary>
        static Delegate? cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_;
#pragma warning disable 0169
        static Delegate GetSendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Handler ()
        {
            if (cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_ == null)
                cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_);
            return cb_sendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_;
        }

        /// <summary>
        /// Java-to-managed entry for sendStopWatchData. It resolves the receiver and the
        /// StopWatchData argument without taking ownership of either reference.
        /// </summary>
        static void n_SendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SendStopWatchData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The nested StopWatchData type is written WatchIFReceptor$StopWatchData in the
        /// descriptor.
        /// </summary>
        [global::Android.Runtime.Register ("sendStopWatchData", "(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)V", "GetSendStopWatchData_Lcom_dordario_obvalix2_ext_steptracker_xamarin_WatchIFReceptor_StopWatchData_Handler")]
        public virtual unsafe void SendStopWatchData (global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchData? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 is sent as a zero handle; otherwise the wrapper's handle is read
                // without taking ownership.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendStopWatchData.(Lcom/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor$StopWatchData;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for sendStopWatchLogData, the single-list counterpart of
        /// sendStepTrackerDataResults.
        /// </summary>
        static Delegate? cb_sendStopWatchLogData_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSendStopWatchLogData_Ljava_util_List_Handler ()
        {
            if (cb_sendStopWatchLogData_Ljava_util_List_ == null)
                cb_sendStopWatchLogData_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendStopWatchLogData_Ljava_util_List_);
            return cb_sendStopWatchLogData_Ljava_util_List_;
        }

        static void n_SendStopWatchLogData_Ljava_util_List_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java list is exposed as an IList of StopWatchLog. As with the other list method,
            // the element type is fixed only by this managed declaration.
            global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog?>? p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.SendStopWatchLogData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The descriptor (Ljava/util/List;)V names no element type, so Java accepts any list here.
        /// The managed signature is what limits the elements to StopWatchLog.
        /// </summary>
        [global::Android.Runtime.Register ("sendStopWatchLogData", "(Ljava/util/List;)V", "GetSendStopWatchLogData_Ljava_util_List_Handler")]
        public virtual unsafe void SendStopWatchLogData (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog?>? p0)
        {
            // A local Java list reference is made from p0 before the try block, so the finally
            // block below is the only place that releases it.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor.StopWatchLog>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("sendStopWatchLogData.(Ljava/util/List;)V", this, __args);
            } finally {
                // The local reference is deleted after the call so the thread's local reference
                // table does not grow across calls; the managed list is then kept alive until the
                // same point.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showActivityCalendarData. Most of the Context-taking methods below
        /// share the _JniMarshal_PPL_V shape, but each keeps its own cache because each delegate
        /// wraps a different n_ target.
        /// </summary>
        static Delegate? cb_showActivityCalendarData_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowActivityCalendarData_Landroid_content_Context_Handler ()
        {
            if (cb_showActivityCalendarData_Landroid_content_Context_ == null)
                cb_showActivityCalendarData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowActivityCalendarData_Landroid_content_Context_);
            return cb_showActivityCalendarData_Landroid_content_Context_;
        }

        /// <summary>
        /// Resolves the Android Context argument to its managed wrapper with DoNotTransfer, so the
        /// wrapper does not delete the caller's reference.
        /// </summary>
        static void n_ShowActivityCalendarData_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowActivityCalendarData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Descriptor (Landroid/content/Context;)V: one android.content.Context parameter and a
        /// void result. The same shape recurs in most of the show methods that follow.
        /// </summary>
        [global::Android.Runtime.Register ("showActivityCalendarData", "(Landroid/content/Context;)V", "GetShowActivityCalendarData_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowActivityCalendarData (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Any Context subclass, such as an Activity wrapper, passes through this cast,
                // because every Context binding derives from Java.Lang.Object.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showActivityCalendarData.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showActivityCalendarDetailData. Its structure matches
        /// showActivityCalendarData, but its callback is registered separately.
        /// </summary>
        static Delegate? cb_showActivityCalendarDetailData_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowActivityCalendarDetailData_Landroid_content_Context_Handler ()
        {
            if (cb_showActivityCalendarDetailData_Landroid_content_Context_ == null)
                cb_showActivityCalendarDetailData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowActivityCalendarDetailData_Landroid_content_Context_);
            return cb_showActivityCalendarDetailData_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showActivityCalendarDetailData. The receiver and Context are
        /// looked up, and then the virtual method runs the subclass override.
        /// </summary>
        static void n_ShowActivityCalendarDetailData_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowActivityCalendarDetailData (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The connector string here names
        /// GetShowActivityCalendarDetailData_Landroid_content_Context_Handler. A connector that
        /// named a different method would bind this Java callback to the wrong handler.
        /// </summary>
        [global::Android.Runtime.Register ("showActivityCalendarDetailData", "(Landroid/content/Context;)V", "GetShowActivityCalendarDetailData_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowActivityCalendarDetailData (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Resolved by name and descriptor through _members, the same way as the other show
                // methods.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showActivityCalendarDetailData.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showFirstTimeDialog.
        /// </summary>
        static Delegate? cb_showFirstTimeDialog_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowFirstTimeDialog_Landroid_content_Context_Handler ()
        {
            if (cb_showFirstTimeDialog_Landroid_content_Context_ == null)
                cb_showFirstTimeDialog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowFirstTimeDialog_Landroid_content_Context_);
            return cb_showFirstTimeDialog_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry point for Java calls to showFirstTimeDialog on a subclass-backed object. It
        /// converts the Context handle and forwards the call.
        /// </summary>
        static void n_ShowFirstTimeDialog_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowFirstTimeDialog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showFirstTimeDialog, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showFirstTimeDialog", "(Landroid/content/Context;)V", "GetShowFirstTimeDialog_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowFirstTimeDialog (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // As with every instance call here, a subclass instance triggers a non-virtual
                // invocation, so this body reaches the Java implementation and not the subclass
                // override.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showFirstTimeDialog.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showIntervaDifferenceDialog. The identifiers keep the Java method's
        /// spelling, and the Register strings must match the Java name exactly.
        /// </summary>
        static Delegate? cb_showIntervaDifferenceDialog_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowIntervaDifferenceDialog_Landroid_content_Context_Handler ()
        {
            if (cb_showIntervaDifferenceDialog_Landroid_content_Context_ == null)
                cb_showIntervaDifferenceDialog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowIntervaDifferenceDialog_Landroid_content_Context_);
            return cb_showIntervaDifferenceDialog_Landroid_content_Context_;
        }

        /// <summary>
        /// Forwards a Java call of showIntervaDifferenceDialog to the managed
        /// ShowIntervaDifferenceDialog with the resolved Context.
        /// </summary>
        static void n_ShowIntervaDifferenceDialog_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowIntervaDifferenceDialog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java name string must keep the spelling showIntervaDifferenceDialog. The C# method
        /// can be renamed only together with the callers that use it.
        /// </summary>
        [global::Android.Runtime.Register ("showIntervaDifferenceDialog", "(Landroid/content/Context;)V", "GetShowIntervaDifferenceDialog_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowIntervaDifferenceDialog (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showIntervaDifferenceDialog.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showIntervalDetail.
        /// </summary>
        static Delegate? cb_showIntervalDetail_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowIntervalDetail_Landroid_content_Context_Handler ()
        {
            if (cb_showIntervalDetail_Landroid_content_Context_ == null)
                cb_showIntervalDetail_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowIntervalDetail_Landroid_content_Context_);
            return cb_showIntervalDetail_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showIntervalDetail. It resolves the Context argument and
        /// dispatches virtually.
        /// </summary>
        static void n_ShowIntervalDetail_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowIntervalDetail (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showIntervalDetail, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showIntervalDetail", "(Landroid/content/Context;)V", "GetShowIntervalDetail_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowIntervalDetail (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showIntervalDetail.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showIntervalList.
        /// </summary>
        static Delegate? cb_showIntervalList_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowIntervalList_Landroid_content_Context_Handler ()
        {
            if (cb_showIntervalList_Landroid_content_Context_ == null)
                cb_showIntervalList_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowIntervalList_Landroid_content_Context_);
            return cb_showIntervalList_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showIntervalList. It follows the same single-Context pattern
        /// as the neighbouring methods.
        /// </summary>
        static void n_ShowIntervalList_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowIntervalList (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// The name and descriptor are also repeated in the call key below, so both places must
        /// change together if the Java method changes.
        /// </summary>
        [global::Android.Runtime.Register ("showIntervalList", "(Landroid/content/Context;)V", "GetShowIntervalList_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowIntervalList (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The key string repeats the Java name and descriptor from the Register attribute
                // above.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showIntervalList.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showMapSetting.
        /// </summary>
        static Delegate? cb_showMapSetting_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowMapSetting_Landroid_content_Context_Handler ()
        {
            if (cb_showMapSetting_Landroid_content_Context_ == null)
                cb_showMapSetting_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowMapSetting_Landroid_content_Context_);
            return cb_showMapSetting_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showMapSetting. It resolves the Context and calls the virtual
        /// method.
        /// </summary>
        static void n_ShowMapSetting_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowMapSetting (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showMapSetting, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showMapSetting", "(Landroid/content/Context;)V", "GetShowMapSetting_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowMapSetting (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showMapSetting.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showProfileSetting.
        /// </summary>
        static Delegate? cb_showProfileSetting_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowProfileSetting_Landroid_content_Context_Handler ()
        {
            if (cb_showProfileSetting_Landroid_content_Context_ == null)
                cb_showProfileSetting_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowProfileSetting_Landroid_content_Context_);
            return cb_showProfileSetting_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showProfileSetting.
        /// </summary>
        static void n_ShowProfileSetting_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowProfileSetting (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showProfileSetting, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showProfileSetting", "(Landroid/content/Context;)V", "GetShowProfileSetting_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowProfileSetting (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showProfileSetting.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showSNSActivity, which takes a Context and an Intent.
        /// </summary>
        static Delegate? cb_showSNSActivity_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        /// <summary>
        /// Uses _JniMarshal_PPLL_V because both parameters are object references.
        /// </summary>
        static Delegate GetShowSNSActivity_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            if (cb_showSNSActivity_Landroid_content_Context_Landroid_content_Intent_ == null)
                cb_showSNSActivity_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowSNSActivity_Landroid_content_Context_Landroid_content_Intent_);
            return cb_showSNSActivity_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Two argument handles are resolved: native_p0 as a Context and native_p1 as an Intent.
        /// Neither wrapper takes ownership of its reference.
        /// </summary>
        static void n_ShowSNSActivity_Landroid_content_Context_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Intent? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSNSActivity (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Descriptor (Landroid/content/Context;Landroid/content/Intent;)V. The argument order is
        /// Context first, then Intent, and it must match __args below.
        /// </summary>
        [global::Android.Runtime.Register ("showSNSActivity", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetShowSNSActivity_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public virtual unsafe void ShowSNSActivity (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The Intent goes in the second slot. Each null check is independent, so either
                // argument may be sent as a zero handle.
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showSNSActivity.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
            } finally {
                // Both wrappers are kept reachable until Java has returned, because both of their
                // handles sit in __args.
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Delegate cache for showSNSInterval, which has the same Context-plus-Intent shape as
        /// showSNSActivity.
        /// </summary>
        static Delegate? cb_showSNSInterval_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
        static Delegate GetShowSNSInterval_Landroid_content_Context_Landroid_content_Intent_Handler ()
        {
            if (cb_showSNSInterval_Landroid_content_Context_Landroid_content_Intent_ == null)
                cb_showSNSInterval_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowSNSInterval_Landroid_content_Context_Landroid_content_Intent_);
            return cb_showSNSInterval_Landroid_content_Context_Landroid_content_Intent_;
        }

        /// <summary>
        /// Resolves the receiver, the Context and the Intent, then forwards them to the virtual
        /// ShowSNSInterval.
        /// </summary>
        static void n_ShowSNSInterval_Landroid_content_Context_Landroid_content_Intent_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Intent? p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowSNSInterval (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same descriptor as showSNSActivity; the two Java methods differ only by name.
        /// </summary>
        [global::Android.Runtime.Register ("showSNSInterval", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetShowSNSInterval_Landroid_content_Context_Landroid_content_Intent_Handler")]
        public virtual unsafe void ShowSNSInterval (global::Android.Content.Context? p0, global::Android.Content.Intent? p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showSNSInterval.(Landroid/content/Context;Landroid/content/Intent;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        /// <summary>
        /// Delegate cache for showShareLog.
        /// </summary>
        static Delegate? cb_showShareLog_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowShareLog_Landroid_content_Context_Handler ()
        {
            if (cb_showShareLog_Landroid_content_Context_ == null)
                cb_showShareLog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowShareLog_Landroid_content_Context_);
            return cb_showShareLog_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showShareLog, using the single-Context pattern.
        /// </summary>
        static void n_ShowShareLog_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowShareLog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showShareLog, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showShareLog", "(Landroid/content/Context;)V", "GetShowShareLog_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowShareLog (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showShareLog.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showStopWatchDialog.
        /// </summary>
        static Delegate? cb_showStopWatchDialog_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowStopWatchDialog_Landroid_content_Context_Handler ()
        {
            if (cb_showStopWatchDialog_Landroid_content_Context_ == null)
                cb_showStopWatchDialog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowStopWatchDialog_Landroid_content_Context_);
            return cb_showStopWatchDialog_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showStopWatchDialog.
        /// </summary>
        static void n_ShowStopWatchDialog_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowStopWatchDialog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showStopWatchDialog, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showStopWatchDialog", "(Landroid/content/Context;)V", "GetShowStopWatchDialog_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowStopWatchDialog (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showStopWatchDialog.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showStopWatchLog.
        /// </summary>
        static Delegate? cb_showStopWatchLog_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowStopWatchLog_Landroid_content_Context_Handler ()
        {
            if (cb_showStopWatchLog_Landroid_content_Context_ == null)
                cb_showStopWatchLog_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowStopWatchLog_Landroid_content_Context_);
            return cb_showStopWatchLog_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showStopWatchLog.
        /// </summary>
        static void n_ShowStopWatchLog_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowStopWatchLog (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showStopWatchLog, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showStopWatchLog", "(Landroid/content/Context;)V", "GetShowStopWatchLog_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowStopWatchLog (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showStopWatchLog.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showStopWatchSetting.
        /// </summary>
        static Delegate? cb_showStopWatchSetting_Landroid_content_Context_;
#pragma warning disable 0169
        static Delegate GetShowStopWatchSetting_Landroid_content_Context_Handler ()
        {
            if (cb_showStopWatchSetting_Landroid_content_Context_ == null)
                cb_showStopWatchSetting_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowStopWatchSetting_Landroid_content_Context_);
            return cb_showStopWatchSetting_Landroid_content_Context_;
        }

        /// <summary>
        /// Java-to-managed entry for showStopWatchSetting.
        /// </summary>
        static void n_ShowStopWatchSetting_Landroid_content_Context_ (nint jnienv, nint native__this, nint native_p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowStopWatchSetting (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Maps to the Java method showStopWatchSetting, which takes one Context.
        /// </summary>
        [global::Android.Runtime.Register ("showStopWatchSetting", "(Landroid/content/Context;)V", "GetShowStopWatchSetting_Landroid_content_Context_Handler")]
        public virtual unsafe void ShowStopWatchSetting (global::Android.Content.Context? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showStopWatchSetting.(Landroid/content/Context;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for showWalkThrough. ZZ in the name marks its two boolean parameters.
        /// </summary>
        static Delegate? cb_showWalkThrough_Landroid_content_Context_ZZ;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLZZ_V takes one object reference followed by two booleans, in the order of
        /// the Java descriptor.
        /// </summary>
        static Delegate GetShowWalkThrough_Landroid_content_Context_ZZHandler ()
        {
            if (cb_showWalkThrough_Landroid_content_Context_ZZ == null)
                cb_showWalkThrough_Landroid_content_Context_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZZ_V) n_ShowWalkThrough_Landroid_content_Context_ZZ);
            return cb_showWalkThrough_Landroid_content_Context_ZZ;
        }

        /// <summary>
        /// The two booleans arrive already marshalled as p1 and p2; only the Context in native_p0
        /// has to be resolved.
        /// </summary>
        static void n_ShowWalkThrough_Landroid_content_Context_ZZ (nint jnienv, nint native__this, nint native_p0, bool p1, bool p2)
        {
            global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.ShowWalkThrough (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Descriptor (Landroid/content/Context;ZZ)V: one Context and then two booleans. Swapping
        /// p1 and p2 would still match the descriptor, so their order is enforced only by position.
        /// </summary>
        [global::Android.Runtime.Register ("showWalkThrough", "(Landroid/content/Context;ZZ)V", "GetShowWalkThrough_Landroid_content_Context_ZZHandler")]
        public virtual unsafe void ShowWalkThrough (global::Android.Content.Context? p0, bool p1, bool p2)
        {
            try {
                // Three slots, filled in parameter order: the Context handle, then each boolean
                // value.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("showWalkThrough.(Landroid/content/Context;ZZ)V", this, __args);
            } finally {
                // Only p0 needs KeepAlive; the boolean slots hold values, not handles.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// The member table shared by every instance and every call in this class. It pairs the JNI
        /// class name with typeof(WatchIFReceptorPresenter), and that type is what the
        /// virtual-or-non-virtual choice compares instances against. As a static readonly
        /// initializer, it is set before its first use by any member above.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/xamarin/WatchIFReceptorPresenter", typeof (WatchIFReceptorPresenter));
    }
}
