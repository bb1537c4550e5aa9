/*
 * Mirrors NoActivityDataFragment for another Java subclass of the list base fragment whose only
 * extra member is onReceive(boolean). Managed code calls into Java through OnReceive. Java calls
 * come back through the delegate that GetOnReceive_ZHandler supplies, pass through n_OnReceive_Z
 * and end in the virtual OnReceive, so a subclass can override it. All lookups use this file's own
 * _members table, not the base fragment's.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoSpotDataFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/NoSpotDataFragment", DoNotGenerateAcw=true)]
	public class NoSpotDataFragment : global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.ListBaseFragment {
		/// <summary>
		/// Hides the inherited class_ref so callers get the NoSpotDataFragment Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// With this override, the instance method calls below look up onReceive on the
		/// NoSpotDataFragment class.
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
		/// Wraps an existing Java instance; the ownership flag decides whether the wrapper takes
		/// over the passed reference.
		/// </summary>
		protected NoSpotDataFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoSpotDataFragment']/constructor[@name='NoSpotDataFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NoSpotDataFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already bound, so a derived constructor's Java object
			// is not replaced.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the bridge delegate after first use, so repeated handler requests return the same
		/// instance.
		/// </summary>
		static Delegate cb_onReceive_Z;
#pragma warning disable 0169
		static Delegate GetOnReceive_ZHandler ()
		{
			if (cb_onReceive_Z == null)
				cb_onReceive_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReceive_Z);
			return cb_onReceive_Z;
		}

		/// <summary>
		/// Looks up the live wrapper for the Java object and calls the virtual method, so managed
		/// overrides see Java's onReceive calls.
		/// </summary>
		static void n_OnReceive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.NoSpotDataFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.NoSpotDataFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoSpotDataFragment']/method[@name='onReceive' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReceive", "(Z)V", "GetOnReceive_ZHandler")]
		public virtual unsafe void OnReceive (bool p0)
		{
			// The boolean is copied into a stack slot; the key "onReceive.(Z)V" combines the Java
			// name and signature and must match the Java declaration exactly.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceive.(Z)V", this, __args);
		}

		/// <summary>
		/// Binds the JNI class name to this managed type; every handle and method lookup in this
		/// class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/NoSpotDataFragment", typeof (NoSpotDataFragment));
	}
}
