using Android.App;
using Android.Content;
using Android.OS;

namespace ObvaLix.Droid
{
    /// <summary>
    /// Shown while the app starts; hands on to MainActivity.
    /// </summary>
    [Activity(NoHistory = true)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartActivity(new Intent(this, typeof(MainActivity)));
            Finish();
        }
    }
}
