using Android.Runtime;
using Java.Interop;

namespace Retrofit2.Http
{
    /// <summary>
    /// <para>Query parameter keys and values appended to a <code>GET</code>, <code>POST</code>, or <code>PUT</code> URL.</para>
    /// </summary>
    /// <java-name>
    /// retrofit2/http/QueryMap
    /// </java-name>
    [global::Android.Runtime.Register("retrofit2/http/QueryMap", "", "Retrofit2.Http.IQueryMapInvoker")]
    public interface IQueryMap : global::Java.Lang.Annotation.IAnnotation
    {

        /// <summary>
        /// <para>Specifies whether the argument value to the annotated method parameter is already URL encoded.</para>
        /// </summary>
        /// <java-name>
        /// encoded
        /// </java-name>
        [global::Android.Runtime.Register("encoded", "()Z", "GetEncodedHandler:Retrofit2.Http.IQueryMapInvoker, BindingLibrary.Droid.LorleTix")]
        bool Encoded();
    }
}
