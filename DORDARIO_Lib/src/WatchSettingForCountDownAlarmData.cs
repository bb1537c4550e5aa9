/*
 * Decodes and encodes one countdown alarm's setting as its number, a flag byte, the set type, and
 * the start as a ushort year followed by four single bytes.
 */
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// One of the five countdown alarms (numbered 1 to 5): on or off, its signal, how it is set
	/// (a time, daily, or a date that may repeat every year, month or day) and its start.
	/// </summary>
	public class WatchSettingForCountDownAlarmData : WatchCharacteristicData
	{
		public WatchSettingForCountDownAlarmData(byte[] aValue)
		{
			// Nine bytes cover the layout: number, flags and set type, two bytes for the year,
			// then month, day, hour and minute. A shorter value is zero-filled.
			using (var reader = Reader(aValue, 9)) {
				CountDownAlarmNo = reader.ReadByte();
				int flags = reader.ReadByte();
				// Bits 0 to 4 are on, signal, every day, every month and every year; for example,
				// on with yearly repeat is 0x11.
				IsCountDownAlarmOn = Bit(flags, 0);
				IsSetSignal = Bit(flags, 1);
				IsRepeatEveryDay = Bit(flags, 2);
				IsRepeatEveryMonth = Bit(flags, 3);
				IsRepeatEveryYear = Bit(flags, 4);
				CountDownAlarmSetType = (CountDownAlarmSetType)reader.ReadByte();
				StartYear = reader.ReadUInt16();
				StartMonth = reader.ReadByte();
				StartDay = reader.ReadByte();
				StartHour = reader.ReadByte();
				StartMinute = reader.ReadByte();
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.CountDownAlarmSetting; }
		}

		/// <summary>
		/// Read-only to callers, so Write sends back the same alarm number the value came with.
		/// </summary>
		public int CountDownAlarmNo { get; private set; }

		public bool IsCountDownAlarmOn { get; set; }

		public bool IsSetSignal { get; set; }

		public CountDownAlarmSetType CountDownAlarmSetType { get; set; }

		public bool IsRepeatEveryDay { get; set; }

		public bool IsRepeatEveryMonth { get; set; }

		public bool IsRepeatEveryYear { get; set; }

		public int StartYear { get; set; }

		public int StartMonth { get; set; }

		public int StartDay { get; set; }

		public int StartHour { get; set; }

		public int StartMinute { get; set; }

		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)CountDownAlarmNo);
			// Flags packs its arguments in the order the constructor reads them, so the bit
			// positions stay aligned.
			aWriter.Write((byte)Flags(IsCountDownAlarmOn, IsSetSignal, IsRepeatEveryDay, IsRepeatEveryMonth, IsRepeatEveryYear));
			aWriter.Write((byte)CountDownAlarmSetType);
			aWriter.Write((ushort)StartYear);
			aWriter.Write((byte)StartMonth);
			aWriter.Write((byte)StartDay);
			aWriter.Write((byte)StartHour);
			aWriter.Write((byte)StartMinute);
		}
	}
}
