/*
 * Wraps a Java class that hands out an instance through Instance and two GDateFormat objects, one
 * read through RMWDate and one through RMWTime. Managed reads go into Java through _members, while
 * the static cb_ delegates and n_ methods run the other way, letting Java call the managed
 * getters, including overrides in managed subclasses. The Register attribute on each getter names
 * the handler method that supplies its delegate.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMWDateFormatManager']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/RMWDateFormatManager", DoNotGenerateAcw=true)]
	public class RMWDateFormatManager : global::Java.Lang.Object {
		static Delegate cb_getRMWDate;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Java-callable delegate on first request and reuses it afterwards; the
		/// Register attribute on RMWDate names this method, which is how the runtime finds it.
		/// </summary>
		static Delegate GetGetRMWDateHandler ()
		{
			if (cb_getRMWDate == null)
				cb_getRMWDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRMWDate);
			return cb_getRMWDate;
		}

		static IntPtr n_GetRMWDate (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership of native__this,
			// which belongs to the calling Java frame, then reads RMWDate so a managed override
			// runs.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands back a new local reference that the Java caller receives as the method's
			// result.
			return JNIEnv.ToLocalJniHandle (__this.RMWDate);
		}
#pragma warning restore 0169

		static Delegate cb_getRMWTime;
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the date handler, serving getRMWTime through n_GetRMWTime.
		/// </summary>
		static Delegate GetGetRMWTimeHandler ()
		{
			if (cb_getRMWTime == null)
				cb_getRMWTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRMWTime);
			return cb_getRMWTime;
		}

		static IntPtr n_GetRMWTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RMWTime);
		}
#pragma warning restore 0169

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
		/// With no public constructor in this class, instances come from Instance or from Java,
		/// wrapped through this constructor.
		/// </summary>
		protected RMWDateFormatManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table bound to the Java class name; Instance, RMWDate and RMWTime all call
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/RMWDateFormatManager", typeof (RMWDateFormatManager));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMWDateFormatManager']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/util/RMWDateFormatManager;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/rangeman/util/RMWDateFormatManager;";
		
		
				// Each read calls the static Java getInstance again and wraps the returned local
				// reference, taking it over.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Util.RMWDateFormatManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMWDateFormatManager']/method[@name='getRMWDate' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat RMWDate {
			[Register ("getRMWDate", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetRMWDateHandler")]
			get {
				const string __id = "getRMWDate.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;";
		
		
				// Calls getRMWDate on this peer's Java object through _members and wraps the
				// result as GDateFormat, taking over its local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='RMWDateFormatManager']/method[@name='getRMWTime' and count(parameter)=0]"
		public virtual unsafe global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat RMWTime {
			[Register ("getRMWTime", "()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;", "GetGetRMWTimeHandler")]
			get {
				const string __id = "getRMWTime.()Lcom/dordario/obvalix2/ext/common/util/GDateFormat;";
		
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Common.Util.GDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
