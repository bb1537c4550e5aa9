/*
 * Declares the managed form of a Java interface with three callbacks: closing input, finishing GPX
 * file output with a flag and a Uri, and delivering a group detail model. It also declares an
 * invoker class that lets managed code call a Java object implementing that interface. The invoker
 * validates the handle against the interface, keeps a global reference to the object's concrete
 * Java class, and looks up each Java method ID on first use from that class. Managed calls go to
 * Java through the public methods, and Java calls come back through the static n_ methods whose
 * handlers the interface's Register attributes name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/GroupDetailOutput", DoNotGenerateAcw=true)]
	public interface IGroupDetailOutput : global::Android.Runtime.IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='closeInput' and count(parameter)=0]"
		[Register ("closeInput", "()V", "GetCloseInputHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void CloseInput ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='finishOutputGPXfile' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='android.net.Uri']]"
		[Register ("finishOutputGPXfile", "(ZLandroid/net/Uri;)V", "GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void FinishOutputGPXfile (bool p0, global::Android.Net.Uri p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='setGroupDetailModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.GroupDetailModel']]"
		[Register ("setGroupDetailModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupDetailModel;)V", "GetSetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void SetGroupDetailModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel p0);

	}

	/// <summary>
	/// The invoker wraps a Java object implementing the interface that has no managed peer of its
	/// own. Each call on it goes straight to the Java object through JNI.
	/// </summary>
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/GroupDetailOutput", DoNotGenerateAcw=true)]
	internal class IGroupDetailOutputInvoker : global::Java.Lang.Object, IGroupDetailOutput
	{
		/// <summary>
		/// Keyed to the interface, not to any implementing class; it supplies java_class_ref for
		/// the instance check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/GroupDetailOutput", typeof (IGroupDetailOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike a class binding, the threshold class here is the wrapped object's concrete class
		/// captured in the constructor, not the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. This invoker owns it
		/// and releases it in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Lets the runtime find or create the managed object for handle; transfer decides whether
		/// that object takes ownership of handle.
		/// </summary>
		public static IGroupDetailOutput GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGroupDetailOutput> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. An object that does not implement
		/// the Java interface is rejected with InvalidCastException naming its actual class,
		/// instead of producing a wrapper whose calls would fail later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail.GroupDetailOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after deletion, so a second Dispose does not delete the same
			// global reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGroupDetailOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that dies with the current JNI frame.
			// Promoting it to a global reference keeps the class usable for later method lookups,
			// and the local reference is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_closeInput;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of CloseInput; the delegate is built once and kept in
		/// cb_closeInput.
		/// </summary>
		static Delegate GetCloseInputHandler ()
		{
			if (cb_closeInput == null)
				cb_closeInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CloseInput);
			return cb_closeInput;
		}

		/// <summary>
		/// Called from Java on an object implementing the interface. It resolves the managed
		/// implementation of native__this without owning the reference and calls CloseInput on it.
		/// </summary>
		static void n_CloseInput (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseInput ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker after the first lookup on class_ref. It stays valid while
		/// the global reference keeps the class loaded.
		/// </summary>
		IntPtr id_closeInput;
		public void CloseInput ()
		{
			if (id_closeInput == IntPtr.Zero)
				id_closeInput = JNIEnv.GetMethodID (class_ref, "closeInput", "()V");
			JNIEnv.CallVoidMethod (Handle, id_closeInput);
		}

		static Delegate cb_finishOutputGPXfile_ZLandroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler ()
		{
			if (cb_finishOutputGPXfile_ZLandroid_net_Uri_ == null)
				cb_finishOutputGPXfile_ZLandroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_FinishOutputGPXfile_ZLandroid_net_Uri_);
			return cb_finishOutputGPXfile_ZLandroid_net_Uri_;
		}

		/// <summary>
		/// The boolean arrives already converted. The Uri handle is wrapped as an Android.Net.Uri
		/// peer without taking ownership before the managed implementation is called.
		/// </summary>
		static void n_FinishOutputGPXfile_ZLandroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FinishOutputGPXfile (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_finishOutputGPXfile_ZLandroid_net_Uri_;
		public unsafe void FinishOutputGPXfile (bool p0, global::Android.Net.Uri p1)
		{
			// Looked up by name and signature on the concrete class on the first call, then
			// reused.
			if (id_finishOutputGPXfile_ZLandroid_net_Uri_ == IntPtr.Zero)
				id_finishOutputGPXfile_ZLandroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "finishOutputGPXfile", "(ZLandroid/net/Uri;)V");
			// JValue entries follow the (ZLandroid/net/Uri;)V order: the flag first, then the
			// Uri's handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_finishOutputGPXfile_ZLandroid_net_Uri_, __args);
		}

		static Delegate cb_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_;
#pragma warning disable 0169
		static Delegate GetSetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_Handler ()
		{
			if (cb_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_ == null)
				cb_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_);
			return cb_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_;
		}

		/// <summary>
		/// GroupDetailModel is wrapped from its Java reference without ownership, the same way as
		/// the Uri above, before being handed to the managed implementation.
		/// </summary>
		static void n_SetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGroupDetailModel (p0);
		}
#pragma warning restore 0169

		IntPtr id_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_;
		public unsafe void SetGroupDetailModel (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel p0)
		{
			if (id_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_ == IntPtr.Zero)
				id_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_ = JNIEnv.GetMethodID (class_ref, "setGroupDetailModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupDetailModel;)V");
			// The model is passed by its existing Java handle, so no new local reference is
			// created and nothing needs releasing after the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_, __args);
		}

	}
}
