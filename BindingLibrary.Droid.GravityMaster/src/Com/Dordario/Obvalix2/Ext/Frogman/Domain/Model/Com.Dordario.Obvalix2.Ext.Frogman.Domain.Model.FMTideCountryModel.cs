/*
 * Wraps a Java model that holds a country name and a list of FMTidePointModel items;
 * FMTideAreaModel keeps lists of these objects. The no-argument constructor creates an empty Java
 * instance. The properties move the name as a Java string and the list as a Java ArrayList through
 * the static _members table, and each local reference made for an outgoing call is freed in a
 * finally block. In the other direction, the Get...Handler methods cache a delegate per Java
 * method. The n_ callbacks find the managed peer and forward to the virtual members, so Java calls
 * reach managed overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideCountryModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/FMTideCountryModel", DoNotGenerateAcw=true)]
	public class FMTideCountryModel : global::Java.Lang.Object {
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
		/// Wraps a Java reference that already exists, taking it over or not as transfer says;
		/// GetObject and JavaList use it to produce peers.
		/// </summary>
		protected FMTideCountryModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FMTideCountryModel ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set Handle means the peer belongs to an existing Java object, so the constructor
			// must not make another.
			if (Handle != IntPtr.Zero)
				return;

			// The handle is set between the start and finish calls so the peer is known to the
			// runtime before construction completes; GetType() lets a subclass get its own Java
			// type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideCountryModel']/method[@name='getCountryName' and count(parameter)=0]"
		public virtual unsafe string? CountryName {
			[Register ("getCountryName", "()Ljava/lang/String;", "GetGetCountryNameHandler")]
			get {
				const string __id = "getCountryName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference is taken over and freed, and a null Java string comes back
				// as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCountryName", "(Ljava/lang/String;)V", "GetSetCountryName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCountryName.(Ljava/lang/String;)V";
				// A null value becomes a zero reference. Otherwise a new local reference is made,
				// and the finally deletes it after the call even if Java throws.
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideCountryModel']/method[@name='getPointModels' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> PointModels {
			[Register ("getPointModels", "()Ljava/util/ArrayList;", "GetGetPointModelsHandler")]
			get {
				const string __id = "getPointModels.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JavaList wraps the returned ArrayList, so later reads and writes on it go
				// through JNI to that Java list.
				return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPointModels", "(Ljava/util/ArrayList;)V", "GetSetPointModels_Ljava_util_ArrayList_Handler")]
			set {
				const string __id = "setPointModels.(Ljava/util/ArrayList;)V";
				// The local list reference is freed in the finally, and KeepAlive keeps value
				// reachable until Java has returned.
				var native_value = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel>.ToLocalJniHandle (value);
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='FMTideCountryModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
		{
			// p0 crosses as its handle, or as a null reference, and the Java boolean is returned
			// as is.
			const string __id = "canEqual.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// KeepAlive keeps p0 alive while Java still uses its raw handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getCountryName, created lazily and reused; there is no lock,
		/// so a race only builds an extra delegate.
		/// </summary>
		static Delegate? cb_getCountryName;
#pragma warning disable 0169
		static Delegate GetGetCountryNameHandler ()
		{
			if (cb_getCountryName == null)
				cb_getCountryName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryName);
			return cb_getCountryName;
		}

		static IntPtr n_GetCountryName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string goes back to Java as a new local reference, or zero when CountryName is
			// null.
			return JNIEnv.NewString (__this.CountryName);
		}
#pragma warning restore 0169

		static Delegate? cb_setCountryName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCountryName_Ljava_lang_String_Handler ()
		{
			if (cb_setCountryName_Ljava_lang_String_ == null)
				cb_setCountryName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCountryName_Ljava_lang_String_);
			return cb_setCountryName_Ljava_lang_String_;
		}

		static void n_SetCountryName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays owned by Java, so the string is read with
			// DoNotTransfer.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CountryName = p0;
		}
#pragma warning restore 0169

		static Delegate? cb_getPointModels;
#pragma warning disable 0169
		static Delegate GetGetPointModelsHandler ()
		{
			if (cb_getPointModels == null)
				cb_getPointModels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointModels);
			return cb_getPointModels;
		}

		static IntPtr n_GetPointModels (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed list into a local reference that Java receives,
			// or zero when PointModels is null.
			return JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel>.ToLocalJniHandle (__this.PointModels);
		}
#pragma warning restore 0169

		static Delegate? cb_setPointModels_Ljava_util_ArrayList_;
#pragma warning disable 0169
		static Delegate GetSetPointModels_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setPointModels_Ljava_util_ArrayList_ == null)
				cb_setPointModels_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPointModels_Ljava_util_ArrayList_);
			return cb_setPointModels_Ljava_util_ArrayList_;
		}

		static void n_SetPointModels_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming ArrayList without owning its reference, then assigns it through
			// the virtual setter.
			var p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PointModels = p0;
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTideCountryModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument gives a null p0, which CanEqual accepts.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.CanEqual (p0);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Built once for this Java class name and managed type; every property, CanEqual and
		/// callback above finds its Java method through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/FMTideCountryModel", typeof (FMTideCountryModel));
	}
}
