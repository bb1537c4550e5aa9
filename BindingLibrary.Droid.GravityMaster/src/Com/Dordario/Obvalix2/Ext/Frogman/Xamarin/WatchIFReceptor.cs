/*
 * Exposes a Java class to managed code through JNI: its Java fields become static or instance
 * properties, its string constants are mirrored, and its Java methods become virtual managed
 * methods. Each field property looks up its JNI field ID once and caches it, then converts between
 * Java references and managed peer objects on every get or set. Each virtual method pairs with a
 * cached delegate factory and an n_ callback. When a managed subclass overrides the method, Java
 * calls into managed code through that callback, which rebuilds managed objects from raw handles
 * before dispatching. Managed callers go the other way: arguments are packed into a
 * stack-allocated JNI argument array and the Java method is invoked through _members. The shared
 * Java object is obtained from the Instance property, which calls the Java getInstance method each
 * time.
 */
using Android.Runtime;
using System;
using Android.Content;
using Java.Interop;
using Java.Lang;
using Com.Dordario.Obvalix2.Ext.Frogman.Util;
using Java.Util;
namespace Com.Dordario.Obvalix2.Ext.Frogman.Xamarin
{
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI ID of the static Java field behind the property below. IntPtr.Zero means it
		/// has not been looked up yet; the getter and the setter both fill it, so the lookup by
		/// name and type signature happens on whichever accessor runs first.
		/// </summary>
		static IntPtr eXTFrogManLocationIndicatorGuideObserver_jfieldId;

