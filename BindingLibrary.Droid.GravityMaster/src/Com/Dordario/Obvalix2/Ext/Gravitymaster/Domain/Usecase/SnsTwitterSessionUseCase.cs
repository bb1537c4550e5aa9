/*
 * Wraps a Java use-case object so that managed code can create it and call its isTwitterSession
 * method. It also lets Java calls to that method reach managed overrides. Construction passes the
 * output object's JNI handle into the Java constructor. After that, IsTwitterSession forwards to
 * Java through the shared _members table, and the cached handler delegate and n_IsTwitterSession
 * carry Java calls back into the virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='SnsTwitterSessionUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCase", DoNotGenerateAcw=true)]
	public class SnsTwitterSessionUseCase : global::Java.Lang.Object {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='SnsTwitterSessionUseCase']/constructor[@name='SnsTwitterSessionUseCase' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.usecase.SnsTwitterSessionUseCaseOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput;)V", "")]
		public unsafe SnsTwitterSessionUseCase (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance already backs this peer, so returning here
			// avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null output is sent to Java as a null reference (IntPtr.Zero) instead of failing
			// on the cast.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput;)V", GetType (), __args);
			// The handle is bound between StartCreateInstance and FinishCreateInstance so the peer
			// is attached before the Java constructor body runs. TransferLocalRef hands the new
			// local reference over to this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCaseOutput;)V", this, __args);
		}

		static Delegate cb_isTwitterSession;
#pragma warning disable 0169
		static Delegate GetIsTwitterSessionHandler ()
		{
			// The delegate is built on first request and then reused, so each registration gets
			// the same instance.
			if (cb_isTwitterSession == null)
				cb_isTwitterSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IsTwitterSession);
			return cb_isTwitterSession;
		}

		static void n_IsTwitterSession (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls land here: the peer for native__this is looked up without taking
			// ownership of the reference, and the call goes to the virtual method so a managed
			// override runs.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.SnsTwitterSessionUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.SnsTwitterSessionUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.domain.usecase']/class[@name='SnsTwitterSessionUseCase']/method[@name='isTwitterSession' and count(parameter)=0]"
		[Register ("isTwitterSession", "()V", "GetIsTwitterSessionHandler")]
		public virtual unsafe void IsTwitterSession ()
		{
			// Passes null as the argument array because the Java signature ()V takes no
			// parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("isTwitterSession.()V", this, null);
		}

		/// <summary>
		/// Holds the JNI class and method lookups for this Java class; the constructor,
		/// IsTwitterSession, class_ref and ThresholdClass all read from it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/domain/usecase/SnsTwitterSessionUseCase", typeof (SnsTwitterSessionUseCase));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java instance; transfer states whether this peer takes
		/// over the reference.
		/// </summary>
		protected SnsTwitterSessionUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
