using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Common
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.usecase.common']/interface[@name='MakeGPXfileOutput']"
	[Register ("com/dordario/obvalix2/ext/mudmaster/domain/usecase/common/MakeGPXfileOutput", "", "Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Common.IMakeGPXfileOutputInvoker")]
	public interface IMakeGPXfileOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.mudmaster.domain.usecase.common']/interface[@name='MakeGPXfileOutput']/method[@name='finishOutputGPXfile' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='android.net.Uri']]"
		[Register ("finishOutputGPXfile", "(ZLandroid/net/Uri;)V", "GetFinishOutputGPXfile_ZLandroid_net_Uri_Handler:Com.Dordario.Obvalix2.Ext.Mudmaster.Domain.Usecase.Common.IMakeGPXfileOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		void FinishOutputGPXfile (bool p0, Android.Net.Uri p1);

	}
}
