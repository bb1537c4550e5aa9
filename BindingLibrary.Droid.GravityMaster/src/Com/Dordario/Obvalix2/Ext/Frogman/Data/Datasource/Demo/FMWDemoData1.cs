/*
 * Exposes the Java demo data class to C# and lets C# subclasses supply its data back to Java. Each
 * Java getter is bound twice. A managed member calls the Java method through JNI by a
 * "name.signature" id and converts the returned local reference into a managed string or array. A
 * static n_ callback, reached through a lazily created delegate, is what Java invokes when a
 * managed subclass overrides that getter. All JNI lookups go through the shared _members table,
 * which ties the Java class name to this type. The getters take no arguments and the class keeps
 * no managed state of its own beyond the delegate caches.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData1", DoNotGenerateAcw=true)]
	public class FMWDemoData1 : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.IFMWDemoDataOutput {

		/// <summary>
		/// Delegate cache for the getGroupTitle callback. Each cb_ field below holds one delegate
		/// per Java method; its Get...Handler creates the delegate on first request and hands out
		/// that same object on every later request.
		/// </summary>
		static Delegate? cb_getGroupTitle;
		static Delegate? cb_getAlt;
		static Delegate? cb_getLat;
		static Delegate? cb_getLon;
		static Delegate? cb_getMemos;
		static Delegate? cb_getPAlt;
		static Delegate? cb_getPIcon;
		static Delegate? cb_getPLat;
		static Delegate? cb_getPLon;
		static Delegate? cb_getPTime;
		static Delegate? cb_getPhotoPaths;
		static Delegate? cb_getTime;
		static Delegate? cb_getTitles;

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table. It is static and
		/// hides the base member of the same name, so each binding type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets Java.Interop resolve method ids against this class rather than against the base
		/// Java.Lang.Object class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for. The runtime compares them with the instance's real type when
		/// dispatching the virtual calls below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected FMWDemoData1 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/constructor[@name='FMWDemoData1' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FMWDemoData1 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the handle is already set, the Java object exists and is linked to this peer,
			// so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type rather than FMWDemoData1 lets a managed subclass be
			// allocated as its own Java type. The null argument list matches the "()V"
			// constructor, which takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is set between the start and finish steps so the peer is registered
			// before the Java constructor runs. TransferLocalRef hands the local reference to the
			// peer, which then owns it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named as the connector in the Register attribute on GroupTitle. The runtime calls it to
		/// obtain the native callback when a managed subclass overrides that member.
		/// </summary>
		static Delegate GetGetGroupTitleHandler ()
		{
			if (cb_getGroupTitle is null)
				cb_getGroupTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupTitle);
			return cb_getGroupTitle;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for __this without taking ownership of
		/// the borrowed reference, reads the possibly overridden GroupTitle and returns it as a new
		/// Java string. The ! assumes a peer is always found.
		/// </summary>
		static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GroupTitle);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getGroupTitle' and count(parameter)=0]"
		public virtual unsafe string? GroupTitle {
			[Register ("getGroupTitle", "()Ljava/lang/String;", "GetGetGroupTitleHandler")]
			get {
				// The id joins the Java method name and its JNI signature, where
				// "()Ljava/lang/String;" means no arguments and a String result. _members resolves
				// the method id from it and caches that id.
				const string __id = "getGroupTitle.()Ljava/lang/String;";
				try {
					// A virtual call, so an override of getGroupTitle in a Java subclass also
					// runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the conversion, which
					// then takes over releasing it.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate pattern as GetGetGroupTitleHandler, here for getAlt.
		/// </summary>
		static Delegate GetGetAltHandler ()
		{
			if (cb_getAlt is null)
				cb_getAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlt);
			return cb_getAlt;
		}

		/// <summary>
		/// Turns the double[] from the managed, possibly overridden GetAlt into a new Java double
		/// array for the Java caller.
		/// </summary>
		static IntPtr n_GetAlt (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetAlt ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getAlt' and count(parameter)=0]"
		[Register ("getAlt", "()[D", "GetGetAltHandler")]
		public virtual unsafe double[] GetAlt ()
		{
			// "()[D" is the JNI signature of a no-argument method that returns double[].
			const string __id = "getAlt.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray is given the element type double so it builds a managed double array
				// from the Java array handle.
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetLatHandler ()
		{
			if (cb_getLat is null)
				cb_getLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLat);
			return cb_getLat;
		}

		static IntPtr n_GetLat (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetLat ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getLat' and count(parameter)=0]"
		[Register ("getLat", "()[D", "GetGetLatHandler")]
		public virtual unsafe double[] GetLat ()
		{
			// Same shape as GetAlt: getLat is called with no arguments and its "[D" result becomes
			// a managed double array.
			const string __id = "getLat.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetLonHandler ()
		{
			if (cb_getLon is null)
				cb_getLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLon);
			return cb_getLon;
		}

		static IntPtr n_GetLon (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetLon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getLon' and count(parameter)=0]"
		[Register ("getLon", "()[D", "GetGetLonHandler")]
		public virtual unsafe double[] GetLon ()
		{
			// Same double-array path as GetAlt and GetLat, here for getLon.
			const string __id = "getLon.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetMemosHandler ()
		{
			if (cb_getMemos is null)
				cb_getMemos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMemos);
			return cb_getMemos;
		}

		static IntPtr n_GetMemos (IntPtr jnienv, IntPtr __this)
		{
			// String arrays take the same path as the double arrays. NewArray builds a Java String
			// array from the managed result of GetMemos.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetMemos ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getMemos' and count(parameter)=0]"
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler")]
		public virtual unsafe string?[]? GetMemos ()
		{
			const string __id = "getMemos.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A "[Ljava/lang/String;" result is read with element type string, so each Java
				// string becomes one managed string entry.
				return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		static Delegate GetGetPAltHandler ()
		{
			if (cb_getPAlt is null)
				cb_getPAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPAlt);
			return cb_getPAlt;
		}

		static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPAlt ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPAlt' and count(parameter)=0]"
		[Register ("getPAlt", "()[D", "GetGetPAltHandler")]
		public virtual unsafe double[] GetPAlt ()
		{
			// getPAlt is bound the same way as getAlt, with the same "()[D" signature.
			const string __id = "getPAlt.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetPIconHandler ()
		{
			if (cb_getPIcon is null)
				cb_getPIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPIcon);
			return cb_getPIcon;
		}

		static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPIcon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPIcon' and count(parameter)=0]"
		[Register ("getPIcon", "()[I", "GetGetPIconHandler")]
		public virtual unsafe int[] GetPIcon ()
		{
			// "[I" marks an int array result. This is the only int-valued getter in the class, and
			// its result is read back with element type int.
			const string __id = "getPIcon.()[I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (int[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		static Delegate GetGetPLatHandler ()
		{
			if (cb_getPLat is null)
				cb_getPLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLat);
			return cb_getPLat;
		}

		static IntPtr n_GetPLat (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPLat ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPLat' and count(parameter)=0]"
		[Register ("getPLat", "()[D", "GetGetPLatHandler")]
		public virtual unsafe double[] GetPLat ()
		{
			// Same double-array binding as GetLat, here for getPLat.
			const string __id = "getPLat.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetPLonHandler ()
		{
			if (cb_getPLon is null)
				cb_getPLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLon);
			return cb_getPLon;
		}

		static IntPtr n_GetPLon (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPLon ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPLon' and count(parameter)=0]"
		[Register ("getPLon", "()[D", "GetGetPLonHandler")]
		public virtual unsafe double[] GetPLon ()
		{
			// Same double-array binding as GetLon, here for getPLon.
			const string __id = "getPLon.()[D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (double[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate GetGetPTimeHandler ()
		{
			if (cb_getPTime is null)
				cb_getPTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPTime);
			return cb_getPTime;
		}

		static IntPtr n_GetPTime (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPTime ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPTime' and count(parameter)=0]"
		[Register ("getPTime", "()[J", "GetGetPTimeHandler")]
		public virtual unsafe long[] GetPTime ()
		{
			// "[J" is the JNI code for long, so getPTime and getTime both come back as long
			// arrays.
			const string __id = "getPTime.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate GetGetPhotoPathsHandler ()
		{
			if (cb_getPhotoPaths is null)
				cb_getPhotoPaths = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhotoPaths);
			return cb_getPhotoPaths;
		}

		static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetPhotoPaths ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getPhotoPaths' and count(parameter)=0]"
		[Register ("getPhotoPaths", "()[Ljava/lang/String;", "GetGetPhotoPathsHandler")]
		public virtual unsafe string?[]? GetPhotoPaths ()
		{
			// Same string-array binding as GetMemos, here for getPhotoPaths.
			const string __id = "getPhotoPaths.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		static Delegate GetGetTimeHandler ()
		{
			if (cb_getTime is null)
				cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTime);
			return cb_getTime;
		}

		static IntPtr n_GetTime (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetTime ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getTime' and count(parameter)=0]"
		[Register ("getTime", "()[J", "GetGetTimeHandler")]
		public virtual unsafe long[] GetTime ()
		{
			const string __id = "getTime.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate GetGetTitlesHandler ()
		{
			if (cb_getTitles is null)
				cb_getTitles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitles);
			return cb_getTitles;
		}

		static IntPtr n_GetTitles (IntPtr jnienv, IntPtr __this)
		{
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Data.Datasource.Demo.FMWDemoData1> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!.GetTitles ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.data.datasource.demo']/class[@name='FMWDemoData1']/method[@name='getTitles' and count(parameter)=0]"
		[Register ("getTitles", "()[Ljava/lang/String;", "GetGetTitlesHandler")]
		public virtual unsafe string?[]? GetTitles ()
		{
			// Same string-array binding as GetMemos, here for getTitles.
			const string __id = "getTitles.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Shared by every member of the class. It maps the JNI class name to this managed type and
		/// caches the method ids looked up through the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/data/datasource/demo/FMWDemoData1", typeof (FMWDemoData1));
	}
}
