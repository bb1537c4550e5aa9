using System;

namespace DORDARIO_Lib.Native
{
	public class ConnectionStateUpdateEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public ConnectionState ConnectionState { get; set; }

		public KindOfConnection KindOfConnection { get; set; }

		/// <summary>The watch parted to update its own software and is to come back.</summary>
		public bool IsDisconnectedForUpdateWatchSoft { get; set; }
	}

	public class BLEManagerStateUpdateEventArgs : EventArgs
	{
		public BLEManagerState BLEManagerState { get; set; }
	}

	/// <summary>
	/// Different tells that the watch's time is not the phone's.
	/// </summary>
	public class OnWatchTimeStateUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public bool Different { get; set; }
	}

	public class OnCurrentTimeStateUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public bool Start { get; set; }

		public CurrentTimeStateUpdatedResult Result { get; set; }
	}

	public class OnTimeZoneChangedEventArgs : EventArgs
	{
		public ChangeTimeZoneType Type { get; set; }

		public uint CityNo { get; set; }
	}
}
