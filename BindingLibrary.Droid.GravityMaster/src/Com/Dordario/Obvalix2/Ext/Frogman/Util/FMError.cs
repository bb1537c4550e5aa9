/*
 * Exposes the Java enum com/dordario/obvalix2/ext/frogman/util/FMError to C# as static properties,
 * one per Java constant, together with the enum's ValueOf and Values and the per-constant
 * MessageId. Every member goes through the shared _members object. It looks up a Java field or
 * method by a "name.signature" string, performs the JNI call, and wraps any returned reference in
 * a managed FMError. Nothing else is cached, so each property read and each call goes back into
 * the Java runtime. Managed code gets instances only from these members, because the only
 * constructor is internal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util {
	/// <summary>
	/// Ties this managed type to the Java class at the given JNI path. DoNotGenerateAcw=true stops
	/// an Android callable wrapper from being produced, because the Java class already exists and
	/// this type only mirrors it.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/util/FMError", DoNotGenerateAcw=true)]
	public sealed class FMError : global::Java.Lang.Enum {
		/// <summary>
		/// Holds the per-type JNI state that every member below shares: the Java class reference
		/// and the resolved method and field IDs. The class path must match the Java class exactly,
		/// or the first member access fails to resolve.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/FMError", typeof (FMError));

		/// <summary>
		/// Hides the base class_ref so that other code in this assembly gets the handle of the
		/// FMError Java class rather than java.lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's own member table, so inherited Java.Lang.Object operations
		/// resolve against FMError instead of a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the Java.Lang.Object base the Java class and
		/// the managed type at which this binding sits. The base uses them when deciding how to
		/// dispatch calls on an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java FMError reference; transfer says whether the wrapper takes over
		/// that reference. It is internal, so callers outside this assembly obtain values only
		/// through the static properties, ValueOf or Values.
		/// </summary>
		internal FMError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads an int from the Java constant this wrapper refers to. The managed code adds no
		/// meaning to the number; it returns whatever getMessageId computes for that constant.
		/// </summary>
		public unsafe int MessageId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMError']/method[@name='getMessageId' and count(parameter)=0]"
			[Register ("getMessageId", "()I", "")]
			get {
				// The key is the Java method name, a dot, then its JNI signature. "()I" means no
				// parameters and a primitive int result, so both halves must match the Java
				// declaration.
				const string __id = "getMessageId.()I";
				// The call is dispatched on the Java object, so a constant whose Java class
				// overrides getMessageId gets its own version. The null argument list matches the
				// empty parameter list in the signature.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/frogman/util/FMError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError ValueOf (string p0)
		{
			// The signature takes a java.lang.String and returns an FMError, matching Java's
			// built-in enum valueOf(String).
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
			// p0 must be the Java constant name, not the C# property name. For example,
			// "ERR100_001" selects the value behind Err100001, while "Err100001" names no Java
			// constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single JNI argument slot is allocated on the stack. It is only valid for the
				// duration of this call and must not be stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// If the name matches no constant, Java's enum valueOf throws, and that Java
				// exception propagates out of this call. No wrapper is built in that case.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef passes the local reference returned by JNI to the wrapper,
				// which becomes responsible for releasing it. This method must not delete that
				// reference itself.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string made from p0 is released in finally, so it is freed whether
				// valueOf returns normally or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='FMError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dordario/obvalix2/ext/frogman/util/FMError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError[] Values ()
		{
			// The signature returns an array of FMError, matching Java's built-in enum values().
			const string __id = "values.()[Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
			// values() takes no arguments, so no argument buffer is built. In Java, each call
			// returns a fresh array in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java array into a managed FMError[] and takes over the array's
			// local reference. Because the Java side hands out a new array each time, modifying
			// the result does not change what later calls return.
			return (global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError));
		}

		/// <summary>
		/// The Register name is the Java field name, with underscores. The C# property drops them,
		/// so ERR100_001 becomes Err100001. The same mapping applies to every constant below.
		/// </summary>
		[global::Android.Runtime.Register ("ERR100_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100001 {
			get {
				// The key is the field name, a dot, then the field's JNI type descriptor. The
				// descriptor names FMError itself because each enum constant is a static field of
				// its own enum type.
				const string __id = "ERR100_001.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				// Reads the static field on every access; no value is cached on the managed side.
				// The Java enum constant is a single object, so repeated reads refer to the same
				// Java instance.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps the field value and takes ownership of the local reference from the read,
				// as in ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100002 {
			get {
				const string __id = "ERR100_002.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100003 {
			get {
				const string __id = "ERR100_003.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100004 {
			get {
				const string __id = "ERR100_004.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100005 {
			get {
				const string __id = "ERR100_005.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100006 {
			get {
				const string __id = "ERR100_006.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_007")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100007 {
			get {
				const string __id = "ERR100_007.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_008")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100008 {
			get {
				const string __id = "ERR100_008.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR100_009")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100009 {
			get {
				const string __id = "ERR100_009.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The sequence jumps from ERR100_009 to ERR100_011: no ERR100_010 property is declared in
		/// this type.
		/// </summary>
		[global::Android.Runtime.Register ("ERR100_011")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err100011 {
			get {
				const string __id = "ERR100_011.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR200_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err200001 {
			get {
				const string __id = "ERR200_001.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java constants with a trailing part lose both underscores. ERR300_001_1 maps to
		/// Err3000011, which sits between Err300001-style names and the next group.
		/// </summary>
		[global::Android.Runtime.Register ("ERR300_001_1")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err3000011 {
			get {
				const string __id = "ERR300_001_1.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_001_2")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err3000012 {
			get {
				const string __id = "ERR300_001_2.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err300002 {
			get {
				const string __id = "ERR300_002.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err300003 {
			get {
				const string __id = "ERR300_003.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err300004 {
			get {
				const string __id = "ERR300_004.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err300005 {
			get {
				const string __id = "ERR300_005.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR300_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err300006 {
			get {
				const string __id = "ERR300_006.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400001 {
			get {
				const string __id = "ERR400_001.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Err400001 and Err4000011 differ only by the trailing digit, because ERR400_001 and
		/// ERR400_001_1 are two distinct Java constants. Pick by the Register name rather than by
		/// eye.
		/// </summary>
		[global::Android.Runtime.Register ("ERR400_001_1")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err4000011 {
			get {
				const string __id = "ERR400_001_1.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_001_2")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err4000012 {
			get {
				const string __id = "ERR400_001_2.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400002 {
			get {
				const string __id = "ERR400_002.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A two-digit suffix is kept as is: ERR400_002_01 maps to Err40000201, and ERR400_002_02
		/// to Err40000202.
		/// </summary>
		[global::Android.Runtime.Register ("ERR400_002_01")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err40000201 {
			get {
				const string __id = "ERR400_002_01.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_002_02")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err40000202 {
			get {
				const string __id = "ERR400_002_02.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400003 {
			get {
				const string __id = "ERR400_003.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400004 {
			get {
				const string __id = "ERR400_004.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400005 {
			get {
				const string __id = "ERR400_005.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400006 {
			get {
				const string __id = "ERR400_006.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_007")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400007 {
			get {
				const string __id = "ERR400_007.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR400_008")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err400008 {
			get {
				const string __id = "ERR400_008.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR500_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err500001 {
			get {
				const string __id = "ERR500_001.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR600_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err600001 {
			get {
				const string __id = "ERR600_001.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR600_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err600002 {
			get {
				const string __id = "ERR600_002.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR600_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err600003 {
			get {
				const string __id = "ERR600_003.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The ERR999 group runs from 996 to 999 and follows the same field-read pattern as every
		/// other constant.
		/// </summary>
		[global::Android.Runtime.Register ("ERR999_996")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err999996 {
			get {
				const string __id = "ERR999_996.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR999_997")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err999997 {
			get {
				const string __id = "ERR999_997.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ERR999_998")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err999998 {
			get {
				const string __id = "ERR999_998.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the last constant property. Values() also returns every constant the Java enum
		/// declares, so use it when all constants are needed rather than listing these properties
		/// by hand.
		/// </summary>
		[global::Android.Runtime.Register ("ERR999_999")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError Err999999 {
			get {
				const string __id = "ERR999_999.Lcom/dordario/obvalix2/ext/frogman/util/FMError;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FMError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
