/*
 * Binds a Java callback interface whose one method receives a list and an int; its invoker routes
 * calls between Java and managed implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyActivityListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutputInvoker")]
	public partial interface IRMWMyActivityListSourceOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (Ljava/util/List;I)V takes a java.util.List and a Java int and returns nothing; the list
		/// is untyped here.
		/// </summary>
		[Register ("setRMWActivityEntityList", "(Ljava/util/List;I)V", "GetSetRMWActivityEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyActivityListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetRMWActivityEntityList (global::System.Collections.IList p0, int p1);
	}
}
