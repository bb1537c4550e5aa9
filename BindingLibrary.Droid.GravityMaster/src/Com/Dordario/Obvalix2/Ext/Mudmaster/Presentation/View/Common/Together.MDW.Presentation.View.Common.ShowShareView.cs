/*
 * Gives managed code one static entry point, ShowShare, that passes an Android Uri to the Java
 * showShare method and returns nothing. The constructor and peer plumbing only let the type be
 * created or wrapped like any other Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='ShowShareView']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/ShowShareView", DoNotGenerateAcw=true)]
	public class ShowShareView : global::Java.Lang.Object {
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

		protected ShowShareView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='ShowShareView']/constructor[@name='ShowShareView' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShowShareView ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped if a Java object is already bound, matching the other wrappers.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='ShowShareView']/method[@name='showShare' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("showShare", "(Landroid/net/Uri;)V", "")]
		public static unsafe void ShowShare (global::Android.Net.Uri p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Uri reaches Java as a null reference; this wrapper does not reject it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// This is a static void call keyed "showShare.(Landroid/net/Uri;)V", so there is
				// no this argument and the buffer holds only the Uri handle.
				_members.StaticMethods.InvokeVoidMethod ("showShare.(Landroid/net/Uri;)V", __args);
			} finally {
				// Keeps the Uri wrapper alive until the Java call returns, because only its raw
				// handle was passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Peer table for this class; ShowShare resolves its static method on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/ShowShareView", typeof (ShowShareView));
	}
}
