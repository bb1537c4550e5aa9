/*
 * Exposes a Java fragment class to C# as StampListBaseFragment, which is also a View click
 * listener. C# calls to OnClick are sent to the Java onClick method through the static _members
 * table. Java calls to onClick on an object whose managed type overrides OnClick come in through
 * n_OnClick_Landroid_view_View_, which the runtime finds through the handler getter named in the
 * Register attribute, and go back to the virtual OnClick.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.List {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.list']/class[@name='StampListBaseFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/list/StampListBaseFragment", DoNotGenerateAcw=true)]
	public class StampListBaseFragment : global::Android.App.Fragment, global::Android.Views.View.IOnClickListener {
		/// <summary>
		/// Marshaling delegate for onClick; it stays null until the runtime first asks
		/// GetOnClick_Landroid_view_View_Handler for it, and is reused after that.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;

		internal static IntPtr class_ref {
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

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists; transfer says whether
		/// this peer takes ownership of javaReference.
		/// </summary>
		protected StampListBaseFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.list']/class[@name='StampListBaseFragment']/constructor[@name='StampListBaseFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StampListBaseFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached and this managed peer is
			// being activated for it, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates a Java instance for the runtime type, which may be a managed subclass, and
			// adopts its local reference before the Java no-argument constructor runs on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the incoming JNI references belong to Java for the
			// length of this call, so the peers must not take ownership of them.
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.List.StampListBaseFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnClick (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.list']/class[@name='StampListBaseFragment']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is passed to Java as a null reference (IntPtr.Zero); otherwise the
				// view's own handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle stays valid for
				// the whole call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/list/StampListBaseFragment", typeof (StampListBaseFragment));
	}
}
