/*
 * Binds the Java MyActivityDetailPresenter class. It exposes a static goPhotoAlbum call that takes
 * a context, a string and a long, and a loadData(int) instance method that C# subclasses may
 * override. Outbound calls go through the shared _members table. When Java calls loadData on a
 * subclass-backed object, the call returns through the cached delegate and n_LoadData_I.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailPresenter']"
    [Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailPresenter", DoNotGenerateAcw=true)]
    public class MyActivityDetailPresenter : global::Java.Lang.Object {

        /// <summary>
        /// Holds the loadData callback delegate once GetLoadData_IHandler has created it.
        /// </summary>
        static Delegate cb_loadData_I;

        /// <summary>
        /// Binding table for this Java class, which supplies the class handle and the method IDs
        /// used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/myactivity/detail/MyActivityDetailPresenter", typeof (MyActivityDetailPresenter));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// With ThresholdType, this makes instance calls on a C# subclass go non-virtually to this
        /// Java class, so calling base from an override ends in Java code.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when a Java instance crosses into C# without an existing peer; transfer sets
        /// ownership of the reference.
        /// </summary>
        protected MyActivityDetailPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailPresenter']/method[@name='goPhotoAlbum' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
        [Register ("goPhotoAlbum", "(Landroid/content/Context;Ljava/lang/String;J)V", "")]
        public static unsafe void GoPhotoAlbum (global::Android.Content.Context p0, string p1, long p2)
        {
            // Calls Java's static goPhotoAlbum(Context, String, long). The string becomes a local
            // Java string before the try, and that reference is deleted in finally. A null context
            // is passed as a zero handle, and the long travels as J.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            const string __id = "goPhotoAlbum.(Landroid/content/Context;Ljava/lang/String;J)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                __args [2] = new JniArgumentValue (p2);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                // Keeps the context peer alive until Java has finished with its handle.
                global::System.GC.KeepAlive (p0);
            }
        }


        /// <summary>
        /// Creates on first call, then reuses, the wrapped delegate that Java's loadData is bound
        /// to for C# subclasses.
        /// </summary>
        static Delegate GetLoadData_IHandler ()
        {
            if (cb_loadData_I == null)
                cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
            return cb_loadData_I;
        }

        /// <summary>
        /// Resolves the peer for the calling Java object without taking its reference, then
        /// dispatches virtually so an override runs.
        /// </summary>
        static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Myactivity.Detail.MyActivityDetailPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoadData (p0);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.myactivity.detail']/class[@name='MyActivityDetailPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("loadData", "(I)V", "GetLoadData_IHandler")]
        public virtual unsafe void LoadData (int p0)
        {
            // Calls Java loadData(int), with the int in the single argument slot.
            const string __id = "loadData.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

    }
}
