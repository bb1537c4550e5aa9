/*
 * Exposes the Java class `WatchIFReceptor$PointMemoryData` as a managed object. Its properties
 * read and write seven Java instance fields over JNI on every access, with no managed-side copy.
 * Primitive fields use typed getters matched to their descriptors: `I` for int, `F` for float, `D`
 * for double and `J` for long. The `Date` field moves JNI local references by handing the read
 * reference to the wrapper and deleting the temporary write reference in `finally`. Instances come
 * either from the public constructor, which runs the Java no-argument constructor, or from the
 * protected handle constructor used when wrapping an existing Java object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$PointMemoryData", DoNotGenerateAcw = true)]
        public class PointMemoryData : Java.Lang.Object
        {
            /// <summary>
            /// Peer metadata resolved once for the Java class; all field keys below are looked up
            /// through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$PointMemoryData", typeof(PointMemoryData));

            [Register("IconID")]
            public int IconID
            {
                // The field key uses the Java field name exactly as registered, `IconID`, with the
                // `I` descriptor for int.
                get { return _members.InstanceFields.GetInt32Value("IconID.I", this); }
                set { _members.InstanceFields.SetValue("IconID.I", this, value); }
            }

            [Register("altitude")]
            public float Altitude
            {
                // `F` marks a Java `float`, so it is read with `GetSingleValue`.
                get { return _members.InstanceFields.GetSingleValue("altitude.F", this); }
                set { _members.InstanceFields.SetValue("altitude.F", this, value); }
            }

            [Register("date")]
            public Java.Util.Date Date
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("date.Ljava/util/Date;", this);
                    // The local reference from the field read is transferred to the new wrapper,
                    // which releases it.
                    return Java.Lang.Object.GetObject<Java.Util.Date>(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // The temporary local reference is deleted in `finally`, so a failed
                    // `SetValue` still leaves no leak.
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
                // `D` marks a Java `double`, so there is no precision loss between the Java field
                // and the C# property.
                get { return _members.InstanceFields.GetDoubleValue("latitude.D", this); }
                set { _members.InstanceFields.SetValue("latitude.D", this, value); }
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
                // `J` marks a Java `long`, mapped to a 64-bit C# `long`.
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
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Runtime entry point for wrapping a Java object created elsewhere; ownership of the
            /// handle follows `transfer`.
            /// </summary>
            protected PointMemoryData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe PointMemoryData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Skips creation when a handle is already present, which happens when the managed
                // peer is built as part of a Java-side construction.
                if (Handle != IntPtr.Zero)
                    return;
                // Creates the Java instance for the runtime type, attaches its handle to this
                // object, and only then runs the `()V` constructor, so the link exists before Java
                // code in the constructor can reach this object.
                var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }
    }
}
