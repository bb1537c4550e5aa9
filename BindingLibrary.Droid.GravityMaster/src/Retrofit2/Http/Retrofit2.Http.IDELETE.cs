using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='DELETE']"
	[Register ("retrofit2/http/DELETE", "", "Retrofit2.Http.IDELETEInvoker")]
	public interface IDELETE : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='DELETE']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IDELETEInvoker, BindingLibrary.Droid.GravityMaster")]
		string Value ();

	}
}
