/*
 * Binds a Java callback interface with one method taking a list and an int, dispatched through the
 * invoker named in its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List {

	[Register ("com/dordario/obvalix2/ext/rangeman/data/datasource/myactivity/list/RMWMyPointListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutputInvoker")]
	public partial interface IRMWMyPointListSourceOutput : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Signature (Ljava/util/List;I)V; list elements come through as untyped objects in a
		/// non-generic IList.
		/// </summary>
		[Register ("setRMWPointEntityList", "(Ljava/util/List;I)V", "GetSetRMWPointEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Rangeman.Data.Datasource.Myactivity.List.IRMWMyPointListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetRMWPointEntityList (global::System.Collections.IList p0, int p1);
	}
}
