using System.Collections.Generic;
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The home position correction of the hands: for each hand, the steps it is moved by,
	/// negative backward.
	/// </summary>
	public class WatchHandPositionData : WatchCharacteristicData
	{
		public WatchHandPositionData(IDictionary<HandType, int> aSteps)
		{
			Steps = new Dictionary<HandType, int>(aSteps);
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.HandPosition; }
		}

		public Dictionary<HandType, int> Steps { get; private set; }

		internal override void Write(BinaryWriter aWriter)
		{
			aWriter.Write((byte)Steps.Count);
			foreach (var step in Steps) {
				aWriter.Write((ushort)step.Key);
				aWriter.Write((short)step.Value);
			}
		}
	}
}
