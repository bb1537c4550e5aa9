/*
 * Exposes a Java class's static fields and static methods to managed code. Each property reads its
 * Java static field afresh through _members on every access, so it sees Java-side changes, but
 * each read crosses JNI; only IsNodata can also be written. String-array fields come back as
 * IList<string> built from the Java array, and Df as a wrapped DateFormat. The static methods fill
 * a stack argument array, call by a "name.signature" key, and keep the Context wrapper alive until
 * Java returns; the three count methods take no arguments.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/frogman/util/DummyUtil", DoNotGenerateAcw=true)]
    public partial class DummyUtil : global::Java.Lang.Object
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='df']"
        [Register ("df")]
        public static global::Java.Text.DateFormat Df {
            get {
                // The key is the field name, a dot and its JNI type; Ljava/text/DateFormat; names
                // a DateFormat object reference.
                var __v = _members.StaticFields.GetObjectValue ("df.Ljava/text/DateFormat;");
                // TransferLocalRef lets the wrapper take over the local reference produced by the
                // field read, so there is nothing left to delete.
                return global::Java.Lang.Object.GetObject<global::Java.Text.DateFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='isNodata']"
        [Register ("isNodata")]
        public static bool IsNodata {
            get {
                // Z is the JNI type code for boolean; a primitive read leaves no reference to
                // clean up.
                return _members.StaticFields.GetBooleanValue ("isNodata.Z");
            }
            set {
                // Writes straight into the Java static field, so Java code sees the new value as
                // well.
                _members.StaticFields.SetValue ("isNodata.Z", value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='loc']"
        [Register ("loc")]
        public static global::System.Collections.Generic.IList<string>? Loc {
            get {
                // [Ljava/lang/String; marks a Java String array field; every array property below
                // uses this same pattern, and only the field name changes.
                const string __id = "loc.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // FromJniHandle builds an IList<string> from the Java array and takes over the
                // local reference; the return type allows null. Each access repeats the JNI read,
                // so a caller looping over the list can keep one result instead of reading the
                // property again.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='memos']"
        [Register ("memos")]
        public static global::System.Collections.Generic.IList<string>? Memos {
            get {
                const string __id = "memos.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Reads the memos field the same way Loc reads loc.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='myloc']"
        [Register ("myloc")]
        public static global::System.Collections.Generic.IList<string>? Myloc {
            get {
                const string __id = "myloc.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Reads the myloc field the same way Loc reads loc.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='mytimes']"
        [Register ("mytimes")]
        public static global::System.Collections.Generic.IList<string>? Mytimes {
            get {
                const string __id = "mytimes.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Reads the mytimes field the same way Loc reads loc.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='times']"
        [Register ("times")]
        public static global::System.Collections.Generic.IList<string>? Times {
            get {
                const string __id = "times.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Reads the times field the same way Loc reads loc.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/field[@name='titles']"
        [Register ("titles")]
        public static global::System.Collections.Generic.IList<string>? Titles {
            get {
                const string __id = "titles.[Ljava/lang/String;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // Reads the titles field the same way Loc reads loc.
                return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI class handle, taken from _members.
        /// </summary>
        static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this class's member table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let the base class choose between virtual and
        /// non-virtual Java calls by comparing an instance's runtime type with this class.
        /// </summary>
        override protected IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        override protected global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this to wrap a Java object of this class that already exists.
        /// </summary>
        protected DummyUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Lookup table for this Java class; every field read, field write and method call in the
        /// class goes through it, keyed by name and JNI signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/util/DummyUtil", typeof (DummyUtil));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/constructor[@name='DummyUtil' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe DummyUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this instance, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is created for GetType(), which can be a managed subclass. The
            // handle is then stored before FinishCreateInstance runs the Java constructor, so
            // callbacks made during construction can find this peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/method[@name='convertDp2Px' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
        [Register ("convertDp2Px", "(FLandroid/content/Context;)F", "")]
        public static unsafe float ConvertDp2Px (float p0, global::Android.Content.Context? p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                // The signature (FLandroid/content/Context;)F takes a float and a Context and
                // returns a float, which is why InvokeSingleMethod is used.
                var __rm = _members.StaticMethods.InvokeSingleMethod ("convertDp2Px.(FLandroid/content/Context;)F", __args);
                return __rm;
            } finally {
                // Only the Context needs KeepAlive; the float is copied into its argument slot by
                // value.
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/method[@name='convertPx2Dp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
        [Register ("convertPx2Dp", "(ILandroid/content/Context;)F", "")]
        public static unsafe float ConvertPx2Dp (int p0, global::Android.Content.Context? p1)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                // (ILandroid/content/Context;)F takes an int and a Context and returns a float.
                // The Context comes second here, unlike BitmapUtil.Dp2px, where it comes first.
                var __rm = _members.StaticMethods.InvokeSingleMethod ("convertPx2Dp.(ILandroid/content/Context;)F", __args);
                return __rm;
            } finally {
                // Keeps the Context wrapper reachable until Java has returned.
                global::System.GC.KeepAlive (p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/method[@name='makeMyActivityDetailModelListCount' and count(parameter)=0]"
        [Register ("makeMyActivityDetailModelListCount", "()I", "")]
        public static unsafe int MakeMyActivityDetailModelListCount ()
        {
            var __rm = _members.StaticMethods.InvokeInt32Method ("makeMyActivityDetailModelListCount.()I", null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/method[@name='makeMyPointModelListCount' and count(parameter)=0]"
        [Register ("makeMyPointModelListCount", "()I", "")]
        public static unsafe int MakeMyPointModelListCount ()
        {
            // Same no-argument int call as above, for makeMyPointModelListCount.
            var __rm = _members.StaticMethods.InvokeInt32Method ("makeMyPointModelListCount.()I", null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.util']/class[@name='DummyUtil']/method[@name='makeRouteSummaryModelListCount' and count(parameter)=0]"
        [Register ("makeRouteSummaryModelListCount", "()I", "")]
        public static unsafe int MakeRouteSummaryModelListCount ()
        {
            // Same no-argument int call as above, for makeRouteSummaryModelListCount.
            var __rm = _members.StaticMethods.InvokeInt32Method ("makeRouteSummaryModelListCount.()I", null);
            return __rm;
        }
    }
}
