/*
 * Binds a Java interface with one setter that takes only a list, routed through the named invoker
 * type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/tide/RMWTideGraphSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.IRMWTideGraphSourceOutputInvoker")]
	public partial interface IRMWTideGraphSourceOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (Ljava/util/List;)V takes one java.util.List argument and no int, unlike the other list
		/// setters.
		/// </summary>
		[Register ("setRMWPortEntityList", "(Ljava/util/List;)V", "GetSetRMWPortEntityList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Tide.IRMWTideGraphSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetRMWPortEntityList (global::System.Collections.IList p0);
	}
}
