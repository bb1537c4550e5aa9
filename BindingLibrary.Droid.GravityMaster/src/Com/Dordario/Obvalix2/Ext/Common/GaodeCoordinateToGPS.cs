/*
 * Exposes the Java class GaodeCoordinateToGPS to .NET through Xamarin.Android's JNI binding layer.
 * The static `_members` table resolves the Java class and every method call, and the wrapper adds
 * no logic of its own. `Delta` passes two doubles to the Java static method `delta` and turns the
 * returned `java.util.HashMap` into a managed `IDictionary` keyed by string, with
 * `Java.Lang.Double` values. The public constructor creates a new Java instance, while the
 * protected one wraps a reference that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common
{
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/GaodeCoordinateToGPS", DoNotGenerateAcw=true)]
    public class GaodeCoordinateToGPS : global::Java.Lang.Object {
        /// <summary>
        /// Static, so callers can get the JNI class handle without an instance; the value comes
        /// from `_members`, as `ThresholdClass` does.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected GaodeCoordinateToGPS (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Java method      : void com.dordario.obvalix2.ext.common.GaodeCoordinateToGPS.<init>()
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe GaodeCoordinateToGPS () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java peer already exists, so creating another would
            // leave two Java objects behind one managed wrapper.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // The runtime type is passed so the instance is created for the actual managed type;
            // the local reference goes to `SetHandle` with `TransferLocalRef`, making this wrapper
            // its owner, and `FinishCreateInstance` then runs the Java constructor.
            Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Java method      : static java.util.HashMap delta(double p0, double p1)
        [global::Android.Runtime.Register ("delta", "(DD)Ljava/util/HashMap;", "")]
        public static unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double?>? Delta (double p0, double p1)
        {
            // The id is the Java method name plus its JNI signature: `(DD)` takes two doubles and
            // `Ljava/util/HashMap;` is the return type.
            const string __id = "delta.(DD)Ljava/util/HashMap;";
            // A stack buffer of two argument slots, filled in the Java parameter order: `p0`
            // first, then `p1`.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
            __args [0] = new Java.Interop.JniArgumentValue (p0);
            __args [1] = new Java.Interop.JniArgumentValue (p1);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // `TransferLocalRef` gives the returned local reference to the dictionary wrapper,
            // which then owns its release.
            return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// One member table per type, shared by all instances and by the static method.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/GaodeCoordinateToGPS", typeof (GaodeCoordinateToGPS));
    }
}
