/*
 * Exposes the Java RouteCreateFromSpotPresenter class to managed code through a single overridable
 * method, LoadData(int). Calls from C# go through _members to the Java loadData(I)V. When Java
 * invokes loadData on an object whose managed type overrides it, the handler named in the Register
 * attribute wraps n_LoadData_I and forwards the call to the override. Only a protected constructor
 * that wraps an existing handle is present, so instances come from Java or from subclasses.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Newroute
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create.newroute']/class[@name='RouteCreateFromSpotPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/newroute/RouteCreateFromSpotPresenter", DoNotGenerateAcw=true)]
	public class RouteCreateFromSpotPresenter : global::Java.Lang.Object {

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
		/// Wraps an existing Java object handle; transfer states whether this peer takes over that
		/// reference.
		/// </summary>
		protected RouteCreateFromSpotPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_loadData_I;
		#pragma warning disable 0169
		static Delegate GetLoadData_IHandler ()
		{
			// The delegate is created once and cached in a static field, so repeated registration
			// reuses one instance and the field keeps it alive.
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Looks up the managed peer for the Java this without taking ownership of the
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Newroute.RouteCreateFromSpotPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LoadData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create.newroute']/class[@name='RouteCreateFromSpotPresenter']/method[@name='loadData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			const string __id = "loadData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Looks up loadData(I)V by the name and signature key in __id and invokes it on this
			// object's Java handle, with p0 as the only argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// JNI class and member lookup for the Java class name given here; class_ref,
		/// ThresholdClass and every call in this type read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/newroute/RouteCreateFromSpotPresenter", typeof (RouteCreateFromSpotPresenter));
	}
}
