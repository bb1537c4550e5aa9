/*
 * Exposes a Java class's static members to C#: a 64-bit value read through DiffTime, a device-name
 * setter, a setter that takes a Java Date, and a get/set pair for TimeZoneMilliseconds. Each
 * member forwards to the Java method named by its "name.signature" key in the shared _members
 * table. No value is stored on the C# side, so whatever these calls change lives only in the Java
 * class. The public constructor creates a Java instance, but none of the shown members need one.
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

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/FMHomeSettingSource", DoNotGenerateAcw=true)]
	public partial class FMHomeSettingSource : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI class reference and method IDs for this Java class. Each call below looks
		/// its method up by the exact "name.signature" string, so a mistyped key fails when that
		/// call runs, not when the code is built.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/FMHomeSettingSource", typeof (FMHomeSettingSource));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the runtime the Java class and the managed
		/// type that this binding wraps.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the new peer takes over javaReference or only borrows it.
		/// </summary>
		protected FMHomeSettingSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']/constructor[@name='FMHomeSettingSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMHomeSettingSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already attached means the Java object exists, so returning here
			// keeps a second one from being created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef passes ownership of the local reference from StartCreateInstance to
			// this peer, which keeps its own reference. FinishCreateInstance then runs the Java
			// no-argument constructor on that object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']/method[@name='getDiffTime' and count(parameter)=0]"
		public static unsafe long DiffTime {
			[Register ("getDiffTime", "()J", "")]
			get {
				return _members.StaticMethods.InvokeInt64Method ("getDiffTime.()J", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceName", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetDeviceName (string? p0)
		{
			// NewString creates a Java string as a local reference. A null p0 becomes a zero
			// handle, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setDeviceName.(Ljava/lang/String;)V", __args);
			} finally {
				// The local reference is freed in finally, so a Java exception thrown by the call
				// does not leak it.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']/method[@name='setDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDiffTime", "(Ljava/util/Date;)V", "")]
		public static unsafe void SetDiffTime (global::Java.Util.Date? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setDiffTime.(Ljava/util/Date;)V", __args);
			} finally {
				// Only p0's raw handle was passed, so this keeps the managed wrapper from being
				// collected until the call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMHomeSettingSource']/method[@name='getTimeZoneMilliseconds' and count(parameter)=0]"
		public static unsafe long TimeZoneMilliseconds {
			[Register ("getTimeZoneMilliseconds", "()J", "")]
			get {
				return _members.StaticMethods.InvokeInt64Method ("getTimeZoneMilliseconds.()J", null);
			}
			[Register ("setTimeZoneMilliseconds", "(J)V", "")]
			set {
				// A long is passed directly as a JNI jlong, so nothing needs freeing afterwards,
				// unlike the string setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod ("setTimeZoneMilliseconds.(J)V", __args);
			}
		}

	}
}
