/*
 * Wraps a Java formatter class with three JNI calls: one formats a long into a string, one parses
 * a string into a java.util.Date, and one formats a Date into a string. Each managed method builds
 * a one-element argument array on the stack and invokes the Java method by its name and signature
 * through _members. It then converts the returned reference and releases any temporary local
 * reference it created. Each method also has a cached delegate and an n_ callback, so Java can
 * reach a managed override. The two Format overloads are told apart only by their JNI signatures.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GDateFormat']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/util/GDateFormat", DoNotGenerateAcw=true)]
	public class GDateFormat : global::Java.Lang.Object {
		/// <summary>
		/// The static binding to the Java class, shared by every call in this wrapper. Method IDs
		/// are cached by their name-and-signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/util/GDateFormat", typeof (GDateFormat));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java reference when GetObject produces a GDateFormat, such as for the
		/// DateFormatManager getters.
		/// </summary>
		protected GDateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate for the long overload of Format.
		/// </summary>
		static global::System.Delegate? cb_format_J;

		static Delegate GetFormat_JHandler ()
		{
			if (cb_format_J is null)
				cb_format_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Format_J);
			return cb_format_J;
		}

		/// <summary>
		/// Java calls this for an overriding object. It formats p0 through the managed override and
		/// returns a new Java string as a local reference.
		/// </summary>
		static IntPtr n_Format_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Format (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GDateFormat']/method[@name='format' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("format", "(J)Ljava/lang/String;", "GetFormat_JHandler")]
		public virtual unsafe string? Format (long p0)
		{
			const string __id = "format.(J)Ljava/lang/String;";
			// One argument slot on the stack. The long goes in as a Java long (J) value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetString copies the Java string into a managed one and releases the returned local
			// reference. A zero handle gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate? cb_parse_Ljava_lang_String_;

		static Delegate GetParse_Ljava_lang_String_Handler ()
		{
			if (cb_parse_Ljava_lang_String_ is null)
				cb_parse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Ljava_lang_String_);
			return cb_parse_Ljava_lang_String_;
		}

		static IntPtr n_Parse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming string reference belongs to Java, so it is copied without being
			// released.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parse (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.util']/class[@name='GDateFormat']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Ljava/util/Date;", "GetParse_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Util.Date? Parse (string? p0)
		{
			const string __id = "parse.(Ljava/lang/String;)Ljava/util/Date;";
			// Creates a local Java string for the argument. The finally block deletes it whether
			// the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Date with ownership of its local reference, or returns null
				// for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static global::System.Delegate? cb_format_Ljava_util_Date_;

		static Delegate GetFormat_Ljava_util_Date_Handler ()
		{
			if (cb_format_Ljava_util_Date_ is null)
				cb_format_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Format_Ljava_util_Date_);
			return cb_format_Ljava_util_Date_;
		}

		static IntPtr n_Format_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Date without taking ownership of Java's reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.Format (p0);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		[Register ("format", "(Ljava/util/Date;)Ljava/lang/String;", "GetFormat_Ljava_util_Date_Handler")]
		public virtual unsafe string Format (global::Java.Util.Date p0)
		{
			const string __id = "format.(Ljava/util/Date;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is passed as a zero handle; otherwise the wrapper's own handle is
				// passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0 reachable until the Java call has returned, so its handle is not
				// released by collection while Java still uses it.
				GC.KeepAlive (p0);
			}
		}
	}
}
