using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist']/interface[@name='GroupListOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stamplist/GroupListOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IGroupListOutputInvoker")]
	public interface IGroupListOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stamplist']/interface[@name='GroupListOutput']/method[@name='setGroupListModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.GroupListModel']]"
		[Register ("setGroupListModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupListModel;)V", "GetSetGroupListModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupListModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stamplist.IGroupListOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGroupListModel (Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupListModel p0);

	}
}
