using System.Linq;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The start from the launcher: SplashActivity hands on to the expansion-file download screen,
    /// whose download service checks the app's licence first.
    /// </summary>
    public class ExpansionDownloadTests
    {
        [Fact]
        public void AStartFromTheLauncherIsRefusedByTheLicenceCheckAndTheDownloadScreenCloses()
        {
            AppRun.Apart(typeof(ExpansionDownloadTests), nameof(StartFromTheLauncher), AppRun.NewDataFolder());
        }

        /// <summary>
        /// Google Play refuses the licence: the screen shows its failure dialog, MainActivity never
        /// starts, and the dialog's button closes the screen.
        /// </summary>
        static void StartFromTheLauncher(string data)
        {
            Start(data, activity: null);
            var started = Android.App.Launcher.Started;
            Assert.Equal(new[] { typeof(ObvaLix.Droid.SplashActivity), typeof(ObvaLix.Droid.ObbDownloadActivity) }, started.Select(a => a.GetType()));
            var dialog = Android.App.AlertDialog.Showing.Single();
            Assert.Same(started[1], dialog.Context);
            Assert.Equal(Resx.AppResources.please_try_again, dialog.Message);
            Assert.Null(App.Model);

            dialog.Click((int)Android.Content.DialogButtonType.Positive);
            Pump();
            Assert.True(started[1].IsFinishing);
            Assert.Equal(2, started.Count);
        }
    }
}
