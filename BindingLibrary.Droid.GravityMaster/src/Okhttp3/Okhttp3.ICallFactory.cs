using Android.Runtime;
using Java.Interop;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Call.Factory']"
	[Register ("okhttp3/Call$Factory", "", "Okhttp3.ICallFactoryInvoker")]
	public interface ICallFactory : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call.Factory']/method[@name='newCall' and count(parameter)=1 and parameter[1][@type='okhttp3.Request']]"
		[Register ("newCall", "(Lokhttp3/Request;)Lokhttp3/Call;", "GetNewCall_Lokhttp3_Request_Handler:Okhttp3.ICallFactoryInvoker, BindingLibrary.Droid.GravityMaster")]
		ICall NewCall (Request p0);

	}
}
