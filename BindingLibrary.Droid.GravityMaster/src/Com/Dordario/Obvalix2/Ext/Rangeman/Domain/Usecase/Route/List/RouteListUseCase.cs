/*
 * Binds the Java class RouteListUseCase for C# use, with every call going through JNI via the
 * shared _members table. Count and DeleteData call Java static methods. LoadData and
 * SetRMWCustomRouteEntityList call Java instance methods. Each of these two instance methods also
 * has a lazily built delegate and a static n_ entry point, so Java can reach a C# subclass that
 * overrides it. Managed lists become local Java list references before a call, and those
 * references are deleted afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.List
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.list']/class[@name='RouteListUseCase']"
    [Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/list/RouteListUseCase", DoNotGenerateAcw=true)]
    public class RouteListUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List.IRMWRouteListSourceOutput {

        /// <summary>
        /// Cached delegate for the Java-to-managed loadData(int) callback. It stays null until
        /// GetLoadData_IHandler first runs, and that one instance is reused after.
        /// </summary>
        static Delegate cb_loadData_I;

        /// <summary>
        /// Same lazy cache for the setRMWCustomRouteEntityList(List, int) callback, filled by its
        /// own handler getter.
        /// </summary>
        static Delegate cb_setRMWCustomRouteEntityList_Ljava_util_List_I;

        /// <summary>
        /// Binding table for the Java type at this JNI path. It resolves the class and caches the
        /// method IDs looked up by the name-plus-signature keys used below, and the typeof argument
        /// ties it to this managed class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/list/RouteListUseCase", typeof (RouteListUseCase));

        /// <summary>
        /// Raw handle of the Java class, read from the same table entry as ThresholdClass.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this class's table, so inherited Java.Lang.Object members resolve
        /// against the right Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this binding stops. When an instance's
        /// runtime type is a C# subclass rather than ThresholdType, the invoke helpers call the
        /// Java method on ThresholdClass non-virtually, so an override that calls base does not
        /// loop back into itself.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type matched against the instance's runtime type to choose virtual or
        /// non-virtual dispatch.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this peer takes over the passed
        /// reference or only borrows it.
        /// </summary>
        protected RouteListUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("count", "()I", "")]
        public static unsafe int Count ()
        {
            const string __id = "count.()I";
            return _members.StaticMethods.InvokeInt32Method (__id, null);
        }

        /// <summary>
        /// Calls the static Java deleteData(List) and returns its boolean result, the Z in the
        /// signature.
        /// </summary>
        [Register ("deleteData", "(Ljava/util/List;)Z", "")]
        public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0)
        {
            const string __id = "deleteData.(Ljava/util/List;)Z";
            // Turns the managed list into a local JNI reference to a Java list, which this method
            // owns and must release.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
            try {
                // One stack slot, matching the single List parameter.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            } finally {
                // Frees the local reference even if the call throws, so repeated calls do not fill
                // the JNI local reference table.
                JNIEnv.DeleteLocalRef (native_p0);
                // Keeps the managed list reachable until the Java call has returned.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Returns the delegate the runtime binds to Java's loadData when a C# subclass is
        /// involved, creating it on first request. JNINativeWrapper wraps n_LoadData_I so
        /// exceptions are handled at the JNI boundary.
        /// </summary>
        static Delegate GetLoadData_IHandler ()
        {
            if (cb_loadData_I == null)
                cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
            return cb_loadData_I;
        }

        /// <summary>
        /// Entry point when Java calls loadData on an object backed by a C# subclass. It finds the
        /// managed peer for the Java this without taking ownership of the reference, then
        /// dispatches to the virtual LoadData so the override runs.
        /// </summary>
        static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.List.RouteListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.List.RouteListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoadData (p0);
        }

        /// <summary>
        /// Calls Java loadData(int). Because of the threshold check, an override that calls base
        /// reaches the Java code instead of n_LoadData_I.
        /// </summary>
        [Register ("loadData", "(I)V", "GetLoadData_IHandler")]
        public virtual unsafe void LoadData (int p0)
        {
            const string __id = "loadData.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Lazily creates the delegate for the setRMWCustomRouteEntityList callback, the same way
        /// the loadData handler does.
        /// </summary>
        static Delegate GetSetRMWCustomRouteEntityList_Ljava_util_List_IHandler ()
        {
            if (cb_setRMWCustomRouteEntityList_Ljava_util_List_I == null)
                cb_setRMWCustomRouteEntityList_Ljava_util_List_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetRMWCustomRouteEntityList_Ljava_util_List_I);
            return cb_setRMWCustomRouteEntityList_Ljava_util_List_I;
        }

        /// <summary>
        /// Java-to-managed path for setRMWCustomRouteEntityList. The list arrives as a borrowed
        /// reference, and the int is passed through unchanged.
        /// </summary>
        static void n_SetRMWCustomRouteEntityList_Ljava_util_List_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.List.RouteListUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.List.RouteListUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java list as a non-generic IList view without taking ownership of the
            // reference.
            global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetRMWCustomRouteEntityList (p0, p1);
        }

        /// <summary>
        /// Calls Java setRMWCustomRouteEntityList(List, int). Slot 0 carries the list reference and
        /// slot 1 the int, in signature order.
        /// </summary>
        [Register ("setRMWCustomRouteEntityList", "(Ljava/util/List;I)V", "GetSetRMWCustomRouteEntityList_Ljava_util_List_IHandler")]
        public virtual unsafe void SetRMWCustomRouteEntityList (global::System.Collections.IList p0, int p1)
        {
            const string __id = "setRMWCustomRouteEntityList.(Ljava/util/List;I)V";
            IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                global::System.GC.KeepAlive (p0);
            }
        }

    }
}
