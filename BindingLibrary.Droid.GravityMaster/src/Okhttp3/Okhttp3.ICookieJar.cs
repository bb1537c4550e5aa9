using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Okhttp3
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3']/interface[@name='CookieJar']"
	[Register ("okhttp3/CookieJar", "", "Okhttp3.ICookieJarInvoker")]
	public interface ICookieJar : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='CookieJar']/method[@name='loadForRequest' and count(parameter)=1 and parameter[1][@type='okhttp3.HttpUrl']]"
		[Register ("loadForRequest", "(Lokhttp3/HttpUrl;)Ljava/util/List;", "GetLoadForRequest_Lokhttp3_HttpUrl_Handler:Okhttp3.ICookieJarInvoker, BindingLibrary.Droid.GravityMaster")]
		IList<Cookie> LoadForRequest (HttpUrl p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3']/interface[@name='CookieJar']/method[@name='saveFromResponse' and count(parameter)=2 and parameter[1][@type='okhttp3.HttpUrl'] and parameter[2][@type='java.util.List']]"
		[Register ("saveFromResponse", "(Lokhttp3/HttpUrl;Ljava/util/List;)V", "GetSaveFromResponse_Lokhttp3_HttpUrl_Ljava_util_List_Handler:Okhttp3.ICookieJarInvoker, BindingLibrary.Droid.GravityMaster")]
		void SaveFromResponse (HttpUrl p0, IList<Cookie> p1);

	}
}
