/*
 * Exposes a Java date-formatting helper class to managed code through JNI. It offers two static
 * int constants, a singleton accessor, three virtual getters returning MDWDateFormat objects, and
 * static conversions between java.util.Date and strings plus a meter-to-feet conversion. Every
 * member finds its Java counterpart through the shared _members table using a name-plus-signature
 * id, passes arguments as JniArgumentValue entries and wraps the returned local reference. The
 * three virtual getters also have static callbacks so Java can reach overrides in managed
 * subclasses, while the other members only call into Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Util {
// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']"
[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/util/MDWDateFormatManager", DoNotGenerateAcw=true)]
public class MDWDateFormatManager : global::Java.Lang.Object {
	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/field[@name='yyyyMM_LENGTH']"
	[Register ("yyyyMM_LENGTH")]
	public static int YyyyMMLENGTH {
		// No managed copy is kept: each get reads the Java static int field named in the id, whose
		// suffix .I is the JNI type code for int.
		get {
			const string __id = "yyyyMM_LENGTH.I";
			var __v = _members.StaticFields.GetInt32Value (__id);
			return __v;
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/field[@name='yyyyMMddHHmmss_LENGTH']"
	[Register ("yyyyMMddHHmmss_LENGTH")]
	public static int YyyyMMddHHmmssLENGTH {
		// Same pattern as YyyyMMLENGTH; the value comes from the Java field and is not fixed here,
		// so callers must read it rather than assume a length.
		get {
			const string __id = "yyyyMMddHHmmss_LENGTH.I";
			var __v = _members.StaticFields.GetInt32Value (__id);
			return __v;
		}
	}

	/// <summary>
	/// JNI class handle for this type, taken from _members; it hides the base class_ref.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType hand the base Java.Lang.Object this binding's own Java
	/// class and managed type, both taken from _members.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used by the runtime to wrap an existing Java instance, for example from GetObject; transfer
	/// decides whether this wrapper takes over the JNI reference or leaves it with the caller.
	/// </summary>
	protected MDWDateFormatManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Per-class lookup table keyed by the Java class path; it caches member IDs by their id
	/// strings, so each id must match the Java member's name and JNI signature exactly or the call
	/// fails at run time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/util/MDWDateFormatManager", typeof (MDWDateFormatManager));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/constructor[@name='MDWDateFormatManager' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe MDWDateFormatManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already set when this object is being created as the peer of an existing Java
		// instance, and in that case no second Java object is made.
		if (Handle != IntPtr.Zero)
			return;

			// Allocates the Java object, binds its handle to this wrapper, then runs the Java
			// no-arg constructor; the handle is bound first so any call back into managed code
			// during construction finds this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}


	/// <summary>
	/// Calls the static getInstance on every access and wraps the result; GetObject returns the
	/// managed peer already registered for that Java object if there is one, and null when Java
	/// returns null.
	/// </summary>
	public unsafe static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager Instance {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='getInstance' and count(parameter)=0]"
		[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/mudmaster/util/MDWDateFormatManager;", "")]
		get {
			const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/mudmaster/util/MDWDateFormatManager;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Lazily built JNI callback for getMDWDate; the Register attribute on MDWDate names
	/// GetGetMDWDateHandler so the runtime can route Java calls to managed overrides.
	/// </summary>
	static Delegate cb_getMDWDate;
#pragma warning restore 0169

	static Delegate GetGetMDWDateHandler ()
	{
		// Built once and cached, so later calls reuse the same delegate.
		if (cb_getMDWDate == null)
			cb_getMDWDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMDWDate);
		return cb_getMDWDate;
	}

	static IntPtr n_GetMDWDate (IntPtr jnienv, IntPtr native__this)
	{
		// Entry point when Java calls getMDWDate on an object with a managed peer; DoNotTransfer
		// is used because the reference belongs to the JNI caller. Reading the virtual property
		// runs any managed override, and the result goes back to Java as a new local reference.
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.MDWDate);
	}

	public unsafe virtual global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat MDWDate {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='getMDWDate' and count(parameter)=0]"
		[Register ("getMDWDate", "()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;", "GetGetMDWDateHandler")]
		get {
			const string __id = "getMDWDate.()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;";
			// Dispatches virtually on the Java side; when reached from a managed subclass through
			// base, the runtime makes a non-virtual call so it does not loop back through
			// n_GetMDWDate.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the wrapper take over and release the local reference returned
			// by Java.
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Same lazily cached callback pattern as cb_getMDWDate, here for getMDWDateTime.
	/// </summary>
	static Delegate cb_getMDWDateTime;
#pragma warning restore 0169

	static Delegate GetGetMDWDateTimeHandler ()
	{
		if (cb_getMDWDateTime == null)
			cb_getMDWDateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMDWDateTime);
		return cb_getMDWDateTime;
	}

	static IntPtr n_GetMDWDateTime (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Same entry-point pattern as n_GetMDWDate, returning MDWDateTime to Java as a fresh local
		// reference.
		return JNIEnv.ToLocalJniHandle (__this.MDWDateTime);
	}

	public unsafe virtual global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat MDWDateTime {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='getMDWDateTime' and count(parameter)=0]"
		[Register ("getMDWDateTime", "()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;", "GetGetMDWDateTimeHandler")]
		get {
			const string __id = "getMDWDateTime.()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Same lazily cached callback pattern as cb_getMDWDate, here for getMDWTime.
	/// </summary>
	static Delegate cb_getMDWTime;
#pragma warning restore 0169

	static Delegate GetGetMDWTimeHandler ()
	{
		if (cb_getMDWTime == null)
			cb_getMDWTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMDWTime);
		return cb_getMDWTime;
	}

	static IntPtr n_GetMDWTime (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.MDWDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.MDWTime);
	}

	public unsafe virtual global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat MDWTime {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='getMDWTime' and count(parameter)=0]"
		[Register ("getMDWTime", "()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;", "GetGetMDWTimeHandler")]
		get {
			const string __id = "getMDWTime.()Lcom/dordario/obvalix2/ext/mudmaster/data/util/MDWDateFormat;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Util.MDWDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='dateToString' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
	[Register ("dateToString", "(Ljava/util/Date;)Ljava/lang/String;", "")]
	public unsafe static string DateToString (global::Java.Util.Date p0)
	{
		const string __id = "dateToString.(Ljava/util/Date;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null date is passed to Java as a JNI null, and the Java method decides what that
			// yields.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetString copies the Java string into a managed string and releases the local
			// reference; a null result becomes null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps p0's managed wrapper alive until the call finishes, since only its raw handle
			// is in __args.
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='dateToStringUTC0' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
	[Register ("dateToStringUTC0", "(Ljava/util/Date;)Ljava/lang/String;", "")]
	public unsafe static string DateToStringUTC0 (global::Java.Util.Date p0)
	{
		// Same marshaling as DateToString, for the Java method dateToStringUTC0.
		const string __id = "dateToStringUTC0.(Ljava/util/Date;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='meter2Feet' and count(parameter)=1 and parameter[1][@type='double']]"
	[Register ("meter2Feet", "(D)I", "")]
	public unsafe static int Meter2Feet (double p0)
	{
		// Only primitives cross JNI here, so no reference needs freeing or keeping alive and no
		// try/finally is used; the double goes in and the Java int comes back as is.
		const string __id = "meter2Feet.(D)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='stringToDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("stringToDate", "(Ljava/lang/String;)Ljava/util/Date;", "")]
	public unsafe static global::Java.Util.Date StringToDate (string p0)
	{
		const string __id = "stringToDate.(Ljava/lang/String;)Ljava/util/Date;";
		// Creates a local Java string from p0, with null giving a JNI null; it is deleted in
		// finally even if the Java call throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned java.util.Date and takes over its local reference; the result is
			// null if Java returns null.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='stringToDateFromYearMonth' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("stringToDateFromYearMonth", "(Ljava/lang/String;)Ljava/util/Date;", "")]
	public unsafe static global::Java.Util.Date StringToDateFromYearMonth (string p0)
	{
		// Same marshaling and cleanup as StringToDate, for stringToDateFromYearMonth.
		const string __id = "stringToDateFromYearMonth.(Ljava/lang/String;)Ljava/util/Date;";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='MDWDateFormatManager']/method[@name='utc0StringToDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("utc0StringToDate", "(Ljava/lang/String;)Ljava/util/Date;", "")]
	public unsafe static global::Java.Util.Date Utc0StringToDate (string p0)
	{
		// Same marshaling and cleanup as StringToDate, for utc0StringToDate.
		const string __id = "utc0StringToDate.(Ljava/lang/String;)Ljava/util/Date;";
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

}
}
