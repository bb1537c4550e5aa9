/*
 * Wraps a Java class that has one String-array static field, a constructor taking a Context and a
 * string, and an overridable reader method. Reader works in both directions. Managed calls go to
 * Java through InvokeVirtualVoidMethod. When Java calls reader on an object backed by a managed
 * subclass, the cached delegate routes the call to n_Reader, which runs the managed Reader
 * override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil4']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/frogman/util/DummyUtil4", DoNotGenerateAcw=true)]
    public partial class DummyUtil4 : global::Java.Lang.Object
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil4']/field[@name='csv']"
        [Register ("csv")]
        public static global::System.Collections.Generic.IList<string>? Csv {
            get {
                // Each access reads the csv field anew; [Ljava/lang/String; marks a String array.
                const string __id = "csv.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Builds the managed list from the Java array and takes over the local reference
                // from the field read.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        override protected IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        override protected global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this to wrap a Java object of this class that already exists.
        /// </summary>
        protected DummyUtil4 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/DummyUtil4", typeof (DummyUtil4));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil4']/constructor[@name='DummyUtil4' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe DummyUtil4 (global::Android.Content.Context? p0, string? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means Java already bound an object to this instance, so the string
            // is never converted and no second object is made.
            if (Handle != IntPtr.Zero)
                return;

            // Local reference for the string argument; the finally block deletes it only after
            // both creation steps have used __args.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                // StartCreateInstance and FinishCreateInstance get the same signature and
                // arguments: the first creates the Java object, and the second runs its
                // constructor after SetHandle has stored the handle.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                // Keeps the Context wrapper reachable until the Java constructor has returned.
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Holds the native callback for reader once it is created; because the field is static,
        /// the delegate stays reachable for as long as Java may call it.
        /// </summary>
        static Delegate cb_reader_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named in Reader's Register attribute; the runtime looks it up by that name when binding
        /// reader to managed code. The first call creates the delegate, and later calls return the
        /// same one.
        /// </summary>
        static Delegate GetReader_Ljava_lang_String_Handler ()
        {
            if (cb_reader_Ljava_lang_String_ == null)
                cb_reader_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Reader_Ljava_lang_String_);
            return cb_reader_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this with the JNI environment, the Java this and the string handle.
        /// DoNotTransfer on both lookups leaves those references owned by Java.
        /// </summary>
        static void n_Reader_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<DummyUtil4> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed subclass's override of Reader runs.
            __this.Reader (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil4']/method[@name='reader' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("reader", "(Ljava/lang/String;)V", "GetReader_Ljava_lang_String_Handler")]
        public virtual unsafe void Reader (string? p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // If this object's type is a managed subclass, the Java implementation is called
                // non-virtually, so an override that calls base.Reader does not loop back through
                // n_Reader.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("reader.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the string's local reference even if the Java call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

    }
}
