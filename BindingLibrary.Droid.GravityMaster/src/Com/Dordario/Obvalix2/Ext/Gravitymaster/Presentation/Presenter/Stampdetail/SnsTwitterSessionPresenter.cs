/*
 * Binds a Java presenter that implements the use-case output interface, so a presenter instance
 * can be passed to the SnsTwitterSessionUseCase constructor. The presenter itself is built around
 * an ISnsTwitterSessionOutput. CheckTwitterSession and IsTwitterSession forward managed calls to
 * the Java methods through _members. Java calls to those methods come back through the cached
 * handler delegates and the n_ methods into the virtual managed methods, so a managed subclass can
 * override either one. IsTwitterSession(Boolean) is the member that satisfies the use-case output
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/class[@name='SnsTwitterSessionPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionPresenter", DoNotGenerateAcw=true)]
	public class SnsTwitterSessionPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Usecase.ISnsTwitterSessionUseCaseOutput {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/class[@name='SnsTwitterSessionPresenter']/constructor[@name='SnsTwitterSessionPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail.SnsTwitterSessionOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput;)V", "")]
		public unsafe SnsTwitterSessionPresenter (global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.ISnsTwitterSessionOutput p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime has already attached a Java instance to this peer, no new Java object
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The output is passed by its JNI handle, and null becomes a Java null reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creation is split in two: StartCreateInstance allocates the Java object for
			// GetType(), and FinishCreateInstance runs the constructor with the argument.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput;)V", GetType (), __args);
			// Binding the handle between the two calls attaches this peer before the Java
			// constructor runs, and TransferLocalRef gives this object ownership of the new
			// reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionOutput;)V", this, __args);
		}

		static Delegate cb_checkTwitterSession;
#pragma warning disable 0169
		static Delegate GetCheckTwitterSessionHandler ()
		{
			// Built on the first request, so every registration of checkTwitterSession shares one
			// delegate.
			if (cb_checkTwitterSession == null)
				cb_checkTwitterSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CheckTwitterSession);
			return cb_checkTwitterSession;
		}

		static void n_CheckTwitterSession (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is found from the Java reference without owning it, and the call goes
			// through the virtual method so that a managed override handles calls coming from
			// Java.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.SnsTwitterSessionPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.SnsTwitterSessionPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CheckTwitterSession ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/class[@name='SnsTwitterSessionPresenter']/method[@name='checkTwitterSession' and count(parameter)=0]"
		[Register ("checkTwitterSession", "()V", "GetCheckTwitterSessionHandler")]
		public virtual unsafe void CheckTwitterSession ()
		{
			// Takes no arguments, matching the ()V signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("checkTwitterSession.()V", this, null);
		}

		static Delegate cb_isTwitterSession_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetIsTwitterSession_Ljava_lang_Boolean_Handler ()
		{
			if (cb_isTwitterSession_Ljava_lang_Boolean_ == null)
				cb_isTwitterSession_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_IsTwitterSession_Ljava_lang_Boolean_);
			return cb_isTwitterSession_Ljava_lang_Boolean_;
		}

		static void n_IsTwitterSession_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the presenter and the Boolean argument are resolved to managed objects without
			// taking over their references before the virtual method is called.
			global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.SnsTwitterSessionPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.SnsTwitterSessionPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsTwitterSession (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/class[@name='SnsTwitterSessionPresenter']/method[@name='isTwitterSession' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("isTwitterSession", "(Ljava/lang/Boolean;)V", "GetIsTwitterSession_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void IsTwitterSession (global::Java.Lang.Boolean p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Boolean is forwarded as a Java null rather than rejected.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key "isTwitterSession.(Ljava/lang/Boolean;)V" must match the Register signature
			// above, or the method lookup fails.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("isTwitterSession.(Ljava/lang/Boolean;)V", this, __args);
		}

		/// <summary>
		/// Holds the class and method lookups for the presenter's Java class; the constructor, both
		/// methods, class_ref and ThresholdClass read from it.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/SnsTwitterSessionPresenter", typeof (SnsTwitterSessionPresenter));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Gives the JNI class handle held by _members; this class keeps no per-instance reference
		/// of its own.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points at the presenter's own class, unlike the invokers, which report each object's
		/// concrete class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java presenter; transfer says whether this peer
		/// takes over the reference.
		/// </summary>
		protected SnsTwitterSessionPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
