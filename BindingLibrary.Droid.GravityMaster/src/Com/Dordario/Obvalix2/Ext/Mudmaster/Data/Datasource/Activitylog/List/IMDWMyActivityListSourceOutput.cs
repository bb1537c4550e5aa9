using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource.activitylog.list']/interface[@name='MDWMyActivityListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/mudmaster/data/datasource/activitylog/list/MDWMyActivityListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyActivityListSourceOutputInvoker")]
	public interface IMDWMyActivityListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource.activitylog.list']/interface[@name='MDWMyActivityListSourceOutput']/method[@name='setRMWActivityEntityList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='int']]"
		[Register ("setRMWActivityEntityList", "(Ljava/util/List;I)V", "GetSetRMWActivityEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyActivityListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetRMWActivityEntityList (System.Collections.IList p0, int p1);

	}
}
