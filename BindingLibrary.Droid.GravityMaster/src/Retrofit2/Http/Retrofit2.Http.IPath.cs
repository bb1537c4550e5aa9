using System;
using Android.Runtime;
using Java.Interop;

namespace Retrofit2.Http
{
    /// <summary>
    /// <para>Named replacement in a URL path segment.</para>
    /// </summary>
    /// <java-name>
    /// retrofit2/http/Path
    /// </java-name>
    [global::Android.Runtime.Register("retrofit2/http/Path", "", "Retrofit2.Http.IPathInvoker")]
    public interface IPath : global::Java.Lang.Annotation.IAnnotation
    {

        /// <summary>
        /// <para>Specifies whether the parameter <code>value()</code> is already URL encoded.</para>
        /// </summary>
        /// <java-name>
        /// encoded
        /// </java-name>
        [global::Android.Runtime.Register("encoded", "()Z", "GetEncodedHandler:Retrofit2.Http.IPathInvoker, BindingLibrary.Droid.LorleTix")]
        bool Encoded();

        /// <summary>
        /// <para>Path segment name.</para>
        /// </summary>
        /// <java-name>
        /// value
        /// </java-name>
        [global::Android.Runtime.Register("value", "()Ljava/lang/String;", "GetValueHandler:Retrofit2.Http.IPathInvoker, BindingLibrary.Droid.LorleTix")]
        string Value();
    }
}
