using Android.Runtime;
using Java.Interop;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Authenticator']"
	[Register ("okhttp3/Authenticator", "", "Okhttp3.IAuthenticatorInvoker")]
	public interface IAuthenticator : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Authenticator']/method[@name='authenticate' and count(parameter)=2 and parameter[1][@type='okhttp3.Route'] and parameter[2][@type='okhttp3.Response']]"
		[Register ("authenticate", "(Lokhttp3/Route;Lokhttp3/Response;)Lokhttp3/Request;", "GetAuthenticate_Lokhttp3_Route_Lokhttp3_Response_Handler:Okhttp3.IAuthenticatorInvoker, BindingLibrary.Droid.GravityMaster")]
		Request Authenticate (Route p0, Response p1);

	}
}
