/*
 * Lets managed code read and write a Java settings object's debug flag, time difference and
 * time-zone offset through JNI. Each property or method packs its arguments into a stack-allocated
 * JNI array. It then calls the Java method named by a "name.descriptor" key that is resolved
 * through the shared _members table. For each overridable member, a static handler lazily builds a
 * delegate to an n_ method. Java calls that n_ method, which finds the managed peer and re-enters
 * the virtual member, so a managed override runs. The shared object comes from the static Instance
 * property. DiffTime is read as a long but set only through SetDiffTime with a Date.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Data.Datasource {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/data/datasource/HomeSettingSource", DoNotGenerateAcw=true)]
	public class HomeSettingSource : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/field[@name='DEBUG_MODE_PLACE_CHINA']"
		[Register ("DEBUG_MODE_PLACE_CHINA")]
		public const string DebugModePlaceChina = (string) "PLACE_CHINA";

		/// <summary>
		/// Filled once by GetGetDebugChinaHandler. The static field keeps the delegate reachable
		/// while native code may still hold its function pointer.
		/// </summary>
		static Delegate cb_getDebugChina;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/method[@name='getDebugChina' and count(parameter)=0]"
		public virtual unsafe bool DebugChina {
			[Register ("getDebugChina", "()Z", "GetGetDebugChinaHandler")]
			get {
				// The key joins the Java method name and its JNI descriptor. "()Z" means no
				// arguments and a boolean result, which is why the Boolean invoke is used below.
				const string __id = "getDebugChina.()Z";
				try {
					// A null argument pointer is passed because the Java getter takes no
					// arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Register names the Java setter and its handler, so a managed subclass that overrides
			// this setter can be called from Java.
			[Register ("setDebugChina", "(Z)V", "GetSetDebugChina_ZHandler")]
			set {
				const string __id = "setDebugChina.(Z)V";
				try {
					// One slot holds the bool. Stack memory is enough because the JNI call
					// completes before the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Named in the getter's Register attribute. The delegate is created on the first request
		/// and then reused, so every registration shares one instance.
		/// </summary>
		static Delegate GetGetDebugChinaHandler ()
		{
			if (cb_getDebugChina == null)
				cb_getDebugChina = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDebugChina);
			return cb_getDebugChina;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer leaves the incoming reference owned by
		/// the JVM. Reading through the virtual property means a managed override supplies the
		/// value.
		/// </summary>
		static bool n_GetDebugChina (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DebugChina;
		}

		static Delegate cb_setDebugChina_Z;
		/// <summary>
		/// Same lazy caching as the getter handler, here for the bool-taking setter callback.
		/// </summary>
		static Delegate GetSetDebugChina_ZHandler ()
		{
			if (cb_setDebugChina_Z == null)
				cb_setDebugChina_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDebugChina_Z);
			return cb_setDebugChina_Z;
		}

		/// <summary>
		/// Resolves the managed peer of the Java object and assigns p0 through the property, so an
		/// overriding setter receives it.
		/// </summary>
		static void n_SetDebugChina_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DebugChina = p0;
		}


		/// <summary>
		/// Delegate cache for the DiffTime getter callback. There is no setter cache because the
		/// value is set through SetDiffTime instead.
		/// </summary>
		static Delegate cb_getDiffTime;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/method[@name='getDiffTime' and count(parameter)=0]"
		public virtual unsafe long DiffTime {
			[Register ("getDiffTime", "()J", "GetGetDiffTimeHandler")]
			get {
				// "()J" declares a no-argument method returning a Java long, which matches the
				// 64-bit invoke and the C# long result.
				const string __id = "getDiffTime.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily creates and caches the DiffTime getter callback delegate, in the same way as the
		/// other handlers.
		/// </summary>
		static Delegate GetGetDiffTimeHandler ()
		{
			if (cb_getDiffTime == null)
				cb_getDiffTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDiffTime);
			return cb_getDiffTime;
		}

		/// <summary>
		/// Forwards a Java call to the virtual DiffTime getter on the managed peer.
		/// </summary>
		static long n_GetDiffTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DiffTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource Instance {
			// The empty third Register argument means there is no callback handler, because a
			// static member cannot be overridden by a managed subclass.
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/data/datasource/HomeSettingSource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/data/datasource/HomeSettingSource;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef lets the wrapper take over and release the returned local
					// reference. If Java returns null, GetObject yields null despite the
					// non-nullable type.
					return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate cb_getTimeZoneMilliseconds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/method[@name='getTimeZoneMilliseconds' and count(parameter)=0]"
		public virtual unsafe long TimeZoneMilliseconds {
			// Unlike DiffTime, this value has both a getter and a setter, and both take and return
			// a Java long.
			[Register ("getTimeZoneMilliseconds", "()J", "GetGetTimeZoneMillisecondsHandler")]
			get {
				const string __id = "getTimeZoneMilliseconds.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setTimeZoneMilliseconds", "(J)V", "GetSetTimeZoneMilliseconds_JHandler")]
			set {
				const string __id = "setTimeZoneMilliseconds.(J)V";
				try {
					// For example, setting 3600000 puts that value unchanged in the single jlong
					// slot. "(J)V" tells the JVM to expect one long and return nothing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily creates and caches the getter callback delegate for TimeZoneMilliseconds.
		/// </summary>
		static Delegate GetGetTimeZoneMillisecondsHandler ()
		{
			if (cb_getTimeZoneMilliseconds == null)
				cb_getTimeZoneMilliseconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimeZoneMilliseconds);
			return cb_getTimeZoneMilliseconds;
		}

		/// <summary>
		/// Java-side entry that returns the value of the virtual getter, so an override is
		/// honoured.
		/// </summary>
		static long n_GetTimeZoneMilliseconds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TimeZoneMilliseconds;
		}

		static Delegate cb_setTimeZoneMilliseconds_J;
		/// <summary>
		/// Lazily creates and caches the setter callback delegate for TimeZoneMilliseconds.
		/// </summary>
		static Delegate GetSetTimeZoneMilliseconds_JHandler ()
		{
			if (cb_setTimeZoneMilliseconds_J == null)
				cb_setTimeZoneMilliseconds_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimeZoneMilliseconds_J);
			return cb_setTimeZoneMilliseconds_J;
		}

		/// <summary>
		/// Java-side entry that passes the long p0 to the virtual setter on the managed peer.
		/// </summary>
		static void n_SetTimeZoneMilliseconds_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TimeZoneMilliseconds = p0;
		}

		/// <summary>
		/// Handle of the Java class, as resolved by the shared member table, for use elsewhere in
		/// the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared lookup table for this Java class. Every method key above is resolved and cached
		/// through it, so the class name must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/data/datasource/HomeSettingSource", typeof (HomeSettingSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, identifies the Java class and managed type that this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java handle. The transfer value says whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected HomeSettingSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_setDiffTime_Ljava_util_Date_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.data.datasource']/class[@name='HomeSettingSource']/method[@name='setDiffTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDiffTime", "(Ljava/util/Date;)V", "GetSetDiffTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetDiffTime (global::Java.Util.Date? p0)
		{
			// "(Ljava/util/Date;)V" takes one java.util.Date object and returns nothing.
			const string __id = "setDiffTime.(Ljava/util/Date;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Date becomes a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Date wrapper alive until the call returns, so its Java reference
				// cannot be released by finalization during the call.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetDiffTime_Ljava_util_Date_Handler ()
		{
			if (cb_setDiffTime_Ljava_util_Date_ == null)
				cb_setDiffTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDiffTime_Ljava_util_Date_);
			return cb_setDiffTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Java-side entry for SetDiffTime, used when a managed subclass overrides it.
		/// </summary>
		static void n_SetDiffTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Data.Datasource.HomeSettingSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike __this, p0 is not asserted non-null, so a null Date from Java reaches
			// SetDiffTime as null.
			global::Java.Util.Date? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDiffTime (p0);
		}

	}
}
