/*
 * Exposes two static Java boolean checks, isQuickClick and isQuickBackButtonClick, as read-only
 * properties. Each read makes a new Java call through the static method table, and the managed
 * side keeps no copy of the result. The class can also be created through its no-argument
 * constructor, though neither property needs an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Common
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='QuickClickChecker']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/QuickClickChecker", DoNotGenerateAcw=true)]
	public class QuickClickChecker : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Instance plumbing only; the static properties below use _members directly and do not
		/// depend on any instance.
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

		protected QuickClickChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='QuickClickChecker']/constructor[@name='QuickClickChecker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QuickClickChecker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe bool IsQuickBackButtonClick {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='QuickClickChecker']/method[@name='isQuickBackButtonClick' and count(parameter)=0]"
			[Register ("isQuickBackButtonClick", "()Z", "")]
			get {
				// A static call with no arguments, so the buffer is null; the key
				// "isQuickBackButtonClick.()Z" must match the Java method's name and boolean
				// return exactly.
				return _members.StaticMethods.InvokeBooleanMethod ("isQuickBackButtonClick.()Z", null);
			}
		}

		public static unsafe bool IsQuickClick {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.common']/class[@name='QuickClickChecker']/method[@name='isQuickClick' and count(parameter)=0]"
			[Register ("isQuickClick", "()Z", "")]
			get {
				// A separate Java method from the back-button check; reading one property does not
				// call the other.
				return _members.StaticMethods.InvokeBooleanMethod ("isQuickClick.()Z", null);
			}
		}

		/// <summary>
		/// Peer table used both by the static property getters and by the constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/presentation/view/common/QuickClickChecker", typeof (QuickClickChecker));
	}
}
