/*
 * Binds a Java class whose only operation besides construction is a static method that takes an
 * int and a float and returns an int. The call packs both values into a stack-allocated argument
 * array and invokes the method through the shared peer-member table. The result comes back as a
 * plain int, so no object wrapping or reference cleanup is needed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Activity.Detail {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity.detail']/class[@name='ActivityDetailUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/detail/ActivityDetailUseCase", DoNotGenerateAcw=true)]
	public class ActivityDetailUseCase : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/detail/ActivityDetailUseCase", typeof (ActivityDetailUseCase));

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
		/// Wraps a Java reference that already exists; the ownership flag says whether the given
		/// reference is released after wrapping.
		/// </summary>
		protected ActivityDetailUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity.detail']/class[@name='ActivityDetailUseCase']/constructor[@name='ActivityDetailUseCase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActivityDetailUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity.detail']/class[@name='ActivityDetailUseCase']/method[@name='getTargetSteps' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
		[Register ("getTargetSteps", "(IF)I", "")]
		public static unsafe int GetTargetSteps (int p0, float p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The float goes over as a JNI float, the F in (IF)I, so it stays single precision
				// with no widening to double.
				__args [1] = new JniArgumentValue (p1);
				// A primitive result is returned by value, so no local reference needs releasing
				// afterwards.
				return _members.StaticMethods.InvokeInt32Method ("getTargetSteps.(IF)I", __args);
			} finally {
			}
		}
	}
}
