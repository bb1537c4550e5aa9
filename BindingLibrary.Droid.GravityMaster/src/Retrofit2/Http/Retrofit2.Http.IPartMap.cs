using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Retrofit2.Http
{
    /// <summary>
    /// <para>Named pair for the value of a multipart request.</para>
    /// </summary>
    /// <java-name>
    /// retrofit2/http/PartMap
    /// </java-name>
    [global::Android.Runtime.Register("retrofit2/http/PartMap", "", "Retrofit2.Http.IPartMapInvoker")]
    public interface IPartMap : global::Java.Lang.Annotation.IAnnotation
    {

        /// <summary>
        /// <para>The <code>Content-Transfer-Encoding</code> of this part.</para>
        /// </summary>
        /// <java-name>
        /// encoding
        /// </java-name>
        [global::Android.Runtime.Register("encoding", "()Ljava/lang/String;", "GetEncodingHandler:Retrofit2.Http.IPartMapInvoker, BindingLibrary.Droid.LorleTix")]
        string Encoding();
    }
}
