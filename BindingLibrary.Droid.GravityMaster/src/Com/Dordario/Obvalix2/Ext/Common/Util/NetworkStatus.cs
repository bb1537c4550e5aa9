/*
 * Wraps the Java class com/dordario/obvalix2/ext/common/util/NetworkStatus, giving managed code
 * the object returned by Java's static getInstance and its isConnected check. IsConnected is
 * virtual, so it also has a handler pair through which calls made from Java reach a managed
 * subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Common.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='NetworkStatus']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/common/util/NetworkStatus", DoNotGenerateAcw=true)]
	public class NetworkStatus : global::Java.Lang.Object
	{

		/// <summary>
		/// Shared member table that caches the method IDs for getInstance and isConnected.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/common/util/NetworkStatus", typeof (NetworkStatus));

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

		protected NetworkStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='NetworkStatus']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.NetworkStatus Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/common/util/NetworkStatus;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/common/util/NetworkStatus;";
				// Each read of Instance calls Java's getInstance again, and the wrapper takes over
				// the returned local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.NetworkStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isConnected;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.util']/class[@name='NetworkStatus']/method[@name='isConnected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				// With no arguments, the argument pointer is null, and the boolean result needs no
				// cleanup.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_isConnected;
		}

		/// <summary>
		/// Finds the managed peer for the Java receiver and returns its IsConnected value to Java.
		/// </summary>
		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Common.Util.NetworkStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsConnected;
			return __ret;
		}

	}
}
