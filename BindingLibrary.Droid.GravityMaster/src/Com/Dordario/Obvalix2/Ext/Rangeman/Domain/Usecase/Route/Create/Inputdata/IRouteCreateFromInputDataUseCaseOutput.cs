/*
 * Defines a Java callback interface that receives a list of input data models, plus an internal
 * invoker that calls setInputDataModelList on any Java object implementing it. The invoker's
 * constructor checks the handle's class through Validate and keeps a global reference to the
 * object's concrete class in class_ref. The method ID is then resolved from class_ref on first
 * use. When calling out, the managed list is turned into a Java List local reference for the call
 * and released afterwards. When Java calls in, n_SetInputDataModelList_Ljava_util_List_ wraps the
 * Java list as a typed IList and passes it to the managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/interface[@name='RouteCreateFromInputDataUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutputInvoker")]
	public partial interface IRouteCreateFromInputDataUseCaseOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata']/interface[@name='RouteCreateFromInputDataUseCaseOutput']/method[@name='setInputDataModelList' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dordario.obvalix2.ext.rangeman.domain.model.InputDataModel&gt;']]"
		[Register ("setInputDataModelList", "(Ljava/util/List;)V", "GetSetInputDataModelList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetInputDataModelList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0);
	}

	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IRouteCreateFromInputDataUseCaseOutputInvoker : global::Java.Lang.Object, IRouteCreateFromInputDataUseCaseOutput {

		/// <summary>
		/// Resolves only the interface class, for Validate's instance check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/domain/usecase/route/create/inputdata/RouteCreateFromInputDataUseCaseOutput", typeof (IRouteCreateFromInputDataUseCaseOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this invoker until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IRouteCreateFromInputDataUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRouteCreateFromInputDataUseCaseOutput> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object does not implement the interface, before the base
		/// constructor takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.rangeman.domain.usecase.route.create.inputdata.RouteCreateFromInputDataUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference at most once per value, because the field is zeroed
			// right after.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRouteCreateFromInputDataUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Converts the local class reference into a global one so it stays valid across later
			// calls on other JNI frames.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setInputDataModelList_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetInputDataModelList_Ljava_util_List_Handler ()
		{
			// The delegate is created on first request and held statically so the native entry
			// point remains valid.
			if (cb_setInputDataModelList_Ljava_util_List_ == null)
				cb_setInputDataModelList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputDataModelList_Ljava_util_List_);
			return cb_setInputDataModelList_Ljava_util_List_;
		}

		static void n_SetInputDataModelList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.Inputdata.IRouteCreateFromInputDataUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Java list as a typed IList of InputDataModel. DoNotTransfer
			// leaves ownership with the caller.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInputDataModelList (p0);
		}
#pragma warning restore 0169

		IntPtr id_setInputDataModelList_Ljava_util_List_;
		public unsafe void SetInputDataModelList (global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0)
		{
			// Resolved once per instance from the concrete class, then reused.
			if (id_setInputDataModelList_Ljava_util_List_ == IntPtr.Zero)
				id_setInputDataModelList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setInputDataModelList", "(Ljava/util/List;)V");
			// Creates a Java List local reference from the managed list. It is deleted after the
			// call returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setInputDataModelList_Ljava_util_List_, __args);
			// Releases the local reference created above, so repeated calls do not use up the
			// thread's local references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
