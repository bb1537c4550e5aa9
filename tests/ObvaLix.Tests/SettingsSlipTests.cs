/*
 * Five facts each hand a private static scenario and a new data folder to AppRun.Apart, and every
 * scenario starts with StartTests.FirstRun, so the app is already past its terms, privacy notice
 * and pairing. The static import of SettingsTests means Tap, Send and Back here are that class's
 * helpers; card work goes through HomeScreenTests' ShowCard, Find and Click. Inputs are followed
 * by Pump so the app handles them before the next assertion. Results are checked on the shown
 * page's type name, on AppSettings and on characteristics read back from the connected watch.
 */
using System;
using System.IO;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;
using static ObvaLix.Tests.SettingsTests;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The settings of a paired watch as a new user goes through them: a model's own settings
    /// pages, a deleted watch, the 12/24-hour display, the date formats and the diagnostic share.
    /// </summary>
    public class SettingsSlipTests
    {
        [Fact]
        public void QXSD9SettingsOpenItsOwnPagesAndItsHandsAreSent()
        {
            AppRun.Apart(typeof(SettingsSlipTests), nameof(OpenTheQXSD9Settings), AppRun.NewDataFolder());
        }

        [Fact]
        public void DeletingTheOnlyWatchLeadsToTheModelSelectAndSettingsListNoWatch()
        {
            AppRun.Apart(typeof(SettingsSlipTests), nameof(DeleteTheOnlyWatch), AppRun.NewDataFolder());
        }

        [Fact]
        public void TwentyFourHourSentFromTheSettingsIsKeptByTheApp()
        {
            AppRun.Apart(typeof(SettingsSlipTests), nameof(SendTwentyFourHour), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheSummerTimeRangeOfACityShowsItsDates()
        {
            AppRun.Apart(typeof(SettingsSlipTests), nameof(ShowTheSummerTimeRange), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheDiagnosticShareOpensThePrivacyPageCopiesTheAddressAndSharesTheZippedSummary()
        {
            AppRun.Apart(typeof(SettingsSlipTests), nameof(ShareTheDiagnostics), AppRun.NewDataFolder());
        }

        static void OpenTheQXSD9Settings(string data)
        {
            // QXSD9 is paired here, so each settings page opened below carries that model's name
            // in its type.
            StartTests.FirstRun(data, "QXSD9");
            // The settings button of QXSD9's home is on the top bar of the page.
            Views(ShownPage()).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATNavigationButton_Right").OnClicked();
            Pump();
            Tap("ATButton_ConnectedWatch");
            // The assertion holds only when QXSD9's own page is shown, not another model's.
            Assert.Equal("SettingsConnectedWatchPageQXSD9", ShownPage().GetType().Name);
            Tap("ATButton_WatchShowSettings");
            Assert.Equal("SettingsDisplayWatchPageQXSD9", ShownPage().GetType().Name);
            // The 24-hour display sent; on the page opened again only the pressure hand changed and
            // sent, and the watch stays on 24 hours.
            Tap("ATButton_DisplayTime");
            // Exactly one dialog must be showing; the option is clicked by its index among the
            // sheet's items, found from the localized text rather than a fixed position.
            var sheet = Android.App.AlertDialog.Showing.Single();
            sheet.Click(Array.IndexOf(sheet.Items, AppResources.display_24h));
            Pump();
            // HomeScreenTests.Click sends the click and pumps, without Send's checks on the
            // button's visibility.
            HomeScreenTests.Click(Views(ShownPage()).OfType<Button>().Single(v => v.AutomationId == "ATButton_Send"));
            Back();
            // The display page is opened again, so the second change starts from what the watch
            // now holds.
            Tap("ATButton_WatchShowSettings");
            Tap("ATButton_Baro");
            sheet = Android.App.AlertDialog.Showing.Single();
            sheet.Click(Array.IndexOf(sheet.Items, AppResources.pressure_difference));
            Pump();
            HomeScreenTests.Click(Views(ShownPage()).OfType<Button>().Single(v => v.AutomationId == "ATButton_Send"));
            // After the second send, which changed only the pressure hand, both the watch's BASIC
            // value and the app's setting for this watch must still say 24 hours.
            Assert.True(new WatchSettingForBasicData(ReadFromTheWatch(WatchConstants.GattTarget.BASIC)).IsSet24H);
            Assert.True(AppSettings.Instance.GetIsSet24H(BLEManager.Instance.ConnectingWatch.Identifier));
            Back();
            Tap("ATButton_ModeCustomize");
            Assert.Equal("SettingsModeCustomizePageQXSD9", ShownPage().GetType().Name);
            Back();

            // The rectangle hand of QXSD9 (its second touch button) moved one step forward and sent.
            Tap("ATButton_AdjustHandset");
            Assert.Equal("AdjustHandsetPageQXSD9", ShownPage().GetType().Name);
            Tap("ATButton_Touch2");
            var fore = Views(ShownPage()).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Fore");
            // OnDown then OnClicked makes one press of the forward button, which moves the hand
            // one step.
            fore.OnDown();
            fore.OnClicked();
            Pump();
            Send();
            // BinaryReader reads the value in little-endian order: a first byte, a UInt16 hand
            // type and an Int16 step count, here 1, Rectangle and 1.
            using (var reader = new BinaryReader(new MemoryStream(ReadFromTheWatch(WatchConstants.GattTarget.HandPosition))))
            {
                Assert.Equal(1, reader.ReadByte());
                Assert.Equal(HandType.Rectangle, (HandType)reader.ReadUInt16());
                Assert.Equal(1, reader.ReadInt16());
            }
        }

        static void DeleteTheOnlyWatch(string data)
        {
            StartTests.FirstRun(data);
            // The watch goes out of range and its link ends.
            Android.Bluetooth.BluetoothDevice.IsWatchInRange = false;
            // With the watch out of range, the dropped link is not made again before the pairing
            // is deleted.
            BLEManager.Instance.DisconnectWatch(BLEManager.Instance.ConnectingWatch.Identifier);
            Pump();
            Tap("ATNavigationButton_Right");
            Tap("ATButton_ConnectedWatch");
            Tap("ATButton_DeletePairing");
            // The delete confirmation is accepted with its positive button.
            Android.App.AlertDialog.Showing.Single().Click((int)Android.Content.DialogButtonType.Positive);
            Pump();

            Assert.Empty(BLEManager.Instance.RegisteredWatches);
            // With no registered watch left, the app falls back to model selection, matched here
            // on the full type name.
            Assert.Equal("ObvaLix.ModelSelectPage", ShownPage().GetType().FullName);
            Tap("ATNavigationButton_Right");
            Assert.Equal("SettingsPage", ShownPage().GetType().Name);
            // The settings list then offers no entry for a connected watch.
            Assert.DoesNotContain(Views(ShownPage()), v => v.AutomationId == "ATButton_ConnectedWatch");
        }

        static void SendTwentyFourHour(string data)
        {
            StartTests.FirstRun(data, "QXSL9");
            string identifier = BLEManager.Instance.ConnectingWatch.Identifier;
            // A freshly paired QXSL9 starts on 12 hours, so the true values checked later come
            // from this send.
            Assert.False(AppSettings.Instance.GetIsSet24H(identifier));
            Tap("ATNavigationButton_Right");
            Tap("ATButton_ConnectedWatch");
            Tap("ATButton_WatchShowSettings");
            // Send then presses the page's send button, asserting that it is visible before and
            // hidden after.
            Views(ShownPage()).OfType<Switch>().Single(v => v.AutomationId == "ATSwitch_Display24h").IsToggled = true;
            Send();

            Assert.True(new WatchSettingForBasicData(ReadFromTheWatch(WatchConstants.GattTarget.BASIC)).IsSet24H);
            Assert.True(AppSettings.Instance.GetIsSet24H(identifier));
        }

        /// <summary>
        /// New York, picked on the world time page, shows the dates of its summer time.
        /// </summary>
        static void ShowTheSummerTimeRange(string data)
        {
            StartTests.FirstRun(data);
            var card = HomeScreenTests.ShowCard(1).CardNavigation.CurrentCard;
            HomeScreenTests.Click(HomeScreenTests.Find<DordarioButton>(card, "ATImage_Disclosure"));
            var worldtime = ShownPage();
            Views(worldtime).OfType<SearchBar>().Single().Text = "New York";
            var list = Views(worldtime).OfType<ListView>().Single();
            // First throws if the list, filtered by the search text, holds no New York.
            var city = list.ItemsSource.Cast<City>().First(c => c.CityName == "New York");
            list.SelectedItem = city;
            // Pump lets the page react to the selection before its rule label is read.
            Pump();

            string range = Views(worldtime).OfType<Label>().Single(v => v.AutomationId == "ATLabel_DstRule").Text;
            // The expected text is built from the city's own DstPeriod, both dates as yyyy/MM/dd
            // joined by " - ".
            Assert.Equal(city.DstPeriod.Begin.ToString("yyyy/MM/dd") + " - " + city.DstPeriod.End.ToString("yyyy/MM/dd"), range);
        }

        static void ShareTheDiagnostics(string data)
        {
            StartTests.FirstRun(data);
            Tap("ATNavigationButton_Right");
            Tap("ATButton_Version");
            Tap("ATButton_Share");
            var share = ShownPage();
            Assert.Equal("AboutSimpleDiagnosticSharePage", share.GetType().Name);

            // The privacy notice, confirmed, is opened in the phone's browser.
            var privacy = Views(share).OfType<Label>().Single(v => v.GestureRecognizers.Count > 0);
            ((TapGestureRecognizer)privacy.GestureRecognizers[0]).SendTapped(privacy);
            // Pump lets the tap's confirmation dialog appear before it is accepted.
            Pump();
            Android.App.AlertDialog.Showing.Single().Click((int)Android.Content.DialogButtonType.Positive);
            Pump();
            // Single holds only because no other launch has gone through the chooser yet; the
            // accepted confirmation opens a view intent.
            var view = Android.App.Launcher.Chooser.Single();
            Assert.Equal(Android.Content.Intent.ActionView, view.Action);
            Assert.StartsWith("https://", view.Data.ToString());

            // The support address is copied to the phone's clipboard.
            Views(share).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == null).OnClicked();
            // The copy control is the only compound control on the page with no AutomationId.
            Pump();
            var clipboard = (Android.Content.ClipboardManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService);
            // The copied text is the first item of the clipboard's primary clip.
            Assert.Equal("support@vendor.example", clipboard.PrimaryClip.GetItemAt(0).Text);

            // Agree and next: the logs, with the diagnostic text, are exported to a zip that is
            // shared through the system's chooser.
            Views(share).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Share").OnClicked();
            Pump();
            // Last, since the chooser still holds the earlier view intent.
            var send = Android.App.Launcher.Chooser.Last();
            Assert.Equal(Android.Content.Intent.ActionSend, send.Action);
            string uri = send.GetParcelableExtra(Android.Content.Intent.ExtraStream).ToString();
            // The text after ".fileprovider/" in the stream URI is used as the file path on disk;
            // a URI ending in ".fileprovider/a/b.zip" yields "a/b.zip".
            string path = uri.Substring(uri.IndexOf(".fileprovider/") + ".fileprovider/".Length);
            // Single requires the zip to hold exactly one entry, the exported text.
            using (var zip = System.IO.Compression.ZipFile.OpenRead(path))
            using (var reader = new StreamReader(zip.Entries.Single().Open()))
            {
                string text = reader.ReadToEnd();
                // The text begins with the phone model and its Android release, each followed by
                // an underscore.
                Assert.StartsWith(Android.OS.Build.Model + "_" + Android.OS.Build.VERSION.Release + "_", text);
                Assert.Contains("Diag==== Summary ===", text);
            }
        }
    }
}
