/*
 * Converts a reminder's title and setting to and from the watch's byte layouts, one byte per small
 * field, using the bit and date helpers of WatchCharacteristicData. Both classes are read in their
 * byte constructor and written by ToBytes in the same order. Objects built with the parameterless
 * constructors start with ValidData true, and no setter can change it.
 */
using System;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The title of one of the five reminders, as the watch holds it. ValidData is false for an
	/// empty slot.
	/// </summary>
	public class WatchReminderNameData
	{
		public WatchReminderNameData()
		{
			ValidData = true;
			ReminderNameBinary = new byte[0];
		}

		public WatchReminderNameData(byte[] aValue)
		{
			// Padding to three bytes lets a null value read as an invalid slot 0 with an empty
			// name. A value shorter than its length byte gives a shorter name, since ReadBytes
			// stops at the end of the stream.
			using (var reader = WatchCharacteristicData.Reader(aValue, 3)) {
				ValidData = reader.ReadByte() != 0;
				ReminderNo = reader.ReadByte();
				ReminderNameBinary = reader.ReadBytes(reader.ReadByte());
			}
		}

		public bool ValidData { get; private set; }

		public int ReminderNo { get; set; }

		public byte[] ReminderNameBinary { get; set; }

		internal byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				writer.Write((byte)(ValidData ? 1 : 0));
				writer.Write((byte)ReminderNo);
				// The name is preceded by its byte count, matching the length byte the constructor
				// reads.
				writer.Write((byte)ReminderNameBinary.Length);
				writer.Write(ReminderNameBinary);
				writer.Flush();
				return stream.ToArray();
			}
		}
	}

	/// <summary>
	/// The setting of one of the five reminders: on or off, how it is set and repeated, its period
	/// and its weekdays.
	/// </summary>
	public class WatchSettingForReminderData
	{
		public WatchSettingForReminderData()
		{
			ValidData = true;
		}

		public WatchSettingForReminderData(byte[] aValue)
		{
			// Eighteen bytes is the full layout: five single bytes, two six-byte dates (a ushort
			// year, then month, day, hour and minute) and the weekday byte.
			using (var reader = WatchCharacteristicData.Reader(aValue, 18)) {
				ValidData = reader.ReadByte() != 0;
				ReminderNo = reader.ReadByte();
				IsReminderOn = reader.ReadByte() != 0;
				ReminderSetType = (ReminderSetType)reader.ReadByte();
				ReminderRepeatType = (ReminderRepeatType)reader.ReadByte();
				StartDate = WatchCharacteristicData.ReadDate(reader);
				EndDate = WatchCharacteristicData.ReadDate(reader);
				// Bit 0 is Sunday through bit 6 Saturday. For example, Monday and Friday only is
				// 0x22 (bits 1 and 5), and Flags in ToBytes packs the days in the same order.
				int days = reader.ReadByte();
				IsWeeklySundayOn = WatchCharacteristicData.Bit(days, 0);
				IsWeeklyMondayOn = WatchCharacteristicData.Bit(days, 1);
				IsWeeklyTuesdayOn = WatchCharacteristicData.Bit(days, 2);
				IsWeeklyWednesdayOn = WatchCharacteristicData.Bit(days, 3);
				IsWeeklyThursdayOn = WatchCharacteristicData.Bit(days, 4);
				IsWeeklyFridayOn = WatchCharacteristicData.Bit(days, 5);
				IsWeeklySaturdayOn = WatchCharacteristicData.Bit(days, 6);
			}
		}

		public bool ValidData { get; private set; }

		public int ReminderNo { get; set; }

		public bool IsReminderOn { get; set; }

		public ReminderSetType ReminderSetType { get; set; }

		public ReminderRepeatType ReminderRepeatType { get; set; }

		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public bool IsWeeklySundayOn { get; set; }

		public bool IsWeeklyMondayOn { get; set; }

		public bool IsWeeklyTuesdayOn { get; set; }

		public bool IsWeeklyWednesdayOn { get; set; }

		public bool IsWeeklyThursdayOn { get; set; }

		public bool IsWeeklyFridayOn { get; set; }

		public bool IsWeeklySaturdayOn { get; set; }

		internal byte[] ToBytes()
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				writer.Write((byte)(ValidData ? 1 : 0));
				writer.Write((byte)ReminderNo);
				writer.Write((byte)(IsReminderOn ? 1 : 0));
				writer.Write((byte)ReminderSetType);
				writer.Write((byte)ReminderRepeatType);
				WatchCharacteristicData.WriteDate(writer, StartDate);
				WatchCharacteristicData.WriteDate(writer, EndDate);
				writer.Write((byte)WatchCharacteristicData.Flags(IsWeeklySundayOn, IsWeeklyMondayOn, IsWeeklyTuesdayOn,
					IsWeeklyWednesdayOn, IsWeeklyThursdayOn, IsWeeklyFridayOn, IsWeeklySaturdayOn));
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
