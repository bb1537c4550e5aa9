/*
 * Wraps a Java DeviceSource object so C# can call its getDeviceId, save and saveAndGetDeviceid
 * methods over JNI. Each public method packs its arguments into a stack array of JNI values, calls
 * the Java method through the shared _members table by a "name.signature" key, and deletes any
 * Java string it created. The cb_ fields, Get...Handler methods and n_ methods form the reverse
 * path: when Java calls one of these methods on an object whose managed type overrides it, the n_
 * method finds the managed peer and calls the virtual C# method.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='DeviceSource']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/DeviceSource", DoNotGenerateAcw=true)]
	public partial class DeviceSource : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from the peer type held in _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type, keyed by the Java class name; a Java method that is renamed or given
		/// another signature fails when it is called, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/gravitymaster/data/datasource/DeviceSource", typeof (DeviceSource));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the invoke calls which class this binding stands
		/// for, so they can choose between calling the Java DeviceSource method directly and
		/// dispatching virtually to a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over javaReference
		/// or leaves it with the caller.
		/// </summary>
		protected DeviceSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='DeviceSource']/constructor[@name='DeviceSource' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DeviceSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java constructed a managed subclass and the runtime
			// attached this peer first; going on would create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				JniObjectReference o;
					// GetType() rather than typeof(DeviceSource) lets a managed subclass get its
					// own Java class.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

				// The handle must be set before FinishCreateInstance, which runs the "()V"
				// constructor on this peer.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate built on first use by the handler below, then reused for every Java call of
		/// getDeviceId.
		/// </summary>
		static Delegate cb_getDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetDeviceId's Register attribute; CreateDelegate wraps n_GetDeviceId so a
		/// managed exception is handed back to Java.
		/// </summary>
		static Delegate GetGetDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_getDeviceId_Ljava_lang_String_ == null)
				cb_getDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetDeviceId_Ljava_lang_String_);
			return cb_getDeviceId_Ljava_lang_String_;
		}

		static int n_GetDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: the reference belongs to the Java caller's frame and must not be
			// deleted here.
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.DeviceSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetDeviceId (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='DeviceSource']/method[@name='getDeviceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getDeviceId", "(Ljava/lang/String;)I", "GetGetDeviceId_Ljava_lang_String_Handler")]
		public virtual unsafe int GetDeviceId (string p0)
		{
			// Local reference that the finally deletes, even if Java throws, so repeated calls do
			// not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Key: one String parameter, int result (I).
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDeviceId.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_save_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSave_ILjava_lang_String_Handler ()
		{
			if (cb_save_ILjava_lang_String_ == null)
				cb_save_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Save_ILjava_lang_String_);
			return cb_save_ILjava_lang_String_;
		}

		/// <summary>
		/// Same callback path as n_GetDeviceId, with the int argument arriving unconverted.
		/// </summary>
		static void n_Save_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.DeviceSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Save (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='DeviceSource']/method[@name='save' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("save", "(ILjava/lang/String;)V", "GetSave_ILjava_lang_String_Handler")]
		public virtual unsafe void Save (int p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments must follow (ILjava/lang/String;)V: the int first, the string second.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("save.(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_saveAndGetDeviceid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveAndGetDeviceid_Ljava_lang_String_Handler ()
		{
			if (cb_saveAndGetDeviceid_Ljava_lang_String_ == null)
				cb_saveAndGetDeviceid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SaveAndGetDeviceid_Ljava_lang_String_);
			return cb_saveAndGetDeviceid_Ljava_lang_String_;
		}

		static int n_SaveAndGetDeviceid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Gravitymaster.Data.Datasource.DeviceSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SaveAndGetDeviceid (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.data.datasource']/class[@name='DeviceSource']/method[@name='saveAndGetDeviceid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("saveAndGetDeviceid", "(Ljava/lang/String;)I", "GetSaveAndGetDeviceid_Ljava_lang_String_Handler")]
		public virtual unsafe int SaveAndGetDeviceid (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Same shape as GetDeviceId: one String parameter, int result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("saveAndGetDeviceid.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
