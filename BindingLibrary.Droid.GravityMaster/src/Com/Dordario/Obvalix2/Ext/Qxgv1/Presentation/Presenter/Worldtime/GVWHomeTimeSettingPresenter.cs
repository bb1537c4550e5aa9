/*
 * Lets C# code create and drive a Java home-time presenter. The public constructor builds the Java
 * object around an IGVWHomeTimeSettingOutput, and each method call is forwarded over JNI through
 * the shared static _members, identified by a name-plus-signature string. Each virtual method is
 * paired with a cached delegate and a static n_ callback. When Java calls the method on an
 * instance whose managed type overrides it, the C# override runs. Reference arguments are passed
 * as raw handles and kept reachable with GC.KeepAlive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWHomeTimeSettingPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingPresenter", DoNotGenerateAcw=true)]
	public class GVWHomeTimeSettingPresenter : global::Java.Lang.Object {
		/// <summary>
		/// One instance per class, shared by all members; it resolves the Java class once and
		/// caches method lookups keyed by the __id strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingPresenter", typeof (GVWHomeTimeSettingPresenter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the invoke helpers tell a plain wrapper from a
		/// managed subclass, so a call from an override through base reaches the Java
		/// implementation without dispatching back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected GVWHomeTimeSettingPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWHomeTimeSettingPresenter']/constructor[@name='GVWHomeTimeSettingPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime.GVWHomeTimeSettingOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput;)V", "")]
		public unsafe GVWHomeTimeSettingPresenter (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput;)V";

			// A nonzero Handle means a Java object is already bound to this instance, so returning
			// here avoids creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output object is sent to the constructor as a Java null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p0).Handle);
				// StartCreateInstance receives the runtime type, so a managed subclass gets its
				// own Java counterpart class rather than the bare presenter; the reference it
				// returns is local.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands that local reference to the wrapper, which owns it from
				// here, so it is not deleted in this method.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps p0, and with it the handle copied into __args, alive until the constructor
				// call has finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_requestHomeTimeInfo;

		/// <summary>
		/// Named in the Register attribute of the no-argument RequestHomeTimeInfo; the delegate is
		/// created on first request and reused afterwards.
		/// </summary>
		static Delegate GetRequestHomeTimeInfoHandler ()
		{
			if (cb_requestHomeTimeInfo == null)
				cb_requestHomeTimeInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_RequestHomeTimeInfo));
			return cb_requestHomeTimeInfo;
		}

		/// <summary>
		/// Java-to-C# entry: finds the managed wrapper for the Java receiver without taking
		/// ownership of its reference, then calls the virtual method so an override in a subclass
		/// runs.
		/// </summary>
		static void n_RequestHomeTimeInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWHomeTimeSettingPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestHomeTimeInfo ();
		}

		/// <summary>
		/// ホームタイム情報を要求する
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWHomeTimeSettingPresenter']/method[@name='requestHomeTimeInfo' and count(parameter)=0]"
		[Register ("requestHomeTimeInfo", "()V", "GetRequestHomeTimeInfoHandler")]
		public virtual unsafe void RequestHomeTimeInfo ()
		{
			// The id is the Java name plus JNI signature; ()V takes nothing and returns void,
			// hence null arguments.
			const string __id = "requestHomeTimeInfo.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_requestHomeTimeInfo_I;

		static Delegate GetRequestHomeTimeInfo_IHandler ()
		{
			if (cb_requestHomeTimeInfo_I == null)
				cb_requestHomeTimeInfo_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_RequestHomeTimeInfo_I));
			return cb_requestHomeTimeInfo_I;
		}

		static void n_RequestHomeTimeInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWHomeTimeSettingPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestHomeTimeInfo (p0);
		}

		/// <summary>
		/// ホームタイム情報を要求する
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWHomeTimeSettingPresenter']/method[@name='requestHomeTimeInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestHomeTimeInfo", "(I)V", "GetRequestHomeTimeInfo_IHandler")]
		public virtual unsafe void RequestHomeTimeInfo (int p0)
		{
			const string __id = "requestHomeTimeInfo.(I)V";
			// One slot holds the int; a call such as RequestHomeTimeInfo(3) reaches the Java
			// overload with signature (I)V, not the no-argument one.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;

		static Delegate GetSetCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
		{
			if (cb_setCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
				cb_setCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_));
			return cb_setCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		}

		static void n_SetCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWHomeTimeSettingPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument arrives as a raw reference and is wrapped as WTInfoData before the
			// virtual call.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCityLocation (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWHomeTimeSettingPresenter']/method[@name='setCityLocation' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
		[Register ("setCityLocation", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetSetCityLocation_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
		public virtual unsafe void SetCityLocation (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
		{
			// The $ in the signature names WTInfoData as a class nested in WatchIFReceptor on the
			// Java side.
			const string __id = "setCityLocation.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
