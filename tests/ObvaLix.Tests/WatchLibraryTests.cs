/*
 * Checks the watch library's rules without a device: city lookups and their local clocks,
 * summer-time changes, position lookups, the byte encodings of the setting types, and the saved
 * self-check and privacy state. CityTimeInfo.UtcNow is a replaceable clock; At pins it to one UTC
 * minute and Dispose restores the real clock after every test, so no test leaks its time into the
 * next. Tests that save files point Library.DataFolder at a new temporary folder, then restore it
 * and delete the folder in finally. The shared LibraryClock collection keeps these tests from
 * running at the same time as the connection tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DORDARIO_Lib;
using Xunit;

namespace ObvaLix.Tests
{
	/// <summary>
	/// The watch library's rules: cities and their clocks, summer time, and the setting values read
	/// from and written to a watch.
	/// </summary>
	[Collection("LibraryClock")]
	public class WatchLibraryTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test and disposes it afterwards, so this runs after
		/// every test.
		/// </summary>
		public void Dispose()
		{
			CityTimeInfo.UtcNow = () => DateTime.UtcNow;
		}

		private static void At(int year, int month, int day, int hour, int minute)
		{
			// Seconds are fixed at zero, and every later read of the clock in the test returns
			// this same minute.
			CityTimeInfo.UtcNow = () => new DateTime(year, month, day, hour, minute, 0, DateTimeKind.Utc);
		}

		[Fact]
		public void CityLookupsAnswerTheFixedNumbersAndHandOutCopies()
		{
			var data = CityData.Instance;
			var utc = data.GetCity(0);
			Assert.Equal(0, utc.CityTimeInfo.TimeZone);
			Assert.False(utc.IsVisibleDate);
			Assert.Equal("Tokyo", data.GetCity(281).CityName);
			Assert.Equal("New York", data.GetCity(202).CityName);
			// An unknown number gives null, not an exception.
			Assert.Null(data.GetCity(12345));
			Assert.Contains(data.AllCityList, c => c.CityNo == 281);

			// GetCity hands out a new copy each time, so changing this one leaves the next lookup
			// at NoSetting.
			var changed = data.GetCity(202);
			changed.DstSetting = CityConstants.DstSetting.Enabled;
			Assert.Equal(CityConstants.DstSetting.NoSetting, data.GetCity(202).DstSetting);
		}

		[Fact]
		public void CreateCityTakesTheNearestZoneOrGivesNull()
		{
			var data = CityData.Instance;
			Assert.Null(data.CreateCity(null, 35.0, 139.0));
			// A latitude of 95 lies outside the valid range of -90 to 90, so no zone is found and
			// null comes back.
			Assert.Null(data.CreateCity(new byte[] { 0x41 }, 95.0, 0.0));
			var city = data.CreateCity(new byte[] { 0x41, 0x42 }, 35.4, 139.5);
			Assert.Equal(City.FREE_CITY_NO, city.CityNo);
			Assert.Equal(new byte[] { 0x41, 0x42 }, city.WatchCityNameBinary);
			// TimeZone is in minutes: 540 is nine hours ahead of UTC.
			Assert.Equal(540, city.CityTimeInfo.TimeZone);
		}

		[Fact]
		public void LocalTimeFollowsSummerTimeAcrossTheChange()
		{
			// New York goes to summer time on 8 March 2026 at 07:00 UTC.
			var newYork = CityData.Instance.GetCity(202);
			// One minute before the change the offset is -300, so 06:59 UTC shows 01:59 local.
			At(2026, 3, 8, 6, 59);
			Assert.False(newYork.CityTimeInfo.Dst);
			Assert.Equal(-300, newYork.CityTimeInfo.TimeZone);
			Assert.Equal(new DateTime(2026, 3, 8, 1, 59, 0), newYork.CityTimeInfo.DateTime);
			// Two minutes later the offset is -240, so 07:01 UTC shows 03:01 and local 02:xx is
			// skipped; TimeZoneDSTOff keeps the standard -300.
			At(2026, 3, 8, 7, 1);
			Assert.True(newYork.CityTimeInfo.Dst);
			Assert.Equal(-240, newYork.CityTimeInfo.TimeZone);
			Assert.Equal(-300, newYork.CityTimeInfo.TimeZoneDSTOff);
			Assert.Equal(new DateTime(2026, 3, 8, 3, 1, 0), newYork.CityTimeInfo.DateTime);

			// Disabled overrides the rules, giving standard time inside the summer period.
			newYork.DstSetting = CityConstants.DstSetting.Disabled;
			Assert.Equal(-300, newYork.CityTimeInfo.TimeZone);
			At(2026, 1, 10, 12, 0);
			// Enabled forces summer time although the clock now lies outside the period.
			newYork.DstSetting = CityConstants.DstSetting.Enabled;
			Assert.Equal(-240, newYork.CityTimeInfo.TimeZone);
			Assert.Equal(-300, newYork.CityTimeInfo.TimeZoneDSTOff);
		}

		[Fact]
		public void DstPeriodTellsTheDatesAndWhetherTheCityHasOne()
		{
			At(2026, 6, 1, 0, 0);
			var newYork = CityData.Instance.GetCity(202);
			var period = newYork.DstPeriod;
			Assert.Equal(CityConstants.DstPeriodType.INTERMITTENCE, period.Type);
			// The expected begin and end fall in the year of the pinned clock.
			Assert.Equal(new DateTime(2026, 3, 8), period.Begin.Date);
			Assert.Equal(new DateTime(2026, 11, 1), period.End.Date);
			Assert.True(newYork.EnabledDstSetting);

			var tokyo = CityData.Instance.GetCity(281);
			// A city with no summer time reports Off, cannot enable the setting, and has equal
			// offsets.
			Assert.Equal(CityConstants.DstPeriodType.Off, tokyo.DstPeriod.Type);
			Assert.False(tokyo.EnabledDstSetting);
			Assert.Equal(tokyo.CityTimeInfo.TimeZoneDSTOff, tokyo.CityTimeInfo.TimeZone);
		}

		[Fact]
		public void PositionLookupsGiveCountryAndTimeZone()
		{
			// Pinned to a moment when this position observes summer time, so Dst is true.
			At(2026, 7, 1, 12, 0);
			var manager = LocationManager.Instance;
			var info = manager.GetTZLibInfo(48.9, 2.4);
			Assert.Equal(60, info.TimeZone);
			Assert.Equal(60, info.DstDiff);
			Assert.True(info.Dst);
			Assert.Equal(CountryCode.JP, manager.GetCountryCode(35.6, 139.7));
			Assert.Equal(CountryCode.CN, manager.GetCountryCode(39.9, 116.4));
			// The position has a zone but no known country code.
			Assert.Equal(CountryCode.Unknown, manager.GetCountryCode(48.9, 2.4));
		}

		/// <summary>
		/// Builds one instance of each setting type with values away from the defaults, so a field
		/// lost in encoding shows up as a mismatch. Some start from bytes and others from null or
		/// an initializer, then get properties set.
		/// </summary>
		public static IEnumerable<object[]> SettingValues()
		{
			var alm = new WatchSettingForALMData(new byte[] { 1, 7, 30, 1, 0, 23, 59, 0, 1, 12, 0, 0, 0, 0, 0, 0, 1, 6, 5, 0 });
			var tmr = new WatchSettingForTMRData(null) { Hour = 23, Minute = 59, Second = 58 };
			var basic = new WatchSettingForBasicData(null) { IsSet24H = true, EnabledAutoLight = false, DualTaskMode = DualTaskMode.TimeAndWorld };
			var sensor = new WatchSettingForSensorData { UseMileForGps = true, UseInHgForBaro = true, UseGraphForBaro = true };
			// A leap-day start date checks that the date survives encoding.
			var countdown = new WatchSettingForCountDownAlarmData(new byte[] { 3 }) {
				IsCountDownAlarmOn = true, IsRepeatEveryYear = true, CountDownAlarmSetType = CountDownAlarmSetType.Schedule,
				StartYear = 2000, StartMonth = 2, StartDay = 29, StartHour = 6, StartMinute = 45 };
			// The non-ASCII letter checks that the name's text encoding round-trips.
			var name = new WatchCountDownAlarmNameData(new byte[] { 4 }) { CountDownAlarmName = "Zürich trip" };
			var modes = new WatchSettingForModeCustomizeData(null);
			modes.SetFunctionMode(0, CustomizeFunctionMode.Alarm);
			modes.SetFunctionMode(1, CustomizeFunctionMode.Barometer);
			modes.SetDisplayMode(0, CustomizeDisplayMode.StepCountToday);
			// A negative zone, a negative latitude and a nonzero summer-time difference cover the
			// signed fields.
			var tide = new WatchTideData { HarborId = 70001, HarborListNo = 12, TimeZoneOnHarbor = -570, DstDiffOnHarbor = 30,
				DstRuleOnHarbor = 3, DstStateOn = true, LatitudeOnHarbor = -33.86, LongitudeOnHarbor = 151.2,
				HourOfHighTideTime = 4, MinuteOfHighTideTime = 17, DateTimeForCalcTideTime = new DateTime(2026, 1, 2, 10, 0, 0) };
			var harbor = new WatchCityNameForHarborData { CityName = "Port Jackson" };
			var reminder = new WatchSettingForReminderData { ReminderNo = 5, IsReminderOn = true, ReminderSetType = ReminderSetType.Independent,
				StartDate = new DateTime(2026, 4, 1, 9, 0, 0), EndDate = new DateTime(2026, 4, 30, 9, 0, 0), IsWeeklyMondayOn = true, IsWeeklySaturdayOn = true };
			var reminderName = new WatchReminderNameData { ReminderNo = 2, ReminderNameBinary = new byte[] { 9, 8, 7 } };
			// ToBytes is captured as a method bound to this instance, so the theory encodes the
			// object passed beside it.
			yield return Case(alm, alm.ToBytes, v => new WatchSettingForALMData(v));
			yield return Case(tmr, tmr.ToBytes, v => new WatchSettingForTMRData(v));
			yield return Case(basic, basic.ToBytes, v => new WatchSettingForBasicData(v));
			yield return Case(sensor, sensor.ToBytes, v => new WatchSettingForSensorData(v));
			yield return Case(countdown, countdown.ToBytes, v => new WatchSettingForCountDownAlarmData(v));
			yield return Case(name, name.ToBytes, v => new WatchCountDownAlarmNameData(v));
			yield return Case(modes, modes.ToBytes, v => new WatchSettingForModeCustomizeData(v));
			yield return Case(tide, tide.ToBytes, v => new WatchTideData(v));
			yield return Case(harbor, harbor.ToBytes, v => new WatchCityNameForHarborData(v));
			yield return Case(reminder, reminder.ToBytes, v => new WatchSettingForReminderData(v));
			yield return Case(reminderName, reminderName.ToBytes, v => new WatchReminderNameData(v));
		}

		private static object[] Case(object data, Func<byte[]> encode, Func<byte[], object> decode)
		{
			// The type name comes first so test output labels each case with it.
			return new object[] { data.GetType().Name, data, encode, decode };
		}

		[Theory]
		[MemberData(nameof(SettingValues))]
		public void EachSettingReadsBackWhatItWrote(string type, object data, Func<byte[]> encode, Func<byte[], object> decode)
		{
			// Decodes a new object from the encoded bytes, so nothing is shared with the original.
			var read = decode(encode());
			// Indexers are skipped because reading one would need an index.
			foreach (var property in data.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)) {
				// Compared as JSON text, so nested objects and lists compare by content rather
				// than reference; the message names the differing property.
				Assert.True(Equals(Json(property.GetValue(data)), Json(property.GetValue(read))), type + "." + property.Name);
			}
			// Values reachable only through methods: mode slots 0 to 7 and alarms numbered 1 to 5.
			for (int i = 0; i < 8; i++) {
				var modes = data as WatchSettingForModeCustomizeData;
				if (modes != null) {
					Assert.Equal(modes.GetFunctionMode(i), ((WatchSettingForModeCustomizeData)read).GetFunctionMode(i));
					Assert.Equal(modes.GetDisplayMode(i), ((WatchSettingForModeCustomizeData)read).GetDisplayMode(i));
				}
				var alarms = data as WatchSettingForALMData;
				if (alarms != null && i < 5) {
					Assert.Equal(Json(alarms.GetAlarmInfo(i + 1)), Json(((WatchSettingForALMData)read).GetAlarmInfo(i + 1)));
				}
			}
		}

		private static string Json(object value)
		{
			// Byte arrays become Base64, so arrays with the same bytes give the same string.
			return value is byte[] bytes ? Convert.ToBase64String(bytes) : System.Text.Json.JsonSerializer.Serialize(value);
		}

		[Fact]
		public void AlarmsAreNumberedFromOneAndOnlyAlarmOneCarriesTheSignal()
		{
			var alm = new WatchSettingForALMData(new byte[] { 1, 7, 30, 1, 0, 23, 59, 0 });
			Assert.Equal(AlarmCondition.On, alm.GetAlarmInfo(1).AlarmCondition);
			Assert.Equal(7u, alm.GetAlarmInfo(1).Hour);
			Assert.True(alm.GetAlarmInfo(1).Signal);
			Assert.Equal(AlarmCondition.OFF, alm.GetAlarmInfo(2).AlarmCondition);
			Assert.Equal(23u, alm.GetAlarmInfo(2).Hour);
			Assert.False(alm.GetAlarmInfo(2).Signal);
			// Alarm 5 lies beyond this short byte array and reads as OFF.
			Assert.Equal(AlarmCondition.OFF, alm.GetAlarmInfo(5).AlarmCondition);
		}

		[Fact]
		public void TwentyFourHourDisplayIsItsOwnFlag()
		{
			var basic = new WatchSettingForBasicData(new byte[] { 2, 0 });
			Assert.False(basic.IsSet24H);
			Assert.True(basic.EnabledAutoLight);
			basic.IsSet24H = true;
			// Re-encoding after setting only IsSet24H must leave EnabledAutoLight unchanged.
			var read = new WatchSettingForBasicData(basic.ToBytes());
			Assert.True(read.IsSet24H);
			Assert.True(read.EnabledAutoLight);
		}

		[Fact]
		public void ClearingModeSlotZeroMovesTheOthersUp()
		{
			// Two bytes only, so the slots after them start as None.
			var modes = new WatchSettingForModeCustomizeData(new byte[] { (byte)CustomizeFunctionMode.Timer, (byte)CustomizeFunctionMode.Alarm });
			modes.SetFunctionMode(0, CustomizeFunctionMode.None);
			Assert.Equal(CustomizeFunctionMode.Alarm, modes.GetFunctionMode(0));
			int passes = 0;
			// After the first clear Alarm sits in slot 0; the loop clears once more and stops,
			// giving passes 1. The cap of ten ends the loop if slot 0 never empties.
			while (modes.GetFunctionMode(0) != CustomizeFunctionMode.None && passes++ < 10) {
				modes.SetFunctionMode(0, CustomizeFunctionMode.None);
			}
			Assert.Equal(1, passes);
			Assert.Equal(CustomizeFunctionMode.None, modes.GetFunctionMode(7));
		}

		[Fact]
		public void CountdownNamesKeepEighteenCharacters()
		{
			var name = new WatchCountDownAlarmNameData(new byte[] { 1 }) { CountDownAlarmName = "abcdefghijklmnopqrstuvwxyz" };
			// 26 letters in, the first 18 back.
			Assert.Equal("abcdefghijklmnopqr", new WatchCountDownAlarmNameData(name.ToBytes()).CountDownAlarmName);
		}

		[Fact]
		public void SelfCheckAddsTheSupportCenterOnlyMoreThan30DaysAfterItsWarning()
		{
			var folder = Path.Combine(Path.GetTempPath(), "dordario-lib-" + Guid.NewGuid());
			var old = Library.DataFolder;
			// A fresh folder keeps this test's saved self-check state apart and lets separate
			// SelfCheck objects share it.
			Library.DataFolder = folder;
			try {
				// Battery: warned, then quiet for 30 days, then the support center; each run creates
				// its own SelfCheck, as AppModel.SelfCheck does.
				At(2026, 1, 1, 12, 0);
				// Set on one instance; the next new instance still sees it, as the expected alert
				// shows.
				new SelfCheck("self-check-watch").UnderBatteryLevel5Force = true;
				SelfCheckResult battery = new SelfCheck("self-check-watch").CheckBattery();
				Assert.Equal(new[] { SelfCheckDisplayType.NeedChargeAlert }, battery.DisplayTypeSet);
				battery.SetToCloseChargeWarning();
				At(2026, 1, 31, 12, 0);
				// Exactly 30 days after closing the warning nothing is shown.
				Assert.Empty(new SelfCheck("self-check-watch").CheckBattery().DisplayTypeSet);
				At(2026, 1, 31, 12, 1);
				// One minute past 30 days the warning returns with NeedSupportCenter, so the rule
				// is strictly more than 30 days.
				battery = new SelfCheck("self-check-watch").CheckBattery();
				Assert.Equal(2, battery.DisplayTypeSet.Count);
				Assert.Contains(SelfCheckDisplayType.NeedSupportCenter, battery.DisplayTypeSet);

				// The test data shows no charge for 40 days and daily adjustments for 10.
				var check = new SelfCheck("self-check-watch");
				Assert.True(check.ReplaceTestData());
				// After loading the test data, EnableUpdateData is false.
				Assert.False(check.EnableUpdateData);
				Assert.Equal(new[] { SelfCheckDisplayType.NeedChargeAlert }, check.CheckSolarCell().DisplayTypeSet);
				SelfCheckResult magnetic = check.CheckMagneticField();
				Assert.Equal(new[] { SelfCheckDisplayType.NeedCloseMagneticface }, magnetic.DisplayTypeSet);
				Assert.Equal(3, check.Algorithm3MatchCheckItemFlags);
				magnetic.SetToCloseMagneticField();
				Assert.True(check.Algorithm3FlagIsA);
				Assert.Empty(check.CheckMagneticField().DisplayTypeSet);

				// Over 30 days on, a watch paired under a year ago gets the warning alone again.
				check.Algorithm3JudgeDateIsOver30Days = true;
				Assert.Equal(new[] { SelfCheckDisplayType.NeedCloseMagneticface }, check.CheckMagneticField().DisplayTypeSet);
				check.Algorithm3ForceOneYearPassedSincePairing = true;
				Assert.Equal(2, check.CheckMagneticField().DisplayTypeSet.Count);
			} finally {
				Library.DataFolder = old;
				// Deletes the folder and its contents even when an assertion failed.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void PrivacySettingIsStoredAndReported()
		{
			var folder = Path.Combine(Path.GetTempPath(), "dordario-lib-" + Guid.NewGuid());
			var old = Library.DataFolder;
			Library.DataFolder = folder;
			try {
				// Nullable, so Assert.True also fails if the event never fired.
				bool? success = null;
				EventHandler<OnPrivacySettingCompletedEventArgs> handler = (s, e) => success = e.Success;
				Library.Instance.OnPrivacySettingCompleted += handler;
				Library.Instance.SetPrivacySetting(new PrivacySetting { IsAnswered = true, OptionAdobeAnalytics = true });
				// Unsubscribed because Library.Instance is shared across tests.
				Library.Instance.OnPrivacySettingCompleted -= handler;
				Assert.True(success);
				// The file text is compared exactly, so a change to its format fails here.
				Assert.Equal("1001", File.ReadAllText(Path.Combine(folder, "privacy_setting")));
			} finally {
				Library.DataFolder = old;
				Directory.Delete(folder, true);
			}
		}
	}
}
