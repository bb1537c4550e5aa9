using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/interface[@name='GVWReminderDetailOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/presentation/presenter/reminder/detail/GVWReminderDetailOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutputInvoker")]
	public interface IGVWReminderDetailOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.presentation.presenter.reminder.detail']/interface[@name='GVWReminderDetailOutput']/method[@name='onReminderSettingResults' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReminderSettingResults", "(Z)V", "GetOnReminderSettingResults_ZHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Presentation.Presenter.Reminder.Detail.IGVWReminderDetailOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnReminderSettingResults (bool p0);

	}
}
