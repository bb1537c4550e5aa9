/*
 * Wraps a Java tide-point model object so managed code can read and write its fields through
 * ordinary properties, and lets Java reach managed overrides of those properties. Each property
 * accessor calls the matching Java getter or setter through the shared `_members` table, which
 * finds the method by a "name.signature" id. Each static `n_` method is the reverse path: it finds
 * the managed peer for an incoming Java reference and calls the virtual property, so a managed
 * subclass can answer Java callers. The `Get...Handler` methods build those callback delegates
 * lazily and cache them in static fields. Strings cross as fresh Java strings that the setters
 * delete after the call, and object arguments pass their existing handle and are kept alive until
 * the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	/// <summary>
	/// Binds this managed type to the Java class by its JNI name. `DoNotGenerateAcw=true` means no
	/// Java callable wrapper is produced for it, because the Java class already exists on the Java
	/// side.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/FMTidePointModel", DoNotGenerateAcw=true)]
	public class FMTidePointModel : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class object held by `_members`. It hides the base member of the same
		/// name, so code inside this type resolves statics against this class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` the member table for this class, so inherited JNI
		/// calls resolve method ids against this Java class rather than a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the base class compares the instance against when it decides how
		/// to dispatch calls. It must stay in step with `ThresholdType` below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with `ThresholdClass`. The invoke helpers compare the instance's
		/// runtime type with this to choose between a virtual and a non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Single per-type table of Java method and field ids, created once when the type is
		/// initialised. The JNI name here must match the `Register` attribute on the class, or
		/// every lookup by `__id` fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/FMTidePointModel", typeof (FMTidePointModel));

		/// <summary>
		/// Wraps a Java reference that already exists. `transfer` says whether this wrapper takes
		/// over the reference or leaves it with the caller, for example `DoNotTransfer` when the
		/// caller keeps ownership.
		/// </summary>
		protected FMTidePointModel (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object with the no-argument constructor "()V" and binds it to this
		/// wrapper. The base call passes `IntPtr.Zero` so that no handle is attached yet.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FMTidePointModel () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the base constructor has bound this peer to a Java
			// object, for instance when Java created the object first. Creating a second Java
			// instance then would orphan the first one, so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java instance. Passing `GetType()` lets a managed subclass be
				// created as its own Java type rather than always as this class.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Attaches the new reference to this wrapper. `TransferLocalRef` makes the wrapper
				// take over the local reference and release it, so the caller must not delete it
				// again.
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object. It comes after `SetHandle` so
				// the peer is already registered if the Java constructor calls back into managed
				// code.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}




		/// <summary>
		/// Cached callback delegate for Java's `getAreaName`, null until the runtime first asks for
		/// it.
		/// </summary>
		static Delegate cb_getAreaName;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's `Register` attribute. The runtime calls it when it registers
		/// native methods for a managed subclass that overrides `AreaName`. The null check builds
		/// the delegate on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetGetAreaNameHandler ()
		{
			if (cb_getAreaName == null)
				cb_getAreaName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAreaName);
			return cb_getAreaName;
		}

		/// <summary>
		/// Entry point when Java calls `getAreaName` on an object whose managed peer overrides it.
		/// `DoNotTransfer` leaves the incoming reference owned by the JNI frame. The managed string
		/// is returned to Java as a new local Java string.
		/// </summary>
		static IntPtr n_GetAreaName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AreaName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java's `setAreaName(String)`. It follows the same
		/// build-once-then-reuse rule as the getter delegate.
		/// </summary>
		static Delegate cb_setAreaName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate named by the setter's `Register` attribute, creating it the first
		/// time it is needed.
		/// </summary>
		static Delegate GetSetAreaName_Ljava_lang_String_Handler ()
		{
			if (cb_setAreaName_Ljava_lang_String_ == null)
				cb_setAreaName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAreaName_Ljava_lang_String_);
			return cb_setAreaName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for `setAreaName`. The incoming string is copied without releasing
		/// the caller's reference, then assigned through the virtual property, so a managed
		/// override sees the value.
		/// </summary>
		static void n_SetAreaName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AreaName = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java object's area name by calling its `getAreaName` and
		/// `setAreaName` methods. No value is cached on the managed side, so each read crosses into
		/// Java.
		/// </summary>
		public virtual unsafe string AreaName {
			[global::Android.Runtime.Register ("getAreaName", "()Ljava/lang/String;", "GetGetAreaNameHandler")]
			get {
				// Lookup key is the method name and its JNI signature joined by a dot.
				// "()Ljava/lang/String;" means no arguments and a `java.lang.String` result.
				const string __id = "getAreaName.()Ljava/lang/String;";
			
				try {
					// `InvokeVirtualObjectMethod` returns a local reference to the Java string.
					// `TransferLocalRef` lets `GetString` copy it into a managed string and then
					// release the local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// "(Ljava/lang/String;)V" means one `String` argument and no return value.
			[global::Android.Runtime.Register ("setAreaName", "(Ljava/lang/String;)V", "GetSetAreaName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAreaName.(Ljava/lang/String;)V";
			
				// Every assignment makes a fresh local Java string from the managed value, and
				// that local reference is released in the `finally` below.
				IntPtr native_value = JNIEnv.NewString (value);
				// One-slot argument array on the stack. It holds only the string handle and lives
				// just for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local string reference even if the Java setter throws. Without
					// this, repeated sets would pile up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getCountry`. It follows the same pattern as the `AreaName`
		/// callbacks.
		/// </summary>
		static Delegate cb_getCountry;
#pragma warning disable 0169
		static Delegate GetGetCountryHandler ()
		{
			if (cb_getCountry == null)
				cb_getCountry = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountry);
			return cb_getCountry;
		}

		/// <summary>
		/// Serves Java's `getCountry` from the managed `Country` property and returns a new local
		/// Java string.
		/// </summary>
		static IntPtr n_GetCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Country);
		}
#pragma warning restore 0169

		static Delegate cb_setCountry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCountry_Ljava_lang_String_Handler ()
		{
			if (cb_setCountry_Ljava_lang_String_ == null)
				cb_setCountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCountry_Ljava_lang_String_);
			return cb_setCountry_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and stores it through the virtual `Country` setter.
		/// </summary>
		static void n_SetCountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Country = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Country field of the Java object. Reads and writes go straight to `getCountry` and
		/// `setCountry`, with the same string ownership rules as `AreaName`.
		/// </summary>
		public virtual unsafe string Country {
			[global::Android.Runtime.Register ("getCountry", "()Ljava/lang/String;", "GetGetCountryHandler")]
			get {
				const string __id = "getCountry.()Ljava/lang/String;";
			
				try {
					// Local result reference is released once it has been copied into a managed
					// string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCountry", "(Ljava/lang/String;)V", "GetSetCountry_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCountry.(Ljava/lang/String;)V";
			
				// Fresh Java string for this call only, deleted in the `finally` block after the
				// Java setter returns.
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
		/// Cached delegate for Java's `getDate`, which returns a `java.util.Date` object rather
		/// than a string.
		/// </summary>
		static Delegate cb_getDate;
#pragma warning disable 0169
		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDate);
			return cb_getDate;
		}

		/// <summary>
		/// Serves Java's `getDate` from the managed `Date` property.
		/// </summary>
		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` hands back a new local reference to the `Date`'s Java object.
			// Java therefore receives its own reference and does not borrow the wrapper's.
			return JNIEnv.ToLocalJniHandle (__this.Date);
		}
#pragma warning restore 0169

		static Delegate cb_setDate_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetDate_Ljava_util_Date_Handler ()
		{
			if (cb_setDate_Ljava_util_Date_ == null)
				cb_setDate_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDate_Ljava_util_Date_);
			return cb_setDate_Ljava_util_Date_;
		}

		/// <summary>
		/// Java-to-managed path for `setDate`.
		/// </summary>
		static void n_SetDate_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `GetObject` finds or creates the managed wrapper for the incoming `Date` without
			// taking over the caller's reference.
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Date = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// `Date` value held by the Java object, exposed as the bound `Java.Util.Date` wrapper type
		/// rather than a .NET `DateTime`.
		/// </summary>
		public virtual unsafe global::Java.Util.Date Date {
			[global::Android.Runtime.Register ("getDate", "()Ljava/util/Date;", "GetGetDateHandler")]
			get {
				const string __id = "getDate.()Ljava/util/Date;";
			
				try {
					// Wraps the returned local reference. `TransferLocalRef` makes the resulting
					// wrapper own it, so nothing is deleted here.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDate", "(Ljava/util/Date;)V", "GetSetDate_Ljava_util_Date_Handler")]
			set {
				const string __id = "setDate.(Ljava/util/Date;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes `IntPtr.Zero`, which Java receives as null. Otherwise the existing
				// handle of the `Date` wrapper is passed and no new reference is created.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps `value` reachable until the Java call has returned, so the handle
					// passed above is not released by a collection in the middle of the call.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `isDst`. The "is" prefix follows the Java bean naming for
		/// boolean getters.
		/// </summary>
		static Delegate cb_isDst;
#pragma warning disable 0169
		static Delegate GetIsDstHandler ()
		{
			if (cb_isDst == null)
				cb_isDst = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDst);
			return cb_isDst;
		}

		/// <summary>
		/// Returns the managed `Dst` value to Java. Booleans pass by value, so no references are
		/// involved.
		/// </summary>
		static bool n_IsDst (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Dst;
		}
#pragma warning restore 0169

		static Delegate cb_setDst_Z;
#pragma warning disable 0169
		static Delegate GetSetDst_ZHandler ()
		{
			if (cb_setDst_Z == null)
				cb_setDst_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDst_Z);
			return cb_setDst_Z;
		}

		/// <summary>
		/// Stores the boolean from Java through the virtual `Dst` setter.
		/// </summary>
		static void n_SetDst_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dst = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag of the Java object. The getter maps to `isDst` ("()Z": no arguments,
		/// boolean result) and the setter to `setDst` ("(Z)V").
		/// </summary>
		public virtual unsafe bool Dst {
			[global::Android.Runtime.Register ("isDst", "()Z", "GetIsDstHandler")]
			get {
				const string __id = "isDst.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDst", "(Z)V", "GetSetDst_ZHandler")]
			set {
				const string __id = "setDst.(Z)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Primitive argument is copied into the slot by value, so nothing needs releasing
				// after the call.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getLatitude`, which returns a double.
		/// </summary>
		static Delegate cb_getLatitude;
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitude);
			return cb_getLatitude;
		}

		/// <summary>
		/// Serves Java's `getLatitude` from the managed property.
		/// </summary>
		static double n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Latitude;
		}
#pragma warning restore 0169

		static Delegate cb_setLatitude_D;
#pragma warning disable 0169
		static Delegate GetSetLatitude_DHandler ()
		{
			if (cb_setLatitude_D == null)
				cb_setLatitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLatitude_D);
			return cb_setLatitude_D;
		}

		/// <summary>
		/// Stores the double from Java through the virtual `Latitude` setter.
		/// </summary>
		static void n_SetLatitude_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Latitude = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Latitude as a Java double ("D"), read by `getLatitude` and written by `setLatitude`,
		/// with no conversion on the managed side.
		/// </summary>
		public virtual unsafe double Latitude {
			[global::Android.Runtime.Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				const string __id = "getLatitude.()D";
			
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler")]
			set {
				const string __id = "setLatitude.(D)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getLocation`, which returns an `android.location.Location`.
		/// </summary>
		static Delegate cb_getLocation;
#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		/// <summary>
		/// Gives Java a new local reference to the `Location` returned by the managed property.
		/// </summary>
		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only from managed code: only `getLocation` is bound here, so only the getter can be
		/// overridden and called across the bridge.
		/// </summary>
		public virtual unsafe global::Android.Locations.Location Location {
			[global::Android.Runtime.Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Landroid/location/Location;";
			
				try {
					// Wraps the returned `Location` reference. The wrapper takes over the local
					// reference because of `TransferLocalRef`.
					return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getLongitude`.
		/// </summary>
		static Delegate cb_getLongitude;
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitude);
			return cb_getLongitude;
		}

		/// <summary>
		/// Serves Java's `getLongitude` from the managed property.
		/// </summary>
		static double n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Longitude;
		}
#pragma warning restore 0169

		static Delegate cb_setLongitude_D;
#pragma warning disable 0169
		static Delegate GetSetLongitude_DHandler ()
		{
			if (cb_setLongitude_D == null)
				cb_setLongitude_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLongitude_D);
			return cb_setLongitude_D;
		}

		/// <summary>
		/// Stores the double from Java through the virtual `Longitude` setter.
		/// </summary>
		static void n_SetLongitude_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Longitude = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Longitude as a Java double, with the same direct getter and setter calls as `Latitude`.
		/// </summary>
		public virtual unsafe double Longitude {
			[global::Android.Runtime.Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				const string __id = "getLongitude.()D";
			
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler")]
			set {
				const string __id = "setLongitude.(D)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getName`.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Returns the managed `Name` value to Java as a new local Java string.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static Delegate cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and assigns it through the virtual `Name` setter.
		/// </summary>
		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Name = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Name field of the Java object, with string handling identical to `AreaName`.
		/// </summary>
		public virtual unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
			
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setName.(Ljava/lang/String;)V";
			
				// Temporary Java string, deleted in the `finally` block once `setName` returns.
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
		/// Cached delegate for Java's `getPortId`, which returns an int ("I").
		/// </summary>
		static Delegate cb_getPortId;
#pragma warning disable 0169
		static Delegate GetGetPortIdHandler ()
		{
			if (cb_getPortId == null)
				cb_getPortId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPortId);
			return cb_getPortId;
		}

		/// <summary>
		/// Serves Java's `getPortId` from the managed property.
		/// </summary>
		static int n_GetPortId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PortId;
		}
#pragma warning restore 0169

		static Delegate cb_setPortId_I;
#pragma warning disable 0169
		static Delegate GetSetPortId_IHandler ()
		{
			if (cb_setPortId_I == null)
				cb_setPortId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPortId_I);
			return cb_setPortId_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual `PortId` setter.
		/// </summary>
		static void n_SetPortId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PortId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Integer port id of the Java object. For example, the id "getPortId.()I" selects
		/// `getPortId`, taking no arguments and returning an int.
		/// </summary>
		public virtual unsafe int PortId {
			[global::Android.Runtime.Register ("getPortId", "()I", "GetGetPortIdHandler")]
			get {
				const string __id = "getPortId.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPortId", "(I)V", "GetSetPortId_IHandler")]
			set {
				const string __id = "setPortId.(I)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getPortListId`.
		/// </summary>
		static Delegate cb_getPortListId;
#pragma warning disable 0169
		static Delegate GetGetPortListIdHandler ()
		{
			if (cb_getPortListId == null)
				cb_getPortListId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPortListId);
			return cb_getPortListId;
		}

		/// <summary>
		/// Serves Java's `getPortListId` from the managed property.
		/// </summary>
		static int n_GetPortListId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PortListId;
		}
#pragma warning restore 0169

		static Delegate cb_setPortListId_I;
#pragma warning disable 0169
		static Delegate GetSetPortListId_IHandler ()
		{
			if (cb_setPortListId_I == null)
				cb_setPortListId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPortListId_I);
			return cb_setPortListId_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual `PortListId` setter.
		/// </summary>
		static void n_SetPortListId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PortListId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Second integer id on the Java object, kept separate from `PortId`. Each has its own Java
		/// getter and setter.
		/// </summary>
		public virtual unsafe int PortListId {
			[global::Android.Runtime.Register ("getPortListId", "()I", "GetGetPortListIdHandler")]
			get {
				const string __id = "getPortListId.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPortListId", "(I)V", "GetSetPortListId_IHandler")]
			set {
				const string __id = "setPortListId.(I)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `getTideDate`. Unlike `Date`, this value is a string.
		/// </summary>
		static Delegate cb_getTideDate;
#pragma warning disable 0169
		static Delegate GetGetTideDateHandler ()
		{
			if (cb_getTideDate == null)
				cb_getTideDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTideDate);
			return cb_getTideDate;
		}

		/// <summary>
		/// Returns the managed `TideDate` string to Java as a new local Java string.
		/// </summary>
		static IntPtr n_GetTideDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TideDate);
		}
#pragma warning restore 0169

		static Delegate cb_setTideDate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTideDate_Ljava_lang_String_Handler ()
		{
			if (cb_setTideDate_Ljava_lang_String_ == null)
				cb_setTideDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTideDate_Ljava_lang_String_);
			return cb_setTideDate_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string and assigns it through the virtual `TideDate` setter.
		/// </summary>
		static void n_SetTideDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TideDate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Tide date held as a plain Java string. No parsing or formatting happens on the managed
		/// side.
		/// </summary>
		public virtual unsafe string TideDate {
			[global::Android.Runtime.Register ("getTideDate", "()Ljava/lang/String;", "GetGetTideDateHandler")]
			get {
				const string __id = "getTideDate.()Ljava/lang/String;";
			
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTideDate", "(Ljava/lang/String;)V", "GetSetTideDate_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTideDate.(Ljava/lang/String;)V";
			
				// Temporary Java string for `setTideDate`, released in the `finally` block.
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
		/// Cached delegate for Java's `getTideHour`.
		/// </summary>
		static Delegate cb_getTideHour;
#pragma warning disable 0169
		static Delegate GetGetTideHourHandler ()
		{
			if (cb_getTideHour == null)
				cb_getTideHour = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTideHour);
			return cb_getTideHour;
		}

		/// <summary>
		/// Returns the managed `TideHour` string to Java.
		/// </summary>
		static IntPtr n_GetTideHour (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TideHour);
		}
#pragma warning restore 0169

		static Delegate cb_setTideHour_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTideHour_Ljava_lang_String_Handler ()
		{
			if (cb_setTideHour_Ljava_lang_String_ == null)
				cb_setTideHour_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTideHour_Ljava_lang_String_);
			return cb_setTideHour_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into the virtual `TideHour` setter.
		/// </summary>
		static void n_SetTideHour_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TideHour = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Hour value stored as a string, not a number, so callers get back exactly the text the
		/// Java object holds.
		/// </summary>
		public virtual unsafe string TideHour {
			[global::Android.Runtime.Register ("getTideHour", "()Ljava/lang/String;", "GetGetTideHourHandler")]
			get {
				const string __id = "getTideHour.()Ljava/lang/String;";
			
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTideHour", "(Ljava/lang/String;)V", "GetSetTideHour_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTideHour.(Ljava/lang/String;)V";
			
				// Temporary Java string for `setTideHour`, deleted after the call.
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
		/// Cached delegate for Java's `getTideMinute`.
		/// </summary>
		static Delegate cb_getTideMinute;
#pragma warning disable 0169
		static Delegate GetGetTideMinuteHandler ()
		{
			if (cb_getTideMinute == null)
				cb_getTideMinute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTideMinute);
			return cb_getTideMinute;
		}

		/// <summary>
		/// Returns the managed `TideMinute` string to Java.
		/// </summary>
		static IntPtr n_GetTideMinute (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TideMinute);
		}
#pragma warning restore 0169

		static Delegate cb_setTideMinute_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTideMinute_Ljava_lang_String_Handler ()
		{
			if (cb_setTideMinute_Ljava_lang_String_ == null)
				cb_setTideMinute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTideMinute_Ljava_lang_String_);
			return cb_setTideMinute_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into the virtual `TideMinute` setter.
		/// </summary>
		static void n_SetTideMinute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TideMinute = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Minute value stored as a string, with the same ownership rules as `TideHour`.
		/// </summary>
		public virtual unsafe string TideMinute {
			[global::Android.Runtime.Register ("getTideMinute", "()Ljava/lang/String;", "GetGetTideMinuteHandler")]
			get {
				const string __id = "getTideMinute.()Ljava/lang/String;";
			
				try {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTideMinute", "(Ljava/lang/String;)V", "GetSetTideMinute_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTideMinute.(Ljava/lang/String;)V";
			
				// Temporary Java string for `setTideMinute`, deleted after the call.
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
		/// Cached delegate for Java's `getTimeTiff`, which returns an int.
		/// </summary>
		static Delegate cb_getTimeTiff;
#pragma warning disable 0169
		static Delegate GetGetTimeTiffHandler ()
		{
			if (cb_getTimeTiff == null)
				cb_getTimeTiff = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeTiff);
			return cb_getTimeTiff;
		}

		/// <summary>
		/// Serves Java's `getTimeTiff` from the managed property.
		/// </summary>
		static int n_GetTimeTiff (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeTiff;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeTiff_I;
#pragma warning disable 0169
		static Delegate GetSetTimeTiff_IHandler ()
		{
			if (cb_setTimeTiff_I == null)
				cb_setTimeTiff_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeTiff_I);
			return cb_setTimeTiff_I;
		}

		/// <summary>
		/// Stores the int from Java through the virtual `TimeTiff` setter.
		/// </summary>
		static void n_SetTimeTiff_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TimeTiff = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// `TimeTiff` is an int on the Java object, read and written directly with the "()I" and
		/// "(I)V" signatures.
		/// </summary>
		public virtual unsafe int TimeTiff {
			[global::Android.Runtime.Register ("getTimeTiff", "()I", "GetGetTimeTiffHandler")]
			get {
				const string __id = "getTimeTiff.()I";
			
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setTimeTiff", "(I)V", "GetSetTimeTiff_IHandler")]
			set {
				const string __id = "setTimeTiff.(I)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's `canEqual(Object)`, which returns a boolean.
		/// </summary>
		static Delegate cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed path for `canEqual`. It wraps the argument without owning it and returns
		/// whatever the virtual `CanEqual` decides, so a managed override answers Java's calls.
		/// </summary>
		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.FMTidePointModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.CanEqual (p0);
			return __result;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's `canEqual` with any Java object and returns its boolean result. The
		/// comparison rule itself lives in the Java method or in a managed override.
		/// </summary>
		[global::Android.Runtime.Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
		{
			const string __id = "canEqual.(Ljava/lang/Object;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as `IntPtr.Zero`, so Java receives a null argument. Otherwise the
				// wrapper's existing handle is used as it is.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps `p0` alive until after the Java call, so its handle stays valid for the
				// whole invocation.
				GC.KeepAlive (p0);
			}
		}

	}
}
