/*
 * Wraps a Java object that implements the RMWDemoDataOutput interface so managed code can read its
 * data through IRMWDemoDataOutput. Managed-to-Java calls go through the public getters: each looks
 * up a JNI method ID on the wrapped object's class once, calls the method, and copies the returned
 * Java string or array into a managed value. Java-to-managed calls go the other way through the
 * static n_ methods, which find the managed implementation behind a Java handle and turn its
 * result into a new Java string or array. The constructor's class_ref must stay alive until
 * Dispose, because every getter's method ID lookup uses it.
 */
using System;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo {
	/// <summary>
	/// Binds this managed class to the Java interface name; DoNotGenerateAcw=true means no Android
	/// callable wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoDataOutput", DoNotGenerateAcw=true)]
	internal class IRMWDemoDataOutputInvoker : Java.Lang.Object, IRMWDemoDataOutput {
		
		/// <summary>
		/// The Java interface's class handle, taken from _members; used only by Validate for the
		/// instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Returns the wrapped object's own runtime class (class_ref), not the interface class that
		/// java_class_ref holds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Peer-member table keyed by the JNI type name; both java_class_ref and ThresholdType read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/demo/RMWDemoDataOutput", typeof (IRMWDemoDataOutputInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose; IntPtr.Zero means none is held.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as IRMWDemoDataOutput; transfer
		/// tells the runtime who owns the handle.
		/// </summary>
		public static new IRMWDemoDataOutput GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (handle, transfer);
		}
		
		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the Java
		/// interface is rejected with InvalidCastException before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.data.datasource.demo.RMWDemoDataOutput"));
			return handle;
		}


		/// <summary>
		/// Frees the class reference before the base dispose, while the JNI environment is still
		/// usable.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field means a second Dispose call skips DeleteGlobalRef instead of
			// freeing the same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

			/// <summary>
			/// Handle is already validated and set by the base constructor when this body runs.
			/// </summary>
			public IRMWDemoDataOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only for the current
				// JNI frame; promoting it to a global reference lets class_ref be reused in later
				// calls, and the local one is then deleted so it does not pile up in the frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			
			/// <summary>
			/// Cached delegate for the Java-to-managed getGroupTitle path; null until
			/// GetGetGroupTitleHandler first runs.
			/// </summary>
			static Delegate cb_getGroupTitle;
#pragma warning disable 0169
			/// <summary>
			/// Creates the wrapper delegate on first call and returns the cached one afterwards;
			/// there is no lock, so two first calls at the same time may each create a delegate and
			/// the last write is kept.
			/// </summary>
			static Delegate GetGetGroupTitleHandler ()
			{
				if (cb_getGroupTitle == null)
					cb_getGroupTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupTitle);
				return cb_getGroupTitle;
			}
			
			/// <summary>
			/// DoNotTransfer leaves ownership of native__this with the Java caller; the returned
			/// string is a new Java string handed back as the method's result.
			/// </summary>
			static IntPtr n_GetGroupTitle (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.GroupTitle);
			}
			
#pragma warning restore 0169
			/// <summary>
			/// Per-instance cache of the getGroupTitle method ID; zero means it has not been looked
			/// up yet.
			/// </summary>
			IntPtr id_getGroupTitle;
			public unsafe string GroupTitle {
				get {
					if (id_getGroupTitle == IntPtr.Zero)
						id_getGroupTitle = JNIEnv.GetMethodID (class_ref, "getGroupTitle", "()Ljava/lang/String;");
					// CallObjectMethod returns a local reference; TransferLocalRef lets GetString
					// release it after copying the text into a managed string.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGroupTitle), JniHandleOwnership.TransferLocalRef);
				}
			}
			
			/// <summary>
			/// Cached delegate for getAlt, filled lazily by GetGetAltHandler the same way as for
			/// getGroupTitle.
			/// </summary>
			static Delegate cb_getAlt;
#pragma warning disable 0169
			static Delegate GetGetAltHandler ()
			{
				if (cb_getAlt == null)
					cb_getAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlt);
				return cb_getAlt;
			}
			
			/// <summary>
			/// Converts the managed double[] from GetAlt into a new Java double array for the
			/// caller.
			/// </summary>
			static IntPtr n_GetAlt (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetAlt ());
			}
			
