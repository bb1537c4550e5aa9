using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The watch's basic setting: 12/24-hour display, auto light, operation sound, the dual task
	/// display and how long the light stays on.
	/// </summary>
	public class WatchSettingForBasicData : WatchCharacteristicData
	{
		public WatchSettingForBasicData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 4)) {
				int flags = reader.ReadByte();
				IsSet24H = Bit(flags, 0);
				EnabledAutoLight = Bit(flags, 1);
				IsOperationSoundOn = Bit(flags, 2);
				DualTaskMode = (DualTaskMode)reader.ReadByte();
				LightTime = reader.ReadUInt16();
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.BASIC; }
		}

		public bool IsSet24H { get; set; }

		public bool EnabledAutoLight { get; set; }

		public DualTaskMode DualTaskMode { get; set; }

		public bool IsOperationSoundOn { get; set; }

		/// <summary>How long the light stays on, in milliseconds.</summary>
		public int LightTime { get; set; }

		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)Flags(IsSet24H, EnabledAutoLight, IsOperationSoundOn));
			aWriter.Write((byte)DualTaskMode);
			aWriter.Write((ushort)LightTime);
		}
	}
}
