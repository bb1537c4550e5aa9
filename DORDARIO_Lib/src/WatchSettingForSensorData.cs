/*
 * Holds the sensor display and unit options as twelve booleans packed into a 16-bit flag word. The
 * constructor maps flag bits 0 to 11 onto the properties in a fixed order, and Write passes the
 * same twelve properties in that order to Flags to build the word again.
 */
using System.IO;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The sensor setting: units and how the altimeter and barometer show their readings. Every
	/// flag off is the metric setting.
	/// </summary>
	public class WatchSettingForSensorData : WatchCharacteristicData
	{
		/// <summary>
		/// Leaves every flag false.
		/// </summary>
		public WatchSettingForSensorData()
		{
		}

		public WatchSettingForSensorData(byte[] aValue)
		{
			using (var reader = Reader(aValue, 2)) {
				// Two bytes; only bits 0 to 11 are read into properties, so any higher bits are
				// not kept.
				int flags = reader.ReadUInt16();
				UseSecondHandIndicatorForAlti = Bit(flags, 0);
				UseLongRangeForAlti = Bit(flags, 1);
				UseSecondHandIndicatorForBaro = Bit(flags, 2);
				UseMileForGps = Bit(flags, 3);
				UseFeetForAlti = Bit(flags, 4);
				UseInHgForBaro = Bit(flags, 5);
				UseFahrenheitForTemp = Bit(flags, 6);
				UseLongIntervalForAlti = Bit(flags, 7);
				UseGraphForAlti = Bit(flags, 8);
				UseGraphForBaro = Bit(flags, 9);
				UseHighRateForGps = Bit(flags, 10);
				IsNecessaryForFixUnitHT = Bit(flags, 11);
			}
		}

		internal override WatchConstants.GattTarget Target
		{
			get { return WatchConstants.GattTarget.SensorData; }
		}

		public bool UseSecondHandIndicatorForAlti { get; set; }

		public bool UseLongRangeForAlti { get; set; }

		public bool UseSecondHandIndicatorForBaro { get; set; }

		public bool UseMileForGps { get; set; }

		public bool UseFeetForAlti { get; set; }

		public bool UseInHgForBaro { get; set; }

		public bool UseFahrenheitForTemp { get; set; }

		public bool UseLongIntervalForAlti { get; set; }

		public bool UseGraphForAlti { get; set; }

		public bool UseGraphForBaro { get; set; }

		/// <summary>
		/// The private setter means only the constructor sets this, so Write sends back whatever
		/// value was read.
		/// </summary>
		public bool UseHighRateForGps { get; private set; }

		/// <summary>The home time's units are fixed by the watch's region.</summary>
		public bool IsNecessaryForFixUnitHT { get; private set; }

		internal override void Write(BinaryWriter aWriter)
		{
			// The argument order must match the bit indices used in the constructor; moving one
			// would swap two settings on the watch.
			aWriter.Write((ushort)Flags(UseSecondHandIndicatorForAlti, UseLongRangeForAlti, UseSecondHandIndicatorForBaro,
				UseMileForGps, UseFeetForAlti, UseInHgForBaro, UseFahrenheitForTemp, UseLongIntervalForAlti,
				UseGraphForAlti, UseGraphForBaro, UseHighRateForGps, IsNecessaryForFixUnitHT));
		}
	}
}
