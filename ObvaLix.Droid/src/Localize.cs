using System.Globalization;
using System.Threading;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.Localize))]

namespace ObvaLix.Droid
{
    /// <summary>
    /// Sets the app's culture to the device's locale, or to a culture that the app names.
    /// </summary>
    public class Localize : ILocalize
    {
        public void SetLocale()
        {
            // Android writes "ja_JP" where .NET writes "ja-JP".
            SetCurrentCultureInfo(Java.Util.Locale.Default.ToString().Replace('_', '-'));
        }

        public void SetCurrentCultureInfo(string cultureName)
        {
            var cultureInfo = new CultureInfo(cultureName);
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        public CultureInfo GetCurrentCultureInfo()
        {
            return CultureInfo.CurrentUICulture;
        }
    }
}
