#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/util/GVWError", DoNotGenerateAcw=true)]
	public sealed class GVWError : global::Java.Lang.Enum {

		/// <summary>
		/// Shared lookup table for this binding, keyed by the JNI class name with slashes and by
		/// the managed type; every method id and field id below is resolved through it by its
		/// "name.signature" string, so this class name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/util/GVWError", typeof (GVWError));

		internal static IntPtr class_ref {
			get {
				// The handle belongs to the shared peer type held by _members and is not a new
				// reference made for the caller.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static table, so the Java.Lang.Object base class makes its JNI
		/// lookups against this Java class rather than a generic one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class this binding stands for; it is the same handle
		/// class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass: the managed type bound to that Java class, taken from the
		/// shared table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly gets instances only from ValueOf, Values or the
		/// constant getters; transfer tells the base class whether it now owns javaReference or
		/// only borrows it.
		/// </summary>
		internal GVWError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int MessageId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/method[@name='getMessageId' and count(parameter)=0]"
			[Register ("getMessageId", "()I", "")]
			get {
				// Calls Java getMessageId with no arguments; the "()I" in the key means it returns
				// a Java int, received here as a C# int, and the call is made on this instance's
				// Java object.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getMessageId.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError ValueOf (string p0)
		{
			// Turns p0 into a new Java string local reference; the finally block below deletes it
			// whether valueOf returns normally or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the single String parameter; the slot count must match the
				// one parameter in the "(Ljava/lang/String;)" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static call on the Java class; the key is the method name, a dot, then the exact
				// JNI signature, so renaming either side breaks the lookup.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// also deleted here; only the argument string is freed in finally.
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the argument string's local reference, which the caller never sees;
				// skipping this would leave one local reference per call until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError[] Values ()
		{
			// Calls the static values() method, then JNIEnv.GetArray copies the returned Java
			// array into a managed GVWError[] and, through TransferLocalRef, takes over the
			// array's local reference; Java returns the constants in declaration order.
			return (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_001']"
		[Register ("ERR100_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100001 {
			get {
				// The field key is the Java field name, a dot, then its type descriptor; every
				// getter below repeats this pattern and differs only in the name before the dot.
				const string __id = "ERR100_001.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				// Reads the Java static field at each access of this getter, and its Handle is
				// then handed to GetObject with ownership.
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				// TransferLocalRef gives the field value's local reference to the wrapper, as in
				// ValueOf.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_002']"
		[Register ("ERR100_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100002 {
			get {
				// Same pattern as Err100001; only the Java field name in the key differs, and that
				// name alone picks the constant.
				const string __id = "ERR100_002.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_003']"
		[Register ("ERR100_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100003 {
			get {
				// The Java field name in the key, not the C# property name, decides which constant
				// is read.
				const string __id = "ERR100_003.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_004']"
		[Register ("ERR100_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100004 {
			get {
				const string __id = "ERR100_004.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_005']"
		[Register ("ERR100_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100005 {
			get {
				const string __id = "ERR100_005.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_006']"
		[Register ("ERR100_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100006 {
			get {
				const string __id = "ERR100_006.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR100_007']"
		[Register ("ERR100_007")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err100007 {
			get {
				const string __id = "ERR100_007.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR200_001']"
		[Register ("ERR200_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err200001 {
			get {
				// Constant names in the 200 group follow the same mapping: the C# name drops the
				// underscores from the Java name.
				const string __id = "ERR200_001.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR200_002']"
		[Register ("ERR200_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err200002 {
			get {
				const string __id = "ERR200_002.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR200_003']"
		[Register ("ERR200_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err200003 {
			get {
				const string __id = "ERR200_003.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR300_001_1']"
		[Register ("ERR300_001_1")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err3000011 {
			// The Java field ERR300_001_1 becomes Err3000011 and ERR300_001_2 becomes Err3000012
			// once underscores are dropped, so the two are told apart only by their trailing
			// digit; the key string keeps the full Java name.
			get {
				const string __id = "ERR300_001_1.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR300_001_2']"
		[Register ("ERR300_001_2")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err3000012 {
			get {
				// Reads ERR300_001_2, the second of the two constants that share the 300_001
				// prefix.
				const string __id = "ERR300_001_2.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR300_002']"
		[Register ("ERR300_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err300002 {
			get {
				const string __id = "ERR300_002.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR300_003']"
		[Register ("ERR300_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err300003 {
			get {
				const string __id = "ERR300_003.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR300_004']"
		[Register ("ERR300_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err300004 {
			get {
				const string __id = "ERR300_004.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR500_001']"
		[Register ("ERR500_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err500001 {
			get {
				// Same read-and-wrap steps as the other constant getters, with ERR500_001 in the
				// key.
				const string __id = "ERR500_001.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.util']/class[@name='GVWError']/field[@name='ERR999_999']"
		[Register ("ERR999_999")]
		public static global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError Err999999 {
			get {
				// Last constant listed; like the others it is read from the Java static field
				// ERR999_999 when accessed and wrapped with ownership of the local reference.
				const string __id = "ERR999_999.Lcom/dordario/obvalix2/ext/qxgv1/util/GVWError;";
				IntPtr __v = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Util.GVWError> (__v, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
#pragma warning restore 1591
