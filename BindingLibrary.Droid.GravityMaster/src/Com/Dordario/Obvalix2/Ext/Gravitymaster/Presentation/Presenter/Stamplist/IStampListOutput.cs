using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist']/interface[@name='StampListOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/StampListOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IStampListOutputInvoker")]
	public interface IStampListOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist']/interface[@name='StampListOutput']/method[@name='setMissionStampListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.MissionStampListModel']]"
		[Register ("setMissionStampListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/MissionStampListModel;)V", "GetSetMissionStampListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_MissionStampListModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IStampListOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetMissionStampListModel (Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.MissionStampListModel p0);

	}
}
