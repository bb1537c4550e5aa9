using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Callback']"
	[Register ("okhttp3/Callback", "", "Okhttp3.ICallbackInvoker")]
	public interface ICallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Callback']/method[@name='onFailure' and count(parameter)=2 and parameter[1][@type='okhttp3.Call'] and parameter[2][@type='java.io.IOException']]"
		[Register ("onFailure", "(Lokhttp3/Call;Ljava/io/IOException;)V", "GetOnFailure_Lokhttp3_Call_Ljava_io_IOException_Handler:Okhttp3.ICallbackInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnFailure (ICall p0, IOException p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Callback']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='okhttp3.Call'] and parameter[2][@type='okhttp3.Response']]"
		[Register ("onResponse", "(Lokhttp3/Call;Lokhttp3/Response;)V", "GetOnResponse_Lokhttp3_Call_Lokhttp3_Response_Handler:Okhttp3.ICallbackInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResponse (ICall p0, Response p1);

	}
}
