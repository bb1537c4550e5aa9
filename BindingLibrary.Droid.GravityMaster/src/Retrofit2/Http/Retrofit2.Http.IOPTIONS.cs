using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='OPTIONS']"
	[Register ("retrofit2/http/OPTIONS", "", "Retrofit2.Http.IOPTIONSInvoker")]
	public interface IOPTIONS : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='OPTIONS']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IOPTIONSInvoker, BindingLibrary.Droid.GravityMaster")]
		string Value ();

	}
}
