using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Retrofit2
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2']/interface[@name='Callback']"
	[Register ("retrofit2/Callback", "", "Retrofit2.ICallbackInvoker")]
	[global::Java.Interop.JavaTypeParametersAttribute (new string [] { "T" })]
	public interface ICallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Callback']/method[@name='onFailure' and count(parameter)=2 and parameter[1][@type='retrofit2.Call&lt;T&gt;'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("onFailure", "(Lretrofit2/Call;Ljava/lang/Throwable;)V", "GetOnFailure_Lretrofit2_Call_Ljava_lang_Throwable_Handler:Retrofit2.ICallbackInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnFailure (ICall p0, Throwable p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Callback']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='retrofit2.Call&lt;T&gt;'] and parameter[2][@type='retrofit2.Response&lt;T&gt;']]"
		[Register ("onResponse", "(Lretrofit2/Call;Lretrofit2/Response;)V", "GetOnResponse_Lretrofit2_Call_Lretrofit2_Response_Handler:Retrofit2.ICallbackInvoker, BindingLibrary.Droid.GravityMaster")]
		void OnResponse (ICall p0, Response p1);

	}
}
