using System;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// What waits on the extension modules' Java side: the privacy consent kept by the GDPR
    /// module, and the home cards that read the modules' home menu data.
    /// </summary>
    public class ExtensionModulesTests
    {
        [Fact]
        public void AWithdrawalOfThePrivacyConsentInTheSettingsLeadsBackToThePrivacyNotice()
        {
            AppRun.Apart(typeof(ExtensionModulesTests), nameof(WithdrawTheConsent), AppRun.NewDataFolder());
        }

        [Fact]
        public void ADemoModeRowShowsItsHomePageWithTheMissionCardThatReadsTheModule()
        {
            AppRun.Apart(typeof(ExtensionModulesTests), nameof(ShowADemo), AppRun.NewDataFolder());
        }

        static void Tap(string id)
        {
            App.Model.Navigation.Descendants().OfType<DordarioCompoundControl>().Single(v => v.AutomationId == id).OnClicked();
            Pump();
        }

        static void WithdrawTheConsent(string data)
        {
            StartTests.FirstRun(data);
            Tap("ATNavigationButton_Right");
            Tap("ATButton_PrivacyNotice");
            Assert.Equal("PrivacyNoticeWithdrawPage", ShownPage().GetType().Name);
            ((IButtonController)Views(ShownPage()).OfType<Button>().Single(v => v.AutomationId == "ATButton_Withdraw")).SendClicked();
            Pump();

            Assert.False(AppModel.PrivacySetting.IsAnswered);
            Assert.IsType<PrivacyNoticeAgreementPage>(ShownPage());
            Assert.Equal(1, App.Model.Navigation.CountPages);
        }

        static void ShowADemo(string data)
        {
            StartTests.FirstRun(data);
            Tap("ATNavigationButton_Right");
            Tap("ATButton_DemoMode");
            Tap("ATButton_GWG-1000");

            Assert.True(App.Model.IsDemoMode);
            var home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            Assert.Equal("HomePageQXMZ1", home.GetType().Name);
            Assert.Equal(BLEManager.VIRTUAL_WATCH_IDENTIFIER, home.Watch.Identifier);
            var card = home.CardNavigation.CardItems.Single(c => c.GetType().Name == "HomeMissionStampCardQXMZ1");
            Assert.Contains(card.Elements.SelectMany(e => new[] { e.View }.Concat(e.View.Descendants().OfType<View>())), v => v.AutomationId == "ATButton_AllPoints");
        }
    }
}
