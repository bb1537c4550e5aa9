/*
 * Wraps a Java object that implements the DivingListUseCaseOutput interface, so managed code can
 * hand it a diving log list model through its single method, setDivingLogListModel. It follows the
 * same pattern as the map search invoker above. The handle is checked against the interface before
 * construction, and the object's concrete class is held as a global reference. The method ID is
 * looked up against that class on first call and cached per instance, and Dispose frees the class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase {
	/// <summary>
	/// <para>ダイビングログ一覧のビジネスロジックの出力クラスのインターフェースです。</para>
	/// </summary>
	/// <java-name>
	/// com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput
	/// </java-name>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput", DoNotGenerateAcw=true)]
	internal class IDivingListUseCaseOutputInvoker : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput {

		/// <summary>
		/// Interface class entry, used through java_class_ref for the instance check in Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/usecase/DivingListUseCaseOutput", typeof (IDivingListUseCaseOutputInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		IntPtr class_ref;

		public static global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput> (handle, transfer)!;
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, and throws InvalidCastException with
		/// the real Java class name when the handle does not implement the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.frogman.domain.usecase.DivingListUseCaseOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDivingListUseCaseOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, so a global copy is kept for later method
			// lookups and the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_;
#pragma warning disable 0169
		static Delegate GetSetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_Handler ()
		{
			if (cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ == null)
				cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_);
			return cb_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_;
		}

		/// <summary>
		/// Java-to-managed entry for setDivingLogListModel, resolving both the receiver and the
		/// model to managed peers without taking ownership.
		/// </summary>
		static void n_SetDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Usecase.IDivingListUseCaseOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDivingLogListModel (p0);
		}
#pragma warning restore 0169

		IntPtr id_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_;
		public unsafe void SetDivingLogListModel (global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel? p0)
		{
			// Resolved against the concrete class on first call and reused afterwards.
			if (id_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ == IntPtr.Zero)
				id_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_ = JNIEnv.GetMethodID (class_ref, "setDivingLogListModel", "(Lcom/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel;)V");
			JValue* __args = stackalloc JValue [1];
			// A null model is passed as a null Java reference; otherwise the model's own handle is
			// used.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setDivingLogListModel_Lcom_dordario_obvalix2_ext_frogman_domain_model_DivingLogListModel_, __args);
		}

	}
}
