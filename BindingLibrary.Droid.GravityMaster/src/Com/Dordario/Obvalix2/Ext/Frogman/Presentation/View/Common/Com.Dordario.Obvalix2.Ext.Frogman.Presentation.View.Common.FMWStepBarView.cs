/*
 * Wraps the Java class FMWStepBarView and its nested class StepItemViewHolder so that managed code
 * can construct them and call their methods through JNI. Calls into Java go through a public
 * virtual wrapper for each method, which packs the arguments into a stack-allocated
 * JniArgumentValue array and invokes the method through the class's shared static _members table.
 * Calls from Java go the other way: the handler getter named in each Register attribute builds a
 * marshaling delegate once and caches it in a static field, and that delegate's n_ method finds
 * the managed peer and calls the virtual wrapper, so a managed override is reached. Each
 * constructor creates the Java object in a fixed order: StartCreateInstance, then SetHandle, then
 * FinishCreateInstance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView", DoNotGenerateAcw=true)]
	public class FMWStepBarView : global::Java.Lang.Object
	{

		/// <summary>
		/// One member table, shared by every FMWStepBarView instance, that pairs the JNI class name
		/// with the managed type; every wrapper below looks up its method by "name.signature"
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView", typeof (FMWStepBarView));
		

		/// <summary>
		/// Gives the JNI class handle that _members resolves; `new` hides the base class member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base Java.Lang.Object machinery use this class's member table instead of the
		/// one for java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports FMWStepBarView's own JNI class, so the base class checks compare against this
		/// type and not against java/lang/Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, taken from the same member table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer decides
		/// whether this wrapper takes ownership of that reference.
		/// </summary>
		protected FMWStepBarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/constructor[@name='FMWStepBarView' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Landroid/view/View;I)V", "")]
		public unsafe FMWStepBarView (global::Android.Views.View p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached to this instance, so
			// returning here keeps one Java object per wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two-slot argument block lives only in this stack frame, so it is filled and
				// used within this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null p0 is passed to Java as a null reference (IntPtr.Zero), not as an error.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Passing GetType() instead of typeof(FMWStepBarView) lets the runtime choose the
				// Java class for a managed subclass, with the same constructor signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;I)V", GetType (), __args);
				// The wrapper takes over the local reference from StartCreateInstance, so Handle
				// is valid before the Java constructor body runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object already bound to this wrapper, so any
				// callback made during construction can find its managed peer.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;I)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has returned, so its Java reference can't
				// be released while Java is still reading the argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached marshaling delegate for initViewHolderForData, null until Java first asks for the
		/// handler.
		/// </summary>
		static Delegate cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns that same instance on every later
		/// one, so each Java registration reuses a single delegate.
		/// </summary>
		static Delegate GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Entry point when Java calls initViewHolderForData: it resolves the managed peer from
		/// native__this without taking ownership, because the JNI references belong to the caller,
		/// and then dispatches virtually so that overrides run.
		/// </summary>
		static void n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 gives a null p0, which is passed on to InitViewHolderForData
			// unchanged.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForData (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for initViewHolderForNewRoute, built the same way as the one for
		/// initViewHolderForData.
		/// </summary>
		static Delegate cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Converts both JNI references to managed objects without taking ownership and forwards
		/// the int p1 unchanged.
		/// </summary>
		static void n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForNewRoute (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='initViewHolderForData' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.presentation.view.common.FMWStepBarView.StepItemViewHolder'] and parameter[2][@type='int']]"
		[Register ("initViewHolderForData", "(Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForData (global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder p0, int p1)
		{
			// The try/finally exists only so that p0 stays alive across the JNI call, even if the
			// call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// When this object is a managed subclass, the member table makes a non-virtual
				// call to the Java method, so a base call from an override reaches Java instead of
				// looping back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForData.(Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='initViewHolderForNewRoute' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.presentation.view.common.FMWStepBarView.StepItemViewHolder'] and parameter[2][@type='int']]"
		[Register ("initViewHolderForNewRoute", "(Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_frogman_presentation_view_common_FMWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForNewRoute (global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder p0, int p1)
		{
			// Same marshaling as InitViewHolderForData; only the Java method name in the lookup
			// key differs.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The key "name.signature" has to match the Java declaration exactly, or the
				// method lookup fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForNewRoute.(Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for moveView(int).
		/// </summary>
		static Delegate cb_moveView_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once; the int-only signature uses the _JniMarshal_PPI_V shape.
		/// </summary>
		static Delegate GetMoveView_IHandler ()
		{
			if (cb_moveView_I == null)
				cb_moveView_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MoveView_I);
			return cb_moveView_I;
		}

		/// <summary>
		/// An int crosses JNI by value, so only the peer lookup is needed before the call is
		/// forwarded.
		/// </summary>
		static void n_MoveView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='moveView' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("moveView", "(I)V", "GetMoveView_IHandler")]
		public virtual unsafe void MoveView (int p0)
		{
			// No try/finally here, because no reference argument has to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveView.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for onCreateViewHolder, the one callback in this class that returns an
		/// object to Java.
		/// </summary>
		static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, using the shape for one reference argument and a reference
		/// result (_JniMarshal_PPL_L).
		/// </summary>
		static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_onCreateViewHolder_Landroid_view_ViewGroup_ == null)
				cb_onCreateViewHolder_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnCreateViewHolder_Landroid_view_ViewGroup_);
			return cb_onCreateViewHolder_Landroid_view_ViewGroup_;
		}

		/// <summary>
		/// Returns a JNI handle, so the managed result has to be turned into a reference that Java
		/// can own.
		/// </summary>
		static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Whatever the override returns, including null, is handed back to Java.
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder __ret = __this.OnCreateViewHolder (p0);
			// A new local reference is created for Java; a null result becomes IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='onCreateViewHolder' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup']]"
		[Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder OnCreateViewHolder (global::Android.Views.ViewGroup p0)
		{
			// The argument parent p0 goes in as a JNI reference or as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the object-returning variant, which gives back a JNI reference that this
				// method then owns.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateViewHolder.(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder;", this, __args);
				// TransferLocalRef lets the wrapper take over, and release, the local reference
				// from Java; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the ViewGroup alive until after the call and the conversion of its result.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setVisibility(int).
		/// </summary>
		static Delegate cb_setVisibility_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it afterward.
		/// </summary>
		static Delegate GetSetVisibility_IHandler ()
		{
			if (cb_setVisibility_I == null)
				cb_setVisibility_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVisibility_I);
			return cb_setVisibility_I;
		}

		/// <summary>
		/// Forwards Java's setVisibility call to the managed virtual SetVisibility, so an override
		/// sees it.
		/// </summary>
		static void n_SetVisibility_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisibility (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='setVisibility' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVisibility", "(I)V", "GetSetVisibility_IHandler")]
		public virtual unsafe void SetVisibility (int p0)
		{
			// p0 is sent to Java as is; this wrapper does no range checking.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setVisibility.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for updateViewColor(int).
		/// </summary>
		static Delegate cb_updateViewColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it afterward.
		/// </summary>
		static Delegate GetUpdateViewColor_IHandler ()
		{
			if (cb_updateViewColor_I == null)
				cb_updateViewColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateViewColor_I);
			return cb_updateViewColor_I;
		}

		/// <summary>
		/// Finds the managed peer and calls UpdateViewColor with p0 unchanged.
		/// </summary>
		static void n_UpdateViewColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateViewColor (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/method[@name='updateViewColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateViewColor", "(I)V", "GetUpdateViewColor_IHandler")]
		public virtual unsafe void UpdateViewColor (int p0)
		{
			// The single int argument is passed by value, so no reference needs to be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateViewColor.(I)V", this, __args);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/class[@name='StepItemViewHolder']"
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder", DoNotGenerateAcw=true)]
		public class StepItemViewHolder : global::Java.Lang.Object
		{

			/// <summary>
			/// A separate member table for the nested class; the JNI name uses "$", as Java names
			/// its inner classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView$StepItemViewHolder", typeof (FMWStepBarView.StepItemViewHolder));
			

			/// <summary>
			/// The nested class's own JNI class handle, separate from the outer class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Binds the base machinery to the nested class's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the nested class's JNI class for the base class checks.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The nested class's managed type from its member table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			
			/// <summary>
			/// Wraps an existing Java StepItemViewHolder reference; transfer sets who owns it.
			/// </summary>
			protected StepItemViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/class[@name='StepItemViewHolder']/constructor[@name='FMWStepBarView.StepItemViewHolder' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.frogman.presentation.view.common.FMWStepBarView'] and parameter[2][@type='android.view.View']]"
			[Register (".ctor", "(Lcom/dordario/obvalix2/ext/frogman/presentation/view/common/FMWStepBarView;Landroid/view/View;)V", "")]
			public unsafe StepItemViewHolder (global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView __self, global::Android.Views.View p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature starts with the JNI name of the type that declares GetType(); for
				// StepItemViewHolder itself that type is FMWStepBarView, which matches the
				// inner-class constructor with the outer instance first.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/view/View;)V";
				// Same early exit as the outer constructor: a peer that is already attached is not
				// created again.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// For a Java inner class, the outer FMWStepBarView instance goes first as an
					// explicit argument; a null __self is passed on as a null reference.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Uses the __id signature built above, not a fixed string, together with the
					// runtime type.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor only after SetHandle has bound the new object to
					// this wrapper.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both the outer instance and the view must stay reachable until the Java
					// constructor has finished.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Cached delegate for the nested class's no-argument init().
			/// </summary>
			static Delegate cb_init;
#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate once, using the shape for a method with no arguments and no
			/// result (_JniMarshal_PP_V).
			/// </summary>
			static Delegate GetInitHandler ()
			{
				if (cb_init == null)
					cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
				return cb_init;
			}

			/// <summary>
			/// Finds the managed holder from native__this and calls its virtual Init, so a managed
			/// override handles Java's init() call.
			/// </summary>
			static void n_Init (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Presentation.View.Common.FMWStepBarView.StepItemViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Init ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.presentation.view.common']/class[@name='FMWStepBarView']/class[@name='StepItemViewHolder']/method[@name='init' and count(parameter)=0]"
			[Register ("init", "()V", "GetInitHandler")]
			public virtual unsafe void Init ()
			{
				// init takes no arguments, so null is passed in place of an argument block.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("init.()V", this, null);
			}

		}

	}
}
