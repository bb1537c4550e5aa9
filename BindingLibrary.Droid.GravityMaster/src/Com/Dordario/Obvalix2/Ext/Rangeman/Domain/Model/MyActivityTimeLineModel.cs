/*
 * Wraps the Java class com/dordario/obvalix2/ext/rangeman/domain/model/MyActivityTimeLineModel as
 * a managed peer, so C# code can build one from an int and read or write its values through JNI.
 * The static _members table is shared by every member: the constructor uses it to create the Java
 * object, and each property or method uses it to look up and invoke one Java method by name and
 * JNI signature. The static n_ methods work in the other direction. Java calls them through lazily
 * cached delegates, and they forward to the managed property, so a managed subclass that overrides
 * a property is what Java sees. An instance must hold a non-zero Handle, set by one of the two
 * constructors, before any member is called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.model']/class[@name='MyActivityTimeLineModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/model/MyActivityTimeLineModel", DoNotGenerateAcw=true)]
	public class MyActivityTimeLineModel : global::Java.Lang.Object {
		/// <summary>
		/// The one JNI member table for this class, keyed by the Java class name and the managed
		/// type. It caches method IDs by their "name.signature" key, so each Java method is
		/// resolved once and then reused by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/model/MyActivityTimeLineModel", typeof (global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.MyActivityTimeLineModel));

		/// <summary>
		/// Raw JNI handle of the Java class object, read from the shared member table rather than
		/// looked up again on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so base-class JNI calls
		/// resolve against MyActivityTimeLineModel and not java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the base class compare an instance's runtime type
		/// with this exact binding type and tell a plain instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered in _members. If GetType() differs from it, the instance is a
		/// subclass, and the invoke helpers can choose non-virtual dispatch so that a managed
		/// override is not called back into itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer decides whether
		/// this wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected MyActivityTimeLineModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}		

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.model']/class[@name='MyActivityTimeLineModel']/constructor[@name='MyActivityTimeLineModel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe MyActivityTimeLineModel (int p0)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java side already created this object and is
			// constructing its managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI arguments live on the stack; one slot holds the int p0 for the "(I)V"
			// constructor signature, meaning one int parameter and a void return.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passing GetType() rather than the bound type lets a managed subclass get its own
			// Java counterpart class. The call only allocates the object, and the returned local
			// reference is handed to SetHandle next.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			// TransferLocalRef makes the wrapper take over the local reference from
			// StartCreateInstance, so Handle is valid before the Java constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with p0 after the handle is set, so any Java virtual calls
			// made during construction can already find this managed peer.
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Lazily filled cache for the delegate that Java calls when getAltitudeString reaches a
		/// managed override; it is shared by all instances.
		/// </summary>
		static Delegate? cb_getAltitudeString;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on AltitudeString names this method, and the runtime calls it to
		/// get the native callback. The null check means the delegate is wrapped by
		/// JNINativeWrapper only once, and every later call returns the same object.
		/// </summary>
		static Delegate GetGetAltitudeStringHandler ()
		{
			if (cb_getAltitudeString == null)
				cb_getAltitudeString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAltitudeString);
			return cb_getAltitudeString;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this without taking
		/// ownership of that borrowed reference, reads AltitudeString (which may be a managed
		/// override), and returns a new Java string local reference to the caller.
		/// </summary>
		static IntPtr n_GetAltitudeString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.AltitudeString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a fresh JNI call, so nothing is cached on the managed side, and repeated
		/// reads show any change made on the Java side.
		/// </summary>
		public virtual unsafe string? AltitudeString {
			[Register ("getAltitudeString", "()Ljava/lang/String;", "GetGetAltitudeStringHandler")]
			get {
				// The key is the Java method name joined to its JNI signature by a dot;
				// "()Ljava/lang/String;" means no parameters and a String result.
				const string __id = "getAltitudeString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and releases the local reference,
				// because ownership is transferred; a Java null comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy cache pattern as the altitude handler, here for getDistanceString.
		/// </summary>
		static Delegate? cb_getDistanceString;
#pragma warning disable 0169
		static Delegate GetGetDistanceStringHandler ()
		{
			if (cb_getDistanceString == null)
				cb_getDistanceString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDistanceString);
			return cb_getDistanceString;
		}

		/// <summary>
		/// Java-to-managed bridge for getDistanceString; the managed string result is turned into a
		/// new Java string for the caller.
		/// </summary>
		static IntPtr n_GetDistanceString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DistanceString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only, because only the Java getter is registered; each read calls getDistanceString
		/// through JNI.
		/// </summary>
		public virtual unsafe string? DistanceString {
			[Register ("getDistanceString", "()Ljava/lang/String;", "GetGetDistanceStringHandler")]
			get {
				const string __id = "getDistanceString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getEnd;
#pragma warning disable 0169
		static Delegate GetGetEndHandler ()
		{
			if (cb_getEnd == null)
				cb_getEnd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnd);
			return cb_getEnd;
		}

		/// <summary>
		/// Object results are returned to Java through ToLocalJniHandle, which gives Java a local
		/// reference to the Date peer's Java object instead of a copy of the value.
		/// </summary>
		static IntPtr n_GetEnd (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.End);
		}
#pragma warning restore 0169

		static Delegate? cb_setEnd_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetEnd_Ljava_util_Date_Handler ()
		{
			if (cb_setEnd_Ljava_util_Date_ == null)
				cb_setEnd_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEnd_Ljava_util_Date_);
			return cb_setEnd_Ljava_util_Date_;
		}

		/// <summary>
		/// Called by Java when setEnd is invoked on an object whose End is overridden in managed
		/// code. Both references are borrowed (DoNotTransfer), so neither is released here.
		/// </summary>
		static void n_SetEnd_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.End = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the string properties, End has both a getter and a setter registered, so Java
		/// callers can also reach a managed override of the setter.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? End {
			[Register ("getEnd", "()Ljava/util/Date;", "GetGetEndHandler")]
			get {
				const string __id = "getEnd.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned java.util.Date in a managed peer and takes ownership of the
				// local reference; a Java null gives a null Date.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEnd", "(Ljava/util/Date;)V", "GetSetEnd_Ljava_util_Date_Handler")]
			set  {
				const string __id = "setEnd.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to Java as a zero handle, which Java sees as null;
					// otherwise the existing Java object behind the Date is passed, not a copy.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed Date wrapper alive until the JNI call returns, so its
					// handle cannot be collected while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getEvent;
#pragma warning disable 0169
		static Delegate GetGetEventHandler ()
		{
			if (cb_getEvent == null)
				cb_getEvent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEvent);
			return cb_getEvent;
		}

		/// <summary>
		/// Primitive ints cross JNI unchanged, so there is no handle conversion as in the string
		/// and object bridges.
		/// </summary>
		static int n_GetEvent (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Event;
		}
#pragma warning restore 0169

		static Delegate? cb_setEvent_I;
#pragma warning disable 0169
		static Delegate GetSetEvent_IHandler ()
		{
			if (cb_setEvent_I == null)
				cb_setEvent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEvent_I);
			return cb_setEvent_I;
		}

		static void n_SetEvent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Event = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature "()I" for the getter and "(I)V" for the setter. The setter takes no
		/// GC.KeepAlive because an int holds no Java reference.
		/// </summary>
		public virtual unsafe int Event {
			[Register ("getEvent", "()I", "GetGetEventHandler")]
			get {
				const string __id = "getEvent.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setEvent", "(I)V", "GetSetEvent_IHandler")]
			set  {
				const string __id = "setEvent.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIcon);
			return cb_getIcon;
		}

		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Icon;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only int, fetched with InvokeVirtualInt32Method so the value never goes through an
		/// object handle.
		/// </summary>
		public virtual unsafe int Icon {
			[Register ("getIcon", "()I", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_isHighest;
#pragma warning disable 0169
		static Delegate GetIsHighestHandler ()
		{
			if (cb_isHighest == null)
				cb_isHighest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHighest);
			return cb_isHighest;
		}

		static bool n_IsHighest (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsHighest;
		}
#pragma warning restore 0169

		/// <summary>
		/// "Z" is the JNI descriptor for boolean; the Java method is isHighest rather than a
		/// get-prefixed name, and the Register attribute records that name exactly.
		/// </summary>
		public virtual unsafe bool IsHighest {
			[Register ("isHighest", "()Z", "GetIsHighestHandler")]
			get {
				const string __id = "isHighest.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getLocation;
#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			// The Location peer is turned back into a local reference for Java; if the managed
			// property returns null, the handle is expected to be zero.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only; the result is wrapped as an Android.Locations.Location peer, taking ownership
		/// of the returned local reference.
		/// </summary>
		public virtual unsafe global::Android.Locations.Location? Location {
			[Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Landroid/location/Location;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getLocationText;
#pragma warning disable 0169
		static Delegate GetGetLocationTextHandler ()
		{
			if (cb_getLocationText == null)
				cb_getLocationText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocationText);
			return cb_getLocationText;
		}

		static IntPtr n_GetLocationText (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LocationText);
		}
#pragma warning restore 0169

		public virtual unsafe string? LocationText {
			[Register ("getLocationText", "()Ljava/lang/String;", "GetGetLocationTextHandler")]
			get {
				const string __id = "getLocationText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMyPointMemo;
#pragma warning disable 0169
		static Delegate GetGetMyPointMemoHandler ()
		{
			if (cb_getMyPointMemo == null)
				cb_getMyPointMemo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyPointMemo);
			return cb_getMyPointMemo;
		}

		static IntPtr n_GetMyPointMemo (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MyPointMemo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string, read through getMyPointMemo using the same GetString conversion as the
		/// other string properties.
		/// </summary>
		public virtual unsafe string? MyPointMemo {
			[Register ("getMyPointMemo", "()Ljava/lang/String;", "GetGetMyPointMemoHandler")]
			get {
				const string __id = "getMyPointMemo.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMyPointTitle;
#pragma warning disable 0169
		static Delegate GetGetMyPointTitleHandler ()
		{
			if (cb_getMyPointTitle == null)
				cb_getMyPointTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMyPointTitle);
			return cb_getMyPointTitle;
		}

		static IntPtr n_GetMyPointTitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MyPointTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// MyPointTitle and MypointTitle differ only in letter case. They bind two separate Java
		/// methods, getMyPointTitle and getMypointTitle, each with its own id, delegate cache and
		/// handler, so renaming either one breaks its binding.
		/// </summary>
		public virtual unsafe string? MyPointTitle {
			[Register ("getMyPointTitle", "()Ljava/lang/String;", "GetGetMyPointTitleHandler")]
			get {
				const string __id = "getMyPointTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMypointTitle;
#pragma warning disable 0169
		static Delegate GetGetMypointTitleHandler ()
		{
			if (cb_getMypointTitle == null)
				cb_getMypointTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMypointTitle);
			return cb_getMypointTitle;
		}

		static IntPtr n_GetMypointTitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MypointTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to getMypointTitle with a lower-case p; this is separate from the MyPointTitle
		/// property.
		/// </summary>
		public virtual unsafe string? MypointTitle {
			[Register ("getMypointTitle", "()Ljava/lang/String;", "GetGetMypointTitleHandler")]
			get {
				const string __id = "getMypointTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPhotoTimeString;
#pragma warning disable 0169
		static Delegate GetGetPhotoTimeStringHandler ()
		{
			if (cb_getPhotoTimeString == null)
				cb_getPhotoTimeString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPhotoTimeString);
			return cb_getPhotoTimeString;
		}

		static IntPtr n_GetPhotoTimeString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PhotoTimeString);
		}
#pragma warning restore 0169

		public virtual unsafe string? PhotoTimeString {
			[Register ("getPhotoTimeString", "()Ljava/lang/String;", "GetGetPhotoTimeStringHandler")]
			get {
				const string __id = "getPhotoTimeString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPressure;
#pragma warning disable 0169
		static Delegate GetGetPressureHandler ()
		{
			if (cb_getPressure == null)
				cb_getPressure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetPressure);
			return cb_getPressure;
		}

		static double n_GetPressure (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Pressure;
		}
#pragma warning restore 0169

		/// <summary>
		/// "D" is the JNI double descriptor, so the value comes back as a primitive through
		/// InvokeVirtualDoubleMethod. PressureString is a separate Java method, and no conversion
		/// between the two happens here.
		/// </summary>
		public virtual unsafe double Pressure {
			[Register ("getPressure", "()D", "GetGetPressureHandler")]
			get {
				const string __id = "getPressure.()D";
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getPressureString;
#pragma warning disable 0169
		static Delegate GetGetPressureStringHandler ()
		{
			if (cb_getPressureString == null)
				cb_getPressureString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPressureString);
			return cb_getPressureString;
		}

		static IntPtr n_GetPressureString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.PressureString);
		}
#pragma warning restore 0169

		public virtual unsafe string? PressureString {
			[Register ("getPressureString", "()Ljava/lang/String;", "GetGetPressureStringHandler")]
			get {
				const string __id = "getPressureString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStart;
#pragma warning disable 0169
		static Delegate GetGetStartHandler ()
		{
			if (cb_getStart == null)
				cb_getStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStart);
			return cb_getStart;
		}

		/// <summary>
		/// Same object-returning bridge as n_GetEnd, here for the Start date.
		/// </summary>
		static IntPtr n_GetStart (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Start);
		}
#pragma warning restore 0169

		static Delegate? cb_setStart_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetStart_Ljava_util_Date_Handler ()
		{
			if (cb_setStart_Ljava_util_Date_ == null)
				cb_setStart_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStart_Ljava_util_Date_);
			return cb_setStart_Ljava_util_Date_;
		}

		static void n_SetStart_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Start = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors End: the getter takes ownership of the returned Date reference, and the setter
		/// maps null to a zero handle and keeps the value alive across the call.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? Start {
			[Register ("getStart", "()Ljava/util/Date;", "GetGetStartHandler")]
			get {
				const string __id = "getStart.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStart", "(Ljava/util/Date;)V", "GetSetStart_Ljava_util_Date_Handler")]
			set  {
				const string __id = "setStart.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTime;
#pragma warning disable 0169
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTime);
			return cb_getTime;
		}

		/// <summary>
		/// "J" in the signatures is the JNI descriptor for a 64-bit long, which matches the C# long
		/// used by this bridge.
		/// </summary>
		static long n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Time;
		}
#pragma warning restore 0169

		static Delegate? cb_setTime_J;
#pragma warning disable 0169
		static Delegate GetSetTime_JHandler ()
		{
			if (cb_setTime_J == null)
				cb_setTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTime_J);
			return cb_setTime_J;
		}

		static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Time = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter uses InvokeVirtualInt64Method and the setter passes the long as a single
		/// stack-allocated argument; neither allocates a Java object.
		/// </summary>
		public virtual unsafe long Time {
			[Register ("getTime", "()J", "GetGetTimeHandler")]
			get {
				const string __id = "getTime.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
			set  {
				const string __id = "setTime.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getTimeString;
#pragma warning disable 0169
		static Delegate GetGetTimeStringHandler ()
		{
			if (cb_getTimeString == null)
				cb_getTimeString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeString);
			return cb_getTimeString;
		}

		static IntPtr n_GetTimeString (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TimeString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string, separate from Time; Java produces it, and this code does no
		/// formatting.
		/// </summary>
		public virtual unsafe string? TimeString {
			[Register ("getTimeString", "()Ljava/lang/String;", "GetGetTimeStringHandler")]
			get {
				const string __id = "getTimeString.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTimeZone;
#pragma warning disable 0169
		static Delegate GetGetTimeZoneHandler ()
		{
			if (cb_getTimeZone == null)
				cb_getTimeZone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeZone);
			return cb_getTimeZone;
		}

		/// <summary>
		/// Bridges getTimeZone for managed overrides; the value is a long, not a java.util.TimeZone
		/// object.
		/// </summary>
		static long n_GetTimeZone (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TimeZone;
		}
#pragma warning restore 0169

		static Delegate? cb_setTimeZone_J;
#pragma warning disable 0169
		static Delegate GetSetTimeZone_JHandler ()
		{
			if (cb_setTimeZone_J == null)
				cb_setTimeZone_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimeZone_J);
			return cb_setTimeZone_J;
		}

		static void n_SetTimeZone_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TimeZone = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long getter and setter with signatures "()J" and "(J)V", following the same pattern as
		/// Time.
		/// </summary>
		public virtual unsafe long TimeZone {
			[Register ("getTimeZone", "()J", "GetGetTimeZoneHandler")]
			get {
				const string __id = "getTimeZone.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[Register ("setTimeZone", "(J)V", "GetSetTimeZone_JHandler")]
			set  {
				const string __id = "setTimeZone.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate cache for canEqual callbacks. It is the only bound method here that takes an
		/// arbitrary Java object parameter.
		/// </summary>
		static Delegate? cb_canEqual_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCanEqual_Ljava_lang_Object_Handler ()
		{
			if (cb_canEqual_Ljava_lang_Object_ == null)
				cb_canEqual_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanEqual_Ljava_lang_Object_);
			return cb_canEqual_Ljava_lang_Object_;
		}

		/// <summary>
		/// The argument is wrapped as a generic Java.Lang.Object peer with a borrowed reference,
		/// and then passed to the possibly overridden managed CanEqual.
		/// </summary>
		static bool n_CanEqual_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<MyActivityTimeLineModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanEqual (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object whether p0 may be compared with it, and returns the Java boolean
		/// unchanged.
		/// </summary>
		[Register ("canEqual", "(Ljava/lang/Object;)Z", "GetCanEqual_Ljava_lang_Object_Handler")]
		public virtual unsafe bool CanEqual (global::Java.Lang.Object? p0)
		{
			const string __id = "canEqual.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0's managed wrapper reachable until the Java call finishes, even if the
				// call throws.
				GC.KeepAlive (p0);
			}
		}

	}
}
