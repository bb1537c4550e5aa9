/*
 * Binds the Java RouteCreateTransferPresenter. The class implements the route-create transfer
 * use-case output interface and is built around an IRouteCreateTransferOutput object. The public
 * constructor creates a new Java instance in three steps: start creation, attach the handle, then
 * finish creation with the output object's handle as the argument. TransferData(int) and
 * OnResult(bool) call the Java methods. Each has a static handler so Java can reach a managed
 * override. All lookups go through the shared static _members.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create']/class[@name='RouteCreateTransferPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferPresenter", DoNotGenerateAcw=true)]
	public class RouteCreateTransferPresenter : global::Java.Lang.Object, global::Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Usecase.Route.Create.IRouteCreateTransferUseCaseOutput {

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
		/// Wraps an existing Java object handle instead of creating one; transfer decides whether
		/// this peer takes over the reference.
		/// </summary>
		protected RouteCreateTransferPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create']/class[@name='RouteCreateTransferPresenter']/constructor[@name='RouteCreateTransferPresenter' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create.RouteCreateTransferOutput']]"
		[Register (".ctor", "(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput;)V", "")]
		public unsafe RouteCreateTransferPresenter (global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.IRouteCreateTransferOutput p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a null Java reference. Otherwise p0 is cast to
				// Java.Lang.Object to get its handle, so an implementation that does not derive
				// from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Allocates the Java object for the one-argument constructor signature. GetType()
				// passes the runtime managed type being constructed instead of a fixed type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput;)V", GetType (), __args);
				// The returned local reference is handed to the peer with TransferLocalRef, so the
				// peer now owns it and it must not be freed here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor once the handle is attached, using the same signature
				// and arguments as the start step.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput;)V", this, __args);
			} finally {
				// Only p0's raw handle went into the argument slot, so p0 is kept reachable until
				// the Java constructor has finished.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_onResult_Z;
		#pragma warning disable 0169
		static Delegate GetOnResult_ZHandler ()
		{
			// Builds the delegate on the first request and caches it in the static field.
			if (cb_onResult_Z == null)
				cb_onResult_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnResult_Z);
			return cb_onResult_Z;
		}

		static void n_OnResult_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Finds the managed object for the Java this without taking ownership, then forwards
			// the boolean from Java to OnResult.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.RouteCreateTransferPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResult (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create']/class[@name='RouteCreateTransferPresenter']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onResult", "(Z)V", "GetOnResult_ZHandler")]
		public virtual unsafe void OnResult (bool p0)
		{
			const string __id = "onResult.(Z)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls onResult(Z)V on this object's Java handle, found by the name and signature key
			// in __id.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_transferData_I;
		#pragma warning disable 0169
		static Delegate GetTransferData_IHandler ()
		{
			// Builds the transferData delegate on the first request and caches it for reuse.
			if (cb_transferData_I == null)
				cb_transferData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_TransferData_I);
			return cb_transferData_I;
		}

		static void n_TransferData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.RouteCreateTransferPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the int from Java to TransferData, which may be a managed override.
			__this.TransferData (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.presentation.presenter.route.create']/class[@name='RouteCreateTransferPresenter']/method[@name='transferData' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("transferData", "(I)V", "GetTransferData_IHandler")]
		public virtual unsafe void TransferData (int p0)
		{
			const string __id = "transferData.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls transferData(I)V on this object's Java handle with p0 as the only argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared JNI lookup for this Java class; class_ref, ThresholdClass, the constructor and
		/// every method call depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferPresenter", typeof (RouteCreateTransferPresenter));
	}
}
