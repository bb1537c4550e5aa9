/*
 * Exposes the Java ListPager class to managed code: a constructor that builds the Java object from
 * a View and a GroupListPresenter, plus virtual LoadData, SetCallback and SetPages methods that
 * forward to the Java methods of the same names. Each virtual method also has a static n_ bridge,
 * reached through its cached handler delegate, so that a managed override can run when Java calls
 * the method. The nested IPageChangedCallback interface and its invoker let managed code hand a
 * callback to SetCallback and call a Java callback object from managed code. All calls go through
 * the shared _members table, keyed by JNI name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager", DoNotGenerateAcw=true)]
	public class ListPager : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for the loadData bridge; it stays null until GetLoadDataHandler first
		/// runs.
		/// </summary>
		static Delegate cb_loadData;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on LoadData, which is how the runtime
		/// finds the bridge when wiring a managed override.
		/// </summary>
		static Delegate GetLoadDataHandler ()
		{
			if (cb_loadData == null)
				cb_loadData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadData);
			return cb_loadData;
		}

		static void n_LoadData (IntPtr jnienv, IntPtr native__this)
		{
			// Maps the Java this pointer back to its managed peer (DoNotTransfer leaves the handle
			// owned elsewhere) and invokes the virtual LoadData, so an override is reached.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached bridge delegate for setCallback; its name embeds the JNI parameter type and
		/// matches the handler name in the Register attribute on SetCallback.
		/// </summary>
		static Delegate cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_Handler ()
		{
			if (cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_ == null)
				cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_);
			return cb_setCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_;
		}

		static void n_SetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback argument is wrapped the same way; a Java object with no managed peer
			// gets wrapped in the invoker named in the Register attribute on IPageChangedCallback.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager.IPageChangedCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager.IPageChangedCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setPages_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates on first use the bridge whose delegate type carries the extra int argument of
		/// setPages(I)V.
		/// </summary>
		static Delegate GetSetPages_IHandler ()
		{
			if (cb_setPages_I == null)
				cb_setPages_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPages_I);
			return cb_setPages_I;
		}

		/// <summary>
		/// The Java int arrives as a plain int, so nothing needs wrapping before SetPages runs.
		/// </summary>
		static void n_SetPages_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPages (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the Java class, shared by all instances; method lookups are keyed by
		/// "name.signature" strings such as "setPages.(I)V".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager", typeof (ListPager));

		/// <summary>
		/// Handle of the Java ListPager class, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invoker classes, this reads the class straight from the static table rather
		/// than from a per-instance reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java ListPager handle; no Java constructor runs on this path.
		/// </summary>
		protected ListPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/constructor[@name='ListPager' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist.GroupListPresenter']]"
		[Register (".ctor", "(Landroid/view/View;Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListPresenter;)V", "")]
		public unsafe ListPager (global::Android.Views.View p0, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.GroupListPresenter p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set when this body runs, the Java object exists and must not
			// be created a second time.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null View or presenter is passed to Java as a null reference rather than
				// rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The object is created in two steps around SetHandle, so the managed wrapper owns
				// the new handle before construction finishes; TransferLocalRef hands it the local
				// reference returned by the first step, and this.GetType() lets a managed subclass
				// be matched.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListPresenter;)V", this.GetType (), __args);
				SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListPresenter;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java call returns, so their handles are
				// not released by collection while Java still reads them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/method[@name='loadData' and count(parameter)=0]"
		[Register ("loadData", "()V", "GetLoadDataHandler")]
		public virtual unsafe void LoadData ()
		{
			// The lookup string joins the Java name and JNI signature; there are no arguments,
			// hence null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common.ListPager.PageChangedCallback']]"
		[Register ("setCallback", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager$PageChangedCallback;)V", "GetSetCallback_Lcom_dordario_obvalix2_ext_gravitymaster_presentation_view_common_ListPager_PageChangedCallback_Handler")]
		public virtual unsafe void SetCallback (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager.IPageChangedCallback p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback reaches Java as null; what happens then is decided by the Java
				// method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCallback.(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager$PageChangedCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/method[@name='setPages' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPages", "(I)V", "GetSetPages_IHandler")]
		public virtual unsafe void SetPages (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passed as a JNI int with no range check on the managed side, so zero or negative
			// values reach Java unchanged.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPages.(I)V", this, __args);
		}

		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager$PageChangedCallback", DoNotGenerateAcw=true)]
		internal class IPageChangedCallbackInvoker : global::Java.Lang.Object, IPageChangedCallback {
			/// <summary>
			/// Global reference to the wrapped object's own runtime class, used for method ID
			/// lookups and freed in Dispose.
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

			/// <summary>
			/// Returns the managed peer for a Java handle, wrapping the object in this invoker when
			/// it has no managed peer yet.
			/// </summary>
			public static new IPageChangedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPageChangedCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose object does not implement PageChangedCallback, before the
				// base constructor takes ownership.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dordario.obvalix2.ext.gravitymaster.presentation.view.common.ListPager.PageChangedCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The zero check keeps a repeated Dispose from deleting the class reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPageChangedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the short-lived local class reference to a global one so it outlives
				// this JNI frame, then frees the local one.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onPageChanged;
#pragma warning disable 0169
			/// <summary>
			/// Bridge delegate named in the Register attribute on OnPageChanged; built once and
			/// cached in the static field.
			/// </summary>
			static Delegate GetOnPageChangedHandler ()
			{
				if (cb_onPageChanged == null)
					cb_onPageChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPageChanged);
				return cb_onPageChanged;
			}

			static void n_OnPageChanged (IntPtr jnienv, IntPtr native__this)
			{
				// Runs when Java invokes onPageChanged on a managed implementation; maps the
				// caller to its managed peer and forwards the call.
				global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager.IPageChangedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager.IPageChangedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPageChanged ();
			}
#pragma warning restore 0169

			IntPtr id_onPageChanged;
			public void OnPageChanged ()
			{
				// The method ID is cached per instance after the first lookup of "onPageChanged"
				// with signature "()V".
				if (id_onPageChanged == IntPtr.Zero)
					id_onPageChanged = JNIEnv.GetMethodID (class_ref, "onPageChanged", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onPageChanged);
			}

			/// <summary>
			/// Member table for the callback interface type, and the source of java_class_ref used
			/// by Validate.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager$PageChangedCallback", typeof (IPageChangedCallbackInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/interface[@name='ListPager.PageChangedCallback']"
		[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ListPager$PageChangedCallback", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager/IPageChangedCallbackInvoker")]
		public interface IPageChangedCallback : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ListPager']/interface[@name='ListPager.PageChangedCallback']/method[@name='onPageChanged' and count(parameter)=0]"
			[Register ("onPageChanged", "()V", "GetOnPageChangedHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.ListPager/IPageChangedCallbackInvoker, BindingLibrary.Droid.GravityMaster")]
			void OnPageChanged ();

		}

	}
}
