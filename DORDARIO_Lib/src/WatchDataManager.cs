using System;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Bulk data of the connected watch (logs, histories): each kind of WatchData is read whole
	/// from a characteristic of its own, numbered after the GATT targets.
	/// </summary>
	public class WatchDataManager
	{
		private const int WATCH_DATA_CHARACTERISTIC = 0xA0;

		public static WatchDataManager Instance { get; } = new WatchDataManager();

		public event EventHandler<OnWatchDataTransmitCompletedEventArgs> OnWatchDataTransmitCompleted = delegate { };

		private WatchDataManager()
		{
		}

		/// <summary> Reads the data from the watch; OnWatchDataTransmitCompleted hands over its bytes. </summary>
		public void StartWatchDataTransmit(string identifier, WatchData watchData)
		{
			Transmit(identifier, watchData, (watch, success, value) => {
				OnWatchDataTransmitCompleted(this, new OnWatchDataTransmitCompletedEventArgs {
					Watch = watch,
					WatchIdentifier = identifier,
					WatchData = watchData,
					Success = success,
					Value = value
				});
			});
		}

		/// <summary> Reads the data; without the watch connected, fails at once. </summary>
		internal void Transmit(string identifier, WatchData watchData, Action<IWatch, bool, byte[]> onCompleted)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				IWatch registered = BLEManager.Instance?.GetRegisteredWatch(identifier);
				BLEManager.PostToMainThread(() => onCompleted(registered, false, null));
				return;
			}
			watch.Read(WATCH_DATA_CHARACTERISTIC + (int)watchData, -1, (success, value) => onCompleted(watch, success, value));
		}

		/// <summary> Writes data for the watch to take, in the same place. </summary>
		internal void Send(ConnectingWatch watch, WatchData watchData, byte[] value, Action<bool> onWritten)
		{
			watch.Write(WATCH_DATA_CHARACTERISTIC + (int)watchData, -1, value, onWritten);
		}
	}
}