		[global::Android.Runtime.Register ("eXTFrogManLocationIndicatorGuideObserver")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver EXTFrogManLocationIndicatorGuideObserver {
			get {
				// Lazy lookup shared by both accessors. The type signature string must match the
				// Java field's declared type exactly, or the lookup fails.
				if (eXTFrogManLocationIndicatorGuideObserver_jfieldId == IntPtr.Zero)
					eXTFrogManLocationIndicatorGuideObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogManLocationIndicatorGuideObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver;");
			// GetStaticObjectField returns a new local reference, or IntPtr.Zero when the Java
			// field holds null.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, eXTFrogManLocationIndicatorGuideObserver_jfieldId);
			// TransferLocalRef hands the local reference to GetObject, which takes it over, so no
			// DeleteLocalRef is needed here. A null field comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (eXTFrogManLocationIndicatorGuideObserver_jfieldId == IntPtr.Zero)
					eXTFrogManLocationIndicatorGuideObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogManLocationIndicatorGuideObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManLocationIndicatorGuideObserver;");

				// ToLocalJniHandle makes a fresh local reference for value, or IntPtr.Zero for
				// null, so assigning null clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The finally block deletes the local reference even if SetStaticField throws, so
				// repeated assignments don't pile up references in the current JNI frame.
				try {
					JNIEnv.SetStaticField (class_ref, eXTFrogManLocationIndicatorGuideObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the tide-date observer field, filled on first access by either
		/// accessor.
		/// </summary>
		static IntPtr eXTFrogmanTideAppDateObserver_jfieldId;

		[global::Android.Runtime.Register ("eXTFrogmanTideAppDateObserver")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideAppDateObserver EXTFrogmanTideAppDateObserver {
			get {
				if (eXTFrogmanTideAppDateObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanTideAppDateObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanTideAppDateObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver;");
			// Reads the Java static field into a local reference that GetObject takes over on the
			// next line.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, eXTFrogmanTideAppDateObserver_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideAppDateObserver>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (eXTFrogmanTideAppDateObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanTideAppDateObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanTideAppDateObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideAppDateObserver;");

				// Temporary local reference, owned here and released in the finally block below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, eXTFrogmanTideAppDateObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the tide observer static field; same lazy pattern as the other field
		/// properties.
		/// </summary>
		static IntPtr eXTFrogmanTideObserver_jfieldId;

		[global::Android.Runtime.Register ("eXTFrogmanTideObserver")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideObserver EXTFrogmanTideObserver {
			get {
				if (eXTFrogmanTideObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanTideObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanTideObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver;");
			// A null Java field yields IntPtr.Zero and so a null managed result.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, eXTFrogmanTideObserver_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManTideObserver>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (eXTFrogmanTideObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanTideObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanTideObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManTideObserver;");

				// Local reference created only for the duration of the SetStaticField call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, eXTFrogmanTideObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for an instance field: unlike the static properties, this one is
		/// resolved with GetFieldID and accessed through this object's Handle.
		/// </summary>
		static IntPtr eXTFrogmanWatchConnectionObserver_jfieldId;

		[global::Android.Runtime.Register ("eXTFrogmanWatchConnectionObserver")]
		public global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchConnectionObserver EXTFrogmanWatchConnectionObserver {
			get {
				// GetFieldID, not GetStaticFieldID. The ID is still cached in a static because
				// field IDs belong to the class, not to one object.
				if (eXTFrogmanWatchConnectionObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanWatchConnectionObserver_jfieldId = JNIEnv.GetFieldID (class_ref, "eXTFrogmanWatchConnectionObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchConnectionObserver;");
				// Reads the field of this particular Java object, so each WatchIFReceptor instance
				// can hold a different observer.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, eXTFrogmanWatchConnectionObserver_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchConnectionObserver> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (eXTFrogmanWatchConnectionObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanWatchConnectionObserver_jfieldId = JNIEnv.GetFieldID (class_ref, "eXTFrogmanWatchConnectionObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchConnectionObserver;");

				// Converts value to a temporary local reference; assigning null stores Java null
				// in this object's field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// SetField writes to this object's Handle rather than to the class.
					JNIEnv.SetField (Handle, eXTFrogmanWatchConnectionObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the watch status observer static field.
		/// </summary>
		static IntPtr eXTFrogmanWatchStatusObserver_jfieldId;

		[global::Android.Runtime.Register ("eXTFrogmanWatchStatusObserver")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchStatusObserver EXTFrogmanWatchStatusObserver {
			get {
				if (eXTFrogmanWatchStatusObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanWatchStatusObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanWatchStatusObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchStatusObserver;");
			// Static read through class_ref; no instance is needed.
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, eXTFrogmanWatchStatusObserver_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchStatusObserver>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (eXTFrogmanWatchStatusObserver_jfieldId == IntPtr.Zero)
					eXTFrogmanWatchStatusObserver_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "eXTFrogmanWatchStatusObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchStatusObserver;");

				// Local reference released in the finally block whether or not the store succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, eXTFrogmanWatchStatusObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the static field that holds the FrogmanApplication object.
		/// </summary>
		static IntPtr frogmanApplication_jfieldId;

		[global::Android.Runtime.Register ("frogmanApplication")]
		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FrogmanApplication FrogmanApplication {
			get {
				// The signature points at the util package's FrogmanApplication type, not at a
				// nested type of this class.
				if (frogmanApplication_jfieldId == IntPtr.Zero)
					frogmanApplication_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "frogmanApplication", "Lcom/dordario/obvalix2/ext/frogman/util/FrogmanApplication;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, frogmanApplication_jfieldId);
			// Wraps the returned reference as a FrogmanApplication peer; null when the Java field
			// is unset.
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Util.FrogmanApplication>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (frogmanApplication_jfieldId == IntPtr.Zero)
					frogmanApplication_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "frogmanApplication", "Lcom/dordario/obvalix2/ext/frogman/util/FrogmanApplication;");

				// Local reference for the new value, deleted after the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, frogmanApplication_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached field ID for the keepConnectionObserver instance field, typed as the general
		/// watch interface observer.
		/// </summary>
		static IntPtr keepConnectionObserver_jfieldId;

		[global::Android.Runtime.Register ("keepConnectionObserver")]
		public global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchIFObserver KeepConnectionObserver {
			get {
				// Instance field lookup, as with the watch connection observer.
				if (keepConnectionObserver_jfieldId == IntPtr.Zero)
					keepConnectionObserver_jfieldId = JNIEnv.GetFieldID (class_ref, "keepConnectionObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchIFObserver;");
				// Reads from this object's Handle, so the value depends on which WatchIFReceptor
				// it is called on.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, keepConnectionObserver_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchIFObserver> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (keepConnectionObserver_jfieldId == IntPtr.Zero)
					keepConnectionObserver_jfieldId = JNIEnv.GetFieldID (class_ref, "keepConnectionObserver", "Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchIFObserver;");

				// Temporary local reference, owned here and freed in the finally block.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, keepConnectionObserver_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Mirrors the Java constant named in Register. Because this is a C# const, its value is
		/// copied into every calling assembly at build time, so a change on the Java side reaches
		/// those callers only after they are rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("DEMO_DEVICE_ID")]
		public const string DemoDeviceId = (string) "DUMMY_DEVICE_ID";

		/// <summary>
		/// Each of these action constants holds exactly the same text as its Java field name.
		/// </summary>
		[global::Android.Runtime.Register ("FM_LOG_DATA_RESULT_ACTION")]
		public const string FmLogDataResultAction = (string) "FM_LOG_DATA_RESULT_ACTION";

		[global::Android.Runtime.Register ("FM_ROUTE_CLEAR_RESULT_ACTION")]
		public const string FmRouteClearResultAction = (string) "FM_ROUTE_CLEAR_RESULT_ACTION";

		[global::Android.Runtime.Register ("FM_ROUTE_DATA_RESULT_ACTION")]
		public const string FmRouteDataResultAction = (string) "FM_ROUTE_DATA_RESULT_ACTION";

		[global::Android.Runtime.Register ("FM_TIDE_DATA_RESULT_ACTION")]
		public const string FmTideDataResultAction = (string) "FM_TIDE_DATA_RESULT_ACTION";

		/// <summary>
		/// The change-status action is a separate constant from the plain status action that
		/// follows.
		/// </summary>
		[global::Android.Runtime.Register ("FM_WATCH_CHANGE_STATUS_RESULT_ACTION")]
		public const string FmWatchChangeStatusResultAction = (string) "FM_WATCH_CHANGE_STATUS_RESULT_ACTION";

		[global::Android.Runtime.Register ("FM_WATCH_STATUS_RESULT_ACTION")]
		public const string FmWatchStatusResultAction = (string) "FM_WATCH_STATUS_RESULT_ACTION";

		/// <summary>
		/// JNI class handle taken from _members. Every static field and method lookup in this class
		/// goes through it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's member cache, which the instance
		/// method calls below depend on.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the base class tell this bound type apart from managed
		/// subclasses when choosing how to call and construct.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']"
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already assigned, for example while a Java-side instance is being
			// activated, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance uses GetType(), so a managed subclass gets an instance of
				// its own Java class rather than of WatchIFReceptor.
				var __r = _members.InstanceMethods.StartCreateInstance (@"()V", GetType (), null);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Activation constructor used when Java hands an existing object to managed code; transfer
		/// says whether ownership of javaReference passes to the new peer.
		/// </summary>
		protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the static Java getInstance method.
		/// </summary>
		static IntPtr getInstance_mh;
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor;", "")]
			get {
				// Resolved on the first read of Instance and reused afterwards.
				if (getInstance_mh == IntPtr.Zero)
					getInstance_mh = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor;");
				try {

					// Every read of Instance calls Java. GetObject reuses a managed peer already
					// registered for the returned Java object instead of creating a new one.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor>(JNIEnv.CallStaticObjectMethod  (class_ref, getInstance_mh), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate built once, on the first call to the handler below, then reused.
		/// </summary>
		static Delegate cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third argument of the Register attribute on ConnectionOperationPopup.
		/// The runtime calls it when registering native methods for a managed subclass that
		/// overrides that method.
		/// </summary>
		static Delegate GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_ZHandler ()
		{
			// The cast picks a marshalling signature of two pointers, one object and one bool,
			// returning void, matching the Java method's parameters.
			if (cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z == null)
				cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z);
			return cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z;
		}

		/// <summary>
		/// Entry point from Java. The references arrive owned by the JNI call, so they are wrapped
		/// with DoNotTransfer and not deleted here.
		/// </summary>
		static void n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.ConnectMessages p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.ConnectMessages> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch: this reaches the managed override, if one exists.
			__this.ConnectionOperationPopup (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='connectionOperationPopup' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.ConnectMessages'] and parameter[2][@type='boolean']]"
		[Register ("connectionOperationPopup", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$ConnectMessages;Z)V", "GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_ConnectMessages_ZHandler")]
		public virtual unsafe void ConnectionOperationPopup (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.ConnectMessages p0, bool p1)
		{
			// The method name plus its JNI signature identifies the Java method. The invoke calls
			// below use it to resolve and cache the method ID.
			const string __id = "connectionOperationPopup.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$ConnectMessages;Z)V";
			try {
				// Two slots, in the same order as the signature: the ConnectMessages object, then
				// the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				// Invoking through _members with this lets a call from a subclass override, via
				// base, reach the Java implementation instead of dispatching back into the
				// override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle is not released
				// while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the initService callback, created on first use.
		/// </summary>
		static Delegate cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in InitService's Register attribute.
		/// </summary>
		static Delegate GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_Handler ()
		{
			// The signature cast is two pointers plus two object arguments, returning an object
			// handle.
			if (cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_ == null)
				cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_);
			return cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_;
		}

		/// <summary>
		/// Java-to-managed path for InitService. It rebuilds the Context and observer from borrowed
		/// references and returns the result as a handle.
		/// </summary>
		static IntPtr n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The observer arrives as an interface type. GetObject returns whatever managed peer
			// or wrapper corresponds to the Java object.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchCountObserver p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchCountObserver> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.FMLocalManager __ret = __this.InitService (p0, p1);
			// Returns a new local reference to the FMLocalManager, or IntPtr.Zero for null, which
			// Java receives as the method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='initService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManWatchCountObserver']]"
		[Register ("initService", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchCountObserver;)Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMLocalManager;", "GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManWatchCountObserver_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.FMLocalManager InitService (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManWatchCountObserver p1)
		{
			const string __id = "initService.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManWatchCountObserver;)Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$FMLocalManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// Interface arguments are cast to Java.Lang.Object to reach Handle, so an
				// implementation that is not a Java.Lang.Object throws InvalidCastException here.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The Java method returns an FMLocalManager as a local reference in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper take over that reference. A null Java result
				// becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.FMLocalManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments are kept alive until after the call returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for the isDemoMode callback.
		/// </summary>
		static Delegate cb_isDemoMode;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in IsDemoMode's Register attribute.
		/// </summary>
		static Delegate GetIsDemoModeHandler ()
		{
			if (cb_isDemoMode == null)
				cb_isDemoMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsDemoMode);
			return cb_isDemoMode;
		}

		/// <summary>
		/// Java-to-managed path for IsDemoMode. The boxed Boolean result goes back to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_IsDemoMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is a java.lang.Boolean object, not a bool, so it can be null.
			global::Java.Lang.Boolean __ret = __this.IsDemoMode ();
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='isDemoMode' and count(parameter)=0]"
		[Register ("isDemoMode", "()Ljava/lang/Boolean;", "GetIsDemoModeHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsDemoMode ()
		{
			// Identifies isDemoMode by its name and its signature, which takes no arguments and
			// returns a Boolean object.
			const string __id = "isDemoMode.()Ljava/lang/Boolean;";
			// No arguments, so a null argument array is passed.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// A null Java Boolean comes back as null. Callers must check before reading its value.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the isDisplayed callback.
		/// </summary>
		static Delegate cb_isDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in IsDisplayed's Register attribute.
		/// </summary>
		static Delegate GetIsDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_Handler ()
		{
			if (cb_isDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_ == null)
				cb_isDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IsDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_);
			return cb_isDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_;
		}

		/// <summary>
		/// Java-to-managed path for IsDisplayed; the output object is wrapped from a borrowed
		/// reference.
		/// </summary>
		static void n_IsDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IIsDisplayedOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsDisplayed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='isDisplayed' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.IsDisplayedOutput']]"
		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", "GetIsDisplayed_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_IsDisplayedOutput_Handler")]
		public virtual unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0)
		{
			// IsDisplayed returns void; the only data passed is the p0 object handed to Java.
			const string __id = "isDisplayed.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V";
			try {
				// One slot for the single IsDisplayedOutput argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface argument is cast to Java.Lang.Object to reach its handle; null
				// becomes a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the output object alive for the whole Java call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the libraryInitialize callback.
		/// </summary>
		static Delegate cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in LibraryInitialize's Register attribute.
		/// </summary>
		static Delegate GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_Handler ()
		{
			if (cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_ == null)
				cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_);
			return cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_;
		}

		/// <summary>
		/// Java-to-managed path for LibraryInitialize; both arguments are borrowed references
		/// wrapped without taking ownership.
		/// </summary>
		static void n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManObserverGroup p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManObserverGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LibraryInitialize (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.frogman.xamarin.WatchIFReceptor.EXTFrogManObserverGroup']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup;)V", "GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_EXTFrogManObserverGroup_Handler")]
		public virtual unsafe void LibraryInitialize (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IEXTFrogManObserverGroup p1)
		{
			// The signature takes a Context and an observer group and returns void.
			const string __id = "libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$EXTFrogManObserverGroup;)V";
			try {
				// Two slots, in signature order: Context, then observer group.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// The observer group interface is cast to Java.Lang.Object for its handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both arguments are kept alive so neither handle is released before Java returns.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for the onTideAppDateResults callback, which carries seven parameters.
		/// </summary>
		static Delegate cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in OnTideAppDateResults' Register attribute.
		/// </summary>
		static Delegate GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler ()
		{
			// The marshalling signature lists one object, three ints, a bool and two more objects,
			// matching the Java parameter order.
			if (cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ == null)
				cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIZLL_V) n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_);
			return cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
		}

		/// <summary>
		/// The ints and the bool arrive as plain values. Only the three Date handles need
		/// converting to managed objects.
		/// </summary>
		static void n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, bool p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p5 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p5, JniHandleOwnership.DoNotTransfer);
			// Each Date is wrapped from a borrowed reference; a null Java Date becomes null.
			global::Java.Util.Date p6 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.OnTideAppDateResults (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onTideAppDateResults' and count(parameter)=7 and parameter[1][@type='java.util.Date'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='java.util.Date'] and parameter[7][@type='java.util.Date']]"
		[Register ("onTideAppDateResults", "(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V", "GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler")]
		public virtual unsafe void OnTideAppDateResults (global::Java.Util.Date p0, int p1, int p2, int p3, bool p4, global::Java.Util.Date p5, global::Java.Util.Date p6)
		{
			// The JNI signature maps Date, three ints, a boolean, then two more Dates, in that
			// order.
			const string __id = "onTideAppDateResults.(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V";
			try {
				// Seven slots, filled in the exact parameter order of the Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				// Primitive values are copied into the argument array directly, with no handles
				// involved.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// The two trailing Dates are passed as handles, or as Java null when null.
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : p5.Handle);
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : p6.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the reference arguments need keeping alive; the primitives were copied into
				// the argument array.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
			}
		}

	}
}
