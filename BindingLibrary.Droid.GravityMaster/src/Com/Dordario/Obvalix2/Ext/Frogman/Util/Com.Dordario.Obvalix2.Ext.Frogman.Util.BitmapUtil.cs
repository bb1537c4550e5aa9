/*
 * Exposes a Java class to managed code through two static methods and a no-argument constructor,
 * all routed through the _members lookup table. Each static call packs its arguments into a stack
 * array of JNI values and invokes the Java method named by a "name.signature" key. It also keeps
 * managed argument wrappers reachable until Java returns. DrawTextToCenter also makes a temporary
 * Java string, deletes it afterwards, and wraps the returned Java bitmap so the caller owns that
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='BitmapUtil']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/frogman/util/BitmapUtil", DoNotGenerateAcw=true)]
    public partial class BitmapUtil : global::Java.Lang.Object
    {

        /// <summary>
        /// JNI class handle, taken from _members so the class is looked up only once.
        /// </summary>
        static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this class's member table, so instance calls made
        /// through the base resolve against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and managed type
        /// this binding stands for. The base compares an instance's runtime type with them to
        /// choose between virtual and non-virtual Java calls.
        /// </summary>
        override protected IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        override protected global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this to wrap a Java object that already exists; transfer says whether
        /// the wrapper takes over the JNI reference.
        /// </summary>
        protected BitmapUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Caches the Java class and the method and field IDs it looks up by key, so repeated calls
        /// skip the JNI lookup.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/BitmapUtil", typeof (BitmapUtil));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='BitmapUtil']/method[@name='dp2px' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='float']]"
        [Register ("dp2px", "(Landroid/content/Context;F)I", "")]
        public static unsafe int Dp2px (global::Android.Content.Context? p0, float p1)
        {
            try {
                // Slot order must match the signature (Landroid/content/Context;F)I: slot 0 holds
                // the Context reference, slot 1 the float, and Java returns an int.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                var __rm = _members.StaticMethods.InvokeInt32Method ("dp2px.(Landroid/content/Context;F)I", __args);
                return __rm;
            } finally {
                // Keeps the Context wrapper reachable until Java has returned, so a collection
                // mid-call cannot release its reference.
                global::System.GC.KeepAlive (p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='BitmapUtil']/method[@name='drawTextToCenter' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='boolean']]"
        [Register ("drawTextToCenter", "(Landroid/content/Context;Landroid/graphics/Bitmap;Ljava/lang/String;IIZ)Landroid/graphics/Bitmap;", "")]
        public static unsafe global::Android.Graphics.Bitmap? DrawTextToCenter (global::Android.Content.Context? p0, global::Android.Graphics.Bitmap? p1, string? p2, int p3, int p4, bool p5)
        {
            // Turns the managed string into a JNI local reference; the finally block frees it
            // whether or not the call throws.
            IntPtr native_p2 = JNIEnv.NewString (p2);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                // Slot 2 gets the string's local reference, not the managed string; the two ints
                // and the bool follow in signature order (IIZ).
                __args [2] = new JniArgumentValue (native_p2);
                __args [3] = new JniArgumentValue (p3);
                __args [4] = new JniArgumentValue (p4);
                __args [5] = new JniArgumentValue (p5);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("drawTextToCenter.(Landroid/content/Context;Landroid/graphics/Bitmap;Ljava/lang/String;IIZ)Landroid/graphics/Bitmap;", __args);
                // TransferLocalRef hands the returned local reference to the new Bitmap wrapper,
                // so it must not be deleted here.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p2);
                global::System.GC.KeepAlive (p0);
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='BitmapUtil']/constructor[@name='BitmapUtil' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BitmapUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this instance, as when
            // Java created it first, so making a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle is stored before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction can find this managed peer.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
