/*
 * Wraps a Java View subclass that exposes only the (Context, AttributeSet) constructor, the form
 * Android layout inflation uses; there is no no-argument constructor here. The constructor turns
 * both arguments into raw Java references, creates and binds the Java object, and keeps the
 * managed arguments alive until creation has finished.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='LeftIsoscelesTriangleView']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/LeftIsoscelesTriangleView", DoNotGenerateAcw=true)]
	public class LeftIsoscelesTriangleView : global::Android.Views.View {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this class's peer table so the runtime resolves the Java class of this view
		/// rather than android.view.View.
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
		/// Used by the runtime when a Java instance of this view already exists and needs a managed
		/// wrapper.
		/// </summary>
		protected LeftIsoscelesTriangleView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='LeftIsoscelesTriangleView']/constructor[@name='LeftIsoscelesTriangleView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe LeftIsoscelesTriangleView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a subclass or the runtime has already bound a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context or attribute set reaches Java as a null reference (IntPtr.Zero);
				// it is not rejected here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The signature must match the Java constructor exactly; here it is (Context,
				// AttributeSet) returning void.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// The buffer holds only raw handles. Without these calls the wrappers could be
				// collected and their Java references released while creation is still running.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Peer table for this view; class_ref and the constructor both use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/LeftIsoscelesTriangleView", typeof (LeftIsoscelesTriangleView));
	}
}
