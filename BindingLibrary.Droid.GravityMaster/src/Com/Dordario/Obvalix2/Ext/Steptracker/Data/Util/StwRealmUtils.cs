/*
 * Lets .NET code call two static Java methods of a utility class through JNI, each taking a Java
 * Class and a string and returning an id. GetPrimaryLastId returns a Java Integer and
 * GetPrimaryNextId returns a plain int. Both turn the string into a Java string local reference
 * and call the method by name and signature through the shared _members table. They then delete
 * that reference and keep the class argument alive in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Data.Util {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/data/util/StwRealmUtils", DoNotGenerateAcw=true)]
	public class StwRealmUtils : global::Java.Lang.Object {

		/// <summary>
		/// Every member below looks up its Java method through this table, so the class path must
		/// match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/data/util/StwRealmUtils", typeof (StwRealmUtils));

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

		protected StwRealmUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StwRealmUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a derived constructor has already attached one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("getPrimaryLastId", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer GetPrimaryLastId (global::Java.Lang.Class p0, string p1)
		{
			// The string is created before the try block, so if NewString throws there is no
			// reference for the finally block to delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPrimaryLastId.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;", __args);
				// Takes ownership of the returned local reference, and a null Java result comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference keeps repeated calls from filling the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("getPrimaryNextId", "(Ljava/lang/Class;Ljava/lang/String;)I", "")]
		public static unsafe int GetPrimaryNextId (global::Java.Lang.Class p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getPrimaryNextId.(Ljava/lang/Class;Ljava/lang/String;)I", __args);
				// The primitive result is returned as it is, so unlike GetPrimaryLastId this
				// method cannot signal a missing id with null.
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 reachable until the Java call has finished using its handle.
				GC.KeepAlive (p0);
			}
		}
	}
}
