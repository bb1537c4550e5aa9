/*
 * Binds the Java HomeSettingSource class, reading and writing through Java calls its unit setting
 * type, time zone milliseconds, DebugChina flag, device id, device name and diff time. There is no
 * public constructor: code gets an object from the static Instance property, which calls
 * getInstance each time it is read. Java getter/setter pairs of the same type become C#
 * properties. Setters that do not pair with a getter by name or type, such as setDeviceIdToEntity
 * and setDiffTime(Date), stay separate methods. Every virtual member has a cached delegate and an
 * n_ method, so Java calls can reach a managed override.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/HomeSettingSource", DoNotGenerateAcw=true)]
	public partial class HomeSettingSource : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/field[@name='UNIT_SETTING_TYPE_KM']"
		[Register ("UNIT_SETTING_TYPE_KM")]
		public const int UnitSettingTypeKm = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/field[@name='UNIT_SETTING_TYPE_MI']"
		[Register ("UNIT_SETTING_TYPE_MI")]
		public const int UnitSettingTypeMi = (int) 1;
		/// <summary>
		/// Handle of the Java class object, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Table keyed by the Java class name; each property accessor and method below looks up its
		/// Java method through it by a "name.signature" key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/HomeSettingSource", typeof (HomeSettingSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The invoke calls compare the object's actual type against ThresholdClass and
		/// ThresholdType to choose between a direct call and virtual dispatch to a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. The runtime uses it to wrap Java objects such as the one Instance
		/// returns; nothing here creates a new Java HomeSettingSource.
		/// </summary>
		protected HomeSettingSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once by the handler below and reused; every cb_ field in this class follows the
		/// same lazy pattern.
		/// </summary>
		static Delegate cb_getDebugChina;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the DebugChina getter; CreateDelegate wraps the n_
		/// method so managed exceptions go back to Java.
		/// </summary>
		static Delegate GetGetDebugChinaHandler ()
		{
			if (cb_getDebugChina == null)
				cb_getDebugChina = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDebugChina);
			return cb_getDebugChina;
		}

		/// <summary>
		/// Runs only for a managed subclass that overrides DebugChina: it finds the peer and
		/// returns its getter's value to Java as a boolean.
		/// </summary>
		static bool n_GetDebugChina (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: Java keeps ownership of the reference to this object.
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DebugChina;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_setDebugChina_Z;
#pragma warning disable 0169
		static Delegate GetSetDebugChina_ZHandler ()
		{
			if (cb_setDebugChina_Z == null)
				cb_setDebugChina_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDebugChina_Z);
			return cb_setDebugChina_Z;
		}

		/// <summary>
		/// The setter callback gets the Java boolean as a bool and stores it through the virtual
		/// setter.
		/// </summary>
		static void n_SetDebugChina_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DebugChina = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getDebugChina' and count(parameter)=0]"
		public virtual unsafe bool DebugChina {
			// The Register attributes sit on the accessors because each maps to its own Java
			// method, getDebugChina and setDebugChina.
			[Register ("getDebugChina", "()Z", "GetGetDebugChinaHandler")]
			get {
				const string __id = "getDebugChina.()Z";
			
				// No arguments, so null is passed instead of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDebugChina", "(Z)V", "GetSetDebugChina_ZHandler")]
			set {
				const string __id = "setDebugChina.(Z)V";
				// The one-slot array lives on the stack only for this call, which is enough
				// because Java reads it before the setter returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern, for getDeviceIdFromEntity.
		/// </summary>
		static Delegate cb_getDeviceIdFromEntity;
#pragma warning disable 0169
		static Delegate GetGetDeviceIdFromEntityHandler ()
		{
			if (cb_getDeviceIdFromEntity == null)
				cb_getDeviceIdFromEntity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeviceIdFromEntity);
			return cb_getDeviceIdFromEntity;
		}

		static int n_GetDeviceIdFromEntity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property, so a subclass override of the getter supplies the value Java
			// gets.
			int __ret = __this.DeviceIdFromEntity;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getDeviceIdFromEntity' and count(parameter)=0]"
		public virtual unsafe int DeviceIdFromEntity {
			// Read-only: its Java setter is setDeviceIdToEntity, which does not pair with this
			// getter by name, so writes go through SetDeviceIdToEntity.
			[Register ("getDeviceIdFromEntity", "()I", "GetGetDeviceIdFromEntityHandler")]
			get {
				const string __id = "getDeviceIdFromEntity.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same pattern, for getDiffTime.
		/// </summary>
		static Delegate cb_getDiffTime;
#pragma warning disable 0169
		static Delegate GetGetDiffTimeHandler ()
		{
			if (cb_getDiffTime == null)
				cb_getDiffTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDiffTime);
			return cb_getDiffTime;
		}

		static long n_GetDiffTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.DiffTime;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getDiffTime' and count(parameter)=0]"
		public virtual unsafe long DiffTime {
			// Read-only: the Java setter setDiffTime takes a Date rather than a long, so it is
			// bound on its own as SetDiffTime.
			[Register ("getDiffTime", "()J", "GetGetDiffTimeHandler")]
			get {
				const string __id = "getDiffTime.()J";
			
				// ()J is a Java long, so the 64-bit invoke must be used to match the signature.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource Instance {
			// Not virtual and has no callback handler; it calls the class, not an object.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/HomeSettingSource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/gravitymaster/data/datasource/HomeSettingSource;";
				// No arguments. Each read of Instance makes a new JNI call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject takes over the returned local reference. If a managed peer already
				// exists for that Java object it is returned again, and a null result gives null.
				return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter delegate for TimeZoneMilliseconds; the setter has its own below.
		/// </summary>
		static Delegate cb_getTimeZoneMilliseconds;
#pragma warning disable 0169
		static Delegate GetGetTimeZoneMillisecondsHandler ()
		{
			if (cb_getTimeZoneMilliseconds == null)
				cb_getTimeZoneMilliseconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeZoneMilliseconds);
			return cb_getTimeZoneMilliseconds;
		}

		static long n_GetTimeZoneMilliseconds (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.TimeZoneMilliseconds;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate for setTimeZoneMilliseconds, filled on first use like the getter's.
		/// </summary>
		static Delegate cb_setTimeZoneMilliseconds_J;
#pragma warning disable 0169
		static Delegate GetSetTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTimeZoneMilliseconds_J == null)
				cb_setTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimeZoneMilliseconds_J);
			return cb_setTimeZoneMilliseconds_J;
		}

		static void n_SetTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so an override sees the value Java passed.
			__this.TimeZoneMilliseconds = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getTimeZoneMilliseconds' and count(parameter)=0]"
		public virtual unsafe long TimeZoneMilliseconds {
			// The Java getter and setter share the long type, so both map to this one property.
			[Register ("getTimeZoneMilliseconds", "()J", "GetGetTimeZoneMillisecondsHandler")]
			get {
				const string __id = "getTimeZoneMilliseconds.()J";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeZoneMilliseconds", "(J)V", "GetSetTimeZoneMilliseconds_JHandler")]
			set {
				const string __id = "setTimeZoneMilliseconds.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed as a Java long, matching (J)V; a narrower value would not fit the
				// signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter delegate for UnitSettingType.
		/// </summary>
		static Delegate cb_getUnitSettingType;
#pragma warning disable 0169
		static Delegate GetGetUnitSettingTypeHandler ()
		{
			if (cb_getUnitSettingType == null)
				cb_getUnitSettingType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnitSettingType);
			return cb_getUnitSettingType;
		}

		static int n_GetUnitSettingType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.UnitSettingType;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter delegate for setUnitSettingType.
		/// </summary>
		static Delegate cb_setUnitSettingType_I;
#pragma warning disable 0169
		static Delegate GetSetUnitSettingType_IHandler ()
		{
			if (cb_setUnitSettingType_I == null)
				cb_setUnitSettingType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnitSettingType_I);
			return cb_setUnitSettingType_I;
		}

		static void n_SetUnitSettingType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java goes through the property setter, so an override of it runs.
			__this.UnitSettingType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='getUnitSettingType' and count(parameter)=0]"
		public virtual unsafe int UnitSettingType {
			[Register ("getUnitSettingType", "()I", "GetGetUnitSettingTypeHandler")]
			get {
				const string __id = "getUnitSettingType.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Any int reaches Java unchanged. UnitSettingTypeKm (0) and UnitSettingTypeMi (1) are
			// C# constants, so code comparing against them has 0 and 1 built in at compile time.
			[Register ("setUnitSettingType", "(I)V", "GetSetUnitSettingType_IHandler")]
			set {
				const string __id = "setUnitSettingType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate for setDeviceIdToEntity, the write side of DeviceIdFromEntity.
		/// </summary>
		static Delegate cb_setDeviceIdToEntity_I;
#pragma warning disable 0169
		static Delegate GetSetDeviceIdToEntity_IHandler ()
		{
			if (cb_setDeviceIdToEntity_I == null)
				cb_setDeviceIdToEntity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDeviceIdToEntity_I);
			return cb_setDeviceIdToEntity_I;
		}

		static void n_SetDeviceIdToEntity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceIdToEntity (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='setDeviceIdToEntity' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDeviceIdToEntity", "(I)V", "GetSetDeviceIdToEntity_IHandler")]
		public virtual unsafe void SetDeviceIdToEntity (int p0)
		{
			// A primitive argument, so unlike SetDeviceName there is no reference to delete
			// afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeviceIdToEntity.(I)V", this, __args);
		}

		/// <summary>
		/// Delegate for setDeviceName; this class has no matching getter.
		/// </summary>
		static Delegate cb_setDeviceName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: the Java string stays owned by the caller's frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceName (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceName (string p0)
		{
			// Local reference deleted in the finally, even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeviceName.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setDiffTime, whose Date argument is why DiffTime has no setter.
		/// </summary>
		static Delegate cb_setDiffTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setDiffTime_Ljava_util_Date_ == null)
				cb_setDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDiffTime_Ljava_util_Date_);
			return cb_setDiffTime_Ljava_util_Date_;
		}

		static void n_SetDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Date as a Java.Util.Date peer without taking over Java's
			// reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDiffTime (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='HomeSettingSource']/method[@name='setDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDiffTime", "(Ljava/util/Date;)V", "GetSetDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetDiffTime (global::Java.Util.Date p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date goes to Java as a null reference. Otherwise the handle held by its
				// wrapper is passed, and the cast cannot fail because Date derives from
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiffTime.(Ljava/util/Date;)V", this, __args);
			} finally {
				// Keeps the Date wrapper alive until Java returns, so its handle is not released
				// mid-call.
				GC.KeepAlive (p0);
			}
		}

	}
}
