using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.detail']/interface[@name='GVWReminderDataSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/detail/GVWReminderDataSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutputInvoker")]
	public interface IGVWReminderDataSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.detail']/interface[@name='GVWReminderDataSourceOutput']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.Detail.IGVWReminderDataSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnReminderSettingResults (bool p0);

	}
}
