/*
 * Binds a Java validation helper built around an Android FragmentManager. Instances come from one
 * of two constructors, taking a FragmentManager alone or a FragmentManager and an int, and each
 * creates the Java object and binds it to this wrapper. Valid(int, double) returns the Java
 * boolean, and ShowErrorDialog has three overloads: instance no-arg, instance int, and static with
 * a FragmentManager and an int. Valid and both instance dialog overloads are virtual with cached
 * JNI callbacks so Java can reach managed overrides, while the static overload has none.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Util {
// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']"
[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/util/Validation", DoNotGenerateAcw=true)]
public class Validation : global::Java.Lang.Object {

	internal static new IntPtr class_ref {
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

	protected Validation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/util/Validation", typeof (Validation));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=1 and parameter[1][@type='android.app.FragmentManager']]"
	[Register (".ctor", "(Landroid/app/FragmentManager;)V", "")]
	public unsafe Validation (global::Android.App.FragmentManager p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips Java construction when this wrapper is being created for an existing Java object
		// whose handle is already set.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null FragmentManager is passed as a JNI null; the handle is bound before
			// FinishCreateInstance runs the Java constructor, so callbacks during construction
			// reach this peer.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;)V", this, __args);
		} finally {
			// Keeps the FragmentManager wrapper alive until construction finishes, since only its
			// raw handle is in __args.
			GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/constructor[@name='Validation' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='int']]"
	[Register (".ctor", "(Landroid/app/FragmentManager;I)V", "")]
	public unsafe Validation (global::Android.App.FragmentManager p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Same steps as the one-argument constructor; the int goes in as a plain JNI value,
			// and the signature string selects the two-argument Java constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/FragmentManager;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/app/FragmentManager;I)V", this, __args);
		} finally {
			GC.KeepAlive (p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Lazily cached callback for the no-arg showErrorDialog, named in that method's Register
	/// attribute.
	/// </summary>
	static Delegate cb_showErrorDialog;
#pragma warning restore 0169

	static Delegate GetShowErrorDialogHandler ()
	{
		if (cb_showErrorDialog == null)
			cb_showErrorDialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowErrorDialog);
		return cb_showErrorDialog;
	}

	static void n_ShowErrorDialog (IntPtr jnienv, IntPtr native__this)
	{
		// Resolves the peer without taking ownership of the JNI reference, then calls the virtual
		// method so a managed override runs.
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowErrorDialog ();
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=0]"
	[Register ("showErrorDialog", "()V", "GetShowErrorDialogHandler")]
	public unsafe virtual void ShowErrorDialog ()
	{
		const string __id = "showErrorDialog.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=2 and parameter[1][@type='android.app.FragmentManager'] and parameter[2][@type='int']]"
	[Register ("showErrorDialog", "(Landroid/app/FragmentManager;I)V", "")]
	public unsafe static void ShowErrorDialog (global::Android.App.FragmentManager p0, int p1)
	{
		// Static and registered with an empty connector, so it has no callback and cannot be
		// overridden from managed code; it calls the Java static method directly.
		const string __id = "showErrorDialog.(Landroid/app/FragmentManager;I)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Keeps the FragmentManager wrapper alive through the call because only its handle was
			// passed.
			GC.KeepAlive (p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Kept separate from cb_showErrorDialog because the (I)V overload has its own JNI signature
	/// and delegate type.
	/// </summary>
	static Delegate cb_showErrorDialog_I;
#pragma warning restore 0169

	static Delegate GetShowErrorDialog_IHandler ()
	{
		if (cb_showErrorDialog_I == null)
			cb_showErrorDialog_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ShowErrorDialog_I);
		return cb_showErrorDialog_I;
	}

	static void n_ShowErrorDialog_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowErrorDialog (p0);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/method[@name='showErrorDialog' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("showErrorDialog", "(I)V", "GetShowErrorDialog_IHandler")]
	public unsafe virtual void ShowErrorDialog (int p0)
	{
		const string __id = "showErrorDialog.(I)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (p0);
		// The int is passed by value, so nothing needs freeing or keeping alive afterwards.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

#pragma warning disable 0169
	static Delegate cb_valid_ID;
#pragma warning restore 0169

	static Delegate GetValid_IDHandler ()
	{
		if (cb_valid_ID == null)
			cb_valid_ID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPID_Z) n_Valid_ID);
		return cb_valid_ID;
	}

	/// <summary>
	/// Java-to-managed entry for valid(int, double); the arguments arrive as plain JNI values, and
	/// the virtual Valid decides the result.
	/// </summary>
	static bool n_Valid_ID (IntPtr jnienv, IntPtr native__this, int p0, double p1)
	{
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.Validation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Valid (p0, p1);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='Validation']/method[@name='valid' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
	[Register ("valid", "(ID)Z", "GetValid_IDHandler")]
	public unsafe virtual bool Valid (int p0, double p1)
	{
		const string __id = "valid.(ID)Z";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (p0);
		__args [1] = new JniArgumentValue (p1);
		// Calls valid on the Java side, virtually unless reached from a managed subclass through
		// base, and returns its boolean.
		var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		return __rm;
	}

}
}
