/*
 * Wraps a Java object that implements StampListOutput, so C# code can call its
 * setMissionStampListModel through IStampListOutput. The constructor checks the object's type,
 * then holds a global reference to its runtime class, which serves method lookups and is released
 * in Dispose. Calls from Java land in the static n_ method, which finds the C# implementation and
 * forwards the converted model to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist {
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/StampListOutput", DoNotGenerateAcw=true)]
	internal class IStampListOutputInvoker : Java.Lang.Object, IStampListOutput {
		/// <summary>
		/// Resolves the StampListOutput interface class; Validate checks incoming handles against
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/StampListOutput", typeof (IStampListOutputInvoker));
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

		public static IStampListOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IStampListOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor takes the handle, so a wrong Java type fails
			// with an InvalidCastException naming its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist.StampListOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference before base disposal and zeroes it, so repeated
			// Dispose calls do not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStampListOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it stays valid past this JNI frame, then
			// the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_;
#pragma warning disable 0169
		static Delegate GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler ()
		{
			// Built once on first request and cached in the static field for later registrations.
			if (cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ == null)
				cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_);
			return cb_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_;
		}

		static void n_SetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: both references belong to the calling Java frame and must not be
			// taken over or freed here.
			IStampListOutput __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IStampListOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel p0 = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMissionStampListModel (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_;
		public unsafe void SetMissionStampListModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel p0)
		{
			// The method ID is looked up on the object's own class on first use and cached on this
			// instance.
			if (id_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ == IntPtr.Zero)
				id_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_ = JNIEnv.GetMethodID (class_ref, "setMissionStampListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V");
			JValue* __args = stackalloc JValue [1];
			// A null model reaches Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_, __args);
		}

	}
}
