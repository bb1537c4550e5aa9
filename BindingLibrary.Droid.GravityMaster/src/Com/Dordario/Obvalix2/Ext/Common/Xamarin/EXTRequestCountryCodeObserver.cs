/*
 * Exposes the string constants of the Java class EXTRequestCountryCodeObserver to .NET, with each
 * `Register` attribute linking a constant to its Java field name. Because these are C# `const`
 * fields, their values are compiled into the calling assemblies, so a change here only reaches
 * callers once they are rebuilt. The internal constructor stops code outside this assembly from
 * deriving from the abstract class, which leaves only its constants usable there.
 * `EXTRequestCountryCodeObserverConsts` is marked `Obsolete` with error set to true, so any use of
 * it fails to compile, and its private constructor blocks subclassing.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Common.Xamarin
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']"
    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/common/xamarin/EXTRequestCountryCodeObserver", DoNotGenerateAcw = true)]
    public abstract class EXTRequestCountryCodeObserver : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']/field[@name='CODE_CN']"
        [Register("CODE_CN")]
        public const string CodeCn = "CN";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']/field[@name='CODE_KR']"
        [Register("CODE_KR")]
        public const string CodeKr = "KR";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']/field[@name='CODE_OTHER']"
        [Register("CODE_OTHER")]
        public const string CodeOther = "OTH";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']/field[@name='CODE_TW']"
        [Register("CODE_TW")]
        public const string CodeTw = "TW";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.dordario.obvalix2.ext.common.xamarin']/class[@name='EXTRequestCountryCodeObserver']/field[@name='CODE_UNKNOWN']"
        [Register("CODE_UNKNOWN")]
        public const string CodeUnknown = "99";

        internal EXTRequestCountryCodeObserver()
        {
        }
    }

    [global::Android.Runtime.Register("com/dordario/obvalix2/ext/common/xamarin/EXTRequestCountryCodeObserver", DoNotGenerateAcw = true)]
    [global::System.Obsolete("Use the 'EXTRequestCountryCodeObserver' type. This type will be removed in a future release.", true)]
    public abstract class EXTRequestCountryCodeObserverConsts : EXTRequestCountryCodeObserver
    {
        private EXTRequestCountryCodeObserverConsts()
        {
        }
    }
}
