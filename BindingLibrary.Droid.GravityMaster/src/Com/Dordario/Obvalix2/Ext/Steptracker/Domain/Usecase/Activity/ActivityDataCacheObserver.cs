/*
 * Wraps a Java class as a managed peer whose only member is its construction. The static
 * peer-member table resolves the Java class for this type. The threshold properties report that
 * class and managed type to the runtime. The parameterless constructor creates a new Java instance
 * through JNI and binds its handle to this object. The handle-taking constructor instead wraps a
 * Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Activity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataCacheObserver']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/ActivityDataCacheObserver", DoNotGenerateAcw=true)]
	public class ActivityDataCacheObserver : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JNI class name; every lookup for this type resolves the Java class through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/ActivityDataCacheObserver", typeof (ActivityDataCacheObserver));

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

		protected ActivityDataCacheObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataCacheObserver']/constructor[@name='ActivityDataCacheObserver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActivityDataCacheObserver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this object is already bound to an existing Java instance, so
			// no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
