using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.detail']/interface[@name='GVWReminderDetailUseCaseOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/domain/usecase/reminder/detail/GVWReminderDetailUseCaseOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutputInvoker")]
	public interface IGVWReminderDetailUseCaseOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.domain.usecase.reminder.detail']/interface[@name='GVWReminderDetailUseCaseOutput']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Domain.Usecase.Reminder.Detail.IGVWReminderDetailUseCaseOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnReminderSettingResults (bool p0);

	}
}
