/*
 * Managed peer for a Java View subclass. It exposes a nested Java listener interface and the
 * plumbing to wrap existing Java instances; no methods or constructors for managed creation are
 * bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List {

	[Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/TouchHookView", DoNotGenerateAcw=true)]
	public partial class TouchHookView : global::Android.Views.View {

		[Register ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/TouchHookView$OnTouchHookEventListener", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Interval.List.TouchHookView/IOnTouchHookEventListenerInvoker")]
		public partial interface IOnTouchHookEventListener : IJavaObject, IJavaPeerable {
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/view/interval/list/TouchHookView", typeof (TouchHookView));

		/// <summary>
		/// new hides the class_ref inherited from View, so code in this class resolves this Java
		/// class rather than android.view.View.
		/// </summary>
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
		/// Wraps an existing Java view handle; transfer decides whether the wrapper owns it.
		/// </summary>
		protected TouchHookView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
