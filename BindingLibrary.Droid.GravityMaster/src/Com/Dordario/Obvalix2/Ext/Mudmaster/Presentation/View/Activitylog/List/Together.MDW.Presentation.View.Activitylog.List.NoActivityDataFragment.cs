/*
 * Exposes a Java fragment whose only extra member is the boolean callback onReceive, in both
 * directions. Managed callers reach the Java method through OnReceive, and Java calls to it reach
 * managed overrides through n_OnReceive_Z. GetOnReceive_ZHandler is named in the Register
 * attribute, and the runtime asks for it when binding the native method; it builds the delegate
 * once and keeps it in cb_onReceive_Z. Construction follows the base fragment wrapper: skip if a
 * handle exists, otherwise create the Java object and bind it before its constructor runs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoActivityDataFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/NoActivityDataFragment", DoNotGenerateAcw=true)]
	public class NoActivityDataFragment : global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.ListBaseFragment {
		/// <summary>
		/// The new modifier hides the base class_ref, so this type reports its own Java class
		/// rather than ListBaseFragment's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table instead of the base one makes the onReceive lookup below
		/// resolve on this Java class.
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

		protected NoActivityDataFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoActivityDataFragment']/constructor[@name='NoActivityDataFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NoActivityDataFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same rule as the base wrapper: a bound handle means the Java object exists already.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached bridge delegate; it stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_onReceive_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily and reuses it on later requests, so only one bridge object
		/// is built for this callback.
		/// </summary>
		static Delegate GetOnReceive_ZHandler ()
		{
			if (cb_onReceive_Z == null)
				cb_onReceive_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnReceive_Z);
			return cb_onReceive_Z;
		}

		/// <summary>
		/// Entered from Java. It maps the raw this-pointer to its managed wrapper without taking
		/// ownership of the reference, then dispatches virtually so a managed override of OnReceive
		/// runs.
		/// </summary>
		static void n_OnReceive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.NoActivityDataFragment __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Activitylog.List.NoActivityDataFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.activitylog.list']/class[@name='NoActivityDataFragment']/method[@name='onReceive' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReceive", "(Z)V", "GetOnReceive_ZHandler")]
		public virtual unsafe void OnReceive (bool p0)
		{
			// The one-slot argument buffer lives on the stack and is valid only for this call.
			// "(Z)V" means one boolean in and nothing returned, so OnReceive(true) sends a single
			// true to the Java onReceive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceive.(Z)V", this, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/activitylog/list/NoActivityDataFragment", typeof (NoActivityDataFragment));
	}
}
