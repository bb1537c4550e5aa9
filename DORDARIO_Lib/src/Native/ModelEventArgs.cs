/*
 * Event argument classes that carry the results of watch operations to the app's handlers. Most of
 * them pair a Results flag with the IWatch the operation ran on, and some add a payload such as
 * the interval, stopwatch, reminder, log or point data. RangemanIF raises the tide, route, log and
 * transfer ones. A log transfer moves through the Asked, NoData, ProgressUpdated and Completed
 * arguments in that order.
 */
using System;
using System.Collections.Generic;

namespace DORDARIO_Lib.Native
{
	public class OnIntervalTimerDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnStopWatchDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnSettingDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnSendIntervalTimerDataEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		public IntervalData IntervalData { get; set; }
	}

	public class OnSendStopWatchDataEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		public StopWatchData StopWatchData { get; set; }
	}

	public class OnSendStepTrackerDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		public WatchDataForExercise WatchDataForExercise { get; set; }
	}

	public class OnSendStopWatchLogDataEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		public WatchDataForSplit WatchDataForSplit { get; set; }
	}

	public class OnSendProfileSettingResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnSendUnitSettingResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnSendReminderSettingResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	/// <summary> One reminder of the watch: its title and its setting. </summary>
	public class ReminderData
	{
		public WatchReminderNameData ReminderNameData { get; set; }

		public WatchSettingForReminderData SettingForReminderData { get; set; }
	}

	public class OnReminderSettingListResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		public List<ReminderData> ReminderList { get; set; }
	}

	public class OnTideDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnRouteDataResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnRouteClearResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnRouteCancelResultsEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }
	}

	public class OnLogHeaderReceivedEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		/// <summary>
		/// RangemanIF builds this list by grouping logs on LogHeaderDate, one entry for each
		/// distinct header date with DataCount the number of its logs; for example, five logs
		/// spread over two header dates give two entries.
		/// </summary>
		public List<LogHeaderInfo> LogHeaderInfoList { get; set; }
	}

	public class OnLogAndPointMemoryReceivedEventArgs : EventArgs
	{
		public bool Results { get; set; }

		public IWatch Watch { get; set; }

		/// <summary>
		/// GetLogData fills this with only the logs of the days asked for, while
		/// SetWatchDataTransmitAskResult passes every log it read.
		/// </summary>
		public List<LogData> logDataList { get; set; }

		/// <summary>
		/// This list is never filtered by date: it holds every memorised point that was read.
		/// </summary>
		public List<PointMemoryData> pointMemoryDataList { get; set; }
	}

	/// <summary> The watch offers data; the IF's SetWatchDataTransmitAskResult answers. </summary>
	public class OnWatchDataTransmitAskedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public WatchData WatchData { get; set; }
	}

	public class OnWatchDataTransmitNoDataEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public WatchData WatchData { get; set; }
	}

	public class OnWatchDataTransmitProgressUpdatedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		public WatchData WatchData { get; set; }

		/// <summary>
		/// RangemanIF uses Sending for a route and Receiving for logs, and raises only the values 0
		/// and 100 for Progress.
		/// </summary>
		public WatchDataTransmitProgressState ProgressState { get; set; }

		/// <summary> Percent done, 0 to 100. </summary>
		public uint Progress { get; set; }
	}

	/// <summary> A transfer ended; Value holds the bytes received. </summary>
	public class OnWatchDataTransmitCompletedEventArgs : EventArgs
	{
		public IWatch Watch { get; set; }

		/// <summary>
		/// This holds the identifier given by the caller, because Watch is null when the watch
		/// asked for was not connected.
		/// </summary>
		public string WatchIdentifier { get; set; }

		public WatchData WatchData { get; set; }

		/// <summary>
		/// Success is false when the transfer was declined, the watch was not found, the read
		/// failed or the transfer was canceled.
		/// </summary>
		public bool Success { get; set; }

		public byte[] Value { get; set; }

		public string Reason { get; set; }

		/// <summary>
		/// RangemanIF sets this only after a read has run. When the transfer is declined or no
		/// watch is found, it keeps its default of false.
		/// </summary>
		public bool ShowPopup { get; set; }
	}
}
