/*
 * Wraps a Java presenter that implements the step tracker's use-case output and is built around a
 * primitive-boolean session output. Managed code creates it with an output, then calls
 * CheckTwitterSession. The Java use case reports back through IsTwitterSession with a nullable
 * Boolean. Both methods are virtual and are invoked through _members. The static handlers route
 * calls from Java to managed overrides, so a managed subclass can take over either step. The class
 * and method lookups for all instances are shared through the static _members.
 */
using System;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Share.Sns;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Share.Sns
{
    /// <summary>
    /// No Java wrapper is emitted, because the Java class already exists. Managed subclasses still
    /// bind to it through the handlers named in the Register attributes.
    /// </summary>
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionPresenter", DoNotGenerateAcw = true)]
    public class SnsTwitterSessionPresenter : Java.Lang.Object, ISnsTwitterSessionUseCaseOutput
    {
        /// <summary>
        /// The per-type cache of the Java class and its method lookups. Invoke calls find methods
        /// by "name.signature" keys.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionPresenter", typeof(SnsTwitterSessionPresenter));

        private static Delegate cb_checkTwitterSession;
        private static Delegate cb_isTwitterSession_Ljava_lang_Boolean_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java presenter must be wrapped. It takes the given reference
        /// according to transfer and creates no new Java object.
        /// </summary>
        protected SnsTwitterSessionPresenter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java object through its single-argument constructor. If a handle is already
        /// set, a Java object is already bound to this peer, so the constructor returns without
        /// making a second one.
        /// </summary>
        [Register(".ctor", "(Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionOutput;)V", "")]
        public unsafe SnsTwitterSessionPresenter(ISnsTwitterSessionOutput p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/share/sns/SnsTwitterSessionOutput;)V";

            if (Handle != IntPtr.Zero)
            {
                return;
            }

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null output becomes a null Java reference. A non-null output must derive from
            // Java.Lang.Object, or the cast throws InvalidCastException.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            // Creating the object is split into two steps. The handle is attached in between, so
            // this peer already wraps the new Java object when the Java constructor finishes.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        private static Delegate GetCheckTwitterSessionHandler()
        {
            if (cb_checkTwitterSession == null)
            {
                cb_checkTwitterSession = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_CheckTwitterSession));
            }
            return cb_checkTwitterSession;
        }

        /// <summary>
        /// Java calls this for checkTwitterSession. It finds the managed peer without taking
        /// ownership and runs its CheckTwitterSession, which may be a managed override.
        /// </summary>
        private static void n_CheckTwitterSession(IntPtr jnienv, IntPtr native__this)
        {
            SnsTwitterSessionPresenter presenter = Java.Lang.Object.GetObject<SnsTwitterSessionPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.CheckTwitterSession();
        }

        [Register("checkTwitterSession", "()V", "GetCheckTwitterSessionHandler")]
        public virtual unsafe void CheckTwitterSession()
        {
            // No arguments are passed because the signature is ()V.
            _members.InstanceMethods.InvokeVirtualVoidMethod("checkTwitterSession.()V", this, null);
        }

        private static Delegate GetIsTwitterSession_Ljava_lang_Boolean_Handler()
        {
            if (cb_isTwitterSession_Ljava_lang_Boolean_ == null)
            {
                cb_isTwitterSession_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_IsTwitterSession_Ljava_lang_Boolean_));
            }
            return cb_isTwitterSession_Ljava_lang_Boolean_;
        }

        /// <summary>
        /// Turns both references into managed objects without taking ownership. A null native_p0
        /// gives a null Boolean, which is passed through.
        /// </summary>
        private static void n_IsTwitterSession_Ljava_lang_Boolean_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            SnsTwitterSessionPresenter presenter = Java.Lang.Object.GetObject<SnsTwitterSessionPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Boolean isTwitterSession = Java.Lang.Object.GetObject<Java.Lang.Boolean>(native_p0, JniHandleOwnership.DoNotTransfer);
            presenter.IsTwitterSession(isTwitterSession);
        }

        [Register("isTwitterSession", "(Ljava/lang/Boolean;)V", "GetIsTwitterSession_Ljava_lang_Boolean_Handler")]
        public virtual unsafe void IsTwitterSession(Java.Lang.Boolean p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null Boolean is sent to Java as a null reference, so the Java method must accept
            // null.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("isTwitterSession.(Ljava/lang/Boolean;)V", this, args);
        }
    }
}
