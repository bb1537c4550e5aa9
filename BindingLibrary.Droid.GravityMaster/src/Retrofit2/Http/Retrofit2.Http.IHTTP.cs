using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='HTTP']"
	[Register ("retrofit2/http/HTTP", "", "Retrofit2.Http.IHTTPInvoker")]
	public interface IHTTP : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='HTTP']/method[@name='hasBody' and count(parameter)=0]"
		bool HasBody {
			// Java's hasBody() is bound as a get-only property with the signature "()Z". The
			// attribute must stay on the getter. Method and Path stay as methods because they are
			// not mapped as getters in Java; turning them into properties would change their
			// mapping to Java.
			[Register ("hasBody", "()Z", "GetHasBodyHandler:Retrofit2.Http.IHTTPInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='HTTP']/method[@name='method' and count(parameter)=0]"
		[Register ("method", "()Ljava/lang/String;", "GetMethodHandler:Retrofit2.Http.IHTTPInvoker, BindingLibrary.Droid.GravityMaster")]
		string Method ();

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='HTTP']/method[@name='path' and count(parameter)=0]"
		[Register ("path", "()Ljava/lang/String;", "GetPathHandler:Retrofit2.Http.IHTTPInvoker, BindingLibrary.Droid.GravityMaster")]
		string Path ();

	}
}
