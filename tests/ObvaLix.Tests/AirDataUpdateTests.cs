using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// The watch data update prompts of the connecting page: the update server stand-in holds a
    /// file for the paired watch's model (QXST8), and the app, started again, connects the watch.
    /// </summary>
    public class AirDataUpdateTests
    {
        [Fact]
        public void NoLeavesTheWatchAsItWasAndYesWritesTheDataTheWatchRestartsAndTheNextConnectDoesNotAsk()
        {
            var data = NewDataFolder();
            AppRun.Apart(typeof(StartTests), nameof(StartTests.FirstRun), data);
            AppRun.Apart(typeof(AirDataUpdateTests), nameof(AnswerNoThenYes), data);
        }

        [Fact]
        public void ACancelDuringTheWritingShowsTheCancelledMessage()
        {
            var data = NewDataFolder();
            AppRun.Apart(typeof(StartTests), nameof(StartTests.FirstRun), data);
            AppRun.Apart(typeof(AirDataUpdateTests), nameof(CancelTheWriting), data);
        }

        /// <summary>
        /// The server holds version 2 of the data; the app starts and connects the paired watch.
        /// </summary>
        static void StartWithData(string data, string airData)
        {
            var folder = Directory.CreateDirectory(Path.Combine(data, "airdata")).FullName;
            File.WriteAllBytes(Path.Combine(folder, airData + "-QXST8-2.bin"), Enumerable.Range(0, 2000).Select(i => (byte)i).ToArray());
            Environment.SetEnvironmentVariable("AIR_DATA_SERVER_DIR", folder);
            Start(data);
        }

        /// <summary> The update question on the connecting page, answered. </summary>
        static void Answer(string message, DialogButtonType button)
        {
            Assert.Equal("ConnectingPageQXST8", ShownPage().GetType().Name);
            var question = Assert.Single(AlertDialog.Showing);
            Assert.Equal(AppResources.do_you_want_to_update, question.Title);
            Assert.Equal(message, question.Message);
            question.Click((int)button);
            Pump();
        }

        /// <summary> The message shown once the update ends, confirmed; the home page follows. </summary>
        static void Confirm(string message)
        {
            var shown = Assert.Single(AlertDialog.Showing);
            Assert.Equal(message, shown.Message);
            shown.Click((int)DialogButtonType.Negative);
            Home();
        }

        /// <summary> The connecting page ends its animation and the home page follows. </summary>
        static void Home()
        {
            for (int i = 0; i < 5 && ShownPage().GetType().Name.StartsWith("ConnectingPage"); i++)
            {
                Pump();
            }
            Assert.Equal("HomePageQXST8", ShownPage().GetType().Name);
            Assert.Equal(DORDARIO_Lib.Native.ConnectionState.CONNECTED, BLEManager.Instance.ConnectionState);
        }

        /// <summary>
        /// The link drops; the watch advertises again and the reconnection scan of the home page
        /// finds it.
        /// </summary>
        static void Reconnect()
        {
            BLEManager.Instance.DisconnectWatch(BLEManager.Instance.ConnectingWatch.Identifier);
            Pump();
            App.Model.SetReconnectionEnabled(true);
            Pump();
        }

        static void AnswerNoThenYes(string data)
        {
            try
            {
                StartWithData(data, "Rom");
                Answer(AppResources.confirmation_message_of_the_watch_rom_update, DialogButtonType.Negative);
                Home();
                Assert.Empty(AlertDialog.Showing);

                // The watch still holds none, so the next connect asks again; the progress overlay
                // shows the writing until the completion. Then the watch restarts with its new
                // software and is connected again, on the same connecting page.
                Reconnect();
                var shown = new List<string>();
                BLEManager.Instance.OnAirDataWriteProgressUpdated += (sender, e) =>
                    shown.Add(e.Progress + " " + Views(ShownPage()).Single(v => v.AutomationId == "ATLabel_UpdatingAirData").IsVisible);
                var page = ShownPage();
                var states = new List<string>();
                BLEManager.Instance.OnConnectionStateUpdated += (sender, e) =>
                    states.Add(e.ConnectionState + " " + e.IsDisconnectedForUpdateWatchSoft + " " + (ShownPage() == page));
                Answer(AppResources.confirmation_message_of_the_watch_rom_update, DialogButtonType.Positive);
                Assert.Equal(101, shown.Count);
                Assert.Equal("0 True", shown.First());
                Assert.Equal("50 True", shown[50]);
                Assert.Equal("100 True", shown.Last());
                Confirm(AppResources.the_watch_software_updated);
                Assert.Equal(new[] { "Disconnected True True", "CONNECTING False True", "CONNECTED False True" }, states);

                // The watch holds version 2 now: no question on the next connect.
                Reconnect();
                Home();
                Assert.Empty(AlertDialog.Showing);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AIR_DATA_SERVER_DIR", null);
            }
        }

        static void CancelTheWriting(string data)
        {
            try
            {
                StartWithData(data, "Map");
                // Half way through, the cancel button is tapped.
                BLEManager.Instance.OnAirDataWriteProgressUpdated += (sender, e) =>
                {
                    var cancel = Views(ShownPage()).OfType<DordarioButton>().Single(v => v.AutomationId == "ATButton_AirDataCancel");
                    Assert.Equal(e.Progress >= 1 && e.Progress <= 94, cancel.IsVisible);
                    if (e.Progress == 50)
                    {
                        ((IButtonController)cancel).SendClicked();
                    }
                    Assert.True(e.Progress <= 51);
                };
                Answer(AppResources.confirmation_message_of_the_map_update, DialogButtonType.Positive);
                Confirm(AppResources.cannot_update_the_watch_software);

                // The watch did not take the data, so the next connect asks again.
                Reconnect();
                Answer(AppResources.confirmation_message_of_the_map_update, DialogButtonType.Negative);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AIR_DATA_SERVER_DIR", null);
            }
        }
    }
}
