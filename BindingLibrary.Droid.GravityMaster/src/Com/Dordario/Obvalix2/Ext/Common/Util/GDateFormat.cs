/*
 * Wraps the Java class com/dordario/obvalix2/ext/common/util/GDateFormat so managed code can
 * construct it and call its format, parse and photoFormat methods over JNI. Each public member
 * packs its arguments into a stack-allocated JniArgumentValue array and calls the Java method
 * through the shared _members table. It then turns the returned local reference into a managed
 * string or Date and releases that reference. Each virtual method also has a static handler pair
 * (Get…Handler and n_…) that works in the other direction: when Java calls the method on an object
 * whose managed peer is a subclass, n_… finds the peer and runs its managed override. Java strings
 * made for arguments are deleted in finally blocks, so they are freed even when a call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/util/GDateFormat", DoNotGenerateAcw=true)]
	public class GDateFormat : global::Java.Lang.Object
	{

		/// <summary>
		/// One member table per Java class, shared by all instances. It resolves the Java class and
		/// caches the method IDs looked up by the name-and-signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/util/GDateFormat", typeof (GDateFormat));

		/// <summary>
		/// Raw JNI handle of the Java class itself, for other wrappers in this assembly that need
		/// it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which declared type these members
		/// belong to. When the peer's runtime type is a managed subclass, calls are made
		/// non-virtually, so a base call from an override does not bounce back through Java into
		/// the same override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java object; transfer says whether this peer
		/// takes over the given reference and later frees it.
		/// </summary>
		protected GDateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/constructor[@name='GDateFormat' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Locale']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Locale;)V", "")]
		public unsafe GDateFormat (string? p0, global::Java.Util.Locale? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java object exists, for example when Java
			// created it and activated this peer, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// peer, taking ownership of the local reference. Only then does
				// FinishCreateInstance run the Java constructor, so callbacks made during
				// construction can find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Locale;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Locale;)V", this, __args);
			} finally {
				// Frees the temporary Java string even if construction throws. GC.KeepAlive keeps
				// p1 from being collected, and its handle from becoming invalid, until the Java
				// call has finished.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/constructor[@name='GDateFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe GDateFormat (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same guard and three-step creation as the two-argument constructor, with
			// only the pattern string to pass.
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = JNIEnv.NewString (p0);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegates for dispatch from Java to managed code. Each is created on first request by
		/// its matching Get…Handler and reused afterwards.
		/// </summary>
		static Delegate cb_format_Ljava_util_Date_;
		static Delegate cb_format_Ljava_util_Date_Z;
		static Delegate cb_format_J;
		static Delegate cb_parse_Ljava_lang_String_;
		static Delegate cb_photoFormat_J;

		/// <summary>
		/// Named in the Register attribute of Format(Date). The runtime calls it when a managed
		/// subclass overrides that method and registers the returned delegate as the Java native
		/// implementation.
		/// </summary>
		static Delegate GetFormat_Ljava_util_Date_Handler ()
		{
			if (cb_format_Ljava_util_Date_ == null)
				cb_format_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Format_Ljava_util_Date_);
			return cb_format_Ljava_util_Date_;
		}

		/// <summary>
		/// The JNI caller owns native__this and native_p0, so both are wrapped with DoNotTransfer.
		/// The result goes back to Java as a new Java string reference.
		/// </summary>
		static IntPtr n_Format_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.Format (p0);
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/method[@name='format' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("format", "(Ljava/util/Date;)Ljava/lang/String;", "GetFormat_Ljava_util_Date_Handler")]
		public virtual unsafe string? Format (global::Java.Util.Date? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key is the Java method name, a dot, and its JNI signature. TransferLocalRef
				// lets GetString free the returned reference after copying the text.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("format.(Ljava/util/Date;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed Date alive until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetFormat_Ljava_util_Date_ZHandler ()
		{
			if (cb_format_Ljava_util_Date_Z == null)
				cb_format_Ljava_util_Date_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_Format_Ljava_util_Date_Z);
			return cb_format_Ljava_util_Date_Z;
		}

		/// <summary>
		/// The boolean is passed unchanged from Java to the managed two-argument overload.
		/// </summary>
		static IntPtr n_Format_Ljava_util_Date_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.Format (p0, p1);
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/method[@name='format' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='boolean']]"
		[Register ("format", "(Ljava/util/Date;Z)Ljava/lang/String;", "GetFormat_Ljava_util_Date_ZHandler")]
		public virtual unsafe string? Format (global::Java.Util.Date? p0, bool p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A bool becomes a JNI jboolean, so no reference needs freeing for it.
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("format.(Ljava/util/Date;Z)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetFormat_JHandler ()
		{
			if (cb_format_J == null)
				cb_format_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Format_J);
			return cb_format_J;
		}

		/// <summary>
		/// A long arrives as a plain value, so only the receiver needs wrapping.
		/// </summary>
		static IntPtr n_Format_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.Format (p0);
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/method[@name='format' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("format", "(J)Ljava/lang/String;", "GetFormat_JHandler")]
		public virtual unsafe string? Format (long p0)
		{
			// No try/finally here, because a long argument creates no local reference to release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("format.(J)Ljava/lang/String;", this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetParse_Ljava_lang_String_Handler ()
		{
			if (cb_parse_Ljava_lang_String_ == null)
				cb_parse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Ljava_lang_String_);
			return cb_parse_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied to a managed string. ToLocalJniHandle hands Java a
		/// new local reference to the Date result.
		/// </summary>
		static IntPtr n_Parse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date __ret = __this.Parse (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Ljava/util/Date;", "GetParse_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Util.Date? Parse (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parse.(Ljava/lang/String;)Ljava/util/Date;", this, __args);
				// The new Date wrapper takes ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetPhotoFormat_JHandler ()
		{
			if (cb_photoFormat_J == null)
				cb_photoFormat_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_PhotoFormat_J);
			return cb_photoFormat_J;
		}

		/// <summary>
		/// Routes Java calls of photoFormat(long) to a managed override, in the same way as
		/// format(long).
		/// </summary>
		static IntPtr n_PhotoFormat_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.PhotoFormat (p0);
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='GDateFormat']/method[@name='photoFormat' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("photoFormat", "(J)Ljava/lang/String;", "GetPhotoFormat_JHandler")]
		public virtual unsafe string? PhotoFormat (long p0)
		{
			// Same call shape as Format(long); only the Java method key differs.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("photoFormat.(J)Ljava/lang/String;", this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
