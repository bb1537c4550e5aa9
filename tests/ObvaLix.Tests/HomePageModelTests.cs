using System;
using System.Collections.Generic;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The home pages of the models whose cards need their data before they are laid out, the
    /// status card and its graph page, and the watch switch, each from a first run of the app.
    /// </summary>
    public class HomePageModelTests
    {
        [Fact]
        public void AQXGV1HomePageIsLaidOutAfterItsWorldTimeCardHasTheWatchsCities()
        {
            AppRun.Apart(typeof(HomePageModelTests), nameof(WorldTimeCities), AppRun.NewDataFolder(), "QXGV1");
        }

        [Fact]
        public void AQXSA8HomePageLaysOutItsIntervalCardBeforeItFirstAppears()
        {
            AppRun.Apart(typeof(HomePageModelTests), nameof(IntervalCardLaidOut), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheStatusCardOfAQXSV3HomePageDrawsTheSelfAdjustmentsOfAWatchThatReportsNoDayYet()
        {
            AppRun.Apart(typeof(HomePageModelTests), nameof(StatusCard), AppRun.NewDataFolder(), "QXSV3");
        }

        [Fact]
        public void AQXUS9HomePageKeepsTheLogOfItsFirstSelfCheck()
        {
            AppRun.Apart(typeof(HomePageModelTests), nameof(SelfCheckLog), AppRun.NewDataFolder(), "QXUS9");
        }

        [Fact]
        public void TheStatusPageShowsTheSelfAdjustAndSelfChargeGraphs()
        {
            AppRun.Apart(typeof(HomePageModelTests), nameof(StatusPage), AppRun.NewDataFolder(), "QXSV3");
        }

        [Fact]
        public void ChoosingTheOtherRegisteredWatchOnAnUnconnectedHomePageShowsItsHomePage()
        {
            var data = AppRun.NewDataFolder();
            try
            {
                AppRun.Apart(typeof(StartTests), nameof(StartTests.FirstRun), data);
                Environment.SetEnvironmentVariable("ANDROID_WATCH_ADDRESS", "00:00:00:00:00:02");
                AppRun.Apart(typeof(HomePageModelTests), nameof(AddWatch), data, "QXGV1");
                Environment.SetEnvironmentVariable("ANDROID_WATCH_ADDRESS", "00:00:00:00:00:03");
                AppRun.Apart(typeof(HomePageModelTests), nameof(SwitchWatch), data);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANDROID_WATCH_ADDRESS", null);
            }
        }

        static T Find<T>(Element parent, string id) where T : View
        {
            return parent.Descendants().OfType<T>().First(v => v.AutomationId == id);
        }

        static void WorldTimeCities(string data, string model)
        {
            StartTests.FirstRun(data, model);
            var home = (HomePage)ShownPage();
            var watch = (ConnectingWatch)home.Watch;
            Assert.Equal(watch.HTCity.CityName, Find<Label>(Find<View>(home.PageContent, "ATView_HomeTime"), "ATLabel_City").Text);
            Assert.Equal(watch.WTCity.CityName, Find<Label>(Find<View>(home.PageContent, "ATView_WorldTime"), "ATLabel_City").Text);
        }

        /// <summary>
        /// The home page of a QXSA8 is laid out as its navigation shows it, before its interval
        /// card (not the first one shown) has been given an interval name.
        /// </summary>
        static void IntervalCardLaidOut(string data)
        {
            StartTests.FirstRun(data);
            var navigation = App.Model.Navigation;
            var home = HomePage.Create(new RegisteredWatch("00:00:00:00:00:09", WatchConstants.WatchModel.QXSA8), false);
            home.Navigation = navigation;
            home.RequestSetSize(navigation.Width, navigation.Height);
            Assert.Equal("", Find<Label>(home.PageContent, "ATLabel_Interval").Text);
        }

        /// <summary>
        /// The watch in range has adjusted itself on each of the last three days and has been
        /// charged once; the app is then run for the first time and pairs it.
        /// </summary>
        static void FirstRunWithStatus(string data, string model)
        {
            Environment.SetEnvironmentVariable("ANDROID_WATCH_NAME", model);
            var status = new List<byte> { 3 };
            for (int days = 2; days >= 0; days--)
            {
                DateTime date = DateTime.Now.Date.AddDays(-days);
                status.AddRange(BitConverter.GetBytes(date.Year * 10000 + date.Month * 100 + date.Day));
                status.AddRange(new byte[] { 2, (byte)(days == 2 ? 1 : 0) });
            }
            WatchConnectionTests.SetWatchStatus("00:00:00:00:00:01", status.ToArray());
            StartTests.FirstRun(data, model);
        }

        static void StatusCard(string data, string model)
        {
            StartTests.FirstRun(data, model);
            var home = (HomePage)ShownPage();
            Assert.Equal("HomeStatusCard", home.CardNavigation.CurrentCard.GetType().Name);
            Assert.NotEmpty(home.PageContent.Descendants().OfType<DordarioHomeStatusGraphView>().First().GraphData);
        }

        static void SelfCheckLog(string data, string model)
        {
            StartTests.FirstRun(data, model);
            var home = (HomePage)App.Model.Navigation.PageAt(0);
            Assert.Single(AppSettings.Instance.GetSelfCheckList(home.Watch.Identifier));
        }

        static void StatusPage(string data, string model)
        {
            FirstRunWithStatus(data, model);
            var home = (HomePage)ShownPage();
            Find<DordarioCompoundControl>(home.PageContent, "ATButton_Adjust").OnClicked();
            Pump();
            var page = ShownPage();
            Assert.Equal("HomeSatusPage", page.GetType().Name);
            // The self-adjust and the self-charge graph each end on today's line.
            string today = DateTime.Now.ToString(Resx.AppResources.mmm_dd, new System.Globalization.CultureInfo("en-US"));
            var graphs = Views(page).OfType<DordarioGraphView>().ToList();
            Assert.Equal(2, graphs.Count);
            Assert.All(graphs, g => Assert.Equal(today, g.Children.OfType<Label>().Last(l => l.Text != null && l.Text.Length > 2).Text));
        }

        /// <summary>
        /// The app starts on the home page of the watch paired first, which is not in range; a new
        /// watch is paired from the select-watch overlay.
        /// </summary>
        static void AddWatch(string data, string model)
        {
            Start(data, model);
            var home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            Assert.IsType<RegisteredWatch>(home.Watch);
            Find<DordarioImageButton>(home.NavigationBar.Content, "ATButton_Exchange").OnClicked();
            Pump();
            Find<DordarioCompoundControl>(App.Model.Navigation, "ATButton_" + Resx.AppResources.connect_to_new_watch).OnClicked();
            Pump();
            StartTests.Pair(model);
            Assert.Equal(2, BLEManager.Instance.RegisteredWatches.Count);
        }

        /// <summary>
        /// Neither watch is in range: the app starts on the home page of the watch paired last,
        /// and the other one is chosen in the select-watch overlay.
        /// </summary>
        static void SwitchWatch(string data)
        {
            Start(data);
            var home = (HomePage)ShownPage();
            Assert.Equal(WatchConstants.WatchModel.QXGV1, home.Watch.WatchModel);
            Find<DordarioImageButton>(home.NavigationBar.Content, "ATButton_Exchange").OnClicked();
            Pump();
            var other = BLEManager.Instance.RegisteredWatches.Single(w => w.WatchModel == WatchConstants.WatchModel.QXST8);
            Find<DordarioCompoundControl>(App.Model.Navigation, "ATButton_" + WatchUtils.GetShortModelName(other.WatchModel)).OnClicked();
            Pump();
            Assert.Equal(other.Identifier, ((HomePage)ShownPage()).Watch.Identifier);
            Assert.Equal(1, App.Model.Navigation.CountPages);
        }
    }
}
