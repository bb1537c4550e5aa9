using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/stampdetail/GroupDetailOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker")]
	public interface IGroupDetailOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='closeInput' and count(parameter)=0]"
		[Register ("closeInput", "()V", "GetCloseInputHandler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void CloseInput ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='finishOutputGPXfile' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='android.net.Uri']]"
		[Register ("finishOutputGPXfile", "(ZLandroid/net/Uri;)V", "GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void FinishOutputGPXfile (bool p0, Android.Net.Uri p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.stampdetail']/interface[@name='GroupDetailOutput']/method[@name='setGroupDetailModel' and count(parameter)=1 and parameter[1][@type='com.dordario.obvalix2.ext.gravitymaster.domain.model.GroupDetailModel']]"
		[Register ("setGroupDetailModel", "(Lcom/dordario/obvalix2/ext/gravitymaster/domain/model/GroupDetailModel;)V", "GetSetGroupDetailModel_Lcom_dordario_obvalix2_ext_gravitymaster_domain_model_GroupDetailModel_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Stampdetail.IGroupDetailOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetGroupDetailModel (Com.Dordario.Obvalix2.Ext.Gravitymaster.Domain.Model.GroupDetailModel p0);

	}
}
