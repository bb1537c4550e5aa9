using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.list']/interface[@name='GVWReminderListSourceOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/reminder/list/GVWReminderListSourceOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutputInvoker")]
	public interface IGVWReminderListSourceOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.reminder.list']/interface[@name='GVWReminderListSourceOutput']/method[@name='setReminderList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setReminderList", "(Ljava/util/List;)V", "GetSetReminderList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Reminder.List.IGVWReminderListSourceOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetReminderList (System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0);

	}
}
