/*
 * Exposes two static Java methods that each take a Java Class and a string. GetPrimaryLastId
 * returns a boxed Java Integer, which can be null, and GetPrimaryNextId returns a primitive int.
 * Both follow the same sequence: convert the string to a Java local reference, pack both
 * arguments, call Java, and free the string and keep the Class alive in finally.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.util']/class[@name='FmRealmUtils']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/util/FmRealmUtils", DoNotGenerateAcw=true)]
	public partial class FmRealmUtils : global::Java.Lang.Object {
		/// <summary>
		/// Caches the class and method IDs that the two static methods look up by their
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/util/FmRealmUtils", typeof (FmRealmUtils));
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
		/// The runtime uses this to wrap an existing Java object; transfer decides ownership of
		/// javaReference.
		/// </summary>
		protected FmRealmUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.util']/class[@name='FmRealmUtils']/constructor[@name='FmRealmUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FmRealmUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already attached means the Java object exists, so a second one is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.util']/class[@name='FmRealmUtils']/method[@name='getPrimaryLastId' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String']]"
		[Register ("getPrimaryLastId", "(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;", "")]
		public static unsafe global::Java.Lang.Integer? GetPrimaryLastId (global::Java.Lang.Class? p0, string? p1)
		{
			// A null p1 gives a zero handle, so Java receives null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments must be in the Java signature's order: the Class first, then the
				// String.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getPrimaryLastId.(Ljava/lang/Class;Ljava/lang/String;)Ljava/lang/Integer;", __args);
				// The returned Integer is a Java object, so a null result from Java stays null. A
				// caller that needs a number must check for null first.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not Java throws: it frees the string reference and keeps p0
				// alive until the call has ended.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.util']/class[@name='FmRealmUtils']/method[@name='getPrimaryNextId' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.String']]"
		[Register ("getPrimaryNextId", "(Ljava/lang/Class;Ljava/lang/String;)I", "")]
		public static unsafe int GetPrimaryNextId (global::Java.Lang.Class? p0, string? p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The int comes back as a primitive, so no reference needs to be released, unlike
				// the Integer in GetPrimaryLastId.
				return _members.StaticMethods.InvokeInt32Method ("getPrimaryNextId.(Ljava/lang/Class;Ljava/lang/String;)I", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
