using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeHistoryListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeHistoryListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeHistoryListSourceOutputInvoker")]
	public interface IGVWWorldTimeHistoryListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeHistoryListSourceOutput']/method[@name='setGVWHistoryEntityList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setGVWHistoryEntityList", "(Ljava/util/List;)V", "GetSetGVWHistoryEntityList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeHistoryListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGVWHistoryEntityList (System.Collections.IList p0);

	}
}
