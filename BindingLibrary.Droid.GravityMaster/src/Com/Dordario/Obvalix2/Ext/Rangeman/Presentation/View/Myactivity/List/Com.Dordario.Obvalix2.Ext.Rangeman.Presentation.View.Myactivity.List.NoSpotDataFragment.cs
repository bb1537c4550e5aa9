/*
 * Wraps a Java fragment derived from ListBaseFragment that adds only a no-argument constructor and
 * its own class metadata.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/list/NoSpotDataFragment", DoNotGenerateAcw=true)]
	public class NoSpotDataFragment : global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.List.ListBaseFragment {
		/// <summary>
		/// Metadata for this Java class; ThresholdClass and ThresholdType below report this type
		/// rather than its base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/list/NoSpotDataFragment", typeof (NoSpotDataFragment));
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

		protected NoSpotDataFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NoSpotDataFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the Java object came first and this peer is merely
			// attached to it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Start and finish are split so this managed peer is bound to the Java object
				// before its constructor finishes.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
