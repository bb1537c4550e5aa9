/*
 * Exposes a Java class to C# as a managed peer that wraps a Java object through its JNI handle.
 * The static array properties read the Java class's static fields by name and JNI type descriptor
 * on every access. The instance getters call the matching Java methods through the shared _members
 * table and convert each returned Java array or string into a managed value. For each getter, a
 * lazily built delegate and an n_ callback form the reverse path, which lets Java code reach a C#
 * override of that getter. The parameterless constructor creates the Java object and attaches its
 * handle before any instance member can work.
 */
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData2", DoNotGenerateAcw = true)]
	public class FMWDemoData2 : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutput
	{
		/// <summary>
		/// Returns the JNI handle of the Java class held by _members; internal visibility lets
		/// other types in this assembly refer to that class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the single static member table, so every instance of this type
		/// resolves fields, methods and constructors through the same lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding itself represents, so instances whose runtime type differs, such as C#
		/// subclasses, can be told apart from it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists: transfer says whether
		/// this peer takes over the JNI reference or only borrows it, and no Java constructor runs.
		/// </summary>
		protected FMWDemoData2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name and the managed type; the name has to match
		/// the Java class exactly, or the lookups through it cannot find the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData2", typeof (FMWDemoData2));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='alt']"
		[Register ("alt")]
		public static IList<double> Alt {
			// Each read fetches the static field anew instead of caching it. The key joins the
			// field name with its JNI descriptor, where [D means double[]. TransferLocalRef lets
			// the returned list take over the local reference produced by the field read.
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='lat']"
		[Register ("lat")]
		public static IList<double> Lat {
			// Same pattern as Alt, with the lat field name and the double[] descriptor.
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='lon']"
		[Register ("lon")]
		public static IList<double> Lon {
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='palt']"
		[Register ("palt")]
		public static IList<double> Palt {
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='picon']"
		[Register ("picon")]
		public static IList<int> Picon {
			get { return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon.[I").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='plat']"
		[Register ("plat")]
		public static IList<double> Plat {
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='plon']"
		[Register ("plon")]
		public static IList<double> Plon {
			get { return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon.[D").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='ptime']"
		[Register ("ptime")]
		public static IList<long> Ptime {
			// [J is the JNI descriptor for long[], hence IList<long>; Time below uses the same
			// descriptor with its own field name.
			get { return global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime.[J").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/field[@name='time']"
		[Register ("time")]
		public static IList<long> Time {
			get { return global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time.[J").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/constructor[@name='FMWDemoData2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMWDemoData2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The runtime or a subclass may already have attached a Java object before this body
			// runs, and creating another one here would replace that handle, so the constructor
			// stops.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor that takes no arguments and returns void.
			const string __id = "()V";
			// Passing the runtime type rather than FMWDemoData2 lets a C# subclass get an instance
			// of its own Java counterpart instead of the base Java class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached before FinishCreateInstance because the constructor call
			// there runs against this peer's object; TransferLocalRef lets the peer take over the
			// local reference.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate handed to JNI for getGroupTitle. It stays null until the handler is
		/// first requested, and the static reference keeps the delegate reachable while native code
		/// may still call it.
		/// </summary>
		static Delegate cb_getGroupTitle;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on GroupTitle; the runtime asks
		/// for it when it binds the Java method to managed code for a subclass that overrides the
		/// getter.
		/// </summary>
		static Delegate GetGetGroupTitleHandler ()
		{
			// The delegate is built on the first request and the same instance is returned on
			// every later one.
			if (cb_getGroupTitle == null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupTitle);
			return cb_getGroupTitle;
		}

		/// <summary>
		/// Entry point that Java calls when getGroupTitle is invoked on an object backed by a
		/// managed subclass.
		/// </summary>
		static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is only borrowed from the call, hence DoNotTransfer. GroupTitle then
			// dispatches virtually, so an override's value is what Java receives, converted by
			// NewString into a new Java string.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GroupTitle);
		}
#pragma warning restore 0169

		public virtual unsafe string GroupTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getGroupTitle' and count(parameter)=0]"
			[Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get {
				// The method name plus JNI signature forms the key _members uses to find
				// getGroupTitle, which returns a Java String.
				const string __id = "getGroupTitle.()Ljava/lang/String;";
				try {
					// GetString turns the returned Java string into a managed string and, through
					// TransferLocalRef, takes over the local reference that the call produced.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same caching scheme as cb_getGroupTitle, applied to the getAlt callback; every getter
		/// below follows it with its own field.
		/// </summary>
		static Delegate cb_getAlt;
#pragma warning disable 0169
		static Delegate GetGetAltHandler ()
		{
			if (cb_getAlt == null)
				cb_getAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlt);
			return cb_getAlt;
		}

		static IntPtr n_GetAlt (IntPtr jnienv, IntPtr native__this)
		{
			// NewArray copies the managed double[] returned by GetAlt, which may come from a C#
			// override, into a new Java array whose handle goes back to the Java caller.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetAlt ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getAlt' and count(parameter)=0]"
		[Register ("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt ()
		{
			const string __id = "getAlt.()[D";
			try {
				// GetArray copies the Java double[] into a new managed array, so changing the
				// result does not touch the Java data. The cast holds because double is passed as
				// the element type, matching [D in the signature.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getLat;
#pragma warning disable 0169
		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLat);
			return cb_getLat;
		}

		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLat ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getLat' and count(parameter)=0]"
		[Register ("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat ()
		{
			const string __id = "getLat.()[D";
			try {
				// Same call-and-copy as GetAlt, keyed by the getLat signature; a signature that
				// does not match the Java method makes the lookup fail.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getLon;
#pragma warning disable 0169
		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLon);
			return cb_getLon;
		}

		static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetLon ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getLon' and count(parameter)=0]"
		[Register ("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon ()
		{
			const string __id = "getLon.()[D";
			try {
				// Same call-and-copy as GetAlt, keyed by the getLon signature.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getMemos;
#pragma warning disable 0169
		static Delegate GetGetMemosHandler ()
		{
			if (cb_getMemos == null)
				cb_getMemos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMemos);
			return cb_getMemos;
		}

		static IntPtr n_GetMemos (IntPtr jnienv, IntPtr native__this)
		{
			// For a string[] result, NewArray builds a Java String array, converting each managed
			// string into a Java string before the handle returns to Java.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetMemos ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getMemos' and count(parameter)=0]"
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string[] GetMemos ()
		{
			const string __id = "getMemos.()[Ljava/lang/String;";
			try {
				// Passing typeof(string) makes GetArray convert every Java String element into a
				// managed string. The descriptor [Ljava/lang/String; has to match the Java return
				// type, or the method lookup fails.
				return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		static Delegate cb_getPAlt;
#pragma warning disable 0169
		static Delegate GetGetPAltHandler ()
		{
			if (cb_getPAlt == null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPAlt);
			return cb_getPAlt;
		}

		static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr native__this)
		{
			// Reverse path for getPAlt: the managed GetPAlt result, which may come from an
			// override, is copied into a new Java double[].
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPAlt ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPAlt' and count(parameter)=0]"
		[Register ("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt ()
		{
			const string __id = "getPAlt.()[D";
			try {
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getPIcon;
#pragma warning disable 0169
		static Delegate GetGetPIconHandler ()
		{
			if (cb_getPIcon == null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPIcon);
			return cb_getPIcon;
		}

		static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr native__this)
		{
			// An int[] result goes back to Java as a new Java int[] built from the managed array
			// that GetPIcon returns.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPIcon ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPIcon' and count(parameter)=0]"
		[Register ("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon ()
		{
			const string __id = "getPIcon.()[I";
			try {
				return (int[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		static Delegate cb_getPLat;
#pragma warning disable 0169
		static Delegate GetGetPLatHandler ()
		{
			if (cb_getPLat == null)
				cb_getPLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLat);
			return cb_getPLat;
		}

		static IntPtr n_GetPLat (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLat ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPLat' and count(parameter)=0]"
		[Register ("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat ()
		{
			const string __id = "getPLat.()[D";
			try {
				// Same call-and-copy as GetAlt, keyed by the getPLat signature.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getPLon;
#pragma warning disable 0169
		static Delegate GetGetPLonHandler ()
		{
			if (cb_getPLon == null)
				cb_getPLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLon);
			return cb_getPLon;
		}

		static IntPtr n_GetPLon (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPLon ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPLon' and count(parameter)=0]"
		[Register ("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon ()
		{
			const string __id = "getPLon.()[D";
			try {
				// Same call-and-copy as GetAlt, keyed by the getPLon signature.
				return (double[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getPTime;
#pragma warning disable 0169
		static Delegate GetGetPTimeHandler ()
		{
			if (cb_getPTime == null)
				cb_getPTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPTime);
			return cb_getPTime;
		}

		static IntPtr n_GetPTime (IntPtr jnienv, IntPtr native__this)
		{
			// A long[] result goes back to Java as a new Java long[] copied from the managed array
			// that GetPTime returns.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPTime ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPTime' and count(parameter)=0]"
		[Register ("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime ()
		{
			const string __id = "getPTime.()[J";
			try {
				// typeof(long) matches the [J descriptor, so GetArray yields a long[] and the cast
				// holds.
				return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getPhotoPaths;
#pragma warning disable 0169
		static Delegate GetGetPhotoPathsHandler ()
		{
			if (cb_getPhotoPaths == null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhotoPaths);
			return cb_getPhotoPaths;
		}

		static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr native__this)
		{
			// The managed GetPhotoPaths result is turned into a new Java String array, one Java
			// string per element.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPhotoPaths ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getPhotoPaths' and count(parameter)=0]"
		[Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string[] GetPhotoPaths ()
		{
			const string __id = "getPhotoPaths.()[Ljava/lang/String;";
			try {
				// As in GetMemos, each Java String element is copied into a managed string in a
				// new array.
				return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		static Delegate cb_getTime;
#pragma warning disable 0169
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTime);
			return cb_getTime;
		}

		static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			// Reverse path for getTime: the long[] from GetTime, which may be overridden, is
			// copied into a new Java long[].
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTime ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getTime' and count(parameter)=0]"
		[Register ("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime ()
		{
			const string __id = "getTime.()[J";
			try {
				// Same long[] conversion as GetPTime, but keyed by the getTime signature, so the
				// two getters reach separate Java methods.
				return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getTitles;
#pragma warning disable 0169
		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitles);
			return cb_getTitles;
		}

		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
		{
			// The managed GetTitles result goes back to Java as a new String array, with each
			// element converted separately.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetTitles ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData2']/method[@name='getTitles' and count(parameter)=0]"
		[Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string[] GetTitles ()
		{
			const string __id = "getTitles.()[Ljava/lang/String;";
			try {
				// Calls the Java getTitles method virtually and copies each returned Java String
				// into a new managed string array.
				return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

	}
}
