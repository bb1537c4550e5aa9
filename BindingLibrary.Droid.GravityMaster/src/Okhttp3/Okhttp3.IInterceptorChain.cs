using Android.Runtime;
using Java.IO;
using Java.Interop;
using Java.Util.Concurrent;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']"
	[Register ("okhttp3/Interceptor$Chain", "", "Okhttp3.IInterceptorChainInvoker")]
	public interface IInterceptorChain : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='call' and count(parameter)=0]"
		[Register ("call", "()Lokhttp3/Call;", "GetCallHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		ICall Call ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='connectTimeoutMillis' and count(parameter)=0]"
		[Register ("connectTimeoutMillis", "()I", "GetConnectTimeoutMillisHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		int ConnectTimeoutMillis ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='connection' and count(parameter)=0]"
		[Register ("connection", "()Lokhttp3/Connection;", "GetConnectionHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		IConnection Connection ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='proceed' and count(parameter)=1 and parameter[1][@type='okhttp3.Request']]"
		[Register ("proceed", "(Lokhttp3/Request;)Lokhttp3/Response;", "GetProceed_Lokhttp3_Request_Handler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		Response Proceed (Request p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='readTimeoutMillis' and count(parameter)=0]"
		[Register ("readTimeoutMillis", "()I", "GetReadTimeoutMillisHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		int ReadTimeoutMillis ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='request' and count(parameter)=0]"
		[Register ("request", "()Lokhttp3/Request;", "GetRequestHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		Request Request ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withConnectTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
		[Register ("withConnectTimeout", "(ILjava/util/concurrent/TimeUnit;)Lokhttp3/Interceptor$Chain;", "GetWithConnectTimeout_ILjava_util_concurrent_TimeUnit_Handler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		IInterceptorChain WithConnectTimeout (int p0, TimeUnit p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withReadTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
		[Register ("withReadTimeout", "(ILjava/util/concurrent/TimeUnit;)Lokhttp3/Interceptor$Chain;", "GetWithReadTimeout_ILjava_util_concurrent_TimeUnit_Handler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		IInterceptorChain WithReadTimeout (int p0, TimeUnit p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='withWriteTimeout' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.concurrent.TimeUnit']]"
		[Register ("withWriteTimeout", "(ILjava/util/concurrent/TimeUnit;)Lokhttp3/Interceptor$Chain;", "GetWithWriteTimeout_ILjava_util_concurrent_TimeUnit_Handler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		IInterceptorChain WithWriteTimeout (int p0, TimeUnit p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Interceptor.Chain']/method[@name='writeTimeoutMillis' and count(parameter)=0]"
		[Register ("writeTimeoutMillis", "()I", "GetWriteTimeoutMillisHandler:Okhttp3.IInterceptorChainInvoker, BindingLibrary.Droid.GravityMaster")]
		int WriteTimeoutMillis ();
	}
}
