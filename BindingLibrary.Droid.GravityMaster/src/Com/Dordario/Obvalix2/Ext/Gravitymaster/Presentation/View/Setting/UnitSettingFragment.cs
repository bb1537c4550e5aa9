/*
 * Exposes a Java fragment class to C# as UnitSettingFragment; apart from the peer plumbing it
 * offers only construction, either through the Java no-argument constructor or by wrapping an
 * existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Setting {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.setting']/class[@name='UnitSettingFragment']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/setting/UnitSettingFragment", DoNotGenerateAcw=true)]
	public class UnitSettingFragment : global::Android.App.Fragment {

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
		/// Wraps an existing Java instance with the given ownership of javaReference.
		/// </summary>
		protected UnitSettingFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.setting']/class[@name='UnitSettingFragment']/constructor[@name='UnitSettingFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UnitSettingFragment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object, adopts its local reference, then runs its constructor. This
			// order is needed because FinishCreateInstance works on this peer's handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Ties this wrapper to its Java class by JNI name; every member lookup for it goes through
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/setting/UnitSettingFragment", typeof (UnitSettingFragment));
	}
}
