/*
 * Exposes static Java conversion routines that turn ints into strings, strings into ints and
 * strings into other strings. Every call takes one of two shapes. An int argument goes straight
 * into a stack-allocated JNI argument array. A string argument is first copied into a new Java
 * string, and its local reference is deleted in a finally block after the call. String results are
 * read back with JNIEnv.GetString, which takes over the returned reference; int results are
 * returned as they are.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/DataConverter", DoNotGenerateAcw=true)]
	public class DataConverter : global::Java.Lang.Object {
		/// <summary>
		/// Every invoke below finds its Java method here by its name.signature key. Renaming or
		/// retyping a Java method means changing the key and the Register attribute together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/DataConverter", typeof (DataConverter));

		internal static IntPtr class_ref {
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

		protected DataConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/constructor[@name='DataConverter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DataConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early stops an object already bound to a Java instance from allocating a
			// second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getIntervalHms' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getIntervalHms", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetIntervalHms (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// TransferLocalRef makes GetString release the returned java.lang.String reference
				// after copying it into a .NET string; without it the reference would stay in the
				// thread's local-reference table.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getIntervalHms.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getIntervalTimeToMs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIntervalTimeToMs", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetIntervalTimeToMs (string p0)
		{
			// The Java copy is made before the try, so the finally only ever deletes a reference
			// that was actually created.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The slot holds the JNI handle of the Java string, not the .NET string.
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getIntervalTimeToMs.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// The result is read back before the finally runs, so the argument reference is
				// freed only after both the call and the conversion finish.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference even when the Java method throws; repeated
				// calls on a long-lived thread would otherwise keep filling the local-reference
				// table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getStopwatchString' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("getStopwatchString", "(IZ)Ljava/lang/String;", "")]
		public static unsafe string GetStopwatchString (int p0, bool p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// (IZ) means an int and then a boolean. The bool is converted to a JNI boolean and
				// must stay in the second slot to match.
				__args [1] = new JniArgumentValue (p1);
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getStopwatchString.(IZ)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getStopwatchTargetTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStopwatchTargetTime", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetStopwatchTargetTime (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The result here is a primitive int, so only the argument's reference needs
				// cleanup.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getStopwatchTargetTime.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				// Runs whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getStopwatchTargetTimeString' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getStopwatchTargetTimeString", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetStopwatchTargetTimeString (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Same int-to-string shape as getIntervalHms; only the method key differs.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getStopwatchTargetTimeString.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getStopwatchTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStopwatchTime", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetStopwatchTime (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same string-to-int shape as getStopwatchTargetTime, reaching a different Java
				// method.
				var __rm = _members.StaticMethods.InvokeInt32Method ("getStopwatchTime.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTargetTimeFromStopwatch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTargetTimeFromStopwatch", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetTargetTimeFromStopwatch (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// String-to-string shape: one reference is created for the argument and one is
				// taken over from the result. Both are released before the method returns.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getTargetTimeFromStopwatch.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTargetTimeMs' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTargetTimeMs", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetTargetTimeMs (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The (I)Ljava/lang/String; signature takes one int and returns a string,
				// converted and released by GetString.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getTargetTimeMs.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTargetTimeToMs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTargetTimeToMs", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetTargetTimeToMs (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same string-to-string handling as getIntervalTimeToMs and
				// getTargetTimeFromStopwatch.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getTargetTimeToMs.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTargetTotalTimeMs' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTargetTotalTimeMs", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetTargetTotalTimeMs (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// One int in, one string out, with the same read-back as the other int-to-string
				// methods.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getTargetTotalTimeMs.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTargetTotalTimeToMs' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTargetTotalTimeToMs", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetTargetTotalTimeToMs (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The argument's Java string must stay valid until this call returns, which is why
				// its deletion waits for the finally.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getTargetTotalTimeToMs.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='DataConverter']/method[@name='getTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTime", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetTime (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getTime.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
