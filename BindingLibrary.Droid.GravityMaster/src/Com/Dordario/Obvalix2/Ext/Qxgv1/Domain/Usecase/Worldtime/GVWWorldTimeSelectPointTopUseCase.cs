/*
 * Binds a Java class that implements three output interfaces from the world-time datasource
 * namespace and exposes seven calls: four load methods, two of which are overloads of
 * LoadWorldTimeInfo, one method taking a WTInfoData, and two setters taking lists. Each public
 * method packs its arguments for JNI and calls the Java method with the same name and signature
 * through the shared _members table. Each also has a static n_ method that Java calls when a
 * managed subclass overrides it; that method finds the managed peer, turns the JNI arguments into
 * managed values and calls the virtual method. Object arguments cross as the handle of their
 * existing peer. List arguments become new local references, which are freed once the call
 * returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/worldtime/GVWWorldTimeSelectPointTopUseCase", DoNotGenerateAcw=true)]
	public class GVWWorldTimeSelectPointTopUseCase : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutput, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeHistoryListSourceOutput, global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutput {

		/// <summary>
		/// Shared by all instances; it caches the method ID for each "name.signature" key used in
		/// this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/worldtime/GVWWorldTimeSelectPointTopUseCase", typeof (GVWWorldTimeSelectPointTopUseCase));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Raw JNI handle of the Java class, for other code in this assembly that needs the class
		/// itself.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Report the bound Java class and managed type, which the runtime compares with an
		/// instance's real type to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether the
		/// wrapper takes over the reference.
		/// </summary>
		protected GVWWorldTimeSelectPointTopUseCase (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built at most once by the handler getter below and then reused.
		/// </summary>
		static Delegate cb_loadHistoryData;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on LoadHistoryData and called when a managed subclass
		/// overriding it is registered with Java.
		/// </summary>
		static Delegate GetLoadHistoryDataHandler ()
		{
			if (cb_loadHistoryData == null)
				cb_loadHistoryData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadHistoryData);
			return cb_loadHistoryData;
		}

		/// <summary>
		/// No arguments need converting; DoNotTransfer leaves the JNI reference with the caller.
		/// </summary>
		static void n_LoadHistoryData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadHistoryData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='loadHistoryData' and count(parameter)=0]"
		[Register ("loadHistoryData", "()V", "GetLoadHistoryDataHandler")]
		public virtual unsafe void LoadHistoryData ()
		{
			const string __id = "loadHistoryData.()V";

			// The Java method takes no parameters, so null is passed in place of an argument
			// buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_loadPlaceData;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-once pattern as the other handler getters, here for loadPlaceData.
		/// </summary>
		static Delegate GetLoadPlaceDataHandler ()
		{
			if (cb_loadPlaceData == null)
				cb_loadPlaceData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadPlaceData);
			return cb_loadPlaceData;
		}

		static void n_LoadPlaceData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadPlaceData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='loadPlaceData' and count(parameter)=0]"
		[Register ("loadPlaceData", "()V", "GetLoadPlaceDataHandler")]
		public virtual unsafe void LoadPlaceData ()
		{
			const string __id = "loadPlaceData.()V";

			// Like LoadHistoryData, this passes no argument buffer because the Java method has no
			// parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This cache and the one for the (II)V overload are kept apart because each Java overload
		/// is registered under its own signature.
		/// </summary>
		static Delegate cb_loadWorldTimeInfo_DDI;
#pragma warning disable 0169
		static Delegate GetLoadWorldTimeInfo_DDIHandler ()
		{
			if (cb_loadWorldTimeInfo_DDI == null)
				cb_loadWorldTimeInfo_DDI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDDI_V) n_LoadWorldTimeInfo_DDI);
			return cb_loadWorldTimeInfo_DDI;
		}

		/// <summary>
		/// The two doubles and the int arrive already unboxed by JNI and pass straight to the
		/// virtual method in the same order.
		/// </summary>
		static void n_LoadWorldTimeInfo_DDI (IntPtr jnienv, IntPtr native__this, double p0, double p1, int p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadWorldTimeInfo (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='loadWorldTimeInfo' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='int']]"
		[Register ("loadWorldTimeInfo", "(DDI)V", "GetLoadWorldTimeInfo_DDIHandler")]
		public virtual unsafe void LoadWorldTimeInfo (double p0, double p1, int p2)
		{
			// The signature in this key selects the Java overload: (DDI)V takes two doubles and an
			// int. A call such as LoadWorldTimeInfo (1.5, 2.5, 3) resolves here, while
			// LoadWorldTimeInfo (1, 2) with two int literals binds to the (II)V overload below.
			const string __id = "loadWorldTimeInfo.(DDI)V";

			// Slots 0, 1 and 2 must follow the Java parameter order; swapping p0 and p1 would
			// still compile, since both are double.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_loadWorldTimeInfo_II;
#pragma warning disable 0169
		static Delegate GetLoadWorldTimeInfo_IIHandler ()
		{
			if (cb_loadWorldTimeInfo_II == null)
				cb_loadWorldTimeInfo_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_LoadWorldTimeInfo_II);
			return cb_loadWorldTimeInfo_II;
		}

		/// <summary>
		/// Java entry for the two-int overload; the C# call resolves to LoadWorldTimeInfo (int,
		/// int) because both arguments are int.
		/// </summary>
		static void n_LoadWorldTimeInfo_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadWorldTimeInfo (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='loadWorldTimeInfo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("loadWorldTimeInfo", "(II)V", "GetLoadWorldTimeInfo_IIHandler")]
		public virtual unsafe void LoadWorldTimeInfo (int p0, int p1)
		{
			// (II)V selects the Java overload that takes two ints.
			const string __id = "loadWorldTimeInfo.(II)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
#pragma warning disable 0169
		static Delegate GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
		{
			if (cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
				cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_);
			return cb_onWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		}

		/// <summary>
		/// Resolves the incoming handle to a WTInfoData wrapper without taking its reference, then
		/// calls the virtual method.
		/// </summary>
		static void n_OnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnWorldTimeInfoResults (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='onWorldTimeInfoResults' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
		[Register ("onWorldTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
		public virtual unsafe void OnWorldTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
		{
			const string __id = "onWorldTimeInfoResults.(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a zero handle, which Java sees as null; otherwise the
				// handle of p0's own peer is sent, so no new reference is made and none has to be
				// freed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0, and so its Java peer, alive until the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setCityDataList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCityDataList_Ljava_util_List_Handler ()
		{
			if (cb_setCityDataList_Ljava_util_List_ == null)
				cb_setCityDataList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCityDataList_Ljava_util_List_);
			return cb_setCityDataList_Ljava_util_List_;
		}

		static void n_SetCityDataList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The generic JavaList<CityData> wrapper yields CityData elements rather than plain
			// objects.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCityDataList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='setCityDataList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.CityData&gt;']]"
		[Register ("setCityDataList", "(Ljava/util/List;)V", "GetSetCityDataList_Ljava_util_List_Handler")]
		public virtual unsafe void SetCityDataList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0)
		{
			const string __id = "setCityDataList.(Ljava/util/List;)V";
			// Makes a local reference to a java.util.List holding p0's elements; it is owned here
			// and freed in the finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference whether or not the call threw, then keeps p0 reachable
				// until this point.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setGVWHistoryEntityList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGVWHistoryEntityList_Ljava_util_List_Handler ()
		{
			if (cb_setGVWHistoryEntityList_Ljava_util_List_ == null)
				cb_setGVWHistoryEntityList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGVWHistoryEntityList_Ljava_util_List_);
			return cb_setGVWHistoryEntityList_Ljava_util_List_;
		}

		static void n_SetGVWHistoryEntityList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Worldtime.GVWWorldTimeSelectPointTopUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A non-generic IList is used here because the Java parameter is a raw java.util.List
			// with no element type.
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGVWHistoryEntityList (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.worldtime']/class[@name='GVWWorldTimeSelectPointTopUseCase']/method[@name='setGVWHistoryEntityList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setGVWHistoryEntityList", "(Ljava/util/List;)V", "GetSetGVWHistoryEntityList_Ljava_util_List_Handler")]
		public virtual unsafe void SetGVWHistoryEntityList (global::System.Collections.IList p0)
		{
			const string __id = "setGVWHistoryEntityList.(Ljava/util/List;)V";
			// Creates a local reference for p0 that this method owns and releases after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the local reference never outlives this
				// method.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
