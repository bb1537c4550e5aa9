/*
 * Wraps a Java use-case class so that managed code can construct it around an output object and
 * call isTwitterSession. This class shares its name with the one in the Gravitymaster namespace,
 * but it binds a different Java class and takes the steptracker output interface. Managed calls go
 * to Java through _members. Java calls to isTwitterSession come back through the cached handler
 * delegate and n_IsTwitterSession into the virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns']/class[@name='SnsTwitterSessionUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCase", DoNotGenerateAcw=true)]
	public class SnsTwitterSessionUseCase : global::Java.Lang.Object {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns']/class[@name='SnsTwitterSessionUseCase']/constructor[@name='SnsTwitterSessionUseCase' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns.SnsTwitterSessionUseCaseOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput;)V", "")]
		public unsafe SnsTwitterSessionUseCase (global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.ISnsTwitterSessionUseCaseOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this peer, so
			// construction stops without making another.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The output's JNI handle is the single constructor argument; a null output becomes a
			// Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing GetType() makes a managed subclass start from its own Java class rather than
			// this one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput;)V", GetType (), __args);
			// Binding here, before FinishCreateInstance, attaches the peer before the Java
			// constructor body runs; TransferLocalRef transfers ownership of the new local
			// reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCaseOutput;)V", this, __args);
		}

		static Delegate cb_isTwitterSession;
#pragma warning disable 0169
		static Delegate GetIsTwitterSessionHandler ()
		{
			// Created lazily on the first request and kept for reuse.
			if (cb_isTwitterSession == null)
				cb_isTwitterSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IsTwitterSession);
			return cb_isTwitterSession;
		}

		static void n_IsTwitterSession (IntPtr jnienv, IntPtr native__this)
		{
			// The Java reference is resolved to its managed peer without owning it, and the
			// virtual call lets a managed override answer calls made from Java.
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.SnsTwitterSessionUseCase __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns.SnsTwitterSessionUseCase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.share.sns']/class[@name='SnsTwitterSessionUseCase']/method[@name='isTwitterSession' and count(parameter)=0]"
		[Register ("isTwitterSession", "()V", "GetIsTwitterSessionHandler")]
		public virtual unsafe void IsTwitterSession ()
		{
			// The null argument array matches the parameterless ()V signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("isTwitterSession.()V", this, null);
		}

		/// <summary>
		/// Shared lookups for the steptracker Java class; every member here that touches JNI goes
		/// through this table.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/share/sns/SnsTwitterSessionUseCase", typeof (SnsTwitterSessionUseCase));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			// Reports this class's own Java class through _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance instead of creating one; transfer
		/// says who owns the reference.
		/// </summary>
		protected SnsTwitterSessionUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
