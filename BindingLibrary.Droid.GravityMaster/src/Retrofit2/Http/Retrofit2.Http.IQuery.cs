using System;
using Android.Runtime;
using Java.Interop;

namespace Retrofit2.Http
{
    /// <summary>
    /// <para>Named query parameter for a <code>GET</code>, <code>POST</code>, or <code>PUT</code> URL.</para>
    /// </summary>
    /// <java-name>
    /// retrofit2/http/Query
    /// </java-name>
    [global::Android.Runtime.Register("retrofit2/http/Query", "", "Retrofit2.Http.IQueryInvoker")]
    public interface IQuery : global::Java.Lang.Annotation.IAnnotation
    {

        /// <summary>
        /// <para>Specifies whether the argument value to the annotated method parameter is already URL encoded.</para>
        /// </summary>
        /// <java-name>
        /// encoded
        /// </java-name>
        [global::Android.Runtime.Register("encoded", "()Z", "GetEncodedHandler:Retrofit2.Http.IQueryInvoker, BindingLibrary.Droid.LorleTix")]
        bool Encoded();

        /// <summary>
        /// <para>The query parameter name.</para>
        /// </summary>
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IQueryInvoker, BindingLibrary.Droid.LorleTix")]
        string Value();
    }
}
