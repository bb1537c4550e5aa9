using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Search
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.timeplace.search']/interface[@name='GVWTimePlacePointListSearchOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/search/GVWTimePlacePointListSearchOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Search.IGVWTimePlacePointListSearchOutputInvoker")]
	public interface IGVWTimePlacePointListSearchOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.timeplace.search']/interface[@name='GVWTimePlacePointListSearchOutput']/method[@name='setGVWPointEntityList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setGVWPointEntityList", "(Ljava/util/List;)V", "GetSetGVWPointEntityList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Search.IGVWTimePlacePointListSearchOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGVWPointEntityList (System.Collections.IList p0);

	}
}
