/*
 * Event argument classes that the library fills in when it raises its events: results of GATT
 * reads and writes, found and registered watches, over-the-air data updates, the privacy setting,
 * location state, country lookups and phone finding. Each is a set of plain properties that the
 * sender sets when it raises the event.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The answer to a read: Value holds the bytes of the characteristic.
	/// </summary>
	public class UpdatedResponseEventArgs : EventArgs
	{
		public WatchConstants.GattResult Result { get; set; }

		public WatchConstants.GattTarget Target { get; set; }

		public byte[] Value { get; set; }
	}

	public class WriteResponseEventArgs : EventArgs
	{
		public WatchConstants.GattResult Result { get; set; }

		public WatchConstants.GattTarget Target { get; set; }
	}

	public class WatchDiscoveredEventArgs : EventArgs
	{
		public List<IWatch> Watches { get; set; }
	}

	public class WatchRegisteredUpdateEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }
	}

	public class OnAirDataUpdateAskedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public AirData AirData { get; set; }
	}

	public class OnAirDataCannotUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public AirData AirData { get; set; }

		public AirDataCannotUpdatedReason Reason { get; set; }
	}

	public class OnAirDataWriteProgressUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public AirData AirData { get; set; }

		/// <summary>Percent, 0 to 100.</summary>
		public int Progress { get; set; }
	}

	public class OnAirDataUpdateCompletedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public AirData AirData { get; set; }

		public bool Success { get; set; }
	}

	public class OnPrivacySettingCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// False when writing the privacy file threw an IOException; the new setting is kept in
		/// memory either way.
		/// </summary>
		public bool Success { get; set; }
	}

	public class LocationManagerStateUpdateEventArgs : EventArgs
	{
		/// <summary>
		/// Raised only when the state differs from the last one, so repeated reports of the same
		/// enabled flag raise nothing.
		/// </summary>
		public LocationManagerState LocationManagerState { get; set; }
	}

	public class OnGetCountryCodeCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// Unknown when no position is known yet or when the nearest city's country code is not a
		/// name in CountryCode; raised from a worker task.
		/// </summary>
		public CountryCode CountryCode { get; set; }
	}

	public class FindMeStateUpdateEventArgs : EventArgs
	{
		public bool Start { get; set; }

		public bool InternalTrigger { get; set; }
	}
}
