using System;
using System.Globalization;
using System.Linq;
using Android.App;
using AndroidX.Core.App;
using Android.Bluetooth;
using Android.Content;
using BraroVex;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using Java.Interop;
using SyvoVik.MudMaster.Native;
using Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin;
using ObvaLix.Resx;
using Xunit;
using static ObvaLix.Tests.AppRun;

namespace ObvaLix.Tests
{
    /// <summary>
    /// What the watch and the phone start by themselves, with the app running from its start: the
    /// watch connects for a reason of its own, asks to find the phone and reports a mission log,
    /// the phone's user turns Bluetooth off and on, and the alarm service starts the weekly time
    /// adjustment check.
    /// </summary>
    public class WatchAndPhoneStartTests
    {
        [Fact]
        public void AWatchThatConnectsForItsTimeAdjustmentWithItsClockOffShowsTheAlertAndSyncNowSetsIt()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(ReasonToConnect), AppRun.NewDataFolder());
        }

        [Fact]
        public void AFindMeFromTheWatchShowsThePopupAndItsEndHidesIt()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(FindMe), AppRun.NewDataFolder());
        }

        [Fact]
        public void ARunThatAQXSD9ReportsIsHandedToTheMudMasterModuleWithItsEnd()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(MissionLog), AppRun.NewDataFolder());
        }

        [Fact]
        public void MissionStampsOnALongRangeSatelliteConnectionWithLocationOnShowTheMessageOnTheWatch()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(MissionStamps), AppRun.NewDataFolder());
        }

        [Fact]
        public void BluetoothOffShowsItsPopupAndOnHidesItAndReconnects()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(BluetoothOffAndOn), AppRun.NewDataFolder());
        }

        [Fact]
        public void AWeekAfterTheFirstCheckTheScheduledServicePostsTheNotification()
        {
            AppRun.Apart(typeof(WatchAndPhoneStartTests), nameof(WeeklyTimeAdjustmentCheck), AppRun.NewDataFolder());
        }

        static BluetoothDevice PairedWatch(string data, string model = "QXST8")
        {
            StartTests.FirstRun(data, model);
            return BluetoothAdapter.DefaultAdapter.GetRemoteDevice(BLEManager.Instance.ConnectingWatch.Identifier);
        }

        static void ReasonToConnect(string data)
        {
            BluetoothDevice watch = PairedWatch(data, "GWF-A1000");

            // An hour on, the watch's clock is off by as much, and it connects by itself for its
            // time adjustment: the library leaves its clock, the app reads it and its self-check
            // finds it differs.
            CityTimeInfo.UtcNow = () => DateTime.UtcNow.AddHours(1);
            watch.ConnectFor(KindOfConnection.MTLK_2_PERIPHERAL.ToString());
            Pump();
            Assert.Equal(KindOfConnection.MTLK_2_PERIPHERAL, App.Model.LastKindOfConnection);
            AlertDialog alert = Assert.Single(AlertDialog.Showing, d => d.Title == AppResources.time_is_out_of_sync);

            // Sync now: the app tells that the watch's clock is set, and read back it no longer
            // differs.
            Assert.Equal(AppResources.sync_now, alert.Buttons[(int)DialogButtonType.Positive]);
            alert.Click((int)DialogButtonType.Positive);
            Pump();
            Assert.Contains(AlertDialog.Showing, d => d.Message == AppResources.the_watch_time_has_been_adjusted);
            BLEManager.Instance.ConnectingWatch.ReadCharacteristic(WatchConstants.GattTarget.CHECK_TIME);
            Pump();
            Assert.False(BLEManager.Instance.IsDifferentWatchTimeState(watch.Address));
        }

        static void FindMe(string data)
        {
            BluetoothDevice watch = PairedWatch(data);

            // The watch's button: it connects to find the phone, and asks; then it stops.
            watch.ConnectFor(KindOfConnection.FIND_ME.ToString());
            Pump();
            Assert.Equal(ConnectionState.CONNECTED, BLEManager.Instance.ConnectionState);
            Assert.Equal(KindOfConnection.FIND_ME, BLEManager.Instance.KindOfConnection);
            watch.FindPhone(true);
            Pump();
            AlertDialog popup = Assert.Single(AlertDialog.Showing);
            Assert.Equal(AppResources.findme, popup.Title);
            watch.FindPhone(false);
            Pump();
            Assert.Empty(AlertDialog.Showing);
            Assert.IsAssignableFrom<HomePage>(ShownPage());
        }

        static void MissionLog(string data)
        {
            BluetoothDevice watch = PairedWatch(data, "QXSD9");

            // The wearer starts a run on the watch: the module keeps the running status, ending
            // when the watch said.
            watch.ReportMissionLog(MissionLogCommand.RunAndJog.ToString(), new DateTime(2024, 5, 1, 18, 30, 0));
            Pump();
            var log = Assert.IsType<WatchIFReceptor.MissionLogData>(ExtensionModules.MissionLog(watch.Address));
            Assert.Equal((int)MissionLogState.OtherSport_Running, log.Status);
            Assert.Equal("20240501183000", log.Date);
        }

        static void MissionStamps(string data)
        {
            BluetoothDevice watch = PairedWatch(data, "QXSB1");
            DateTime now = DateTime.Now;

            // The watch took two points and connects for its time adjustment: with the phone's
            // location off, the watch is told nothing.
            ConnectForTimeAdjustment(watch, now.AddHours(-2), now.AddHours(-1));
            Assert.Null(watch.ShownMessage);

            // GPS on, but the watch took no point.
            Android.Locations.LocationManager.Enable(Android.Locations.LocationManager.GpsProvider);
            ConnectForTimeAdjustment(watch);
            Assert.Null(watch.ShownMessage);

            // GPS on, and two points: the app tells the watch that its time is adjusted and the
            // point memory performed, which the watch shows.
            ConnectForTimeAdjustment(watch, now.AddHours(-2), now.AddHours(-1));
            Assert.Equal(AppResources.the_watch_time_has_been_adjusted + Environment.NewLine + AppResources.point_memory_performed, watch.ShownMessage);
        }

        /// <summary>
        /// The watch keeps the stamps and connects for its long-range satellite time adjustment.
        /// After such a connection the app stays on its connecting page and scans no more, so a
        /// watch connected so is first reached again as the phone's user would: Bluetooth off and on.
        /// </summary>
        static void ConnectForTimeAdjustment(BluetoothDevice watch, params DateTime[] stamps)
        {
            if (BLEManager.Instance.KindOfConnection == KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection)
            {
                BluetoothAdapter.DefaultAdapter.Disable();
                BluetoothAdapter.DefaultAdapter.Enable();
                Pump();
            }
            watch.TakeStamps(stamps);
            watch.ConnectFor(KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection.ToString());
            Pump();
            Assert.Equal(ConnectionState.CONNECTED, BLEManager.Instance.ConnectionState);
            Assert.Equal(KindOfConnection.LongRangeSatelliteTimeAdjustmentConnection, BLEManager.Instance.KindOfConnection);
        }

        static void BluetoothOffAndOn(string data)
        {
            PairedWatch(data);

            // Off: the link drops, and the home page shows the popup.
            BluetoothAdapter.DefaultAdapter.Disable();
            Pump();
            var home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            Assert.True(home.IsBtOffPopup());
            Assert.Equal(BLEManagerState.NOT_ENABLED, BLEManager.Instance.BLEManagerState);
            Assert.Null(BLEManager.Instance.ConnectingWatch);

            // On again: the library scans, and connects the watch in range; its home page follows.
            BluetoothAdapter.DefaultAdapter.Enable();
            Pump();
            Assert.Equal("ConnectingPageQXST8", ShownPage().GetType().Name);
            Pump();
            home = Assert.IsAssignableFrom<HomePage>(ShownPage());
            Assert.False(home.IsBtOffPopup());
            Assert.Equal(ConnectionState.CONNECTED, BLEManager.Instance.ConnectionState);
            Assert.Equal(KindOfConnection.PAIRING_FALSE, BLEManager.Instance.KindOfConnection);
        }

        static void WeeklyTimeAdjustmentCheck(string data)
        {
            PairedWatch(data);

            // A day on, the alarm starts the check: the first one keeps its date and tells nothing.
            AlarmManager.Pass(TimeSpan.FromDays(1));
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US")), AppSettings.Instance.TimeAdjustmentTimeForThai);
            Assert.Empty(NotificationManagerCompat.Active);

            // A week on. The wall clock that the check reads stays, so the first check's date is
            // moved back instead.
            AppSettings.Instance.TimeAdjustmentTimeForThai = DateTime.Now.AddDays(-8).ToString("yyyy/MM/dd", new CultureInfo("en-US"));
            AlarmManager.Pass(TimeSpan.FromDays(7));
            Assert.Equal(AppResources.an_operating_check_of_the_auto_time_adjustment_function_was_performed, Assert.Single(NotificationManagerCompat.Active).Value.Title);
        }
    }
}
