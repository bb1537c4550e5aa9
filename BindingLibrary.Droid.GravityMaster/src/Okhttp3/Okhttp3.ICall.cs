using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='Call']"
	[Register ("okhttp3/Call", "", "Okhttp3.ICallInvoker")]
	public interface ICall : IJavaObject, ICloneable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='isCanceled' and count(parameter)=0]"
		bool IsCanceled {
			// Java's isCanceled() is bound as a get-only property. The Register attribute goes on
			// the getter, not the property, because that is where the method is mapped. "()Z"
			// means no arguments and a boolean result. If the attribute is moved or the name
			// changes, the getter no longer connects to the Java method.
			[Register ("isCanceled", "()Z", "GetIsCanceledHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='isExecuted' and count(parameter)=0]"
		bool IsExecuted {
			// isExecuted() is mapped the same way as isCanceled. Its getter carries the Java name
			// and the "()Z" signature, and its handler name must match a method on ICallInvoker.
			// The interface has no setter, so the state can only be read from .NET.
			[Register ("isExecuted", "()Z", "GetIsExecutedHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		void Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='clone' and count(parameter)=0]"
		[Register ("clone", "()Lokhttp3/Call;", "GetCloneHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		ICall Clone ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='enqueue' and count(parameter)=1 and parameter[1][@type='okhttp3.Callback']]"
		[Register ("enqueue", "(Lokhttp3/Callback;)V", "GetEnqueue_Lokhttp3_Callback_Handler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		void Enqueue (ICallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()Lokhttp3/Response;", "GetExecuteHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		Response Execute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='Call']/method[@name='request' and count(parameter)=0]"
		[Register ("request", "()Lokhttp3/Request;", "GetRequestHandler:Okhttp3.ICallInvoker, BindingLibrary.Droid.GravityMaster")]
		Request Request ();
	}
}
