using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource']/interface[@name='ExportTileCacheSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/mudmaster/data/datasource/ExportTileCacheSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.IExportTileCacheSourceOutputInvoker")]
	public interface IExportTileCacheSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.data.datasource']/interface[@name='ExportTileCacheSourceOutput']/method[@name='onResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onResult", "(Z)V", "GetOnResult_ZHandler:Com.Dordario.Obvalix2.Ext.Mudmaster.Data.Datasource.IExportTileCacheSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResult (bool p0);

	}
}
