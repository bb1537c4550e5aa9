/*
 * Binds a Java interface whose one method receives a list of InputDataModel objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata {

	[Register ("com/dordario/obvalix2/ext/rangeman/presentation/presenter/route/create/inputdata/RouteCreateFromInputDataOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata.IRouteCreateFromInputDataOutputInvoker")]
	public partial interface IRouteCreateFromInputDataOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Unlike the other list setters, this one is typed: the Java list in (Ljava/util/List;)V
		/// is exposed as IList&lt;InputDataModel&gt;, so each element is expected to wrap as an
		/// InputDataModel peer.
		/// </summary>
		[Register ("setInputDataModelList", "(Ljava/util/List;)V", "GetSetInputDataModelList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Presentation.Presenter.Route.Create.Inputdata.IRouteCreateFromInputDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetInputDataModelList (global::System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Rangeman.Domain.Model.InputDataModel> p0);
	}
}
