using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Retrofit2
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2']/interface[@name='Call']"
	[Register ("retrofit2/Call", "", "Retrofit2.ICallInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICall : IJavaObject, ICloneable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='isCanceled' and count(parameter)=0]"
		bool IsCanceled {
			// This binds retrofit2's isCanceled() as a get-only property. The Java type parameter
			// T is listed only in JavaTypeParameters, so the C# interface itself is not generic.
			// "()Z" gives a boolean. The handler string points at Retrofit2.ICallInvoker, not the
			// okhttp3 invoker of the same short name.
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='isExecuted' and count(parameter)=0]"
		bool IsExecuted {
			// This binds isExecuted() as a get-only property with signature "()Z". The handler
			// must resolve within the Retrofit2 namespace, because Okhttp3.ICall declares members
			// and invoker names that look the same. A wrong namespace here would bind the wrong
			// Java interface.
			[Register ("isExecuted", "()Z", "GetIsExecutedHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Lretrofit2/Call;", "GetCloneHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		ICall Clone ();

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='retrofit2.Callback&lt;T&gt;']]"
		[Register ("enqueue", "(Lretrofit2/Callback;)V", "GetEnqueue_Lretrofit2_Callback_Handler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		void Enqueue (ICallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()Lretrofit2/Response;", "GetExecuteHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		Response Execute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='Call']/method[@name='request' and count(parameter)=0]"
		[Register ("request", "()Lokhttp3/Request;", "GetRequestHandler:Retrofit2.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		Okhttp3.Request Request ();
	}
}
