/*
 * Lets C# code use four nested Java types of one Java class through JNI: a record with a string
 * date, an int status and canEqual; an enum exposing four constants plus getId, valueOf and
 * values; a record of long and string fields with canEqual; and a record of long fields. Each
 * type's static _members object holds the Java class and resolves methods by "name.signature"
 * keys, and property accessors pack arguments into stack buffers and call Java through it. The
 * static n_ methods run the other way: Java invokes them through lazily cached delegates, and they
 * find the managed peer and forward to the virtual C# member so that C# overrides take effect.
 * Local references created for strings and results are released in finally blocks or handed over
 * with TransferLocalRef, so repeated calls do not build up references.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin {
    
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor']"
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
    public partial class WatchIFReceptor : global::Java.Lang.Object {
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogData']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData", DoNotGenerateAcw=true)]
        public partial class MissionLogData : global::Java.Lang.Object {
            /// <summary>
            /// Keyed by the Java binary name, with $ marking the nested class, so it must match the
            /// Java class exactly or every lookup below fails. It resolves and caches the method
            /// IDs that the members of MissionLogData name by keys such as
            /// "getDate.()Ljava/lang/String;".
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData", typeof (MissionLogData));
            
            /// <summary>
            /// Java calls this for setDate on an object that has a managed peer. It turns the raw
            /// this handle and string argument into managed values and then assigns the virtual
            /// Date property, so a C# override of the setter sees calls made from Java.
            /// </summary>
            static void n_SetDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                // DoNotTransfer because the handle is owned by the JNI call frame; taking
                // ownership would delete a reference that the Java caller still holds.
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The string argument is also borrowed from the call frame, so it is only copied
                // into a .NET string and never released here.
                string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.Date = p0;
            }
            
            /// <summary>
            /// Each accessor's Register attribute gives the Java method name, its JNI signature and
            /// the name of the handler factory Java uses to reach a managed override.
            /// </summary>
            public virtual unsafe string Date {
                [global::Android.Runtime.Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
                get {
                    // The virtual call returns a local reference to a Java string. GetString with
                    // TransferLocalRef copies it into a .NET string and then frees that reference,
                    // so reading Date in a loop does not use up local reference slots.
                    return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler")]
                set {
                    // Creates a Java string as a local reference that this setter owns and must
                    // free.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                    try {
                        // One stack slot because the signature "(Ljava/lang/String;)V" takes
                        // exactly one argument; the slot count has to equal the number of
                        // parameters in the signature.
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setDate.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Runs even when setDate throws a Java exception, so each assignment frees
                        // the string it created rather than leaving it in the thread's local
                        // reference table until the native frame ends.
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            
#pragma warning disable 0169
            /// <summary>
            /// Builds the callback delegate for getStatus on first request and keeps it in a static
            /// field, so later requests return the same instance and it stays reachable for as long
            /// as native code may call it.
            /// </summary>
            static Delegate GetGetStatusHandler ()
            {
                if (cb_getStatus == null)
                    cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatus);
                return cb_getStatus;
            }
            
            /// <summary>
            /// Java-to-managed entry point for getStatus: it resolves the peer from the borrowed
            /// this handle and returns its Status.
            /// </summary>
            static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Goes through the virtual property, so a C# subclass override answers; without an
                // override the bound getter calls back into Java.
                return __this.Status;
            }
            
#pragma warning disable 0169
            /// <summary>
            /// Same lazy caching as the getStatus handler, here for the setter with an int
            /// parameter (env, this, int) returning void.
            /// </summary>
            static Delegate GetSetStatus_IHandler ()
            {
                if (cb_setStatus_I == null)
                    cb_setStatus_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatus_I);
                return cb_setStatus_I;
            }
            
            /// <summary>
            /// Receives a plain Java int, which needs no conversion or reference handling before it
            /// is forwarded.
            /// </summary>
            static void n_SetStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Status = p0;
            }
            
            /// <summary>
            /// Java int and C# int are both 32-bit, so values pass through unchanged in both
            /// directions; setting Status to 3 puts 3 in one argument slot and calls setStatus(3).
            /// No range is checked on this side.
            /// </summary>
            public virtual unsafe int Status {
                [global::Android.Runtime.Register ("getStatus", "()I", "GetGetStatusHandler")]
                get {
                    // The virtual invoke makes an ordinary virtual JNI call when this is exactly
                    // the bound type. For a managed subclass it makes a non-virtual call to the
                    // Java method, so an override that calls base.Status reaches Java instead of
                    // recursing into itself.
                    return _members.InstanceMethods.InvokeVirtualInt32Method ("getStatus.()I", this, null);
                }
                [global::Android.Runtime.Register ("setStatus", "(I)V", "GetSetStatus_IHandler")]
                set {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // setStatus returns void, so the only result a caller can see is a thrown Java
                    // exception, which surfaces as a managed exception.
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setStatus.(I)V", this, __args);
                }
            }
            
#pragma warning disable 0169
            /// <summary>
            /// Caches the delegate Java uses to reach a managed override of canEqual; the marshal
            /// type describes (env, this, object) returning a boolean.
            /// </summary>
            static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
            {
                if (cb_canEqual_Ljava_lang_Object_ == null)
                    cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
                return cb_canEqual_Ljava_lang_Object_;
            }
            
            /// <summary>
            /// Lets Java's canEqual reach a C# override: both the receiver and the argument are
            /// wrapped from handles borrowed from the call.
            /// </summary>
            static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument can be any Java object, so it is wrapped as the base
                // Java.Lang.Object type; a wrapper that already exists for that handle may be
                // reused.
                global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.CanEqual (p0);
                return __ret;
            }
            
            /// <summary>
            /// Forwards to Java canEqual, passing the argument's existing handle without creating a
            /// new reference.
            /// </summary>
            [global::Android.Runtime.Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
            public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
            {
                const string __id = "canEqual.(Ljava/lang/Object;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null argument becomes IntPtr.Zero, which Java receives as null; otherwise
                    // the wrapper's current handle is passed as it is.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Keeps p0 reachable until the Java call has returned; without it the GC could
                    // collect the wrapper and release its handle while Java is still reading it.
                    GC.KeepAlive (p0);
                }
            }
            
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus", DoNotGenerateAcw=true)]
        public sealed class MissionLogStatus : global::Java.Lang.Enum {
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/field[@name='CONTINUE']"
            [Register ("CONTINUE")]
            public static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus Continue {
                // Reads the static field CONTINUE on every access instead of caching it. Java enum
                // constants are single objects, so each read refers to the same Java instance.
                get {
                    // The field read yields a local reference; TransferLocalRef lets the wrapper
                    // take it over and release it, so a caller does not have to.
                    return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus> (_members.StaticFields.GetObjectValue ("CONTINUE.Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            /// <summary>
            /// Read-only int supplied by the Java getId method of the constant.
            /// </summary>
            public unsafe int Id {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/method[@name='getId' and count(parameter)=0]"
                [Register ("getId", "()I", "")]
                get {
                    // The Register attribute above has an empty connector, so there is no
                    // Java-to-managed path for getId; the abstract invoke always dispatches
                    // through Java, which suits a sealed type that C# cannot subclass.
                    return _members.InstanceMethods.InvokeAbstractInt32Method ("getId.()I", this, null);
                }
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/field[@name='NOFUNCTION']"
            [Register ("NOFUNCTION")]
            public static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus Nofunction {
                get {
                    // Same pattern as Continue: each access fetches the static field NOFUNCTION
                    // and wraps the returned local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus> (_members.StaticFields.GetObjectValue ("NOFUNCTION.Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/field[@name='START']"
            [Register ("START")]
            public static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus Start {
                get {
                    // Fetches the static field START; comparing the result with a constant read
                    // later still concerns the same Java object.
                    return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus> (_members.StaticFields.GetObjectValue ("START.Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/field[@name='STOP']"
            [Register ("STOP")]
            public static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus Stop {
                get {
                    // Fetches the static field STOP with the same ownership handling as the other
                    // constants.
                    return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus> (_members.StaticFields.GetObjectValue ("STOP.Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Raw JNI handle of the Java enum class, taken from the class reference that _members
            /// resolved.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Static initializers run before any static member of the type is first used, so the
            /// constant getters above can use _members even though it is declared after them.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus", typeof (MissionLogStatus));

            /// <summary>
            /// Hands the runtime this type's member table, so lookups made through the base class
            /// resolve against the enum's Java class and not a base class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Java class this wrapper is bound to; together with ThresholdType, the base class
            /// uses it to tell the bound type apart from subclasses when choosing how to dispatch.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed type registered with _members, normally MissionLogStatus itself.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java constant without running any Java constructor; internal, so
            /// outside code can only obtain instances through the static getters, ValueOf or
            /// Values.
            /// </summary>
            internal MissionLogStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;", "")]
            public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus ValueOf (string p0)
            {
                // Java string for the name, a local reference freed in the finally block below.
                IntPtr native_p0 = JNIEnv.NewString (p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_p0);
                    // Java Enum.valueOf needs an exact, case-sensitive constant name: "STOP"
                    // returns the STOP constant, while "stop" makes Java throw
                    // IllegalArgumentException, which reaches the caller as a managed exception.
                    var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;", __args);
                    // Takes ownership of the returned local reference and returns the wrapper for
                    // that constant.
                    return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Frees the name string whether valueOf succeeded or threw.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.MissionLogStatus']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;", "")]
            public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus[] Values ()
            {
                // Java values() returns a new array on each call. GetArray builds a managed array
                // of wrappers from it and frees the array's local reference, so changing the
                // returned C# array touches nothing on the Java side.
                return (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogStatus;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogStatus));
            }

        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.PointMemory']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$PointMemory", DoNotGenerateAcw=true)]
        public class PointMemory : global::Java.Lang.Object {
            /// <summary>
            /// Raw JNI handle of the Java class for PointMemory, read from _members.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Member table for the PointMemory Java class; every accessor and the constructor
            /// below look up their method IDs through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$PointMemory", typeof (PointMemory));

            /// <summary>
            /// Supplies this type's member table so calls made through the base class resolve
            /// against the PointMemory Java class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Java class handle used with ThresholdType to tell the bound type apart from
            /// subclasses.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed type registered for the Java class; a subclass whose GetType() differs is
            /// handled through non-virtual calls in the virtual invokes.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java object that already exists; the transfer argument says whether this
            /// wrapper takes ownership of javaReference or only borrows it.
            /// </summary>
            protected PointMemory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.PointMemory']/constructor[@name='WatchIFReceptor.PointMemory' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe PointMemory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Handle is already set when this managed object was created for a Java instance
                // that already exists; making another Java object here would leave one of the two
                // without a peer.
                if (Handle != IntPtr.Zero)
                    return;
                
                const string __id = "()V";
                // Passing GetType() means a C# subclass gets an instance of its own Java type and
                // not the bare bound class, which is what lets Java calls reach its overrides.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                // The wrapper takes over the new local reference before the Java constructor runs,
                // so callbacks made during construction can already find this peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java no-argument constructor "()V" on the object allocated above.
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }
            
            /// <summary>
            /// Delegate cache for getDst; null until GetGetDstHandler is first called.
            /// </summary>
            static Delegate cb_getDst;
#pragma warning disable 0169
            /// <summary>
            /// Java asks for this factory through the connector name in the Register attribute on
            /// the Dst getter, and the delegate is built only once.
            /// </summary>
            static Delegate GetGetDstHandler ()
            {
                if (cb_getDst == null)
                    cb_getDst = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDst);
                return cb_getDst;
            }
            
            /// <summary>
            /// Java-to-managed path for getDst: resolves the peer from the borrowed handle and
            /// returns the virtual Dst, so a C# override supplies the value.
            /// </summary>
            static long n_GetDst (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Dst;
            }
            
            /// <summary>
            /// Delegate cache for setDst, filled on first use.
            /// </summary>
            static Delegate cb_setDst_J;
#pragma warning disable 0169
            /// <summary>
            /// Wraps n_SetDst_J with the marshal shape (env, this, long) returning void.
            /// </summary>
            static Delegate GetSetDst_JHandler ()
            {
                if (cb_setDst_J == null)
                    cb_setDst_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDst_J);
                return cb_setDst_J;
            }
            
            /// <summary>
            /// Receives a Java long that maps one-to-one onto a C# long, so no conversion or range
            /// handling is needed before forwarding.
            /// </summary>
            static void n_SetDst_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Dst = p0;
            }
            
            /// <summary>
            /// Java long and C# long are both 64-bit: setting Dst to 5000 puts 5000 in one argument
            /// slot and calls setDst(5000), and the getter returns whatever Java's getDst returns,
            /// unchanged.
            /// </summary>
            public virtual unsafe long Dst {
                [global::Android.Runtime.Register ("getDst", "()J", "GetGetDstHandler")]
                get {
                    const string __id = "getDst.()J";
                    // No arguments, so null is passed; the call is virtual or non-virtual
                    // depending on whether this is a managed subclass.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setDst", "(J)V", "GetSetDst_JHandler")]
                set {
                    const string __id = "setDst.(J)V";
                    
                    // One slot, matching the single J (long) parameter in "(J)V".
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for getDstDiff, shared by every instance because it is static.
            /// </summary>
            static Delegate cb_getDstDiff;
#pragma warning disable 0169
            /// <summary>
            /// Returns the cached delegate, creating it on the first request only.
            /// </summary>
            static Delegate GetGetDstDiffHandler ()
            {
                if (cb_getDstDiff == null)
                    cb_getDstDiff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDstDiff);
                return cb_getDstDiff;
            }
            
            /// <summary>
            /// Lets Java's getDstDiff be answered by a C# override of DstDiff.
            /// </summary>
            static long n_GetDstDiff (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.DstDiff;
            }
            
            /// <summary>
            /// Delegate cache for setDstDiff.
            /// </summary>
            static Delegate cb_setDstDiff_J;
#pragma warning disable 0169
            static Delegate GetSetDstDiff_JHandler ()
            {
                if (cb_setDstDiff_J == null)
                    cb_setDstDiff_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDstDiff_J);
                return cb_setDstDiff_J;
            }
            
            /// <summary>
            /// Forwards a Java setDstDiff(long) call to the DstDiff setter of the managed peer.
            /// </summary>
            static void n_SetDstDiff_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.DstDiff = p0;
            }
            
            /// <summary>
            /// Same long pattern as Dst: the value is passed through unchanged, negative values
            /// included, and nothing is validated on this side.
            /// </summary>
            public virtual unsafe long DstDiff {
                [global::Android.Runtime.Register ("getDstDiff", "()J", "GetGetDstDiffHandler")]
                get {
                    const string __id = "getDstDiff.()J";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setDstDiff", "(J)V", "GetSetDstDiff_JHandler")]
                set {
                    const string __id = "setDstDiff.(J)V";
                    
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // Goes through setDstDiff in Java, so any checks on the value are the Java
                    // method's.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for getMemoAlt.
            /// </summary>
            static Delegate cb_getMemoAlt;
#pragma warning disable 0169
            static Delegate GetGetMemoAltHandler ()
            {
                if (cb_getMemoAlt == null)
                    cb_getMemoAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMemoAlt);
                return cb_getMemoAlt;
            }
            
            /// <summary>
            /// Entry point from Java for getMemoAlt on a peer, returning the managed property's
            /// long.
            /// </summary>
            static long n_GetMemoAlt (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.MemoAlt;
            }
            
            /// <summary>
            /// Delegate cache for setMemoAlt.
            /// </summary>
            static Delegate cb_setMemoAlt_J;
#pragma warning disable 0169
            static Delegate GetSetMemoAlt_JHandler ()
            {
                if (cb_setMemoAlt_J == null)
                    cb_setMemoAlt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetMemoAlt_J);
                return cb_setMemoAlt_J;
            }
            
            /// <summary>
            /// Hands the long from Java to the virtual MemoAlt setter, so an override sees the
            /// value Java passed.
            /// </summary>
            static void n_SetMemoAlt_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.MemoAlt = p0;
            }
            
            /// <summary>
            /// Another long property that maps straight onto the Java getMemoAlt and setMemoAlt
            /// methods.
            /// </summary>
            public virtual unsafe long MemoAlt {
                [global::Android.Runtime.Register ("getMemoAlt", "()J", "GetGetMemoAltHandler")]
                get {
                    const string __id = "getMemoAlt.()J";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setMemoAlt", "(J)V", "GetSetMemoAlt_JHandler")]
                set {
                    const string __id = "setMemoAlt.(J)V";
                    
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // Packs the single long and calls the void Java setter.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for getMemoDate, whose marshal type returns a reference handle (L)
            /// rather than a number.
            /// </summary>
            static Delegate cb_getMemoDate;
#pragma warning disable 0169
            static Delegate GetGetMemoDateHandler ()
            {
                if (cb_getMemoDate == null)
                    cb_getMemoDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMemoDate);
                return cb_getMemoDate;
            }
            
            /// <summary>
            /// Has to return a JNI reference, so the managed string is turned back into a Java
            /// string.
            /// </summary>
            static IntPtr n_GetMemoDate (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // NewString creates a local reference that is returned to Java as the result; JNI
                // frees local references when the native method returns, so it is not deleted
                // here.
                return JNIEnv.NewString (__this.MemoDate);
            }
            
            /// <summary>
            /// Delegate cache for setMemoDate with its one string parameter.
            /// </summary>
            static Delegate cb_setMemoDate_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSetMemoDate_Ljava_lang_String_Handler ()
            {
                if (cb_setMemoDate_Ljava_lang_String_ == null)
                    cb_setMemoDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMemoDate_Ljava_lang_String_);
                return cb_setMemoDate_Ljava_lang_String_;
            }
            
            /// <summary>
            /// Java calls this for setMemoDate; the string argument is borrowed from the call and
            /// copied into a .NET string.
            /// </summary>
            static void n_SetMemoDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.MemoDate = p0;
            }
            
            /// <summary>
            /// String property built like Date: the getter takes over and frees the Java result,
            /// and the setter creates a temporary Java string and frees it afterward.
            /// </summary>
            public virtual unsafe string MemoDate {
                [global::Android.Runtime.Register ("getMemoDate", "()Ljava/lang/String;", "GetGetMemoDateHandler")]
                get {
                    // TransferLocalRef frees the Java string once it has been copied into the
                    // returned .NET string.
                    return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMemoDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                [global::Android.Runtime.Register ("setMemoDate", "(Ljava/lang/String;)V", "GetSetMemoDate_Ljava_lang_String_Handler")]
                set {
                    // Temporary Java string for the argument; the finally block below deletes it.
                    IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (native_value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod ("setMemoDate.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Frees the argument string even if setMemoDate threw.
                        global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    }
                }
            }
            
            /// <summary>
            /// Delegate cache for getTzone.
            /// </summary>
            static Delegate cb_getTzone;
#pragma warning disable 0169
            static Delegate GetGetTzoneHandler ()
            {
                if (cb_getTzone == null)
                    cb_getTzone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTzone);
                return cb_getTzone;
            }
            
            /// <summary>
            /// Returns the managed Tzone of the peer to a Java caller.
            /// </summary>
            static long n_GetTzone (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Tzone;
            }
            
            /// <summary>
            /// Delegate cache for setTzone.
            /// </summary>
            static Delegate cb_setTzone_J;
#pragma warning disable 0169
            static Delegate GetSetTzone_JHandler ()
            {
                if (cb_setTzone_J == null)
                    cb_setTzone_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTzone_J);
                return cb_setTzone_J;
            }
            
            /// <summary>
            /// Forwards the Java long argument to the Tzone setter.
            /// </summary>
            static void n_SetTzone_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Tzone = p0;
            }
            
            /// <summary>
            /// Long read and written through getTzone and setTzone with no conversion.
            /// </summary>
            public virtual unsafe long Tzone {
                [global::Android.Runtime.Register ("getTzone", "()J", "GetGetTzoneHandler")]
                get {
                    const string __id = "getTzone.()J";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setTzone", "(J)V", "GetSetTzone_JHandler")]
                set {
                    const string __id = "setTzone.(J)V";
                    
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // Sends the value to Java's setTzone through the one-slot buffer built above.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for the canEqual callback of PointMemory, separate from the one in
            /// MissionLogData because each nested type has its own statics.
            /// </summary>
            static Delegate cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
            /// <summary>
            /// Builds the (env, this, object) returning boolean delegate once and reuses it
            /// afterward.
            /// </summary>
            static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
            {
                if (cb_canEqual_Ljava_lang_Object_ == null)
                    cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
                return cb_canEqual_Ljava_lang_Object_;
            }
            
            /// <summary>
            /// Wraps both borrowed handles and asks the virtual CanEqual, so a C# override decides
            /// the result Java sees.
            /// </summary>
            static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.PointMemory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
                bool __ret = __this.CanEqual (p0);
                return __ret;
            }
            
            /// <summary>
            /// Calls Java canEqual on this PointMemory, passing the argument's handle, or null when
            /// there is none.
            /// </summary>
            [global::Android.Runtime.Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
            public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
            {
                const string __id = "canEqual.(Ljava/lang/Object;)Z";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null p0 becomes IntPtr.Zero, which Java receives as a null reference.
                    __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                    return __rm;
                } finally {
                    // Keeps the argument wrapper alive until after the Java call, so its handle
                    // cannot be released in the middle of the call.
                    GC.KeepAlive (p0);
                }
            }
            
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ProfileSetting']"
        [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$ProfileSetting", DoNotGenerateAcw=true)]
        public partial class ProfileSetting : global::Java.Lang.Object {
            /// <summary>
            /// Raw JNI handle of the Java class for ProfileSetting.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Supplies the member table used to resolve this type's Java methods.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Java class handle that ThresholdType is paired with when choosing between virtual
            /// and non-virtual dispatch.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java ProfileSetting; used when a Java reference has to be
            /// presented as this managed type.
            /// </summary>
            protected ProfileSetting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }
            
            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.xamarin']/class[@name='WatchIFReceptor.ProfileSetting']/constructor[@name='WatchIFReceptor.ProfileSetting' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe ProfileSetting () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Returns early when a Java object is already attached, so only one Java instance
                // belongs to this wrapper.
                if (Handle != IntPtr.Zero)
                    return;
                
                const string __id = "()V";
                // Targets the Java type of this.GetType(), so a managed subclass gets its own Java
                // type and its overrides can be reached.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                // Ownership of the new reference has to move to the wrapper before the Java
                // constructor runs, so construction-time callbacks can resolve this peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Finishes construction by running the Java no-argument constructor.
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }
            
            /// <summary>
            /// Delegate cache for getGoalStep.
            /// </summary>
            static Delegate cb_getGoalStep;
#pragma warning disable 0169
            static Delegate GetGetGoalStepHandler ()
            {
                if (cb_getGoalStep == null)
                    cb_getGoalStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetGoalStep);
                return cb_getGoalStep;
            }
            
            /// <summary>
            /// Lets Java's getGoalStep be answered by a C# override of GoalStep.
            /// </summary>
            static long n_GetGoalStep (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.GoalStep;
            }
            
            /// <summary>
            /// Delegate cache for setGoalStep.
            /// </summary>
            static Delegate cb_setGoalStep_J;
#pragma warning disable 0169
            static Delegate GetSetGoalStep_JHandler ()
            {
                if (cb_setGoalStep_J == null)
                    cb_setGoalStep_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetGoalStep_J);
                return cb_setGoalStep_J;
            }
            
            /// <summary>
            /// Forwards a Java setGoalStep(long) call to the managed property.
            /// </summary>
            static void n_SetGoalStep_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.GoalStep = p0;
            }
            
            /// <summary>
            /// 64-bit value passed unchanged in both directions; for example, setting 10000 calls
            /// setGoalStep(10000).
            /// </summary>
            public virtual unsafe long GoalStep {
                [global::Android.Runtime.Register ("getGoalStep", "()J", "GetGetGoalStepHandler")]
                get {
                    const string __id = "getGoalStep.()J";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setGoalStep", "(J)V", "GetSetGoalStep_JHandler")]
                set {
                    const string __id = "setGoalStep.(J)V";
                    
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // Calls the void Java setter through the one-slot argument buffer.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for getHeight.
            /// </summary>
            static Delegate cb_getHeight;
#pragma warning disable 0169
            static Delegate GetGetHeightHandler ()
            {
                if (cb_getHeight == null)
                    cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetHeight);
                return cb_getHeight;
            }
            
            /// <summary>
            /// Returns the peer's managed Height to Java, so an override in a subclass is used.
            /// </summary>
            static long n_GetHeight (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Height;
            }
            
            /// <summary>
            /// Delegate cache for setHeight.
            /// </summary>
            static Delegate cb_setHeight_J;
#pragma warning disable 0169
            static Delegate GetSetHeight_JHandler ()
            {
                if (cb_setHeight_J == null)
                    cb_setHeight_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetHeight_J);
                return cb_setHeight_J;
            }
            
            /// <summary>
            /// Hands the long from Java to the Height setter of the peer.
            /// </summary>
            static void n_SetHeight_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Height = p0;
            }
            
            /// <summary>
            /// Long mapped straight onto getHeight and setHeight; no units or range are applied on
            /// this side.
            /// </summary>
            public virtual unsafe long Height {
                [global::Android.Runtime.Register ("getHeight", "()J", "GetGetHeightHandler")]
                get {
                    const string __id = "getHeight.()J";
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                }
                [global::Android.Runtime.Register ("setHeight", "(J)V", "GetSetHeight_JHandler")]
                set {
                    const string __id = "setHeight.(J)V";
                    
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    // Invokes the Java setter with the packed long.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                }
            }
            
            /// <summary>
            /// Delegate cache for getWeight.
            /// </summary>
            static Delegate cb_getWeight;
#pragma warning disable 0169
            static Delegate GetGetWeightHandler ()
            {
                if (cb_getWeight == null)
                    cb_getWeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetWeight);
                return cb_getWeight;
            }
            
            /// <summary>
            /// Java-to-managed path for getWeight, returning the value from the peer's Weight.
            /// </summary>
            static long n_GetWeight (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Weight;
            }
            
            /// <summary>
            /// Delegate cache for setWeight.
            /// </summary>
            static Delegate cb_setWeight_J;
#pragma warning disable 0169
            static Delegate GetSetWeight_JHandler ()
            {
                if (cb_setWeight_J == null)
                    cb_setWeight_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetWeight_J);
                return cb_setWeight_J;
            }
            
            /// <summary>
            /// Forwards a Java setWeight(long) call, with the handle of the receiving object
            /// borrowed, to the Weight setter of the managed peer.
            /// </summary>
            static void n_SetWeight_J (IntPtr jnienv, IntPtr native__this, long p0)
            {
                global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ProfileSetting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Weight = p0;
            }
            
            static Delegate cb_canEqual_Ljava_lang_Object_;
            
        }
    }
}
