using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Reflect;

namespace Retrofit2
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='retrofit2']/interface[@name='CallAdapter']"
	[Register ("retrofit2/CallAdapter", "", "Retrofit2.ICallAdapterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface ICallAdapter : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='CallAdapter']/method[@name='adapt' and count(parameter)=1 and parameter[1][@type='retrofit2.Call&lt;R&gt;']]"
		[Register ("adapt", "(Lretrofit2/Call;)Ljava/lang/Object;", "GetAdapt_Lretrofit2_Call_Handler:Retrofit2.ICallAdapterInvoker, BindingLibrary.Droid.GravityMaster")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		Java.Lang.Object Adapt (ICall p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='retrofit2']/interface[@name='CallAdapter']/method[@name='responseType' and count(parameter)=0]"
		[Register ("responseType", "()Ljava/lang/reflect/Type;", "GetResponseTypeHandler:Retrofit2.ICallAdapterInvoker, BindingLibrary.Droid.GravityMaster")]
		IType ResponseType ();
	}
}
