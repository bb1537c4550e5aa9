using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='PATCH']"
	[Register ("retrofit2/http/PATCH", "", "Retrofit2.Http.IPATCHInvoker")]
	public interface IPATCH : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='PATCH']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IPATCHInvoker, BindingLibrary.Droid.GravityMaster")]
		string Value ();

	}
}
