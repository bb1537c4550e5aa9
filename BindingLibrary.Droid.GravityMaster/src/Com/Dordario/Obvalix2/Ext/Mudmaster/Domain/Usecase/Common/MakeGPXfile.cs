/*
 * Wraps a set of Java classes so .NET code on Android can create them, call their methods and read
 * their values, and so Java can call back into managed subclasses. Each type keeps one static
 * JniPeerMembers cache keyed by its Java class name, and every member forwards to a Java method
 * found by a "name.signature" string such as "count.()I" for a no-argument method returning int.
 * Static members call Java statics directly, while virtual members dispatch so that managed
 * overrides run. Each overridable member comes as a trio: a cached delegate field, a handler
 * method named in its Register attribute, and an n_ entry point that Java reaches. The use-case
 * statics return ActivityDayModel and ActivityMonthModel objects, which are wrapped around the
 * Java references they receive.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Common
{
    /// <summary>
    /// Binds the managed type to the Java class named in the attribute; DoNotGenerateAcw=true means
    /// no Java callable wrapper is produced for this type itself, because the Java class already
    /// exists.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfile", DoNotGenerateAcw=true)]
    public class MakeGPXfile : global::Java.Lang.Object
    {
        /// <summary>
        /// Static, so every instance shares one JNI class handle, the one resolved by _members.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points the base Java.Lang.Object at this class's member cache, so method lookups resolve
        /// against this Java class and not against java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Together with ThresholdType, this lets virtual invocations detect a managed subclass and
        /// call this Java class's implementation non-virtually, so a subclass calling its base does
        /// not loop back into its own override.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists; transfer says whether
        /// the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected MakeGPXfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Created once per type; every class and method lookup in this class goes through the Java
        /// class path given here, so it must match the Java side exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfile", typeof (MakeGPXfile));

        /// <summary>
        /// The JNI signature takes one object of the Java type MakeGPXfileOutput and returns void,
        /// as constructors do.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfileOutput;)V", "")]
        public unsafe MakeGPXfile (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Common.IMakeGPXfileOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when the runtime is building this object for an existing
            // Java instance, for example one Java constructed for a managed subclass; creating a
            // second Java object would then be wrong.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null p0 becomes a null Java reference. A non-null p0 must also derive from
                // Java.Lang.Object, or this cast throws InvalidCastException before any Java
                // object exists.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // Allocates the Java object for GetType(), so a managed subclass gets its own Java
                // type and not just MakeGPXfile.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfileOutput;)V", GetType (), __args);
                // Takes ownership of the returned local reference. This must run before
                // FinishCreateInstance so that `this` already has a handle when the Java
                // constructor runs.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor on the object allocated above, with the same signature
                // and arguments.
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfileOutput;)V", this, __args);
            } finally {
               // Keeps p0 reachable until the JNI call returns, so its handle cannot be finalized
               // while Java is still using it.
               GC.KeepAlive (p0);
            }
        }

    }
}

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List
{
    /// <summary>
    /// Also declares the data-source output interface, so instances can be passed wherever that
    /// interface is expected; its Java members are reached only through the bindings below.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activitylog/list/MyActivityListUseCase", DoNotGenerateAcw=true)]
    public class MyActivityListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyActivityListSourceOutput
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected MyActivityListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activitylog/list/MyActivityListUseCase", typeof (MyActivityListUseCase));

        /// <summary>
        /// The JNI signature "()I" means no arguments and an int result, so the argument pointer
        /// passed below is null.
        /// </summary>
        [Register ("count", "()I", "")]
        public static unsafe int Count ()
        {
            return _members.StaticMethods.InvokeInt32Method ("count.()I", null);
        }

        /// <summary>
        /// "(Ljava/util/List;)Z": one java.util.List in, a Java boolean out, returned here as a
        /// bool.
        /// </summary>
        [Register ("deleteData", "(Ljava/util/List;)Z", "")]
        public static unsafe bool DeleteData (IList<global::Java.Lang.Integer> p0)
        {
            // Turns the managed list of Integer into a JNI local reference; that reference must be
            // released, which the finally block does.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(Ljava/util/List;)Z", __args);
            } finally {
                // Runs even if the Java call throws, so the local reference is not leaked;
                // KeepAlive then holds p0 until after the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Caches the delegate that Java uses to reach n_LoadData_I, so it is built at most once
        /// and is not collected while registered.
        /// </summary>
        static Delegate cb_loadData_I;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on LoadData names this method; the runtime calls it when a
        /// managed subclass overrides LoadData, so native registration can route Java calls to
        /// managed code.
        /// </summary>
        static Delegate GetLoadData_IHandler ()
        {
            if (cb_loadData_I == null)
                cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
            return cb_loadData_I;
        }

        /// <summary>
        /// Entry point from Java. DoNotTransfer is used because JNI owns native__this for the
        /// length of the call; calling the virtual LoadData then runs the managed override, if any.
        /// </summary>
        static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.MyActivityListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.MyActivityListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoadData (p0);
        }
#pragma warning restore 0169

		/// <summary>
		/// "(I)V": one int argument, void result. The third attribute argument names the handler
		/// that connects Java to managed overrides.
		/// </summary>
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
        public virtual unsafe void LoadData (int p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            // When called on a managed subclass, this call goes non-virtually to the Java
            // implementation of this class, which keeps an override's base call from recursing.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(I)V", this, __args);
        }

        /// <summary>
        /// Same caching role as cb_loadData_I, for the two-argument callback below.
        /// </summary>
        static Delegate cb_setRMWActivityEntityList_Ljava_util_List_I;
#pragma warning disable 0169
        static Delegate GetSetRMWActivityEntityList_Ljava_util_List_IHandler ()
        {
            if (cb_setRMWActivityEntityList_Ljava_util_List_I == null)
                cb_setRMWActivityEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWActivityEntityList_Ljava_util_List_I);
            return cb_setRMWActivityEntityList_Ljava_util_List_I;
        }

        /// <summary>
        /// Entry point from Java for setRMWActivityEntityList; the list argument arrives as a raw
        /// handle and is wrapped before the managed method is called.
        /// </summary>
        static void n_SetRMWActivityEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.MyActivityListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.MyActivityListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java list without taking ownership, because the caller owns native_p0; the
            // result is a non-generic IList, since the signature does not fix the element type.
            global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetRMWActivityEntityList (p0, p1);
        }
#pragma warning restore 0169

		/// <summary>
		/// "(Ljava/util/List;I)V": a list and an int in, nothing out. p0 and p1 are passed in that
		/// order.
		/// </summary>
		[Register ("setRMWActivityEntityList", "(Ljava/util/List;I)V", "GetSetRMWActivityEntityList_Ljava_util_List_IHandler")]
        public virtual unsafe void SetRMWActivityEntityList (global::System.Collections.IList p0, int p1)
        {
            // Any managed IList is converted to a Java list reference; the finally block deletes
            // that local reference after the call.
            IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setRMWActivityEntityList.(Ljava/util/List;I)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

    }
}

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List
{
    /// <summary>
    /// Same structure as MyActivityListUseCase, but implements the point-list data-source output
    /// interface and its loadData takes no argument.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activitylog/list/SpotListUseCase", DoNotGenerateAcw=true)]
    public class SpotListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyPointListSourceOutput
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected SpotListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activitylog/list/SpotListUseCase", typeof (SpotListUseCase));

        /// <summary>
        /// A separate Java static from the one in MyActivityListUseCase: the lookup goes through
        /// this class's own _members, even though the signature string is identical.
        /// </summary>
        [Register ("count", "()I", "")]
        public static unsafe int Count ()
        {
            return _members.StaticMethods.InvokeInt32Method ("count.()I", null);
        }

        [Register ("deleteData", "(Ljava/util/List;)Z", "")]
        public static unsafe bool DeleteData (IList<global::Java.Lang.Integer> p0)
        {
            // Converts the Integer list exactly as MyActivityListUseCase.DeleteData does, and the
            // finally block releases it.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return _members.StaticMethods.InvokeBooleanMethod ("deleteData.(Ljava/util/List;)Z", __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Delegate cache for the no-argument loadData callback; the marshal type _JniMarshal_PP_V
        /// carries only the environment and the object.
        /// </summary>
        static Delegate cb_loadData;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on LoadData; it creates the delegate once and returns
        /// the cached one afterwards.
        /// </summary>
        static Delegate GetLoadDataHandler ()
        {
            if (cb_loadData == null)
                cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
            return cb_loadData;
        }

        /// <summary>
        /// Java-to-managed entry for loadData(); it wraps the instance without owning it, then
        /// dispatches to the virtual LoadData.
        /// </summary>
        static void n_LoadData (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.SpotListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.SpotListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoadData ();
        }
#pragma warning restore 0169

		/// <summary>
		/// "()V": no arguments, so null is passed as the argument pointer.
		/// </summary>
		[Register ("loadData", "()V", "GetLoadDataHandler")]
        public virtual unsafe void LoadData ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
        }

        /// <summary>
        /// Delegate cache for setMDWPointEntityList, which carries a list handle and an int.
        /// </summary>
        static Delegate cb_setMDWPointEntityList_Ljava_util_List_I;
#pragma warning disable 0169
        static Delegate GetSetMDWPointEntityList_Ljava_util_List_IHandler ()
        {
            if (cb_setMDWPointEntityList_Ljava_util_List_I == null)
                cb_setMDWPointEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetMDWPointEntityList_Ljava_util_List_I);
            return cb_setMDWPointEntityList_Ljava_util_List_I;
        }

        /// <summary>
        /// Wraps the borrowed list handle as a non-generic IList and passes p1 through unchanged to
        /// the managed method.
        /// </summary>
        static void n_SetMDWPointEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.SpotListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activitylog.List.SpotListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetMDWPointEntityList (p0, p1);
        }
#pragma warning restore 0169

		/// <summary>
		/// Same list-and-int shape as SetRMWActivityEntityList, but it targets
		/// setMDWPointEntityList on this Java class.
		/// </summary>
		[Register ("setMDWPointEntityList", "(Ljava/util/List;I)V", "GetSetMDWPointEntityList_Ljava_util_List_IHandler")]
        public virtual unsafe void SetMDWPointEntityList (global::System.Collections.IList p0, int p1)
        {
            IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setMDWPointEntityList.(Ljava/util/List;I)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

    }
}


namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activity
{
    /// <summary>
    /// Exposes only construction of the Java object; it has no bound methods beyond the shared
    /// plumbing.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/ActivityDataCacheObserver", DoNotGenerateAcw=true)]
    public class ActivityDataCacheObserver : global::Java.Lang.Object
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected ActivityDataCacheObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/ActivityDataCacheObserver", typeof (ActivityDataCacheObserver));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ActivityDataCacheObserver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the runtime has already attached a Java instance to this object.
            if (Handle != IntPtr.Zero)
                return;

            // "()V" takes no arguments, so the argument pointer is null and no KeepAlive is
            // needed.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activity
{
    /// <summary>
    /// A no-argument constructor plus static methods that return model objects built on the Java
    /// side.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/ActivityDataUseCase", DoNotGenerateAcw=true)]
    public class ActivityDataUseCase : global::Java.Lang.Object
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected ActivityDataUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/ActivityDataUseCase", typeof (ActivityDataUseCase));

        /// <summary>
        /// Creation follows the same steps as in the other types: allocate, take the handle, then
        /// run the Java constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ActivityDataUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// "(III)" passes p0, p1 and p2 as three ints in that order; the result is wrapped with
        /// TransferLocalRef, so the wrapper takes ownership of the returned local reference, and a
        /// null Java result yields null.
        /// </summary>
        [global::Android.Runtime.Register ("getActivityDayModel", "(III)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel;", "")]
        public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel GetActivityDayModel (int p0, int p1, int p2)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getActivityDayModel.(III)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel;", __args);
            return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same arguments and return type as GetActivityDayModel, but it calls a different Java
        /// static.
        /// </summary>
        [global::Android.Runtime.Register ("getActivityDayModelWithMissionLogFlag", "(III)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel;", "")]
        public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel GetActivityDayModelWithMissionLogFlag (int p0, int p1, int p2)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getActivityDayModelWithMissionLogFlag.(III)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel;", __args);
            return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// "(II)" passes two ints, p0 then p1, and the resulting ActivityMonthModel is wrapped with
        /// ownership of the local reference.
        /// </summary>
        [global::Android.Runtime.Register ("getActivityMonthModelWithMissionLogFlag", "(II)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityMonthModel;", "")]
        public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityMonthModel GetActivityMonthModelWithMissionLogFlag (int p0, int p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getActivityMonthModelWithMissionLogFlag.(II)Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityMonthModel;", __args);
            return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityMonthModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Activity.Detail
{
    /// <summary>
    /// A no-argument constructor and one static calculation.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/detail/ActivityDetailUseCase", DoNotGenerateAcw=true)]
    public class ActivityDetailUseCase : global::Java.Lang.Object
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected ActivityDetailUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/activity/detail/ActivityDetailUseCase", typeof (ActivityDetailUseCase));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ActivityDetailUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// "(IF)I": p0 is sent as a Java int and p1 as a Java float, and the Java int result is
        /// returned as is.
        /// </summary>
        [global::Android.Runtime.Register ("getTargetSteps", "(IF)I", "")]
        public static unsafe int GetTargetSteps (int p0, float p1)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            return _members.StaticMethods.InvokeInt32Method ("getTargetSteps.(IF)I", __args);
        }

    }
}


namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model
{
    /// <summary>
    /// Values are read through Java getters on each access; nothing is cached on the managed side,
    /// so every read makes a JNI call.
    /// </summary>
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel", DoNotGenerateAcw=true)]
    public class ActivityDayModel : global::Java.Lang.Object
    {
        internal new static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected ActivityDayModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel", typeof (ActivityDayModel));

        /// <summary>
        /// Caches the callback delegate for getCalorieConsumed; _JniMarshal_PP_F marks a float
        /// return.
        /// </summary>
        static Delegate cb_getCalorieConsumed;
#pragma warning disable 0169
        static Delegate GetGetCalorieConsumedHandler ()
        {
            if (cb_getCalorieConsumed == null)
                cb_getCalorieConsumed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetCalorieConsumed);
            return cb_getCalorieConsumed;
        }

        /// <summary>
        /// Lets Java read CalorieConsumed from a managed subclass that overrides the property.
        /// </summary>
        static float n_GetCalorieConsumed (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CalorieConsumed;
        }
#pragma warning restore 0169

		/// <summary>
		/// "()F": no arguments and a Java float result, which is returned as float.
		/// </summary>
		public virtual unsafe float CalorieConsumed {
			[Register ("getCalorieConsumed", "()F", "GetGetCalorieConsumedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getCalorieConsumed.()F", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getDay; the _L marshal type returns an object handle.
		/// </summary>
		static Delegate cb_getDay;
#pragma warning disable 0169
		static Delegate GetGetDayHandler ()
		{
			if (cb_getDay == null)
				cb_getDay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDay);
			return cb_getDay;
		}

		/// <summary>
		/// Converts the managed Calendar back to a local JNI handle, because Java expects an object
		/// reference as the return value.
		/// </summary>
		static IntPtr n_GetDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Day);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Util.Calendar Day {
			[Register ("getDay", "()Ljava/util/Calendar;", "GetGetDayHandler")]
			get {
				// Kept as a constant so the method key is written only once inside this getter.
				const string __id = "getDay.()Ljava/util/Calendar;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the wrapper ownership of the reference returned by
				// getDay.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for isActivity, a getter with a boolean result.
		/// </summary>
		static Delegate cb_isActivity;
#pragma warning disable 0169
		static Delegate GetIsActivityHandler ()
		{
			if (cb_isActivity == null)
				cb_isActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsActivity);
			return cb_isActivity;
		}

		/// <summary>
		/// Returns the managed IsActivity value to the Java caller, which lets an override take
		/// effect on the Java side.
		/// </summary>
		static bool n_IsActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActivity;
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z": Java boolean result, no arguments.
		/// </summary>
		public virtual unsafe bool IsActivity {
			[Register ("isActivity", "()Z", "GetIsActivityHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isActivity.()Z", this, null);
			}
		}

		static Delegate cb_getListActivity;
#pragma warning disable 0169
		static Delegate GetGetListActivityHandler ()
		{
			if (cb_getListActivity == null)
				cb_getListActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListActivity);
			return cb_getListActivity;
		}

		/// <summary>
		/// Turns the managed list of Integer back into a Java list handle for the Java caller.
		/// </summary>
		static IntPtr n_GetListActivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.ListActivity);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method returns java.util.List, which is wrapped as IList of Java.Lang.Integer,
		/// and the wrapper owns the returned local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ListActivity {
			[Register ("getListActivity", "()Ljava/util/List;", "GetGetListActivityHandler")]
			get {
				const string __id = "getListActivity.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStepCount;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the delegate for getStepCount; _JniMarshal_PP_J marks a long return.
		/// </summary>
		static Delegate GetGetStepCountHandler ()
		{
			if (cb_getStepCount == null)
				cb_getStepCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetStepCount);
			return cb_getStepCount;
		}

		static long n_GetStepCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StepCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// "()J": the Java long maps to a 64-bit C# long, so no narrowing happens.
		/// </summary>
		public virtual unsafe long StepCount {
			[Register ("getStepCount", "()J", "GetGetStepCountHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getStepCount.()J", this, null);
			}
		}

		/// <summary>
		/// Delegate cache for setActivityDayOnly, whose marshal type carries one bool.
		/// </summary>
		static Delegate cb_setActivityDayOnly_Z;
#pragma warning disable 0169
		static Delegate GetSetActivityDayOnly_ZHandler ()
		{
			if (cb_setActivityDayOnly_Z == null)
				cb_setActivityDayOnly_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetActivityDayOnly_Z);
			return cb_setActivityDayOnly_Z;
		}

		static void n_SetActivityDayOnly_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActivityDayOnly (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// "(Z)V": one Java boolean in, nothing out.
		/// </summary>
		[Register ("setActivityDayOnly", "(Z)V", "GetSetActivityDayOnly_ZHandler")]
		public virtual unsafe void SetActivityDayOnly (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setActivityDayOnly.(Z)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for setActivityFlag, which takes a boolean array passed as one object
		/// handle.
		/// </summary>
		static Delegate cb_setActivityFlag_arrayZ;
#pragma warning disable 0169
		static Delegate GetSetActivityFlag_arrayZHandler ()
		{
			if (cb_setActivityFlag_arrayZ == null)
				cb_setActivityFlag_arrayZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetActivityFlag_arrayZ);
			return cb_setActivityFlag_arrayZ;
		}

		/// <summary>
		/// Java-to-managed entry for setActivityFlag. The Java boolean[] arrives as a handle and is
		/// read into a managed bool[] before the override runs.
		/// </summary>
		static void n_SetActivityFlag_arrayZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool[] p0 = (bool[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (bool));
			__this.SetActivityFlag (p0);
			// Writes any changes the managed override made to p0 back into the Java array, so the
			// Java caller sees them; a null array has nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// "([Z)V": one boolean array in, nothing out. The Java method may change the elements, and
		/// those changes reach p0.
		/// </summary>
		[Register ("setActivityFlag", "([Z)V", "GetSetActivityFlag_arrayZHandler")]
		public virtual unsafe void SetActivityFlag (bool[] p0)
		{
			// Creates a Java boolean[] holding the elements of p0 for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setActivityFlag.([Z)V", this, __args);
			} finally {
				// Copies the Java array back into p0 after the call, even if the call threw, then
				// frees the local reference; both steps are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Holds p0 until both the call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}

	}
}
