/*
 * Wraps an existing Java settings class so managed code can read and write its values through the
 * JNI, and lets managed subclasses override those methods so calls made from Java land in them.
 * Each property getter or setter and each method looks up its Java counterpart by a
 * "name.signature" string on the shared _members table and invokes it with a stackalloc argument
 * block. String values are converted at the boundary, and any local reference the wrapper creates
 * is freed in a finally block. The n_ static methods run the other way: Java calls them, they
 * resolve the managed wrapper for the Java object, and they forward to the virtual member. The
 * Get...Handler methods create those callbacks lazily and cache them in the cb_ fields. The int
 * constants 1, 2 and 3 declared near the end are compiled into any caller, so a change on the Java
 * side reaches managed callers only after the constants here are changed and the callers are
 * rebuilt.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	/// <summary>
	/// The first argument is the JNI class name that every lookup below depends on, and
	/// DoNotGenerateAcw=true stops a Java callable wrapper being produced for this type itself,
	/// because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/RMWSettingSource", DoNotGenerateAcw=true)]
	public class RMWSettingSource : global::Java.Lang.Object {
		/// <summary>
		/// Single per-type lookup table shared by every member. It resolves and caches method IDs
		/// against the JNI class name given here, and typeof(RMWSettingSource) ties it to this
		/// managed type for dispatch decisions. A mismatch between this string and the real Java
		/// class fails at the first call, not at load time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/RMWSettingSource", typeof (RMWSettingSource));

		/// <summary>
		/// Raw handle of the resolved Java class, taken from _members. Other binding code in the
		/// assembly can use it because it is internal.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Lang.Object base, so the base-class machinery
		/// resolves members against this class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime compares against the instance's own class when it
		/// chooses between a virtual call and a call bound to this exact class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. An instance whose runtime type differs from this
		/// one is a managed subclass, which changes how the invoke helpers dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached callback for getAltiUnit. It stays null until GetGetAltiUnitHandler first runs,
		/// and later lookups reuse the same delegate.
		/// </summary>
		static Delegate cb_getAltiUnit;
		public virtual unsafe string AltiUnit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getAltiUnit' and count(parameter)=0]"
			[Register ("getAltiUnit", "()Ljava/lang/String;", "GetGetAltiUnitHandler")]
			get {
				// The Java call returns a local reference to a java.lang.String. TransferLocalRef
				// hands that reference to GetString, which converts it to a managed string and
				// releases it, so no local reference is left behind. A null Java string comes back
				// as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAltiUnit.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The third Register argument names the static handler method the runtime calls, by
			// name, when a managed subclass overrides this setter. Renaming that method without
			// updating the string breaks the override path.
			[Register ("setAltiUnit", "(Ljava/lang/String;)V", "GetSetAltiUnit_Ljava_lang_String_Handler")]
			set {
				// Creates a JNI local reference for the managed string. It must outlive the call
				// below and is released in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One slot, because the signature "(Ljava/lang/String;)V" declares a single
					// parameter. The block lives on the stack only for this call, which is why the
					// property is unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The lookup key is the Java method name, a dot, then its JNI signature. Here
					// that is one String parameter and a void return, and it must match the Java
					// declaration exactly or the method ID lookup fails.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAltiUnit.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Runs even if the Java call throws. Without it, each set would leak a local
					// reference, and a loop of sets in one native frame could exhaust the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Entry point Java uses when a managed subclass overrides getAltiUnit. jnienv is the
		/// calling thread's JNI environment and native__this is the Java object the call was made
		/// on.
		/// </summary>
		static IntPtr n_GetAltiUnit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame. The wrapper
			// must not delete it, or Java would be left holding a freed reference.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, so a subclass override supplies the value. NewString
			// makes a fresh local reference, which JNI returns to Java as the method result.
			return JNIEnv.NewString (__this.AltiUnit);
		}

		/// <summary>
		/// Cached callback for setAltiUnit, filled once by
		/// GetSetAltiUnit_Ljava_lang_String_Handler.
		/// </summary>
		static Delegate cb_setAltiUnit_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setAltiUnit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetAltiUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves or creates the managed peer for the Java object without taking ownership of
			// its reference.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the argument
			// reference to the JNI frame that passed it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so an override in a subclass receives the value.
			__this.AltiUnit = p0;
		}

		/// <summary>
		/// Cached callback for getBaroUnit. The BaroUnit members follow the same string pattern as
		/// AltiUnit.
		/// </summary>
		static Delegate cb_getBaroUnit;
		public virtual unsafe string BaroUnit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getBaroUnit' and count(parameter)=0]"
			[Register ("getBaroUnit", "()Ljava/lang/String;", "GetGetBaroUnitHandler")]
			get {
				// Same ownership rule as AltiUnit: the returned local reference is consumed by
				// GetString.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getBaroUnit.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBaroUnit", "(Ljava/lang/String;)V", "GetSetBaroUnit_Ljava_lang_String_Handler")]
			set {
				// Local reference for the outgoing string, released in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The signature must match setBaroUnit's Java declaration: one String, void
					// return.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBaroUnit.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Called from Java for an overriding subclass. The returned string becomes a new local
		/// reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetBaroUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BaroUnit);
		}

		/// <summary>
		/// Cached callback for setBaroUnit, used when Java calls into a managed override.
		/// </summary>
		static Delegate cb_setBaroUnit_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setBaroUnit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetBaroUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual BaroUnit setter after converting the borrowed Java string.
			__this.BaroUnit = p0;
		}

		/// <summary>
		/// Cached callback for getDebugChina. Boolean members need no string conversion or
		/// reference cleanup.
		/// </summary>
		static Delegate cb_getDebugChina;
		public virtual unsafe bool DebugChina {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getDebugChina' and count(parameter)=0]"
			[Register ("getDebugChina", "()Z", "GetGetDebugChinaHandler")]
			get {
				// A "Z" return is the JNI boolean, which arrives directly as a managed bool, so
				// nothing has to be freed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getDebugChina.()Z", this, null);
			}
			[Register ("setDebugChina", "(Z)V", "GetSetDebugChina_ZHandler")]
			set {
				// The bool goes straight into the argument slot. Since no local reference is
				// created here, the setter needs no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Signature "(Z)V": one boolean parameter, void return.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDebugChina.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Java-side entry for an overridden getter, returning the managed property value as a JNI
		/// boolean.
		/// </summary>
		static bool n_GetDebugChina (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DebugChina;
		}

		/// <summary>
		/// Cached callback for setDebugChina. The marshal delegate type used for it ends in Z_V to
		/// match the bool parameter.
		/// </summary>
		static Delegate cb_setDebugChina_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setDebugChina' and count(parameter)=1 and parameter[1][@type='boolean']]"
		static void n_SetDebugChina_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DebugChina = p0;
		}

		/// <summary>
		/// Cached callback for getDeviceName. DeviceName uses the same string marshalling as
		/// AltiUnit.
		/// </summary>
		static Delegate cb_getDeviceName;
		public virtual unsafe string DeviceName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getDeviceName' and count(parameter)=0]"
			[Register ("getDeviceName", "()Ljava/lang/String;", "GetGetDeviceNameHandler")]
			get {
				// The local reference returned by Java is handed to GetString and released there.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeviceName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDeviceName", "(Ljava/lang/String;)V", "GetSetDeviceName_Ljava_lang_String_Handler")]
			set {
				// Local reference for the value passed to setDeviceName, freed in the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeviceName.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java entry point for an overridden getDeviceName. It returns a new local reference to
		/// the managed value.
		/// </summary>
		static IntPtr n_GetDeviceName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeviceName);
		}

		/// <summary>
		/// Cached callback for setDeviceName.
		/// </summary>
		static Delegate cb_setDeviceName_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setDeviceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetDeviceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted string to the virtual setter.
			__this.DeviceName = p0;
		}

		/// <summary>
		/// Cached callback for getDiffTime. DiffTime has only a getter here. It is written through
		/// SetDiffTime, which takes a java.util.Date, so the read and write types differ.
		/// </summary>
		static Delegate cb_getDiffTime;
		public virtual unsafe long DiffTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getDiffTime' and count(parameter)=0]"
			[Register ("getDiffTime", "()J", "GetGetDiffTimeHandler")]
			get {
				// Signature "()J": no parameters and a 64-bit long result, read directly with no
				// reference handling.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getDiffTime.()J", this, null);
			}
		}

		/// <summary>
		/// Java entry point for an overridden getDiffTime, returning the managed long.
		/// </summary>
		static long n_GetDiffTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DiffTime;
		}

		/// <summary>
		/// Cached callback for getElevationData.
		/// </summary>
		static Delegate cb_getElevationData;
		public virtual unsafe int ElevationData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getElevationData' and count(parameter)=0]"
			[Register ("getElevationData", "()I", "GetGetElevationDataHandler")]
			get {
				// Signature "()I" gives a 32-bit int returned as is. The class's int constants are
				// not tied to this property by anything in the wrapper.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getElevationData.()I", this, null);
			}
			[Register ("setElevationData", "(I)V", "GetSetElevationData_IHandler")]
			set {
				// One int argument and no references to release, so no try/finally is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setElevationData.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Java entry point that returns the overridden int value.
		/// </summary>
		static int n_GetElevationData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ElevationData;
		}

		/// <summary>
		/// Cached callback for setElevationData, wrapped through a delegate type ending in I_V.
		/// </summary>
		static Delegate cb_setElevationData_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setElevationData' and count(parameter)=1 and parameter[1][@type='int']]"
		static void n_SetElevationData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the int to the virtual setter.
			__this.ElevationData = p0;
		}

		/// <summary>
		/// Cached callback for getGpsUnit. GpsUnit repeats the string property pattern.
		/// </summary>
		static Delegate cb_getGpsUnit;
		public virtual unsafe string GpsUnit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getGpsUnit' and count(parameter)=0]"
			[Register ("getGpsUnit", "()Ljava/lang/String;", "GetGetGpsUnitHandler")]
			get {
				// Ownership of the returned local reference passes to GetString.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGpsUnit.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setGpsUnit", "(Ljava/lang/String;)V", "GetSetGpsUnit_Ljava_lang_String_Handler")]
			set {
				// Creates the outgoing string reference, which the finally block deletes.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setGpsUnit.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java entry point for an overridden getGpsUnit.
		/// </summary>
		static IntPtr n_GetGpsUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GpsUnit);
		}

		/// <summary>
		/// Cached callback for setGpsUnit.
		/// </summary>
		static Delegate cb_setGpsUnit_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setGpsUnit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetGpsUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted string to the virtual setter.
			__this.GpsUnit = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource Instance {
			// The empty handler name means no override path: static Java methods cannot be
			// overridden, so there is no n_ method or cb_ field for Instance.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/RMWSettingSource;", "")]
			get {
				// Invokes the static getInstance through StaticMethods, with null meaning no
				// arguments. GetObject takes ownership of the returned local reference and yields
				// a managed wrapper for whatever object Java returns.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/RMWSettingSource;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback for isDemoMode. IsDemoMode is read-only in this wrapper.
		/// </summary>
		static Delegate cb_isDemoMode;
		public virtual unsafe bool IsDemoMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='isDemoMode' and count(parameter)=0]"
			[Register ("isDemoMode", "()Z", "GetIsDemoModeHandler")]
			get {
				// Reads the Java boolean directly. The Java method name uses the "is" prefix, and
				// the lookup key keeps it.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDemoMode.()Z", this, null);
			}
		}

		/// <summary>
		/// Java entry point for a managed override of isDemoMode.
		/// </summary>
		static bool n_IsDemoMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDemoMode;
		}

		/// <summary>
		/// Cached callback for isPrc. IsPrc is read-only.
		/// </summary>
		static Delegate cb_isPrc;
		public virtual unsafe bool IsPrc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='isPrc' and count(parameter)=0]"
			[Register ("isPrc", "()Z", "GetIsPrcHandler")]
			get {
				// Signature "()Z", returned as a managed bool with no conversion.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPrc.()Z", this, null);
			}
		}

		/// <summary>
		/// Java entry point for a managed override of isPrc.
		/// </summary>
		static bool n_IsPrc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPrc;
		}

		/// <summary>
		/// Cached callback for getLatlonUnit. LatlonUnit follows the string property pattern.
		/// </summary>
		static Delegate cb_getLatlonUnit;
		public virtual unsafe string LatlonUnit {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getLatlonUnit' and count(parameter)=0]"
			[Register ("getLatlonUnit", "()Ljava/lang/String;", "GetGetLatlonUnitHandler")]
			get {
				// GetString consumes the returned local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLatlonUnit.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLatlonUnit", "(Ljava/lang/String;)V", "GetSetLatlonUnit_Ljava_lang_String_Handler")]
			set {
				// Outgoing string reference, released in the finally block whether or not the call
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLatlonUnit.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java entry point for an overridden getLatlonUnit. It returns a fresh local reference.
		/// </summary>
		static IntPtr n_GetLatlonUnit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LatlonUnit);
		}

		/// <summary>
		/// Cached callback for setLatlonUnit.
		/// </summary>
		static Delegate cb_setLatlonUnit_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setLatlonUnit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetLatlonUnit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the borrowed and converted string to the virtual setter.
			__this.LatlonUnit = p0;
		}

		/// <summary>
		/// Cached callback for getLocationCountryCode. The value is passed through as a plain
		/// string, and the wrapper does not check its format.
		/// </summary>
		static Delegate cb_getLocationCountryCode;
		public virtual unsafe string LocationCountryCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getLocationCountryCode' and count(parameter)=0]"
			[Register ("getLocationCountryCode", "()Ljava/lang/String;", "GetGetLocationCountryCodeHandler")]
			get {
				// Converts and frees the returned local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocationCountryCode.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLocationCountryCode", "(Ljava/lang/String;)V", "GetSetLocationCountryCode_Ljava_lang_String_Handler")]
			set {
				// Local reference for the outgoing string, deleted in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocationCountryCode.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java entry point for an overridden getLocationCountryCode.
		/// </summary>
		static IntPtr n_GetLocationCountryCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LocationCountryCode);
		}

		/// <summary>
		/// Cached callback for setLocationCountryCode.
		/// </summary>
		static Delegate cb_setLocationCountryCode_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setLocationCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static void n_SetLocationCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted string to the virtual setter.
			__this.LocationCountryCode = p0;
		}

		/// <summary>
		/// Cached callback for getTimeZoneMilliseconds.
		/// </summary>
		static Delegate cb_getTimeZoneMilliseconds;
		/// <summary>
		/// The value is a 64-bit long passed as is. Any unit conversion is up to the Java class.
		/// </summary>
		public virtual unsafe long TimeZoneMilliseconds {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='getTimeZoneMilliseconds' and count(parameter)=0]"
			[Register ("getTimeZoneMilliseconds", "()J", "GetGetTimeZoneMillisecondsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTimeZoneMilliseconds.()J", this, null);
			}
			[Register ("setTimeZoneMilliseconds", "(J)V", "GetSetTimeZoneMilliseconds_JHandler")]
			set {
				// A long fits in one JniArgumentValue slot, matching the "J" in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimeZoneMilliseconds.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Java entry point that returns the overridden long.
		/// </summary>
		static long n_GetTimeZoneMilliseconds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeZoneMilliseconds;
		}

		/// <summary>
		/// Cached callback for setTimeZoneMilliseconds. Its delegate type _JniMarshal_PPJ_V is two
		/// pointers plus a long, returning void.
		/// </summary>
		static Delegate cb_setTimeZoneMilliseconds_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setTimeZoneMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		static void n_SetTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeZoneMilliseconds = p0;
		}

		/// <summary>
		/// Cached callback for setDiffTime, shared by no other member even though its delegate type
		/// matches the string setters.
		/// </summary>
		static Delegate cb_setDiffTime_Ljava_util_Date_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDiffTime", "(Ljava/util/Date;)V", "GetSetDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetDiffTime (global::Java.Util.Date p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date is sent as IntPtr.Zero, so the Java method receives null. Otherwise
				// the wrapper's existing handle is passed and no new reference is created.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiffTime.(Ljava/util/Date;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns. Without it, the wrapper could be
				// collected and its handle released while Java is still using the argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Java entry point for a managed override of setDiffTime(Date).
		/// </summary>
		static void n_SetDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Date reference without taking ownership. A null reference yields
			// a null wrapper.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDiffTime (p0);
		}

		/// <summary>
		/// Cached callback for setTideDiffTime. There is no matching getter in this wrapper.
		/// </summary>
		static Delegate cb_setTideDiffTime_Ljava_util_Date_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setTideDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setTideDiffTime", "(Ljava/util/Date;)V", "GetSetTideDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetTideDiffTime (global::Java.Util.Date p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as SetDiffTime: null becomes IntPtr.Zero and the caller's
				// handle is otherwise passed through.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTideDiffTime.(Ljava/util/Date;)V", this, __args);
			} finally {
				// Holds the Date wrapper alive across the JNI call so its handle stays valid.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Java entry point for a managed override of setTideDiffTime.
		/// </summary>
		static void n_SetTideDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method so the override receives the wrapped Date.
			__this.SetTideDiffTime (p0);
		}

		/// <summary>
		/// Cached callback for setTideTimeZoneMilliseconds. The member is exposed as a method, not
		/// a property, because the wrapper has no matching getter.
		/// </summary>
		static Delegate cb_setTideTimeZoneMilliseconds_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/method[@name='setTideTimeZoneMilliseconds' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTideTimeZoneMilliseconds", "(J)V", "GetSetTideTimeZoneMilliseconds_JHandler")]
		public virtual unsafe void SetTideTimeZoneMilliseconds (long p0)
		{
			// A single long argument in one slot. No references are created, so no cleanup is
			// needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Signature "(J)V": one long parameter, void return.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTideTimeZoneMilliseconds.(J)V", this, __args);
		}

		/// <summary>
		/// Java entry point for a managed override of setTideTimeZoneMilliseconds.
		/// </summary>
		static void n_SetTideTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.RMWSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTideTimeZoneMilliseconds (p0);
		}
		// The following are fields from: com.dordario.obvalix2.ext.rangeman.data.datasource.RMWSettingSource

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/field[@name='ELEVATION_TYPE_ALT']"
		[Register ("ELEVATION_TYPE_ALT")]
		public const int ElevationTypeAlt = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/field[@name='ELEVATION_TYPE_MAP_ELE']"
		[Register ("ELEVATION_TYPE_MAP_ELE")]
		public const int ElevationTypeMapEle = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='RMWSettingSource']/field[@name='ELEVATION_TYPE_PRESSURE']"
		[Register ("ELEVATION_TYPE_PRESSURE")]
		public const int ElevationTypePressure = (int) 3;

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the new
		/// wrapper takes ownership of javaReference. This is the only constructor, so callers get
		/// instances from Instance or from subclasses.
		/// </summary>
		protected RMWSettingSource (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Returns the callback named in getAltiUnit's Register attribute, which the runtime binds
		/// when a subclass overrides the getter. The first call builds the delegate and later calls
		/// return the cached one. The cast picks _JniMarshal_PP_L, whose shape matches
		/// n_GetAltiUnit: two pointers in, one reference out.
		/// </summary>
		private static Delegate GetGetAltiUnitHandler ()
		{
			if (cb_getAltiUnit == null)
				cb_getAltiUnit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAltiUnit);
			return cb_getAltiUnit;
		}

		/// <summary>
		/// _JniMarshal_PPL_V matches two pointers plus one reference argument with a void return,
		/// the shape of every single-reference setter here.
		/// </summary>
		private static Delegate GetSetAltiUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setAltiUnit_Ljava_lang_String_ == null)
				cb_setAltiUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAltiUnit_Ljava_lang_String_);
			return cb_setAltiUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// Lazily builds and caches the getBaroUnit callback with the same reference-returning
		/// shape as AltiUnit.
		/// </summary>
		private static Delegate GetGetBaroUnitHandler ()
		{
			if (cb_getBaroUnit == null)
				cb_getBaroUnit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaroUnit);
			return cb_getBaroUnit;
		}

		/// <summary>
		/// Lazily builds the setBaroUnit callback. Later calls reuse the cached delegate.
		/// </summary>
		private static Delegate GetSetBaroUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setBaroUnit_Ljava_lang_String_ == null)
				cb_setBaroUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBaroUnit_Ljava_lang_String_);
			return cb_setBaroUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// PP_Z matches n_GetDebugChina: two pointers in, a bool out.
		/// </summary>
		private static Delegate GetGetDebugChinaHandler ()
		{
			if (cb_getDebugChina == null)
				cb_getDebugChina = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDebugChina);
			return cb_getDebugChina;
		}

		/// <summary>
		/// PPZ_V matches n_SetDebugChina_Z: two pointers and a bool in, nothing out.
		/// </summary>
		private static Delegate GetSetDebugChina_ZHandler ()
		{
			if (cb_setDebugChina_Z == null)
				cb_setDebugChina_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDebugChina_Z);
			return cb_setDebugChina_Z;
		}

		/// <summary>
		/// Lazily builds the getDeviceName callback, reusing the string-getter delegate shape.
		/// </summary>
		private static Delegate GetGetDeviceNameHandler ()
		{
			if (cb_getDeviceName == null)
				cb_getDeviceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceName);
			return cb_getDeviceName;
		}

		/// <summary>
		/// Lazily builds the setDeviceName callback for overriding subclasses.
		/// </summary>
		private static Delegate GetSetDeviceName_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceName_Ljava_lang_String_ == null)
				cb_setDeviceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceName_Ljava_lang_String_);
			return cb_setDeviceName_Ljava_lang_String_;
		}

		/// <summary>
		/// PP_J matches n_GetDiffTime: two pointers in, a long out.
		/// </summary>
		private static Delegate GetGetDiffTimeHandler ()
		{
			if (cb_getDiffTime == null)
				cb_getDiffTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDiffTime);
			return cb_getDiffTime;
		}

		/// <summary>
		/// PP_I matches n_GetElevationData: two pointers in, an int out.
		/// </summary>
		private static Delegate GetGetElevationDataHandler ()
		{
			if (cb_getElevationData == null)
				cb_getElevationData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetElevationData);
			return cb_getElevationData;
		}

		/// <summary>
		/// PPI_V matches n_SetElevationData_I: two pointers and an int in, void out.
		/// </summary>
		private static Delegate GetSetElevationData_IHandler ()
		{
			if (cb_setElevationData_I == null)
				cb_setElevationData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetElevationData_I);
			return cb_setElevationData_I;
		}

		/// <summary>
		/// Lazily builds the getGpsUnit callback.
		/// </summary>
		private static Delegate GetGetGpsUnitHandler ()
		{
			if (cb_getGpsUnit == null)
				cb_getGpsUnit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGpsUnit);
			return cb_getGpsUnit;
		}

		/// <summary>
		/// Lazily builds the setGpsUnit callback.
		/// </summary>
		private static Delegate GetSetGpsUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setGpsUnit_Ljava_lang_String_ == null)
				cb_setGpsUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGpsUnit_Ljava_lang_String_);
			return cb_setGpsUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// Boolean getter shape again, cached after the first request.
		/// </summary>
		private static Delegate GetIsDemoModeHandler ()
		{
			if (cb_isDemoMode == null)
				cb_isDemoMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDemoMode);
			return cb_isDemoMode;
		}

		/// <summary>
		/// Lazily builds the isPrc callback with the bool-returning shape.
		/// </summary>
		private static Delegate GetIsPrcHandler ()
		{
			if (cb_isPrc == null)
				cb_isPrc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPrc);
			return cb_isPrc;
		}

		/// <summary>
		/// Lazily builds the getLatlonUnit callback.
		/// </summary>
		private static Delegate GetGetLatlonUnitHandler ()
		{
			if (cb_getLatlonUnit == null)
				cb_getLatlonUnit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLatlonUnit);
			return cb_getLatlonUnit;
		}

		/// <summary>
		/// Lazily builds the setLatlonUnit callback.
		/// </summary>
		private static Delegate GetSetLatlonUnit_Ljava_lang_String_Handler ()
		{
			if (cb_setLatlonUnit_Ljava_lang_String_ == null)
				cb_setLatlonUnit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLatlonUnit_Ljava_lang_String_);
			return cb_setLatlonUnit_Ljava_lang_String_;
		}

		/// <summary>
		/// Lazily builds the getLocationCountryCode callback.
		/// </summary>
		private static Delegate GetGetLocationCountryCodeHandler ()
		{
			if (cb_getLocationCountryCode == null)
				cb_getLocationCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocationCountryCode);
			return cb_getLocationCountryCode;
		}

		/// <summary>
		/// Lazily builds the setLocationCountryCode callback.
		/// </summary>
		private static Delegate GetSetLocationCountryCode_Ljava_lang_String_Handler ()
		{
			if (cb_setLocationCountryCode_Ljava_lang_String_ == null)
				cb_setLocationCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocationCountryCode_Ljava_lang_String_);
			return cb_setLocationCountryCode_Ljava_lang_String_;
		}

		/// <summary>
		/// PP_J shape, cached on first use, for the long getter.
		/// </summary>
		private static Delegate GetGetTimeZoneMillisecondsHandler ()
		{
			if (cb_getTimeZoneMilliseconds == null)
				cb_getTimeZoneMilliseconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeZoneMilliseconds);
			return cb_getTimeZoneMilliseconds;
		}

		/// <summary>
		/// PPJ_V shape for the long setter, matching n_SetTimeZoneMilliseconds_J.
		/// </summary>
		private static Delegate GetSetTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTimeZoneMilliseconds_J == null)
				cb_setTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimeZoneMilliseconds_J);
			return cb_setTimeZoneMilliseconds_J;
		}

		/// <summary>
		/// A Date argument is a reference like a String, so this uses the same PPL_V delegate type
		/// as the string setters. Only the n_ method differs.
		/// </summary>
		private static Delegate GetSetDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setDiffTime_Ljava_util_Date_ == null)
				cb_setDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDiffTime_Ljava_util_Date_);
			return cb_setDiffTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Lazily builds the setTideDiffTime callback with the reference-argument shape.
		/// </summary>
		private static Delegate GetSetTideDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setTideDiffTime_Ljava_util_Date_ == null)
				cb_setTideDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTideDiffTime_Ljava_util_Date_);
			return cb_setTideDiffTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Last cached callback: the long-argument, void-returning shape used for
		/// setTideTimeZoneMilliseconds.
		/// </summary>
		private static Delegate GetSetTideTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTideTimeZoneMilliseconds_J == null)
				cb_setTideTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTideTimeZoneMilliseconds_J);
			return cb_setTideTimeZoneMilliseconds_J;
		}

	}
}
