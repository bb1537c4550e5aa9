/*
 * Wraps a Java presenter that is built around an IGVWWorldTimeTransferOutput and forwards one
 * operation, sending a WTData to Java. Construction follows the two-step JNI route and binds the
 * new Java object to this instance. SendWorldTimeSetting is a virtual call with a static n_
 * callback, so a managed override can answer calls made from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeTransferPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferPresenter", DoNotGenerateAcw=true)]
	public class GVWWorldTimeTransferPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all members; caches the Java class and the method lookups keyed by the __id
		/// strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferPresenter", typeof (GVWWorldTimeTransferPresenter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used when an existing Java object is wrapped; transfer decides whether the reference
		/// becomes this wrapper's.
		/// </summary>
		protected GVWWorldTimeTransferPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="p0">ビュー</param>
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeTransferPresenter']/constructor[@name='GVWWorldTimeTransferPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime.GVWWorldTimeTransferOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput;)V", "")]
		public unsafe GVWWorldTimeTransferPresenter (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWWorldTimeTransferOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeTransferOutput;)V";

			// Skips creation when a Java object is already bound to this instance, so a second one
			// is not made for it.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The output object's handle becomes the constructor argument; null is sent as a
				// Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle);
				// Passing the runtime type lets a managed subclass get its own Java counterpart.
				// The local reference returned is handed to SetHandle, which takes ownership, and
				// FinishCreateInstance then completes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the output object reachable until its handle has been used by the
				// constructor.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_;

		/// <summary>
		/// Delegate built on first request and reused; named as the connector in the Register
		/// attribute of SendWorldTimeSetting.
		/// </summary>
		static Delegate GetSendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_Handler ()
		{
			if (cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ == null)
				cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_));
			return cb_sendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_;
		}

		/// <summary>
		/// Java-to-C# entry: wraps the receiver and the WTData reference without owning them and
		/// calls the virtual, so an override runs.
		/// </summary>
		static void n_SendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeTransferPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendWorldTimeSetting (p0);
		}

		/// <summary>
		/// 世界時刻情報を送信する
		/// </summary>
		/// <param name="p0">送信情報</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeTransferPresenter']/method[@name='sendWorldTimeSetting' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTData']]"
		[Register ("sendWorldTimeSetting", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;)V", "GetSendWorldTimeSetting_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTData_Handler")]
		public virtual unsafe void SendWorldTimeSetting (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData p0)
		{
			const string __id = "sendWorldTimeSetting.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is passed as a Java null; otherwise the WTData handle is passed, with p0
				// kept alive in finally until the call returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
