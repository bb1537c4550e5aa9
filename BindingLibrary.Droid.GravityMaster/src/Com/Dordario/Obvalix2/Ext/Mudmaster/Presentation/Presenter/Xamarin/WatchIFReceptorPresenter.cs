/*
 * Exposes one Java class to managed code by forwarding every call across JNI through a single
 * shared JniPeerMembers table that looks up Java method IDs from name-and-signature strings.
 * Managed arguments are turned into JNI values: object wrappers pass their handles, strings and
 * lists become temporary local references, and the finally blocks release those references. For
 * each virtual Java method there is also a cached delegate, a handler that builds it, and a static
 * n_ callback. These let Java calls on an object with a managed subclass reach the managed
 * override. The static methods and the constructor have no such callback path.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/presenter/xamarin/WatchIFReceptorPresenter", DoNotGenerateAcw=true)]
	public class WatchIFReceptorPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of the class: the Java class name given here is resolved to a
		/// class reference, and the method IDs looked up through it are cached, so each signature
		/// string below is resolved only on its first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/presenter/xamarin/WatchIFReceptorPresenter", typeof (WatchIFReceptorPresenter));

		/// <summary>
		/// Raw JNI handle of the bound Java class, read through the same shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's member table, so calls made through the base
		/// Java.Lang.Object use the same Java class and method-ID cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this binding stands for. The runtime compares them with an instance's actual type to
		/// choose between normal and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When a managed subclass calls a base method here, its runtime type differs from this
		/// type. The invoke helpers then call the Java implementation non-virtually, so the call
		/// does not bounce back into the managed override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists instead of creating one.
		/// The transfer argument says whether the new wrapper takes over the given reference or
		/// only borrows it.
		/// </summary>
		protected WatchIFReceptorPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/constructor[@name='WatchIFReceptorPresenter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WatchIFReceptorPresenter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java instance already exists and this managed peer
			// is being attached to it. Creating a second Java object would orphan the first, so
			// the method returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than this class lets a managed subclass be backed by
			// its own Java class. The empty-parameter signature selects the Java no-argument
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper take ownership of the local reference that
			// creation returned. From this point the managed object is registered with the Java
			// instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// This step is separate from StartCreateInstance so the handle is set before the Java
			// constructor body finishes. Any virtual call the constructor makes back into managed
			// code can then find this peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached marshalling delegate for the appendAltitudeLog callback. It is built once by the
		/// handler below and kept in a static field so it is not collected while Java can still
		/// call it.
		/// </summary>
		static Delegate cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='appendAltitudeLog' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.AltPointHeadData'] and parameter[2][@type='android.content.Context']]"
		[Register ("appendAltitudeLog", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData;Landroid/content/Context;)V", "GetAppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_Handler")]
		public virtual unsafe void AppendAltitudeLog (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData p0, global::Android.Content.Context p1)
		{
			// Java receives the raw handles only, so the KeepAlive calls in finally hold both
			// wrappers reachable until the call returns. Without them, a collection during the
			// call could finalize a wrapper and release the handle Java is still using.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes a zero handle, which Java sees as null.
				// Otherwise the wrapper's existing handle is passed without taking a new
				// reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key has the form name-dot-JNI-signature. It must match the Java declaration
				// exactly, or the method lookup fails at runtime.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("appendAltitudeLog.(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$AltPointHeadData;Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Named in the Register attribute above, so the runtime finds it when registering natives
		/// for a managed subclass. The delegate is created on the first request and the cached one
		/// is returned afterwards.
		/// </summary>
		static Delegate GetAppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_Handler ()
		{
			// The cast fixes the delegate to the callback's shape: environment and this pointers,
			// two object references, and void return. It must match the parameter list of the n_
			// method it wraps.
			if (cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_ == null)
				cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_);
			return cb_appendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point Java invokes when appendAltitudeLog is called on an object with a managed
		/// peer. It looks up that peer from the raw this handle and wraps both arguments with
		/// DoNotTransfer, because JNI local references passed to a native method belong to the
		/// calling frame.
		/// </summary>
		static void n_AppendAltitudeLog_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_AltPointHeadData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.AltPointHeadData> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a managed override runs. A subclass that does not override
			// reaches the base method, which calls the Java implementation non-virtually through
			// the threshold check.
			__this.AppendAltitudeLog (p0, p1);
		}

		/// <summary>
		/// Cached delegate for changeGlobalTimeSyncDiffInternal, created lazily by its handler and
		/// held statically for as long as Java may invoke it.
		/// </summary>
		static Delegate cb_changeGlobalTimeSyncDiffInternal_Ljava_util_Date_D;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='changeGlobalTimeSyncDiffInternal' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
		[Register ("changeGlobalTimeSyncDiffInternal", "(Ljava/util/Date;D)V", "GetChangeGlobalTimeSyncDiffInternal_Ljava_util_Date_DHandler")]
		public virtual unsafe void ChangeGlobalTimeSyncDiffInternal (global::Java.Util.Date p0, double p1)
		{
			// Only the Date wrapper needs KeepAlive. The double is copied into the argument slot
			// by value and has no handle to protect.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The double is stored directly as a JNI jdouble, matching the D in the signature.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("changeGlobalTimeSyncDiffInternal.(Ljava/util/Date;D)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Looked up by the name given in the Register attribute when a managed subclass registers
		/// its overrides.
		/// </summary>
		static Delegate GetChangeGlobalTimeSyncDiffInternal_Ljava_util_Date_DHandler ()
		{
			// The PPLD_V shape has two pointers, one object reference and a double, with void
			// return, mirroring the callback's parameters.
			if (cb_changeGlobalTimeSyncDiffInternal_Ljava_util_Date_D == null)
				cb_changeGlobalTimeSyncDiffInternal_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_ChangeGlobalTimeSyncDiffInternal_Ljava_util_Date_D);
			return cb_changeGlobalTimeSyncDiffInternal_Ljava_util_Date_D;
		}

		/// <summary>
		/// Java passes the double as a plain value, so only the this and Date handles need wrapping
		/// before the virtual call.
		/// </summary>
		static void n_ChangeGlobalTimeSyncDiffInternal_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeGlobalTimeSyncDiffInternal (p0, p1);
		}

		/// <summary>
		/// Cached delegate for findStepTrackerLogAtDate, built on first request by its handler.
		/// </summary>
		static Delegate cb_findStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='findStepTrackerLogAtDate' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.EXTMudMasterStepTrackerTopObserver'] and parameter[2][@type='java.lang.String']]"
		[Register ("findStepTrackerLogAtDate", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver;Ljava/lang/String;)V", "GetFindStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_Handler")]
		public virtual unsafe void FindStepTrackerLogAtDate (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver p0, string p1)
		{
			// The managed string is copied into a new Java string before the call. That local
			// reference is owned by this method and must be deleted afterwards.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The JNI local reference table has a limited size, so the finally block deletes the
			// string reference even when the Java call throws. This keeps repeated calls from
			// filling the table.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The observer is passed by its existing handle, so the caller keeps ownership and
				// only KeepAlive protects it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("findStepTrackerLogAtDate.(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$EXTMudMasterStepTrackerTopObserver;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Referenced by name from the Register attribute. It returns the same delegate on every
		/// call after the first.
		/// </summary>
		static Delegate GetFindStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_Handler ()
		{
			if (cb_findStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ == null)
				cb_findStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FindStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_);
			return cb_findStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the incoming observer reference as the managed interface type. The object that
		/// comes back may be a proxy over the Java object rather than the original managed
		/// instance.
		/// </summary>
		static void n_FindStepTrackerLogAtDate_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_EXTMudMasterStepTrackerTopObserver_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the caller's
			// local reference for JNI to release when the native call returns.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FindStepTrackerLogAtDate (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='sendNowMissionLogStatus' and count(parameter)=0]"
		[Register ("sendNowMissionLogStatus", "()Z", "")]
		public static unsafe bool SendNowMissionLogStatus ()
		{
			// Static Java method returning a boolean. It runs on the class, not on an instance,
			// and takes no arguments, so null is passed for the argument array.
			return _members.StaticMethods.InvokeBooleanMethod ("sendNowMissionLogStatus.()Z", null);
		}

		/// <summary>
		/// Cached delegate for sendNowUnitSetting, created lazily by GetSendNowUnitSettingHandler.
		/// </summary>
		static Delegate cb_sendNowUnitSetting;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='sendNowUnitSetting' and count(parameter)=0]"
		[Register ("sendNowUnitSetting", "()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;", "GetSendNowUnitSettingHandler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting SendNowUnitSetting ()
		{
			// The Java call returns a new local reference. TransferLocalRef makes GetObject take
			// it over and release it, so no reference is leaked. A null Java result gives a zero
			// handle and so a null managed value.
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.UnitSetting> (_members.InstanceMethods.InvokeVirtualObjectMethod ("sendNowUnitSetting.()Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$UnitSetting;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Supplies the callback delegate that lets a managed override of SendNowUnitSetting answer
		/// calls made from Java.
		/// </summary>
		static Delegate GetSendNowUnitSettingHandler ()
		{
			// The PP_L shape takes only the environment and this pointers and returns an object
			// reference.
			if (cb_sendNowUnitSetting == null)
				cb_sendNowUnitSetting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SendNowUnitSetting);
			return cb_sendNowUnitSetting;
		}

		/// <summary>
		/// Java expects a JNI reference as the return value. ToLocalJniHandle creates a new local
		/// reference to the managed result's Java object, which the caller then owns, and a null
		/// result becomes a zero handle.
		/// </summary>
		static IntPtr n_SendNowUnitSetting (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SendNowUnitSetting ());
		}

		/// <summary>
		/// Cached delegate for sendStepTrackerDataResults, built once by its handler.
		/// </summary>
		static Delegate cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='sendStepTrackerDataResults' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.ExerciseHourLog&gt;'] and parameter[2][@type='java.util.List&lt;com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.ExerciseDailyLog&gt;']]"
		[Register ("sendStepTrackerDataResults", "(Ljava/util/List;Ljava/util/List;)V", "GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Handler")]
		public virtual unsafe void SendStepTrackerDataResults (System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> p0, System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> p1)
		{
			// Each managed list is turned into a java.util.List local reference that this method
			// owns. Both references are released in the finally block after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog>.ToLocalJniHandle (p1);
			// The conversions happen before try, so a failure while building the second list would
			// not reach the finally block that deletes the first.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendStepTrackerDataResults.(Ljava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// Deleting both list references and keeping both managed lists alive ensures
				// neither side is released or collected while Java may still be reading them.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Resolved by the runtime through the name in the Register attribute when a subclass
		/// overrides SendStepTrackerDataResults.
		/// </summary>
		static Delegate GetSendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ == null)
				cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_);
			return cb_sendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps both incoming Java lists as managed IList views without taking ownership. The
		/// references stay owned by the Java caller's frame.
		/// </summary>
		static void n_SendStepTrackerDataResults_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseHourLog>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog> p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.ExerciseDailyLog>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendStepTrackerDataResults (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showActivityList' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showActivityList", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void ShowActivityList (global::Android.Content.Context p0, string p1)
		{
			// Static bindings have an empty connector in Register and no callback, so they cannot
			// be overridden from managed code. This one copies the string into a Java local
			// reference first.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// Static calls go through StaticMethods on the class reference, so no instance or
				// peer lookup is involved.
				_members.StaticMethods.InvokeVoidMethod ("showActivityList.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				// Releases the temporary string reference whether or not the Java call threw. The
				// Context keeps only its KeepAlive guard.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showDisplayMapSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showDisplayMapSetting", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowDisplayMapSetting (global::Android.Content.Context p0)
		{
			// Only the Context handle is passed. It is kept reachable until the static Java call
			// returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showDisplayMapSetting.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showLocationIndicatorDialog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showLocationIndicatorDialog", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void ShowLocationIndicatorDialog (global::Android.Content.Context p0, string p1)
		{
			// The string is copied into a Java local reference here and deleted in the finally
			// block below, following the same pattern as the other string-taking statics.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("showLocationIndicatorDialog.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showLocationPoint' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.dordario.obvalix2.ext.mudmaster.domain.model.MDWLocationPointData']]"
		[Register ("showLocationPoint", "(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/domain/model/MDWLocationPointData;)V", "")]
		public static unsafe void ShowLocationPoint (global::Android.Content.Context p0, global::Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.MDWLocationPointData p1)
		{
			// Both object arguments are passed by their existing handles, null becoming zero, so
			// the caller keeps ownership and nothing is deleted afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showLocationPoint.(Landroid/content/Context;Lcom/dordario/obvalix2/ext/mudmaster/domain/model/MDWLocationPointData;)V", __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showProfileSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showProfileSetting", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowProfileSetting (global::Android.Content.Context p0)
		{
			// Single-Context static call; the wrapper is kept alive through the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showProfileSetting.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showStepTrackerCalendarAtDate' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("showStepTrackerCalendarAtDate", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void ShowStepTrackerCalendarAtDate (global::Android.Content.Context p0, string p1)
		{
			// Converts the string before the try block, so the finally block always has a valid
			// reference to delete.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("showStepTrackerCalendarAtDate.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showStepTrackerTodayDetail' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showStepTrackerTodayDetail", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowStepTrackerTodayDetail (global::Android.Content.Context p0)
		{
			// Static call with one Context argument, protected by KeepAlive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("showStepTrackerTodayDetail.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showUnitSetting' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("showUnitSetting", "(Landroid/content/Context;ZZ)V", "")]
		public static unsafe void ShowUnitSetting (global::Android.Content.Context p0, bool p1, bool p2)
		{
			// The two booleans go straight into JNI argument slots as jboolean values, matching
			// the ZZ in the signature. They need no cleanup.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("showUnitSetting.(Landroid/content/Context;ZZ)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='showWalkThrough' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String']]"
		[Register ("showWalkThrough", "(Landroid/content/Context;ZZLjava/lang/String;)V", "")]
		public static unsafe void ShowWalkThrough (global::Android.Content.Context p0, bool p1, bool p2, string p3)
		{
			// The argument order must match the signature exactly: Context, two booleans, then the
			// string reference created here.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("showWalkThrough.(Landroid/content/Context;ZZLjava/lang/String;)V", __args);
			} finally {
				// Deletes the one local reference this method created. The Context was only
				// borrowed.
				JNIEnv.DeleteLocalRef (native_p3);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for updateMissionLogStatus, created on first request by its handler.
		/// </summary>
		static Delegate cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.presenter.xamarin']/class[@name='WatchIFReceptorPresenter']/method[@name='updateMissionLogStatus' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.xamarin.WatchIFReceptor.MissionLogData']]"
		[Register ("updateMissionLogStatus", "(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData;)V", "GetUpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Handler")]
		public virtual unsafe void UpdateMissionLogStatus (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData p0)
		{
			// One object argument, passed by handle and kept alive until the Java virtual call
			// returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateMissionLogStatus.(Lcom/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor$MissionLogData;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Named by the Register attribute on UpdateMissionLogStatus, so a managed override can be
		/// registered as the native implementation.
		/// </summary>
		static Delegate GetUpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_Handler ()
		{
			// The PPL_V shape has two pointers, one object reference and void return, matching the
			// single-argument callback below.
			if (cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_ == null)
				cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_);
			return cb_updateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_;
		}

		/// <summary>
		/// Finds the managed peer for the Java this, wraps the data argument without ownership, and
		/// dispatches virtually so any managed override receives Java's call.
		/// </summary>
		static void n_UpdateMissionLogStatus_Lcom_dordario_obvalix2_ext_mudmaster_xamarin_WatchIFReceptor_MissionLogData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.Presenter.Xamarin.WatchIFReceptorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor.MissionLogData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateMissionLogStatus (p0);
		}

	}
}
