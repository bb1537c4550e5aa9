/*
 * Binds the Java class RouteCreateFromInputDataPointPresenter, which also serves as the managed
 * IRouteCreateFromInputDataPointUseCaseOutput. It has two virtual members: LoadData, which takes a
 * string, and SetCreateRouteModel, which takes a CreateRouteModel. Each call from managed code
 * marshals its argument and invokes the Java method on this object. Each member also has a static
 * handler getter and an n_ callback, so a call made from Java reaches a managed override with the
 * argument turned back into a managed value. The only constructor wraps an existing Java
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataPointPresenter", DoNotGenerateAcw=true)]
	public class RouteCreateFromInputDataPointPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataPointUseCaseOutput {
		/// <summary>
		/// Ties the Java class name to this type; all instance calls below look up their methods
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataPointPresenter", typeof (RouteCreateFromInputDataPointPresenter));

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
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership
		/// of it.
		/// </summary>
		protected RouteCreateFromInputDataPointPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_loadData_Ljava_lang_String_;
		/// <summary>
		/// The delegate is created on first request and then reused; the Register attribute on
		/// LoadData names this getter.
		/// </summary>
		static Delegate GetLoadData_Ljava_lang_String_Handler ()
		{
			if (cb_loadData_Ljava_lang_String_ == null)
				cb_loadData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadData_Ljava_lang_String_);
			return cb_loadData_Ljava_lang_String_;
		}

		static void n_LoadData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RouteCreateFromInputDataPointPresenter __this = global::Java.Lang.Object.GetObject<RouteCreateFromInputDataPointPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string, leaving the caller's reference
			// untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}

		[global::Android.Runtime.Register ("loadData", "(Ljava/lang/String;)V", "GetLoadData_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadData (string p0)
		{
			// NewString makes a Java copy of p0 behind a local reference, which the finally block
			// deletes after the call even if it throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_;
		static Delegate GetSetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_Handler ()
		{
			if (cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ == null)
				cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_);
			return cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_;
		}

		static void n_SetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			RouteCreateFromInputDataPointPresenter __this = global::Java.Lang.Object.GetObject<RouteCreateFromInputDataPointPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets or creates the managed wrapper for the model object, again without taking its
			// reference.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCreateRouteModel (p0);
		}

		[global::Android.Runtime.Register ("setCreateRouteModel", "(Lcom/dordario/obvalix2/ext/rangeman/domain/model/CreateRouteModel;)V", "GetSetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_Handler")]
		public virtual unsafe void SetCreateRouteModel (global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null model is sent to Java as a null reference; KeepAlive keeps p0 reachable
				// until the call returns.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCreateRouteModel.(Lcom/dordario/obvalix2/ext/rangeman/domain/model/CreateRouteModel;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