#pragma warning restore 0169
			IntPtr id_getAlt;
			/// <summary>
			/// Each call makes a fresh JNI call and copies the whole Java array, so callers should
			/// keep the result rather than call repeatedly in a loop.
			/// </summary>
			public unsafe double[] GetAlt ()
			{
				if (id_getAlt == IntPtr.Zero)
					id_getAlt = JNIEnv.GetMethodID (class_ref, "getAlt", "()[D");
				// GetArray copies the elements into a managed double[], and TransferLocalRef frees
				// the local array reference afterwards.
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getAlt), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getLat;
#pragma warning disable 0169
			static Delegate GetGetLatHandler ()
			{
				if (cb_getLat == null)
					cb_getLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLat);
				return cb_getLat;
			}
			
			/// <summary>
			/// Same pattern as n_GetAlt, for the getLat data.
			/// </summary>
			static IntPtr n_GetLat (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetLat ());
			}
			
#pragma warning restore 0169
			IntPtr id_getLat;
			public unsafe double[] GetLat ()
			{
				// The method ID is looked up on class_ref, the instance's runtime class, so each
				// wrapper instance caches its own ID.
				if (id_getLat == IntPtr.Zero)
					id_getLat = JNIEnv.GetMethodID (class_ref, "getLat", "()[D");
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getLat), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getLon;
#pragma warning disable 0169
			static Delegate GetGetLonHandler ()
			{
				if (cb_getLon == null)
					cb_getLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLon);
				return cb_getLon;
			}
			
			/// <summary>
			/// Same pattern as n_GetAlt, for the getLon data.
			/// </summary>
			static IntPtr n_GetLon (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetLon ());
			}
			
#pragma warning restore 0169
			IntPtr id_getLon;
			public unsafe double[] GetLon ()
			{
				if (id_getLon == IntPtr.Zero)
					id_getLon = JNIEnv.GetMethodID (class_ref, "getLon", "()[D");
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getLon), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getMemos;
#pragma warning disable 0169
			static Delegate GetGetMemosHandler ()
			{
				if (cb_getMemos == null)
					cb_getMemos = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMemos);
				return cb_getMemos;
			}
			
			/// <summary>
			/// NewArray here builds a Java String array from the managed string[].
			/// </summary>
			static IntPtr n_GetMemos (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetMemos ());
			}
			
#pragma warning restore 0169
			IntPtr id_getMemos;
			public unsafe string[] GetMemos ()
			{
				if (id_getMemos == IntPtr.Zero)
					id_getMemos = JNIEnv.GetMethodID (class_ref, "getMemos", "()[Ljava/lang/String;");
				// Each Java String element is copied into a managed string; the element type
				// passed is string.
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getMemos), JniHandleOwnership.TransferLocalRef, typeof (string));
			}
			
			static Delegate cb_getPAlt;
#pragma warning disable 0169
			static Delegate GetGetPAltHandler ()
			{
				if (cb_getPAlt == null)
					cb_getPAlt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPAlt);
				return cb_getPAlt;
			}
			
			/// <summary>
			/// Same pattern as n_GetAlt, for the getPAlt data.
			/// </summary>
			static IntPtr n_GetPAlt (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPAlt ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPAlt;
			public unsafe double[] GetPAlt ()
			{
				if (id_getPAlt == IntPtr.Zero)
					id_getPAlt = JNIEnv.GetMethodID (class_ref, "getPAlt", "()[D");
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPAlt), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getPIcon;
#pragma warning disable 0169
			static Delegate GetGetPIconHandler ()
			{
				if (cb_getPIcon == null)
					cb_getPIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPIcon);
				return cb_getPIcon;
			}
			
			/// <summary>
			/// Converts the managed int[] into a Java int array.
			/// </summary>
			static IntPtr n_GetPIcon (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPIcon ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPIcon;
			public unsafe int[] GetPIcon ()
			{
				if (id_getPIcon == IntPtr.Zero)
					id_getPIcon = JNIEnv.GetMethodID (class_ref, "getPIcon", "()[I");
				// The elements are copied as 32-bit ints, matching Java int.
				return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPIcon), JniHandleOwnership.TransferLocalRef, typeof (int));
			}
			
			static Delegate cb_getPLat;
