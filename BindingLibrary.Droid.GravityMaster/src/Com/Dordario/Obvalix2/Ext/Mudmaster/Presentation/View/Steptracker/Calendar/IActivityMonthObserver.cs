using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Steptracker.Calendar
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.steptracker.calendar']/interface[@name='ActivityMonthObserver']"
	[Register ("com/dordario/obvalix2/ext/mudmaster/presentation/view/steptracker/calendar/ActivityMonthObserver", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Steptracker.Calendar.IActivityMonthObserverInvoker")]
	public interface IActivityMonthObserver : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.presentation.view.steptracker.calendar']/interface[@name='ActivityMonthObserver']/method[@name='onClickCalendarDay' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.mudmaster.domain.model.ActivityDayModel']]"
		[Register ("onClickCalendarDay", "(Lcom/dordario/obvalix2/ext/mudmaster/domain/model/ActivityDayModel;)Z", "GetOnClickCalendarDay_Lcom_dordario_obvalix2_ext_mudmaster_domain_model_ActivityDayModel_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Presentation.View.Steptracker.Calendar.IActivityMonthObserverInvoker, BindingLibrary.Droid.GravityMaster")]
		bool OnClickCalendarDay (Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Model.ActivityDayModel p0);

	}
}
