using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeInfoSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/worldtime/GVWWorldTimeInfoSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutputInvoker")]
	public interface IGVWWorldTimeInfoSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.worldtime']/interface[@name='GVWWorldTimeInfoSourceOutput']/method[@name='onWorldTimeInfoResults' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.qxgv1.xamarin.WatchIFReceptor.WTInfoData']]"
		[Register ("onWorldTimeInfoResults", "(Lcom/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor$WTInfoData;)V", "GetOnWorldTimeInfoResults_Lcom_dordario_obvalix2_ext_qxgv1_xamarin_WatchIFReceptor_WTInfoData_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Worldtime.IGVWWorldTimeInfoSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnWorldTimeInfoResults (Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.WTInfoData p0);

	}
}
