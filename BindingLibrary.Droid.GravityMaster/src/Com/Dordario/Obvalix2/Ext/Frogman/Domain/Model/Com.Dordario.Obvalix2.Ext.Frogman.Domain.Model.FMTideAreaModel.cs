/*
 * Wraps a Java model that holds an area name and a list of FMTideCountryModel items. .NET code can
 * create an empty instance, read and replace both values, and call canEqual. Strings cross as Java
 * strings, made with NewString and read with GetString, and the list crosses as a Java ArrayList
 * wrapped in a JavaList. Each local reference created for an outgoing call is deleted in a finally
 * block. The static handler methods each cache one delegate so Java can call the n_ callbacks,
 * which find the managed peer, forward to the virtual members and convert arguments and results
 * the same way in reverse.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideAreaModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/FMTideAreaModel", DoNotGenerateAcw=true)]
	public class FMTideAreaModel : global::Java.Lang.Object {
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
		/// Wraps an existing Java reference, as when Java returns one of these objects; transfer
		/// sets who owns that reference.
		/// </summary>
		protected FMTideAreaModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FMTideAreaModel ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Handle is already set, which happens when the peer is made for
			// an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The ()V constructor takes no arguments. The handle is set between the start and
			// finish calls so the peer is registered before construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideAreaModel']/method[@name='getAreaName' and count(parameter)=0]"
		public virtual unsafe string? AreaName {
			[Register ("getAreaName", "()Ljava/lang/String;", "GetGetAreaNameHandler")]
			get {
				const string __id = "getAreaName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString takes over and frees the local reference, and returns null for a null
				// Java string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAreaName", "(Ljava/lang/String;)V", "GetSetAreaName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAreaName.(Ljava/lang/String;)V";
				// NewString makes a local reference (zero for a null value). The finally frees it
				// after the call, even if Java throws, so references do not pile up in the local
				// table.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideAreaModel']/method[@name='getCountryModels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> CountryModels {
			[Register ("getCountryModels", "()Ljava/util/ArrayList;", "GetGetCountryModelsHandler")]
			get {
				const string __id = "getCountryModels.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned ArrayList in a JavaList, whose reads and writes go through
				// JNI to that Java list; a null result gives null.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCountryModels", "(Ljava/util/ArrayList;)V", "GetSetCountryModels_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setCountryModels.(Ljava/util/ArrayList;)V";
				// ToLocalJniHandle yields a local reference to a Java list for value. It is
				// deleted in the finally, and KeepAlive keeps value reachable until the call
				// returns.
				var native_value = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideAreaModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
		{
			// Passes p0's handle, or a null reference, to Java and returns the Java boolean
			// unchanged; KeepAlive keeps p0 reachable during the call.
			const string __id = "canEqual.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getAreaName, built on first request. Because the null check
		/// is unlocked, concurrent first callers may each build one, and the last one stored is
		/// kept.
		/// </summary>
		static Delegate? cb_getAreaName;
#pragma warning disable 0169
		static Delegate GetGetAreaNameHandler ()
		{
			if (cb_getAreaName == null)
				cb_getAreaName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAreaName);
			return cb_getAreaName;
		}

		static IntPtr n_GetAreaName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideAreaModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString hands Java a new local reference for the returned string, or zero for
			// null.
			return JNIEnv.NewString (__this.AreaName);
		}
#pragma warning restore 0169

		static Delegate? cb_setAreaName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAreaName_Ljava_lang_String_Handler ()
		{
			if (cb_setAreaName_Ljava_lang_String_ == null)
				cb_setAreaName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAreaName_Ljava_lang_String_);
			return cb_setAreaName_Ljava_lang_String_;
		}

		static void n_SetAreaName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideAreaModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java keeps the argument reference, so the string is read without taking it over.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AreaName = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getCountryModels;
#pragma warning disable 0169
		static Delegate GetGetCountryModelsHandler ()
		{
			if (cb_getCountryModels == null)
				cb_getCountryModels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryModels);
			return cb_getCountryModels;
		}

		static IntPtr n_GetCountryModels (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideAreaModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The list goes back to Java as a local reference made by ToLocalJniHandle, or zero
			// when the property is null.
			return JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel>.ToLocalJniHandle (__this.CountryModels);
		}
#pragma warning restore 0169

		static Delegate? cb_setCountryModels_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetSetCountryModels_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setCountryModels_Ljava_util_ArrayList_ == null)
				cb_setCountryModels_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCountryModels_Ljava_util_ArrayList_);
			return cb_setCountryModels_Ljava_util_ArrayList_;
		}

		static void n_SetCountryModels_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideAreaModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's ArrayList without taking over its reference, then stores it through the
			// virtual setter.
			var p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CountryModels = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideAreaModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument gives a null p0, which CanEqual accepts.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.CanEqual (p0);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static table keyed by this Java class name; each member and callback above looks up its
		/// Java method here.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/FMTideAreaModel", typeof (FMTideAreaModel));
	}
}
