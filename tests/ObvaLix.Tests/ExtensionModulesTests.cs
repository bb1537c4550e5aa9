using System;
using System.IO;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;
using static ObvaLix.Tests.SettingsTests;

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
            // nameof keeps the scenario name in step with a rename of the method.
            AppRun.Apart(typeof(ExtensionModulesTests), nameof(WithdrawTheConsent), AppRun.NewDataFolder());
        }

        [Fact]
        public void ADemoModeRowShowsItsHomePageWithTheMissionCardThatReadsTheModule()
        {
            AppRun.Apart(typeof(ExtensionModulesTests), nameof(ShowADemo), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheIntervalAndStopwatchCardsOfAQXSA8ShowWhatTheWatchHolds()
        {
            AppRun.Apart(typeof(ExtensionModulesTests), nameof(ShowTheWatchsIntervalAndStopwatch), AppRun.NewDataFolder(), "QXSA8");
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
            // After the withdrawal, the agreement page is the only page left in the stack.
            Assert.Equal(1, App.Model.Navigation.CountPages);
        }

        /// <summary>
        /// The watch holds an interval of 3 sets of 1'30" and 0'45" (the interval timer
        /// characteristic 0x80) and the splits 1'05" and 2'10" of its stopwatch (0x81), in the
        /// watch library's layout; the app is then run for the first time and pairs it.
        /// </summary>
        static void ShowTheWatchsIntervalAndStopwatch(string data, string model)
        {
            Environment.SetEnvironmentVariable("ANDROID_WATCH_NAME", model);
            var interval = new MemoryStream();
            var writer = new BinaryWriter(interval);
            // The layout is the set count, then five entries, each an int 1 and a length-prefixed
            // string. Only the first two entries are non-zero: 3 × (1'30" + 0'45") = 3 × 135 s =
            // 405 s, shown as 0:06'45".
            writer.Write(3);
            foreach (string time in new[] { "01:30", "00:45", "00:00", "00:00", "00:00" })
            {
                writer.Write(1);
                writer.Write(time);
            }
            WatchConnectionTests.SetWatchStatus("00:00:00:00:00:01", interval.ToArray(), "26eb8100-b012-49a8-b1f8-394fb2032b0f");
            var stopWatch = new MemoryStream();
            writer = new BinaryWriter(stopWatch);
            // The layout is a flag, then ten split strings. Only the first two are non-zero, so
            // the assertion takes just two labels.
            writer.Write(true);
            foreach (string time in new[] { "00:01:05", "00:02:10" }.Concat(Enumerable.Repeat("00:00:00", 8)))
            {
                writer.Write(time);
            }
            WatchConnectionTests.SetWatchStatus("00:00:00:00:00:01", stopWatch.ToArray(), "26eb8200-b012-49a8-b1f8-394fb2032b0f");
            StartTests.FirstRun(data, model);

            var home = (HomePage)App.Model.Navigation.PageAt(0);
            // Card 2 shows the interval total and card 3 the stopwatch splits.
            home.CardNavigation.SetCardIndex(2, false);
            Pump();
            Assert.Equal("0:06'45\"", Views(home).OfType<Label>().Single(v => v.AutomationId == "ATLabel_TotalTime").Text);
            home.CardNavigation.SetCardIndex(3, false);
            Pump();
            Assert.Equal(new[] { "0:01'05\"", "0:02'10\"" }, Views(home).OfType<Label>().Where(v => v.AutomationId?.StartsWith("ATLabel_SplitTime") == true).Select(v => v.Text).Take(2));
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
            // Demo mode binds the home page to the virtual watch, not a paired one.
            Assert.Equal(BLEManager.VIRTUAL_WATCH_IDENTIFIER, home.Watch.Identifier);
            var card = home.CardNavigation.CardItems.Single(c => c.GetType().Name == "HomeMissionStampCardQXMZ1");
            // The button may sit deep inside a card element, so each element's view and all its
            // descendants are searched.
            Assert.Contains(card.Elements.SelectMany(e => new[] { e.View }.Concat(e.View.Descendants().OfType<View>())), v => v.AutomationId == "ATButton_AllPoints");
        }
    }
}
