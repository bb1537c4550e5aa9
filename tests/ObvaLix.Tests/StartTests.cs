using System;
using System.IO;
using System.Linq;
using BraroVex;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// Starts the app as the Android host does, the [Application] and the launcher activity of
    /// the Android head, on a clean data folder, and goes through its first run as a user does.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstRunLeadsFromTheTermsThroughThePrivacyNoticeAndPairingToTheHomePage()
        {
            AppRun.Apart(typeof(StartTests), nameof(FirstRun), AppRun.NewDataFolder());
        }

        [Fact]
        public void AStartWithTheTermsAgreedButThePrivacyNoticeUnansweredShowsTheNotice()
        {
            var data = AppRun.NewDataFolder();
            AppRun.Apart(typeof(StartTests), nameof(AgreeToTheTermsOnly), data);
            AppRun.Apart(typeof(StartTests), nameof(StartAgain), data);
        }

        /// <summary>
        /// The terms of use, with the agree button covered until the text is read (the cover is
        /// tapped five times and the alert confirmed), then agreed.
        /// </summary>
        static void AgreeToTheTermsOnly(string data, string model = "QXST8")
        {
            Start(data, model);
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
            Assert.IsType<PrivacyNoticeAgreementPage>(ShownPage());
        }

        static void StartAgain(string data)
        {
            Start(data);
            Assert.IsType<PrivacyNoticeAgreementPage>(ShownPage());
            // Each layout of the navigation bar, also the one that a new title brings, keeps its bottom line.
            var bar = (Layout<View>)ShownPage().NavigationBar.Content;
            var line = bar.Children.OfType<DordarioSeparator>().Single();
            int layouts = 0, lineGone = 0;
            bar.LayoutChanged += (s, e) => { layouts++; lineGone += line.Bounds.Height == 0 ? 1 : 0; };
            ShownPage().NavigationBar.PushTitleView(new Label());
            Pump();
            Assert.True(layouts > 0);
            Assert.Equal(0, lineGone);
        }

        internal static void FirstRun(string data, string model = "QXST8")
        {
            AgreeToTheTermsOnly(data, model);

            // The privacy notice: read (scrolled), the optional consents left off, agreed.
            var notice = Assert.IsType<PrivacyNoticeAgreementPage>(ShownPage());
            Views(notice).OfType<DordarioWebView>().Single().ScrollPosition = new Point(0, 100);
            Pump();
            Views(notice).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Ok").OnClicked();
            Pump();

            Assert.True(AppModel.PrivacySetting.IsAnswered);
            Assert.False(AppSettings.Instance.IsOptionPermitMarketing);
            Assert.Equal("ObvaLix.ModelSelectPage", ShownPage().GetType().FullName);
            Pair(model);
            Assert.Single(DORDARIO_Lib.BLEManager.Instance.RegisteredWatches);
        }

        internal static void Pair(string model)
        {
            // A model is picked; the scan finds the watch in range (it advertises the model), which is
            // registered from the popup, connected, and its home page shown. A model without pages
            // of its own (named as it advertises, e.g. GWF-A1000) gets the factories' default, QXMZ1's.
            string code = model.StartsWith("QX") ? model : "QXMZ1";
            Views(ShownPage()).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_GM5000").OnClicked();
            Pump();
            Assert.StartsWith("BtOnGuidancePage", ShownPage().GetType().Name);
            var popup = App.Model.Navigation.Descendants().OfType<View>().Single(v => v.GetType().Name.StartsWith("DetectWatchPopup"));
            Assert.Equal("DetectWatchPopup" + code, popup.GetType().Name, true);
            popup.Descendants().OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_RegistWatch").OnClicked();
            Pump();
            Assert.Equal("ConnectingPage" + code, ShownPage().GetType().Name, true);
            Pump();

            // The home page is the root; a model may show a first-time walkthrough over it.
            var home = Assert.IsAssignableFrom<HomePage>(App.Model.Navigation.PageAt(0));
            Assert.Equal("HomePage" + code, home.GetType().Name);
            Assert.Equal(model, DORDARIO_Lib.WatchUtils.GetShortModelName(home.Watch.WatchModel));
        }
    }
}
