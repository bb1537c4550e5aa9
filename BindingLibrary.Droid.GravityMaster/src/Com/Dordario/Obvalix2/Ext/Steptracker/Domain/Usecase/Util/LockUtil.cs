/*
 * Binds a Java class with two static parameterless operations: a boolean query exposed as the
 * IsLocked property and a void Lock method. Each call goes through the static peer-member table
 * with no argument array. Only the handle-wrapping constructor is declared, so managed code never
 * creates an instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='LockUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/LockUtil", DoNotGenerateAcw=true)]
	public class LockUtil : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/util/LockUtil", typeof (LockUtil));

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

		protected LockUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='LockUtil']/method[@name='isLocked' and count(parameter)=0]"
		public static unsafe bool IsLocked {
			[Register ("isLocked", "()Z", "")]
			get {
				try {
					// Null arguments match the empty () of the signature. Each read of IsLocked
					// makes a fresh JNI call, so the value is never cached between reads.
					var __rm = _members.StaticMethods.InvokeBooleanMethod ("isLocked.()Z", null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.util']/class[@name='LockUtil']/method[@name='lock' and count(parameter)=0]"
		[Register ("lock", "()V", "")]
		public static unsafe void Lock ()
		{
			try {
				// No result comes back; a Java exception from the call propagates to the caller as
				// a managed exception.
				_members.StaticMethods.InvokeVoidMethod ("lock.()V", null);
			} finally {
			}
		}
	}
}
