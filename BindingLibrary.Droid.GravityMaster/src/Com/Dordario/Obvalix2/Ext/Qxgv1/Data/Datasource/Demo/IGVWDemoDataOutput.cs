using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']"
	[Register ("com/dordario/obvalix2/ext/qxgv1/data/datasource/demo/GVWDemoDataOutput", "", "Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker")]
	public interface IGVWDemoDataOutput : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getAddress' and count(parameter)=0]"
		[Register ("getAddress", "()[Ljava/lang/String;", "GetGetAddressHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetAddress ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getCountoryCode' and count(parameter)=0]"
		[Register ("getCountoryCode", "()[Ljava/lang/String;", "GetGetCountoryCodeHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetCountoryCode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getDateTime' and count(parameter)=0]"
		[Register ("getDateTime", "()[J", "GetGetDateTimeHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		long[] GetDateTime ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getLat' and count(parameter)=0]"
		[Register ("getLat", "()[D", "GetGetLatHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLat ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getLon' and count(parameter)=0]"
		[Register ("getLon", "()[D", "GetGetLonHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		double[] GetLon ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getMemos' and count(parameter)=0]"
		[Register ("getMemos", "()[Ljava/lang/String;", "GetGetMemosHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetMemos ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.qxgv1.data.datasource.demo']/interface[@name='GVWDemoDataOutput']/method[@name='getTitle' and count(parameter)=0]"
		[Register ("getTitle", "()[Ljava/lang/String;", "GetGetTitleHandler:Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Demo.IGVWDemoDataOutputInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] GetTitle ();

	}
}
