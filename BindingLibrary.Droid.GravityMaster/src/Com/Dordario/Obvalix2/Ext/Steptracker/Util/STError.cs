/*
 * Wraps a Java enum so managed code can read four of its constants, call its int-returning message
 * accessor, look a constant up by name, and list all constants. Every member reaches Java through
 * the shared _members table declared last, which binds the Java class by its JNI name and resolves
 * fields and methods from "name.signature" strings. Each result comes back as a JNI local
 * reference that the wrapper takes over with TransferLocalRef, so callers never free it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Util
{
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/util/STError", DoNotGenerateAcw=true)]
	public sealed partial class STError : global::Java.Lang.Enum
	{
		[Register ("ERR600_001")]
		public static STError Err600001 {
			// Each read looks the static field up again and wraps the result; the id pairs the
			// Java field name with its type signature, and both must match the Java class exactly
			// or the lookup fails at run time.
			get { return GetObject<STError> (_members.StaticFields.GetObjectValue ("ERR600_001.Lcom/dordario/obvalix2/ext/steptracker/util/STError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	public partial class STError
	{

		[Register ("ERR600_002")]
		public static STError Err600002 {
			get { return GetObject<STError> (_members.StaticFields.GetObjectValue ("ERR600_002.Lcom/dordario/obvalix2/ext/steptracker/util/STError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	public partial class STError
	{

		[Register ("ERR600_003")]
		public static STError Err600003 {
			get { return GetObject<STError> (_members.StaticFields.GetObjectValue ("ERR600_003.Lcom/dordario/obvalix2/ext/steptracker/util/STError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	public partial class STError
	{

		[Register ("ERR999_999")]
		public static STError Err999999 {
			get { return GetObject<STError> (_members.StaticFields.GetObjectValue ("ERR999_999.Lcom/dordario/obvalix2/ext/steptracker/util/STError;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
	}

	public partial class STError
	{

		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when a Java STError reference must appear in managed code;
		/// transfer says whether the new wrapper takes over that reference.
		/// </summary>
		internal STError (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public partial class STError
	{

		public unsafe int MessageId {
			[Register ("getMessageId", "()I", "")]
			get {
				const string __id = "getMessageId.()I";
				// The Java method is abstract, so the call always dispatches on the Java class of
				// this constant; the null argument list means no parameters.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}
	}

	public partial class STError
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/steptracker/util/STError;", "")]
		public static unsafe STError ValueOf (string p0)
		{
			// The managed string becomes a Java string through a local reference this method owns,
			// which is why the finally block deletes it whether the call returns or throws.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// A name that matches no constant makes Java's valueOf throw, which reaches the
				// caller as a managed exception after the finally block runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/steptracker/util/STError;", __args);
				return GetObject<STError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}
	}

	public partial class STError
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.util']/class[@name='STError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dordario/obvalix2/ext/steptracker/util/STError;", "")]
		public static unsafe STError[] Values ()
		{
			const string __id = "values.()[Lcom/dordario/obvalix2/ext/steptracker/util/STError;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array's elements are copied into a new managed STError array, and the
				// conversion takes over and releases the array's local reference.
				return (STError[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (STError));
			} finally {
			}
		}

		/// <summary>
		/// Built once when STError is first used and shared by every property and method above,
		/// across all the partial declarations.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/util/STError", typeof (STError));
	}
}
