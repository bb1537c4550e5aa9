using System;
using System.Collections.Generic;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The step history of a step tracker (its AllHistory data): the steps of each half hour in
	/// five parts with the exercise, then the daily totals. Each list is its count, then its items.
	/// </summary>
	public class WatchDataForExercise
	{
		public class HalfAnHourLog
		{
			public long Step0 { get; set; }
			public long Step1 { get; set; }
			public long Step2 { get; set; }
			public long Step3 { get; set; }
			public long Step4 { get; set; }
			public long Exercise { get; set; }
			public long Option { get; set; }
		}

		public class DailyLog
		{
			public long Step { get; set; }
			public long Exercise { get; set; }
		}

		public WatchDataForExercise(byte[] aValue)
		{
			HalfAnHourLogList = new List<HalfAnHourLog>();
			DailyLogList = new List<DailyLog>();
			using (var reader = WatchCharacteristicData.Reader(aValue, 8)) {
				for (int i = reader.ReadInt32(); i > 0; i--) {
					HalfAnHourLogList.Add(new HalfAnHourLog {
						Step0 = reader.ReadInt64(), Step1 = reader.ReadInt64(), Step2 = reader.ReadInt64(),
						Step3 = reader.ReadInt64(), Step4 = reader.ReadInt64(),
						Exercise = reader.ReadInt64(), Option = reader.ReadInt64()
					});
				}
				for (int i = reader.ReadInt32(); i > 0; i--) {
					DailyLogList.Add(new DailyLog { Step = reader.ReadInt64(), Exercise = reader.ReadInt64() });
				}
			}
		}

		public List<HalfAnHourLog> HalfAnHourLogList { get; private set; }

		public List<DailyLog> DailyLogList { get; private set; }
	}

	/// <summary> The stopwatch log (ST data): each record's start and its split times in milliseconds. </summary>
	public class WatchDataForSplit
	{
		public class Split
		{
			public int SplitNum { get; set; }
			public long SplitTimeInMills { get; set; }
		}

		public class Record
		{
			public DateTime StartDate { get; set; }
			public List<Split> SplitList { get; set; }
		}

		public WatchDataForSplit(byte[] aValue)
		{
			RecordList = new List<Record>();
			using (var reader = WatchCharacteristicData.Reader(aValue, 4)) {
				for (int i = reader.ReadInt32(); i > 0; i--) {
					var record = new Record { StartDate = new DateTime(reader.ReadInt64()), SplitList = new List<Split>() };
					for (int j = reader.ReadInt32(); j > 0; j--) {
						record.SplitList.Add(new Split { SplitNum = reader.ReadInt32(), SplitTimeInMills = reader.ReadInt64() });
					}
					RecordList.Add(record);
				}
			}
		}

		public List<Record> RecordList { get; private set; }
	}

	/// <summary> The exercise log of a MudMaster (GetExerciseQW5594 data): hourly, then daily steps and exercise. </summary>
	public class WatchDataForExerciseQW5594
	{
		public class Log
		{
			public long Step { get; set; }
			public long Exercise { get; set; }
		}

		public WatchDataForExerciseQW5594(byte[] aValue)
		{
			HourLogList = new List<Log>();
			DailyLogList = new List<Log>();
			using (var reader = WatchCharacteristicData.Reader(aValue, 8)) {
				foreach (var list in new[] { HourLogList, DailyLogList }) {
					for (int i = reader.ReadInt32(); i > 0; i--) {
						list.Add(new Log { Step = reader.ReadInt64(), Exercise = reader.ReadInt64() });
					}
				}
			}
		}

		public List<Log> HourLogList { get; private set; }

		public List<Log> DailyLogList { get; private set; }
	}

	/// <summary>
	/// The altitude log of a MudMaster (GetAltitude data): its start and the altitudes measured,
	/// then the altitudes memorised with their time and time zone.
	/// </summary>
	public class WatchDataForAltitude
	{
		public class Log
		{
			public DateTime StartDateTime { get; set; }
			public List<long> AltitudeList { get; set; }
		}

		public class MemoryLog
		{
			public DateTime MemoryDateTime { get; set; }
			public long Altitude { get; set; }
			public bool Dst { get; set; }
			public int DstDiff { get; set; }
			public int TimeZone { get; set; }
		}

		public WatchDataForAltitude(byte[] aValue)
		{
			AltitudeMemoryLog = new List<MemoryLog>();
			using (var reader = WatchCharacteristicData.Reader(aValue, 16)) {
				AltitudeLog = new Log { StartDateTime = new DateTime(reader.ReadInt64()), AltitudeList = new List<long>() };
				for (int i = reader.ReadInt32(); i > 0; i--) {
					AltitudeLog.AltitudeList.Add(reader.ReadInt64());
				}
				for (int i = reader.ReadInt32(); i > 0; i--) {
					AltitudeMemoryLog.Add(new MemoryLog {
						MemoryDateTime = new DateTime(reader.ReadInt64()), Altitude = reader.ReadInt64(),
						Dst = reader.ReadBoolean(), DstDiff = reader.ReadInt32(), TimeZone = reader.ReadInt32()
					});
				}
			}
		}

		public Log AltitudeLog { get; private set; }

		public List<MemoryLog> AltitudeMemoryLog { get; private set; }
	}

	/// <summary> The dive log of a FrogMan (ExerciseDataDive data): each dive's group, type, start and end. </summary>
	public class WatchDataForDive
	{
		public class DiveData
		{
			public int LogGroupNum { get; set; }
			public int LogType { get; set; }
			public DateTime StartDate { get; set; }
			public DateTime EndDate { get; set; }
		}

		public WatchDataForDive(byte[] aValue)
		{
			DiveLog = new List<DiveData>();
			using (var reader = WatchCharacteristicData.Reader(aValue, 4)) {
				for (int i = reader.ReadInt32(); i > 0; i--) {
					DiveLog.Add(new DiveData {
						LogGroupNum = reader.ReadInt32(), LogType = reader.ReadInt32(),
						StartDate = new DateTime(reader.ReadInt64()), EndDate = new DateTime(reader.ReadInt64())
					});
				}
			}
		}

		public List<DiveData> DiveLog { get; private set; }
	}
}
