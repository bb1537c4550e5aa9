/*
 * Holds the harbor name and moves it to and from its characteristic as one length byte followed by
 * UTF-8 bytes.
 */
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The name of the harbor whose tide the watch shows.
	/// </summary>
	public class WatchCityNameForHarborData : WatchCharacteristicData
	{
		public const int MAX_NAME_LENGTH = 18;

		public WatchCityNameForHarborData()
		{
		}

		public WatchCityNameForHarborData(byte[] aValue)
		{
			// Padding to one byte makes a null or empty value read as an empty name.
			using (var reader = Reader(aValue, 1)) {
				CityName = ReadText(reader);
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.CityNameForHarbor; }
		}

		public string CityName { get; set; }

		internal override void Write(BinaryWriter aWriter)
		{
			WriteText(aWriter, CityName, MAX_NAME_LENGTH);
		}
	}
}
