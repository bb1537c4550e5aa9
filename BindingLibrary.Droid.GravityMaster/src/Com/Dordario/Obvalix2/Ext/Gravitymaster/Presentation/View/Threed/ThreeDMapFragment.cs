/*
 * Exposes a Java fragment class to C# as ThreeDMapFragment. Besides the peer plumbing it offers
 * only a no-argument constructor, which creates a new Java object or keeps one already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Threed {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.threed']/class[@name='ThreeDMapFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/threed/ThreeDMapFragment", DoNotGenerateAcw=true)]
	public class ThreeDMapFragment : global::Android.App.Fragment {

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
		/// The runtime uses this to wrap a Java instance that exists already; transfer sets who
		/// owns javaReference.
		/// </summary>
		protected ThreeDMapFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.threed']/class[@name='ThreeDMapFragment']/constructor[@name='ThreeDMapFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThreeDMapFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the runtime has already attached a Java object, so that object is
			// not replaced.
			if (Handle != IntPtr.Zero)
				return;

			// Allocate, adopt the local reference as this peer's handle, then run the Java
			// no-argument constructor, in that order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI class name here decides which Java class every lookup on this wrapper reaches.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/threed/ThreeDMapFragment", typeof (ThreeDMapFragment));
	}
}
