using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='POST']"
	[Register ("retrofit2/http/POST", "", "Retrofit2.Http.IPOSTInvoker")]
	public interface IPOST : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='POST']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IPOSTInvoker, BindingLibrary.Droid.GravityMaster")]
		string Value ();

	}
}
