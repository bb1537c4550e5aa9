/*
 * Lets C# code create a Java route fragment (a subclass of RouteListBaseFragment) and call its
 * setUI method through JNI. The static member table looks up the Java class once. The constructor,
 * the SetUI call and the reverse path all use that table. When Java calls setUI on an instance
 * whose managed type overrides SetUI, the registered handler finds the managed object and runs the
 * override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.route.list']/class[@name='RouteCreateMenuFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteCreateMenuFragment", DoNotGenerateAcw=true)]
	public partial class RouteCreateMenuFragment : global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteListBaseFragment {

		/// <summary>
		/// Declared new so this class reports its own Java class handle instead of the one it would
		/// inherit from RouteListBaseFragment.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected RouteCreateMenuFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/route/list/RouteCreateMenuFragment", typeof (RouteCreateMenuFragment));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.route.list']/class[@name='RouteCreateMenuFragment']/constructor[@name='RouteCreateMenuFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RouteCreateMenuFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, for example when the
			// runtime wraps an existing instance, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;


			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// This must sit between the two calls. It takes over the local reference returned by
			// StartCreateInstance, binding this wrapper to the new Java object before
			// FinishCreateInstance completes construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_setUI;
#pragma warning disable 0169
		static Delegate GetSetUIHandler ()
		{
			// Made on the first request and kept in the static field, so every later request
			// returns the same delegate and it stays reachable while Java can call through it.
			if (cb_setUI == null)
				cb_setUI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetUI);
			return cb_setUI;
		}

		/// <summary>
		/// Runs when Java calls setUI on an object whose managed type overrides SetUI. It looks up
		/// the managed object with DoNotTransfer because the Java caller still owns that reference,
		/// then calls the virtual SetUI.
		/// </summary>
		static void n_SetUI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteCreateMenuFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Route.List.RouteCreateMenuFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUI ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.route.list']/class[@name='RouteCreateMenuFragment']/method[@name='setUI' and count(parameter)=0]"
		[Register ("setUI", "()V", "GetSetUIHandler")]
		public virtual unsafe void SetUI ()
		{
			const string __id = "setUI.()V";
			try {
				// Dispatch is virtual when the runtime type is exactly this class and non-virtual
				// otherwise. As a result, a managed override that calls base.SetUI reaches the
				// Java method instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
