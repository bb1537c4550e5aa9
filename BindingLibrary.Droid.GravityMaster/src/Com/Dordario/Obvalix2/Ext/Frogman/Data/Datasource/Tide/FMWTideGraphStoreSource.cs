/*
 * Binds a Java object, reached through a static getInstance method, that holds a JSON string under
 * PortJson. Reading and writing PortJson from C# calls the Java getPortJson and setPortJson
 * methods through JNI. The two n_ callbacks let Java reach a managed subclass that overrides the
 * property. No public constructor is bound, so C# code gets the object through Instance or
 * receives it from Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.tide']/class[@name='FMWTideGraphStoreSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphStoreSource", DoNotGenerateAcw=true)]
	public class FMWTideGraphStoreSource : global::Java.Lang.Object {

		/// <summary>
		/// Lazily filled delegate caches, one for the getter callback and one for the setter
		/// callback.
		/// </summary>
		static Delegate? cb_getPortJson;
		static Delegate? cb_setPortJson_Ljava_lang_String_;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime, including by Instance through GetObject, to wrap an existing Java
		/// object.
		/// </summary>
		protected FMWTideGraphStoreSource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.tide']/class[@name='FMWTideGraphStoreSource']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.FMWTideGraphStoreSource? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphStoreSource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphStoreSource;";
				try {
					// A static call with no arguments, so no instance handle is needed.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetObject returns the managed peer already registered for the returned Java
					// object if there is one; otherwise it wraps the object with the protected
					// constructor. TransferLocalRef hands the local reference over to it.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.FMWTideGraphStoreSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetPortJsonHandler ()
		{
			if (cb_getPortJson is null)
				cb_getPortJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPortJson);
			return cb_getPortJson;
		}

		static IntPtr n_GetPortJson (IntPtr jnienv, IntPtr __this)
		{
			// Java calls this when getPortJson reaches a managed override. The managed string is
			// turned into a new Java string for the caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.FMWTideGraphStoreSource> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.PortJson);
		}

		static Delegate GetSetPortJson_Ljava_lang_String_Handler ()
		{
			if (cb_setPortJson_Ljava_lang_String_ is null)
				cb_setPortJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPortJson_Ljava_lang_String_);
			return cb_setPortJson_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this when setPortJson reaches a managed override. The borrowed string
		/// reference is read with DoNotTransfer because the Java caller still owns it, then
		/// assigned through the virtual setter.
		/// </summary>
		static void n_SetPortJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr __this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.FMWTideGraphStoreSource __this_ = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Tide.FMWTideGraphStoreSource> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this_.PortJson = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.tide']/class[@name='FMWTideGraphStoreSource']/method[@name='getPortJson' and count(parameter)=0]"
		public virtual unsafe string? PortJson {
			[Register ("getPortJson", "()Ljava/lang/String;", "GetGetPortJsonHandler")]
			get {
				const string __id = "getPortJson.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPortJson", "(Ljava/lang/String;)V", "GetSetPortJson_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPortJson.(Ljava/lang/String;)V";
				// NewString makes a Java string local reference from value, and that reference
				// must be released after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Placed in finally so the local reference is deleted even when the Java call
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared member table that ties the JNI class name to this type for all the id lookups
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/tide/FMWTideGraphStoreSource", typeof (FMWTideGraphStoreSource));
	}
}
