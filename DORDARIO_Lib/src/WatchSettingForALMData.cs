using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The five daily alarms: for each, condition, hour, minute and the signal flag (the hourly
	/// signal, kept with alarm 1).
	/// </summary>
	public class WatchSettingForALMData : WatchCharacteristicData
	{
		public const int ALARM_COUNT = 5;

		private readonly AlarmInfo[] mAlarms = new AlarmInfo[ALARM_COUNT];

		public WatchSettingForALMData(byte[] aValue)
		{
			using (var reader = Reader(aValue, ALARM_COUNT * 4)) {
				for (int i = 0; i < ALARM_COUNT; i++) {
					mAlarms[i] = new AlarmInfo {
						AlarmCondition = (AlarmCondition)reader.ReadByte(),
						Hour = reader.ReadByte(),
						Minute = reader.ReadByte(),
						Signal = Bit(reader.ReadByte(), 0),
					};
				}
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.WatchSettingForALM; }
		}

		/// <summary>
		/// The alarm numbered 1 to 5.
		/// </summary>
		public AlarmInfo GetAlarmInfo(int aAlarmNo)
		{
			return mAlarms[aAlarmNo - 1];
		}

		internal override void Write(BinaryWriter aWriter)
		{
			foreach (var alarm in mAlarms) {
				aWriter.Write((byte)alarm.AlarmCondition);
				aWriter.Write((byte)alarm.Hour);
				aWriter.Write((byte)alarm.Minute);
				aWriter.Write((byte)Flags(alarm.Signal));
			}
		}
	}
}
