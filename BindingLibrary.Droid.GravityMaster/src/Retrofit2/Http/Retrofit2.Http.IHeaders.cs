using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='Headers']"
	[Register ("retrofit2/http/Headers", "", "Retrofit2.Http.IHeadersInvoker")]
	public interface IHeaders : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='Headers']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()[Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IHeadersInvoker, BindingLibrary.Droid.GravityMaster")]
		string[] Value ();

	}
}
