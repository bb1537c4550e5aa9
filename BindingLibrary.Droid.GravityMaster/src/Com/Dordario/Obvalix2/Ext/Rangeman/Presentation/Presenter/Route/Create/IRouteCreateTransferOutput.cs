/*
 * Binds a Java callback interface that reports a single boolean result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create {

	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/RouteCreateTransferOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.IRouteCreateTransferOutputInvoker")]
	public partial interface IRouteCreateTransferOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Signature (Z)V; the connector name after the colon must match a handler on the invoker
		/// type.
		/// </summary>
		[Register ("onResult", "(Z)V", "GetOnResult_ZHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.IRouteCreateTransferOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResult (bool p0);
	}
}
