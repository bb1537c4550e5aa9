using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace ObvaLix.Droid
{
    /// <summary>
    /// Starts Xamarin.Forms and shows the app; ObbDownloadActivity starts it. MyApplication starts
    /// the library when this activity is created.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Extra that carries the Intent of a link that opened the app.
        /// </summary>
        public const string UrlActivationIntentExtraName = "UrlActivationIntent";

        private const int RequestCodeActivityResult = 1;
        private const int RequestCodePermissions = 2;

        private Action<Result, Intent> mActivityResultCallback;
        private Action mPermissionsCallback;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            BraroVex.Droid.DordarioPageDialogs.Init(this);
            LoadApplication(new App());
            App.Model.NativeAppInterface = (MyApplication)Application;
        }

        /// <summary>
        /// The callback gets the result of the started activity once.
        /// </summary>
        public void StartActivityForResult(Intent intent, Action<Result, Intent> callback)
        {
            mActivityResultCallback = callback;
            StartActivityForResult(intent, RequestCodeActivityResult);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == RequestCodeActivityResult)
            {
                var callback = mActivityResultCallback;
                mActivityResultCallback = null;
                callback?.Invoke(resultCode, data);
            }
        }

        /// <summary>
        /// Asks for the permissions that the app uses; the callback runs when the user has answered.
        /// </summary>
        public void RequestPermissions(Action callback)
        {
            mPermissionsCallback = callback;
            RequestPermissions(new string[] {
                Android.Manifest.Permission.AccessFineLocation,
                Android.Manifest.Permission.AccessCoarseLocation,
                Android.Manifest.Permission.ReadExternalStorage,
                Android.Manifest.Permission.WriteExternalStorage,
                Android.Manifest.Permission.ReadCalendar,
                Android.Manifest.Permission.WriteCalendar,
            }, RequestCodePermissions);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            if (requestCode == RequestCodePermissions)
            {
                var callback = mPermissionsCallback;
                mPermissionsCallback = null;
                callback?.Invoke();
            }
        }
    }
}
