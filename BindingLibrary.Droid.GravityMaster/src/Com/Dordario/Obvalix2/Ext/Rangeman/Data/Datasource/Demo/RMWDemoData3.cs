/*
 * Exposes a Java class, registered under the com/dordario/.../RMWDemoData3 path, to managed code.
 * Its static double, int and long array fields become get-only IList properties, and its instance
 * getters become one virtual property and several virtual methods. Every member looks up its Java
 * field or method through the shared _members table using a "name.signature" key, calls it over
 * JNI and converts the returned reference into a managed string or array. Each getter also has a
 * static n_ callback and a cached delegate, so a Java call on an instance whose managed subclass
 * overrides the getter runs that override and gets its result back as a new Java string or array.
 */
using System;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData3", DoNotGenerateAcw = true)]
	public class RMWDemoData3 : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='alt']"
		[Register("alt")]
		public static global::System.Collections.Generic.IList<double> Alt {
			get {
				// The key "alt.[D" is the field name plus its JNI type descriptor, [D meaning
				// double[]. Each get reads the static field again and wraps the returned array
				// reference, taking over the local reference, so keep the returned list rather
				// than calling the property inside a loop.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='lat']"
		[Register("lat")]
		public static global::System.Collections.Generic.IList<double> Lat {
			get {
				// Same pattern as Alt. The descriptor [D must match the Java field's declared
				// type, or the field lookup fails.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='lon']"
		[Register("lon")]
		public static global::System.Collections.Generic.IList<double> Lon {
			get {
				// Each read goes through JNI to the static field, with no caching on the managed
				// side.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='palt']"
		[Register("palt")]
		public static global::System.Collections.Generic.IList<double> Palt {
			get {
				// Reads the palt double[] field. The name and descriptor in the key must both
				// match the Java declaration.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='picon']"
		[Register("picon")]
		public static global::System.Collections.Generic.IList<int> Picon {
			get {
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='plat']"
		[Register("plat")]
		public static global::System.Collections.Generic.IList<double> Plat {
			get {
				// Same double[] field read as Lat, using the plat field name.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='plon']"
		[Register("plon")]
		public static global::System.Collections.Generic.IList<double> Plon {
			get {
				// Same double[] field read as Lon, using the plon field name.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='ptime']"
		[Register("ptime")]
		public static global::System.Collections.Generic.IList<long> Ptime {
			get {
				// The [J descriptor is JNI's code for long[], which matches the IList<long>
				// element type used here.
				return global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/field[@name='time']"
		[Register("time")]
		public static global::System.Collections.Generic.IList<long> Time {
			get {
				// Reads the time long[] field in the same way as Ptime.
				return global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every field read, method call and constructor call in the class resolves its JNI IDs
		/// through this one table, keyed by the Java class path. The table is bound to RMWDemoData3
		/// so the runtime can map between this Java class and this managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoData3", typeof (RMWDemoData3));

		/// <summary>
		/// Raw handle of the Java class reference held by _members. Other code in the assembly can
		/// pass it to JNI calls that need the class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the table for this exact type. The invoke helpers compare it with the instance's
		/// own table to choose between a virtual Java call and a nonvirtual call on this class, so
		/// a managed override can call the base getter without calling itself again.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle that the base Java.Lang.Object uses for calls that must target this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the Java class in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer argument tells the
		/// wrapper whether it takes over and later releases the passed reference or leaves it to
		/// the caller.
		/// </summary>
		protected RMWDemoData3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/constructor[@name='RMWDemoData3' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RMWDemoData3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI descriptor of the Java no-argument constructor.
			const string __id = "()V";

			// The handle is already set when this managed object is being built as the peer of a
			// Java instance that exists. Creating a second Java object there would orphan the
			// first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass get its own Java counterpart type
			// instantiated rather than plain RMWDemoData3.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new Java reference must be attached to this object before FinishCreateInstance
			// runs, since that call works on this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance, so the two calls must stay
			// in this order.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cache, null until the first request.
		/// </summary>
		static Delegate cb_getGroupTitle;
		/// <summary>
		/// Named in the Register attribute of GroupTitle. The runtime calls this when it registers
		/// native methods for a managed subclass, so Java calls to getGroupTitle reach
		/// n_GetGroupTitle. The delegate is built on first request and then reused, which also
		/// keeps it from being collected while Java holds it.
		/// </summary>
		static Delegate GetGetGroupTitleHandler ()
		{
			if (cb_getGroupTitle == null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetGroupTitle));
			return cb_getGroupTitle;
		}

		/// <summary>
		/// Entry point from Java. It finds or creates the managed peer for the Java object without
		/// taking ownership of the caller's reference, reads the possibly overridden GroupTitle,
		/// and returns a new Java string reference.
		/// </summary>
		static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GroupTitle);
		}

		/// <summary>
		/// Calls the Java getGroupTitle on this object. JNIEnv.GetString converts the result into a
		/// managed string and releases the local reference it was given.
		/// </summary>
		public virtual unsafe string GroupTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getGroupTitle' and count(parameter)=0]"
			[Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get {
				const string __id = "getGroupTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getAlt callback, filled on first use.
		/// </summary>
		static Delegate cb_getAlt;
		/// <summary>
		/// Referenced by name from the Register attribute on GetAlt.
		/// </summary>
		static Delegate GetGetAltHandler ()
		{
			if (cb_getAlt == null)
				cb_getAlt = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAlt));
			return cb_getAlt;
		}

		/// <summary>
		/// Copies whatever managed double[] GetAlt returns into a new Java array and hands its
		/// handle back to the Java caller.
		/// </summary>
		static IntPtr n_GetAlt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetAlt ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getAlt' and count(parameter)=0]"
		[Register ("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt ()
		{
			// The lookup key combines the method name with its descriptor, ()[D, meaning no
			// arguments and a double[] result.
			const string __id = "getAlt.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java elements into a new managed double[]. Changing the returned
			// array does not change the Java side.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getLat callback.
		/// </summary>
		static Delegate cb_getLat;
		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat == null)
				cb_getLat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLat));
			return cb_getLat;
		}

		/// <summary>
		/// Runs a managed GetLat override for a Java caller and marshals its double[] back out.
		/// </summary>
		static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetLat ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getLat' and count(parameter)=0]"
		[Register ("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat ()
		{
			// Must match the Java getLat signature exactly, or the method lookup fails.
			const string __id = "getLat.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Each call returns a fresh copy.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getLon callback.
		/// </summary>
		static Delegate cb_getLon;
		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon == null)
				cb_getLon = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLon));
			return cb_getLon;
		}

		/// <summary>
		/// Runs a managed GetLon override for a Java caller and returns the result as a new Java
		/// array.
		/// </summary>
		static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetLon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getLon' and count(parameter)=0]"
		[Register ("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon ()
		{
			const string __id = "getLon.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java double[] into a new managed array.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getMemos callback.
		/// </summary>
		static Delegate cb_getMemos;
		static Delegate GetGetMemosHandler ()
		{
			if (cb_getMemos == null)
				cb_getMemos = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMemos));
			return cb_getMemos;
		}

		/// <summary>
		/// NewArray builds a Java String[] from the managed strings returned by GetMemos.
		/// </summary>
		static IntPtr n_GetMemos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetMemos ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getMemos' and count(parameter)=0]"
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string[] GetMemos ()
		{
			// The descriptor [Ljava/lang/String; means a String[] result.
			const string __id = "getMemos.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Each Java string element is converted into a managed string in a new array.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate cache for the getPAlt callback.
		/// </summary>
		static Delegate cb_getPAlt;
		static Delegate GetGetPAltHandler ()
		{
			if (cb_getPAlt == null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPAlt));
			return cb_getPAlt;
		}

		/// <summary>
		/// Bridges Java calls of getPAlt to the managed GetPAlt.
		/// </summary>
		static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPAlt ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPAlt' and count(parameter)=0]"
		[Register ("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt ()
		{
			// Note the capital A in the Java name getPAlt. The key must keep that spelling.
			const string __id = "getPAlt.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getPIcon callback.
		/// </summary>
		static Delegate cb_getPIcon;
		static Delegate GetGetPIconHandler ()
		{
			if (cb_getPIcon == null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPIcon));
			return cb_getPIcon;
		}

		/// <summary>
		/// Marshals the managed int[] from GetPIcon into a new Java int array.
		/// </summary>
		static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPIcon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPIcon' and count(parameter)=0]"
		[Register ("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon ()
		{
			const string __id = "getPIcon.()[I";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		/// <summary>
		/// Delegate cache for the getPLat callback.
		/// </summary>
		static Delegate cb_getPLat;
		static Delegate GetGetPLatHandler ()
		{
			if (cb_getPLat == null)
				cb_getPLat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPLat));
			return cb_getPLat;
		}

		/// <summary>
		/// Bridges Java calls of getPLat to the managed GetPLat.
		/// </summary>
		static IntPtr n_GetPLat (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPLat ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPLat' and count(parameter)=0]"
		[Register ("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat ()
		{
			// Double array getter keyed by getPLat and its descriptor.
			const string __id = "getPLat.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getPLon callback.
		/// </summary>
		static Delegate cb_getPLon;
		static Delegate GetGetPLonHandler ()
		{
			if (cb_getPLon == null)
				cb_getPLon = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPLon));
			return cb_getPLon;
		}

		/// <summary>
		/// Bridges Java calls of getPLon to the managed GetPLon.
		/// </summary>
		static IntPtr n_GetPLon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPLon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPLon' and count(parameter)=0]"
		[Register ("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon ()
		{
			// Double array getter keyed by getPLon and its descriptor.
			const string __id = "getPLon.()[D";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}

		/// <summary>
		/// Delegate cache for the getPTime callback.
		/// </summary>
		static Delegate cb_getPTime;
		static Delegate GetGetPTimeHandler ()
		{
			if (cb_getPTime == null)
				cb_getPTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPTime));
			return cb_getPTime;
		}

		/// <summary>
		/// Marshals the managed long[] from GetPTime into a new Java long array.
		/// </summary>
		static IntPtr n_GetPTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPTime ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPTime' and count(parameter)=0]"
		[Register ("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime ()
		{
			// The [J descriptor gives a long[] result, copied below into a managed long[].
			const string __id = "getPTime.()[J";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		/// <summary>
		/// Delegate cache for the getPhotoPaths callback.
		/// </summary>
		static Delegate cb_getPhotoPaths;
		static Delegate GetGetPhotoPathsHandler ()
		{
			if (cb_getPhotoPaths == null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPhotoPaths));
			return cb_getPhotoPaths;
		}

		/// <summary>
		/// Bridges Java calls of getPhotoPaths, returning a new Java String[].
		/// </summary>
		static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPhotoPaths ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getPhotoPaths' and count(parameter)=0]"
		[Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string[] GetPhotoPaths ()
		{
			// String array getter, converted element by element like GetMemos.
			const string __id = "getPhotoPaths.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Delegate cache for the getTime callback.
		/// </summary>
		static Delegate cb_getTime;
		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime == null)
				cb_getTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTime));
			return cb_getTime;
		}

		/// <summary>
		/// Bridges Java calls of getTime to the managed GetTime.
		/// </summary>
		static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTime ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getTime' and count(parameter)=0]"
		[Register ("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime ()
		{
			// Same long[] handling as GetPTime, keyed by getTime.
			const string __id = "getTime.()[J";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		/// <summary>
		/// Delegate cache for the getTitles callback.
		/// </summary>
		static Delegate cb_getTitles;
		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles == null)
				cb_getTitles = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTitles));
			return cb_getTitles;
		}

		/// <summary>
		/// Bridges Java calls of getTitles, returning a new Java String[].
		/// </summary>
		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.RMWDemoData3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetTitles ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.demo']/class[@name='RMWDemoData3']/method[@name='getTitles' and count(parameter)=0]"
		[Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string[] GetTitles ()
		{
			// String array getter. It follows the same invoke and copy steps as the other array
			// getters.
			const string __id = "getTitles.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
