using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeCityListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeCityListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutputInvoker")]
	public interface IGVWWorldTimeCityListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeCityListSourceOutput']/method[@name='setCityDataList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setCityDataList", "(Ljava/util/List;)V", "GetSetCityDataList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeCityListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetCityDataList (System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.CityData> p0);

	}
}
