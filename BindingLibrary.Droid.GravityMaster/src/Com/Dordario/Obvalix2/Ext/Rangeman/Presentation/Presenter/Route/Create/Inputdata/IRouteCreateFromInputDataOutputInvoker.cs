/*
 * Lets managed code call a Java object that implements RouteCreateFromInputDataOutput through the
 * IRouteCreateFromInputDataOutput interface. The constructor rejects handles of other types and
 * keeps a global reference to the object's class. SetInputDataModelList uses that reference to
 * find the Java method once, and each call then forwards the list as a Java list. In the other
 * direction, n_SetInputDataModelList_Ljava_util_List_ wraps a list arriving from Java as a managed
 * IList and passes it to the managed implementation. Dispose frees the class reference, then the
 * base object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput", DoNotGenerateAcw=true)]
	internal class IRouteCreateFromInputDataOutputInvoker : global::Java.Lang.Object, IRouteCreateFromInputDataOutput {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput", typeof (IRouteCreateFromInputDataOutputInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; it lives from the constructor
		/// until Dispose.
		/// </summary>
		IntPtr class_ref;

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

		public static IRouteCreateFromInputDataOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRouteCreateFromInputDataOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor takes the handle, so a mismatched object throws
			// InvalidCastException and is never wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create.inputdata.RouteCreateFromInputDataOutput"}'.");
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (class_ref);
			}
			class_ref = IntPtr.Zero;

			base.Dispose (disposing);
		}

		public IRouteCreateFromInputDataOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local references last only for the current JNI frame, so the class is kept as a
			// global reference and the local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setInputDataModelList_Ljava_util_List_;
		static Delegate GetSetInputDataModelList_Ljava_util_List_Handler ()
		{
			if (cb_setInputDataModelList_Ljava_util_List_ == null)
				cb_setInputDataModelList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputDataModelList_Ljava_util_List_);
			return cb_setInputDataModelList_Ljava_util_List_;
		}

		static void n_SetInputDataModelList_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRouteCreateFromInputDataOutput __this = global::Java.Lang.Object.GetObject<IRouteCreateFromInputDataOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as a managed IList without taking the caller's
			// reference.
			global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0 = global::Android.Runtime.JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInputDataModelList (p0);
		}

		IntPtr id_setInputDataModelList_Ljava_util_List_;
		public unsafe void SetInputDataModelList (global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0)
		{
			// The method ID is cached per instance after first use and is looked up on class_ref,
			// so it needs the object undisposed.
			if (id_setInputDataModelList_Ljava_util_List_ == IntPtr.Zero)
				id_setInputDataModelList_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setInputDataModelList", "(Ljava/util/List;)V");
			// Local reference to a Java list made from p0, released after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue[1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_setInputDataModelList_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
