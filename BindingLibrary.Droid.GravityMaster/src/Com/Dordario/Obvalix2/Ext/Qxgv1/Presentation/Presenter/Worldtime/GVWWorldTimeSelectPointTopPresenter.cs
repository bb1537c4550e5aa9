/*
 * Wraps a Java world-time presenter that C# can call but not construct, since only the protected
 * handle constructor exists. Instances therefore come from Java objects handed to managed code or
 * from managed subclasses. Six instance methods forward over JNI through the shared _members, each
 * addressed by a name-plus-signature id. Each pairs with a lazily created delegate and a static n_
 * callback that lets Java reach a C# override. The static SetModifyCityData has no callback: it
 * builds a temporary Java list from a managed list and calls the Java static method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime
{
    /// <summary>
    /// 世界時刻用現在地取得および指定地取得お知らせ表示プレゼンタークラスです。
    /// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeSelectPointTopPresenter", DoNotGenerateAcw=true)]
    public class GVWWorldTimeSelectPointTopPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member below; resolves the Java class once and caches method lookups
		/// keyed by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWWorldTimeSelectPointTopPresenter", typeof (GVWWorldTimeSelectPointTopPresenter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType to tell whether this object is exactly the wrapper type or a
		/// managed subclass, which decides how the invoke helpers dispatch to Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor: it binds to a Java object that already exists, with transfer
		/// deciding whether this wrapper takes over the reference.
		/// </summary>
		protected GVWWorldTimeSelectPointTopPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the loadHistoryData callback; null until GetLoadHistoryDataHandler
		/// first runs.
		/// </summary>
		static Delegate cb_loadHistoryData;

		static Delegate GetLoadHistoryDataHandler ()
		{
			if (cb_loadHistoryData == null)
				cb_loadHistoryData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LoadHistoryData));
			return cb_loadHistoryData;
		}

		/// <summary>
		/// Called from Java; looks up the managed peer without taking ownership of the reference,
		/// then calls the virtual so a subclass override runs.
		/// </summary>
		static void n_LoadHistoryData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadHistoryData ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='loadHistoryData' and count(parameter)=0]"
		[Register ("loadHistoryData", "()V", "GetLoadHistoryDataHandler")]
		public virtual unsafe void LoadHistoryData ()
		{
			const string __id = "loadHistoryData.()V";
			// No arguments, so null is passed for the argument block.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_loadLocation;

		static Delegate GetLoadLocationHandler ()
		{
			if (cb_loadLocation == null)
				cb_loadLocation = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LoadLocation));
			return cb_loadLocation;
		}

		static void n_LoadLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadLocation ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='loadLocation' and count(parameter)=0]"
		[Register ("loadLocation", "()V", "GetLoadLocationHandler")]
		public virtual unsafe void LoadLocation ()
		{
			const string __id = "loadLocation.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_loadPlaceData;

		static Delegate GetLoadPlaceDataHandler ()
		{
			if (cb_loadPlaceData == null)
				cb_loadPlaceData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LoadPlaceData));
			return cb_loadPlaceData;
		}

		static void n_LoadPlaceData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadPlaceData ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='loadPlaceData' and count(parameter)=0]"
		[Register ("loadPlaceData", "()V", "GetLoadPlaceDataHandler")]
		public virtual unsafe void LoadPlaceData ()
		{
			const string __id = "loadPlaceData.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the three-argument loadWorldTimeInfo, kept apart from the two-int
		/// one because each Java overload needs its own native callback.
		/// </summary>
		static Delegate cb_loadWorldTimeInfo_DDI;

		static Delegate GetLoadWorldTimeInfo_DDIHandler ()
		{
			if (cb_loadWorldTimeInfo_DDI == null)
				cb_loadWorldTimeInfo_DDI = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPDDI_V (n_LoadWorldTimeInfo_DDI));
			return cb_loadWorldTimeInfo_DDI;
		}

		/// <summary>
		/// Receives the two JNI doubles and the int in Java's order and hands them on unchanged.
		/// </summary>
		static void n_LoadWorldTimeInfo_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadWorldTimeInfo (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='loadWorldTimeInfo' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("loadWorldTimeInfo", "(DDI)V", "GetLoadWorldTimeInfo_DDIHandler")]
		public virtual unsafe void LoadWorldTimeInfo (double p0, double p1, int p2)
		{
			// The signature (DDI)V fixes the order double, double, int; LoadWorldTimeInfo(1.5,
			// 2.5, 3) fills slots 0, 1 and 2 with 1.5, 2.5 and 3.
			const string __id = "loadWorldTimeInfo.(DDI)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_loadWorldTimeInfo_II;

		static Delegate GetLoadWorldTimeInfo_IIHandler ()
		{
			if (cb_loadWorldTimeInfo_II == null)
				cb_loadWorldTimeInfo_II = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPII_V (n_LoadWorldTimeInfo_II));
			return cb_loadWorldTimeInfo_II;
		}

		static void n_LoadWorldTimeInfo_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadWorldTimeInfo (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='loadWorldTimeInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("loadWorldTimeInfo", "(II)V", "GetLoadWorldTimeInfo_IIHandler")]
		public virtual unsafe void LoadWorldTimeInfo (int p0, int p1)
		{
			// A separate Java method chosen by signature (II)V. LoadWorldTimeInfo(1, 2) binds
			// here. LoadWorldTimeInfo(1, 2, 3) goes to the three-argument overload, with the first
			// two ints widened to double.
			const string __id = "loadWorldTimeInfo.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_;

		/// <summary>
		/// Created once on first request and reused; the Register attribute of
		/// SetGVWWorldTimeInfoModel names this method as its connector.
		/// </summary>
		static Delegate GetSetGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_Handler ()
		{
			if (cb_setGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_ == null)
				cb_setGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_));
			return cb_setGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_;
		}

		static void n_SetGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.GVWWorldTimeSelectPointTopPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming raw reference as GVWWorldTimeInfoModel before the virtual call.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWWorldTimeInfoModel (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='setGVWWorldTimeInfoModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.domain.model.GVWWorldTimeInfoModel']]"
		[Register ("setGVWWorldTimeInfoModel", "(Lcom/dordario/obvalix2/ext/qxgv1/domain/model/GVWWorldTimeInfoModel;)V", "GetSetGVWWorldTimeInfoModel_Lcom_dordario_obvalix2_ext_qxgv1_domain_model_GVWWorldTimeInfoModel_Handler")]
		public virtual unsafe void SetGVWWorldTimeInfoModel (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Model.GVWWorldTimeInfoModel p0)
		{
			const string __id = "setGVWWorldTimeInfoModel.(Lcom/dordario/obvalix2/ext/qxgv1/domain/model/GVWWorldTimeInfoModel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null model goes to Java as a null reference; otherwise the model's handle is
				// passed, and p0 is kept alive in finally until the call is done.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// ワールドタイム変更時の都市情報設定処理
		/// </summary>
		/// <param name="p0">都市情報</param>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/class[@name='GVWWorldTimeSelectPointTopPresenter']/method[@name='setModifyCityData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTData&gt;']]"
		[Register ("setModifyCityData", "(Ljava/util/List;)V", "")]
		public static unsafe void SetModifyCityData (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData> p0)
		{
			// Static, with an empty connector in its Register attribute, so there is no callback
			// or override path; it is called on the class, not an instance.
			const string __id = "setModifyCityData.(Ljava/util/List;)V";
			// ToLocalJniHandle builds a Java list from the managed elements and returns a local
			// reference that this method owns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTData>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static invoke: no receiver object, only the list argument.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deleted in finally so the local reference is released even when the Java call
				// throws; without this, repeated calls would keep filling the local reference
				// table of a long-running JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}
    }
}
