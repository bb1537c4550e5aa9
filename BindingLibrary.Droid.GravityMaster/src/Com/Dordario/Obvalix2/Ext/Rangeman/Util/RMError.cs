/*
 * Exposes a Java enum to C# as a sealed wrapper whose static properties each fetch one Java enum
 * constant when read. Every member goes through the single static _members table, which binds to
 * the Java class by its JNI name and carries out the field reads and method calls over JNI.
 * Constants are found by Java field name plus type descriptor. MessageId asks the Java object for
 * its integer id, and ValueOf and Values reach the enum's static lookup methods. The managed side
 * keeps no state beyond _members, so every read crosses into Java again.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/RMError", DoNotGenerateAcw=true)]
	public sealed class RMError : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_001']"
		[Register ("ERR100_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100001 {
			get {
				// Reads the Java static field ERR100_001 through _members, naming it by field name
				// and, after the dot, the JNI type descriptor; if the descriptor did not match the
				// Java declaration the lookup would fail at run time. TransferLocalRef hands the
				// returned local reference to GetObject, so the wrapper takes it over and no
				// separate delete is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_001.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_002']"
		[Register ("ERR100_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100002 {
			get {
				// Nothing is cached in a managed field: each read of this property repeats the JNI
				// field lookup and wraps the result again, so repeated reads each cost a round
				// trip into Java.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_002.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_003']"
		[Register ("ERR100_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100003 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_003.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_004']"
		[Register ("ERR100_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100004 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_004.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_005']"
		[Register ("ERR100_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100005 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_005.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_006']"
		[Register ("ERR100_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100006 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_006.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_007']"
		[Register ("ERR100_007")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100007 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_007.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_008']"
		[Register ("ERR100_008")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100008 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_008.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_009']"
		[Register ("ERR100_009")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100009 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_009.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_010']"
		[Register ("ERR100_010")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100010 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_010.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR100_011']"
		[Register ("ERR100_011")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err100011 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR100_011.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR200_001']"
		[Register ("ERR200_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err200001 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR200_001.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR200_002']"
		[Register ("ERR200_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err200002 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR200_002.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_001_1']"
		[Register ("ERR300_001_1")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err3000011 {
			get {
				// The managed name drops the underscores of the Java name, so ERR300_001_1 becomes
				// Err3000011 and ERR300_001_2 becomes Err3000012; the Register attribute and the
				// lookup string keep the Java spelling, which is also the text ValueOf expects.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_001_1.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_001_2']"
		[Register ("ERR300_001_2")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err3000012 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_001_2.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_002']"
		[Register ("ERR300_002")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err300002 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_002.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_003']"
		[Register ("ERR300_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err300003 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_003.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_004']"
		[Register ("ERR300_004")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err300004 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_004.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_005']"
		[Register ("ERR300_005")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err300005 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_005.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR300_006']"
		[Register ("ERR300_006")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err300006 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR300_006.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR400_001']"
		[Register ("ERR400_001")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err400001 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR400_001.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR500_003']"
		[Register ("ERR500_003")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err500003 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR500_003.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/field[@name='ERR999_999']"
		[Register ("ERR999_999")]
		public static global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError Err999999 {
			get {
				// The Java field name inside the lookup string is the only part that differs
				// between these getters, so the Register name and this string must change together
				// when a getter is copied for another constant.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (_members.StaticFields.GetObjectValue ("ERR999_999.Lcom/dordario/obvalix2/ext/rangeman/util/RMError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref with the JNI class handle of RMError itself, taken from
		/// _members, so code in this assembly that needs the Java class gets RMError's handle
		/// rather than a base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports this type's own _members as the member table for the instance, so lookups made
		/// for it resolve against the RMError Java class rather than java.lang.Enum.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass: both describe RMError itself, one as the Java class handle
		/// and this one as the managed type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java reference, with transfer saying whether the
		/// wrapper takes ownership of it; it is internal because Java enum constants cannot be
		/// created from outside the enum, so instances arrive only through the getters, ValueOf or
		/// Values.
		/// </summary>
		internal RMError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static member table bound to the Java class by its JNI name; every getter and method in
		/// this type goes through it, so the name must match the Java class exactly or the first
		/// use fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/RMError", typeof (RMError));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/method[@name='getMessageId' and count(parameter)=0]"
		public unsafe int MessageId {
			// Maps this getter to Java's getMessageId with JNI signature ()I, a method with no
			// arguments that returns int.
			[Register ("getMessageId", "()I", "")]
			get {
				const string __id = "getMessageId.()I";
		
		
				// Uses the abstract invocation path, which calls the method virtually on the Java
				// object; the int comes back by value, so there is no reference to wrap or
				// release.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/rangeman/util/RMError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError ValueOf (string p0)
		{
			// Turns the managed name into a new Java string local reference that must be released
			// after the call; the name has to be the Java constant name, so
			// ValueOf("ERR300_001_1") matches the constant Err3000011 returns, while "Err3000011"
			// does not.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Builds the single JNI argument on the stack, which is why the method is unsafe;
				// the buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java valueOf(String); for a name with no matching constant,
				// Java's enum valueOf throws IllegalArgumentException, which surfaces as a managed
				// Java exception before any wrapping happens.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/dordario/obvalix2/ext/rangeman/util/RMError;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception alike, so the string's local reference never
				// outlives the call; the result reference is not deleted here because GetObject
				// already took it over.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMError']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dordario/obvalix2/ext/rangeman/util/RMError;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError[] Values ()
		{
			const string __id = "values.()[Lcom/dordario/obvalix2/ext/rangeman/util/RMError;";
				// Calls the static Java values(), which returns a fresh array holding the enum's
				// constants in declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed RMError[] with each element wrapped as
			// RMError, and TransferLocalRef lets it take over the array's local reference.
			return (RMError[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (RMError));
		}

	}
}
