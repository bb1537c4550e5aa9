/*
 * Wraps the Java class com/dordario/obvalix2/ext/common/util/LocationPreferenceManager, and every
 * Java method reached here is static. Its string constants are copied into the managed assembly.
 * The EnableLocation and SyncLocation properties each read through an is… method and write through
 * a set… method on the Java side, and WatchName is read-only. Nothing is cached: each property
 * access and method call is a fresh JNI call, so a read shows whatever the Java side holds at that
 * moment. Because no instance method is bound, the class has no handler delegates for calls from
 * Java into managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/util/LocationPreferenceManager", DoNotGenerateAcw=true)]
	public class LocationPreferenceManager : global::Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/field[@name='FORGMAN']"
		[Register ("FORGMAN")]
		public const string Forgman = (string) "FORGMAN";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/field[@name='MUDMASTER']"
		[Register ("MUDMASTER")]
		public const string Mudmaster = (string) "MUDMASTER";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/field[@name='PREFS_KEY_ENABLE_LOCATION']"
		[Register ("PREFS_KEY_ENABLE_LOCATION")]
		public const string PrefsKeyEnableLocation = (string) "enable_location";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/field[@name='PREFS_KEY_SYNC_LOCATION_FOR_OLD_VERSION']"
		[Register ("PREFS_KEY_SYNC_LOCATION_FOR_OLD_VERSION")]
		public const string PrefsKeySyncLocationForOldVersion = (string) "sync_location_for_old_version";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/field[@name='STEPTRACK']"
		[Register ("STEPTRACK")]
		public const string Steptrack = (string) "STEPTRACK";

		/// <summary>
		/// Member table shared by all the static calls below; static method IDs are looked up
		/// through its StaticMethods accessor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/util/LocationPreferenceManager", typeof (LocationPreferenceManager));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only by the runtime to wrap a Java object; no public constructor is exposed.
		/// </summary>
		protected LocationPreferenceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='isEnableLocation' and count(parameter)=0]"
		public static unsafe bool EnableLocation {
			[Register ("isEnableLocation", "()Z", "")]
			get {
				// The getter and setter call two separate Java methods. A read right after a write
				// therefore goes back to Java instead of reusing the value just written.
				const string __id = "isEnableLocation.()Z";
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
			[Register ("setEnableLocation", "(Z)V", "")] set {
				const string __id = "setEnableLocation.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed to setEnableLocation as a JNI jboolean.
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='isSyncLocation' and count(parameter)=0]"
		public static unsafe bool SyncLocation {
			[Register ("isSyncLocation", "()Z", "")]
			get {
				// Same read/write pair as EnableLocation, over Java's isSyncLocation and
				// setSyncLocation.
				const string __id = "isSyncLocation.()Z";
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
			[Register ("setSyncLocation", "(Z)V", "")] set {
				const string __id = "setSyncLocation.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='getWatchName' and count(parameter)=0]"
		public static unsafe string? WatchName {
			[Register ("getWatchName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getWatchName.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets GetString release the returned reference after copying it
				// into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='getLocationSharedPreferences' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getLocationSharedPreferences", "(Landroid/content/Context;)Landroid/content/SharedPreferences;", "")]
		public static unsafe global::Android.Content.ISharedPreferences? GetLocationSharedPreferences (global::Android.Content.Context? p0)
		{
			// The result is wrapped as the ISharedPreferences interface, and the wrapper takes
			// over the returned local reference.
			const string __id = "getLocationSharedPreferences.(Landroid/content/Context;)Landroid/content/SharedPreferences;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context peer alive until the static call returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='setFrogman' and count(parameter)=0]"
		[Register ("setFrogman", "()V", "")]
		public static unsafe void SetFrogman ()
		{
			// With no arguments, null is passed as the argument pointer, and the finally block has
			// nothing to release.
			const string __id = "setFrogman.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='setMudmaster' and count(parameter)=0]"
		[Register ("setMudmaster", "()V", "")]
		public static unsafe void SetMudmaster ()
		{
			// Same call shape as SetFrogman, for Java's setMudmaster.
			const string __id = "setMudmaster.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='LocationPreferenceManager']/method[@name='setSteptrack' and count(parameter)=0]"
		[Register ("setSteptrack", "()V", "")]
		public static unsafe void SetSteptrack ()
		{
			// Same call shape again, for Java's setSteptrack.
			const string __id = "setSteptrack.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

	}
}
