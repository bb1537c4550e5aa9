using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.list']/interface[@name='GVWReminderListUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/list/GVWReminderListUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutputInvoker")]
	public interface IGVWReminderListUseCaseOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.list']/interface[@name='GVWReminderListUseCaseOutput']/method[@name='setGVWReminderDataList' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setGVWReminderDataList", "(Ljava/util/List;)V", "GetSetGVWReminderDataList_Ljava_util_List_Handler:Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.List.IGVWReminderListUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGVWReminderDataList (System.Collections.Generic.IList<Com.Dordario.Obvalix2.Ext.Qxgv1.Xamarin.WatchIFReceptor.RMData> p0);

	}
}
