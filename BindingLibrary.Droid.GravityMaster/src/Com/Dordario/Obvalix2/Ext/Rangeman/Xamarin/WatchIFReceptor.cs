/*
 * Managed wrapper over a Java class, found through the JNI name in its Register attribute, so .NET
 * code can reach that class's static observer fields, its singleton and its instance methods. Each
 * static property reads or writes one Java static field through `_members.StaticFields`, and each
 * method sends its arguments to Java through `_members.InstanceMethods`. For most overridable
 * methods shown, a static delegate cache, a handler that fills it and an `n_` bridge carry calls
 * from Java back into the matching virtual method, so a managed subclass can receive them.
 * Java-side state is reached through handles, while `Instance` returns the Java singleton wrapped
 * as a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor", DoNotGenerateAcw=true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='DEMO_DEVICE_ID']"
		[Register ("DEMO_DEVICE_ID")]
		public const string DemoDeviceId = (string) "DEMO_DEVICE_ID";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanLogDataObserver']"
		[Register ("eXTRangemanLogDataObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver EXTRangemanLogDataObserver {
			// Reads the Java static field named by `__id`. `GetObjectValue` yields a local
			// reference, and `TransferLocalRef` gives it to `GetObject`, which returns the
			// matching managed peer and releases that reference. A null field comes back as a zero
			// handle, so the getter returns null.
			get {
				// The id is the Java field name, a dot, then its JNI type descriptor: `L...;`
				// marks an object type and `$` a nested type. It has to match the Java declaration
				// exactly, or the field lookup fails at runtime.
				const string __id = "eXTRangemanLogDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogDataObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Turns `value` into a fresh local reference (zero for null, which clears the Java
			// field) and writes it into the static field. The `finally` deletes that local
			// reference even if the write throws, so repeated sets don't fill the JNI local
			// reference table.
			set {
				const string __id = "eXTRangemanLogDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogDataObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// The Java field keeps its own reference to the object, so the local reference
					// can be freed right after this call without losing the stored observer.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanLogGroupHeaderDataObserver']"
		[Register ("eXTRangemanLogGroupHeaderDataObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogGroupHeaderDataObserver EXTRangemanLogGroupHeaderDataObserver {
			// Same read pattern as the log-data observer, aimed at the field of type
			// `EXTRangemanLogGroupHeaderDataObserver`. A null Java field yields null.
			get {
				const string __id = "eXTRangemanLogGroupHeaderDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogGroupHeaderDataObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanLogGroupHeaderDataObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Same write pattern: a temporary local reference is stored into the field and then
			// deleted, and a null value clears the field.
			set {
				const string __id = "eXTRangemanLogGroupHeaderDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanLogGroupHeaderDataObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanRouteDataObserver']"
		[Register ("eXTRangemanRouteDataObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver EXTRangemanRouteDataObserver {
			// Reads the route-data observer field. The id's descriptor names the nested Java type,
			// which must match the interface given to `GetObject` here.
			get {
				const string __id = "eXTRangemanRouteDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanRouteDataObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the route-data observer field. Setting null stores a Java null.
			set {
				const string __id = "eXTRangemanRouteDataObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanRouteDataObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_LOG_DATA_RESULT_ACTION']"
		[Register ("RMW_LOG_DATA_RESULT_ACTION")]
		public const string RmwLogDataResultAction = (string) "RMW_LOG_DATA_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_ROUTE_CLEAR_RESULT_ACTION']"
		[Register ("RMW_ROUTE_CLEAR_RESULT_ACTION")]
		public const string RmwRouteClearResultAction = (string) "RMW_ROUTE_CLEAR_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_ROUTE_DATA_RESULT_ACTION']"
		[Register ("RMW_ROUTE_DATA_RESULT_ACTION")]
		public const string RmwRouteDataResultAction = (string) "RMW_ROUTE_DATA_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_TIDE_DATA_RESULT_ACTION']"
		[Register ("RMW_TIDE_DATA_RESULT_ACTION")]
		public const string RmwTideDataResultAction = (string) "RMW_TIDE_DATA_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_WATCH_CHANGE_STATUS_RESULT_ACTION']"
		[Register ("RMW_WATCH_CHANGE_STATUS_RESULT_ACTION")]
		public const string RmwWatchChangeStatusResultAction = (string) "RMW_WATCH_CHANGE_STATUS_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='RMW_WATCH_STATUS_RESULT_ACTION']"
		[Register ("RMW_WATCH_STATUS_RESULT_ACTION")]
		public const string RmwWatchStatusResultAction = (string) "RMW_WATCH_STATUS_RESULT_ACTION";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanSettingObserver']"
		[Register ("eXTRangemanSettingObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanSettingObserver EXTRangemanSettingObserver {
			// Reads the setting observer field through the shared `_members` lookup, resolving the
			// id on the Java class.
			get {
				const string __id = "eXTRangemanSettingObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanSettingObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanSettingObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the setting observer field. The local reference is released in `finally`
			// whatever `SetValue` does.
			set {
				const string __id = "eXTRangemanSettingObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanSettingObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanTideAppDateObserver']"
		[Register ("eXTRangemanTideAppDateObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideAppDateObserver EXTRangemanTideAppDateObserver {
			// Reads the tide app-date observer field. The managed type given to `GetObject`
			// matches the nested Java type in the descriptor.
			get {
				const string __id = "eXTRangemanTideAppDateObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideAppDateObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideAppDateObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the tide app-date observer field with the same create, store and delete
			// order.
			set {
				const string __id = "eXTRangemanTideAppDateObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideAppDateObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanTideObserver']"
		[Register ("eXTRangemanTideObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideObserver EXTRangemanTideObserver {
			// Reads the tide observer field. An unset field yields null.
			get {
				const string __id = "eXTRangemanTideObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanTideObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the tide observer field. Assigning null clears it on the Java side.
			set {
				const string __id = "eXTRangemanTideObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanTideObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanWatchConnectionObserver']"
		[Register ("eXTRangemanWatchConnectionObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchConnectionObserver EXTRangemanWatchConnectionObserver {
			// Reads the watch-connection observer field.
			get {
				const string __id = "eXTRangemanWatchConnectionObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchConnectionObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchConnectionObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the watch-connection observer field. The local reference never outlives this
			// setter.
			set {
				const string __id = "eXTRangemanWatchConnectionObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchConnectionObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='eXTRangemanWatchStatusObserver']"
		[Register ("eXTRangemanWatchStatusObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchStatusObserver EXTRangemanWatchStatusObserver {
			// Reads the watch-status observer field.
			get {
				const string __id = "eXTRangemanWatchStatusObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchStatusObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchStatusObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the watch-status observer field.
			set {
				const string __id = "eXTRangemanWatchStatusObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchStatusObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='keepConnectionObserver']"
		[Register ("keepConnectionObserver")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchIFObserver KeepConnectionObserver {
			// The Java field is named `keepConnectionObserver`, but its type is
			// `EXTRangemanWatchIFObserver`. The id joins that field name to that type's
			// descriptor, so both parts must change together.
			get {
				const string __id = "keepConnectionObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchIFObserver;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanWatchIFObserver>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes `keepConnectionObserver`. The value must implement the watch-IF observer
			// interface, not a connection-specific one.
			set {
				const string __id = "keepConnectionObserver.Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanWatchIFObserver;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
					
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/field[@name='rangemanApplication']"
		[Register ("rangemanApplication")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication RangemanApplication {
			// This field's type is not nested (no `$` in the descriptor); it lives in the `util`
			// package, so its descriptor path differs from the observer fields.
			get {
				const string __id = "rangemanApplication.Lcom/dordario/obvalix2/ext/rangeman/util/RangemanApplication;";
				IntPtr native__ret = _members.StaticFields.GetObjectValue (__id).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RangemanApplication>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes `rangemanApplication`. The Java side holds its own reference after
			// `SetValue`, so deleting the local one is safe for the stored value.
			set {
				const string __id = "rangemanApplication.Lcom/dordario/obvalix2/ext/rangeman/util/RangemanApplication;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class this type binds. `new` hides the base class member of the
		/// same name, so code in this type resolves to this class rather than `java.lang.Object`.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base `Java.Lang.Object` machinery this type's member table, so its field and
		/// method lookups run against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle that the base binding class uses as this type's class boundary. It
		/// returns the same handle as `class_ref`.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed type that `_members` was built for. The base class pairs it with
		/// `ThresholdClass` to know which type declares these bindings.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. `transfer` says whether this peer
		/// takes over `javaReference`. `GetObject` calls this constructor when it meets a Java
		/// instance that has no managed peer yet.
		/// </summary>
		protected WatchIFReceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the Java static `getInstance` on every access; the managed side caches nothing
		/// here. The returned peer wraps whatever single instance the Java class hands out.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor;", "")]
			get {
				// `()` in the descriptor means the method takes no parameters; the part after it
				// is the returned object type.
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor;";
				// `null` is passed as the argument array because `getInstance` has no parameters.
				IntPtr native__ret = _members.StaticMethods.InvokeObjectMethod (__id, null).Handle;
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor>(native__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate that Java calls when a managed subclass overrides
		/// `ConnectionOperationPopup`. It stays null until the handler below first builds it.
		/// </summary>
		static Delegate cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named in the method's Register attribute; the runtime calls it when registering native
		/// callbacks. It builds the delegate on first use and returns the same one afterwards.
		/// </summary>
		static Delegate GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_ZHandler ()
		{
			// `CreateDelegate` wraps the bridge so managed exceptions are marshalled to Java. The
			// cast picks the signature: two pointers (env, this), one object, one boolean, void
			// return.
			if (cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z == null)
				cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z);
			return cb_connectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z;
		}

		/// <summary>
		/// Entry point for calls from Java. `DoNotTransfer` is used because the JVM still owns
		/// these references for the call, so the bridge must not free them.
		/// </summary>
		static void n_ConnectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			// Finds (or creates) the managed peer for the Java `this`, so the call reaches the
			// right managed instance.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument as its managed type. A null Java argument arrives as a zero
			// handle and becomes null.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ConnectMessages p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ConnectMessages> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override runs if one exists; otherwise the base method
			// calls back into Java.
			__this.ConnectionOperationPopup (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='connectionOperationPopup' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.ConnectMessages'] and parameter[2][@type='boolean']]"
		[Register ("connectionOperationPopup", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$ConnectMessages;Z)V", "GetConnectionOperationPopup_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_ConnectMessages_ZHandler")]
		public virtual unsafe void ConnectionOperationPopup (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.ConnectMessages p0, bool p1)
		{
			// JNI descriptor: a `ConnectMessages` object, then `Z` (boolean), returning `V`
			// (void).
			const string __id = "connectionOperationPopup.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$ConnectMessages;Z)V";
			try {
				// Stack-allocated argument slots, one per parameter, valid only for the rest of
				// this method, which is all the JNI call needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null `p0` goes to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// `p1` is a primitive and is passed by value, so it needs no reference handling or
				// `KeepAlive`.
				__args [1] = new JniArgumentValue (p1);
				// Virtual invocation dispatches on the Java object's real class, so a Java
				// subclass override runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps `p0`'s wrapper reachable until after the call, so the collector cannot
				// reclaim it while Java still uses its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into `IsDemoMode`, null until first requested.
		/// </summary>
		static Delegate cb_isDemoMode;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of `IsDemoMode`. It builds the bridge delegate
		/// once.
		/// </summary>
		static Delegate GetIsDemoModeHandler ()
		{
			// `_JniMarshal_PP_L`: env and this pointers in, one object reference out.
			if (cb_isDemoMode == null)
				cb_isDemoMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsDemoMode);
			// Later calls return the cached delegate without building a new one.
			return cb_isDemoMode;
		}

		/// <summary>
		/// Returns a reference to Java rather than a managed value. A null result from the managed
		/// method becomes a zero handle, which Java reads as null.
		/// </summary>
		static IntPtr n_IsDemoMode (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed instance behind the Java `this` without taking ownership of the
			// reference.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `ToLocalJniHandle` creates a new local reference for the returned Boolean, and Java
			// takes that reference as the call's return value.
			return JNIEnv.ToLocalJniHandle (__this.IsDemoMode ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='isDemoMode' and count(parameter)=0]"
		[Register ("isDemoMode", "()Ljava/lang/Boolean;", "GetIsDemoModeHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsDemoMode ()
		{
			// The descriptor returns boxed `java.lang.Boolean`, not primitive `Z`, so the result
			// can be null and callers must check it before reading it.
			const string __id = "isDemoMode.()Ljava/lang/Boolean;";
			// No parameters, so the argument array is null. The returned local reference goes
			// straight to `GetObject` below.
			IntPtr native__ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle;
			// `TransferLocalRef` lets the wrapper take over and release the returned reference, so
			// none leaks per call.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native__ret, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java calls into `IsDisplayed`, built lazily by the handler below.
		/// </summary>
		static Delegate cb_isDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the `IsDisplayed` Register attribute. Its delegate signature is env,
		/// this, one object, void.
		/// </summary>
		static Delegate GetIsDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_Handler ()
		{
			// Creates the delegate only when the cache is still null, so later registrations reuse
			// it.
			if (cb_isDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_ == null)
				cb_isDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IsDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_);
			// Returns the cached delegate for native registration.
			return cb_isDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_;
		}

		/// <summary>
		/// Bridge from Java: resolves `this` and the output argument, then calls the virtual
		/// method.
		/// </summary>
		static void n_IsDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// `DoNotTransfer` leaves the JVM's reference to `this` untouched.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is typed as the Java nested interface `IsDisplayedOutput`; `GetObject`
			// returns a managed object implementing the matching interface.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IIsDisplayedOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs a managed override if present; otherwise this reaches the base method, which
			// calls Java.
			__this.IsDisplayed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='isDisplayed' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.IsDisplayedOutput']]"
		[Register ("isDisplayed", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", "GetIsDisplayed_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_IsDisplayedOutput_Handler")]
		public virtual unsafe void IsDisplayed (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0)
		{
			// Descriptor: one `IsDisplayedOutput` object, void return.
			const string __id = "isDisplayed.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V";
			try {
				// One argument slot on the stack for the single parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Interfaces are cast to `Java.Lang.Object` to get the handle; null becomes a zero
				// handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Virtual invocation on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the output object's wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into `LibraryInitialize`.
		/// </summary>
		static Delegate cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the `LibraryInitialize` Register attribute. Its signature carries two
		/// object arguments and a void return.
		/// </summary>
		static Delegate GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_Handler ()
		{
			// Builds the delegate on first use only.
			if (cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_ == null)
				cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_);
			// Returns the cached bridge delegate.
			return cb_libraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_;
		}

		/// <summary>
		/// Bridge from Java carrying an Android `Context` and an observer group.
		/// </summary>
		static void n_LibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Resolves the managed peer for the Java receiver.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java `Context`; a null context becomes null.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the observer group as the managed interface.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Hands both arguments to the virtual method, which a subclass may override.
			__this.LibraryInitialize (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='libraryInitialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.EXTRangemanObserverGroup']]"
		[Register ("libraryInitialize", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanObserverGroup;)V", "GetLibraryInitialize_Landroid_content_Context_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanObserverGroup_Handler")]
		public virtual unsafe void LibraryInitialize (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IEXTRangemanObserverGroup p1)
		{
			// Descriptor: `android.content.Context`, then the nested `EXTRangemanObserverGroup`,
			// returning void.
			const string __id = "libraryInitialize.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$EXTRangemanObserverGroup;)V";
			try {
				// Two stack slots, in the descriptor's parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The observer group is passed as its Java handle, so Java sees the same object,
				// not a copy.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Virtual invocation on the Java instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both reference arguments are kept alive through the call, in the same order as
				// the arguments.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into `OnClearRouteResults`.
		/// </summary>
		static Delegate cb_onClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute. Its signature carries three object arguments
		/// and a void return.
		/// </summary>
		static Delegate GetOnClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// Creates the delegate once; later calls reuse it.
			if (cb_onClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_);
			// Returns the cached delegate.
			return cb_onClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java carrying a boxed Boolean, a string and a `Context`.
		/// </summary>
		static void n_OnClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Resolves the managed instance for the Java receiver.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Keeps the boxed Boolean form, so a Java null stays null rather than becoming false.
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string without freeing the JVM's reference. A
			// null Java string gives null.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java `Context` argument.
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method with the converted arguments.
			__this.OnClearRouteResults (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onClearRouteResults' and count(parameter)=3 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onClearRouteResults", "(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V", "GetOnClearRouteResults_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void OnClearRouteResults (global::Java.Lang.Boolean p0, string p1, global::Android.Content.Context p2)
		{
			// Descriptor: `java.lang.Boolean`, `java.lang.String`, `android.content.Context`,
			// returning void.
			const string __id = "onClearRouteResults.(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V";
			// Creates a Java string local reference before `try`, so `finally` always has a handle
			// to delete once the call is reached.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Three stack slots, matching the descriptor's parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the newly created Java string instead of the managed string.
				__args [1] = new JniArgumentValue (native_p1);
				// A null context becomes a zero handle.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Virtual invocation on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string. The managed `p1` needs no `KeepAlive` because
				// Java only used the copy.
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the two wrapped Java objects reachable until the call has finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls into `onLogDataResults` (Boolean, two Lists, String,
		/// Context).
		/// </summary>
		static Delegate cb_onLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the bridge delegate once, with five object arguments after env and this and a
		/// void return.
		/// </summary>
		static Delegate GetOnLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// The delegate type's five `L`s must match the five object parameters in the Java
			// signature.
			if (cb_onLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_OnLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			// Returns the cached delegate.
			return cb_onLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static delegate caches for more Java callbacks, named after the Java method and its
		/// parameter types. Each stays null until something assigns it.
		/// </summary>
		static Delegate cb_onLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Cache for `onPointMemoryDataResults`, whose name lists a Boolean, a List, a String and a
		/// Context.
		/// </summary>
		static Delegate cb_onPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// In this name `I` and `F` stand for JNI primitives int and float, which come before the
		/// String and Context.
		/// </summary>
		static Delegate cb_onRouteDataResults_IFLjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Cache for `onSettingDataResults`, whose first parameter is the nested `UnitSetting`
		/// type.
		/// </summary>
		static Delegate cb_onSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Name lists a Date, three ints (`III`), a boolean (`Z`) and two more Dates.
		/// </summary>
		static Delegate cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
		/// <summary>
		/// Cache for `onTideDataReuslts`, spelled as in the Java method name it mirrors.
		/// </summary>
		static Delegate cb_onTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// `I` is a primitive int, followed by String and Context.
		/// </summary>
		static Delegate cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		/// <summary>
		/// Cache for `sendAppDate`: a Date, then `D`, a primitive double.
		/// </summary>
		static Delegate cb_sendAppDate_Ljava_util_Date_D;
		/// <summary>
		/// Cache for `sendHomeMenuData`, which takes a String and a nested `WatchIFReceptorOutput`.
		/// </summary>
		static Delegate cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		/// <summary>
		/// Cache for `setLatestActivityDataOutput` (String and nested `LatestActivityDataOutput`).
		/// </summary>
		static Delegate cb_setLatestActivityDataOutput_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_LatestActivityDataOutput_;
		/// <summary>
		/// Cache for `setRMWTideAppDateCallback`, taking a nested callback type.
		/// </summary>
		static Delegate cb_setRMWTideAppDateCallback_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_RMWTideAppDateCallback_;
		/// <summary>
		/// Cache for `setWatchIF`, taking the nested `WatchIF` type.
		/// </summary>
		static Delegate cb_setWatchIF_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIF_;
		/// <summary>
		/// Cache for `showActivityAllData` (Context, String).
		/// </summary>
		static Delegate cb_showActivityAllData_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Cache for `showRouteAllData` (Context, String).
		/// </summary>
		static Delegate cb_showRouteAllData_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Cache for `showTideSetting` (Context, String).
		/// </summary>
		static Delegate cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Here `Z` marks a boolean between the Context and the String.
		/// </summary>
		static Delegate cb_showWalkThrough_Landroid_content_Context_ZLjava_lang_String_;
		/// <summary>
		/// Cache for `unknownDatafix`, taking a nested geocoding observer and a String.
		/// </summary>
		static Delegate cb_unknownDatafix_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_EXTRangemanGeocodingObserver_Ljava_lang_String_;
	}
}
