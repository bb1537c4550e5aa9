using System;
using System.IO;
using System.Linq;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix.Tests
{
    /// <summary>
    /// Runs the app as the Android host does, the [Application] and the launcher activity of the
    /// Android head, on a data folder of its own.
    /// </summary>
    static class AppRun
    {
        /// <summary>
        /// Xamarin.Forms, the Android host and the watch library keep their state in statics: the
        /// app runs in a load context of its own, with its own copy of each, as in its own process.
        /// </summary>
        internal static void Apart(Type testClass, string method, string data, string model = "QXST8")
        {
            var type = new LoadContext().LoadFromAssemblyPath(testClass.Assembly.Location).GetType(testClass.FullName);
            try
            {
                var run = type.GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                run.Invoke(null, run.GetParameters().Length == 1 ? new object[] { data } : new object[] { data, model });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
            }
        }

        class LoadContext : System.Runtime.Loader.AssemblyLoadContext
        {
            protected override System.Reflection.Assembly Load(System.Reflection.AssemblyName name)
            {
                var path = Path.Combine(Path.GetDirectoryName(typeof(AppRun).Assembly.Location), name.Name + ".dll");
                return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
            }
        }

        internal static string NewDataFolder()
        {
            return Path.Combine(Path.GetTempPath(), "obvalix-start-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// The Android files, the Realm databases (in HOME) and the watch library's data (in
        /// XDG_DATA_HOME) all go to the data folder; the watch in range advertises the model's name.
        /// The app starts at MainActivity, behind the expansion-file download's licence check,
        /// unless another activity is named (null: the launcher).
        /// </summary>
        internal static void Start(string data, string model = "QXST8", string activity = "MainActivity")
        {
            Environment.SetEnvironmentVariable("ANDROID_DATA_DIR", Path.Combine(data, "android"));
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(data, "home")).FullName);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(data, "xdg")).FullName);
            Environment.SetEnvironmentVariable("ANDROID_WATCH_NAME", model);
            Android.App.Launcher.Start(typeof(ObvaLix.Droid.MainActivity).Assembly, activity);
            Pump();
        }

        internal static void Pump()
        {
            Android.OS.Looper.MainLooper.Loop(TimeSpan.FromSeconds(1.5));
        }

        internal static DordarioContentPage ShownPage()
        {
            var navigation = App.Model.Navigation;
            return navigation.PageAt(navigation.CountPages - 1);
        }

        internal static System.Collections.Generic.IEnumerable<View> Views(DordarioContentPage page)
        {
            return page.PageContent.Descendants().OfType<View>();
        }
    }
}
