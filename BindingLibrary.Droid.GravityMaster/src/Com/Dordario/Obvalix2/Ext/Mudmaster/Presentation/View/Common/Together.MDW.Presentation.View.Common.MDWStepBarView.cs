/*
 * Wraps a Java helper class, not itself a View, that is built from a View and an int and manages
 * step items through the nested StepItemViewHolder class. Each instance method here has a
 * three-part bridge: a cached delegate field, a Get…Handler that the runtime calls by the name
 * given in the Register attribute, and an n_ method that turns raw JNI handles into managed
 * wrappers and calls the public virtual method. The public methods go the other way: they pack
 * arguments into a stack buffer and call the Java method through _members. A managed subclass can
 * therefore override any of them and still be reached from Java. OnCreateViewHolder is the only
 * method that returns an object, a StepItemViewHolder, the same type that InitViewHolderForData
 * and InitViewHolderForNewRoute take as their first argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView", DoNotGenerateAcw=true)]
	public class MDWStepBarView : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView.StepItemViewHolder']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder", DoNotGenerateAcw=true)]
		public class StepItemViewHolder : global::Java.Lang.Object {
			/// <summary>
			/// JNI handle of the nested Java class, whose name joins the outer and inner class with
			/// '$', as in the _members table below.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The nested class keeps its own peer table, so its init lookup resolves on the inner
			/// Java class, not on MDWStepBarView.
			/// </summary>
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
			/// Wraps an existing Java holder, for example one passed in from Java to the n_ bridges
			/// of the outer class.
			/// </summary>
			protected StepItemViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView.StepItemViewHolder']/constructor[@name='MDWStepBarView.StepItemViewHolder' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.presentation.view.common.MDWStepBarView'] and parameter[2][@type='android.view.View']]"
			[Register (".ctor", "(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView;Landroid/view/View;)V", "")]
			public unsafe StepItemViewHolder (MDWStepBarView __self, global::Android.Views.View p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature starts with the outer class, taken at run time from the declaring
				// type. It must match the Java constructor exactly or creation fails. For example,
				// MDWStepBarView gives
				// "(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView;Landroid/view/View;)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/view/View;)V";

				// The signature string is built before this check, but nothing else has run, so a
				// wrapper bound earlier is left untouched.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The Java constructor of a non-static inner class takes the enclosing
					// instance first, so __self goes in slot 0 and the view in slot 1; nulls
					// become IntPtr.Zero.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Uses the signature built at run time, not a literal; GetType() lets a
					// managed subclass get its own Java type created.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both wrappers stay reachable until after FinishCreateInstance, because only
					// their raw handles sit in the buffer.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Bridge delegate for init, created on the first handler request and reused
			/// afterwards.
			/// </summary>
			static Delegate cb_init;
#pragma warning disable 0169
			static Delegate GetInitHandler ()
			{
				if (cb_init == null)
					cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
				return cb_init;
			}

			/// <summary>
			/// Called from Java for init. It finds the managed holder without taking ownership of
			/// the reference and calls the virtual Init.
			/// </summary>
			static void n_Init (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Init ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView.StepItemViewHolder']/method[@name='init' and count(parameter)=0]"
			[Register ("init", "()V", "GetInitHandler")]
			public virtual unsafe void Init ()
			{
				// With no arguments the buffer is null; "init.()V" is the name-plus-signature key
				// the peer table uses to find and cache the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("init.()V", this, null);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder", typeof (StepItemViewHolder));
		}

		/// <summary>
		/// Handle of the outer Java class, separate from the nested holder's class_ref above.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's table, so the instance calls below resolve on
		/// MDWStepBarView's Java class.
		/// </summary>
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
		/// Runtime entry for wrapping an MDWStepBarView that Java already created.
		/// </summary>
		protected MDWStepBarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/constructor[@name='MDWStepBarView' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Landroid/view/View;I)V", "")]
		public unsafe MDWStepBarView (global::Android.Views.View p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The View goes in as a raw reference and the int by value; for example, new
				// MDWStepBarView(view, 2) calls the Java constructor "(Landroid/view/View;I)V"
				// with view's handle and 2.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;I)V", this, __args);
			} finally {
				// Only p0 is kept alive; p1 is an int copied into the buffer, so there is no
				// wrapper to hold.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for initViewHolderForData. Its long name spells out the JNI parameter
		/// types, which keeps it apart from the same-shaped new-route field below.
		/// </summary>
		static Delegate cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		/// <summary>
		/// The marshal type matches the n_ method's shape: environment, this, one object reference,
		/// one int, no return value.
		/// </summary>
		static Delegate GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Looks up both the outer object and the holder as existing wrappers without taking
		/// ownership; a null holder reference gives a null p0 here.
		/// </summary>
		static void n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForData (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='initViewHolderForData' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.presentation.view.common.MDWStepBarView.StepItemViewHolder'] and parameter[2][@type='int']]"
		[Register ("initViewHolderForData", "(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForData (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Holder handle in slot 0 (null becomes IntPtr.Zero) and the int in slot 1, in the
				// order the Java signature lists them.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The signature names the holder by its '$' inner-class form; it must match the
				// Java declaration exactly or the method lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForData.(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				// Keeps the holder's wrapper alive until the Java call has returned; the int needs
				// no such step.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for initViewHolderForNewRoute; it is filled independently of the
		/// initViewHolderForData cache.
		/// </summary>
		static Delegate cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-once pattern and marshal shape as the data handler, but bound to the
		/// new-route bridge.
		/// </summary>
		static Delegate GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Same translation as the data bridge, but it ends in InitViewHolderForNewRoute, so
		/// overriding one of the two methods does not affect the other.
		/// </summary>
		static void n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForNewRoute (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='initViewHolderForNewRoute' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.presentation.view.common.MDWStepBarView.StepItemViewHolder'] and parameter[2][@type='int']]"
		[Register ("initViewHolderForNewRoute", "(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_mudmaster_presentation_view_common_MDWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForNewRoute (global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The signature is identical to initViewHolderForData; only the Java method name
				// chooses which one runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForNewRoute.(Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for moveView; it stays null until the runtime requests the handler.
		/// </summary>
		static Delegate cb_moveView_I;
#pragma warning disable 0169
		static Delegate GetMoveView_IHandler ()
		{
			if (cb_moveView_I == null)
				cb_moveView_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MoveView_I);
			return cb_moveView_I;
		}

		/// <summary>
		/// Forwards Java's int argument unchanged to the virtual MoveView.
		/// </summary>
		static void n_MoveView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='moveView' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("moveView", "(I)V", "GetMoveView_IHandler")]
		public virtual unsafe void MoveView (int p0)
		{
			// For example, MoveView(3) puts 3 in the single slot and invokes "moveView.(I)V" on
			// the Java object.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveView.(I)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for onCreateViewHolder, the only callback in this class that returns a
		/// value.
		/// </summary>
		static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L matches one object reference in and one reference out, as
		/// n_OnCreateViewHolder below has.
		/// </summary>
		static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_onCreateViewHolder_Landroid_view_ViewGroup_ == null)
				cb_onCreateViewHolder_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnCreateViewHolder_Landroid_view_ViewGroup_);
			return cb_onCreateViewHolder_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Called from Java. It wraps the parent ViewGroup, calls the virtual method, and converts
		/// the returned managed holder into a local JNI reference, which is what a native method
		/// must return to Java.
		/// </summary>
		static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnCreateViewHolder (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='onCreateViewHolder' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup']]"
		[Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder OnCreateViewHolder (global::Android.Views.ViewGroup p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call returns a local reference; GetObject with TransferLocalRef takes it
				// over, so this method does not release it separately.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateViewHolder.(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView$StepItemViewHolder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView.StepItemViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for setVisibility, created on first request.
		/// </summary>
		static Delegate cb_setVisibility_I;
#pragma warning disable 0169
		static Delegate GetSetVisibility_IHandler ()
		{
			if (cb_setVisibility_I == null)
				cb_setVisibility_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVisibility_I);
			return cb_setVisibility_I;
		}

		/// <summary>
		/// Passes Java's int straight to the virtual SetVisibility, so a managed override receives
		/// exactly what Java sent.
		/// </summary>
		static void n_SetVisibility_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisibility (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='setVisibility' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVisibility", "(I)V", "GetSetVisibility_IHandler")]
		public virtual unsafe void SetVisibility (int p0)
		{
			// The value is not checked here; it reaches the Java setVisibility unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setVisibility.(I)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for updateViewColor, built lazily like the other handlers.
		/// </summary>
		static Delegate cb_updateViewColor_I;
#pragma warning disable 0169
		static Delegate GetUpdateViewColor_IHandler ()
		{
			if (cb_updateViewColor_I == null)
				cb_updateViewColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateViewColor_I);
			return cb_updateViewColor_I;
		}

		/// <summary>
		/// Resolves the managed object for the Java caller and hands the int to the virtual
		/// UpdateViewColor.
		/// </summary>
		static void n_UpdateViewColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common.MDWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateViewColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='MDWStepBarView']/method[@name='updateViewColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateViewColor", "(I)V", "GetUpdateViewColor_IHandler")]
		public virtual unsafe void UpdateViewColor (int p0)
		{
			// For example, UpdateViewColor(5) sends the int 5 through "updateViewColor.(I)V"; the
			// int is passed by value with no conversion.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateViewColor.(I)V", this, __args);
		}

		/// <summary>
		/// Peer table for the outer class; every method key above, such as "moveView.(I)V", is
		/// looked up on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/MDWStepBarView", typeof (MDWStepBarView));
	}
}
