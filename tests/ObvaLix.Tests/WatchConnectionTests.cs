/*
 * Exercises the connection layer end to end: each test scans for the single watch the Bluetooth
 * layer reports, connects, reads and writes characteristics, and checks the events that come back.
 * The constructor builds the manager inside the library's init callback, subscribes a recorder of
 * connection states, then deletes every registered watch so each test starts with an empty
 * registry. Manager work runs only when Pump drains the main looper, so every test calls an
 * operation, pumps, then asserts on what its handlers captured. Both test classes share the
 * LibraryClock collection, so xUnit runs them one after another rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using DORDARIO_Lib;
using DORDARIO_Lib.Droid;
using DORDARIO_Lib.Native;
using Xunit;

namespace ObvaLix.Tests
{
	/// <summary>
	/// Connecting to the watch through BLEManager and AndroidBLEManager, created as MyApplication
	/// creates them, against the Android stand-in's watch.
	/// </summary>
	[Collection("LibraryClock")]
	public class WatchConnectionTests
	{
		/// <summary>
		/// Assigned only inside the OnInitCompleted handler, so it stays null unless library.Init
		/// raises that event before returning; the subscription below depends on that.
		/// </summary>
		private AndroidBLEManager mManager;
		/// <summary>
		/// Every connection-state event in the order raised; Connect clears it first so its
		/// assertion sees only that connect's events.
		/// </summary>
		private readonly List<ConnectionStateUpdateEventArgs> mStates = new List<ConnectionStateUpdateEventArgs>();

		public WatchConnectionTests()
		{
			Xamarin.Forms.Forms.Init(new Application(), null);
			var library = new AndroidLibrary();
			// If this callback did not run during Init, the very next statement would throw on a
			// null manager.
			library.OnInitCompleted += (sender, e) => mManager = new AndroidBLEManager();
			library.Init(new Application());
			mManager.OnConnectionStateUpdated += (sender, e) => mStates.Add(e);
			// ToList walks a copy, so the loop still works if Delete removes entries from the live
			// registry.
			foreach (var watch in mManager.RegisteredWatches.ToList()) {
				watch.Delete();
			}
		}

		/// <summary>
		/// Results of scans, connects, reads, writes and disconnects arrive only when this runs; an
		/// assertion made before it sees nothing, which Read checks on purpose.
		/// </summary>
		private static void Pump()
		{
			Looper.MainLooper.RunPending();
		}

		/// <summary>
		/// Keeps the latest discovered list and requires exactly one watch; Assert.Single also
		/// fails if no discovery event came and found is still null. The handler is never removed,
		/// so another scan in the same test overwrites the same local.
		/// </summary>
		private IWatch ScanOne()
		{
			List<IWatch> found = null;
			mManager.OnWatchDiscovered += (sender, e) => found = e.Watches;
			mManager.RequestScanWatches();
			Pump();
			return Assert.Single(found);
		}

		/// <summary>
		/// Requires exactly CONNECTING then CONNECTED; a connect that fails shows CONNECTING then
		/// Disconnected instead. Returns the manager's ConnectingWatch, the object later reads and
		/// writes go through.
		/// </summary>
		private ConnectingWatch Connect(string identifier)
		{
			mStates.Clear();
			mManager.ConnectWatch(identifier);
			Pump();
			Assert.Equal(new[] { ConnectionState.CONNECTING, ConnectionState.CONNECTED }, mStates.Select(e => e.ConnectionState));
			return mManager.ConnectingWatch;
		}

		/// <summary>
		/// The -1 is the second argument that the countdown test sets to 3 or 4 to pick a slot. The
		/// null check before Pump proves the response is delivered later, not inside
		/// ReadCharacteristic; the target check rejects a response meant for another
		/// characteristic.
		/// </summary>
		private static UpdatedResponseEventArgs Read(ConnectingWatch watch, WatchConstants.GattTarget target)
		{
			UpdatedResponseEventArgs response = null;
			EventHandler<UpdatedResponseEventArgs> handler = (sender, e) => response = e;
			watch.OnUpdatedResponse += handler;
			watch.ReadCharacteristic(target, -1);
			Assert.Null(response);
			Pump();
			// Unsubscribing keeps later reads on the same watch from overwriting this local.
			watch.OnUpdatedResponse -= handler;
			Assert.Equal(target, response.Target);
			return response;
		}

		/// <summary>
		/// Works for any write call; if no response event comes, it returns null and the caller's
		/// access to Result or Target throws.
		/// </summary>
		private static WriteResponseEventArgs Written(ConnectingWatch watch, Action write)
		{
			WriteResponseEventArgs response = null;
			EventHandler<WriteResponseEventArgs> handler = (sender, e) => response = e;
			watch.OnWriteResponse += handler;
			write();
			Pump();
			watch.OnWriteResponse -= handler;
			return response;
		}

		[Fact]
		public void ScanConnectReadWriteSwapAndDisconnect()
		{
			// Constructing AndroidBLEManager is expected to make it the shared BLEManager
			// instance.
			Assert.Same(mManager, BLEManager.Instance);
			IWatch found = ScanOne();

			ConnectingWatch watch = Connect(found.Identifier);
			// The registry is empty after the constructor, so this first connect is expected to be
			// PAIRING_TRUE; the reconnect further down expects PAIRING_FALSE.
			Assert.Equal(KindOfConnection.PAIRING_TRUE, mStates.Last().KindOfConnection);
			Assert.Equal(found.Identifier, watch.Identifier);
			Assert.NotNull(mManager.GetRegisteredWatch(watch.Identifier));
			// Same object, not an equal copy: LastConnectedWatch points at the registry entry
			// itself.
			Assert.Same(mManager.GetRegisteredWatch(watch.Identifier), mManager.LastConnectedWatch);

			var basic = new WatchSettingForBasicData(Read(watch, WatchConstants.GattTarget.BASIC).Value);
			UpdatedResponseEventArgs alarms = Read(watch, WatchConstants.GattTarget.WatchSettingForALM);
			Assert.Equal(WatchConstants.GattResult.Success, alarms.Result);
			Assert.NotNull(new WatchSettingForALMData(alarms.Value).GetAlarmInfo(1));

			// Flipping rather than setting true means the read-back proves the write changed the
			// watch whichever value it started with.
			bool set24H = !basic.IsSet24H;
			basic.IsSet24H = set24H;
			WriteResponseEventArgs written = Written(watch, () => watch.WriteCharacteristic(basic));
			Assert.Equal(WatchConstants.GattResult.Success, written.Result);
			Assert.Equal(WatchConstants.GattTarget.BASIC, written.Target);
			Assert.Equal(set24H, new WatchSettingForBasicData(Read(watch, WatchConstants.GattTarget.BASIC).Value).IsSet24H);

			// The watch's clock was set on connecting, so its time check finds no difference.
			OnWatchTimeStateUpdatedEventArgs timeState = null;
			// Left subscribed, so timeState keeps the last time check of the test.
			mManager.OnWatchTimeStateUpdated += (sender, e) => timeState = e;
			Read(watch, WatchConstants.GattTarget.CHECK_TIME);
			Assert.False(timeState.Different);
			Assert.False(mManager.IsDifferentWatchTimeState(watch.Identifier));

			// World city 1 becomes Tokyo, then home and world city change places.
			WT5CityInfo worldCities = watch.WT5CityInfo;
			worldCities.WTCity1 = CityData.Instance.GetCity(281);
			written = Written(watch, () => watch.WriteWT5City(worldCities));
			Assert.Equal(WatchConstants.GattTarget.WT_Set, written.Target);
			// Captured before the swap so the later assertions can check that the two numbers
			// traded places.
			uint htCityNo = watch.HTCity.CityNo;
			uint wtCityNo = watch.WTCity.CityNo;
			Assert.Equal(281u, wtCityNo);
			// If both cities were equal, a swap that did nothing would still pass.
			Assert.NotEqual(htCityNo, wtCityNo);
			Assert.True(watch.EnabledSwapHTWTCity);
			written = Written(watch, () => watch.WriteSwapHTWTCity());
			Assert.Equal(WatchConstants.GattResult.Success, written.Result);
			Assert.Equal(WatchConstants.GattTarget.WriteSwapHTWTCity, written.Target);
			Assert.Equal(wtCityNo, watch.HTCity.CityNo);
			Assert.Equal(htCityNo, watch.WTCity.CityNo);

			// Cleared so Assert.Single sees the disconnect event alone.
			mStates.Clear();
			mManager.DisconnectWatch(watch.Identifier);
			Pump();
			Assert.Equal(ConnectionState.Disconnected, Assert.Single(mStates).ConnectionState);
			Assert.Null(mManager.ConnectingWatch);
			// The swapped home city is kept in the registry entry after the link is gone.
			Assert.Equal(wtCityNo, mManager.GetRegisteredWatch(watch.Identifier).HTCity.CityNo);

			// Connecting again is no new pairing, and the watch still holds the swapped cities.
			ConnectingWatch again = Connect(found.Identifier);
			Assert.Equal(KindOfConnection.PAIRING_FALSE, mStates.Last().KindOfConnection);
			Assert.Equal(wtCityNo, again.HTCity.CityNo);
			Assert.Equal(htCityNo, again.WTCity.CityNo);
			mManager.DisconnectWatch(again.Identifier);
			Pump();

			// A new process reads the registry back from the library's data folder.
			RegisteredWatch.sRegisteredWatches.Clear();
			var restarted = new AndroidBLEManager();
			RegisteredWatch kept = restarted.GetRegisteredWatch(found.Identifier);
			Assert.Equal(wtCityNo, kept.HTCity.CityNo);
			Assert.Equal(htCityNo, kept.WTCity.CityNo);
			// Two adjustments, one for each connect above, each of which set the watch's clock.
			Assert.Equal(2, kept.TimeAdjustmentHistories.Count);
			Assert.Same(kept, restarted.LastConnectedWatch);

			// A deleted watch stays deleted in the next process.
			kept.Delete();
			RegisteredWatch.sRegisteredWatches.Clear();
			// Delete also has to change the saved data; otherwise the fresh manager would load the
			// watch again.
			Assert.Null(new AndroidBLEManager().GetRegisteredWatch(found.Identifier));
		}

		[Fact]
		public void ACountdownAlarmIsReadAndWrittenInItsSlot()
		{
			ConnectingWatch watch = Connect(ScanOne().Identifier);
			UpdatedResponseEventArgs response = null;
			// Never unsubscribed, so response always holds the newest read result.
			watch.OnUpdatedResponse += (sender, e) => response = e;

			watch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, 4);
			Pump();
			var alarm = new WatchSettingForCountDownAlarmData(response.Value);
			// The decoded record carries the number of the slot that was asked for.
			Assert.Equal(4, alarm.CountDownAlarmNo);
			alarm.StartHour = 7;
			Written(watch, () => watch.WriteCharacteristic(alarm));
			watch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, 4);
			Pump();
			Assert.Equal(7, new WatchSettingForCountDownAlarmData(response.Value).StartHour);
			// Slot 3 was not written, so its start hour of 0 shows the write to slot 4 stayed in
			// that slot.
			watch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, 3);
			Pump();
			Assert.Equal(0, new WatchSettingForCountDownAlarmData(response.Value).StartHour);
			mManager.DisconnectWatch(watch.Identifier);
			Pump();
		}

		[Fact]
		public void AReadOrWriteWithoutTheLinkFails()
		{
			// The watch object is kept after disconnecting; reads and writes on it must still
			// answer through their events, with Failure.
			ConnectingWatch watch = Connect(ScanOne().Identifier);
			mManager.DisconnectWatch(watch.Identifier);
			Pump();

			UpdatedResponseEventArgs read = Read(watch, WatchConstants.GattTarget.BASIC);
			Assert.Equal(WatchConstants.GattResult.Failure, read.Result);
			WriteResponseEventArgs written = Written(watch, () => watch.WriteSwapHTWTCity());
			Assert.Equal(WatchConstants.GattResult.Failure, written.Result);
		}

		[Fact]
		public void AConnectToAWatchOutOfRangeEndsIdle()
		{
			// Registered by hand without a scan, for a device that never answers.
			var absent = new RegisteredWatch("00:00:00:00:00:99", WatchConstants.WatchModel.QXSD9);
			mManager.RegisteredWatches.Add(absent);

			mManager.ConnectWatch(absent.Identifier);
			Pump();

			// mStates was not cleared here; the fresh instance of the test class leaves it holding
			// only this connect's events.
			Assert.Equal(new[] { ConnectionState.CONNECTING, ConnectionState.Disconnected }, mStates.Select(e => e.ConnectionState));
			Assert.Null(mManager.ConnectingWatch);
			absent.Delete();
		}

		[Fact]
		public void TheStepTrackersIntervalTimerGoesToTheWatchAndBack()
		{
			ConnectingWatch watch = Connect(ScanOne().Identifier);
			var data = new IntervalData { SetCount = 3, Item1Id = 1, Item1Val = "00:01:30", Item2Id = 2, Item2Val = "00:00:45" };
			bool? sent = null;
			IntervalData read = default(IntervalData);
			// Both handlers are attached before the requests, because both results arrive only on
			// the single Pump below.
			StepTrackerIF.Instance.OnIntervalTimerDataResults += (sender, e) => sent = e.Results;
			StepTrackerIF.Instance.OnSendIntervalTimerData += (sender, e) => read = e.IntervalData;

			StepTrackerIF.Instance.GetIntervalTimerData(data, watch.Identifier);
			// Queued before any Pump, so the read is expected to return the values the first call
			// carried.
			StepTrackerIF.Instance.ReadIntervalTimerData(watch.Identifier);
			Pump();

			Assert.True(sent);
			Assert.Equal(3, read.SetCount);
			Assert.Equal("00:00:45", read.Item2Val);
			Assert.Equal(ConnectionState.CONNECTED, StepTrackerIF.Instance.GetWatchStatus(watch.Identifier));
			mManager.DisconnectWatch(watch.Identifier);
			Pump();
		}

		[Fact]
		public void AReminderIsKeptInTheSlotOfItsNumber()
		{
			ConnectingWatch watch = Connect(ScanOne().Identifier);
			var name = new WatchReminderNameData { ReminderNo = 2, ReminderNameBinary = new byte[] { 0x41, 0x42 } };
			var setting = new WatchSettingForReminderData { ReminderNo = 2, IsReminderOn = true };
			List<ReminderData> reminders = null;
			GShockIF.Instance.OnReminderSettingListResults += (sender, e) => reminders = e.ReminderList;

			GShockIF.Instance.SendReminderSetting(name, setting);
			GShockIF.Instance.RequestRemiderSettingList();
			Pump();

			// All five numbers are expected in order although only one reminder was sent, so
			// reminder 2 sits at index 1.
			Assert.Equal(new[] { 1, 2, 3, 4, 5 }, reminders.Select(r => r.ReminderNameData.ReminderNo));
			Assert.True(reminders[1].SettingForReminderData.IsReminderOn);
			Assert.Equal(new byte[] { 0x41, 0x42 }, reminders[1].ReminderNameData.ReminderNameBinary);
			mManager.DisconnectWatch(watch.Identifier);
			Pump();
		}

		/// <summary>
		/// No overrides: the GATT connection opened with it ignores every event.
		/// </summary>
		private class QuietCallback : Android.Bluetooth.BluetoothGattCallback
		{
		}

		/// <summary> Puts a value in the watch's status characteristic (or another one named), as the watch itself keeps it. </summary>
		internal static void SetWatchStatus(string address, byte[] value, string uuid = "26eb4100-b012-49a8-b1f8-394fb2032b0f")
		{
			// A separate GATT connection from the manager's, used only to put a value on the
			// device before a test connects.
			var gatt = Android.Bluetooth.BluetoothAdapter.DefaultAdapter.GetRemoteDevice(address).ConnectGatt(new Application(), false, new QuietCallback());
			var characteristic = gatt.GetService(Java.Util.UUID.FromString("26eb0000-b012-49a8-b1f8-394fb2032b0f"))
				.GetCharacteristic(Java.Util.UUID.FromString(uuid));
			characteristic.SetValue(value);
			gatt.WriteCharacteristic(characteristic);
			gatt.Disconnect();
			// Pumped so the write is applied before the caller connects.
			Pump();
		}

		[Fact]
		public void TheWatchStatusIsReadOnConnectingAndJudgedByTheSelfCheck()
		{
			IWatch found = ScanOne();
			DateTime today = DateTime.UtcNow.Date;
			var status = new List<byte> { 3 };
			// The date is packed as one int, year times 10000 plus month times 100 plus day, then
			// written as four bytes.
			status.AddRange(BitConverter.GetBytes(today.Year * 10000 + today.Month * 100 + today.Day));
			status.AddRange(new byte[] { 2, 1 });
			SetWatchStatus(found.Identifier, status.ToArray());
			try {
				ConnectingWatch watch = Connect(found.Identifier);
				Assert.Equal(WatchConstants.BatteryLevel.LEVEL_3, watch.BatteryLevel);
				WatchStatus day = Assert.Single(StatusData.Instance.WatchStatusList(watch.Identifier));
				Assert.Equal((2, 1), (day.SelfAdjust, day.SelfCharge));
				Assert.Equal(today, StatusData.Instance.LastChargeDate(watch.Identifier));
				// A charge alert is expected even though the last charge date read from the watch
				// is today.
				Assert.Equal(new[] { SelfCheckDisplayType.NeedChargeAlert }, new SelfCheck(watch.Identifier).CheckBattery().DisplayTypeSet);
				mManager.DisconnectWatch(watch.Identifier);
				Pump();
			} finally {
				// Runs in finally so later tests connect to a watch with an empty status.
				SetWatchStatus(found.Identifier, new byte[0]);
			}
		}

		[Fact]
		public void DemoModeShowsAVirtualWatchThatKeepsWhatIsWritten()
		{
			// Demo mode connects its virtual watch at once, without a scan or Pump, so
			// ConnectingWatch is already set.
			Library.Instance.SetRunningMode(RunningMode.DEMO, WatchConstants.WatchModel.QXSD9);
			try {
				ConnectingWatch watch = mManager.ConnectingWatch;
				Assert.Equal("virtual_watch_identifier", watch.Identifier);
				Assert.Equal(ConnectionState.CONNECTED, mManager.ConnectionState);

				var basic = new WatchSettingForBasicData(Read(watch, WatchConstants.GattTarget.BASIC).Value);
				basic.IsSet24H = !basic.IsSet24H;
				Written(watch, () => watch.WriteCharacteristic(basic));
				Assert.Equal(basic.IsSet24H, new WatchSettingForBasicData(Read(watch, WatchConstants.GattTarget.BASIC).Value).IsSet24H);
			} finally {
				Library.Instance.ResetRunningMode();
			}
			// Leaving demo mode drops the virtual connection.
			Assert.Null(mManager.ConnectingWatch);
		}
	}
}
