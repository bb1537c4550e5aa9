/*
 * Moves tide, route and log data between the app and the connected watch, and reports each outcome
 * through events rather than return values. Outgoing data is packed by Encode with a BinaryWriter.
 * Tide data is written straight to a characteristic, and the route goes through
 * WatchDataManager.Send. Logs come back through WatchDataManager.Transmit and are unpacked in
 * ReadLogs. A log transfer runs in this order: GetLogGroupHeaderData raises
 * OnWatchDataTransmitAsked, the app answers with SetWatchDataTransmitAskResult, and
 * OnWatchDataTransmitCompleted ends it. The single instance keeps one set of cancel flags for both
 * the route send and the log transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The Rangeman's data on the watch: the tide of a harbor, the route to follow, and the logs
	/// and memorised points that the watch records (its LogAndPointMemory data).
	/// </summary>
	public class RangemanIF
	{
		/// <summary>
		/// This is the characteristic that SendTideData writes the encoded tide data to.
		/// </summary>
		private const int TIDE_CHARACTERISTIC = 0x8C;

		public static RangemanIF Instance { get; } = new RangemanIF();

		/// <summary>
		/// Each event starts with an empty delegate, so raising it with no subscribers does not
		/// throw a NullReferenceException.
		/// </summary>
		public event EventHandler<OnTideDataResultsEventArgs> OnTideDataResults = delegate { };
		public event EventHandler<OnRouteDataResultsEventArgs> OnRouteDataResults = delegate { };
		public event EventHandler<OnRouteClearResultsEventArgs> OnRouteClearResults = delegate { };
		public event EventHandler<OnRouteCancelResultsEventArgs> OnRouteCancelResults = delegate { };
		public event EventHandler<OnLogHeaderReceivedEventArgs> OnLogHeaderReceived = delegate { };
		public event EventHandler<OnLogAndPointMemoryReceivedEventArgs> OnLogAndPointMemoryReceived = delegate { };
		public event EventHandler<OnWatchDataTransmitAskedEventArgs> OnWatchDataTransmitAsked = delegate { };
		public event EventHandler<OnWatchDataTransmitNoDataEventArgs> OnWatchDataTransmitNoData = delegate { };
		public event EventHandler<OnWatchDataTransmitProgressUpdatedEventArgs> OnWatchDataTransmitProgressUpdated = delegate { };
		public event EventHandler<OnWatchDataTransmitCompletedEventArgs> OnWatchDataTransmitCompleted = delegate { };

		/// <summary>
		/// These flags are shared across calls, so they always describe the latest route send and
		/// the latest log transfer.
		/// </summary>
		private bool mIsSendingRoute;
		private bool mIsRouteCanceled;
		private bool mIsTransmitCanceled;

		/// <summary>
		/// The constructor is private, so Instance is the only object of this class.
		/// </summary>
		private RangemanIF()
		{
		}

		public ConnectionState GetWatchStatus(string identifier)
		{
			return BLEManager.GetWatchStatus(identifier);
		}

		/// <summary> The time zone and summer time at a harbor, for its tide. </summary>
		public TZLibInfo GetTideAppDate(double latitude, double longitude)
		{
			return LocationManager.Instance.GetTZLibInfo(latitude, longitude);
		}

		public void SendTideData(TideData data)
		{
			// The watch is looked up by the identifier in the data. If it is not connected, a
			// warning is logged and no result event is raised.
			ConnectingWatch watch = BLEManager.FindConnectingWatch(data.Identifier);
			if (watch == null) {
				Log.Warn(string.Empty, "RangemanIF.SendTideData| {0} is not connected", data.Identifier);
				return;
			}
			// The order of these writes is the wire format. Strings get BinaryWriter's length
			// prefix, and dates travel as Int64 ticks.
			byte[] value = Encode(writer => {
				writer.Write(data.CityName ?? string.Empty);
				writer.Write(data.HarborListNo);
				writer.Write(data.HarborId);
				writer.Write(data.TimeZone);
				writer.Write(data.DSTDiff);
				writer.Write(data.DSTRule);
				writer.Write(data.Dst);
				writer.Write(data.Latitude);
				writer.Write(data.Longitude);
				writer.Write(data.HighTideHour);
				writer.Write(data.HighTideMinute);
				writer.Write(data.HighTideUTCDate.Ticks);
			});
			watch.Write(TIDE_CHARACTERISTIC, -1, value, success =>
				OnTideDataResults(this, new OnTideDataResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary> Sends the route to the connected watch; CancelRouteData stops it before the watch keeps it. </summary>
		public void SendRouteData(RouteData data)
		{
			// This uses the current connecting watch, not an identifier. With no watch it returns
			// without raising any event.
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				return;
			}
			byte[] value = Encode(writer => {
				writer.Write(data.StartPointFlag);
				writer.Write(data.EndPointFlag);
				writer.Write(data.TransitPointCount);
				writer.Write(data.NodeCount);
				writer.Write(data.CourseName ?? string.Empty);
				writer.Write(data.Date.Ticks);
				// A null course is sent as a count of 0 with no points.
				var points = data.CourseData ?? new List<string>();
				writer.Write(points.Count);
				foreach (string point in points) {
					writer.Write(point);
				}
			});
			// The sending flag is set before Send is called. A CancelRouteData call made during
			// the send then only marks the cancel, and the report comes from the callback below.
			mIsSendingRoute = true;
			mIsRouteCanceled = false;
			BLEManager.PostToMainThread(() => OnWatchDataTransmitProgressUpdated(this, new OnWatchDataTransmitProgressUpdatedEventArgs {
				Watch = watch, WatchData = WatchData.Route, ProgressState = WatchDataTransmitProgressState.Sending, Progress = 0 }));
			WatchDataManager.Instance.Send(watch, WatchData.Route, value, success => {
				// If the route was canceled while sending, an empty payload is sent to clear what
				// arrived, the same way ClearRouteData does. OnRouteCancelResults then reports
				// whether that clearing worked, and OnRouteDataResults is not raised.
				mIsSendingRoute = false;
				if (mIsRouteCanceled) {
					WatchDataManager.Instance.Send(watch, WatchData.Route, new byte[0], cleared =>
						OnRouteCancelResults(this, new OnRouteCancelResultsEventArgs { Results = cleared, Watch = watch }));
					return;
				}
				// Progress 100 is raised before the result, whether or not success is true.
				OnWatchDataTransmitProgressUpdated(this, new OnWatchDataTransmitProgressUpdatedEventArgs {
					Watch = watch, WatchData = WatchData.Route, ProgressState = WatchDataTransmitProgressState.Sending, Progress = 100 });
				OnRouteDataResults(this, new OnRouteDataResultsEventArgs { Results = success, Watch = watch });
			});
		}

		public void CancelRouteData()
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			// While a send is running, this only sets the flag. Otherwise it reports success at
			// once on the main thread, and with no watch it raises nothing.
			if (mIsSendingRoute) {
				mIsRouteCanceled = true;
			} else if (watch != null) {
				BLEManager.PostToMainThread(() => OnRouteCancelResults(this, new OnRouteCancelResultsEventArgs { Results = true, Watch = watch }));
			}
		}

		/// <summary> The watch forgets its route. </summary>
		public void ClearRouteData()
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				return;
			}
			WatchDataManager.Instance.Send(watch, WatchData.Route, new byte[0], success =>
				OnRouteClearResults(this, new OnRouteClearResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary>
		/// Reads the headers of the watch's log groups (one a day). With logs on the watch it then
		/// asks, through OnWatchDataTransmitAsked, whether to take them; without, it tells
		/// OnWatchDataTransmitNoData.
		/// </summary>
		public void GetLogGroupHeaderData()
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				return;
			}
			ReadLogs(watch, (success, logs, points) => {
				// ReadLogs gives empty lists on failure, so a failed read raises
				// OnLogHeaderReceived with Results false and an empty list, followed by
				// OnWatchDataTransmitNoData.
				var headers = logs.GroupBy(l => l.LogHeaderDate)
					.Select(g => new LogHeaderInfo { Date = g.Key, DataCount = g.Count() }).ToList();
				OnLogHeaderReceived(this, new OnLogHeaderReceivedEventArgs { Results = success, Watch = watch, LogHeaderInfoList = headers });
				if (logs.Count > 0 || points.Count > 0) {
					OnWatchDataTransmitAsked(this, new OnWatchDataTransmitAskedEventArgs { Watch = watch, WatchData = WatchData.LogAndPointMemory });
				} else {
					OnWatchDataTransmitNoData(this, new OnWatchDataTransmitNoDataEventArgs { Watch = watch, WatchData = WatchData.LogAndPointMemory });
				}
			});
		}

		/// <summary> The answer to OnWatchDataTransmitAsked: takes the logs and points, or declines. </summary>
		public void SetWatchDataTransmitAskResult(string identifier, WatchData watchData, bool transmit)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			// When the transfer is declined or the watch is missing, it completes at once with
			// Success false. No progress event is raised, and ShowPopup stays false.
			if (!transmit || watch == null) {
				BLEManager.PostToMainThread(() => OnWatchDataTransmitCompleted(this, new OnWatchDataTransmitCompletedEventArgs {
					Watch = watch, WatchIdentifier = identifier, WatchData = watchData, Success = false }));
				return;
			}
			// The cancel flag is reset before the read, so a cancel left over from an earlier
			// transfer cannot stop this one.
			mIsTransmitCanceled = false;
			BLEManager.PostToMainThread(() => OnWatchDataTransmitProgressUpdated(this, new OnWatchDataTransmitProgressUpdatedEventArgs {
				Watch = watch, WatchData = watchData, ProgressState = WatchDataTransmitProgressState.Receiving, Progress = 0 }));
			// The whole LogAndPointMemory data is read again here; nothing is kept from the header
			// step.
			ReadLogs(watch, (success, logs, points) => {
				// A cancel takes effect only when the read returns. The read still runs to the
				// end, then its data is dropped, and Completed reports Success false with no data
				// event.
				bool completed = success && !mIsTransmitCanceled;
				if (completed) {
					OnWatchDataTransmitProgressUpdated(this, new OnWatchDataTransmitProgressUpdatedEventArgs {
						Watch = watch, WatchData = watchData, ProgressState = WatchDataTransmitProgressState.Receiving, Progress = 100 });
					OnLogAndPointMemoryReceived(this, new OnLogAndPointMemoryReceivedEventArgs { Results = true, Watch = watch, logDataList = logs, pointMemoryDataList = points });
				}
				OnWatchDataTransmitCompleted(this, new OnWatchDataTransmitCompletedEventArgs {
					Watch = watch, WatchIdentifier = identifier, WatchData = watchData, Success = completed, ShowPopup = true });
			});
		}

		/// <summary> Stops a transfer in progress: it completes without success. </summary>
		public void CancelWatchDataTransmit(string identifier, WatchData watchData)
		{
			// This only sets the shared flag that SetWatchDataTransmitAskResult checks when its
			// read returns.
			mIsTransmitCanceled = true;
		}

		/// <summary> Reads the logs of the days asked for, with all the memorised points. </summary>
		public void GetLogData(List<DateTime> dateList)
		{
			ConnectingWatch watch = BLEManager.Instance?.ConnectingWatch;
			if (watch == null) {
				return;
			}
			ReadLogs(watch, (success, logs, points) => {
				// Both sides are reduced to .Date, so the time of day is ignored. A requested
				// 15:30 matches every log whose header date falls on that day.
				var dates = new HashSet<DateTime>(dateList.Select(d => d.Date));
				OnLogAndPointMemoryReceived(this, new OnLogAndPointMemoryReceivedEventArgs {
					Results = success,
					Watch = watch,
					logDataList = logs.Where(l => dates.Contains(l.LogHeaderDate.Date)).ToList(),
					pointMemoryDataList = points
				});
			});
		}

		/// <summary>
		/// The watch's LogAndPointMemory data: the number of logged points and each, then the
		/// number of memorised points and each.
		/// </summary>
		private static void ReadLogs(ConnectingWatch watch, Action<bool, List<LogData>, List<PointMemoryData>> onRead)
		{
			WatchDataManager.Instance.Transmit(watch.Identifier, WatchData.LogAndPointMemory, (w, success, value) => {
				var logs = new List<LogData>();
				var points = new List<PointMemoryData>();
				// A failed read, a null value or an empty value leaves both lists empty. onRead is
				// still called, with the success flag passed through.
				if (success && value != null && value.Length > 0) {
					using (var reader = new BinaryReader(new MemoryStream(value))) {
						// Each list starts with an Int32 count, and a count of zero or less reads
						// no entries. A log is 52 bytes: header ticks, date ticks, latitude and
						// longitude as doubles, altitude as a float, then pressure and temperature
						// as Int64. For example, two logs take 4 + 104 = 108 bytes.
						for (int i = reader.ReadInt32(); i > 0; i--) {
							logs.Add(new LogData {
								LogHeaderDate = new DateTime(reader.ReadInt64()),
								Date = new DateTime(reader.ReadInt64()),
								Latitude = reader.ReadDouble(),
								Longitude = reader.ReadDouble(),
								Altitude = reader.ReadSingle(),
								Pressure = reader.ReadInt64(),
								Temperature = reader.ReadInt64()
							});
						}
						// A point is also 52 bytes: date ticks, two doubles, a float, then
						// pressure, temperature and IconID as Int64. One point after two logs
						// makes 108 + 4 + 52 = 164 bytes in all.
						for (int i = reader.ReadInt32(); i > 0; i--) {
							points.Add(new PointMemoryData {
								Date = new DateTime(reader.ReadInt64()),
								Latitude = reader.ReadDouble(),
								Longitude = reader.ReadDouble(),
								Altitude = reader.ReadSingle(),
								Pressure = reader.ReadInt64(),
								Temperature = reader.ReadInt64(),
								IconID = reader.ReadInt64()
							});
						}
					}
				}
				onRead(success, logs, points);
			});
		}

		/// <summary>
		/// This runs the caller's writes into a fresh MemoryStream and flushes the writer, so every
		/// written byte is in the stream before ToArray copies it out.
		/// </summary>
		private static byte[] Encode(Action<BinaryWriter> write)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				write(writer);
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
