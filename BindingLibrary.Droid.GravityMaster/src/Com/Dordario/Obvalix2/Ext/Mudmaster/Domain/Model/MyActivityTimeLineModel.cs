/*
 * Exposes a Java timeline-model object to managed code as a Java.Lang.Object peer, and each
 * property forwards to a Java getter or setter through JNI. The static _members table finds the
 * Java class and caches method IDs. Those IDs are keyed by strings that join a method name to its
 * JNI signature, and the properties, the constructor and CanEqual all call through it. Calls also
 * run the other way. The Register attribute on each accessor and on CanEqual names a static
 * connector that builds and caches a delegate on first use. That delegate's n_ method finds the
 * managed peer for a Java this pointer and reads or writes the matching property. Strings and
 * objects cross the boundary as JNI references, and JniHandleOwnership at each call decides who
 * releases them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/domain/model/MyActivityTimeLineModel", DoNotGenerateAcw=true)]
	public class MyActivityTimeLineModel : global::Java.Lang.Object {
		/// <summary>
		/// Reads the Java class handle from _members instead of storing its own, so every class
		/// lookup for this type shares one cached class reference. The new modifier hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so base Java.Lang.Object operations resolve
		/// methods against this Java class rather than a parent class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type of this binding.
		/// The binding runtime compares them with an instance's runtime type to tell a plain
		/// binding object from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is this class and not GetType(),
		/// so subclasses report the same threshold.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value says
		/// whether this wrapper takes over the passed reference, makes its own, or leaves it alone.
		/// </summary>
		protected MyActivityTimeLineModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The one static member table for this class. The string is the JNI class name used to
		/// find the Java class, and the type ties it to this binding; every __id string below is
		/// resolved and cached against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/domain/model/MyActivityTimeLineModel", typeof (MyActivityTimeLineModel));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/constructor[@name='MyActivityTimeLineModel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe MyActivityTimeLineModel (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means the runtime is binding this wrapper to a Java
			// object that already exists, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// One stack slot for the single int argument. The constructor signature (I)V matches
			// it: one int in, no result.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// StartCreateInstance gets a new Java object for GetType(), which may be a managed
			// subclass of this binding.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			// The handle is set between the start and finish calls so the peer is already bound if
			// Java construction calls back into managed code. TransferLocalRef lets the peer take
			// over and release the local reference returned by the start call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same (I)V signature and the same argument buffer that
			// the start call used.
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the getAltitudeString connector. It stays null until the runtime
		/// first asks for it and is never reset in this class.
		/// </summary>
		static Delegate cb_getAltitudeString;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute. The runtime calls it when it
		/// registers native methods for a managed subclass, and the delegate is built only when the
		/// cache is still null.
		/// </summary>
		static Delegate GetGetAltitudeStringHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAltitudeString so managed exceptions are
			// handled at the JNI boundary. The cast fixes the delegate's shape: env and this
			// pointers in, one reference out.
			if (cb_getAltitudeString == null)
				cb_getAltitudeString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAltitudeString);
			return cb_getAltitudeString;
		}

		/// <summary>
		/// Java reaches this method through the registered delegate. It looks up the managed peer
		/// for native__this without taking ownership of that reference, then reads AltitudeString.
		/// </summary>
		static IntPtr n_GetAltitudeString (IntPtr jnienv, IntPtr native__this)
		{
			// Because AltitudeString is virtual, a managed override runs here. The result goes
			// back to Java as a newly created Java string reference.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AltitudeString);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the altitude string.
		/// </summary>
		/// <value>
		///  The the altitude string.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getAltitudeString' and count(parameter)=0]"
		public virtual unsafe string AltitudeString {
			// The third Register argument names GetGetAltitudeStringHandler, which ties this Java
			// method to its connector so a subclass override can be exposed to Java.
			[Register ("getAltitudeString", "()Ljava/lang/String;", "GetGetAltitudeStringHandler")]
			get {
				// Lookup key made of the Java method name, a dot and the JNI signature.
				// ()Ljava/lang/String; means no arguments and a java.lang.String result.
				const string __id = "getAltitudeString.()Ljava/lang/String;";
			
				// Resolves and caches the method ID on first use. The null argument pointer
				// matches the empty parameter list.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned reference to a managed string. Under TransferLocalRef it
				// also releases that local reference, so repeated reads do not build up local
				// references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getDateTime, built on first use in the same way as the other cb_
		/// fields.
		/// </summary>
		static Delegate cb_getDateTime;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getDateTime delegate with the _JniMarshal_PP_J shape, whose J means the
		/// delegate returns a Java long.
		/// </summary>
		static Delegate GetGetDateTimeHandler ()
		{
			if (cb_getDateTime == null)
				cb_getDateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDateTime);
			return cb_getDateTime;
		}

		/// <summary>
		/// Returns the peer's DateTime to Java unchanged, because a C# long and a Java long are
		/// both 64-bit signed integers.
		/// </summary>
		static long n_GetDateTime (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter has its own cache field, separate from the getter's, because Java registers
		/// setDateTime as a distinct method with signature (J)V.
		/// </summary>
		static Delegate cb_setDateTime_J;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setDateTime. The _JniMarshal_PPJ_V shape takes the env and this pointers
		/// plus one long and returns nothing.
		/// </summary>
		static Delegate GetSetDateTime_JHandler ()
		{
			if (cb_setDateTime_J == null)
				cb_setDateTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDateTime_J);
			return cb_setDateTime_J;
		}

		/// <summary>
		/// Called from Java with the new value in p0. Assigning to DateTime runs a managed override
		/// of the setter if there is one; otherwise the binding setter forwards the value back to
		/// Java.
		/// </summary>
		static void n_SetDateTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateTime = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets or sets the date time.
		/// </summary>
		/// <value>
		///  The the date time.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getDateTime' and count(parameter)=0]"
		public virtual unsafe long DateTime {
			// DateTime is a read-write pair: the getter maps to getDateTime and the setter to
			// setDateTime. Each side has its own connector, so a subclass can override either one.
			[Register ("getDateTime", "()J", "GetGetDateTimeHandler")]
			get {
				// Signature ()J: no arguments, a Java long result.
				const string __id = "getDateTime.()J";
			
				// The 64-bit result comes back by value, so unlike the string getters there is no
				// reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setDateTime", "(J)V", "GetSetDateTime_JHandler")]
			set {
				const string __id = "setDateTime.(J)V";
		// One argument slot for the long value, matching the single J in the (J)V signature.
		var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Calls setDateTime on the Java object. Nothing comes back, and the stack buffer
				// goes away when the setter returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getDistanceString, following the same connector pattern as
		/// AltitudeString.
		/// </summary>
		static Delegate cb_getDistanceString;
#pragma warning disable 0169
		static Delegate GetGetDistanceStringHandler ()
		{
			if (cb_getDistanceString == null)
				cb_getDistanceString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDistanceString);
			return cb_getDistanceString;
		}

		static IntPtr n_GetDistanceString (IntPtr jnienv, IntPtr native__this)
		{
			// Reads DistanceString from the managed peer and passes Java a new Java string built
			// from it.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DistanceString);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the distance string.
		/// </summary>
		/// <value>
		///  The the distance string.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getDistanceString' and count(parameter)=0]"
		public virtual unsafe string DistanceString {
			[Register ("getDistanceString", "()Ljava/lang/String;", "GetGetDistanceStringHandler")]
			get {
				const string __id = "getDistanceString.()Ljava/lang/String;";
			
				// Same lookup as the other string getters, with no arguments passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a managed one and releases the local reference in a
				// single step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getEvent. The _JniMarshal_PP_I shape returns a Java int.
		/// </summary>
		static Delegate cb_getEvent;
#pragma warning disable 0169
		static Delegate GetGetEventHandler ()
		{
			if (cb_getEvent == null)
				cb_getEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEvent);
			return cb_getEvent;
		}

		static int n_GetEvent (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the peer's Event value straight to Java, because both sides use a 32-bit
			// signed int; for example, -1 stays -1.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Event;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setEvent, whose (I)V signature takes one int and returns nothing.
		/// </summary>
		static Delegate cb_setEvent_I;
#pragma warning disable 0169
		static Delegate GetSetEvent_IHandler ()
		{
			if (cb_setEvent_I == null)
				cb_setEvent_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEvent_I);
			return cb_setEvent_I;
		}

		static void n_SetEvent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Assigns the Java-supplied int to Event, so an override of the setter in a managed
			// subclass sees the value Java passed.
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Event = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the event.
		/// </summary>
		/// <value>
		///  The the event.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getEvent' and count(parameter)=0]"
		public virtual unsafe int Event {
			[Register ("getEvent", "()I", "GetGetEventHandler")]
			get {
				// Signature ()I: no arguments and an int result, read directly by
				// InvokeVirtualInt32Method.
				const string __id = "getEvent.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setEvent", "(I)V", "GetSetEvent_IHandler")]
			set {
				const string __id = "setEvent.(I)V";
		var __args = stackalloc JniArgumentValue [1];
				// The single int value fills the one argument slot that setEvent.(I)V expects.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Java boolean getters are named isX. The binding maps isHighest and setHighest to the
		/// getter and setter of Highest.
		/// </summary>
		static Delegate cb_isHighest;
#pragma warning disable 0169
		static Delegate GetIsHighestHandler ()
		{
			if (cb_isHighest == null)
				cb_isHighest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHighest);
			return cb_isHighest;
		}

		static bool n_IsHighest (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's Highest flag to Java through the _JniMarshal_PP_Z delegate shape,
			// where Z is the JNI code for boolean.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Highest;
		}
#pragma warning restore 0169

		static Delegate cb_setHighest_Z;
#pragma warning disable 0169
		static Delegate GetSetHighest_ZHandler ()
		{
			if (cb_setHighest_Z == null)
				cb_setHighest_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHighest_Z);
			return cb_setHighest_Z;
		}

		/// <summary>
		/// Receives the boolean from Java and stores it through the Highest setter on the managed
		/// peer.
		/// </summary>
		static void n_SetHighest_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Highest = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets a value indicating whether this instance is the highest.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is highest; 
		///  otherwise, <c>false</c>. </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='isHighest' and count(parameter)=0]"
		public virtual unsafe bool Highest {
			[Register ("isHighest", "()Z", "GetIsHighestHandler")]
			get {
				const string __id = "isHighest.()Z";
			
				// InvokeVirtualBooleanMethod turns the Java boolean result into a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setHighest", "(Z)V", "GetSetHighest_ZHandler")]
			set {
				const string __id = "setHighest.(Z)V";
		var __args = stackalloc JniArgumentValue [1];
				// A C# bool is wrapped as a JNI boolean argument to match the Z in (Z)V.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Icon has only a getter, so it has one cached delegate and no set connector.
		/// </summary>
		static Delegate cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIcon);
			return cb_getIcon;
		}

		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Icon;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the icon.
		/// </summary>
		/// <value>
		///  The the icon.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getIcon' and count(parameter)=0]"
		public virtual unsafe int Icon {
			[Register ("getIcon", "()I", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()I";
			
				// Reads getIcon as a 32-bit int with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getLocation, whose result is a Java object rather than a primitive.
		/// </summary>
		static Delegate cb_getLocation;
#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle returns the peer's Location to Java as a local reference. Unlike
			// the strings, Java gets the same Java object that the managed Location wraps, not a
			// converted copy.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Location);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the location.
		/// </summary>
		/// <value>
		///  The the location.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getLocation' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location Location {
			[Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Landroid/location/Location;";
			
				// The signature ()Landroid/location/Location; says the Java method returns an
				// android.location.Location.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the managed wrapper for the returned Java Location, reusing
				// one already registered for it or creating one. TransferLocalRef gives the
				// returned local reference to that call to manage.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getLocationText, another string getter.
		/// </summary>
		static Delegate cb_getLocationText;
#pragma warning disable 0169
		static Delegate GetGetLocationTextHandler ()
		{
			if (cb_getLocationText == null)
				cb_getLocationText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocationText);
			return cb_getLocationText;
		}

		static IntPtr n_GetLocationText (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the peer's LocationText into a new Java string for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LocationText);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the location text.
		/// </summary>
		/// <value>
		///  The the location text.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getLocationText' and count(parameter)=0]"
		public virtual unsafe string LocationText {
			[Register ("getLocationText", "()Ljava/lang/String;", "GetGetLocationTextHandler")]
			get {
				const string __id = "getLocationText.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same string conversion and local-reference release as the other string getters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getMyPointMemo.
		/// </summary>
		static Delegate cb_getMyPointMemo;
#pragma warning disable 0169
		static Delegate GetGetMyPointMemoHandler ()
		{
			if (cb_getMyPointMemo == null)
				cb_getMyPointMemo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMyPointMemo);
			return cb_getMyPointMemo;
		}

		static IntPtr n_GetMyPointMemo (IntPtr jnienv, IntPtr native__this)
		{
			// Reads MyPointMemo from the managed peer and returns it to Java as a new Java string.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MyPointMemo);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the my point memo.
		/// </summary>
		/// <value>
		///  The the my point memo.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getMyPointMemo' and count(parameter)=0]"
		public virtual unsafe string MyPointMemo {
			[Register ("getMyPointMemo", "()Ljava/lang/String;", "GetGetMyPointMemoHandler")]
			get {
				const string __id = "getMyPointMemo.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts and releases the returned Java string reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getMyPointTitle.
		/// </summary>
		static Delegate cb_getMyPointTitle;
#pragma warning disable 0169
		static Delegate GetGetMyPointTitleHandler ()
		{
			if (cb_getMyPointTitle == null)
				cb_getMyPointTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMyPointTitle);
			return cb_getMyPointTitle;
		}

		static IntPtr n_GetMyPointTitle (IntPtr jnienv, IntPtr native__this)
		{
			// Reads MyPointTitle from the managed peer and returns it to Java as a new Java
			// string.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MyPointTitle);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the my point title.
		/// </summary>
		/// <value>
		///  The the my point title.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getMyPointTitle' and count(parameter)=0]"
		public virtual unsafe string MyPointTitle {
			[Register ("getMyPointTitle", "()Ljava/lang/String;", "GetGetMyPointTitleHandler")]
			get {
				const string __id = "getMyPointTitle.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getNowStatus, which returns a Java long through the _JniMarshal_PP_J
		/// shape.
		/// </summary>
		static Delegate cb_getNowStatus;
#pragma warning disable 0169
		static Delegate GetGetNowStatusHandler ()
		{
			if (cb_getNowStatus == null)
				cb_getNowStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNowStatus);
			return cb_getNowStatus;
		}

		static long n_GetNowStatus (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the peer's NowStatus to Java as a 64-bit value with no conversion.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NowStatus;
		}
#pragma warning restore 0169

		static Delegate cb_setNowStatus_J;
#pragma warning disable 0169
		static Delegate GetSetNowStatus_JHandler ()
		{
			if (cb_setNowStatus_J == null)
				cb_setNowStatus_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetNowStatus_J);
			return cb_setNowStatus_J;
		}

		static void n_SetNowStatus_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Stores the long from Java through the NowStatus setter, so an override of the setter
			// receives it.
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NowStatus = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets or sets the now status.
		/// </summary>
		/// <value>
		///  The the now status.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getNowStatus' and count(parameter)=0]"
		public virtual unsafe long NowStatus {
			[Register ("getNowStatus", "()J", "GetGetNowStatusHandler")]
			get {
				const string __id = "getNowStatus.()J";
			
				// Reads the long result of getNowStatus directly; there is no reference to manage.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setNowStatus", "(J)V", "GetSetNowStatus_JHandler")]
			set {
				const string __id = "setNowStatus.(J)V";
		var __args = stackalloc JniArgumentValue [1];
				// One argument slot for the long, matching setNowStatus.(J)V.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getTime, another long getter with a matching setTime.
		/// </summary>
		static Delegate cb_getTime;
#pragma warning disable 0169
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTime);
			return cb_getTime;
		}

		static long n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's Time to Java unchanged as a Java long.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Time;
		}
#pragma warning restore 0169

		static Delegate cb_setTime_J;
#pragma warning disable 0169
		static Delegate GetSetTime_JHandler ()
		{
			if (cb_setTime_J == null)
				cb_setTime_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTime_J);
			return cb_setTime_J;
		}

		static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Assigns the long from Java to the Time property on the managed peer.
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Time = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets or sets the time.
		/// </summary>
		/// <value>
		///  The the time.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getTime' and count(parameter)=0]"
		public virtual unsafe long Time {
			[Register ("getTime", "()J", "GetGetTimeHandler")]
			get {
				const string __id = "getTime.()J";
			
				// Signature ()J: no arguments, a long result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
			set {
				const string __id = "setTime.(J)V";
		var __args = stackalloc JniArgumentValue [1];
				// Wraps the new Time value as the single long argument for setTime.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeString.
		/// </summary>
		static Delegate cb_getTimeString;
#pragma warning disable 0169
		static Delegate GetGetTimeStringHandler ()
		{
			if (cb_getTimeString == null)
				cb_getTimeString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeString);
			return cb_getTimeString;
		}

		static IntPtr n_GetTimeString (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the peer's TimeString into a new Java string for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeString);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the time string.
		/// </summary>
		/// <value>
		///  The the time string.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getTimeString' and count(parameter)=0]"
		public virtual unsafe string TimeString {
			[Register ("getTimeString", "()Ljava/lang/String;", "GetGetTimeStringHandler")]
			get {
				const string __id = "getTimeString.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string result and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeStringStEd.
		/// </summary>
		static Delegate cb_getTimeStringStEd;
#pragma warning disable 0169
		static Delegate GetGetTimeStringStEdHandler ()
		{
			if (cb_getTimeStringStEd == null)
				cb_getTimeStringStEd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeStringStEd);
			return cb_getTimeStringStEd;
		}

		static IntPtr n_GetTimeStringStEd (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the peer's TimeStringStEd into a new Java string for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeStringStEd);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the time string st ed.
		/// </summary>
		/// <value>
		///  The the time string st ed.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getTimeStringStEd' and count(parameter)=0]"
		public virtual unsafe string TimeStringStEd {
			[Register ("getTimeStringStEd", "()Ljava/lang/String;", "GetGetTimeStringStEdHandler")]
			get {
				const string __id = "getTimeStringStEd.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same string conversion and reference release as the other string getters.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeZone. TimeZone is carried as a Java long in both directions,
		/// as fixed by the signatures ()J and (J)V.
		/// </summary>
		static Delegate cb_getTimeZone;
#pragma warning disable 0169
		static Delegate GetGetTimeZoneHandler ()
		{
			if (cb_getTimeZone == null)
				cb_getTimeZone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeZone);
			return cb_getTimeZone;
		}

		static long n_GetTimeZone (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's TimeZone value to Java as a 64-bit integer.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeZone;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeZone_J;
#pragma warning disable 0169
		static Delegate GetSetTimeZone_JHandler ()
		{
			if (cb_setTimeZone_J == null)
				cb_setTimeZone_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimeZone_J);
			return cb_setTimeZone_J;
		}

		static void n_SetTimeZone_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Stores the long from Java through the TimeZone setter on the managed peer.
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeZone = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets or sets the time zone.
		/// </summary>
		/// <value>
		///  The the time zone.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getTimeZone' and count(parameter)=0]"
		public virtual unsafe long TimeZone {
			[Register ("getTimeZone", "()J", "GetGetTimeZoneHandler")]
			get {
				const string __id = "getTimeZone.()J";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeZone", "(J)V", "GetSetTimeZone_JHandler")]
			set {
				const string __id = "setTimeZone.(J)V";
		var __args = stackalloc JniArgumentValue [1];
				// Wraps the TimeZone value as the single long argument that setTimeZone expects.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeZonedDate, which returns a Java object.
		/// </summary>
		static Delegate cb_getTimeZonedDate;
#pragma warning disable 0169
		static Delegate GetGetTimeZonedDateHandler ()
		{
			if (cb_getTimeZonedDate == null)
				cb_getTimeZonedDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeZonedDate);
			return cb_getTimeZonedDate;
		}

		static IntPtr n_GetTimeZonedDate (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's TimeZonedDate to Java as a local reference to the wrapped
			// java.util.Date.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeZonedDate);
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets the time zoned date.
		/// </summary>
		/// <value>
		///  The the time zoned date.
		/// </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='getTimeZonedDate' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date TimeZonedDate {
			[Register ("getTimeZonedDate", "()Ljava/util/Date;", "GetGetTimeZonedDateHandler")]
			get {
				const string __id = "getTimeZonedDate.()Ljava/util/Date;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.Date as a Java.Util.Date peer. It stays a Java
				// object and is not converted to a .NET DateTime.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for isValidAltitude, paired with setValidAltitude like Highest.
		/// </summary>
		static Delegate cb_isValidAltitude;
#pragma warning disable 0169
		static Delegate GetIsValidAltitudeHandler ()
		{
			if (cb_isValidAltitude == null)
				cb_isValidAltitude = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValidAltitude);
			return cb_isValidAltitude;
		}

		static bool n_IsValidAltitude (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the peer's ValidAltitude flag to Java as a JNI boolean.
			return Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ValidAltitude;
		}
#pragma warning restore 0169

		static Delegate cb_setValidAltitude_Z;
#pragma warning disable 0169
		static Delegate GetSetValidAltitude_ZHandler ()
		{
			if (cb_setValidAltitude_Z == null)
				cb_setValidAltitude_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetValidAltitude_Z);
			return cb_setValidAltitude_Z;
		}

		static void n_SetValidAltitude_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Stores the boolean from Java through the ValidAltitude setter on the managed peer.
			Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ValidAltitude = p0;
		}
#pragma warning restore 0169

		/// <summary>
		///  Gets a value indicating whether this instance is valid altitude.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is valid altitude; 
		///  otherwise, <c>false</c>. </value>
		/// <docs source="java:com.dordario.obvalix2.ext.mudmaster.domain.model.MyActivityTimeLineModel"></docs>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='isValidAltitude' and count(parameter)=0]"
		public virtual unsafe bool ValidAltitude {
			[Register ("isValidAltitude", "()Z", "GetIsValidAltitudeHandler")]
			get {
				const string __id = "isValidAltitude.()Z";
			
				// Reads the boolean result of isValidAltitude directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setValidAltitude", "(Z)V", "GetSetValidAltitude_ZHandler")]
			set {
				const string __id = "setValidAltitude.(Z)V";
		var __args = stackalloc JniArgumentValue [1];
				// Wraps the bool as the single Z argument for setValidAltitude.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for canEqual. Its _JniMarshal_PPL_Z shape takes one object reference and
		/// returns a boolean.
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
		/// Java enters here when canEqual is called on a managed peer.
		/// </summary>
		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the receiver without taking ownership, because Java still owns the
			// reference for the length of the call.
			Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Looks up the argument the same way. A zero native_p0 gives a null p0, which is
			// passed on to CanEqual.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// CanEqual is virtual, so a managed override decides the answer; otherwise the binding
			// method calls canEqual in Java.
			bool __ret = __this.CanEqual (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.model']/class[@name='MyActivityTimeLineModel']/method[@name='canEqual' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as a zero handle, which Java receives as null. Otherwise
				// the peer's handle is passed, so Java compares against the wrapped Java object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The method name and signature are passed inline. (Ljava/lang/Object;)Z means one
				// java.lang.Object argument and a boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("canEqual.(Ljava/lang/Object;)Z", this, __args);
				return __rm;
			} finally {
				// Keeps p0 reachable until the Java call returns. Without it the garbage collector
				// could finalize p0 after its handle was read and release the Java reference while
				// canEqual is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
