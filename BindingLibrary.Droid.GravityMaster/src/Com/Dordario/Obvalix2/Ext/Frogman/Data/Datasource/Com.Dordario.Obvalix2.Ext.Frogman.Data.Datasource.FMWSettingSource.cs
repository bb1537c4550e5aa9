/*
 * Exposes a Java settings object to managed code: each property or method forwards to the matching
 * Java method through JNI. Each one also has a static callback path, so Java can call back into a
 * managed subclass that overrides it. Calls from managed code into Java go through the shared
 * static _members table, looked up by a "name.signature" string for each Java method. Calls from
 * Java run from a Register attribute to a Get…Handler method, which builds and caches a delegate
 * over an n_… method; that method finds the managed wrapper for the Java receiver and calls the
 * virtual member. Some values can only be read here, and the tide values and DiffTime's setter can
 * only be written.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/FMWSettingSource", DoNotGenerateAcw=true)]
	public class FMWSettingSource : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/field[@name='ELEVATION_TYPE_ALT']"
		[Register ("ELEVATION_TYPE_ALT")]
		public const int ElevationTypeAlt = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/field[@name='ELEVATION_TYPE_MAP_ELE']"
		[Register ("ELEVATION_TYPE_MAP_ELE")]
		public const int ElevationTypeMapEle = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/field[@name='ELEVATION_TYPE_PRESSURE']"
		[Register ("ELEVATION_TYPE_PRESSURE")]
		public const int ElevationTypePressure = (int) 3;

		/// <summary>
		/// Raw JNI handle of the Java class held by _members, for code in this assembly that needs
		/// the class reference; it is the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so operations in the base
		/// class resolve methods against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this class's Java class and managed
		/// type. When an instance's actual managed type differs, as in a managed subclass, virtual
		/// calls through _members are made non-virtually on this Java class. A subclass calling
		/// base.X therefore reaches the Java method instead of looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance, and the runtime uses it when it needs a managed wrapper
		/// for a Java object. transfer says whether the wrapper takes over the reference in
		/// javaReference or leaves it with the caller. No constructor here creates a new Java
		/// object, so instances come from Instance or from Java.
		/// </summary>
		protected FMWSettingSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getAltiUnit callback from Java; it stays null until
		/// GetGetAltiUnitHandler first runs. Each cb_ field below follows the same pattern.
		/// </summary>
		static Delegate cb_getAltiUnit;
		/// <summary>
		/// Named by the third string in the Register attribute on the AltiUnit getter; the runtime
		/// looks it up by that name when registering native methods for a managed subclass, so a
		/// rename must change that string too.
		/// </summary>
		static Delegate GetGetAltiUnitHandler ()
		{
			// Builds the delegate once and reuses it. JNINativeWrapper.CreateDelegate wraps
			// n_GetAltiUnit so that a managed exception is handed to Java as a Java exception
			// instead of unwinding through native frames.
			if (cb_getAltiUnit == null)
				cb_getAltiUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAltiUnit);
			return cb_getAltiUnit;
		}

		/// <summary>
		/// Entry point Java reaches when getAltiUnit is called on an object whose managed class
		/// overrides AltiUnit; jnienv is the calling thread's JNI environment and native__this is
		/// the Java receiver.
		/// </summary>
		static IntPtr n_GetAltiUnit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller's frame, so the
			// wrapper must not delete it; every n_ method resolves its receiver this way.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, which reaches the subclass override. The managed result
			// becomes a new Java string, returned as a local reference that the JVM frees once the
			// native call returns.
			return JNIEnv.NewString (__this.AltiUnit);
		}

		static Delegate cb_setAltiUnit_Ljava_lang_String_;
		static Delegate GetSetAltiUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setAltiUnit_Ljava_lang_String_ == null)
				cb_setAltiUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAltiUnit_Ljava_lang_String_);
			return cb_setAltiUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setAltiUnit from Java: reads the incoming Java string into a managed
		/// string, then assigns the virtual property so an override receives it.
		/// </summary>
		static void n_SetAltiUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: native_p0 stays owned by the Java caller, so only its contents are
			// read.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AltiUnit = p0;
		}

		/// <summary>
		/// Reading calls the Java getAltiUnit, and writing calls setAltiUnit. BaroUnit, DeviceName,
		/// GpsUnit, LatlonUnit and LocationCountryCode below use the same steps.
		/// </summary>
		public virtual unsafe string AltiUnit {
			[Register ("getAltiUnit", "()Ljava/lang/String;", "GetGetAltiUnitHandler")]
			get {
				// Lookup key in _members, made of the Java method name plus its JNI signature;
				// ()Ljava/lang/String; means no arguments and a String result. It must match the
				// Java method exactly, or the lookup fails when the getter runs.
				const string __id = "getAltiUnit.()Ljava/lang/String;";
				// Invokes the method on this object's Java peer with no arguments (null). The
				// result is a local reference owned by this call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the local reference after reading it, so
				// repeated reads do not fill the thread's local reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAltiUnit", "(Ljava/lang/String;)V", "GetSetAltiUnit_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAltiUnit.(Ljava/lang/String;)V";
				// Creates the Java string as a local reference that must be deleted after the
				// call; the finally block does that.
				IntPtr native_value = JNIEnv.NewString (value);
				// One-slot argument array on the stack, matching the single parameter in the
				// signature; it needs no heap allocation and disappears when the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The try covers only the Java call, because that call is the step that can throw
				// after the local reference exists.
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java method throws, so the string's local reference is
					// freed on every path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached callback for getBaroUnit, created on first request and then kept in this static
		/// field like cb_getAltiUnit.
		/// </summary>
		static Delegate cb_getBaroUnit;
		static Delegate GetGetBaroUnitHandler ()
		{
			if (cb_getBaroUnit == null)
				cb_getBaroUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaroUnit);
			return cb_getBaroUnit;
		}

		static IntPtr n_GetBaroUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetAltiUnit: the override's string goes back to Java as a new
			// local reference.
			return JNIEnv.NewString (__this.BaroUnit);
		}

		static Delegate cb_setBaroUnit_Ljava_lang_String_;
		static Delegate GetSetBaroUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setBaroUnit_Ljava_lang_String_ == null)
				cb_setBaroUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaroUnit_Ljava_lang_String_);
			return cb_setBaroUnit_Ljava_lang_String_;
		}

		static void n_SetBaroUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BaroUnit = p0;
		}

		/// <summary>
		/// Same get and set steps as AltiUnit, run against getBaroUnit and setBaroUnit.
		/// </summary>
		public virtual unsafe string BaroUnit {
			[Register ("getBaroUnit", "()Ljava/lang/String;", "GetGetBaroUnitHandler")]
			get {
				const string __id = "getBaroUnit.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBaroUnit", "(Ljava/lang/String;)V", "GetSetBaroUnit_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBaroUnit.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getDebugChina;
		static Delegate GetGetDebugChinaHandler ()
		{
			if (cb_getDebugChina == null)
				cb_getDebugChina = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDebugChina);
			return cb_getDebugChina;
		}

		/// <summary>
		/// Callback for getDebugChina overrides; a bool needs no handle conversion, so the virtual
		/// property's value is returned as is.
		/// </summary>
		static bool n_GetDebugChina (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DebugChina;
		}

		static Delegate cb_setDebugChina_Z;
		static Delegate GetSetDebugChina_ZHandler ()
		{
			if (cb_setDebugChina_Z == null)
				cb_setDebugChina_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebugChina_Z);
			return cb_setDebugChina_Z;
		}

		static void n_SetDebugChina_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DebugChina = p0;
		}

		/// <summary>
		/// Boolean property over getDebugChina and setDebugChina, where Z is the JNI code for
		/// boolean.
		/// </summary>
		public virtual unsafe bool DebugChina {
			[Register ("getDebugChina", "()Z", "GetGetDebugChinaHandler")]
			get {
				const string __id = "getDebugChina.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setDebugChina", "(Z)V", "GetSetDebugChina_ZHandler")]
			set {
				const string __id = "setDebugChina.(Z)V";
				// The primitive goes into the slot by value, so unlike the string setters there is
				// no local reference to delete and no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getDeviceName;
		static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceName);
			return cb_getDeviceName;
		}

		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeviceName);
		}

		static Delegate cb_setDeviceName_Ljava_lang_String_;
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeviceName = p0;
		}

		/// <summary>
		/// Same string steps as AltiUnit, run against getDeviceName and setDeviceName.
		/// </summary>
		public virtual unsafe string DeviceName {
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				const string __id = "getDeviceName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDeviceName.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getDiffTime;
		static Delegate GetGetDiffTimeHandler ()
		{
			if (cb_getDiffTime == null)
				cb_getDiffTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDiffTime);
			return cb_getDiffTime;
		}

		/// <summary>
		/// Only a getter callback exists for DiffTime, because the managed property has no long
		/// setter to override.
		/// </summary>
		static long n_GetDiffTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DiffTime;
		}

		/// <summary>
		/// Read-only here, because the Java value is written through SetDiffTime(Date), so the
		/// getter returns a long while writing takes a Date. J is the JNI code for long, and the
		/// 64-bit value comes back without conversion.
		/// </summary>
		public virtual unsafe long DiffTime {
			[Register ("getDiffTime", "()J", "GetGetDiffTimeHandler")]
			get {
				const string __id = "getDiffTime.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getElevationData;
		static Delegate GetGetElevationDataHandler ()
		{
			if (cb_getElevationData == null)
				cb_getElevationData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetElevationData);
			return cb_getElevationData;
		}

		/// <summary>
		/// Callback for getElevationData overrides; the int goes back to Java unchanged.
		/// </summary>
		static int n_GetElevationData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ElevationData;
		}

		static Delegate cb_setElevationData_I;
		static Delegate GetSetElevationData_IHandler ()
		{
			if (cb_setElevationData_I == null)
				cb_setElevationData_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetElevationData_I);
			return cb_setElevationData_I;
		}

		static void n_SetElevationData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ElevationData = p0;
		}

		/// <summary>
		/// Int property over getElevationData and setElevationData. Any int passes through
		/// unchanged, and nothing here checks it against the ElevationType constants.
		/// </summary>
		public virtual unsafe int ElevationData {
			[Register ("getElevationData", "()I", "GetGetElevationDataHandler")]
			get {
				const string __id = "getElevationData.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setElevationData", "(I)V", "GetSetElevationData_IHandler")]
			set {
				const string __id = "setElevationData.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getGpsUnit;
		static Delegate GetGetGpsUnitHandler ()
		{
			if (cb_getGpsUnit == null)
				cb_getGpsUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGpsUnit);
			return cb_getGpsUnit;
		}

		static IntPtr n_GetGpsUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GpsUnit);
		}

		static Delegate cb_setGpsUnit_Ljava_lang_String_;
		static Delegate GetSetGpsUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setGpsUnit_Ljava_lang_String_ == null)
				cb_setGpsUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGpsUnit_Ljava_lang_String_);
			return cb_setGpsUnit_Ljava_lang_String_;
		}

		static void n_SetGpsUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GpsUnit = p0;
		}

		/// <summary>
		/// Same string steps as AltiUnit, run against getGpsUnit and setGpsUnit.
		/// </summary>
		public virtual unsafe string GpsUnit {
			[Register ("getGpsUnit", "()Ljava/lang/String;", "GetGetGpsUnitHandler")]
			get {
				const string __id = "getGpsUnit.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGpsUnit", "(Ljava/lang/String;)V", "GetSetGpsUnit_Ljava_lang_String_Handler")]
			set {
				const string __id = "setGpsUnit.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static property over the Java static method getInstance. Its Register attribute names no
		/// handler, so Java has no callback path for it.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMWSettingSource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/frogman/data/datasource/FMWSettingSource;";
				// Static call on the Java class with no arguments; the result is a local
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to GetObject, which yields
				// the managed wrapper for that Java object and builds it through the protected
				// constructor when one is needed.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isDemoMode;
		static Delegate GetIsDemoModeHandler ()
		{
			if (cb_isDemoMode == null)
				cb_isDemoMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDemoMode);
			return cb_isDemoMode;
		}

		static bool n_IsDemoMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDemoMode;
		}

		/// <summary>
		/// Read-only boolean over isDemoMode; neither side has a setter for it here.
		/// </summary>
		public virtual unsafe bool IsDemoMode {
			[Register ("isDemoMode", "()Z", "GetIsDemoModeHandler")]
			get {
				const string __id = "isDemoMode.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isPrc;
		static Delegate GetIsPrcHandler ()
		{
			if (cb_isPrc == null)
				cb_isPrc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPrc);
			return cb_isPrc;
		}

		static bool n_IsPrc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPrc;
		}

		/// <summary>
		/// Read-only boolean over isPrc, with the same shape as IsDemoMode.
		/// </summary>
		public virtual unsafe bool IsPrc {
			[Register ("isPrc", "()Z", "GetIsPrcHandler")]
			get {
				const string __id = "isPrc.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getLatlonUnit;
		static Delegate GetGetLatlonUnitHandler ()
		{
			if (cb_getLatlonUnit == null)
				cb_getLatlonUnit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLatlonUnit);
			return cb_getLatlonUnit;
		}

		static IntPtr n_GetLatlonUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LatlonUnit);
		}

		static Delegate cb_setLatlonUnit_Ljava_lang_String_;
		static Delegate GetSetLatlonUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setLatlonUnit_Ljava_lang_String_ == null)
				cb_setLatlonUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLatlonUnit_Ljava_lang_String_);
			return cb_setLatlonUnit_Ljava_lang_String_;
		}

		static void n_SetLatlonUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LatlonUnit = p0;
		}

		/// <summary>
		/// Same string steps as AltiUnit, run against getLatlonUnit and setLatlonUnit.
		/// </summary>
		public virtual unsafe string LatlonUnit {
			[Register ("getLatlonUnit", "()Ljava/lang/String;", "GetGetLatlonUnitHandler")]
			get {
				const string __id = "getLatlonUnit.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLatlonUnit", "(Ljava/lang/String;)V", "GetSetLatlonUnit_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLatlonUnit.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getLocationCountryCode;
		static Delegate GetGetLocationCountryCodeHandler ()
		{
			if (cb_getLocationCountryCode == null)
				cb_getLocationCountryCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationCountryCode);
			return cb_getLocationCountryCode;
		}

		static IntPtr n_GetLocationCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LocationCountryCode);
		}

		static Delegate cb_setLocationCountryCode_Ljava_lang_String_;
		static Delegate GetSetLocationCountryCode_Ljava_lang_String_Handler ()
		{
			if (cb_setLocationCountryCode_Ljava_lang_String_ == null)
				cb_setLocationCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocationCountryCode_Ljava_lang_String_);
			return cb_setLocationCountryCode_Ljava_lang_String_;
		}

		static void n_SetLocationCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LocationCountryCode = p0;
		}

		/// <summary>
		/// Same string steps as AltiUnit, run against getLocationCountryCode and
		/// setLocationCountryCode.
		/// </summary>
		public virtual unsafe string LocationCountryCode {
			[Register ("getLocationCountryCode", "()Ljava/lang/String;", "GetGetLocationCountryCodeHandler")]
			get {
				const string __id = "getLocationCountryCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLocationCountryCode", "(Ljava/lang/String;)V", "GetSetLocationCountryCode_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLocationCountryCode.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTimeZoneMilliseconds;
		static Delegate GetGetTimeZoneMillisecondsHandler ()
		{
			if (cb_getTimeZoneMilliseconds == null)
				cb_getTimeZoneMilliseconds = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeZoneMilliseconds);
			return cb_getTimeZoneMilliseconds;
		}

		static long n_GetTimeZoneMilliseconds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeZoneMilliseconds;
		}

		static Delegate cb_setTimeZoneMilliseconds_J;
		static Delegate GetSetTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTimeZoneMilliseconds_J == null)
				cb_setTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimeZoneMilliseconds_J);
			return cb_setTimeZoneMilliseconds_J;
		}

		static void n_SetTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeZoneMilliseconds = p0;
		}

		/// <summary>
		/// Long property over getTimeZoneMilliseconds and setTimeZoneMilliseconds; the value
		/// crosses as a 64-bit JNI long in both directions, without conversion or cleanup.
		/// </summary>
		public virtual unsafe long TimeZoneMilliseconds {
			[Register ("getTimeZoneMilliseconds", "()J", "GetGetTimeZoneMillisecondsHandler")]
			get {
				const string __id = "getTimeZoneMilliseconds.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setTimeZoneMilliseconds", "(J)V", "GetSetTimeZoneMilliseconds_JHandler")]
			set {
				const string __id = "setTimeZoneMilliseconds.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_setDiffTime_Ljava_util_Date_;
		static Delegate GetSetDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setDiffTime_Ljava_util_Date_ == null)
				cb_setDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDiffTime_Ljava_util_Date_);
			return cb_setDiffTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Callback for setDiffTime(Date) from Java: wraps the incoming Java Date without taking
		/// ownership of the caller's reference, then calls the virtual method so an override
		/// receives it.
		/// </summary>
		static void n_SetDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDiffTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/method[@name='setDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDiffTime", "(Ljava/util/Date;)V", "GetSetDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetDiffTime (global::Java.Util.Date p0)
		{
			const string __id = "setDiffTime.(Ljava/util/Date;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is sent as a zero handle, which Java receives as null; otherwise the
				// wrapper's existing handle is passed, without creating a new reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0's wrapper reachable until the Java call has finished, so the garbage
				// collector cannot finalize it and release its handle while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setTideDiffTime_Ljava_util_Date_;
		static Delegate GetSetTideDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setTideDiffTime_Ljava_util_Date_ == null)
				cb_setTideDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTideDiffTime_Ljava_util_Date_);
			return cb_setTideDiffTime_Ljava_util_Date_;
		}

		static void n_SetTideDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTideDiffTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/method[@name='setTideDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setTideDiffTime", "(Ljava/util/Date;)V", "GetSetTideDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetTideDiffTime (global::Java.Util.Date p0)
		{
			// Same steps as SetDiffTime, run against setTideDiffTime; nothing here reads the tide
			// values back.
			const string __id = "setTideDiffTime.(Ljava/util/Date;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setTideTimeZoneMilliseconds_J;
		static Delegate GetSetTideTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTideTimeZoneMilliseconds_J == null)
				cb_setTideTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTideTimeZoneMilliseconds_J);
			return cb_setTideTimeZoneMilliseconds_J;
		}

		/// <summary>
		/// Callback for setTideTimeZoneMilliseconds from Java; the long arrives as a plain value,
		/// so it needs no conversion or reference handling.
		/// </summary>
		static void n_SetTideTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.FMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTideTimeZoneMilliseconds (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource']/class[@name='FMWSettingSource']/method[@name='setTideTimeZoneMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTideTimeZoneMilliseconds", "(J)V", "GetSetTideTimeZoneMilliseconds_JHandler")]
		public virtual unsafe void SetTideTimeZoneMilliseconds (long p0)
		{
			// Write-only long setter; like the other primitive setters, it needs no cleanup after
			// the call.
			const string __id = "setTideTimeZoneMilliseconds.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Member table shared by every member of this class: it pairs the Java class name with the
		/// managed type and resolves the __id strings to Java methods. As a static initializer, it
		/// is set before any member above first uses it.
		/// </summary>
		static readonly JniPeerMembers _members =             new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/FMWSettingSource", typeof (FMWSettingSource));
	}
}
