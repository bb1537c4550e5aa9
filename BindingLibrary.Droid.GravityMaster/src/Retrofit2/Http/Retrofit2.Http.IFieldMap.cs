using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;

namespace Retrofit2.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2.http']/interface[@name='FieldMap']"
	[Register ("retrofit2/http/FieldMap", "", "Retrofit2.Http.IFieldMapInvoker")]
	public interface IFieldMap : IJavaObject, IAnnotation
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2.http']/interface[@name='FieldMap']/method[@name='encoded' and count(parameter)=0]"
		[Register ("encoded", "()Z", "GetEncodedHandler:Retrofit2.Http.IFieldMapInvoker, BindingLibrary.Droid.GravityMaster")]
		bool Encoded ();

	}
}
