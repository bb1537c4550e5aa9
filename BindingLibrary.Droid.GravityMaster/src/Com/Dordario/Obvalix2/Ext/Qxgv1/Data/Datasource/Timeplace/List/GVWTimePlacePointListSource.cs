/*
 * Wraps the Java class GVWTimePlacePointListSource, which is built with a
 * GVWTimePlacePointListSourceOutput and has two loadData overloads. One overload takes an int, the
 * other a string and two dates. The public constructor creates the Java object and binds this
 * wrapper to it. Each LoadData overload marshals its arguments and calls the Java method through
 * the static peer-member table. The n_ handlers and their cached delegates carry Java calls back
 * to the managed overloads, first turning the raw references into a string and Date wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSource", DoNotGenerateAcw = true)]
    public class GVWTimePlacePointListSource : Java.Lang.Object
    {
        [Register(".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput;)V", "")]
        public GVWTimePlacePointListSource(IGVWTimePlacePointListSourceOutput p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, construction stops here, so a second Java object is
            // not created for this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null output reaches Java as null; otherwise the output's existing Java
                    // handle is passed.
                    __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
                    // Creation runs in two steps; the handle from this first step is attached
                    // before FinishCreateInstance completes construction with the same arguments.
                    var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput;)V", GetType(), __args);
                    // Takes over the new object's local reference as this wrapper's handle.
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance("(Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput;)V", this, __args);
                }
            }
            finally
            {
                // Keeps the output's managed wrapper alive until the Java constructor returns, so
                // its handle stays valid during the call.
                GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// Handle of the Java class, read from the peer-member table.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Cached delegate for Java calls to loadData(int).
        /// </summary>
        static Delegate cb_loadData_I;

        /// <summary>
        /// Calls loadData(int) on the Java object; an int creates no reference, so nothing needs
        /// releasing afterwards.
        /// </summary>
        [Register("loadData", "(I)V", "GetLoadData_IHandler")]
        public virtual void LoadData(int p0)
        {
            unsafe
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("loadData.(I)V", this, __args);
            }
        }
        /// <summary>
        /// Cached delegate for Java calls to the string-and-dates overload.
        /// </summary>
        static Delegate cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;

        [Register("loadData", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V", "GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler")]
        public virtual void LoadData(string p0, Date p1, Date p2)
        {
            // The string becomes a new local Java reference here, and the finally block deletes it
            // even if the call throws.
            IntPtr stringValue = JNIEnv.NewString(p0);

            try
            {
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                    __args[0] = new JniArgumentValue(stringValue);
                    // A null date reaches Java as null; otherwise the Date wrapper's handle is
                    // passed.
                    __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
                    __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("loadData.(Ljava/lang/String;Ljava/util/Date;Ljava/util/Date;)V", this, __args);
                }
            }
            finally
            {
                JNIEnv.DeleteLocalRef(stringValue);
                // Keeps both Date wrappers alive until the Java call has returned.
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }
        /// <summary>
        /// The two loadData overloads share this table and are told apart only by the signature
        /// part of their lookup key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSource", typeof(GVWTimePlacePointListSource));
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The threshold class is the static Java class, not the class of the individual object.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override System.Type ThresholdType => _members.ManagedPeerType;
        /// <summary>
        /// Wraps an existing Java reference instead of creating a new Java object.
        /// </summary>
        protected GVWTimePlacePointListSource(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Lazily creates and caches the delegate named in the Register attribute on LoadData(int).
        /// </summary>
        static Delegate GetLoadData_IHandler()
        {
            if (cb_loadData_I == null)
                cb_loadData_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_LoadData_I);
            return cb_loadData_I;
        }

        /// <summary>
        /// Java-to-managed entry for loadData(int): it resolves the managed peer without taking
        /// ownership and calls the managed overload.
        /// </summary>
        static void n_LoadData_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            GetObject<GVWTimePlacePointListSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LoadData(p0);
        }

        /// <summary>
        /// Delegate factory for the string-and-dates overload, cached the same way.
        /// </summary>
        static Delegate GetLoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_Handler()
        {
            if (cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ == null)
                cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V) n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_);
            return cb_loadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_;
        }

        /// <summary>
        /// Converts the three raw references and calls the managed overload; none of the references
        /// is taken over.
        /// </summary>
        static void n_LoadData_Ljava_lang_String_Ljava_util_Date_Ljava_util_Date_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = GetObject<GVWTimePlacePointListSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wraps each Java date as a Date without taking ownership of the reference.
            Date p1 = GetObject<Date>(native_p1, JniHandleOwnership.DoNotTransfer);
            Date p2 = GetObject<Date>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.LoadData(p0, p1, p2);
        }
    }
}
