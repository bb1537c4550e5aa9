/*
 * Wraps the Java class ActivityDataCache so .NET code can create instances through its
 * parameterless Java constructor and call its static clearCache method. All class and method
 * lookups go through the static `_members` table. `ClearCache` needs no instance and takes no
 * arguments, so it passes null instead of an argument buffer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Cache
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.cache']/class[@name='ActivityDataCache']"
    [global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/cache/ActivityDataCache", DoNotGenerateAcw=true)]
    public class ActivityDataCache : global::Java.Lang.Object {
        /// <summary>
        /// Static JNI class handle from `_members`, usable without an instance.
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

        protected ActivityDataCache (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Java method      : void com.dordario.obvalix2.ext.frogman.data.cache.ActivityDataCache.<init>()
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ActivityDataCache () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java peer already exists, so no second Java object is
            // created.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // The runtime type is passed so the instance is created for the actual managed type;
            // the wrapper takes ownership of the returned local reference before
            // `FinishCreateInstance` runs the Java constructor.
            Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Java method      : static void com.dordario.obvalix2.ext.frogman.data.cache.ActivityDataCache.clearCache()
        [global::Android.Runtime.Register ("clearCache", "()V", "")]
        public static unsafe void ClearCache ()
        {
            // The id `clearCache.()V` is the name plus its JNI signature: no parameters and a void
            // return.
            _members.StaticMethods.InvokeVoidMethod ("clearCache.()V", null);
        }

        /// <summary>
        /// One member table per type, shared by all instances and by `ClearCache`.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/cache/ActivityDataCache", typeof (ActivityDataCache));
    }
}
