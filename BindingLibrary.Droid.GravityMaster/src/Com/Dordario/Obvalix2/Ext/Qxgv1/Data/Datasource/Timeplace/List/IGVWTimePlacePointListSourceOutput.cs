using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.timeplace.list']/interface[@name='GVWTimePlacePointListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/list/GVWTimePlacePointListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List.IGVWTimePlacePointListSourceOutputInvoker")]
	public interface IGVWTimePlacePointListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.timeplace.list']/interface[@name='GVWTimePlacePointListSourceOutput']/method[@name='setGVWPointEntityList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='int']]"
		[Register ("setGVWPointEntityList", "(Ljava/util/List;I)V", "GetSetGVWPointEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.List.IGVWTimePlacePointListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGVWPointEntityList (System.Collections.IList p0, int p1);

	}
}
