/*
 * Declares the C# face of a Java callback interface with two result notifications, one carrying a
 * boolean and one a WTInfoData; GVWHomeTimeSettingPresenter takes it as its output. The internal
 * invoker implements that interface over a Java object. Its constructor checks that the object
 * really implements the interface and keeps a global reference to the object's concrete class.
 * Each call looks up its JNI method ID on first use and caches it, and Dispose releases the class
 * reference. The static n_ callbacks route calls made from Java into a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/interface[@name='GVWHomeTimeSettingOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput", DoNotGenerateAcw=true)]
	public interface IGVWHomeTimeSettingOutput : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/interface[@name='GVWHomeTimeSettingOutput']/method[@name='onHomeTimeDSTSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onHomeTimeDSTSettingResults", "(Z)V", "__export__:GetOnHomeTimeDSTSettingResults_ZHandler")]
		void OnHomeTimeDSTSettingResults (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime']/interface[@name='GVWHomeTimeSettingOutput']/method[@name='onHomeTimeInfoResults' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
		[Register ("onHomeTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "__export__:GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler")]
		void OnHomeTimeInfoResults (Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0);

	}

	/// <summary>
	/// Registered under the same Java name as the interface, so the runtime can use it to wrap a
	/// Java object that implements the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput", DoNotGenerateAcw=true)]
	internal class IGVWHomeTimeSettingOutputInvoker : global::Java.Lang.Object, IGVWHomeTimeSettingOutput
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/worldtime/GVWHomeTimeSettingOutput", typeof (IGVWHomeTimeSettingOutputInvoker));

		/// <summary>
		/// The interface's own class, used only by Validate, unlike the instance field class_ref,
		/// which holds the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance concrete class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this invoker; set in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IGVWHomeTimeSettingOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGVWHomeTimeSettingOutput> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle; an object that does not
			// implement the interface raises InvalidCastException naming its actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.qxgv1.presentation.presenter.worldtime.GVWHomeTimeSettingOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting only when nonzero and then zeroing makes a second Dispose skip the delete
			// instead of freeing the reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGVWHomeTimeSettingOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame; it is
			// promoted to a global one for later calls, and the local is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onHomeTimeDSTSettingResults_Z;

		static Delegate GetOnHomeTimeDSTSettingResults_ZHandler ()
		{
			if (cb_onHomeTimeDSTSettingResults_Z == null)
				cb_onHomeTimeDSTSettingResults_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_OnHomeTimeDSTSettingResults_Z));
			return cb_onHomeTimeDSTSettingResults_Z;
		}

		/// <summary>
		/// Java-to-C# entry: finds the managed implementation behind the receiver and passes the
		/// boolean through.
		/// </summary>
		static void n_OnHomeTimeDSTSettingResults_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHomeTimeDSTSettingResults (p0);
		}

		/// <summary>
		/// Method ID cached per invoker; it stays valid because class_ref keeps the class loaded.
		/// </summary>
		IntPtr id_onHomeTimeDSTSettingResults_Z;
		public unsafe void OnHomeTimeDSTSettingResults (bool p0)
		{
			// Looked up from the concrete class on the first call; later calls reuse it.
			if (id_onHomeTimeDSTSettingResults_Z == IntPtr.Zero)
				id_onHomeTimeDSTSettingResults_Z = JNIEnv.GetMethodID (class_ref, "onHomeTimeDSTSettingResults", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod dispatches virtually on the Java object, so the object's own
			// implementation runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onHomeTimeDSTSettingResults_Z, __args);
		}

		static Delegate cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;

		static Delegate GetOnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler ()
		{
			if (cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == null)
				cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_));
			return cb_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		}

		static void n_OnHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Worldtime.IGVWHomeTimeSettingOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The WTInfoData reference is wrapped without taking ownership before the managed
			// method is called.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnHomeTimeInfoResults (p0);
		}

		IntPtr id_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_;
		public unsafe void OnHomeTimeInfoResults (global::Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0)
		{
			if (id_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ == IntPtr.Zero)
				id_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_ = JNIEnv.GetMethodID (class_ref, "onHomeTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V");
			JValue* __args = stackalloc JValue [1];
			// A null WTInfoData is sent as a Java null; otherwise its handle is passed.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onHomeTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_, __args);
		}
	}
}
