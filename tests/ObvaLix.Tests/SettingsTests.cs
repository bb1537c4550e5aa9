using System;
using System.IO;
using System.Linq;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The settings, as a user reaches them from the home page of the paired watch (QXST8): the
    /// watch's settings written and read back, its hands adjusted, the demo mode and the
    /// diagnostic text.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void AWatchSettingChangedOnItsPageIsWrittenAndReadBackAndAHandAdjustmentIsSent()
        {
            AppRun.Apart(typeof(SettingsTests), nameof(ChangeTheWatchSettings), AppRun.NewDataFolder());
        }

        [Fact]
        public void TheVersionShowsTheDiagnosticTextAndTheDemoModeIsEnteredAndLeft()
        {
            AppRun.Apart(typeof(SettingsTests), nameof(UseTheAppSettings), AppRun.NewDataFolder());
        }

        /// <summary>
        /// A tap on a control of the app, which takes it only while the navigation takes input.
        /// </summary>
        internal static void Tap(string id)
        {
            Assert.True(App.Model.Navigation.IsUserInteractionEnable);
            App.Model.Navigation.Descendants().OfType<DordarioCompoundControl>().Single(v => v.AutomationId == id).OnClicked();
            Pump();
        }

        internal static void Send()
        {
            Assert.True(App.Model.Navigation.IsUserInteractionEnable);
            var send = Views(ShownPage()).OfType<Button>().Single(v => v.AutomationId == "ATButton_Send");
            Assert.True(send.IsVisible);
            ((IButtonController)send).SendClicked();
            Pump();
            Assert.False(send.IsVisible);
        }

        internal static void Back()
        {
            App.Model.Navigation.SendBackButtonPressed();
            Pump();
        }

        /// <summary>
        /// What the watch holds in the characteristic, read as the library reads it.
        /// </summary>
        internal static byte[] ReadFromTheWatch(WatchConstants.GattTarget target)
        {
            var watch = BLEManager.Instance.ConnectingWatch;
            byte[] value = null;
            EventHandler<UpdatedResponseEventArgs> handler = (s, e) => value = e.Target == target ? e.Value : value;
            watch.OnUpdatedResponse += handler;
            watch.ReadCharacteristic(target);
            Pump();
            watch.OnUpdatedResponse -= handler;
            return value;
        }

        static void ChangeTheWatchSettings(string data)
        {
            StartTests.FirstRun(data);
            Tap("ATNavigationButton_Right");
            Assert.Equal("SettingsPage", ShownPage().GetType().Name);
            Tap("ATButton_ConnectedWatch");
            Assert.Equal("SettingsConnectedWatchPageQXST8", ShownPage().GetType().Name);

            // The operation sound, read from the watch, turned on and sent; QXST8 sends the light
            // time of 1.5 seconds with it.
            Tap("ATButton_OperationSound");
            var sound = Views(ShownPage()).OfType<Switch>().Single(v => v.AutomationId == "ATSwitch_OperationSound");
            Assert.False(sound.IsToggled);
            sound.IsToggled = true;
            Send();
            var basic = new WatchSettingForBasicData(ReadFromTheWatch(WatchConstants.GattTarget.BASIC));
            Assert.True(basic.IsOperationSoundOn);
            Assert.Equal(1500, basic.LightTime);
            Back();
            Tap("ATButton_OperationSound");
            Assert.True(Views(ShownPage()).OfType<Switch>().Single(v => v.AutomationId == "ATSwitch_OperationSound").IsToggled);
            Back();

            // The hour hand moved two steps forward and sent.
            Tap("ATButton_AdjustHandset");
            Assert.Equal("AdjustHandsetPageQXSA8", ShownPage().GetType().Name);
            Tap("ATButton_Touch1");
            var fore = Views(ShownPage()).OfType<DordarioCompoundControl>().Single(v => v.AutomationId == "ATButton_Fore");
            for (int i = 0; i < 2; i++)
            {
                fore.OnDown();
                fore.OnClicked();
                Pump();
            }
            Send();
            using (var reader = new BinaryReader(new MemoryStream(ReadFromTheWatch(WatchConstants.GattTarget.HandPosition))))
            {
                Assert.Equal(1, reader.ReadByte());
                Assert.Equal(HandType.HOUR, (HandType)reader.ReadUInt16());
                Assert.Equal(2, reader.ReadInt16());
            }
        }

        static void UseTheAppSettings(string data)
        {
            StartTests.FirstRun(data);
            var watch = BLEManager.Instance.ConnectingWatch;
            Tap("ATNavigationButton_Right");

            // The version: the diagnostic text of the phone, with the paired watch and its
            // connection.
            Tap("ATButton_Version");
            Assert.Equal("AboutSimpleDiagnosticPage", ShownPage().GetType().Name);
            string text = Views(ShownPage()).OfType<Label>().Single(v => v.AutomationId == "ATEntry_Information").Text;
            Assert.StartsWith("=== Summary ===", text);
            Assert.Contains("=== Registered Watches ===\n--- QXST8 ---\nModelName: QXST8\nIdentifier: " + watch.Identifier + "\n", text);
            Assert.Contains("KindOfConnection: " + watch.KindOfConnection + "\n", text);
            Back();

            // The demo mode: the list of models, shown with no permission to ask for (the phone
            // lets the app draw over others). Each of its models opens the home page of QXMZ1
            // (HomePage.Create's default); the demo is entered here with the call that a model's
            // line makes, for the paired model.
            Tap("ATButton_DemoMode");
            Assert.Equal("SettingsDemoModePage", ShownPage().GetType().Name);
            Assert.Empty(Android.App.AlertDialog.Showing);
            Assert.True(App.Model.Navigation.IsUserInteractionEnable);
            App.Model.SetReconnectionEnabled(false);
            App.Model.RequestDemoMode(WatchConstants.WatchModel.QXST8);
            Pump();
            Assert.True(App.Model.IsDemoMode);
            var demo = Assert.IsAssignableFrom<HomePage>(ShownPage());
            Assert.Equal(BLEManager.VIRTUAL_WATCH_IDENTIFIER, demo.Watch.Identifier);
            Assert.Equal(BLEManager.VIRTUAL_WATCH_IDENTIFIER, BLEManager.Instance.ConnectingWatch.Identifier);

            // The back button on the demo's home page leaves it, back to the list, with the
            // paired watch connected again.
            Back();
            Assert.False(App.Model.IsDemoMode);
            Assert.Equal("SettingsDemoModePage", ShownPage().GetType().Name);
            Assert.Same(watch, BLEManager.Instance.ConnectingWatch);
        }
    }
}
