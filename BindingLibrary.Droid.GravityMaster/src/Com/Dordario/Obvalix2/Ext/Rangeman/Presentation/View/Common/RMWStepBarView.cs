/*
 * Wraps the Java class RMWStepBarView and its inner class StepItemViewHolder for managed code.
 * Each public method packs its arguments and calls the matching Java method through _members,
 * using a "name.signature" key that must match the Java side. Each virtual method also has a
 * cached delegate and an n_ method, named in its Register attribute. When a managed subclass
 * overrides one of these methods, calls made from Java are routed back into the override.
 * StepItemViewHolder instances are built from an RMWStepBarView and a View, and OnCreateViewHolder
 * returns them.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Android;
using Android.Graphics;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common
{
	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView", DoNotGenerateAcw=true)]
	public class RMWStepBarView
		: global::Java.Lang.Object
	{

		/// <summary>
		/// Per-class JNI lookup shared by the constructors and all instance calls; the nested class
		/// keeps its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView", typeof (RMWStepBarView));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java reference instead of building a new Java object; transfer decides
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected RMWStepBarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/view/View;I)V", "")]
		public unsafe RMWStepBarView (global::Android.Views.View p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this object, no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null view becomes IntPtr.Zero, which Java receives as null, and p1 is passed
				// as a plain Java int.
				__args [0] = new JniArgumentValue (((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Start, SetHandle and Finish must run in this order: the Java object is created,
				// this wrapper takes over its local reference, and only then is construction
				// finished against the bound peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;I)V", this, __args);
			} finally {
				// Keeps the view reachable until the Java constructor has finished with its
				// handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for n_InitViewHolderForData, created on the first request and reused. The
		/// handler below is the one the Register attribute names, so its name must match that
		/// attribute's text.
		/// </summary>
		static Delegate cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		static Delegate GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Entry point for Java calls to initViewHolderForData. It looks up the managed peers of
		/// the view and the holder without taking over Java's references, then calls the virtual
		/// method, which reaches any managed override.
		/// </summary>
		static void n_InitViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForData (p0, p1);
		}
#pragma warning restore 0169

		[Register ("initViewHolderForData", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForData_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForData (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Going through _members instead of a raw JNI call lets a managed override that
				// calls base reach the Java implementation rather than re-entering itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForData.(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				// Keeps the holder reachable until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Uses the same caching as the initViewHolderForData delegate, for
		/// initViewHolderForNewRoute.
		/// </summary>
		static Delegate cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I;
#pragma warning disable 0169
		static Delegate GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_IHandler ()
		{
			if (cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I == null)
				cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I);
			return cb_initViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I;
		}

		/// <summary>
		/// Routes Java calls of initViewHolderForNewRoute to InitViewHolderForNewRoute on the
		/// managed peer, converting the holder handle without taking ownership.
		/// </summary>
		static void n_InitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InitViewHolderForNewRoute (p0, p1);
		}
#pragma warning restore 0169

		[Register ("initViewHolderForNewRoute", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;I)V", "GetInitViewHolderForNewRoute_Lcom_dordario_obvalix2_ext_rangeman_presentation_view_common_RMWStepBarView_StepItemViewHolder_IHandler")]
		public virtual unsafe void InitViewHolderForNewRoute (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder p0, int p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Uses the same dispatch as InitViewHolderForData; only the Java method name
				// differs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViewHolderForNewRoute.(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for n_MoveView, built once when first requested.
		/// </summary>
		static Delegate cb_moveView_I;
#pragma warning disable 0169
		static Delegate GetMoveView_IHandler ()
		{
			if (cb_moveView_I == null)
				cb_moveView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_MoveView_I);
			return cb_moveView_I;
		}

		/// <summary>
		/// Java calls moveView with a plain int, so only the peer lookup is needed before the
		/// virtual call.
		/// </summary>
		static void n_MoveView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MoveView (p0);
		}
#pragma warning restore 0169

		[Register ("moveView", "(I)V", "GetMoveView_IHandler")]
		public virtual unsafe void MoveView (int p0)
		{
			// The int goes straight into the argument slot, and with no object argument there is
			// nothing to keep alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveView.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for n_OnCreateViewHolder. Its Func shape returns an IntPtr because the
		/// Java method returns an object.
		/// </summary>
		static Delegate cb_onCreateViewHolder_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler ()
		{
			if (cb_onCreateViewHolder_Landroid_view_ViewGroup_ == null)
				cb_onCreateViewHolder_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCreateViewHolder_Landroid_view_ViewGroup_);
			return cb_onCreateViewHolder_Landroid_view_ViewGroup_;
		}

		static IntPtr n_OnCreateViewHolder_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.ViewGroup p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local JNI reference, which Java receives as
			// the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.OnCreateViewHolder (p0));
		}
#pragma warning restore 0169

		[Register ("onCreateViewHolder", "(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;", "GetOnCreateViewHolder_Landroid_view_ViewGroup_Handler")]
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder OnCreateViewHolder (global::Android.Views.ViewGroup p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the wrapper takes it over and no separate DeleteLocalRef is needed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onCreateViewHolder.(Landroid/view/ViewGroup;)Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for n_SetVisibility, created once.
		/// </summary>
		static Delegate cb_setVisibility_I;
#pragma warning disable 0169
		static Delegate GetSetVisibility_IHandler ()
		{
			if (cb_setVisibility_I == null)
				cb_setVisibility_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVisibility_I);
			return cb_setVisibility_I;
		}

		/// <summary>
		/// Java-to-managed entry for setVisibility on this class; the int is passed through
		/// unchanged to the virtual method.
		/// </summary>
		static void n_SetVisibility_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisibility (p0);
		}
#pragma warning restore 0169

		[Register ("setVisibility", "(I)V", "GetSetVisibility_IHandler")]
		public virtual unsafe void SetVisibility (int p0)
		{
			// Calls this class's Java setVisibility(int). A managed override of SetVisibility is
			// reached from Java through n_SetVisibility.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setVisibility.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for n_UpdateViewColor, created on the first request.
		/// </summary>
		static Delegate cb_updateViewColor_I;
#pragma warning disable 0169
		static Delegate GetUpdateViewColor_IHandler ()
		{
			if (cb_updateViewColor_I == null)
				cb_updateViewColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_UpdateViewColor_I);
			return cb_updateViewColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for updateViewColor; p0 is passed through unchanged.
		/// </summary>
		static void n_UpdateViewColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateViewColor (p0);
		}
#pragma warning restore 0169

		[Register ("updateViewColor", "(I)V", "GetUpdateViewColor_IHandler")]
		public virtual unsafe void UpdateViewColor (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateViewColor.(I)V", this, __args);
		}

		/// <summary>
		/// Wraps the Java inner class RMWStepBarView$StepItemViewHolder. Each instance is tied to
		/// an outer RMWStepBarView, which its constructor takes first.
		/// </summary>
		[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder", DoNotGenerateAcw=true)]
		public class StepItemViewHolder
			: global::Java.Lang.Object
		{

			/// <summary>
			/// The inner class has its own JNI lookup, separate from the outer class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView$StepItemViewHolder", typeof (StepItemViewHolder));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected StepItemViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/view/common/RMWStepBarView;Landroid/view/View;)V", "")]
			public unsafe StepItemViewHolder (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView __self, global::Android.Views.View p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The constructor key is built at run time. For a StepItemViewHolder,
				// GetType().DeclaringType is RMWStepBarView, so the key becomes "(L" plus that
				// class's JNI name plus ";Landroid/view/View;)V". This matches a Java inner-class
				// constructor that takes its outer instance first.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/view/View;)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The outer instance goes in the first slot, as that constructor key requires;
					// a null in either slot becomes IntPtr.Zero.
					__args [0] = new JniArgumentValue (((object) __self) == null ? IntPtr.Zero : ((Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both arguments stay reachable until the Java constructor and
					// FinishCreateInstance have used their handles.
					GC.KeepAlive (__self);
					GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Cached delegate for n_Init, built once on the first request.
			/// </summary>
			static Delegate cb_init;
#pragma warning disable 0169
			static Delegate GetInitHandler ()
			{
				if (cb_init == null)
					cb_init = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Init);
				return cb_init;
			}

			/// <summary>
			/// Java calls to init land here and are forwarded to the managed Init, which a subclass
			/// may override.
			/// </summary>
			static void n_Init (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Common.RMWStepBarView.StepItemViewHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Init ();
			}
#pragma warning restore 0169

			[Register ("init", "()V", "GetInitHandler")]
			public virtual unsafe void Init ()
			{
				// With no arguments, null is passed in place of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("init.()V", this, null);
			}

		}
	}
}
