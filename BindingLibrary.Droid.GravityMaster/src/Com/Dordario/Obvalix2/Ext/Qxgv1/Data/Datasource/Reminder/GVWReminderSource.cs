/*
 * Wraps the Java class GVWReminderSource so managed code can read and write its two boolean flags
 * and fetch the object returned by its static getInstance method. Each property accessor forwards
 * to the matching Java getter or setter, which it finds in the static peer-member table under a
 * "name.signature" key. The static n_ methods and their lazily cached delegates run the other way.
 * When Java calls one of those accessors on an object that has a managed peer, they resolve the
 * peer and run the managed property, so a managed subclass's override is reached from Java. The
 * only constructor wraps a Java reference that already exists.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/GVWReminderSource", DoNotGenerateAcw = true)]
    public class GVWReminderSource : Java.Lang.Object
    {
        /// <summary>
        /// Cached delegate for Java calls to isFirstTime, created on the first
        /// GetIsFirstTimeHandler call.
        /// </summary>
        private static Delegate cb_isFirstTime;

        /// <summary>
        /// Backed by the Java pair isFirstTime and setFirstTime; nothing is cached on the managed
        /// side, so every read and write is a JNI call.
        /// </summary>
        public virtual unsafe bool FirstTime
        {
            [Register("isFirstTime", "()Z", "GetIsFirstTimeHandler")]
            get
            {
                const string __id = "isFirstTime.()Z";
                // The Java getter takes no arguments, so the argument pointer is null.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
            [Register("setFirstTime", "(Z)V", "GetSetFirstTime_ZHandler")]
            set
            {
                const string __id = "setFirstTime.(Z)V";
                unsafe
                {
                    // One stack slot holds the boolean; it lives only for the duration of this
                    // call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
            }
        }

        private static Delegate cb_isFirstTimeForGstB400;

        /// <summary>
        /// Same pattern as FirstTime, backed by isFirstTimeForGstB400 and setFirstTimeForGstB400.
        /// </summary>
        public virtual unsafe bool FirstTimeForGstB400
        {
            [Register("isFirstTimeForGstB400", "()Z", "GetIsFirstTimeForGstB400Handler")]
            get
            {
                const string __id = "isFirstTimeForGstB400.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
            [Register("setFirstTimeForGstB400", "(Z)V", "GetSetFirstTimeForGstB400_ZHandler")]
            set
            {
                const string __id = "setFirstTimeForGstB400.(Z)V";
                unsafe
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
            }
        }

        /// <summary>
        /// Handle of the Java class, read from the shared peer-member table.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Built once for the type; it ties the Java class name to this managed type and caches the
        /// method IDs that the accessors look up.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/GVWReminderSource", typeof(GVWReminderSource));
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Static accessor: each read calls getInstance again and wraps the reference it returns.
        /// </summary>
        public static unsafe GVWReminderSource Instance
        {
            [Register("getInstance", "()Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/GVWReminderSource;", "")]
            get
            {
                const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/GVWReminderSource;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // TransferLocalRef passes ownership of the call's local reference to the wrapper;
                // a null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.GVWReminderSource>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Unlike the invokers, this class's threshold class is the static Java class, not the
        /// class of the individual object.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java reference; transfer decides who owns it.
        /// </summary>
        protected GVWReminderSource(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Lazily builds and caches the delegate named in the Register attribute on the FirstTime
        /// getter.
        /// </summary>
        static Delegate GetIsFirstTimeHandler()
        {
            if (cb_isFirstTime == null)
                cb_isFirstTime = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsFirstTime);
            return cb_isFirstTime;
        }

        /// <summary>
        /// Looks up the managed object for the Java receiver without taking ownership of the
        /// reference, and returns its property value.
        /// </summary>
        static bool n_IsFirstTime(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<GVWReminderSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstTime;
        }

        static Delegate cb_setFirstTime_Z;

        static Delegate GetSetFirstTime_ZHandler()
        {
            if (cb_setFirstTime_Z == null)
                cb_setFirstTime_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetFirstTime_Z);
            return cb_setFirstTime_Z;
        }

        /// <summary>
        /// Java-to-managed entry for setFirstTime: it assigns the flag on the resolved managed
        /// object.
        /// </summary>
        static void n_SetFirstTime_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetObject<GVWReminderSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstTime = p0;
        }

        /// <summary>
        /// Delegate factory for isFirstTimeForGstB400, cached the same way as the FirstTime
        /// handlers.
        /// </summary>
        static Delegate GetIsFirstTimeForGstB400Handler()
        {
            if (cb_isFirstTimeForGstB400 == null)
                cb_isFirstTimeForGstB400 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsFirstTimeForGstB400);
            return cb_isFirstTimeForGstB400;
        }

        /// <summary>
        /// Java-to-managed entry for isFirstTimeForGstB400; it reads the flag from the resolved
        /// managed object.
        /// </summary>
        static bool n_IsFirstTimeForGstB400(IntPtr jnienv, IntPtr native__this)
        {
            var __this = GetObject<GVWReminderSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstTimeForGstB400;
        }

        static Delegate cb_setFirstTimeForGstB400_Z;

        static Delegate GetSetFirstTimeForGstB400_ZHandler()
        {
            if (cb_setFirstTimeForGstB400_Z == null)
                cb_setFirstTimeForGstB400_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetFirstTimeForGstB400_Z);
            return cb_setFirstTimeForGstB400_Z;
        }

        /// <summary>
        /// Java-to-managed entry for setFirstTimeForGstB400.
        /// </summary>
        static void n_SetFirstTimeForGstB400_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            GetObject<GVWReminderSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).FirstTimeForGstB400 = p0;
        }
    }
}