#pragma warning disable 0169
			static Delegate GetGetPLatHandler ()
			{
				if (cb_getPLat == null)
					cb_getPLat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLat);
				return cb_getPLat;
			}
			
			/// <summary>
			/// Same pattern as n_GetAlt, for the getPLat data.
			/// </summary>
			static IntPtr n_GetPLat (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPLat ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPLat;
			public unsafe double[] GetPLat ()
			{
				if (id_getPLat == IntPtr.Zero)
					id_getPLat = JNIEnv.GetMethodID (class_ref, "getPLat", "()[D");
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPLat), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getPLon;
#pragma warning disable 0169
			static Delegate GetGetPLonHandler ()
			{
				if (cb_getPLon == null)
					cb_getPLon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPLon);
				return cb_getPLon;
			}
			
			/// <summary>
			/// Same pattern as n_GetAlt, for the getPLon data.
			/// </summary>
			static IntPtr n_GetPLon (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPLon ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPLon;
			public unsafe double[] GetPLon ()
			{
				if (id_getPLon == IntPtr.Zero)
					id_getPLon = JNIEnv.GetMethodID (class_ref, "getPLon", "()[D");
				return (double[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPLon), JniHandleOwnership.TransferLocalRef, typeof (double));
			}
			
			static Delegate cb_getPTime;
#pragma warning disable 0169
			static Delegate GetGetPTimeHandler ()
			{
				if (cb_getPTime == null)
					cb_getPTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPTime);
				return cb_getPTime;
			}
			
			/// <summary>
			/// Converts the managed long[] into a Java long array.
			/// </summary>
			static IntPtr n_GetPTime (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPTime ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPTime;
			public unsafe long[] GetPTime ()
			{
				if (id_getPTime == IntPtr.Zero)
					id_getPTime = JNIEnv.GetMethodID (class_ref, "getPTime", "()[J");
				// Java long and C# long are both 64-bit, so the values are copied unchanged.
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPTime), JniHandleOwnership.TransferLocalRef, typeof (long));
			}
			
			static Delegate cb_getPhotoPaths;
#pragma warning disable 0169
			static Delegate GetGetPhotoPathsHandler ()
			{
				if (cb_getPhotoPaths == null)
					cb_getPhotoPaths = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhotoPaths);
				return cb_getPhotoPaths;
			}
			
			/// <summary>
			/// Builds a Java String array from the managed string[] returned by GetPhotoPaths.
			/// </summary>
			static IntPtr n_GetPhotoPaths (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetPhotoPaths ());
			}
			
#pragma warning restore 0169
			IntPtr id_getPhotoPaths;
			public unsafe string[] GetPhotoPaths ()
			{
				if (id_getPhotoPaths == IntPtr.Zero)
					id_getPhotoPaths = JNIEnv.GetMethodID (class_ref, "getPhotoPaths", "()[Ljava/lang/String;");
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPhotoPaths), JniHandleOwnership.TransferLocalRef, typeof (string));
			}
			
			static Delegate cb_getTime;
#pragma warning disable 0169
			static Delegate GetGetTimeHandler ()
			{
				if (cb_getTime == null)
					cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTime);
				return cb_getTime;
			}
			
			/// <summary>
			/// Same long-array conversion as n_GetPTime, for getTime.
			/// </summary>
			static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetTime ());
			}
			
#pragma warning restore 0169
			IntPtr id_getTime;
			public unsafe long[] GetTime ()
			{
				if (id_getTime == IntPtr.Zero)
					id_getTime = JNIEnv.GetMethodID (class_ref, "getTime", "()[J");
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTime), JniHandleOwnership.TransferLocalRef, typeof (long));
			}
			
			static Delegate cb_getTitles;
#pragma warning disable 0169
			static Delegate GetGetTitlesHandler ()
			{
				if (cb_getTitles == null)
					cb_getTitles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitles);
				return cb_getTitles;
			}
			
			/// <summary>
			/// Builds a Java String array from GetTitles' result.
			/// </summary>
			static IntPtr n_GetTitles (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Demo.IRMWDemoDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewArray (__this.GetTitles ());
			}
			
#pragma warning restore 0169
			IntPtr id_getTitles;
			public unsafe string[] GetTitles ()
			{
				if (id_getTitles == IntPtr.Zero)
					id_getTitles = JNIEnv.GetMethodID (class_ref, "getTitles", "()[Ljava/lang/String;");
				// As with the other getters, the local array reference is released once its
				// strings are copied out.
				return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getTitles), JniHandleOwnership.TransferLocalRef, typeof (string));
			}
			
		}
}
