/*
 * Binds a Java subclass of Android's ScrollView, so managed code can treat it as a ScrollView
 * while keeping the subclass's own Java class handle. class_ref is declared new to hide
 * ScrollView's class_ref, so lookups made through this class use the subclass rather than the base
 * widget.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common {

	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/CustomScrollView", DoNotGenerateAcw=true)]
	public partial class CustomScrollView : global::Android.Widget.ScrollView {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/CustomScrollView", typeof (CustomScrollView));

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

		protected CustomScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
