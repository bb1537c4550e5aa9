using System;
using System.IO;
using System.Linq;
using BraroVex;
using Xamarin.Forms;
using Xunit;

namespace ObvaLix.Tests
{
    /// <summary>
    /// Starts the app as the Android host does, the [Application] and the launcher activity of
    /// the Android head, on a clean data folder, and goes through its first run as a user does.
    /// The app is started once in a process, so the first run is one test.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// On a phone the app's assemblies are loaded before anything asks the DependencyService,
        /// which looks for implementations only once; here other tests may ask first.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void LoadAppAssemblies()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObvaLix.Droid.MainActivity).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyvoVik.Droid.Rangeman.AndroidRangeman).TypeHandle);
        }

        [Fact]
        public void FirstRunLeadsFromTheTermsThroughThePrivacyNoticeToTheModels()
        {
            // The Android files, the Realm databases (in HOME) and the watch library's data (in
            // XDG_DATA_HOME) all go to a new folder.
            var data = Path.Combine(Path.GetTempPath(), "obvalix-start-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ANDROID_DATA_DIR", Path.Combine(data, "android"));
            Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(data, "home")).FullName);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(data, "xdg")).FullName);
            Environment.SetEnvironmentVariable("ANDROID_WATCH_NAME", "QXSB1");

            Android.App.Launcher.Start(typeof(ObvaLix.Droid.MainActivity).Assembly);
            Pump();

            // The terms of use, with the agree button covered until the text is read.
            var terms = Assert.IsType<PrivacyPolicyPage>(ShownPage());
            var web = Views(terms).OfType<WebView>().Single();
            Assert.Contains("<title>Terms of use</title>", ((HtmlWebViewSource)web.Source).Html);
            var cover = Views(terms).Single(v => v.AutomationId == "ATLabel_ReadAll");
            for (int i = 0; i < 5; i++)
            {
                ((TapGestureRecognizer)cover.GestureRecognizers[0]).SendTapped(cover);
            }
            Pump();
            Android.App.AlertDialog.Showing.Single().Click((int)Android.Content.DialogButtonType.Positive);
            Pump();
            Assert.False(cover.IsVisible);
            Views(terms).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Agree").OnClicked();
            Pump();

            Assert.True(AppSettings.Instance.IsEulaAgreed);

            // The privacy notice: read (scrolled), the optional consents left off, agreed.
            var notice = Assert.IsType<PrivacyNoticeAgreementPage>(ShownPage());
            Views(notice).OfType<DordarioWebView>().Single().ScrollPosition = new Point(0, 100);
            Pump();
            Views(notice).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Ok").OnClicked();
            Pump();
            Assert.False(AppModel.PrivacySetting.IsAnswered);
            // The GDPR library (Java, which answers nothing here) reports the consent stored.
            var privacy = DependencyService.Get<SyvoVik.Common.Native.IPrivacy>();
            var observer = (Com.Dordario.Obvalix2.Ext.Common.Gdpr.Xamarin.WatchIFReceptor.IEXTGdprConsentObserver)privacy.GetType()
                .GetField("mObserver", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(privacy);
            observer.SendDatabaseClearResults(true);
            Pump();

            Assert.True(AppModel.PrivacySetting.IsAnswered);
            Assert.False(AppSettings.Instance.IsOptionPermitMarketing);
            Assert.Equal("ObvaLix.ModelSelectPage", ShownPage().GetType().FullName);

            // DEBUG
            Views(ShownPage()).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_GM5000").OnClicked();
            Pump();
            var popup = App.Model.Navigation.Descendants().OfType<View>().Single(v => v.GetType().Name.StartsWith("DetectWatchPopup"));
            System.Console.WriteLine("DEBUG popup " + popup.GetType().Name);
            popup.Descendants().OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_RegistWatch").OnClicked();
            for (int i = 0; i < 5; i++)
            {
                Pump();
                System.Console.WriteLine("DEBUG " + i + " " + ShownPage().GetType().FullName + " dialogs=" + Android.App.AlertDialog.Showing.Count + " " + string.Join(" | ", Views(ShownPage()).Where(v => v.IsVisible).Select(v => v.GetType().Name + ":" + (v.GetType().GetProperty("Text")?.GetMethod?.Invoke(v, null) as string) + ":" + v.AutomationId)).Substring(0, 300));
            }
        }

        static void Pump()
        {
            Android.OS.Looper.MainLooper.Loop(TimeSpan.FromSeconds(1.5));
        }

        static DordarioContentPage ShownPage()
        {
            var navigation = App.Model.Navigation;
            return navigation.PageAt(navigation.CountPages - 1);
        }

        static System.Collections.Generic.IEnumerable<View> Views(DordarioContentPage page)
        {
            return page.PageContent.Descendants().OfType<View>();
        }
    }
}
