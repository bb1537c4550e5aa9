using Android.Runtime;
using Java.Interop;

namespace Okhttp3.Internal.Tls
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='okhttp3.internal.tls']/interface[@name='TrustRootIndex']"
	[Register ("okhttp3/internal/tls/TrustRootIndex", "", "Okhttp3.Internal.Tls.ITrustRootIndexInvoker")]
	public interface ITrustRootIndex : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='okhttp3.internal.tls']/interface[@name='TrustRootIndex']/method[@name='findByIssuerAndSignature' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
		[Register ("findByIssuerAndSignature", "(Ljava/security/cert/X509Certificate;)Ljava/security/cert/X509Certificate;", "GetFindByIssuerAndSignature_Ljava_security_cert_X509Certificate_Handler:Okhttp3.Internal.Tls.ITrustRootIndexInvoker, BindingLibrary.Droid.GravityMaster")]
		Java.Security.Cert.X509Certificate FindByIssuerAndSignature (Java.Security.Cert.X509Certificate p0);
	}
}
