/*
 * Exposes a Java world-time model object to C#: every C# property or method forwards through JNI
 * to the Java getter, setter or method of the matching name, converting strings, dates,
 * formatters, byte arrays and primitives between the two runtimes. Calls go from C# into the
 * shared _members table, which looks up and caches each Java method by its "name.signature" key
 * and invokes it on the Java object bound to this wrapper's handle. The reverse path also exists:
 * each member has a lazily built static delegate and an n_ callback, so that when a managed
 * subclass overrides a member, Java calls to it land in the C# override. An instance needs a live
 * Java handle, from either constructor, before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/model/GVWWorldTimeInfoModel", DoNotGenerateAcw=true)]
	public class GVWWorldTimeInfoModel : global::Java.Lang.Object {
		
		/// <summary>
		/// The one member table shared by every instance. It holds the Java class for this type,
		/// and it caches each method ID the first time its "name.signature" key is used, so later
		/// calls skip the lookup. Its ManagedPeerType is this C# class, which is the type the
		/// virtual-call checks compare against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/model/GVWWorldTimeInfoModel", typeof (GVWWorldTimeInfoModel));
		
		/// <summary>
		/// Hands the inherited Java.Lang.Object machinery this class's member table, so lookups
		/// made through the base resolve against this Java class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java class for this type. Together with ThresholdType, it lets the runtime
		/// tell whether an instance is exactly this class or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The C# type the runtime compares with an instance's actual type. A mismatch marks a
		/// managed subclass, and calls are then routed so that overrides and base calls each reach
		/// their own implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the same Java class handle as ThresholdClass, but statically, for code in this
		/// assembly that needs the class without an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned from a Java call or handed
		/// to a callback. The transfer value decides whether this wrapper takes over the incoming
		/// reference or only reads it.
		/// </summary>
		protected GVWWorldTimeInfoModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/constructor[@name='GVWWorldTimeInfoModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "")]
		public unsafe GVWWorldTimeInfoModel (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java side already created this object and is
			// activating its C# peer. The constructor then stops, so no second Java object is made
			// for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, matching the single parameter in the constructor
				// signature. A null p0 is sent as a null Java reference, not as an error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Obtains the Java object for GetType(), so a managed subclass gets an instance of
				// its own Java type instead of this base Java class. The signature string must
				// match the Java constructor exactly, including the $ that marks WTInfoData as
				// nested in WatchIFReceptor, or the lookup fails at run time.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", GetType (), __args);
				// Binds the new Java object to this wrapper and takes over its local reference.
				// This has to happen before FinishCreateInstance, which is given this wrapper and
				// acts on its handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same argument array, so both steps see the same
				// p0 reference.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", this, __args);
			} finally {
				// Keeps p0's wrapper reachable until the Java constructor has returned. Without
				// it, the wrapper could be collected and its handle released while the raw pointer
				// copied into __args is still in use.
				global::System.GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Delegate for Java-to-C# calls of getCityName. It stays null until the runtime first asks
		/// for it through GetGetCityNameHandler, the name given in the getter's Register attribute.
		/// </summary>
		static Delegate cb_getCityName;
		#pragma warning disable 0169
		static Delegate GetGetCityNameHandler ()
		{
			// Built once and then reused. JNINativeWrapper wraps n_GetCityName with the runtime's
			// handling for calls that arrive from Java. There is no lock, so two threads arriving
			// together may each build one before the field is set.
			if (cb_getCityName == null)
				cb_getCityName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCityName);
			return cb_getCityName;
		}

		/// <summary>
		/// Entry point when Java calls getCityName on an object whose C# type overrides CityName.
		/// jnienv is the calling thread's JNI environment, and native__this is Java's reference to
		/// the object.
		/// </summary>
		static IntPtr n_GetCityName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference belongs to the Java caller, so looking up the C# peer
			// must not release it.
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, which dispatches to the override. It then returns a new
			// Java string reference, which the Java caller receives as its return value.
			return JNIEnv.NewString (__this.CityName);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same lazy delegate caching as cb_getCityName, for the setter side of CityName.
		/// </summary>
		static Delegate cb_setCityName_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetCityName_Ljava_lang_String_Handler ()
		{
			if (cb_setCityName_Ljava_lang_String_ == null)
				cb_setCityName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCityName_Ljava_lang_String_);
			return cb_setCityName_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java with the string argument as a raw reference in native_p0. It converts
		/// that reference and passes the result to the C# setter.
		/// </summary>
		static void n_SetCityName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a C# string without freeing the caller's reference,
			// which Java still owns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property runs the virtual setter, so a managed override
			// receives the value.
			__this.CityName = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// C# view of the Java getCityName and setCityName pair. The signature
		/// "()Ljava/lang/String;" reads as: no parameters, returns java.lang.String. The setter's
		/// "(Ljava/lang/String;)V" takes one string and returns void.
		/// </summary>
		public virtual unsafe string CityName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getCityName' and count(parameter)=0]"
			[Register ("getCityName", "()Ljava/lang/String;", "GetGetCityNameHandler")]
			get {
				// The key has the form "name.signature". _members uses it both to find the Java
				// method and to cache its ID, so a typo only shows up when the getter first runs.
				const string __id = "getCityName.()Ljava/lang/String;";
				
				// If this object is exactly GVWWorldTimeInfoModel, the Java method is called
				// virtually. For a managed subclass, this class's Java implementation is called
				// nonvirtually, so an override that calls base.CityName does not loop back into
				// itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to C#. TransferLocalRef also frees the local
				// reference, so repeated reads do not pile up references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCityName", "(Ljava/lang/String;)V", "GetSetCityName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCityName.(Ljava/lang/String;)V";
				// Makes a Java string holding a copy of value, as a local reference owned by this
				// setter.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally, so the local reference is released even when the Java
					// setter throws. Each native frame has only a limited number of local
					// reference slots.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached Java-to-C# delegate for getCityNo, created on first request through
		/// GetGetCityNoHandler.
		/// </summary>
		static Delegate cb_getCityNo;
		#pragma warning disable 0169
		static Delegate GetGetCityNoHandler ()
		{
			if (cb_getCityNo == null)
				cb_getCityNo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCityNo);
			return cb_getCityNo;
		}

		/// <summary>
		/// The int comes back to Java by value, so unlike the string callbacks no reference is
		/// created for the return.
		/// </summary>
		static int n_GetCityNo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the possibly overridden CityNo getter on the managed peer.
			return __this.CityNo;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setCityNo. The _I suffix mirrors the int parameter in the JNI
		/// signature "(I)V".
		/// </summary>
		static Delegate cb_setCityNo_I;
		#pragma warning disable 0169
		static Delegate GetSetCityNo_IHandler ()
		{
			if (cb_setCityNo_I == null)
				cb_setCityNo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCityNo_I);
			return cb_setCityNo_I;
		}

		/// <summary>
		/// Java hands the int by value in p0. Only the object reference needs a peer lookup.
		/// </summary>
		static void n_SetCityNo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CityNo = p0;
		}
		#pragma warning restore 0169

		public virtual unsafe int CityNo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getCityNo' and count(parameter)=0]"
			[Register ("getCityNo", "()I", "GetGetCityNoHandler")]
			get {
				const string __id = "getCityNo.()I";
				
				// A primitive result comes back directly, with no reference to convert or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setCityNo", "(I)V", "GetSetCityNo_IHandler")]
			set {
				const string __id = "setCityNo.(I)V";
				
				// The int is copied into the slot. Nothing is allocated on the Java side, which is
				// why this setter needs no try/finally.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Same routing as the getter: this is a virtual call for exactly this class and a
				// nonvirtual call to this class's Java implementation for a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Lazy delegate for Java calls of getCountryName; same pattern as cb_getCityName.
		/// </summary>
		static Delegate cb_getCountryName;
		#pragma warning disable 0169
		static Delegate GetGetCountryNameHandler ()
		{
			if (cb_getCountryName == null)
				cb_getCountryName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCountryName);
			return cb_getCountryName;
		}

		/// <summary>
		/// Entry point for getCountryName when a managed subclass overrides CountryName.
		/// </summary>
		static IntPtr n_GetCountryName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string for the override's value; the reference passes to the Java
			// caller when this callback returns.
			return JNIEnv.NewString (__this.CountryName);
		}
		#pragma warning restore 0169

		static Delegate cb_setCountryName_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetCountryName_Ljava_lang_String_Handler ()
		{
			if (cb_setCountryName_Ljava_lang_String_ == null)
				cb_setCountryName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCountryName_Ljava_lang_String_);
			return cb_setCountryName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side setCountryName arriving in C#. The string is copied, and the caller's
		/// reference is left untouched.
		/// </summary>
		static void n_SetCountryName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual CountryName setter, so an override sees the value.
			__this.CountryName = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same string handling as CityName, applied to getCountryName and setCountryName. Each
		/// property keeps its own cached method IDs under its own key.
		/// </summary>
		public virtual unsafe string CountryName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getCountryName' and count(parameter)=0]"
			[Register ("getCountryName", "()Ljava/lang/String;", "GetGetCountryNameHandler")]
			get {
				const string __id = "getCountryName.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to C# and frees the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCountryName", "(Ljava/lang/String;)V", "GetSetCountryName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCountryName.(Ljava/lang/String;)V";
				// Local Java string created here; this setter releases it in its finally block.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary Java string whether or not setCountryName succeeded.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for isDstEnable, the boolean getter of DstEnable.
		/// </summary>
		static Delegate cb_isDstEnable;
		#pragma warning disable 0169
		static Delegate GetIsDstEnableHandler ()
		{
			if (cb_isDstEnable == null)
				cb_isDstEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDstEnable);
			return cb_isDstEnable;
		}

		/// <summary>
		/// Returns a C# bool, which is marshalled to Java as a boolean ("Z").
		/// </summary>
		static bool n_IsDstEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual DstEnable, so an override decides the answer Java receives.
			return __this.DstEnable;
		}
		#pragma warning restore 0169

		static Delegate cb_setDstEnable_Z;
		#pragma warning disable 0169
		static Delegate GetSetDstEnable_ZHandler ()
		{
			if (cb_setDstEnable_Z == null)
				cb_setDstEnable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDstEnable_Z);
			return cb_setDstEnable_Z;
		}

		/// <summary>
		/// Java boolean arrives as a C# bool and goes straight to the virtual setter.
		/// </summary>
		static void n_SetDstEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DstEnable = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The Java accessor names differ from the property name: the getter is isDstEnable and the
		/// setter is setDstEnable. Their signatures are "()Z" and "(Z)V", where Z is Java boolean.
		/// </summary>
		public virtual unsafe bool DstEnable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='isDstEnable' and count(parameter)=0]"
			[Register ("isDstEnable", "()Z", "GetIsDstEnableHandler")]
			get {
				const string __id = "isDstEnable.()Z";
				
				// Uses the boolean-specific invoke so the result needs no conversion or cleanup.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDstEnable", "(Z)V", "GetSetDstEnable_ZHandler")]
			set {
				const string __id = "setDstEnable.(Z)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is copied into the argument slot by value.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getDstEndDate, whose value is a java.util.Date, not a C# DateTime.
		/// </summary>
		static Delegate cb_getDstEndDate;
		#pragma warning disable 0169
		static Delegate GetGetDstEndDateHandler ()
		{
			if (cb_getDstEndDate == null)
				cb_getDstEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDstEndDate);
			return cb_getDstEndDate;
		}

		static IntPtr n_GetDstEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the Date that the override returns. The object
			// is shared, not copied.
			return JNIEnv.ToLocalJniHandle (__this.DstEndDate);
		}
		#pragma warning restore 0169

		static Delegate cb_setDstEndDate_Ljava_util_Date_;
		#pragma warning disable 0169
		static Delegate GetSetDstEndDate_Ljava_util_Date_Handler ()
		{
			if (cb_setDstEndDate_Ljava_util_Date_ == null)
				cb_setDstEndDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDstEndDate_Ljava_util_Date_);
			return cb_setDstEndDate_Ljava_util_Date_;
		}

		/// <summary>
		/// Java-side setDstEndDate reaching a C# override; the Date arrives as a raw reference.
		/// </summary>
		static void n_SetDstEndDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Date reference in a C# Date without taking it over. The reference
			// stays owned by the Java caller.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DstEndDate = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Holds a java.util.Date (JNI type "Ljava/util/Date;"). Converting to or from DateTime is
		/// left to callers.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DstEndDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getDstEndDate' and count(parameter)=0]"
			[Register ("getDstEndDate", "()Ljava/util/Date;", "GetGetDstEndDateHandler")]
			get {
				const string __id = "getDstEndDate.()Ljava/util/Date;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as a Java.Util.Date and takes over the local
				// reference, so the wrapper alone controls its lifetime.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDstEndDate", "(Ljava/util/Date;)V", "GetSetDstEndDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setDstEndDate.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the handle of the same Java Date, not a copy. The Java setter
					// receives that very object, and a null value is sent as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Date wrapper alive until setDstEndDate has returned, so its handle
					// stays valid during the call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazy delegate for getDstSetting, an int-valued accessor with the same shape as CityNo.
		/// </summary>
		static Delegate cb_getDstSetting;
		#pragma warning disable 0169
		static Delegate GetGetDstSettingHandler ()
		{
			if (cb_getDstSetting == null)
				cb_getDstSetting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDstSetting);
			return cb_getDstSetting;
		}

		/// <summary>
		/// Callback for Java calls of getDstSetting on an overriding managed subclass.
		/// </summary>
		static int n_GetDstSetting (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DstSetting;
		}
		#pragma warning restore 0169

		static Delegate cb_setDstSetting_I;
		#pragma warning disable 0169
		static Delegate GetSetDstSetting_IHandler ()
		{
			if (cb_setDstSetting_I == null)
				cb_setDstSetting_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDstSetting_I);
			return cb_setDstSetting_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the virtual DstSetting setter.
		/// </summary>
		static void n_SetDstSetting_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DstSetting = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getDstSetting "()I" and setDstSetting "(I)V". Any 32-bit value passes through; no
		/// range is checked on this side.
		/// </summary>
		public virtual unsafe int DstSetting {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getDstSetting' and count(parameter)=0]"
			[Register ("getDstSetting", "()I", "GetGetDstSettingHandler")]
			get {
				const string __id = "getDstSetting.()I";
				
				// The int result needs no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setDstSetting", "(I)V", "GetSetDstSetting_IHandler")]
			set {
				const string __id = "setDstSetting.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copies value into the single argument slot passed to setDstSetting.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getDstStartDate, the Date accessor paired with DstEndDate.
		/// </summary>
		static Delegate cb_getDstStartDate;
		#pragma warning disable 0169
		static Delegate GetGetDstStartDateHandler ()
		{
			if (cb_getDstStartDate == null)
				cb_getDstStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDstStartDate);
			return cb_getDstStartDate;
		}

		static IntPtr n_GetDstStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the override's Date for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.DstStartDate);
		}
		#pragma warning restore 0169

		static Delegate cb_setDstStartDate_Ljava_util_Date_;
		#pragma warning disable 0169
		static Delegate GetSetDstStartDate_Ljava_util_Date_Handler ()
		{
			if (cb_setDstStartDate_Ljava_util_Date_ == null)
				cb_setDstStartDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDstStartDate_Ljava_util_Date_);
			return cb_setDstStartDate_Ljava_util_Date_;
		}

		static void n_SetDstStartDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's Date argument without taking ownership before handing it to the setter.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DstStartDate = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same Date marshalling as DstEndDate, for getDstStartDate and setDstStartDate.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DstStartDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getDstStartDate' and count(parameter)=0]"
			[Register ("getDstStartDate", "()Ljava/util/Date;", "GetGetDstStartDateHandler")]
			get {
				const string __id = "getDstStartDate.()Ljava/util/Date;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference while wrapping it as a C# Date.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDstStartDate", "(Ljava/util/Date;)V", "GetSetDstStartDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setDstStartDate.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a null Java reference; otherwise the existing Date's
					// handle is passed through.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has used its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for getDstStatus, built on first request through GetGetDstStatusHandler.
		/// </summary>
		static Delegate cb_getDstStatus;
		#pragma warning disable 0169
		static Delegate GetGetDstStatusHandler ()
		{
			if (cb_getDstStatus == null)
				cb_getDstStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDstStatus);
			return cb_getDstStatus;
		}

		/// <summary>
		/// Returns the override's DstStatus to Java by value.
		/// </summary>
		static int n_GetDstStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DstStatus;
		}
		#pragma warning restore 0169

		static Delegate cb_setDstStatus_I;
		#pragma warning disable 0169
		static Delegate GetSetDstStatus_IHandler ()
		{
			if (cb_setDstStatus_I == null)
				cb_setDstStatus_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDstStatus_I);
			return cb_setDstStatus_I;
		}

		/// <summary>
		/// Applies Java's int to the virtual DstStatus setter.
		/// </summary>
		static void n_SetDstStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DstStatus = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getDstStatus "()I" and setDstStatus "(I)V"; it follows the same pattern as
		/// DstSetting.
		/// </summary>
		public virtual unsafe int DstStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getDstStatus' and count(parameter)=0]"
			[Register ("getDstStatus", "()I", "GetGetDstStatusHandler")]
			get {
				const string __id = "getDstStatus.()I";
				
				// Plain int result, with no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setDstStatus", "(I)V", "GetSetDstStatus_IHandler")]
			set {
				const string __id = "setDstStatus.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Value copied into the argument slot; no cleanup is needed afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getFmt, whose value is a java.text.SimpleDateFormat object.
		/// </summary>
		static Delegate cb_getFmt;
		#pragma warning disable 0169
		static Delegate GetGetFmtHandler ()
		{
			if (cb_getFmt == null)
				cb_getFmt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFmt);
			return cb_getFmt;
		}

		static IntPtr n_GetFmt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the formatter that the override returns.
			return JNIEnv.ToLocalJniHandle (__this.Fmt);
		}
		#pragma warning restore 0169

		static Delegate cb_setFmt_Ljava_text_SimpleDateFormat_;
		#pragma warning disable 0169
		static Delegate GetSetFmt_Ljava_text_SimpleDateFormat_Handler ()
		{
			if (cb_setFmt_Ljava_text_SimpleDateFormat_ == null)
				cb_setFmt_Ljava_text_SimpleDateFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFmt_Ljava_text_SimpleDateFormat_);
			return cb_setFmt_Ljava_text_SimpleDateFormat_;
		}

		static void n_SetFmt_Ljava_text_SimpleDateFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's SimpleDateFormat argument without taking over the caller's reference.
			global::Java.Text.SimpleDateFormat p0 = global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Fmt = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getFmt and setFmt with type "Ljava/text/SimpleDateFormat;". The setter needs
		/// exactly a SimpleDateFormat, while GetDstTermString accepts any DateFormat, so a value
		/// read from Fmt can be passed there.
		/// </summary>
		public virtual unsafe global::Java.Text.SimpleDateFormat Fmt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getFmt' and count(parameter)=0]"
			[Register ("getFmt", "()Ljava/text/SimpleDateFormat;", "GetGetFmtHandler")]
			get {
				const string __id = "getFmt.()Ljava/text/SimpleDateFormat;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned formatter reference and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setFmt", "(Ljava/text/SimpleDateFormat;)V", "GetSetFmt_Ljava_text_SimpleDateFormat_Handler")]
			set {
				const string __id = "setFmt.(Ljava/text/SimpleDateFormat;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the existing formatter's handle, so the Java side works on the same
					// SimpleDateFormat object, not a copy.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the formatter wrapper alive for the length of the setFmt call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLat, a double-valued accessor.
		/// </summary>
		static Delegate cb_getLat;
		#pragma warning disable 0169
		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLat);
			return cb_getLat;
		}

		/// <summary>
		/// Returns a C# double, which maps directly to Java double ("D").
		/// </summary>
		static double n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lat;
		}
		#pragma warning restore 0169

		static Delegate cb_setLat_D;
		#pragma warning disable 0169
		static Delegate GetSetLat_DHandler ()
		{
			if (cb_setLat_D == null)
				cb_setLat_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLat_D);
			return cb_setLat_D;
		}

		/// <summary>
		/// Java's double argument goes unchanged into the virtual Lat setter.
		/// </summary>
		static void n_SetLat_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lat = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getLat "()D" and setLat "(D)V". Both sides use 64-bit IEEE doubles, so values such
		/// as 35.5 or NaN pass bit for bit, and no range is enforced here.
		/// </summary>
		public virtual unsafe double Lat {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getLat' and count(parameter)=0]"
			[Register ("getLat", "()D", "GetGetLatHandler")]
			get {
				const string __id = "getLat.()D";
				
				// Double-specific invoke, so no boxing or reference handling is involved.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setLat", "(D)V", "GetSetLat_DHandler")]
			set {
				const string __id = "setLat.(D)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double is copied by value into the argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getLng, the counterpart of getLat.
		/// </summary>
		static Delegate cb_getLng;
		#pragma warning disable 0169
		static Delegate GetGetLngHandler ()
		{
			if (cb_getLng == null)
				cb_getLng = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLng);
			return cb_getLng;
		}

		/// <summary>
		/// Returns the override's Lng as a Java double.
		/// </summary>
		static double n_GetLng (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Lng;
		}
		#pragma warning restore 0169

		static Delegate cb_setLng_D;
		#pragma warning disable 0169
		static Delegate GetSetLng_DHandler ()
		{
			if (cb_setLng_D == null)
				cb_setLng_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLng_D);
			return cb_setLng_D;
		}

		/// <summary>
		/// Passes Java's double straight to the virtual Lng setter.
		/// </summary>
		static void n_SetLng_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Lng = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getLng "()D" and setLng "(D)V" with the same unchecked double handling as Lat.
		/// </summary>
		public virtual unsafe double Lng {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getLng' and count(parameter)=0]"
			[Register ("getLng", "()D", "GetGetLngHandler")]
			get {
				const string __id = "getLng.()D";
				
				// The double result is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setLng", "(D)V", "GetSetLng_DHandler")]
			set {
				const string __id = "setLng.(D)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The double is copied into the argument slot by value.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getTag, another string accessor.
		/// </summary>
		static Delegate cb_getTag;
		#pragma warning disable 0169
		static Delegate GetGetTagHandler ()
		{
			if (cb_getTag == null)
				cb_getTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTag);
			return cb_getTag;
		}

		static IntPtr n_GetTag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Makes a new Java string from the override's Tag for the Java caller.
			return JNIEnv.NewString (__this.Tag);
		}
		#pragma warning restore 0169

		static Delegate cb_setTag_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetTag_Ljava_lang_String_Handler ()
		{
			if (cb_setTag_Ljava_lang_String_ == null)
				cb_setTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTag_Ljava_lang_String_);
			return cb_setTag_Ljava_lang_String_;
		}

		static void n_SetTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument into C# without releasing the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Tag = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// String property over getTag and setTag, using the same conversions as CityName.
		/// </summary>
		public virtual unsafe string Tag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getTag' and count(parameter)=0]"
			[Register ("getTag", "()Ljava/lang/String;", "GetGetTagHandler")]
			get {
				const string __id = "getTag.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned string to C# and frees the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTag", "(Ljava/lang/String;)V", "GetSetTag_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTag.(Ljava/lang/String;)V";
				// The temporary Java string for value is freed in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary string even if setTag throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getTimeZoneMinute.
		/// </summary>
		static Delegate cb_getTimeZoneMinute;
		#pragma warning disable 0169
		static Delegate GetGetTimeZoneMinuteHandler ()
		{
			if (cb_getTimeZoneMinute == null)
				cb_getTimeZoneMinute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeZoneMinute);
			return cb_getTimeZoneMinute;
		}

		/// <summary>
		/// Returns the override's TimeZoneMinute to Java by value.
		/// </summary>
		static int n_GetTimeZoneMinute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeZoneMinute;
		}
		#pragma warning restore 0169

		static Delegate cb_setTimeZoneMinute_I;
		#pragma warning disable 0169
		static Delegate GetSetTimeZoneMinute_IHandler ()
		{
			if (cb_setTimeZoneMinute_I == null)
				cb_setTimeZoneMinute_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeZoneMinute_I);
			return cb_setTimeZoneMinute_I;
		}

		/// <summary>
		/// Passes Java's int to the virtual TimeZoneMinute setter.
		/// </summary>
		static void n_SetTimeZoneMinute_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeZoneMinute = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getTimeZoneMinute "()I" and setTimeZoneMinute "(I)V". Negative values pass through
		/// unchanged, since Java int is signed.
		/// </summary>
		public virtual unsafe int TimeZoneMinute {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getTimeZoneMinute' and count(parameter)=0]"
			[Register ("getTimeZoneMinute", "()I", "GetGetTimeZoneMinuteHandler")]
			get {
				const string __id = "getTimeZoneMinute.()I";
				
				// Plain int result with no cleanup.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeZoneMinute", "(I)V", "GetSetTimeZoneMinute_IHandler")]
			set {
				const string __id = "setTimeZoneMinute.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copies value into the slot for setTimeZoneMinute.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeZoneMinuteDSTOff.
		/// </summary>
		static Delegate cb_getTimeZoneMinuteDSTOff;
		#pragma warning disable 0169
		static Delegate GetGetTimeZoneMinuteDSTOffHandler ()
		{
			if (cb_getTimeZoneMinuteDSTOff == null)
				cb_getTimeZoneMinuteDSTOff = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeZoneMinuteDSTOff);
			return cb_getTimeZoneMinuteDSTOff;
		}

		/// <summary>
		/// Returns the override's TimeZoneMinuteDSTOff value to Java.
		/// </summary>
		static int n_GetTimeZoneMinuteDSTOff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeZoneMinuteDSTOff;
		}
		#pragma warning restore 0169

		static Delegate cb_setTimeZoneMinuteDSTOff_I;
		#pragma warning disable 0169
		static Delegate GetSetTimeZoneMinuteDSTOff_IHandler ()
		{
			if (cb_setTimeZoneMinuteDSTOff_I == null)
				cb_setTimeZoneMinuteDSTOff_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeZoneMinuteDSTOff_I);
			return cb_setTimeZoneMinuteDSTOff_I;
		}

		/// <summary>
		/// Forwards Java's int to the virtual TimeZoneMinuteDSTOff setter.
		/// </summary>
		static void n_SetTimeZoneMinuteDSTOff_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeZoneMinuteDSTOff = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getTimeZoneMinuteDSTOff "()I" and setTimeZoneMinuteDSTOff "(I)V". It is stored and
		/// read independently of TimeZoneMinute on this side.
		/// </summary>
		public virtual unsafe int TimeZoneMinuteDSTOff {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getTimeZoneMinuteDSTOff' and count(parameter)=0]"
			[Register ("getTimeZoneMinuteDSTOff", "()I", "GetGetTimeZoneMinuteDSTOffHandler")]
			get {
				const string __id = "getTimeZoneMinuteDSTOff.()I";
				
				// The int result comes back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeZoneMinuteDSTOff", "(I)V", "GetSetTimeZoneMinuteDSTOff_IHandler")]
			set {
				const string __id = "setTimeZoneMinuteDSTOff.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Value goes by copy into the setter's argument slot.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getUtcDate, a java.util.Date accessor.
		/// </summary>
		static Delegate cb_getUtcDate;
		#pragma warning disable 0169
		static Delegate GetGetUtcDateHandler ()
		{
			if (cb_getUtcDate == null)
				cb_getUtcDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUtcDate);
			return cb_getUtcDate;
		}

		static IntPtr n_GetUtcDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the override's UtcDate object.
			return JNIEnv.ToLocalJniHandle (__this.UtcDate);
		}
		#pragma warning restore 0169

		static Delegate cb_setUtcDate_Ljava_util_Date_;
		#pragma warning disable 0169
		static Delegate GetSetUtcDate_Ljava_util_Date_Handler ()
		{
			if (cb_setUtcDate_Ljava_util_Date_ == null)
				cb_setUtcDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUtcDate_Ljava_util_Date_);
			return cb_setUtcDate_Ljava_util_Date_;
		}

		static void n_SetUtcDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's Date argument without taking ownership of the caller's reference.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UtcDate = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same Date marshalling as DstStartDate and DstEndDate, for getUtcDate and setUtcDate.
		/// </summary>
		public virtual unsafe global::Java.Util.Date UtcDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getUtcDate' and count(parameter)=0]"
			[Register ("getUtcDate", "()Ljava/util/Date;", "GetGetUtcDateHandler")]
			get {
				const string __id = "getUtcDate.()Ljava/util/Date;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Date and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUtcDate", "(Ljava/util/Date;)V", "GetSetUtcDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setUtcDate.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the same Date's handle, or a null reference for null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Date wrapper alive until setUtcDate returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getWtId.
		/// </summary>
		static Delegate cb_getWtId;
		#pragma warning disable 0169
		static Delegate GetGetWtIdHandler ()
		{
			if (cb_getWtId == null)
				cb_getWtId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWtId);
			return cb_getWtId;
		}

		/// <summary>
		/// Returns the override's WtId to Java by value.
		/// </summary>
		static int n_GetWtId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WtId;
		}
		#pragma warning restore 0169

		static Delegate cb_setWtId_I;
		#pragma warning disable 0169
		static Delegate GetSetWtId_IHandler ()
		{
			if (cb_setWtId_I == null)
				cb_setWtId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWtId_I);
			return cb_setWtId_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the virtual WtId setter.
		/// </summary>
		static void n_SetWtId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WtId = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Maps getWtId "()I" and setWtId "(I)V".
		/// </summary>
		public virtual unsafe int WtId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getWtId' and count(parameter)=0]"
			[Register ("getWtId", "()I", "GetGetWtIdHandler")]
			get {
				const string __id = "getWtId.()I";
				
				// The int result needs no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setWtId", "(I)V", "GetSetWtId_IHandler")]
			set {
				const string __id = "setWtId.(I)V";
				
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Copies value into the argument slot for setWtId.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for canEqual, the one-argument boolean method below.
		/// </summary>
		static Delegate cb_canEqual_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		/// <summary>
		/// Callback for Java calls of canEqual when a managed subclass overrides CanEqual.
		/// </summary>
		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument may be any Java object, so it is wrapped as plain Java.Lang.Object
			// without taking over the caller's reference.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CanEqual (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
		{
			// Signature "(Ljava/lang/Object;)Z": one java.lang.Object parameter and a boolean
			// result. p0 is a Java.Lang.Object, so any Java-backed C# object can be passed.
			const string __id = "canEqual.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent to Java as a null reference; its handling is left to the Java
				// method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The boolean result is returned directly and needs no cleanup.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive until canEqual has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for getCityNameBinary, which returns a Java byte array.
		/// </summary>
		static Delegate cb_getCityNameBinary;
		#pragma warning disable 0169
		static Delegate GetGetCityNameBinaryHandler ()
		{
			if (cb_getCityNameBinary == null)
				cb_getCityNameBinary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCityNameBinary);
			return cb_getCityNameBinary;
		}

		static IntPtr n_GetCityNameBinary (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the override's managed byte[] into a new Java byte array that is
			// returned to Java.
			return JNIEnv.NewArray (__this.GetCityNameBinary ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getCityNameBinary' and count(parameter)=0]"
		[Register ("getCityNameBinary", "()[B", "GetGetCityNameBinaryHandler")]
		public virtual unsafe byte[] GetCityNameBinary ()
		{
			// Signature "()[B": no parameters, returns byte[].
			const string __id = "getCityNameBinary.()[B";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[] and frees the local
			// reference. Writing into the returned array does not change any Java-side array.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached delegate for getDstTermString, which takes a formatter and returns a string.
		/// </summary>
		static Delegate cb_getDstTermString_Ljava_text_DateFormat_;
		#pragma warning disable 0169
		static Delegate GetGetDstTermString_Ljava_text_DateFormat_Handler ()
		{
			if (cb_getDstTermString_Ljava_text_DateFormat_ == null)
				cb_getDstTermString_Ljava_text_DateFormat_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDstTermString_Ljava_text_DateFormat_);
			return cb_getDstTermString_Ljava_text_DateFormat_;
		}

		static IntPtr n_GetDstTermString_Ljava_text_DateFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's DateFormat without taking over its reference, then calls the
			// override with it.
			global::Java.Text.DateFormat p0 = global::Java.Lang.Object.GetObject<global::Java.Text.DateFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Turns the override's string result into a new Java string for the caller.
			return JNIEnv.NewString (__this.GetDstTermString (p0));
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='getDstTermString' and count(parameter)=1 and parameter[1][@type='java.text.DateFormat']]"
		[Register ("getDstTermString", "(Ljava/text/DateFormat;)Ljava/lang/String;", "GetGetDstTermString_Ljava_text_DateFormat_Handler")]
		public virtual unsafe string GetDstTermString (global::Java.Text.DateFormat p0)
		{
			// Signature "(Ljava/text/DateFormat;)Ljava/lang/String;": one DateFormat in, one
			// String out. Any DateFormat subclass, such as the SimpleDateFormat from Fmt, matches
			// it.
			const string __id = "getDstTermString.(Ljava/text/DateFormat;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the formatter's handle, or a null reference when p0 is null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the resulting Java string and frees its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the formatter wrapper alive until the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setCityNameBinary, which takes a byte array.
		/// </summary>
		static Delegate cb_setCityNameBinary_arrayB;
		#pragma warning disable 0169
		static Delegate GetSetCityNameBinary_arrayBHandler ()
		{
			if (cb_setCityNameBinary_arrayB == null)
				cb_setCityNameBinary_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCityNameBinary_arrayB);
			return cb_setCityNameBinary_arrayB;
		}

		/// <summary>
		/// Java passes its byte array as a raw reference. The callback copies it in, calls the
		/// override, and copies the result back.
		/// </summary>
		static void n_SetCityNameBinary_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array's contents into a new managed byte[]; the caller's reference
			// is not released.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetCityNameBinary (p0);
			// Writes the managed array back into the Java array, so changes the override made to
			// p0 reach the Java caller's array. For example, setting p0[0] to 5 shows up as 5 in
			// Java.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.model']/class[@name='GVWWorldTimeInfoModel']/method[@name='setCityNameBinary' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setCityNameBinary", "([B)V", "GetSetCityNameBinary_arrayBHandler")]
		public virtual unsafe void SetCityNameBinary (byte[] p0)
		{
			// Signature "([B)V": takes byte[] and returns void.
			const string __id = "setCityNameBinary.([B)V";
			// Copies p0 into a new Java byte array, owned by this method as a local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release run only for a non-null p0; a null argument skips both.
				if (p0 != null) {
					// Copies the Java array back into p0 after the call, so any writes the Java
					// method made to the array are visible in the caller's byte[], even when the
					// call threw.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the temporary Java array once its contents have been copied back.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back is complete.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
