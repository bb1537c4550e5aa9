/*
 * Holds one harbor's tide data in a fixed binary layout. The constructor reads two 32-bit ints,
 * two 16-bit ints, two bytes, two doubles and two more bytes, 32 bytes in all, and then the date
 * through ReadDate. Write emits the same fields with the same widths and in the same order. So the
 * two methods must change together.
 */
using System;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The tide of a harbor: where it is, its time zone and summer time there, and one high tide
	/// in the harbor's local time, from which the watch reckons the others.
	/// </summary>
	public class WatchTideData : WatchCharacteristicData
	{
		public WatchTideData()
		{
		}

		public WatchTideData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 48)) {
				HarborId = reader.ReadInt32();
				HarborListNo = reader.ReadInt32();
				// Read as 16 bits and written back through a short cast, so a value outside
				// -32768..32767 set here would not survive a round trip.
				TimeZoneOnHarbor = reader.ReadInt16();
				DstDiffOnHarbor = reader.ReadInt16();
				DstRuleOnHarbor = reader.ReadByte();
				// Any nonzero byte reads as true; Write sends true back as 1.
				DstStateOn = reader.ReadByte() != 0;
				LatitudeOnHarbor = reader.ReadDouble();
				LongitudeOnHarbor = reader.ReadDouble();
				HourOfHighTideTime = reader.ReadByte();
				MinuteOfHighTideTime = reader.ReadByte();
				DateTimeForCalcTideTime = ReadDate(reader);
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.TideData; }
		}

		public int HarborId { get; set; }

		public int HarborListNo { get; set; }

		public int TimeZoneOnHarbor { get; set; }

		public int DstDiffOnHarbor { get; set; }

		public int DstRuleOnHarbor { get; set; }

		public bool DstStateOn { get; set; }

		public double LatitudeOnHarbor { get; set; }

		public double LongitudeOnHarbor { get; set; }

		public uint HourOfHighTideTime { get; set; }

		public uint MinuteOfHighTideTime { get; set; }

		public DateTime DateTimeForCalcTideTime { get; set; }

		/// <summary>
		/// Mirrors the constructor's order and widths exactly; the watch reads these bytes by
		/// position.
		/// </summary>
		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write(HarborId);
			aWriter.Write(HarborListNo);
			aWriter.Write((short)TimeZoneOnHarbor);
			aWriter.Write((short)DstDiffOnHarbor);
			aWriter.Write((byte)DstRuleOnHarbor);
			aWriter.Write((byte)(DstStateOn ? 1 : 0));
			aWriter.Write(LatitudeOnHarbor);
			aWriter.Write(LongitudeOnHarbor);
			aWriter.Write((byte)HourOfHighTideTime);
			aWriter.Write((byte)MinuteOfHighTideTime);
			WriteDate(aWriter, DateTimeForCalcTideTime);
		}
	}
}
