/*
 * Binds a Java class with a single instance method, transferData, which takes an int and returns
 * nothing. Calls from C# to TransferData invoke the Java method virtually through _members. When
 * the Java object's class belongs to a C# subclass, Java calls come back through
 * GetTransferData_IHandler and n_TransferData_I to that subclass's override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Create;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Create {
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/create/RMWRouteCreateTransferSource", DoNotGenerateAcw=true)]
	public class RMWRouteCreateTransferSource : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.create']/class[@name='RMWRouteCreateTransferSource']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/create/RMWRouteCreateTransferSource", typeof (RMWRouteCreateTransferSource));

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
		/// No public constructor is bound, so instances appear only as wrappers for Java objects
		/// that already exist.
		/// </summary>
		protected RMWRouteCreateTransferSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_transferData_I;
		static Delegate GetTransferData_IHandler ()
		{
			// The delegate is built once and then reused for every registration request.
			if (cb_transferData_I == null)
				cb_transferData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_TransferData_I);
			return cb_transferData_I;
		}

		static void n_TransferData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the C# peer without taking over the reference. The null-forgiving operator
			// means a missing peer fails at the TransferData call.
			global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.Create.RMWRouteCreateTransferSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.TransferData (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.data.datasource.route.create']/class[@name='RMWRouteCreateTransferSource']/method[@name='transferData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("transferData", "(I)V", "GetTransferData_IHandler")]
		public virtual unsafe void TransferData (int p0)
		{
			// "(I)V" means one int argument and no result, so the call needs exactly one JNI
			// argument slot.
			const string __id = "transferData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// p0 is passed as a JNI int without any range check on the C# side. Any limits on its
			// value are enforced only by the Java method.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
