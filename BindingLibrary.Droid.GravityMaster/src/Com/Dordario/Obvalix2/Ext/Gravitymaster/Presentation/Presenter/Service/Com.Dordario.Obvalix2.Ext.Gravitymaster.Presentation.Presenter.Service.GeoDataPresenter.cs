/*
 * Exposes a Java presenter class to managed code as a peer object that also implements the
 * geo-data use-case output interface. The constructor creates the Java object through JNI, passing
 * an input argument. Each public method forwards to the Java method with the same JNI name and
 * signature through the shared _members table. Each static n_ method is the reverse path: Java
 * reaches it through the handler named in a Register attribute, it finds the managed peer for the
 * Java this pointer, and it calls the virtual method, so a managed override runs when Java calls.
 * String arguments cross as JNI local references, which are released once each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/service/GeoDataPresenter", DoNotGenerateAcw=true)]
	public class GeoDataPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.IGeoDataUseCaseOutput
	{
		/// <summary>
		/// _members holds the JNI class name and managed type used by every member here. All
		/// instance calls and the threshold properties resolve through it, so the string must match
		/// the Java class exactly or lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/service/GeoDataPresenter", typeof (GeoDataPresenter));

		/// <summary>
		/// Gives other binding code the raw JNI class handle without needing an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding level stands for. The runtime uses them to tell a plain GeoDataPresenter from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this peer takes ownership of javaReference.
		/// </summary>
		protected GeoDataPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']/constructor[@name='GeoDataPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common.GeoDataInput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/common/GeoDataInput;)V", "")]
		public unsafe GeoDataPresenter (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.IGeoDataInput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created this object first and is
			// activating its managed peer, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// stackalloc keeps the argument block on the stack only for the duration of the
				// JNI calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null input is sent as a Java null. A non-null input must be a Java.Lang.Object
				// subclass, otherwise the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance and FinishCreateInstance together create the Java object for
				// the runtime type and run its Java constructor with __args. SetHandle between
				// them binds this peer to the new local reference and takes ownership of it, which
				// must happen before FinishCreateInstance uses this.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/common/GeoDataInput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/common/GeoDataInput;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI calls above have used its handle, so its
				// finalizer cannot release the Java reference mid-call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it is created on the first request and
		/// reused after that.
		/// </summary>
		static Delegate cb_getGeoData;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetGeoData(); the runtime asks for it when
		/// registering native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetGeoDataHandler ()
		{
			if (cb_getGeoData == null)
				cb_getGeoData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetGeoData);
			return cb_getGeoData;
		}

		/// <summary>
		/// Entry from Java. native__this is resolved to the existing managed peer without taking
		/// ownership, because the reference belongs to the calling JNI frame. The virtual call then
		/// reaches any managed override.
		/// </summary>
		static void n_GetGeoData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetGeoData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']/method[@name='getGeoData' and count(parameter)=0]"
		[Register ("getGeoData", "()V", "GetGetGeoDataHandler")]
		public virtual unsafe void GetGeoData ()
		{
			// There are no arguments, so null is passed. InvokeVirtualVoidMethod compares this
			// object's runtime type with the type in _members to choose a virtual or non-virtual
			// Java call, so an override that calls base reaches the Java code instead of looping
			// back.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("getGeoData.()V", this, null);
		}

		static Delegate cb_getGeoData_DD;
#pragma warning disable 0169
		static Delegate GetGetGeoData_DDHandler ()
		{
			if (cb_getGeoData_DD == null)
				cb_getGeoData_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_V) n_GetGeoData_DD);
			return cb_getGeoData_DD;
		}

		/// <summary>
		/// Both doubles arrive as JNI primitives and pass straight through without conversion.
		/// </summary>
		static void n_GetGeoData_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GetGeoData (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']/method[@name='getGeoData' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("getGeoData", "(DD)V", "GetGetGeoData_DDHandler")]
		public virtual unsafe void GetGeoData (double p0, double p1)
		{
			// The values are placed in the order of the (DD)V signature; swapping them would swap
			// the Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("getGeoData.(DD)V", this, __args);
		}

		static Delegate cb_onErrorGetGeoData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnErrorGetGeoData_Ljava_lang_String_Handler ()
		{
			if (cb_onErrorGetGeoData_Ljava_lang_String_ == null)
				cb_onErrorGetGeoData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnErrorGetGeoData_Ljava_lang_String_);
			return cb_onErrorGetGeoData_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a managed string without taking ownership of native_p0.
		/// </summary>
		static void n_OnErrorGetGeoData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnErrorGetGeoData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']/method[@name='onErrorGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onErrorGetGeoData", "(Ljava/lang/String;)V", "GetOnErrorGetGeoData_Ljava_lang_String_Handler")]
		public virtual unsafe void OnErrorGetGeoData (string p0)
		{
			// NewString creates a local reference that must be freed. The finally block releases
			// it even when the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onErrorGetGeoData.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onSuccessGetGeoData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSuccessGetGeoData_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccessGetGeoData_Ljava_lang_String_ == null)
				cb_onSuccessGetGeoData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccessGetGeoData_Ljava_lang_String_);
			return cb_onSuccessGetGeoData_Ljava_lang_String_;
		}

		/// <summary>
		/// Same marshalling as the error callback, routed to OnSuccessGetGeoData.
		/// </summary>
		static void n_OnSuccessGetGeoData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Service.GeoDataPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccessGetGeoData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.service']/class[@name='GeoDataPresenter']/method[@name='onSuccessGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onSuccessGetGeoData", "(Ljava/lang/String;)V", "GetOnSuccessGetGeoData_Ljava_lang_String_Handler")]
		public virtual unsafe void OnSuccessGetGeoData (string p0)
		{
			// The local reference for p0 lives only for this call and is deleted in finally
			// whether or not Java throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccessGetGeoData.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
