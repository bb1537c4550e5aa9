using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/interface[@name='GeoDataInput']"
	[Register ("com/dordario/obvalix2/ext/gravitymaster/presentation/view/common/GeoDataInput", "", "Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.IGeoDataInputInvoker")]
	public interface IGeoDataInput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/interface[@name='GeoDataInput']/method[@name='onErrorGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onErrorGetGeoData", "(Ljava/lang/String;)V", "GetOnErrorGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.IGeoDataInputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnErrorGetGeoData (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.gravitymaster.presentation.view.common']/interface[@name='GeoDataInput']/method[@name='onSuccessGetGeoData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onSuccessGetGeoData", "(Ljava/lang/String;)V", "GetOnSuccessGetGeoData_Ljava_lang_String_Handler:Com.Dordario.Obvalix2.Ext.Gravitymaster.Presentation.View.Common.IGeoDataInputInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnSuccessGetGeoData (string p0);

	}
}
