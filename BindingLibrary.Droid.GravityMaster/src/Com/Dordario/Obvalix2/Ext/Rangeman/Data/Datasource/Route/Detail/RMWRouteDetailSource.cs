/*
 * Binds a Java class whose operations are mostly static. Count, DeleteData, Save and
 * TransferUpdate call static Java methods and return their results unchanged. LoadData is an
 * instance method that a C# subclass can override and that Java can call back into. Each call
 * turns its C# arguments into JNI values and invokes the method by a key of name and signature.
 * Any local reference the call creates is released in a finally block, so it is freed even when
 * the Java method throws. There is no public constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Detail;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Detail {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/detail/RMWRouteDetailSource", DoNotGenerateAcw=true)]
	public class RMWRouteDetailSource : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/detail/RMWRouteDetailSource", typeof (RMWRouteDetailSource));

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
		/// Used only to wrap an existing Java reference. transfer decides whether the peer takes
		/// over that reference.
		/// </summary>
		protected RMWRouteDetailSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']/method[@name='count' and count(parameter)=0]"
		[Register ("count", "()I", "")]
		public static unsafe int Count ()
		{
			const string __id = "count.()I";

			// Passes null as the argument array because "()I" takes no arguments. The Java int
			// comes back as is.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']/method[@name='deleteData' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("deleteData", "(Ljava/util/List;)Z", "")]
		public static unsafe bool DeleteData (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			const string __id = "deleteData.(Ljava/util/List;)Z";
			// Turns p0 into a local JNI reference to a java.util.List. A null p0 gives a zero
			// handle, which Java receives as null.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Frees the local list reference whether the call returned or threw. KeepAlive
				// keeps p0 reachable until the Java call has finished.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_loadData_I;
		static Delegate GetLoadData_IHandler ()
		{
			// Lazily creates the delegate that Java uses to reach an overriding LoadData, and
			// caches it for reuse.
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the existing C# peer of the Java object and runs its LoadData, which is the
			// override when a C# subclass provides one.
			global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Detail.RMWRouteDetailSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LoadData (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// Virtual dispatch here means a C# override calling base reaches the Java method
			// instead of looping back into itself.
			const string __id = "loadData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']/method[@name='save' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("save", "(ILjava/lang/String;)Z", "")]
		public static unsafe bool Save (int p0, string? p1)
		{
			const string __id = "save.(ILjava/lang/String;)Z";
			// Creates a Java string from p1. A null p1 gives a zero handle, so Java receives null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The two slots must follow the order in "(ILjava/lang/String;)Z": the int first,
				// then the string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Only the string needs releasing. The int argument holds no JNI reference.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.detail']/class[@name='RMWRouteDetailSource']/method[@name='transferUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("transferUpdate", "(I)Z", "")]
		public static unsafe bool TransferUpdate (int p0)
		{
			// "(I)Z" takes one int and returns a boolean, which is passed back unchanged.
			const string __id = "transferUpdate.(I)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

	}
}
