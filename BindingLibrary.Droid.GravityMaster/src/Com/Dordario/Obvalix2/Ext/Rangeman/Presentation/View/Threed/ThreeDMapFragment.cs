/*
 * Exposes a Java fragment class to C# with only a no-argument constructor. Every other member
 * comes from the Android Fragment base type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.View.Threed {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.threed']/class[@name='ThreeDMapFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/view/threed/ThreeDMapFragment", DoNotGenerateAcw=true)]
	public partial class ThreeDMapFragment : global::Android.App.Fragment {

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

		protected ThreeDMapFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolved once for the type and shared by all instances; class_ref, the threshold
		/// properties and the constructor all read the Java class from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/view/threed/ThreeDMapFragment", typeof (ThreeDMapFragment));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.view.threed']/class[@name='ThreeDMapFragment']/constructor[@name='ThreeDMapFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThreeDMapFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, as when the runtime wraps an
			// existing fragment, so no second Java fragment is made.
			if (Handle != IntPtr.Zero)
				return;


			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes over the local reference from StartCreateInstance before FinishCreateInstance
			// runs, so the wrapper is bound to the new Java object first.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
