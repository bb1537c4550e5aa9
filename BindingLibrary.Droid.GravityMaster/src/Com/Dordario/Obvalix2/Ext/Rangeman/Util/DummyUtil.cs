/*
 * Exposes a Java class's static fields and static methods to managed code through JNI. Each member
 * looks up its Java counterpart with a key string made of the Java name plus its JNI signature,
 * then reads, writes or calls it through the shared `_members` table. String array fields come
 * back as `IList<string>`, and the date format field comes back as a wrapper object. The boolean
 * field is the only one with a setter. Instances come either from the parameterless constructor,
 * which has Java allocate and initialize the object, or from the runtime through the handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil", DoNotGenerateAcw=true)]
	public partial class DummyUtil : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='df']"
		[Register ("df")]
		public static global::Java.Text.DateFormat? Df {
			get {
				// The key is the Java field name, a dot, and the field's JNI type descriptor; it
				// must match the Java field exactly for the lookup to resolve.
				const string __id = "df.Ljava/text/DateFormat;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// `TransferLocalRef` gives the wrapper ownership of the local reference returned
				// by the field read, so nothing here releases it separately.
				return global::Java.Lang.Object.GetObject<global::Java.Text.DateFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='isNodata']"
		[Register ("isNodata")]
		public static bool IsNodata {
			get {
				// The `Z` descriptor is JNI's boolean, so the value is read as a primitive and no
				// reference ownership is involved.
				const string __id = "isNodata.Z";
				var __v = _members.StaticFields.GetBooleanValue (__id);
				return __v;
			}
			set {
				const string __id = "isNodata.Z";
				try {
					// Writes straight into the Java static field with no managed copy kept, so
					// Java code reading the field sees the new value.
					_members.StaticFields.SetValue (__id, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='loc']"
		[Register ("loc")]
		public static global::System.Collections.Generic.IList<string>? Loc {
			get {
				const string __id = "loc.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The `[Ljava/lang/String;` descriptor marks a Java String array, which
				// `FromJniHandle` converts to an `IList<string>` while taking over the local
				// reference.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='memos']"
		[Register ("memos")]
		public static global::System.Collections.Generic.IList<string>? Memos {
			get {
				const string __id = "memos.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Same read pattern as `Loc`; only the field name in the key differs.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='myloc']"
		[Register ("myloc")]
		public static global::System.Collections.Generic.IList<string>? Myloc {
			get {
				const string __id = "myloc.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='mytimes']"
		[Register ("mytimes")]
		public static global::System.Collections.Generic.IList<string>? Mytimes {
			get {
				const string __id = "mytimes.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Each read goes back to the Java field, so a reassignment on the Java side shows
				// up on the next access.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='times']"
		[Register ("times")]
		public static global::System.Collections.Generic.IList<string>? Times {
			get {
				const string __id = "times.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/field[@name='titles']"
		[Register ("titles")]
		public static global::System.Collections.Generic.IList<string>? Titles {
			get {
				const string __id = "titles.[Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every field, method and constructor call in this class resolves its key through this
		/// table, which is bound to the Java class path given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil", typeof (DummyUtil));
		internal static new IntPtr class_ref {
			get {
				// The raw handle of the Java class object, taken from the peer type that
				// `_members` holds.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes instance-level calls inherited from `Java.Lang.Object`
		/// resolve against this class rather than the base class.
		/// </summary>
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
		/// Wraps an existing Java object; `transfer` decides whether the wrapper takes over the
		/// given reference.
		/// </summary>
		protected DummyUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/constructor[@name='DummyUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DummyUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing `GetType()` rather than the fixed class lets a managed subclass get its
				// own Java type allocated.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before `FinishCreateInstance` runs the Java no-argument
				// constructor, so the peer is already linked while that constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/method[@name='convertDp2Px' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.content.Context']]"
		[Register ("convertDp2Px", "(FLandroid/content/Context;)F", "")]
		public static unsafe float ConvertDp2Px (float p0, global::Android.Content.Context? p1)
		{
			const string __id = "convertDp2Px.(FLandroid/content/Context;)F";
			try {
				// The argument slots follow the Java signature order: the float first, then the
				// Context.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null context is sent as a zero handle, so Java receives null instead of the
				// code touching a null wrapper.
				__args [1] = new JniArgumentValue ((object?) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				// Keeps the context wrapper reachable until the call returns, so the handle copied
				// into `__args` stays valid during the Java call.
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/method[@name='convertPx2Dp' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.content.Context']]"
		[Register ("convertPx2Dp", "(ILandroid/content/Context;)F", "")]
		public static unsafe float ConvertPx2Dp (int p0, global::Android.Content.Context? p1)
		{
			const string __id = "convertPx2Dp.(ILandroid/content/Context;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int goes in unchanged; the Java method returns a float, which is why
				// `InvokeSingleMethod` is used.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((object?) p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/method[@name='makeMyActivityDetailModelListCount' and count(parameter)=0]"
		[Register ("makeMyActivityDetailModelListCount", "()I", "")]
		public static unsafe int MakeMyActivityDetailModelListCount ()
		{
			const string __id = "makeMyActivityDetailModelListCount.()I";
			try {
				// The Java method takes no arguments, so the argument pointer is null, and its int
				// result is returned as is.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/method[@name='makeMyPointModelListCount' and count(parameter)=0]"
		[Register ("makeMyPointModelListCount", "()I", "")]
		public static unsafe int MakeMyPointModelListCount ()
		{
			const string __id = "makeMyPointModelListCount.()I";
			try {
				// Same no-argument static int call as above, against a different Java method key.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil']/method[@name='makeRouteSummaryModelListCount' and count(parameter)=0]"
		[Register ("makeRouteSummaryModelListCount", "()I", "")]
		public static unsafe int MakeRouteSummaryModelListCount ()
		{
			const string __id = "makeRouteSummaryModelListCount.()I";
			try {
				// Like the two methods before it; only the method name in the key changes.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			} finally {
			}
		}

	}
}
