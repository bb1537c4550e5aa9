/*
 * Wraps a Java fragment that derives from ListBaseFragment and adds nothing beyond a no-argument
 * constructor and its own class metadata.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.List {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/list/NoActivityDataFragment", DoNotGenerateAcw=true)]
	public class NoActivityDataFragment : global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Myactivity.List.ListBaseFragment {
		/// <summary>
		/// Keyed by this class's own Java name, so calls and threshold checks resolve to this type
		/// and not to ListBaseFragment.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/myactivity/list/NoActivityDataFragment", typeof (NoActivityDataFragment));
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

		protected NoActivityDataFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NoActivityDataFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached this peer to an existing Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// With null arguments the Java no-argument constructor runs; the handle is owned
				// by this wrapper before construction finishes.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
