/*
 * Exposes a Java class to .NET through JNI. Static properties read the class's static array
 * fields, and virtual getters call the matching Java instance methods and turn the returned Java
 * arrays and strings into managed arrays and strings. Every field and method lookup goes through
 * the shared _members table, keyed by the Java class name and an id made of a member name plus its
 * JNI signature. For each getter, a cached delegate, a handler factory and an n_ callback let Java
 * call back into a managed override, so a .NET subclass can supply the values the Java side reads.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo
{
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to an existing Java class of that name, so no Android
	/// callable wrapper is produced for this type itself.
	/// </summary>
	[Register ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData3", DoNotGenerateAcw=true)]
	public class FMWDemoData3 : Java.Lang.Object, IFMWDemoDataOutput {

		/// <summary>
		/// Shared lookup table for every static field, constructor and instance method used below;
		/// the class name here must match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData3", typeof (FMWDemoData3));

		[Register ("alt")]
		public static IList<double> Alt {
			get {
				// The id is the field name, a dot, then its JNI type: "[D" means double[], so this
				// reads the static double array field alt.
				const string __id = "alt.[D";

				// Reads the static field again on every get, so each access reflects the current
				// Java value rather than a cached one.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the returned wrapper, which then
				// owns it and is responsible for releasing it.
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("lat")]
		public static IList<double> Lat {
			get {
				const string __id = "lat.[D";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("lon")]
		public static IList<double> Lon {
			get {
				const string __id = "lon.[D";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("palt")]
		public static IList<double> Palt {
			get {
				const string __id = "palt.[D";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Unlike the double-array fields around it, this field is typed "[I", an int array, so it
		/// is wrapped as JavaArray&lt;int&gt;.
		/// </summary>
		[Register ("picon")]
		public static IList<int> Picon {
			get {
				const string __id = "picon.[I";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("plat")]
		public static IList<double> Plat {
			get {
				const string __id = "plat.[D";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("plon")]
		public static IList<double> Plon {
			get {
				const string __id = "plon.[D";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<double>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// "[J" is the JNI code for long[], so this and Time come back as JavaArray&lt;long&gt;.
		/// </summary>
		[Register ("ptime")]
		public static IList<long> Ptime {
			get {
				const string __id = "ptime.[J";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<long>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("time")]
		public static IList<long> Time {
			get {
				const string __id = "time.[J";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return JavaArray<long>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the bound Java class, taken from the same _members entry used for
		/// every lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class decide how to dispatch a call. When
		/// the object's runtime type is exactly this type, a method can be invoked non-virtually on
		/// this Java class; for a managed subclass, the call goes through virtual dispatch so that
		/// overrides are honoured.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object, for example by GetObject in the n_ callbacks
		/// below; transfer says whether this wrapper takes ownership of the reference.
		/// </summary>
		protected FMWDemoData3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FMWDemoData3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle is already set when the Java side created the object first and this
			// constructor runs to activate its managed peer; creating a second Java instance there
			// would split the pair.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class makes a managed subclass create the Java
			// peer for that subclass, using the no-argument constructor "()V".
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance so that the Java constructor can
			// call back into this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate, created at most once per successful null check and then
		/// reused.
		/// </summary>
		static Delegate cb_getGroupTitle;

		/// <summary>
		/// Named in the Register attribute on GroupTitle, so the runtime calls it when it registers
		/// native methods for a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetGroupTitleHandler ()
		{
			if (cb_getGroupTitle == null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetGroupTitle));
			return cb_getGroupTitle;
		}

		static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object without taking ownership of
			// native__this, which JNI only lends for the length of this call.
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, so a managed override supplies the value, then returns
			// it to Java as a new Java string reference.
			return JNIEnv.NewString (__this.GroupTitle);
		}

		public virtual unsafe string GroupTitle {
			[Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get {
				const string __id = "getGroupTitle.()Ljava/lang/String;";

			// Calls getGroupTitle() on the Java object; the id pairs the method name with its
			// signature, a method that takes no arguments and returns a String.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned jstring into a managed string and releases the local
				// reference, since ownership is transferred.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same callback pattern as GroupTitle: a lazily cached delegate, a factory named in
		/// Register, and an n_ entry point.
		/// </summary>
		static Delegate cb_getAlt;

		static Delegate GetGetAltHandler ()
		{
			if (cb_getAlt == null)
				cb_getAlt = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetAlt));
			return cb_getAlt;
		}

		static IntPtr n_GetAlt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray copies the managed double[] from the possibly overridden GetAlt into
			// a new Java double array for the caller.
			return JNIEnv.NewArray (__this.GetAlt ());
		}

		[Register ("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt ()
		{
			const string __id = "getAlt.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Turns the returned Java double[] into a managed double[]; typeof(double) sets the
			// element type used for the conversion.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getLat;

		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetLat));
			return cb_getLat;
		}

		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetLat ());
		}

		/// <summary>
		/// Follows the same pattern as GetAlt, calling the Java getLat() method and converting its
		/// double[] result.
		/// </summary>
		[Register ("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat ()
		{
			const string __id = "getLat.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getLon;

		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetLon));
			return cb_getLon;
		}

		static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetLon ());
		}

		/// <summary>
		/// Follows the same pattern as GetAlt, for getLon().
		/// </summary>
		[Register ("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon ()
		{
			const string __id = "getLon.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getMemos;

		static Delegate GetGetMemosHandler ()
		{
			if (cb_getMemos == null)
				cb_getMemos = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetMemos));
			return cb_getMemos;
		}

		static IntPtr n_GetMemos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetMemos ());
		}

		/// <summary>
		/// Returns an array of Java Strings; both directions convert element by element between
		/// Java strings and managed strings.
		/// </summary>
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string[] GetMemos ()
		{
			const string __id = "getMemos.()[Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// typeof(string) makes GetArray convert each Java String element into a managed
			// string.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getPAlt;

		static Delegate GetGetPAltHandler ()
		{
			if (cb_getPAlt == null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPAlt));
			return cb_getPAlt;
		}

		static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPAlt ());
		}

		/// <summary>
		/// The Java method name has a capital A (getPAlt), and the id below must match it exactly,
		/// even though the static property is spelled Palt.
		/// </summary>
		[Register ("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt ()
		{
			const string __id = "getPAlt.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPIcon;

		static Delegate GetGetPIconHandler ()
		{
			if (cb_getPIcon == null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPIcon));
			return cb_getPIcon;
		}

		static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPIcon ());
		}

		/// <summary>
		/// Only getter here besides the two long-array ones that does not return doubles or
		/// strings; the "[I" signature returns an int array.
		/// </summary>
		[Register ("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon ()
		{
			const string __id = "getPIcon.()[I";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java int[] into a managed int[].
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate cb_getPLat;

		static Delegate GetGetPLatHandler ()
		{
			if (cb_getPLat == null)
				cb_getPLat = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPLat));
			return cb_getPLat;
		}

		static IntPtr n_GetPLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPLat ());
		}

		/// <summary>
		/// Same pattern as GetAlt, for getPLat().
		/// </summary>
		[Register ("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat ()
		{
			const string __id = "getPLat.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPLon;

		static Delegate GetGetPLonHandler ()
		{
			if (cb_getPLon == null)
				cb_getPLon = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPLon));
			return cb_getPLon;
		}

		static IntPtr n_GetPLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPLon ());
		}

		/// <summary>
		/// Same pattern as GetAlt, for getPLon().
		/// </summary>
		[Register ("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon ()
		{
			const string __id = "getPLon.()[D";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPTime;

		static Delegate GetGetPTimeHandler ()
		{
			if (cb_getPTime == null)
				cb_getPTime = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPTime));
			return cb_getPTime;
		}

		static IntPtr n_GetPTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPTime ());
		}

		/// <summary>
		/// Returns long[] ("[J"), converted with typeof(long).
		/// </summary>
		[Register ("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime ()
		{
			const string __id = "getPTime.()[J";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate cb_getPhotoPaths;

		static Delegate GetGetPhotoPathsHandler ()
		{
			if (cb_getPhotoPaths == null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetPhotoPaths));
			return cb_getPhotoPaths;
		}

		static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPhotoPaths ());
		}

		/// <summary>
		/// Same string-array handling as GetMemos, for getPhotoPaths().
		/// </summary>
		[Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string[] GetPhotoPaths ()
		{
			const string __id = "getPhotoPaths.()[Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getTime;

		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetTime));
			return cb_getTime;
		}

		static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTime ());
		}

		/// <summary>
		/// Same long-array handling as GetPTime, for getTime().
		/// </summary>
		[Register ("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime ()
		{
			const string __id = "getTime.()[J";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate cb_getTitles;

		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetTitles));
			return cb_getTitles;
		}

		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<FMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTitles ());
		}

		/// <summary>
		/// Same string-array handling as GetMemos, for getTitles(); the n_GetTitles callback above
		/// sends any managed override's result back to Java.
		/// </summary>
		[Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string[] GetTitles ()
		{
			const string __id = "getTitles.()[Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
