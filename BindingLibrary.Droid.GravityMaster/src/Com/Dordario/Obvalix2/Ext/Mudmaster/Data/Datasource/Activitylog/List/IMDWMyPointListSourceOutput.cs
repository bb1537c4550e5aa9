using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource.activitylog.list']/interface[@name='MDWMyPointListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/mudmaster/data/datasource/activitylog/list/MDWMyPointListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyPointListSourceOutputInvoker")]
	public interface IMDWMyPointListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource.activitylog.list']/interface[@name='MDWMyPointListSourceOutput']/method[@name='setMDWPointEntityList' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='int']]"
		[Register ("setMDWPointEntityList", "(Ljava/util/List;I)V", "GetSetMDWPointEntityList_Ljava_util_List_IHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.Activitylog.List.IMDWMyPointListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMDWPointEntityList (System.Collections.IList p0, int p1);

	}
}
