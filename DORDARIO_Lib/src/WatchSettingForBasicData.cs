using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The watch's basic setting: 12/24-hour display, auto light and the dual task display.
	/// </summary>
	public class WatchSettingForBasicData : WatchCharacteristicData
	{
		public WatchSettingForBasicData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 2)) {
				int flags = reader.ReadByte();
				IsSet24H = Bit(flags, 0);
				EnabledAutoLight = Bit(flags, 1);
				DualTaskMode = (DualTaskMode)reader.ReadByte();
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.BASIC; }
		}

		public bool IsSet24H { get; set; }

		public bool EnabledAutoLight { get; set; }

		public DualTaskMode DualTaskMode { get; set; }

		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)Flags(IsSet24H, EnabledAutoLight));
			aWriter.Write((byte)DualTaskMode);
		}
	}
}
