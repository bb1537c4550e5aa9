using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='HEAD']"
	[Register ("retrofit2/http/HEAD", "", "Retrofit2.Http.IHEADInvoker")]
	public interface IHEAD : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='HEAD']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IHEADInvoker, BindingLibrary.Droid.GravityMaster")]
		string Value ();

	}
}
