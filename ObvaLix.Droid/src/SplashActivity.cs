using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace ObvaLix.Droid
{
    /// <summary>
    /// The launcher, shown while the app starts; hands on to ObbDownloadActivity, which starts
    /// MainActivity once the app's expansion files are there.
    /// </summary>
    [Activity(MainLauncher = true, Theme = "@style/SplashTheme", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartActivity(new Intent(this, typeof(ObbDownloadActivity)));
            Finish();
        }
    }
}
