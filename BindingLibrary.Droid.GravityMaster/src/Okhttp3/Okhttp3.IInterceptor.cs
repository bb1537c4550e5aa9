using Android.Runtime;
using Java.Interop;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor']"
	[Register ("okhttp3/Interceptor", "", "Okhttp3.IInterceptorInvoker")]
	public interface IInterceptor : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor']/method[@name='intercept' and count(parameter)=1 and parameter[1][@type='okhttp3.Interceptor.Chain']]"
		[Register ("intercept", "(Lokhttp3/Interceptor$Chain;)Lokhttp3/Response;", "GetIntercept_Lokhttp3_Interceptor_Chain_Handler:Okhttp3.IInterceptorInvoker, BindingLibrary.Droid.GravityMaster")]
		Response Intercept (IInterceptorChain p0);

	}
}
