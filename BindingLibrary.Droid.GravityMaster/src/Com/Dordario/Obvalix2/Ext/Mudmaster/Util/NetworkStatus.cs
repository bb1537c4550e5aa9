/*
 * Wraps a Java network-status class for managed code. The static Instance getter, which calls Java
 * getInstance, is the only public way to obtain one, and the single query IsConnected calls
 * isConnected through JNI. IsConnected is virtual and paired with a cached callback so Java calls
 * on a managed subclass reach its override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Util {
// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='NetworkStatus']"
[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/mudmaster/util/NetworkStatus", DoNotGenerateAcw=true)]
public class NetworkStatus : global::Java.Lang.Object {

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

	/// <summary>
	/// No public constructor is bound; this one only wraps Java references handed over by the
	/// runtime.
	/// </summary>
	protected NetworkStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/mudmaster/util/NetworkStatus", typeof (NetworkStatus));

	/// <summary>
	/// Calls getInstance on every access; the result is the managed wrapper registered for that
	/// Java object, or null if Java returns null.
	/// </summary>
	public unsafe static global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.NetworkStatus Instance {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='NetworkStatus']/method[@name='getInstance' and count(parameter)=0]"
		[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/mudmaster/util/NetworkStatus;", "")]
		get {
			const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/mudmaster/util/NetworkStatus;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.NetworkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

#pragma warning disable 0169
	static Delegate cb_isConnected;
#pragma warning restore 0169

	static Delegate GetIsConnectedHandler ()
	{
		if (cb_isConnected == null)
			cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
		return cb_isConnected;
	}

	/// <summary>
	/// Java-to-managed entry for isConnected; it looks up the peer without taking the reference and
	/// reads the virtual property so an override answers.
	/// </summary>
	static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.NetworkStatus __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Mudmaster.Util.NetworkStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.IsConnected;
	}

	public unsafe virtual bool IsConnected {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.util']/class[@name='NetworkStatus']/method[@name='isConnected' and count(parameter)=0]"
		[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
		get {
			const string __id = "isConnected.()Z";
			// The Java boolean converts directly to bool, and no references are involved.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

}
}
