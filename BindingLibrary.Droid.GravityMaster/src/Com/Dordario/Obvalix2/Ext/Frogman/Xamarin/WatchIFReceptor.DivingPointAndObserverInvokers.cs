/*
 * Connects managed code and Java for nested types of WatchIFReceptor. DivingPoint is a peer class
 * whose properties and canEqual forward to Java through a shared JniPeerMembers table, while the
 * invoker classes wrap Java objects that implement the observer interfaces so managed code can
 * call them through JNI method IDs. Calls also run the other way: each Get...Handler lazily builds
 * and caches a delegate around a static n_ method, and that method finds the managed peer for the
 * Java `this` and calls the managed member. Each invoker must validate its handle before the base
 * constructor runs, holds a global class reference from construction, and releases it in Dispose.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Util;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin
{
    public partial class WatchIFReceptor : Java.Lang.Object
    {
        public partial class DivingPoint : Java.Lang.Object
        {
            /// <summary>
            /// Binds the Java class name to this managed type; every DivingPoint forwarder passes a
            /// "name.signature" key to its InstanceMethods, so each key must match the Java
            /// member's name and JNI signature exactly.
            /// </summary>
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingPoint", typeof (WatchIFReceptor.DivingPoint));

#pragma warning disable 0169
            /// <summary>
            /// Called from Java for setLogType. It looks up the managed peer for the Java `this`
            /// with DoNotTransfer because the reference belongs to the calling JNI frame, then
            /// assigns through the virtual LogType property so a managed override receives the
            /// value.
            /// </summary>
            static void n_SetLogType_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                var __this = GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.LogType = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// The Register attributes give the Java method name, its JNI signature ("()I" takes
            /// nothing and returns int, "(I)V" takes an int and returns void) and the name of the
            /// static handler getter used to hook up managed overrides.
            /// </summary>
            public virtual unsafe int LogType {
                [Register ("getLogType", "()I", "GetGetLogTypeHandler")]
                get {
                    // The argument pointer is null because getLogType takes no parameters; the
                    // Java int comes back directly as a C# int.
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getLogType.()I", this, null);
                }
                [Register ("setLogType", "(I)V", "GetSetLogType_IHandler")]
                set {
                    // One stack slot matches the single int parameter in "(I)V"; the slot count
                    // must equal the signature's parameter count.
                    Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setLogType.(I)V", this, __args);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Builds the delegate for n_GetStart once and keeps it in the static cb_getStart, so
            /// later requests return the same delegate; JNINativeWrapper.CreateDelegate wraps the
            /// method for being called across the JNI boundary.
            /// </summary>
            static Delegate GetGetStartHandler ()
            {
                if (cb_getStart == null)
                    cb_getStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStart);
                return cb_getStart;
            }

            /// <summary>
            /// Called from Java for getStart. It reads the managed Start and hands it back as a new
            /// local JNI reference, which becomes the Java caller's to manage.
            /// </summary>
            static IntPtr n_GetStart (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Start);
            }
#pragma warning restore 0169

#pragma warning disable 0169
            /// <summary>
            /// Same lazy caching as the getStart handler, here for the setter callback with a
            /// (jnienv, this, Date) shape.
            /// </summary>
            static Delegate GetSetStart_Ljava_util_Date_Handler ()
            {
                if (cb_setStart_Ljava_util_Date_ == null)
                    cb_setStart_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStart_Ljava_util_Date_);
                return cb_setStart_Ljava_util_Date_;
            }

            /// <summary>
            /// Called from Java for setStart. Both the receiver and the Date argument are wrapped
            /// with DoNotTransfer, since the local references stay owned by the Java caller's
            /// frame.
            /// </summary>
            static void n_SetStart_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Turns the raw Date handle into a managed Java.Util.Date peer before it is
                // assigned to the managed property.
                var p0 = GetObject<Date> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Start = p0;
            }
#pragma warning restore 0169

            /// <summary>
            /// Maps getStart/setStart; the getter wraps the returned Java Date, and the setter
            /// passes the Date's handle.
            /// </summary>
            public virtual unsafe Date Start {
                [Register ("getStart", "()Ljava/util/Date;", "GetGetStartHandler")]
                get {
                    // Returns a JniObjectReference for the Java Date; only its raw Handle is used
                    // on the next line.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getStart.()Ljava/util/Date;", this, null);
                    // TransferLocalRef hands the local reference to the returned wrapper, so the
                    // wrapper releases it and no local reference is left behind in the current
                    // frame.
                    return GetObject<Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register ("setStart", "(Ljava/util/Date;)V", "GetSetStart_Ljava_util_Date_Handler")]
                set {
                    try {
                        Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                        // A null Date is sent as IntPtr.Zero, which Java sees as null; the cast to
                        // Java.Lang.Object reaches the Handle of the peer.
                        __args [0] = new Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setStart.(Ljava/util/Date;)V", this, __args);
                    } finally {
                        // Keeps the managed Date reachable until the Java call has returned, so
                        // its handle cannot be released by a collection in mid-call; the finally
                        // block runs this even when the call throws.
                        GC.KeepAlive (value);
                    }
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Caches the delegate for the canEqual callback; the Func shape (jnienv, this, other)
            /// returning bool matches the "(Ljava/lang/Object;)Z" signature.
            /// </summary>
            static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
            {
                if (cb_canEqual_Ljava_lang_Object_ == null)
                    cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanEqual_Ljava_lang_Object_);
                return cb_canEqual_Ljava_lang_Object_;
            }

            /// <summary>
            /// Called from Java for canEqual. It wraps the receiver and the argument as borrowed
            /// references, then returns the managed result as a JNI boolean.
            /// </summary>
            static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = GetObject<WatchIFReceptor.DivingPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
                return __this.CanEqual (p0);
            }
#pragma warning restore 0169

            /// <summary>
            /// Forwards to Java canEqual with the argument's handle, or IntPtr.Zero for null, and
            /// returns the Java boolean.
            /// </summary>
            [Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
            public virtual unsafe bool CanEqual (Java.Lang.Object p0)
            {
                try {
                    Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
                    __args [0] = new Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEqual.(Ljava/lang/Object;)Z", this, __args);
                } finally {
                    // Keeps p0 alive until the Java call has used its handle, even on an
                    // exception.
                    GC.KeepAlive (p0);
                }
            }
        }

        /// <summary>
        /// Wraps an existing Java object that implements EXTFrogManLocationIndicatorGuideObserver
        /// so managed code can call it through the interface. DoNotGenerateAcw=true stops a Java
        /// callable wrapper from being produced for this class, because it only wraps instances
        /// that already exist in Java.
        /// </summary>
        [Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver", DoNotGenerateAcw=true)]
        internal class IEXTFrogManLocationIndicatorGuideObserverInvoker : Java.Lang.Object, WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver
        {
            /// <summary>
            /// Binds the interface's Java name to this invoker; its peer reference supplies
            /// java_class_ref and its ManagedPeerType supplies ThresholdType.
            /// </summary>
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver", typeof (WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserverInvoker));

            /// <summary>
            /// Class reference of the Java interface itself, used only by Validate to test whether
            /// a handle implements it.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Global reference to the runtime class of the wrapped instance, which can be a
            /// concrete implementing class. Method IDs are resolved against it. It is owned by this
            /// invoker and is zero after Dispose.
            /// </summary>
            IntPtr class_ref;

            public override Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the wrapped instance's own class, rather than the interface, as the
            /// threshold class to the Java.Lang.Object base.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Hides the base static GetObject so callers get a result already typed as the
            /// observer interface.
            /// </summary>
            public static new WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the base-constructor call, so a handle that does not implement the
            /// interface throws InvalidCastException, naming the actual Java class, before any
            /// wrapper state exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManLocationIndicatorGuideObserver"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference only if one is held, and zeroes it so a second
            /// Dispose skips the delete, before the base releases the instance handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that is only valid in the current JNI
            /// frame. Promoting it to a global one lets class_ref outlive that frame, and deleting
            /// the local copy keeps the local reference table from growing.
            /// </summary>
            public IEXTFrogManLocationIndicatorGuideObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Per-instance cache of the JNI method ID; zero means it has not been looked up yet,
            /// so the first call pays for GetMethodID and later calls reuse the ID.
            /// </summary>
            IntPtr id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
            public unsafe void ShouldShowLocationIndicatorGuide (string p0, bool p1)
            {
                if (id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z == IntPtr.Zero)
                    id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "shouldShowLocationIndicatorGuide", "(Ljava/lang/String;Z)V");
                // Creates a Java string as a local reference; it must be deleted after the call,
                // as it is below.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                // Two JValue slots in the order of "(Ljava/lang/String;Z)V": the string handle
                // first, then the boolean.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod (Handle, id_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z, __args);
                // Frees the temporary Java string; without this, each call would leave a local
                // reference until control returns to Java.
                JNIEnv.DeleteLocalRef (native_p0);
            }

            /// <summary>
            /// Static cache for the callback delegate, shared by all instances and filled on the
            /// first handler request.
            /// </summary>
            static Delegate cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
#pragma warning disable 0169
            static Delegate GetShouldShowLocationIndicatorGuide_Ljava_lang_String_ZHandler ()
            {
                if (cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z == null)
                    cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_ShouldShowLocationIndicatorGuide_Ljava_lang_String_Z);
                return cb_shouldShowLocationIndicatorGuide_Ljava_lang_String_Z;
            }

            /// <summary>
            /// Called from Java to reach a managed implementation. The Java string is copied into a
            /// .NET string without taking ownership of its reference, then the interface method is
            /// called.
            /// </summary>
            static void n_ShouldShowLocationIndicatorGuide_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.ShouldShowLocationIndicatorGuide (p0, p1);
            }
#pragma warning restore 0169
        }

        /// <summary>
        /// Wraps a Java object implementing EXTFrogManObserverGroup. Each getter resolves its
        /// method ID lazily, calls it, and wraps the returned Java observer as the matching managed
        /// interface; the n_ callbacks go the other way and return a managed group's observers to
        /// Java as local handles.
        /// </summary>
        [Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup", DoNotGenerateAcw=true)]
        internal class IEXTFrogManObserverGroupInvoker : Java.Lang.Object, WatchIFReceptor.IEXTFrogManObserverGroup
        {
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup", typeof (WatchIFReceptor.IEXTFrogManObserverGroupInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            IntPtr class_ref;

            public override Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static new WatchIFReceptor.IEXTFrogManObserverGroup GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (handle, transfer);
            }

            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManObserverGroup"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Same setup as the other invokers: validate the handle before the base constructor,
            /// then keep a global reference to the instance's class for method lookups.
            /// </summary>
            public IEXTFrogManObserverGroupInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_getLocationIndicatorGuideObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getLocationIndicatorGuideObserver, whose
            /// shape (jnienv, this) returns a handle.
            /// </summary>
            static Delegate GetGetLocationIndicatorGuideObserverHandler ()
            {
                if (cb_getLocationIndicatorGuideObserver == null)
                    cb_getLocationIndicatorGuideObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationIndicatorGuideObserver);
                return cb_getLocationIndicatorGuideObserver;
            }

            /// <summary>
            /// Called from Java. It reads the managed group's observer and returns it as a new
            /// local reference for the Java caller.
            /// </summary>
            static IntPtr n_GetLocationIndicatorGuideObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.LocationIndicatorGuideObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Zero until the first read of LocationIndicatorGuideObserver looks the method up on
            /// class_ref.
            /// </summary>
            IntPtr id_getLocationIndicatorGuideObserver;
            public WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver LocationIndicatorGuideObserver {
                get {
                    if (id_getLocationIndicatorGuideObserver == IntPtr.Zero)
                        id_getLocationIndicatorGuideObserver = JNIEnv.GetMethodID (class_ref, "getLocationIndicatorGuideObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver;");
                    // CallObjectMethod yields a local reference; TransferLocalRef makes the
                    // resulting wrapper its owner, and GetObject gives it back typed as the
                    // observer interface.
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver> (JNIEnv.CallObjectMethod (Handle, id_getLocationIndicatorGuideObserver), JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_getTideAppDateObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getTideAppDateObserver.
            /// </summary>
            static Delegate GetGetTideAppDateObserverHandler ()
            {
                if (cb_getTideAppDateObserver == null)
                    cb_getTideAppDateObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTideAppDateObserver);
                return cb_getTideAppDateObserver;
            }

            /// <summary>
            /// Hands the managed group's TideAppDateObserver to Java as a local reference.
            /// </summary>
            static IntPtr n_GetTideAppDateObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.TideAppDateObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for getTideAppDateObserver, filled on first use from class_ref.
            /// </summary>
            IntPtr id_getTideAppDateObserver;
            public WatchIFReceptor.IEXTFrogManTideAppDateObserver TideAppDateObserver {
                get {
                    if (id_getTideAppDateObserver == IntPtr.Zero)
                        id_getTideAppDateObserver = JNIEnv.GetMethodID (class_ref, "getTideAppDateObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver;");
                    // Same ownership transfer as the other getters: the wrapper takes over the
                    // returned local reference.
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManTideAppDateObserver> (JNIEnv.CallObjectMethod (Handle, id_getTideAppDateObserver), JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_getTideObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getTideObserver.
            /// </summary>
            static Delegate GetGetTideObserverHandler ()
            {
                if (cb_getTideObserver == null)
                    cb_getTideObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTideObserver);
                return cb_getTideObserver;
            }

            /// <summary>
            /// Returns the managed group's TideObserver to Java as a local reference.
            /// </summary>
            static IntPtr n_GetTideObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.TideObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for getTideObserver; the return type in its signature names the
            /// nested EXTFrogManTideObserver class.
            /// </summary>
            IntPtr id_getTideObserver;
            public WatchIFReceptor.IEXTFrogManTideObserver TideObserver {
                get {
                    if (id_getTideObserver == IntPtr.Zero)
                        id_getTideObserver = JNIEnv.GetMethodID (class_ref, "getTideObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver;");
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManTideObserver> (JNIEnv.CallObjectMethod (Handle, id_getTideObserver), JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_getWatchConnectionObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getWatchConnectionObserver.
            /// </summary>
            static Delegate GetGetWatchConnectionObserverHandler ()
            {
                if (cb_getWatchConnectionObserver == null)
                    cb_getWatchConnectionObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWatchConnectionObserver);
                return cb_getWatchConnectionObserver;
            }

            /// <summary>
            /// Returns the managed group's WatchConnectionObserver to Java as a local reference.
            /// </summary>
            static IntPtr n_GetWatchConnectionObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.WatchConnectionObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for getWatchConnectionObserver, resolved once per invoker instance.
            /// </summary>
            IntPtr id_getWatchConnectionObserver;
            public WatchIFReceptor.IEXTFrogManWatchConnectionObserver WatchConnectionObserver {
                get {
                    if (id_getWatchConnectionObserver == IntPtr.Zero)
                        id_getWatchConnectionObserver = JNIEnv.GetMethodID (class_ref, "getWatchConnectionObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchConnectionObserver;");
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManWatchConnectionObserver> (JNIEnv.CallObjectMethod (Handle, id_getWatchConnectionObserver), JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_getWatchIFObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getWatchIFObserver.
            /// </summary>
            static Delegate GetGetWatchIFObserverHandler ()
            {
                if (cb_getWatchIFObserver == null)
                    cb_getWatchIFObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWatchIFObserver);
                return cb_getWatchIFObserver;
            }

            /// <summary>
            /// Returns the managed group's WatchIFObserver to Java as a local reference.
            /// </summary>
            static IntPtr n_GetWatchIFObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.WatchIFObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for getWatchIFObserver, resolved once per invoker instance.
            /// </summary>
            IntPtr id_getWatchIFObserver;
            public WatchIFReceptor.IEXTFrogManWatchIFObserver WatchIFObserver {
                get {
                    if (id_getWatchIFObserver == IntPtr.Zero)
                        id_getWatchIFObserver = JNIEnv.GetMethodID (class_ref, "getWatchIFObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchIFObserver;");
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManWatchIFObserver> (JNIEnv.CallObjectMethod (Handle, id_getWatchIFObserver), JniHandleOwnership.TransferLocalRef);
                }
            }

            static Delegate cb_getWatchStatusObserver;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for getWatchStatusObserver.
            /// </summary>
            static Delegate GetGetWatchStatusObserverHandler ()
            {
                if (cb_getWatchStatusObserver == null)
                    cb_getWatchStatusObserver = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWatchStatusObserver);
                return cb_getWatchStatusObserver;
            }

            /// <summary>
            /// Returns the managed group's WatchStatusObserver to Java as a local reference.
            /// </summary>
            static IntPtr n_GetWatchStatusObserver (IntPtr jnienv, IntPtr native__this)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManObserverGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.WatchStatusObserver);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cache for getWatchStatusObserver; the signature string must name the exact
            /// nested Java return type or GetMethodID will not find the method.
            /// </summary>
            IntPtr id_getWatchStatusObserver;
            public WatchIFReceptor.IEXTFrogManWatchStatusObserver WatchStatusObserver {
                get {
                    if (id_getWatchStatusObserver == IntPtr.Zero)
                        id_getWatchStatusObserver = JNIEnv.GetMethodID (class_ref, "getWatchStatusObserver", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchStatusObserver;");
                    return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManWatchStatusObserver> (JNIEnv.CallObjectMethod (Handle, id_getWatchStatusObserver), JniHandleOwnership.TransferLocalRef);
                }
            }
        }

        /// <summary>
        /// Wraps a Java object implementing EXTFrogManTideAppDateObserver, whose single method
        /// takes two doubles and returns nothing.
        /// </summary>
        [Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver", DoNotGenerateAcw=true)]
        internal class IEXTFrogManTideAppDateObserverInvoker : Java.Lang.Object, WatchIFReceptor.IEXTFrogManTideAppDateObserver
        {
            static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver", typeof (WatchIFReceptor.IEXTFrogManTideAppDateObserverInvoker));

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            IntPtr class_ref;

            public override Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static new WatchIFReceptor.IEXTFrogManTideAppDateObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManTideAppDateObserver> (handle, transfer);
            }

            /// <summary>
            /// Rejects any handle that does not implement EXTFrogManTideAppDateObserver before the
            /// base constructor takes it.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManTideAppDateObserver"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Captures a global reference to the wrapped instance's class so GetTideAppDate can
            /// resolve its method ID later.
            /// </summary>
            public IEXTFrogManTideAppDateObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached ID for getTideAppDate with signature "(DD)V", looked up on the first call.
            /// </summary>
            IntPtr id_getTideAppDate_DD;
            public unsafe void GetTideAppDate (double p0, double p1)
            {
                if (id_getTideAppDate_DD == IntPtr.Zero)
                    id_getTideAppDate_DD = JNIEnv.GetMethodID (class_ref, "getTideAppDate", "(DD)V");
                // Both arguments are primitives, so they go straight into JValue slots and no JNI
                // references need releasing afterwards.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                JNIEnv.CallVoidMethod  (Handle, id_getTideAppDate_DD, __args);
            }

            static Delegate cb_getTideAppDate_DD;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate whose (jnienv, this, double, double) shape
            /// mirrors "(DD)V".
            /// </summary>
            static Delegate GetGetTideAppDate_DDHandler ()
            {
                if (cb_getTideAppDate_DD == null)
                    cb_getTideAppDate_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double>) n_GetTideAppDate_DD);
                return cb_getTideAppDate_DD;
            }

            /// <summary>
            /// Called from Java. The doubles arrive unchanged and are passed to the managed
            /// implementation found for the Java `this`.
            /// </summary>
            static void n_GetTideAppDate_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManTideAppDateObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.GetTideAppDate (p0, p1);
            }
#pragma warning restore 0169
        }

        [Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver", DoNotGenerateAcw=true)]
        internal partial class IEXTFrogManTideObserverInvoker : Java.Lang.Object, WatchIFReceptor.IEXTFrogManTideObserver
        {
            /// <summary>
            /// Class reference of the EXTFrogManTideObserver interface, used only for the instance
            /// check in Validate.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Owned global reference to the wrapped instance's class, released in Dispose.
            /// </summary>
            IntPtr class_ref;

            public override Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static new WatchIFReceptor.IEXTFrogManTideObserver GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<WatchIFReceptor.IEXTFrogManTideObserver> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException, naming the actual class, for a handle that does not
            /// implement EXTFrogManTideObserver.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManTideObserver"));
                return handle;
            }

            /// <summary>
            /// Frees the class reference once and zeroes it so repeated disposal stays harmless,
            /// then lets the base release the instance.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Promotes the instance's class to a global reference and drops the temporary local
            /// one.
            /// </summary>
            public IEXTFrogManTideObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Cached ID for sendTideData, whose single parameter is the nested TideData class.
            /// </summary>
            IntPtr id_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_;
            public unsafe void SendTideData (WatchIFReceptor.TideData p0)
            {
                if (id_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_ == IntPtr.Zero)
                    id_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_ = JNIEnv.GetMethodID (class_ref, "sendTideData", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$TideData;)V");
                JValue* __args = stackalloc JValue [1];
                // A null TideData is passed as IntPtr.Zero; otherwise the peer's handle is sent.
                __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
                JNIEnv.CallVoidMethod  (Handle, id_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_, __args);
                // Keeps the TideData peer reachable until the Java call has used its handle.
                GC.KeepAlive (p0);
            }

            static Delegate cb_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily caches the callback delegate for sendTideData with a (jnienv, this, TideData
            /// handle) shape.
            /// </summary>
            static Delegate GetSendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_Handler ()
            {
                if (cb_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_ == null)
                    cb_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_);
                return cb_sendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_;
            }

            /// <summary>
            /// Called from Java. It wraps the incoming TideData handle as a borrowed managed peer
            /// and passes it to the managed observer found for the Java `this`.
            /// </summary>
            static void n_SendTideData_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_TideData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                var __this = GetObject<WatchIFReceptor.IEXTFrogManTideObserver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var p0 = GetObject<WatchIFReceptor.TideData> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.SendTideData (p0);
            }
#pragma warning restore 0169
        }
    }
}
