/*
 * Exposes the Java class `WatchIFReceptor$LogData` as a managed object whose properties read and
 * write the Java instance fields directly through JNI. Nothing is cached on the managed side, so
 * every get and set crosses into Java. Each field is named by a `name.descriptor` key: `F` for
 * float, `D` for double, `J` for long, and `Ljava/util/Date;` for a `Date` reference.
 * Object-valued fields manage the JNI local references themselves. The getters give the returned
 * local reference to the new wrapper, and the setters create a temporary local reference and free
 * it in a `finally` block. The public constructor creates the backing Java object with its
 * no-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogData", DoNotGenerateAcw = true)]
        public class LogData : Java.Lang.Object
        {
            /// <summary>
            /// Resolved once and shared by every `LogData` instance; every field accessor and the
            /// constructor go through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogData", typeof(LogData));

            [Register("altitude")]
            public float Altitude
            {
                // Reads the Java `float` field on each access, so the value is never stale
                // relative to Java-side writes.
                get { return _members.InstanceFields.GetSingleValue("altitude.F", this); }
                set { _members.InstanceFields.SetValue("altitude.F", this, value); }
            }

            [Register("date")]
            public Java.Util.Date Date
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("date.Ljava/util/Date;", this);
                    // `GetObjectValue` returns a new local reference; `TransferLocalRef` hands it
                    // to the wrapper, which then releases it.
                    return Java.Lang.Object.GetObject<Java.Util.Date>(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // The setter makes a temporary local reference for the field assignment, and
                    // the `finally` block deletes it even if `SetValue` throws, so local
                    // references do not build up across repeated sets.
                    IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        _members.InstanceFields.SetValue("date.Ljava/util/Date;", this, new JniObjectReference(nativeValue));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                }
            }

            [Register("latitude")]
            public double Latitude
            {
                get { return _members.InstanceFields.GetDoubleValue("latitude.D", this); }
                set { _members.InstanceFields.SetValue("latitude.D", this, value); }
            }

            /// <summary>
            /// Same `Date` handling as `Date`, but bound to the separate Java field
            /// `logHeaderdate`.
            /// </summary>
            [Register("logHeaderdate")]
            public Java.Util.Date LogHeaderdate
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("logHeaderdate.Ljava/util/Date;", this);
                    return Java.Lang.Object.GetObject<Java.Util.Date>(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
                    try
                    {
                        _members.InstanceFields.SetValue("logHeaderdate.Ljava/util/Date;", this, new JniObjectReference(nativeValue));
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(nativeValue);
                    }
                }
            }

            [Register("longitude")]
            public double Longitude
            {
                get { return _members.InstanceFields.GetDoubleValue("longitude.D", this); }
                set { _members.InstanceFields.SetValue("longitude.D", this, value); }
            }

            [Register("pressure")]
            public long Pressure
            {
                // Java `long` fields (`J`) map to C# `long` without narrowing.
                get { return _members.InstanceFields.GetInt64Value("pressure.J", this); }
                set { _members.InstanceFields.SetValue("pressure.J", this, value); }
            }

            [Register("temperature")]
            public long Temperature
            {
                get { return _members.InstanceFields.GetInt64Value("temperature.J", this); }
                set { _members.InstanceFields.SetValue("temperature.J", this, value); }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                // Uses the declared Java class, not a per-instance runtime class as the invoker
                // types do.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap an existing Java `LogData` object, with `transfer`
            /// saying who owns the handle.
            /// </summary>
            protected LogData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe LogData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // If a handle is already set, the managed object was created as the peer of an
                // existing Java object, so another Java instance is not made.
                if (Handle != IntPtr.Zero)
                    return;
                // Order matters here: create the Java instance, attach its handle to this object,
                // then run the `()V` constructor, so the Java object is linked to this managed
                // peer before its constructor runs.
                var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }
    }
}
