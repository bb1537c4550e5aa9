/*
 * Gives C# access to three static helpers and a no-argument constructor of the Java class
 * FMRealmUtils. Each helper converts its managed arguments into JNI argument values and calls the
 * Java static method through the shared _members object. It then either wraps the returned Java
 * object or returns the primitive int directly. The helpers do not depend on any instance or
 * shared mutable state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMRealmUtils']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/util/FMRealmUtils", DoNotGenerateAcw=true)]
	public class FMRealmUtils : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and the method IDs used by the constructor and the three static
		/// helpers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/FMRealmUtils", typeof (FMRealmUtils));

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

		/// <summary>
		/// Wraps an existing Java FMRealmUtils reference instead of creating a new Java object.
		/// </summary>
		protected FMRealmUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMRealmUtils']/constructor[@name='FMRealmUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMRealmUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already set, a Java object already exists for this wrapper, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// First allocates the Java object, then binds its handle to this wrapper, then runs
			// the Java constructor. This order means the managed peer is already attached when the
			// constructor executes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMRealmUtils']/method[@name='GMTTimeCovertToLocalTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("GMTTimeCovertToLocalTime", "(Ljava/util/Date;)Ljava/util/Date;", "")]
		public static unsafe global::Java.Util.Date GMTTimeCovertToLocalTime (global::Java.Util.Date p0)
		{
			const string __id = "GMTTimeCovertToLocalTime.(Ljava/util/Date;)Ljava/util/Date;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is passed to Java as a null reference rather than being rejected on
				// the managed side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until the call returns, so its Java handle cannot be released
				// by finalization while the call is using it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMRealmUtils']/method[@name='getPrimaryLastId' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String']]"
		[Register ("getPrimaryLastId", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer GetPrimaryLastId (global::Java.Lang.Class p0, string p1)
		{
			const string __id = "getPrimaryLastId.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;";
			// Only the string argument needs a new Java reference; the Class argument reuses its
			// existing handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is a Java Integer object, unlike GetPrimaryNextId's primitive int, so
				// callers must treat it as possibly null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMRealmUtils']/method[@name='getPrimaryNextId' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String']]"
		[Register ("getPrimaryNextId", "(Ljava/lang/Class;Ljava/lang/String;)I", "")]
		public static unsafe int GetPrimaryNextId (global::Java.Lang.Class p0, string p1)
		{
			const string __id = "getPrimaryNextId.(Ljava/lang/Class;Ljava/lang/String;)I";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The primitive int is returned directly, so no wrapper or reference transfer is
				// involved.
				return _members.StaticMethods.InvokeInt32Method (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

	}
}
