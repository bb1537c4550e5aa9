using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DORDARIO_Lib
{
	public enum SelfCheckDisplayType
	{
		NeedChargeAlert,
		NeedSupportCenter,
		NeedCloseMagneticface
	}

	/// <summary>
	/// What one check found: no warning, a warning alone (level A), or the warning with the
	/// support center (level B), and a log of how it was judged. The Set… methods record the
	/// warning the user was shown, which starts the 30 days the next judgement waits for; a
	/// warning the result does not hold is not recorded.
	/// </summary>
	public class SelfCheckResult
	{
		private readonly SelfCheck mSelfCheck;

		internal SelfCheckResult(SelfCheck aSelfCheck, int aAlgorithmNum)
		{
			mSelfCheck = aSelfCheck;
			AlgorithmNum = aAlgorithmNum;
			DisplayTypeSet = new HashSet<SelfCheckDisplayType>();
		}

		public HashSet<SelfCheckDisplayType> DisplayTypeSet { get; private set; }

		/// <summary>1 battery, 2 solar cell, 3 magnetic field.</summary>
		public int AlgorithmNum { get; private set; }

		public string AlgorithmLog { get; internal set; }

		public void SetToCloseChargeWarning()
		{
			if (DisplayTypeSet.Contains(SelfCheckDisplayType.NeedChargeAlert)) {
				mSelfCheck.SetWarned(AlgorithmNum);
			}
		}

		public void SetToShowSupportCenter()
		{
			if (DisplayTypeSet.Contains(SelfCheckDisplayType.NeedSupportCenter)) {
				mSelfCheck.SetWarned(AlgorithmNum);
			}
		}

		public void SetToCloseMagneticField()
		{
			if (DisplayTypeSet.Contains(SelfCheckDisplayType.NeedCloseMagneticface)) {
				mSelfCheck.SetWarned(AlgorithmNum);
			}
		}
	}

	/// <summary>
	/// The self-check of a watch: three algorithms judge its status and tell which warning to
	/// show. Each keeps a flag, "A" once its warning was shown, and the date it was shown (the
	/// judge date):
	/// - a finding with the flag not A gives the warning alone (level A);
	/// - the same finding with the flag A and the judge date over 30 days ago gives the warning and
	///   the support center (level B): the watch did not recover in the month after the warning;
	/// - with the flag A and the judge date within 30 days it gives nothing, the user was told;
	/// - no finding clears the flag; unknown data leaves it.
	/// Algorithm 1: the battery of the connected watch is under level 5 (and not charging).
	/// Algorithm 2: the watch's history covers 30 days and it charged on none of the last 30.
	/// Algorithm 3: check items ⅰ the watch adjusted itself on 3 or more of the last 30 days,
	/// ⅱ it did so in the last 7 days, ⅲ a year has passed since pairing. ⅰ and ⅱ are a finding;
	/// level B also needs ⅲ, as a younger watch more likely meets the magnetism again, and gets
	/// the warning alone.
	/// The state is kept by watch in the library's data folder; the Force switches stand in for
	/// the data when testing.
	/// </summary>
	public class SelfCheck
	{
		private const string SELF_CHECK_FILE = "self_check";
		private static readonly TimeSpan JUDGE_PERIOD = TimeSpan.FromDays(30);

		private const int FLAG_A1 = 1;
		private const int FLAG_A2 = 2;
		private const int FLAG_A3 = 4;
		private const int FORCE_UNDER_BATTERY_LEVEL5 = 8;
		private const int FORCE_ONE_YEAR_PASSED = 16;
		private const int DISABLE_UPDATE_DATA = 32;

		private const int ITEM_ADJUSTED_OFTEN = 1;
		private const int ITEM_ADJUSTED_RECENTLY = 2;
		private const int ITEM_ONE_YEAR_PASSED = 4;

		private readonly string mIdentifier;
		private int mFlags;
		private readonly DateTime[] mJudgeDates = new DateTime[4];
		private int mMatchCheckItemFlags;

		public SelfCheck(string aIdentifier)
		{
			mIdentifier = aIdentifier ?? string.Empty;
			string[] fields = ReadLines().Select(l => l.Split('\t')).FirstOrDefault(f => f[0] == mIdentifier);
			if (fields != null) {
				mFlags = int.Parse(fields[1]);
				for (int i = 1; i <= 3; i++) {
					mJudgeDates[i] = new DateTime(long.Parse(fields[i + 1]), DateTimeKind.Utc);
				}
				mMatchCheckItemFlags = int.Parse(fields[5]);
			}
		}

		public bool UnderBatteryLevel5Force
		{
			get { return GetFlag(FORCE_UNDER_BATTERY_LEVEL5); }
			set { SetFlag(FORCE_UNDER_BATTERY_LEVEL5, value); }
		}

		public bool Algorithm1FlagIsA
		{
			get { return GetFlag(FLAG_A1); }
			set { SetFlag(FLAG_A1, value); }
		}

		public bool Algorithm2FlagIsA
		{
			get { return GetFlag(FLAG_A2); }
			set { SetFlag(FLAG_A2, value); }
		}

		public bool Algorithm3FlagIsA
		{
			get { return GetFlag(FLAG_A3); }
			set { SetFlag(FLAG_A3, value); }
		}

		public bool Algorithm1JudgeDateIsOver30Days
		{
			get { return IsJudgeDateOver30Days(1); }
			set { SetJudgeDateOver30Days(1, value); }
		}

		public bool Algorithm2JudgeDateIsOver30Days
		{
			get { return IsJudgeDateOver30Days(2); }
			set { SetJudgeDateOver30Days(2, value); }
		}

		public bool Algorithm3JudgeDateIsOver30Days
		{
			get { return IsJudgeDateOver30Days(3); }
			set { SetJudgeDateOver30Days(3, value); }
		}

		public bool Algorithm3ForceOneYearPassedSincePairing
		{
			get { return GetFlag(FORCE_ONE_YEAR_PASSED); }
			set { SetFlag(FORCE_ONE_YEAR_PASSED, value); }
		}

		/// <summary>The check items (ⅰ 1, ⅱ 2, ⅲ 4) that the last magnetic field check met.</summary>
		public int Algorithm3MatchCheckItemFlags
		{
			get { return mMatchCheckItemFlags; }
		}

		/// <summary>Whether the watch's status may be taken from it on connection; off keeps test data.</summary>
		public bool EnableUpdateData
		{
			get { return !GetFlag(DISABLE_UPDATE_DATA); }
			set { SetFlag(DISABLE_UPDATE_DATA, !value); }
		}

		/// <summary>Algorithm 1.</summary>
		public SelfCheckResult CheckBattery()
		{
			WatchConstants.BatteryLevel level = WatchConstants.BatteryLevel.Unknown;
			ConnectingWatch watch = BLEManager.FindConnectingWatch(mIdentifier);
			if (watch != null) {
				level = watch.BatteryLevel;
			}
			bool? found = null;
			if (UnderBatteryLevel5Force) {
				found = true;
			} else if (Array.IndexOf(ConnectingWatch.BATTERY_LEVELS, level) >= 0) {
				found = Array.IndexOf(ConnectingWatch.BATTERY_LEVELS, level) < 5;
			}
			return Judge(1, found, SelfCheckDisplayType.NeedChargeAlert,
				string.Format("battery {0}{1}", level, UnderBatteryLevel5Force ? " (forced under level 5)" : string.Empty));
		}

		/// <summary>Algorithm 2.</summary>
		public SelfCheckResult CheckSolarCell()
		{
			List<WatchStatus> history = StatusData.Instance.WatchStatusList(mIdentifier);
			DateTime today = Today;
			bool? found = null;
			if (history.Count > 0 && ToDate(history.Last().Date) <= today - JUDGE_PERIOD) {
				found = !history.Any(s => s.SelfCharge > 0 && ToDate(s.Date) > today - JUDGE_PERIOD);
			}
			return Judge(2, found, SelfCheckDisplayType.NeedChargeAlert,
				string.Format("history {0} days, last charge {1:yyyy/MM/dd}", history.Count, StatusData.Instance.LastChargeDate(mIdentifier)));
		}

		/// <summary>Algorithm 3.</summary>
		public SelfCheckResult CheckMagneticField()
		{
			List<WatchStatus> history = StatusData.Instance.WatchStatusList(mIdentifier);
			DateTime today = Today;
			bool? found = null;
			if (history.Count > 0) {
				int items = 0;
				if (history.Count(s => s.SelfAdjust > 0 && ToDate(s.Date) > today - JUDGE_PERIOD) >= 3) {
					items |= ITEM_ADJUSTED_OFTEN;
				}
				if (history.Any(s => s.SelfAdjust > 0 && ToDate(s.Date) > today.AddDays(-7))) {
					items |= ITEM_ADJUSTED_RECENTLY;
				}
				DateTime paired = PairingDate;
				if (Algorithm3ForceOneYearPassedSincePairing || (paired != DateTime.MinValue && paired.AddYears(1) <= today)) {
					items |= ITEM_ONE_YEAR_PASSED;
				}
				mMatchCheckItemFlags = items;
				found = (items & ITEM_ADJUSTED_OFTEN) != 0 && (items & ITEM_ADJUSTED_RECENTLY) != 0;
				Save();
			}
			SelfCheckResult result = Judge(3, found, SelfCheckDisplayType.NeedCloseMagneticface,
				string.Format("check items {0}", mMatchCheckItemFlags));
			if (result.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedSupportCenter) && (mMatchCheckItemFlags & ITEM_ONE_YEAR_PASSED) == 0) {
				result.DisplayTypeSet.Remove(SelfCheckDisplayType.NeedSupportCenter);
				result.AlgorithmLog += ", under a year since pairing -> A";
			}
			return result;
		}

		/// <summary>
		/// Replaces the watch's status history with test data: 400 days that end today, with a
		/// self adjustment every fourth day and every day of the last 10, and a charge every third
		/// day up to 40 days ago. Algorithms start anew, and the data is no longer updated on
		/// connection so the test data stays.
		/// </summary>
		public bool ReplaceTestData()
		{
			if (mIdentifier.Length == 0) {
				return false;
			}
			var history = new List<WatchStatus>();
			for (int days = 399; days >= 0; days--) {
				DateTime date = Today.AddDays(-days);
				history.Add(new WatchStatus {
					Date = date.Year * 10000 + date.Month * 100 + date.Day,
					SelfAdjust = (days < 10 || days % 4 == 0) ? 1 : 0,
					SelfCharge = (days >= 40 && days % 3 == 0) ? 1 : 0
				});
			}
			StatusData.Instance.Replace(mIdentifier, history);
			mFlags &= FORCE_UNDER_BATTERY_LEVEL5 | FORCE_ONE_YEAR_PASSED;
			mFlags |= DISABLE_UPDATE_DATA;
			Array.Clear(mJudgeDates, 0, mJudgeDates.Length);
			mMatchCheckItemFlags = 0;
			return Save();
		}

		/// <summary>The warning of the algorithm was shown: its flag becomes A from today.</summary>
		internal void SetWarned(int aAlgorithmNum)
		{
			mFlags |= AlgorithmFlag(aAlgorithmNum);
			mJudgeDates[aAlgorithmNum] = CityTimeInfo.UtcNow();
			Save();
		}

		private SelfCheckResult Judge(int aAlgorithmNum, bool? aFound, SelfCheckDisplayType aWarning, string aData)
		{
			var result = new SelfCheckResult(this, aAlgorithmNum);
			bool flagIsA = GetFlag(AlgorithmFlag(aAlgorithmNum));
			string judgement;
			if (aFound == null) {
				judgement = "unknown";
			} else if (aFound == false) {
				judgement = "normal";
				SetFlag(AlgorithmFlag(aAlgorithmNum), false);
			} else if (!flagIsA) {
				judgement = "A";
				result.DisplayTypeSet.Add(aWarning);
			} else if (IsJudgeDateOver30Days(aAlgorithmNum)) {
				judgement = "B";
				result.DisplayTypeSet.Add(aWarning);
				result.DisplayTypeSet.Add(SelfCheckDisplayType.NeedSupportCenter);
			} else {
				judgement = "warned within 30 days";
			}
			result.AlgorithmLog = string.Format("Algorithm{0}: {1}, flag {2}, judge date {3:yyyy/MM/dd} -> {4}",
				aAlgorithmNum, aData, flagIsA ? "A" : "-", mJudgeDates[aAlgorithmNum], judgement);
			Log.Debug("SelfCheck", "{0} {1}", mIdentifier, result.AlgorithmLog);
			return result;
		}

		private bool IsJudgeDateOver30Days(int aAlgorithmNum)
		{
			DateTime judgeDate = mJudgeDates[aAlgorithmNum];
			return judgeDate != DateTime.MinValue && CityTimeInfo.UtcNow() - judgeDate > JUDGE_PERIOD;
		}

		private void SetJudgeDateOver30Days(int aAlgorithmNum, bool aOver)
		{
			mJudgeDates[aAlgorithmNum] = CityTimeInfo.UtcNow() - (aOver ? JUDGE_PERIOD + TimeSpan.FromDays(1) : TimeSpan.Zero);
			Save();
		}

		private static int AlgorithmFlag(int aAlgorithmNum)
		{
			return (aAlgorithmNum == 1) ? FLAG_A1 : (aAlgorithmNum == 2) ? FLAG_A2 : FLAG_A3;
		}

		private bool GetFlag(int aFlag)
		{
			return (mFlags & aFlag) != 0;
		}

		private void SetFlag(int aFlag, bool aValue)
		{
			int flags = aValue ? (mFlags | aFlag) : (mFlags & ~aFlag);
			if (flags != mFlags) {
				mFlags = flags;
				Save();
			}
		}

		private static DateTime Today
		{
			get { return CityTimeInfo.UtcNow().Date; }
		}

		private static DateTime ToDate(int aDate)
		{
			return new DateTime(aDate / 10000, aDate / 100 % 100, aDate % 100);
		}

		/// <summary>
		/// The time of the first connection: each connection adjusts the time, and the oldest entry
		/// of the history is the pairing one. MinValue when it is not known.
		/// </summary>
		private DateTime PairingDate
		{
			get {
				RegisteredWatch watch = BLEManager.Instance?.GetRegisteredWatch(mIdentifier);
				DateTime date;
				if (watch != null && watch.TimeAdjustmentHistories.Count > 0
					&& DateTime.TryParseExact(watch.TimeAdjustmentHistories.Last(), "yyyy/MM/dd/HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) {
					return date;
				}
				return DateTime.MinValue;
			}
		}

		private static List<string> ReadLines()
		{
			string path = Path.Combine(Library.DataFolder, SELF_CHECK_FILE);
			return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
		}

		/// <summary>One line a watch: identifier, flags, the three judge dates (UTC ticks), check items.</summary>
		private bool Save()
		{
			try {
				List<string> lines = ReadLines();
				lines.RemoveAll(l => l.Split('\t')[0] == mIdentifier);
				lines.Add(string.Join("\t", mIdentifier, mFlags, mJudgeDates[1].Ticks, mJudgeDates[2].Ticks, mJudgeDates[3].Ticks, mMatchCheckItemFlags));
				Directory.CreateDirectory(Library.DataFolder);
				File.WriteAllLines(Path.Combine(Library.DataFolder, SELF_CHECK_FILE), lines);
				return true;
			} catch (IOException ex) {
				Log.Warn("SelfCheck", "Save: {0}", ex.Message);
				return false;
			}
		}
	}
}
