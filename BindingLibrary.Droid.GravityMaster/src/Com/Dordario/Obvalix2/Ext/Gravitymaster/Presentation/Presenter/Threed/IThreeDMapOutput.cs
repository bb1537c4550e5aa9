using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.threed']/interface[@name='ThreeDMapOutput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/presenter/threed/ThreeDMapOutput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.IThreeDMapOutputInvoker")]
	public interface IThreeDMapOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.presenter.threed']/interface[@name='ThreeDMapOutput']/method[@name='setJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setJson", "(Ljava/lang/String;)V", "GetSetJson_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.Presenter.Threed.IThreeDMapOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void SetJson (string p0);

	}
}
