/*
 * Binds a Java presenter class that is built from an IGVWReminderDetailOutput and implements
 * IGVWReminderDetailUseCaseOutput. The public constructor creates the Java object in two steps.
 * The static CopyData calls a static Java method and wraps the RMData it returns.
 * OnReminderSettingResults and SendData forward to Java instance methods. Those two also have n_
 * entry points with cached delegates, so Java can reach overrides in a managed subclass. The
 * constructor and CopyData carry an empty handler name, since neither can be overridden.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/class[@name='GVWReminderDetailPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailPresenter", DoNotGenerateAcw=true)]
	public class GVWReminderDetailPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutput {

		/// <summary>
		/// Shared lookup table for this Java class; it caches constructor and method IDs by their
		/// signature keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailPresenter", typeof (GVWReminderDetailPresenter));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, rather than to create
		/// one.
		/// </summary>
		protected GVWReminderDetailPresenter (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/class[@name='GVWReminderDetailPresenter']/constructor[@name='GVWReminderDetailPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail.GVWReminderDetailOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput;)V", "")]
		public unsafe GVWReminderDetailPresenter (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero for an ordinary new. A nonzero Handle means the
			// runtime has already attached this instance to a Java object, for example when Java
			// created it, and running the Java constructor again would make a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 must be null or derive from Java.Lang.Object, since it is cast to reach its
				// handle; null is passed to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates the Java object using GetType (), so a managed
				// subclass gets its own Java type rather than the bound class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput;)V", GetType (), __args);
				// SetHandle ties the new Java object to this instance before FinishCreateInstance
				// runs the Java constructor, so callbacks made from inside that constructor find
				// this managed object; TransferLocalRef hands the local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until both creation steps have finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/class[@name='GVWReminderDetailPresenter']/method[@name='copyData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData']]"
		[Register ("copyData", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData CopyData (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0)
		{
			// Calls the static Java method without an instance. TransferLocalRef gives the
			// returned local reference to the wrapper, so the caller does not free it, and a zero
			// handle from Java comes back as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("copyData.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Built once on first request and reused for every later registration.
		/// </summary>
		static Delegate cb_onReminderSettingResults_Z;
		#pragma warning disable 0169
		static Delegate GetOnReminderSettingResults_ZHandler ()
		{
			if (cb_onReminderSettingResults_Z == null)
				cb_onReminderSettingResults_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReminderSettingResults_Z);
			return cb_onReminderSettingResults_Z;
		}

		/// <summary>
		/// Java entry point; the boolean arrives unboxed and goes to the virtual method so a
		/// subclass override runs.
		/// </summary>
		static void n_OnReminderSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.GVWReminderDetailPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.GVWReminderDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReminderSettingResults (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/class[@name='GVWReminderDetailPresenter']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler")]
		public virtual unsafe void OnReminderSettingResults (bool p0)
		{
			const string __id = "onReminderSettingResults.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is sent as a JNI boolean, matching the Z in the signature key.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
		#pragma warning disable 0169
		static Delegate GetSendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler ()
		{
			if (cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ == null)
				cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_);
			return cb_sendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_;
		}

		/// <summary>
		/// Resolves both the presenter and the RMData argument from their handles without taking
		/// over either reference.
		/// </summary>
		static void n_SendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.GVWReminderDetailPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.GVWReminderDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/class[@name='GVWReminderDetailPresenter']/method[@name='sendData' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.RMData']]"
		[Register ("sendData", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V", "GetSendData_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_RMData_Handler")]
		public virtual unsafe void SendData (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData p0)
		{
			const string __id = "sendData.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$RMData;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes a zero handle; otherwise p0's existing handle is passed, so no
				// reference needs freeing afterwards.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 alive until Java has returned from sendData.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
