/*
 * Binds a Java model object that is created from a string and a long. It exposes read-only Date
 * and FileName strings, a settable Path string, a settable Time long, and CanEqual. Every member
 * is virtual and comes in two directions: C# calls go out through _members, and for a managed
 * subclass that overrides a member, Java calls come back through the handler named in its Register
 * attribute. Each handler builds its delegate once, and the delegate converts JNI handles or
 * primitives before calling the managed member. Strings returned to Java are created as new local
 * references, and strings received from Java are copied into managed strings without taking
 * ownership.
 */
using System;
using Android.Runtime;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/InputDataModel", DoNotGenerateAcw=true)]
	public partial class InputDataModel : global::Java.Lang.Object {
		/// <summary>
		/// There is one cached callback delegate per overridable accessor or method, shared by all
		/// instances and created on first request.
		/// </summary>
		static Delegate cb_getDate;
		static Delegate cb_getFileName;
		static Delegate cb_getPath;
		static Delegate cb_setPath_Ljava_lang_String_;
		static Delegate cb_getTime;
		static Delegate cb_setTime_J;
		static Delegate cb_canEqual_Ljava_lang_Object_;
		#pragma warning disable 0169
		/// <summary>
		/// The Date getter's Register attribute names this method. The delegate type (env, this)
		/// returning IntPtr matches n_GetDate.
		/// </summary>
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDate);
			return cb_getDate;
		}

		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result into a new Java string that the Java caller
			// receives. A null Date becomes a zero handle, which Java sees as null.
			return JNIEnv.NewString (__this.Date);
		}

		static Delegate GetGetFileNameHandler ()
		{
			if (cb_getFileName == null)
				cb_getFileName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileName);
			return cb_getFileName;
		}

		static IntPtr n_GetFileName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FileName);
		}

		static Delegate GetGetPathHandler ()
		{
			if (cb_getPath == null)
				cb_getPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPath);
			return cb_getPath;
		}

		/// <summary>
		/// Same pattern as n_GetDate, but for the Path getter of an overriding peer.
		/// </summary>
		static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Path);
		}

		static Delegate GetSetPath_Ljava_lang_String_Handler ()
		{
			if (cb_setPath_Ljava_lang_String_ == null)
				cb_setPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPath_Ljava_lang_String_);
			return cb_setPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when setPath is invoked on an overriding managed peer.
		/// </summary>
		static void n_SetPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// handle to the Java caller, and a zero handle gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Path = p0;
		}

		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTime);
			return cb_getTime;
		}

		/// <summary>
		/// A primitive jlong passes straight back, so no reference handling is needed.
		/// </summary>
		static long n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Time;
		}

		static Delegate GetSetTime_JHandler ()
		{
			if (cb_setTime_J == null)
				cb_setTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTime_J);
			return cb_setTime_J;
		}

		/// <summary>
		/// Receives the new Time as a primitive jlong from Java and assigns it through the virtual
		/// property.
		/// </summary>
		static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Time = p0;
		}

		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java calls this when canEqual runs on an overriding managed peer. The argument may be
		/// any Java object, so it is wrapped as Java.Lang.Object.
		/// </summary>
		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.InputDataModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_p0 gives a null p0, so an override must accept null.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CanEqual (p0);
		}

#pragma warning restore 0169

		/// <summary>
		/// Caches the class, constructor and method IDs that the members below look up by their
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/InputDataModel", typeof (InputDataModel));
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
		/// The runtime uses this to wrap an existing Java object, with transfer deciding who owns
		/// javaReference.
		/// </summary>
		protected InputDataModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/constructor[@name='InputDataModel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Long']]"
		[Register (".ctor", "(Ljava/lang/String;J)V", "")]
		public unsafe InputDataModel (string? p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object that is already attached must not be constructed again.
			if (Handle != IntPtr.Zero)
				return;

			// A null p0 gives a zero handle, so the Java constructor receives null for the string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The long goes in as a primitive J, matching "(Ljava/lang/String;J)V". For
				// example, new InputDataModel("a", 5) sends a string reference in slot 0 and 5 in
				// slot 1.
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;J)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The peer now owns the object that StartCreateInstance produced.
				// FinishCreateInstance runs the Java constructor with the same two arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;J)V", this, __args);
			} finally {
				// Frees the temporary string reference even when construction throws. The Java
				// object keeps its own reference if it needs one.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/method[@name='getDate' and count(parameter)=0]"
		public virtual unsafe string? Date {
			[Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler")]
			get {
				// GetString takes ownership of the returned local reference and copies it. A null
				// Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDate.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/method[@name='getFileName' and count(parameter)=0]"
		public virtual unsafe string? FileName {
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/method[@name='getPath' and count(parameter)=0]"
		public virtual unsafe string? Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPath", "(Ljava/lang/String;)V", "GetSetPath_Ljava_lang_String_Handler")]
			set {
				// A null value gives a zero handle, so Java's setPath receives null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPath.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Freed in finally so the reference does not leak if setPath throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/method[@name='getTime' and count(parameter)=0]"
		public virtual unsafe long Time {
			[Register ("getTime", "()J", "GetGetTimeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTime.()J", this, null);
			}
			[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
			set {
				// A primitive long is passed as jlong, so there is nothing to free and no finally
				// block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTime.(J)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='InputDataModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a zero handle, so Java's canEqual receives null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java boolean result maps directly onto a C# bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEqual.(Ljava/lang/Object;)Z", this, __args);
			} finally {
				// Keeps p0's wrapper alive until Java has returned, because only its handle was
				// passed.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
