/*
 * Wraps a Java class that is constructed with a parse output interface and exposes one overridable
 * method, loadData, which takes a string. A managed call converts the string to a local Java
 * string, invokes the method and deletes that reference. A Java call into a managed override
 * arrives through n_LoadData_Ljava_lang_String_, which copies the string into a managed one before
 * dispatching.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='ParseGpxSource']"
	[global::Android.Runtime.Register("com/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSource", DoNotGenerateAcw=true)]
	public class ParseGpxSource : global::Java.Lang.Object
	{
		/// <summary>
		/// Java class handle from the shared member table.
		/// </summary>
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

		protected ParseGpxSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='ParseGpxSource']/constructor[@name='ParseGpxSource' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.data.datasource.ParseGpxSourceOutput']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSourceOutput;)V", "")]
		public unsafe ParseGpxSource (global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.IParseGpxSourceOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the managed peer is being attached to an existing Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null output interface passes as a null Java reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Two-step creation: allocate for the runtime type, store the handle, then run the
				// Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSourceOutput;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSourceOutput;)V", this, __args);
			} finally {
				// Keeps the output interface wrapper alive while only its handle is in use.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate registered for loadData(String); it is built on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_loadData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLoadData_Ljava_lang_String_Handler ()
		{
			if (cb_loadData_Ljava_lang_String_ == null)
				cb_loadData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadData_Ljava_lang_String_);
			return cb_loadData_Ljava_lang_String_;
		}

		/// <summary>
		/// Reached only when Java calls loadData on an object whose managed class overrides it.
		/// </summary>
		static void n_LoadData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.ParseGpxSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.ParseGpxSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read without taking its reference, which stays owned by the JNI
			// frame.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource']/class[@name='ParseGpxSource']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadData", "(Ljava/lang/String;)V", "GetLoadData_Ljava_lang_String_Handler")]
		public virtual unsafe void LoadData (string p0)
		{
			// This local reference is owned here and must be deleted in finally, or every call
			// would leave one behind on the thread.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A non-virtual call from a subclass keeps a base call from looping back through
				// the n_ callback.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("loadData.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Per-class table caching the Java class and method IDs keyed by the strings used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/ParseGpxSource", typeof (ParseGpxSource));
	}
}
