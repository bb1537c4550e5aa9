/*
 * Gives managed code access to the Java QuickClickChecker class: a no-argument constructor plus
 * static members that forward to Java static methods. IsQuickClick and IsQuickBackButtonClick each
 * call a Java method that returns a boolean, and UpdateLastClickTime calls a void one. The managed
 * class keeps no state of its own, and the static members need no instance, since each access is a
 * fresh JNI call through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='QuickClickChecker']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/QuickClickChecker", DoNotGenerateAcw=true)]
	public class QuickClickChecker : global::Java.Lang.Object {

		/// <summary>
		/// Member table used by the constructor and by all static calls; lookups are keyed by
		/// "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/QuickClickChecker", typeof (QuickClickChecker));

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
		/// Used to wrap an existing Java handle without running the Java constructor.
		/// </summary>
		protected QuickClickChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='QuickClickChecker']/constructor[@name='QuickClickChecker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QuickClickChecker () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, so the Java object is not built twice.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object with the no-argument signature "()V", hands the returned
			// local reference to SetHandle, then completes construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public static unsafe bool IsQuickBackButtonClick {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='QuickClickChecker']/method[@name='isQuickBackButtonClick' and count(parameter)=0]"
			[Register ("isQuickBackButtonClick", "()Z", "")]
			get {
				// Each read is a fresh JNI call, so two reads in a row can return different
				// values; "()Z" is the JNI signature for no arguments and a boolean result.
				return _members.StaticMethods.InvokeBooleanMethod ("isQuickBackButtonClick.()Z", null);
			}
		}

		public static unsafe bool IsQuickClick {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='QuickClickChecker']/method[@name='isQuickClick' and count(parameter)=0]"
			[Register ("isQuickClick", "()Z", "")]
			get {
				// Nothing is cached on the managed side: the result comes from Java on every read.
				return _members.StaticMethods.InvokeBooleanMethod ("isQuickClick.()Z", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/class[@name='QuickClickChecker']/method[@name='updateLastClickTime' and count(parameter)=0]"
		[Register ("updateLastClickTime", "()V", "")]
		public static unsafe void UpdateLastClickTime ()
		{
			// Takes no arguments and returns nothing; any effect of the call happens inside the
			// Java method.
			_members.StaticMethods.InvokeVoidMethod ("updateLastClickTime.()V", null);
		}

	}
}
