/*
 * The timer start time as three bytes, hour, minute and second, read and written in that order.
 */
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The timer's start time.
	/// </summary>
	public class WatchSettingForTMRData : WatchCharacteristicData
	{
		public WatchSettingForTMRData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 3)) {
				Hour = reader.ReadByte();
				Minute = reader.ReadByte();
				Second = reader.ReadByte();
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.WatchSettingForTMR; }
		}

		public uint Hour { get; set; }

		public uint Minute { get; set; }

		public uint Second { get; set; }

		/// <summary>
		/// The casts keep only the low eight bits in the default unchecked context, so a value
		/// above 255 does not reach the watch intact.
		/// </summary>
		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)Hour);
			aWriter.Write((byte)Minute);
			aWriter.Write((byte)Second);
		}
	}
}
