/*
 * Exposes a Java helper class to C#. An instance is built from a FragmentManager and, optionally,
 * an RMError. Its methods show an error dialog or return a boolean from the Java valid method.
 * Instance calls go through the shared static member table to this object's Java peer, while the
 * static ShowErrorDialog overload calls the Java class with no instance. Each virtual method has a
 * lazily created delegate so Java can call a managed override; the arguments are turned into
 * managed objects first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/Validation", DoNotGenerateAcw=true)]
	public partial class Validation : global::Java.Lang.Object {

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

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected Validation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/Validation", typeof (Validation));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=1 and parameter[1][@type='android.app.FragmentManager']]"
		[Register (".ctor", "(Landroid/app/FragmentManager;)V", "")]
		public unsafe Validation (global::Android.App.FragmentManager p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object is already attached, so construction must not
			// create another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null FragmentManager is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The signature picks the one-argument Java constructor; the two-argument one
				// differs only in its signature string.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;)V", this, __args);
			} finally {
				// Keeps the FragmentManager reachable until the Java constructor has finished
				// using its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='com.dordario.obvalix2.ext.rangeman.util.RMError']]"
		[Register (".ctor", "(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", "")]
		public unsafe Validation (global::Android.App.FragmentManager p0, global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null RMError is sent to Java as a null reference, just like a null
				// FragmentManager.
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", GetType (), __args);
				// Takes over the local reference to the new Java object before
				// FinishCreateInstance runs the constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", this, __args);
			} finally {
				// Both arguments must stay alive until the JNI calls return, because __args holds
				// only their raw handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of the parameterless showErrorDialog into a managed
		/// override, made on first request.
		/// </summary>
		static Delegate cb_showErrorDialog;
#pragma warning disable 0169
		static Delegate GetShowErrorDialogHandler ()
		{
			if (cb_showErrorDialog == null)
				cb_showErrorDialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowErrorDialog);
			return cb_showErrorDialog;
		}

		/// <summary>
		/// Entry point when Java calls showErrorDialog() on an object whose managed type overrides
		/// it; it finds the managed object and calls the override with no arguments.
		/// </summary>
		static void n_ShowErrorDialog (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowErrorDialog ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=0]"
		[Register ("showErrorDialog", "()V", "GetShowErrorDialogHandler")]
		public virtual unsafe void ShowErrorDialog ()
		{
			const string __id = "showErrorDialog.()V";
			try {
				// With no arguments, null is passed as the buffer and there is nothing to keep
				// alive. Dispatch is non-virtual for managed subclasses, so a base call from an
				// override reaches Java.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The RMError overload has its own cache and handler because its JNI signature differs
		/// from the parameterless one.
		/// </summary>
		static Delegate cb_showErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_;
#pragma warning disable 0169
		static Delegate GetShowErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_Handler ()
		{
			if (cb_showErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_ == null)
				cb_showErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_);
			return cb_showErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_;
		}

		/// <summary>
		/// Looks up both the receiver and the RMError argument without taking ownership, since Java
		/// still holds those references, then calls the one-argument overload.
		/// </summary>
		static void n_ShowErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShowErrorDialog (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.util.RMError']]"
		[Register ("showErrorDialog", "(Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", "GetShowErrorDialog_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_Handler")]
		public virtual unsafe void ShowErrorDialog (global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p0)
		{
			const string __id = "showErrorDialog.(Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null RMError is sent to Java as a null reference.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the RMError alive until Java has received its handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='com.dordario.obvalix2.ext.rangeman.util.RMError']]"
		[Register ("showErrorDialog", "(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", "")]
		public static unsafe void ShowErrorDialog (global::Android.App.FragmentManager p0, global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p1)
		{
			// Needs no Validation instance: the call goes to the Java class's static method with
			// the two handles.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The static method is looked up by name and signature on the Java class held in
				// the member table; there is no managed override path for it.
				_members.StaticMethods.InvokeVoidMethod ("showErrorDialog.(Landroid/app/FragmentManager;Lcom/dordario/obvalix2/ext/rangeman/util/RMError;)V", __args);
			} finally {
				// Both arguments stay reachable until the static call returns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of valid into a managed override; its marshal type takes
		/// an object and an int and returns a boolean.
		/// </summary>
		static Delegate cb_valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I;
#pragma warning disable 0169
		static Delegate GetValid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_IHandler ()
		{
			if (cb_valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I == null)
				cb_valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_Z) n_Valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I);
			return cb_valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I;
		}

		/// <summary>
		/// Java-to-managed entry for valid. It converts the RMError handle to its managed object,
		/// leaves the int as it is, and returns the override's bool to Java.
		/// </summary>
		static bool n_Valid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Valid (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='Validation']/method[@name='valid' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.util.RMError'] and parameter[2][@type='int']]"
		[Register ("valid", "(Lcom/dordario/obvalix2/ext/rangeman/util/RMError;I)Z", "GetValid_Lcom_dordario_obvalix2_ext_rangeman_util_RMError_IHandler")]
		public virtual unsafe bool Valid (global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMError p0, int p1)
		{
			const string __id = "valid.(Lcom/dordario/obvalix2/ext/rangeman/util/RMError;I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The Java boolean comes back unchanged. For example, Valid(error, 3) passes
				// error's handle and the int 3 and returns whatever the Java valid method returns.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Only p0 needs to be kept alive; p1 is an int copied by value into __args.
				GC.KeepAlive (p0);
			}
		}

	}
}
