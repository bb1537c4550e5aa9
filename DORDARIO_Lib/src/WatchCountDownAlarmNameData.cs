using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The name of one of the five countdown alarms; the watch keeps at most 18 characters.
	/// </summary>
	public class WatchCountDownAlarmNameData : WatchCharacteristicData
	{
		public const int MAX_NAME_LENGTH = 18;

		public WatchCountDownAlarmNameData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 2)) {
				CountDownAlarmNo = reader.ReadByte();
				CountDownAlarmName = ReadText(reader);
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.CountDownAlarmTitle; }
		}

		public int CountDownAlarmNo { get; private set; }

		public string CountDownAlarmName { get; set; }

		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)CountDownAlarmNo);
			WriteText(aWriter, CountDownAlarmName, MAX_NAME_LENGTH);
		}
	}
}
