/*
 * Exposes a Java class to C# through JNI. Each public member forwards to the Java field or method
 * named in its Register attribute, and each virtual method is paired with a static handler so Java
 * can call back into a managed override. Outbound calls turn strings, lists and wrappers into JNI
 * handles, invoke through the shared _members table, then free the local references they created
 * and keep wrapper arguments alive until the call returns. Inbound calls land in the static n_
 * methods, which wrap the raw handles without taking ownership and dispatch to the virtual method.
 * The cb_ fields cache each handler's delegate, built on first request.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin
{
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor", DoNotGenerateAcw = true)]
	public partial class WatchIFReceptor : global::Java.Lang.Object
	{
		/// <summary>
		/// Register ties each constant to the Java static field of the same name. The C# value is
		/// the literal itself, so comparing against it needs no JNI lookup.
		/// </summary>
		[Register("DEMO_DEVICE_ID")]
		public const string DemoDeviceId = "DEMO_DEVICE_ID";

		[Register("MDW_LOCATION_POINT_CLEAR_RESULT_ACTION")]
		public const string MdwLocationPointClearResultAction = "MDW_LOCATION_POINT_CLEAR_RESULT_ACTION";

		[Register("MDW_LOG_DATA_RESULT_ACTION")]
		public const string MdwLogDataResultAction = "MDW_LOG_DATA_RESULT_ACTION";

		[Register("MDW_PROFILE_DATA_RESULT_ACTION")]
		public const string MdwProfileDataResultAction = "MDW_PROFILE_DATA_RESULT_ACTION";

		[Register("MDW_UNIT_DATA_RESULT_ACTION")]
		public const string MdwUnitDataResultAction = "MDW_UNIT_DATA_RESULT_ACTION";

		[Register("MDW_WATCH_CHANGE_STATUS_RESULT_ACTION")]
		public const string MdwWatchChangeStatusResultAction = "MDW_WATCH_CHANGE_STATUS_RESULT_ACTION";

		[Register("MDW_WATCH_STATUS_RESULT_ACTION")]
		public const string MdwWatchStatusResultAction = "MDW_WATCH_STATUS_RESULT_ACTION";

		/// <summary>
		/// JNI class reference for the Java type, read from the shared _members table. The handle
		/// belongs to that table, so callers use it but must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overriding this makes every field and method lookup done by the Java.Lang.Object base go
		/// through this class's own member table instead of a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the runtime tell whether an instance is exactly
		/// this bound type or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When an instance's runtime type is a managed subclass, the Invoke calls below reach the
		/// Java method non-virtually. An override that calls base then ends in the Java code
		/// instead of looping back through Java into itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Each read calls the Java static getInstance again, with no managed caching. A null
		/// result from Java gives null here.
		/// </summary>
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to GetObject, which takes
				// ownership and returns the managed wrapper for that Java object.
				return global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Builds a new Java object for a fresh managed instance. The base call starts with no
		/// handle, so the peer is attached in the steps below.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the runtime already bound this object to an existing Java
			// instance before running the body. Creating a second Java object here would break
			// that pairing.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type rather than WatchIFReceptor lets a managed subclass be
			// created as its own Java class instead of as the bound parent.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle takes ownership of the new local reference before FinishCreateInstance
			// runs, so the finishing step sees this wrapper already bound to its peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected WatchIFReceptor (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the delegate Java uses to reach a managed override of AppendAltitudeLog. It stays
		/// null until the handler method below is first asked for it.
		/// </summary>
		static Delegate cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third Register argument on AppendAltitudeLog, so the runtime calls it when
		/// it registers the native method for an overriding subclass. Storing the delegate in the
		/// static field builds it once and keeps it from being collected while JNI still points at
		/// it.
		/// </summary>
		static Delegate GetAppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// The cast picks a marshalling delegate whose name follows the JNI shape. PP stands
			// for the environment and Java-this pointers, LLL for three object references, and V
			// for the void result.
			if (cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_);
			return cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point Java calls on the override path. Every handle is wrapped with DoNotTransfer
		/// because these local references belong to the calling JNI frame, which frees them itself.
		/// </summary>
		static void n_AppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Finds or creates the managed wrapper for the Java this, so the virtual call below
			// reaches the C# override.
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.AppendAltitudeLog (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java appendAltitudeLog on this object. A null p0 or p2 is sent as a Java null.
		/// </summary>
		[Register ("appendAltitudeLog", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData;Ljava/lang/String;Landroid/content/Context;)V", "GetAppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void AppendAltitudeLog (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData p0, string p1, global::Android.Content.Context p2)
		{
			const string __id = "appendAltitudeLog.(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData;Ljava/lang/String;Landroid/content/Context;)V";
			// The string becomes a new JNI local reference that this method owns. It is made
			// before the try, so the finally only runs once the reference exists.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments sit on the stack in Java parameter order. The order must match the
				// signature in __id, or Java reads values from the wrong slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Dispatches virtually when this object is exactly WatchIFReceptor and
				// non-virtually for a managed subclass, as set by the threshold members above.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted even when the Java call throws. Local references are limited per JNI
				// frame, and this one would otherwise stay until the thread returns to Java.
				JNIEnv.DeleteLocalRef (native_p1);
				// Only raw handles went into the arguments. Without KeepAlive the wrappers could
				// be collected, and their Java references released, before the call finishes.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for managed overrides of AppendStepTrackerHourDataLog, created on
		/// first request like the one above.
		/// </summary>
		static Delegate cb_appendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetAppendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// Four references (two lists, a string and a Context) follow the two leading pointers,
			// with a void result.
			if (cb_appendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_appendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_AppendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			return cb_appendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_AppendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each java.util.List handle is presented as an IList of the bound element type, so
			// the override receives typed hour and daily collections.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.AppendStepTrackerHourDataLog (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends two lists, a string and a Context to the Java appendStepTrackerHourDataLog.
		/// </summary>
		[Register ("appendStepTrackerHourDataLog", "(Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetAppendStepTrackerHourDataLog_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void AppendStepTrackerHourDataLog (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> p1, string p2, global::Android.Content.Context p3)
		{
			const string __id = "appendStepTrackerHourDataLog.(Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V";
			// Each IList is turned into a java.util.List local reference that this method must
			// delete after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three local references created above are freed here, whether or not the Java
				// call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// The lists and the Context are kept alive. The managed string needs no KeepAlive
				// because Java only sees the separate reference in native_p2.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Caches the delegate for managed overrides of ChangeGlobalTimeSyncDiff.
		/// </summary>
		static Delegate cb_changeGlobalTimeSyncDiff_Ljava_lang_String_D;
#pragma warning disable 0169
		static Delegate GetChangeGlobalTimeSyncDiff_Ljava_lang_String_DHandler ()
		{
			// The shape here is one reference for the string and D for the double, returning void.
			if (cb_changeGlobalTimeSyncDiff_Ljava_lang_String_D == null)
				cb_changeGlobalTimeSyncDiff_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_ChangeGlobalTimeSyncDiff_Ljava_lang_String_D);
			return cb_changeGlobalTimeSyncDiff_Ljava_lang_String_D;
		}

		/// <summary>
		/// The double arrives by value and is passed straight on. Only the string needs converting
		/// into a managed object.
		/// </summary>
		static void n_ChangeGlobalTimeSyncDiff_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeGlobalTimeSyncDiff (p0, p1);
		}
#pragma warning restore 0169

		[Register ("changeGlobalTimeSyncDiff", "(Ljava/lang/String;D)V", "GetChangeGlobalTimeSyncDiff_Ljava_lang_String_DHandler")]
		public virtual unsafe void ChangeGlobalTimeSyncDiff (string p0, double p1)
		{
			const string __id = "changeGlobalTimeSyncDiff.(Ljava/lang/String;D)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The double goes into its argument slot directly, so there is no reference to
				// free for it in the finally.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Caches the delegate for managed overrides of DidSendProfileSettingToWatchWithSuccess.
		/// </summary>
		static Delegate cb_didSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetDidSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_Handler ()
		{
			// Z marks the leading boolean, followed by two references for the string and the
			// Context.
			if (cb_didSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ == null)
				cb_didSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_DidSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_);
			return cb_didSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// The boolean arrives as a C# bool and is forwarded unchanged.
		/// </summary>
		static void n_DidSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DidSendProfileSettingToWatchWithSuccess (p0, p1, p2);
		}
#pragma warning restore 0169

		[Register ("didSendProfileSettingToWatchWithSuccess", "(ZLjava/lang/String;Landroid/content/Context;)V", "GetDidSendProfileSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void DidSendProfileSettingToWatchWithSuccess (bool p0, string p1, global::Android.Content.Context p2)
		{
			const string __id = "didSendProfileSettingToWatchWithSuccess.(ZLjava/lang/String;Landroid/content/Context;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The bool is stored in the slot directly. Only the string and the Context are
				// references.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for DidSendUnitSettingToWatchWithSuccess. It is separate from the
		/// profile cache, so each Java method binds to its own override.
		/// </summary>
		static Delegate cb_didSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetDidSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_didSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ == null)
				cb_didSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLL_V) n_DidSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_);
			return cb_didSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_;
		}

		static void n_DidSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DidSendUnitSettingToWatchWithSuccess (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument layout as DidSendProfileSettingToWatchWithSuccess but bound to a different
		/// Java method, so an override of one never receives calls meant for the other.
		/// </summary>
		[Register ("didSendUnitSettingToWatchWithSuccess", "(ZLjava/lang/String;Landroid/content/Context;)V", "GetDidSendUnitSettingToWatchWithSuccess_ZLjava_lang_String_Landroid_content_Context_Handler")]
		public virtual unsafe void DidSendUnitSettingToWatchWithSuccess (bool p0, string p1, global::Android.Content.Context p2)
		{
			const string __id = "didSendUnitSettingToWatchWithSuccess.(ZLjava/lang/String;Landroid/content/Context;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for managed overrides of FindStepTrackerLogAtDate.
		/// </summary>
		static Delegate cb_findStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_Handler ()
		{
			if (cb_findStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ == null)
				cb_findStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_FindStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_);
			return cb_findStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_;
		}

		static void n_FindStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The observer handle is wrapped as the bound interface type, so the override receives
			// Java's observer as an IEXTMudMasterStepTrackerTopObserver.
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver p2 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.FindStepTrackerLogAtDate (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a Context, two strings and an observer to the Java findStepTrackerLogAtDate, with
		/// two string references to clean up.
		/// </summary>
		[Register ("findStepTrackerLogAtDate", "(Landroid/content/Context;Ljava/lang/String;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver;Ljava/lang/String;)V", "GetFindStepTrackerLogAtDate_Landroid_content_Context_Ljava_lang_String_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_Handler")]
		public virtual unsafe void FindStepTrackerLogAtDate (global::Android.Content.Context p0, string p1, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver p2, string p3)
		{
			const string __id = "findStepTrackerLogAtDate.(Landroid/content/Context;Ljava/lang/String;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The observer is cast to Java.Lang.Object to reach its handle. An implementation
				// that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException before Java is called, and the finally still frees both
				// strings.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Both string references are deleted, which is why both were created before the
				// try.
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for managed overrides of InitService, the only handler shown here
		/// that returns an object.
		/// </summary>
		static Delegate cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_;
#pragma warning disable 0169
		static Delegate GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_Handler ()
		{
			// The L after the underscore marks an object result, matching the manager reference
			// this callback returns to Java.
			if (cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_ == null)
				cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_);
			return cb_initService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_;
		}

		/// <summary>
		/// Unlike the void handlers, this one must hand a value back across JNI as a raw handle.
		/// </summary>
		static IntPtr n_InitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchCountObserver p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchCountObserver> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager __ret = __this.InitService (p0, p1);
			// The managed result becomes a new local reference that Java receives as the return
			// value. A null manager becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java initService with a Context and a count observer and wraps the returned
		/// manager.
		/// </summary>
		[Register ("initService", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchCountObserver;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MDWLocalManager;", "GetInitService_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterWatchCountObserver_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager InitService (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterWatchCountObserver p1)
		{
			const string __id = "initService.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterWatchCountObserver;)Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MDWLocalManager;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The object-returning form of the same virtual or non-virtual dispatch the void
				// methods use.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so it is not
				// deleted here. A null result from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MDWLocalManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// No strings were created, so only the two wrapper arguments need keeping alive.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the sendNowMissionLogStatus callback.
		/// </summary>
		static Delegate cb_sendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Built the same way as the handlers above. Here Z after the underscore means the wrapped
		/// static method returns a boolean to Java for two reference arguments.
		/// </summary>
		static Delegate GetSendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_sendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_sendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_SendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_);
			return cb_sendNowMissionLogStatus_Ljava_lang_String_Landroid_content_Context_;
		}
#pragma warning restore 0169

		/// <summary>
		/// Further delegate caches named after Java method signatures, in the same form as those
		/// above. Each is null until something assigns it.
		/// </summary>
		static Delegate cb_sendNowUnitSetting_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_setupLibrary_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterObserverGroup_;
		static Delegate cb_showActivityList_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showDisplayMapSetting_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showLocationIndicatorDialog_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showLocationPoint_Landroid_content_Context_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_LocationPointData_Ljava_lang_String_;
		static Delegate cb_showProfileSetting_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showStepTrackerCalendarAtDate_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_showStepTrackerTodayDetail_Landroid_content_Context_Ljava_lang_String_;
		static Delegate cb_showUnitSetting_Landroid_content_Context_Ljava_lang_String_ZZ;
		static Delegate cb_showWalkThrough_Landroid_content_Context_Ljava_lang_String_ZZLjava_lang_String_;
		static Delegate cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Ljava_lang_String_Landroid_content_Context_;
		static Delegate cb_updateRegisterdWatchCount_ILandroid_content_Context_;
		static Delegate cb_updateWatchStatus_ILjava_lang_String_Landroid_content_Context_;
	}
}
