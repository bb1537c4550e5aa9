/*
 * Exposes the Java class `WatchIFReceptor$LogGroupHeader` as a managed object with three
 * properties, two ints and a `Date`. Each property reads or writes the Java instance field
 * directly over JNI on every access. The `Date` accessor gives the returned local reference to the
 * wrapper on read and deletes its temporary local reference on write. The public constructor
 * builds the Java object through its no-argument constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor 
    {
        [Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogGroupHeader", DoNotGenerateAcw = true)]
        public class LogGroupHeader : Java.Lang.Object
        {
            /// <summary>
            /// Per-type peer metadata shared by all instances; each field key pairs the Java field
            /// name with its JNI descriptor.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$LogGroupHeader", typeof(LogGroupHeader));

            [Register("dataCount")]
            public int DataCount
            {
                // `I` is the JNI descriptor for a Java `int`, read as `Int32`.
                get { return _members.InstanceFields.GetInt32Value("dataCount.I", this); }
                set { _members.InstanceFields.SetValue("dataCount.I", this, value); }
            }

            [Register("dataEnableFlag")]
            public int DataEnableFlag
            {
                get { return _members.InstanceFields.GetInt32Value("dataEnableFlag.I", this); }
                set { _members.InstanceFields.SetValue("dataEnableFlag.I", this, value); }
            }

            [Register("date")]
            public Java.Util.Date Date
            {
                get
                {
                    var fieldValue = _members.InstanceFields.GetObjectValue("date.Ljava/util/Date;", this);
                    // Takes ownership of the local reference returned by `GetObjectValue`, so the
                    // wrapper frees it instead of the caller.
                    return Java.Lang.Object.GetObject<Java.Util.Date>(fieldValue.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // The temporary local reference is deleted in `finally`, whether or not the
                    // field write succeeds.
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
            /// Wraps an existing Java object, used when the runtime creates a managed peer for a
            /// Java-side instance.
            /// </summary>
            protected LogGroupHeader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "()V", "")]
            public unsafe LogGroupHeader() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero handle means a Java-side construction already produced this peer, so
                // no second Java object is created.
                if (Handle != IntPtr.Zero)
                    return;
                // The handle is attached before `FinishCreateInstance` runs the Java constructor,
                // which keeps the managed and Java objects paired from the start.
                var instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }
    }
}
