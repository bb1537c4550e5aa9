/*
 * Gives managed code the Java ShowShareView class: a no-argument constructor and a static
 * ShowShare that passes an Android Uri to the Java method of the same name. ShowShare is static,
 * so calling it needs no ShowShareView instance; the constructor creates the Java object when one
 * is wanted.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ShowShareView']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ShowShareView", DoNotGenerateAcw=true)]
	public class ShowShareView : global::Java.Lang.Object {

		/// <summary>
		/// Shared member table for this Java class, used by the constructor and by ShowShare.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/ShowShareView", typeof (ShowShareView));

		internal static IntPtr class_ref {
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
		/// Wraps an existing Java handle; the Java constructor does not run on this path.
		/// </summary>
		protected ShowShareView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ShowShareView']/constructor[@name='ShowShareView' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ShowShareView () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already set, avoiding a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Two-step creation around SetHandle, which takes over the local reference returned by
			// the first step.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='ShowShareView']/method[@name='showShare' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("showShare", "(Landroid/net/Uri;)V", "")]
		public static unsafe void ShowShare (global::Android.Net.Uri p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Uri is sent to Java as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Static call on the class with signature "(Landroid/net/Uri;)V": one Uri argument
				// and a void result.
				_members.StaticMethods.InvokeVoidMethod ("showShare.(Landroid/net/Uri;)V", __args);
			} finally {
				// Keeps the Uri wrapper reachable until the call returns, so its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
