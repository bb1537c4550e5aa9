using System;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The home page of a paired watch and its cards, driven as a user drives them: the card tabs,
    /// the cards' buttons and the pages they open, read through the labels that they show.
    /// </summary>
    public class HomeScreenTests
    {
        [Fact]
        public void TheCardsSwapTheCitiesAndWriteTheAlarmAndADisconnectReturnsToTheHomePage()
        {
            AppRun.Apart(typeof(HomeScreenTests), nameof(WorldTimeAndUtility), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheGuideOfAnUnconnectedWatchOpensAndReturnsToItsHomePage()
        {
            // The guide card's balloon restarts its cycle on the way back; an app that no longer
            // returns from it is a failure, not a hang.
            foreach (var model in new[] { "QXSL9", "QXGY8", "QXSA8" })
            {
                var run = System.Threading.Tasks.Task.Run(() => AppRun.Apart(typeof(HomeScreenTests), nameof(OpenTheGuideUnconnected), AppRun.NewDataFolder(), model));
                Assert.True(run.Wait(TimeSpan.FromSeconds(120)), "the app's main loop did not come back");
            }
        }

        [Fact]
        public void AQXTF7HomePageLeftForTheSettingsAndShownAgainHearsTheWatchLibraryOnce()
        {
            AppRun.Apart(typeof(HomeScreenTests), nameof(LeaveAndReturn), AppRun.NewDataFolder());
        }

        internal static HomePage ShowCard(int index)
        {
            var home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            var tab = home.CardNavigation.Children.Single(v => v.AutomationId == "ATLabel_Tab" + index);
            ((TapGestureRecognizer)tab.GestureRecognizers[0]).SendTapped(tab);
            Pump();
            Assert.Same(home.CardNavigation.CardItems[index], home.CardNavigation.CurrentCard);
            return home;
        }

        internal static T Find<T>(CardItem card, string id) where T : View
        {
            return card.Elements.SelectMany(e => new[] { e.View }.Concat(e.View.Descendants().OfType<View>()))
                .OfType<T>().Single(v => v.AutomationId == id);
        }

        internal static void Click(Button button)
        {
            ((IButtonController)button).SendClicked();
            Pump();
        }

        /// <summary>
        /// Waits, as a user does, until the app's animations are over and it takes input again.
        /// </summary>
        static void Settle()
        {
            for (int i = 0; i < 10 && !App.Model.Navigation.IsUserInteractionEnable; i++)
            {
                Pump();
            }
        }

        static void Back()
        {
            ShownPage().NavigationBar.LeftButton.OnClicked();
            Pump();
        }

        static void OpenTheGuideUnconnected(string data, string model)
        {
            StartTests.FirstRun(data, model);
            Android.Bluetooth.BluetoothDevice.IsWatchInRange = false;
            BLEManager.Instance.DisconnectWatch(BLEManager.Instance.ConnectingWatch.Identifier);
            Pump();
            var home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            home.CardNavigation.SetCardIndex(0);
            Pump();
            var card = home.CardNavigation.CurrentCard;
            Find<DordarioCompoundControl>(card, "ATButton_Guide").OnClicked();
            Pump();
            Assert.StartsWith("GuideCategoryPage", ShownPage().GetType().Name);
            Settle();
            Back();
            Assert.Same(card, Assert.IsAssignableFrom<HomePage>(ShownPage()).CardNavigation.CurrentCard);
            // The card comes back at once, without its show animation, and is seen again.
            Assert.Equal(1, Find<DordarioCompoundControl>(card, "ATButton_Guide").Opacity);
        }

        static void LeaveAndReturn(string data)
        {
            // The home page, back from its first-time walkthrough, leaves for the settings and
            // returns: the watch library holds no more of its result handlers than before.
            StartTests.FirstRun(data, "QXTF7");
            Assert.Equal("WalkthroughPageQXTF7", ShownPage().GetType().Name);
            SettingsTests.Back();
            Settle();
            var results = typeof(SyvoVik.GarreZo.QXGV1).GetField("OnHomeMenuOnTPResults", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Func<int> handlers = () => ((Delegate)results.GetValue(SyvoVik.GarreZo.QXGV1.Instance)).GetInvocationList().Length;
            int heard = handlers();
            SettingsTests.Tap("ATNavigationButton_Right");
            Assert.Equal("SettingsPage", ShownPage().GetType().Name);
            SettingsTests.Back();
            Settle();
            Assert.Equal("HomePageQXTF7", ShownPage().GetType().Name);
            Assert.Equal(heard, handlers());
        }

        static void WorldTimeAndUtility(string data)
        {
            StartTests.FirstRun(data);
            var watch = BLEManager.Instance.ConnectingWatch;

            // The world time card opens the world time page, where Tokyo is found and set as the
            // watch's world time city.
            var card = ShowCard(1).CardNavigation.CurrentCard;
            Assert.Equal(watch.HTCity.CityName, Find<Label>(card, "ATLabel_HTCity").Text);
            Click(Find<DordarioButton>(card, "ATImage_Disclosure"));
            var worldtime = ShownPage();
            Assert.Equal("WorldtimePage", worldtime.GetType().Name);
            Views(worldtime).OfType<SearchBar>().Single().Text = "Tokyo";
            var list = Views(worldtime).OfType<ListView>().Single();
            list.SelectedItem = list.ItemsSource.Cast<City>().First(c => c.CityName == "Tokyo");
            Click(Views(worldtime).OfType<DordarioButton>().Single(v => v.AutomationId == "ATButton_SetCity"));
            Assert.Equal("Tokyo", watch.WTCity.CityName);
            Settle();
            Back();

            // The card shows the two cities; swap and send exchange them on the card and the watch.
            string home = watch.HTCity.CityName;
            Assert.Same(card, ((HomePage)ShownPage()).CardNavigation.CurrentCard);
            Assert.Equal("Tokyo", Find<Label>(card, "ATLabel_WTCity").Text);
            Find<DordarioImageButton>(card, "ATButton_Swap").OnClicked();
            Settle();
            Click(Find<DordarioButton>(card, "ATButton_Send"));
            Settle();
            Assert.Equal("Tokyo", watch.HTCity.CityName);
            Assert.Equal(home, watch.WTCity.CityName);
            Assert.Equal("Tokyo", Find<Label>(card, "ATLabel_HTCity").Text);
            Assert.Equal(home, Find<Label>(card, "ATLabel_WTCity").Text);

            // The utility card shows the watch's alarm, off at first; the alarm page turns it on
            // at 13:05, writes it and reads it back, and the card shows it in 24-hour time.
            card = ShowCard(2).CardNavigation.CurrentCard;
            Assert.Equal(AppResources.off_a, Find<Label>(card, "ATLabel_AlarmDescription").Text);
            Find<DordarioCompoundControl>(card, "ATButton_Alarm").OnClicked();
            Pump();
            var alarm = Assert.IsType<UtilityAlarmPage>(ShownPage());
            Views(alarm).OfType<Switch>().Single().IsToggled = true;
            Views(alarm).OfType<DordarioTimePickerView>().Single().Time = new TimeSpan(13, 5, 0);
            Click(Views(alarm).OfType<DordarioButton>().Single(v => v.AutomationId == "ATButton_Setting"));
            Back();
            Assert.Equal("13:05", Find<Label>(card, "ATLabel_AlarmDescription").Text);

            // The link to the watch drops while its alarm page is open: the app returns to the home
            // page of the watch, unconnected, on its world time card, which offers no swap; the
            // watch is still in range, so the library connects it again and its home page follows.
            var swap = Find<DordarioImageButton>(((HomePage)ShownPage()).CardNavigation.CardItems[1], "ATButton_Swap");
            Find<DordarioCompoundControl>(card, "ATButton_Alarm").OnClicked();
            Pump();
            Assert.IsType<UtilityAlarmPage>(ShownPage());
            var shown = new System.Collections.Generic.List<string>();
            BLEManager.Instance.OnConnectionStateUpdated += (sender, e) =>
            {
                var page = ShownPage() as HomePage;
                shown.Add(e.ConnectionState + " " + ShownPage().GetType().Name
                    + (page == null ? "" : " " + page.Watch.GetType().Name + " card " + page.CardNavigation.CardIndex + " swap " + swap.Opacity));
            };
            BLEManager.Instance.DisconnectWatch(watch.Identifier);
            Pump();
            Assert.Equal(new[] { "Disconnected HomePageQXST8 RegisteredWatch card 1 swap 0", "CONNECTING ConnectingPageQXST8", "CONNECTED ConnectingPageQXST8" }, shown);
            Pump();

            // The new connection's utility card reads the alarm that was written from the watch.
            card = ShowCard(2).CardNavigation.CurrentCard;
            Assert.IsType<ConnectingWatch>(((HomePage)ShownPage()).Watch);
            Assert.Equal("13:05", Find<Label>(card, "ATLabel_AlarmDescription").Text);
        }
    }
}
