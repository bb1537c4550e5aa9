/*
 * Defines a single-method Java callback interface that receives a route model object, plus an
 * internal invoker that lets .NET call that method on any Java object implementing it.
 * Construction runs Validate first to check the handle's class, then stores a global reference to
 * the object's runtime class in class_ref. SetCreateRouteModel uses class_ref to find the
 * setCreateRouteModel method ID on first use. n_SetCreateRouteModel_... goes the other way: it
 * unwraps both the receiver and the model argument and calls the managed implementation. Dispose
 * releases class_ref and zeroes it, so a repeated Dispose does nothing more.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/interface[@name='RouteCreateFromInputDataPointUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataPointUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataPointUseCaseOutputInvoker")]
	public partial interface IRouteCreateFromInputDataPointUseCaseOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/interface[@name='RouteCreateFromInputDataPointUseCaseOutput']/method[@name='setCreateRouteModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.domain.model.CreateRouteModel']]"
		[Register ("setCreateRouteModel", "(Lcom/dordario/obvalix2/ext/rangeman/domain/model/CreateRouteModel;)V", "GetSetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataPointUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetCreateRouteModel (global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel p0);
	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataPointUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IRouteCreateFromInputDataPointUseCaseOutputInvoker : global::Java.Lang.Object, IRouteCreateFromInputDataPointUseCaseOutput {

		/// <summary>
		/// Used only to resolve the interface type itself. The invoker's calls go through class_ref
		/// instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataPointUseCaseOutput", typeof (IRouteCreateFromInputDataPointUseCaseOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Reports the object's concrete class rather than the interface class.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Owned global class reference. It is set in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns an existing wrapper for the handle or creates one. transfer decides who owns the
		/// reference afterwards.
		/// </summary>
		public static IRouteCreateFromInputDataPointUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRouteCreateFromInputDataPointUseCaseOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Instance check against the interface class. Any Java class that implements the
			// interface passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata.RouteCreateFromInputDataPointUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// A constructor that threw before class_ref was set leaves it at zero, so the delete
			// is skipped.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRouteCreateFromInputDataPointUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local reference promoted to a global one and then released, so only the global
			// reference remains after construction.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_;
#pragma warning disable 0169
		/// <summary>
		/// Getter named in the interface's Register attribute. It creates the delegate once and
		/// keeps it in a static field so the native entry point stays valid.
		/// </summary>
		static Delegate GetSetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_Handler ()
		{
			if (cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ == null)
				cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_);
			return cb_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_;
		}

		/// <summary>
		/// Both the receiver and the model are borrowed references owned by the Java caller, hence
		/// DoNotTransfer on both lookups.
		/// </summary>
		static void n_SetCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataPointUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataPointUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java model argument as a managed object of the bound model type.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCreateRouteModel (p0);
		}
#pragma warning restore 0169

		IntPtr id_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_;
		public unsafe void SetCreateRouteModel (global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.CreateRouteModel p0)
		{
			// The method ID is looked up lazily from the concrete class. The signature string must
			// match the Java declaration exactly, or the lookup fails.
			if (id_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ == IntPtr.Zero)
				id_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_ = JNIEnv.GetMethodID (class_ref, "setCreateRouteModel", "(Lcom/dordario/obvalix2/ext/rangeman/domain/model/CreateRouteModel;)V");
			JValue* __args = stackalloc JValue [1];
			// A null model is passed as a null Java reference. Otherwise the existing handle is
			// passed, and no new reference is created that would need deleting.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setCreateRouteModel_Lcom_dordario_obvalix2_ext_rangeman_domain_model_CreateRouteModel_, __args);
		}

	}
}
