/*
 * Wraps a Java class so C# code can read and write its boolean FirstTime flag and get its shared
 * instance through JNI. Calls from C# go through _members, which finds each Java method by a key
 * made of its name and signature and then invokes it on the Java object behind this peer. Java can
 * also call back into a C# subclass that overrides FirstTime. The runtime asks for
 * GetIsFirstTimeHandler or GetSetFirstTime_ZHandler by the name given in each accessor's Register
 * attribute. The n_ methods then map the native this pointer back to its C# peer before they touch
 * FirstTime.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/RMWMyActivitySource", DoNotGenerateAcw=true)]
	public class RMWMyActivitySource : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.myactivity']/class[@name='RMWMyActivitySource']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/RMWMyActivitySource", typeof (RMWMyActivitySource));

		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved. Every use of this type
		/// shares that handle, so callers must not release it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JniPeerMembers compares an instance's runtime type with ThresholdType to choose between
		/// a virtual call and a call to the Java implementation itself. This lets a C# subclass
		/// that overrides FirstTime call base without re-entering its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor takes an existing Java reference, so a C# instance exists only as a
		/// wrapper for a Java object, for example one returned by Instance. transfer tells the base
		/// class whether to take over the incoming reference or leave it with the caller.
		/// </summary>
		protected RMWMyActivitySource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_isFirstTime;
		/// <summary>
		/// Creates the marshalling delegate on first request and caches it in the static field, so
		/// later requests return the same delegate.
		/// </summary>
		static Delegate GetIsFirstTimeHandler ()
		{
			if (cb_isFirstTime == null)
				cb_isFirstTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstTime);
			return cb_isFirstTime;
		}

		static bool n_IsFirstTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the Java caller's JNI frame, and the lookup
			// returns the existing C# peer for that object.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstTime;
		}

		static Delegate? cb_setFirstTime_Z;
		static Delegate GetSetFirstTime_ZHandler ()
		{
			if (cb_setFirstTime_Z == null)
				cb_setFirstTime_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFirstTime_Z);
			return cb_setFirstTime_Z;
		}

		static void n_SetFirstTime_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FirstTime = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.myactivity']/class[@name='RMWMyActivitySource']/method[@name='isFirstTime' and count(parameter)=0]"
		public virtual unsafe bool FirstTime {
			[Register ("isFirstTime", "()Z", "GetIsFirstTimeHandler")]
			get {
				// The key is the method name, a dot, then the JNI signature: "()Z" means no
				// arguments and a boolean result.
				const string __id = "isFirstTime.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setFirstTime", "(Z)V", "GetSetFirstTime_ZHandler")]
			set {
				const string __id = "setFirstTime.(Z)V";
				// One stack slot holds the boolean argument. It lives only for the duration of
				// this call, matching the single Z in "(Z)V".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.myactivity']/class[@name='RMWMyActivitySource']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource? Instance {
			[Register ("getInstance", "()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/RMWMyActivitySource;", "")]
			get {
				const string __id = "getInstance.()Lcom/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/RMWMyActivitySource;";

				// Static call with no arguments. TransferLocalRef hands the returned local
				// reference to GetObject, which releases it after finding or creating the peer. A
				// null Java result gives null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.RMWMyActivitySource> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
