/*
 * Binds a Java interface with a single list-and-int setter, reached from Java through the invoker
 * type named in the Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/route/list/RMWRouteListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List.IRMWRouteListSourceOutputInvoker")]
	public partial interface IRMWRouteListSourceOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Matches (Ljava/util/List;I)V: the java.util.List is exposed as a non-generic IList, and
		/// the int as p1.
		/// </summary>
		[Register ("setRMWCustomRouteEntityList", "(Ljava/util/List;I)V", "GetSetRMWCustomRouteEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Route.List.IRMWRouteListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetRMWCustomRouteEntityList (global::System.Collections.IList p0, int p1);
	}
}
