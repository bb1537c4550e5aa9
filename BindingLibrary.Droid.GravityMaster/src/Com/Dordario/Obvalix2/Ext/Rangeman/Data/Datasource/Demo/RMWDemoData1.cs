/*
 * Wraps a Java class as a managed peer, so C# code can create the Java object and read the title
 * and arrays it returns. Each public getter calls the Java method through the shared _members
 * table, using its JNI name and signature. It then copies the Java result into a managed string or
 * array and releases the local reference. Each getter also has a static n_ callback and a
 * Get...Handler factory, named in its Register attribute, which let Java reach an override written
 * in a managed subclass. The callback finds the managed peer, calls the virtual getter and turns
 * the result back into a new Java value, and each factory builds its delegate on first request and
 * reuses it afterwards.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData1']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData1", DoNotGenerateAcw=true)]
	public class RMWDemoData1 : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput {
		/// <summary>
		/// Single member table for this class, keyed by the JNI class name and the managed type.
		/// The constructor, the property and every getter below route their JNI calls through it,
		/// so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData1", typeof (RMWDemoData1));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same member table as every other call
		/// here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java class handle
		/// and managed type that this wrapper is bound to, both read from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected RMWDemoData1 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor "()V" and binds this
		/// managed object to it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RMWDemoData1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer was already bound before this body ran, so a second
			// Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than typeof(RMWDemoData1) lets a managed subclass
			// create the Java type that belongs to it instead of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The new object arrives as a local reference, which SetHandle takes over; this must
			// happen before FinishCreateInstance so that step has a handle to act on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance; the two calls must run in
			// this order with the same signature.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Converts the string reference returned by Java getGroupTitle into a managed string;
		/// TransferLocalRef frees the local reference once it is read.
		/// </summary>
		public virtual unsafe string GroupTitle {
			[global::Android.Runtime.Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getGroupTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate, filled in by GetGetGroupTitleHandler the first time it is
		/// requested.
		/// </summary>
		static Delegate cb_getGroupTitle;
		/// <summary>
		/// Entry point when Java calls getGroupTitle on an object whose managed class overrides
		/// GroupTitle. DoNotTransfer leaves the incoming reference with the Java caller, and
		/// NewString hands back a new Java string.
		/// </summary>
		static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GroupTitle);
		}

		/// <summary>
		/// Named in the Register attribute of GroupTitle. JNINativeWrapper.CreateDelegate wraps
		/// n_GetGroupTitle for native use, and the null check means it is built once and then
		/// reused.
		/// </summary>
		static Delegate GetGetGroupTitleHandler ()
		{
			if (cb_getGroupTitle == null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupTitle);
			return cb_getGroupTitle;
		}

		/// <summary>
		/// "()[D" is the JNI signature of a method returning double[]. GetArray copies the Java
		/// array into a new managed double[], so changes to the result do not reach the Java
		/// object.
		/// </summary>
		[global::Android.Runtime.Register ("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAlt.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getAlt;
		/// <summary>
		/// Same path as n_GetGroupTitle, except NewArray builds a new Java double array from the
		/// managed result of the possibly overridden GetAlt.
		/// </summary>
		static IntPtr n_GetAlt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAlt ());
		}

		/// <summary>
		/// Lazily creates and caches the delegate for n_GetAlt, as GetGetGroupTitleHandler does for
		/// its callback.
		/// </summary>
		static Delegate GetGetAltHandler ()
		{
			if (cb_getAlt == null)
				cb_getAlt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlt);
			return cb_getAlt;
		}

		/// <summary>
		/// Same pattern as GetAlt, calling Java getLat with the double[] signature "()[D".
		/// </summary>
		[global::Android.Runtime.Register ("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLat.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getLat;
		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLat ());
		}

		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLat);
			return cb_getLat;
		}

		/// <summary>
		/// Same as GetLat for getLon; each array comes from its own JNI call, so every call returns
		/// a fresh copy.
		/// </summary>
		[global::Android.Runtime.Register ("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLon.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getLon;
		static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLon ());
		}

		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLon);
			return cb_getLon;
		}

		/// <summary>
		/// "[Ljava/lang/String;" marks a Java String[], and each element becomes a managed string
		/// in the copied array.
		/// </summary>
		[global::Android.Runtime.Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string[] GetMemos ()
		{
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMemos.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getMemos;
		static IntPtr n_GetMemos (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetMemos ());
		}

		static Delegate GetGetMemosHandler ()
		{
			if (cb_getMemos == null)
				cb_getMemos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMemos);
			return cb_getMemos;
		}

		/// <summary>
		/// GetPAlt, GetPLat and GetPLon use the same "()[D" signature and double element type as
		/// GetAlt.
		/// </summary>
		[global::Android.Runtime.Register ("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPAlt.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPAlt;
		static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPAlt ());
		}

		static Delegate GetGetPAltHandler ()
		{
			if (cb_getPAlt == null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPAlt);
			return cb_getPAlt;
		}

		/// <summary>
		/// "()[I" is the JNI signature for an int[] result, so the element type passed to GetArray
		/// is int.
		/// </summary>
		[global::Android.Runtime.Register ("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon ()
		{
			return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPIcon.()[I", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate cb_getPIcon;
		/// <summary>
		/// NewArray turns the managed int[] back into a Java int array for the caller.
		/// </summary>
		static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPIcon ());
		}

		static Delegate GetGetPIconHandler ()
		{
			if (cb_getPIcon == null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPIcon);
			return cb_getPIcon;
		}

		[global::Android.Runtime.Register ("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPLat.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPLat;
		static IntPtr n_GetPLat (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLat ());
		}

		static Delegate GetGetPLatHandler ()
		{
			if (cb_getPLat == null)
				cb_getPLat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPLat);
			return cb_getPLat;
		}

		[global::Android.Runtime.Register ("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon ()
		{
			return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPLon.()[D", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		static Delegate cb_getPLon;
		static IntPtr n_GetPLon (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLon ());
		}

		static Delegate GetGetPLonHandler ()
		{
			if (cb_getPLon == null)
				cb_getPLon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPLon);
			return cb_getPLon;
		}

		/// <summary>
		/// "()[J" denotes a Java long[] result, matching the long element type requested from
		/// GetArray.
		/// </summary>
		[global::Android.Runtime.Register ("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime ()
		{
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPTime.()[J", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate cb_getPTime;
		static IntPtr n_GetPTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPTime ());
		}

		static Delegate GetGetPTimeHandler ()
		{
			if (cb_getPTime == null)
				cb_getPTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPTime);
			return cb_getPTime;
		}

		/// <summary>
		/// Same String[] path as GetMemos, applied to getPhotoPaths.
		/// </summary>
		[global::Android.Runtime.Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string[] GetPhotoPaths ()
		{
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPhotoPaths.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getPhotoPaths;
		static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPhotoPaths ());
		}

		static Delegate GetGetPhotoPathsHandler ()
		{
			if (cb_getPhotoPaths == null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPhotoPaths);
			return cb_getPhotoPaths;
		}

		/// <summary>
		/// Uses the long[] signature "()[J" like GetPTime; the key string joins the method name and
		/// signature and must match the Java method exactly.
		/// </summary>
		[global::Android.Runtime.Register ("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime ()
		{
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTime.()[J", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate cb_getTime;
		static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTime ());
		}

		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTime);
			return cb_getTime;
		}

		/// <summary>
		/// Last getter, following the String[] pattern of GetMemos and GetPhotoPaths.
		/// </summary>
		[global::Android.Runtime.Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string[] GetTitles ()
		{
			return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitles.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getTitles;
		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData1> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTitles ());
		}

		/// <summary>
		/// Handler factories are found only by the names given in Register attributes, so renaming
		/// one without updating its attribute breaks the Java-to-managed override path.
		/// </summary>
		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitles);
			return cb_getTitles;
		}

	}
}
