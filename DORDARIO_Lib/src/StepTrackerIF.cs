/*
 * Moves the step tracker's settings between the app and a connected watch, and passes on the step
 * history and stopwatch log that WatchDataManager reads. The interval timer, stopwatch and profile
 * each use their own characteristic. Values are encoded with BinaryWriter and decoded with
 * BinaryReader in the same field order, so an encoder and its matching read method must change
 * together. Results arrive asynchronously through the events, raised from the watch's completion
 * callback with the watch attached. An identifier with no connected watch raises no event at all.
 */
using System;
using System.IO;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// The step tracker's data on the watch: the interval timer, the stopwatch and the wearer's
	/// profile, each a characteristic of its own after the GATT targets.
	/// </summary>
	public class StepTrackerIF
	{
		/// <summary>
		/// Characteristic numbers for the three step tracker values. Each Read and Write below uses
		/// one of them, so a value is read back from the same place it is written to.
		/// </summary>
		private const int INTERVAL_TIMER_CHARACTERISTIC = 0x80;
		private const int STOPWATCH_CHARACTERISTIC = 0x81;
		private const int PROFILE_CHARACTERISTIC = 0x82;

		public static StepTrackerIF Instance { get; } = new StepTrackerIF();

		/// <summary>
		/// Each event starts with an empty handler, so it can be raised without a null check even
		/// when nobody has subscribed.
		/// </summary>
		public event EventHandler<OnIntervalTimerDataResultsEventArgs> OnIntervalTimerDataResults = delegate { };
		public event EventHandler<OnStopWatchDataResultsEventArgs> OnStopWatchDataResults = delegate { };
		public event EventHandler<OnSettingDataResultsEventArgs> OnSettingDataResults = delegate { };
		public event EventHandler<OnSendIntervalTimerDataEventArgs> OnSendIntervalTimerData = delegate { };
		public event EventHandler<OnSendStopWatchDataEventArgs> OnSendStopWatchData = delegate { };
		public event EventHandler<OnSendStepTrackerDataResultsEventArgs> OnSendStepTrackerDataResults = delegate { };
		public event EventHandler<OnSendStopWatchLogDataEventArgs> OnSendStopWatchLogData = delegate { };

		/// <summary> The step history (AllHistory) and the stopwatch log (ST) that the watch sends are handed on. </summary>
		private StepTrackerIF()
		{
			// This subscribes once, because the only instance is the static Instance. Transfers of
			// any other WatchData kind are ignored here.
			WatchDataManager.Instance.OnWatchDataTransmitCompleted += (sender, e) => {
				if (e.WatchData == WatchData.AllHistory) {
					// The bytes are parsed only on success; on failure the parsed data is null and
					// only Results and Watch carry information.
					OnSendStepTrackerDataResults(this, new OnSendStepTrackerDataResultsEventArgs {
						Results = e.Success, Watch = e.Watch, WatchDataForExercise = e.Success ? new WatchDataForExercise(e.Value) : null });
				} else if (e.WatchData == WatchData.ST) {
					OnSendStopWatchLogData(this, new OnSendStopWatchLogDataEventArgs {
						Results = e.Success, Watch = e.Watch, WatchDataForSplit = e.Success ? new WatchDataForSplit(e.Value) : null });
				}
			};
		}

		/// <summary> Sends the interval timer to the watch. </summary>
		public void GetIntervalTimerData(IntervalData data, string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			// Without a connection only a warning is logged and OnIntervalTimerDataResults is not
			// raised.
			if (watch == null) {
				Log.Warn(string.Empty, "StepTrackerIF.GetIntervalTimerData| {0} is not connected", identifier);
				return;
			}
			// The callback captures watch, so the result event names the watch that was written;
			// Results is the write's success flag.
			watch.Write(INTERVAL_TIMER_CHARACTERISTIC, -1, Encode(data), success =>
				OnIntervalTimerDataResults(this, new OnIntervalTimerDataResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary> Sends the stopwatch splits to the watch. </summary>
		public void GetStopWatchData(StopWatchData data, string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				Log.Warn(string.Empty, "StepTrackerIF.GetStopWatchData| {0} is not connected", identifier);
				return;
			}
			watch.Write(STOPWATCH_CHARACTERISTIC, -1, Encode(data), success =>
				OnStopWatchDataResults(this, new OnStopWatchDataResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary> Sends the wearer's profile to the watch. </summary>
		public void GetSettingData(ProfileSetting data, string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				Log.Warn(string.Empty, "StepTrackerIF.GetSettingData| {0} is not connected", identifier);
				return;
			}
			// The profile is GoalStep, Height and Weight in that order, each in BinaryWriter's
			// little-endian form for its type, with no length prefix.
			byte[] value;
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				writer.Write(data.GoalStep);
				writer.Write(data.Height);
				writer.Write(data.Weight);
				writer.Flush();
				value = stream.ToArray();
			}
			watch.Write(PROFILE_CHARACTERISTIC, -1, value, success =>
				OnSettingDataResults(this, new OnSettingDataResultsEventArgs { Results = success, Watch = watch }));
		}

		/// <summary> Reads the interval timer that the watch holds. </summary>
		public void ReadIntervalTimerData(string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			// Unlike the write methods, a missing connection is not even logged.
			if (watch == null) {
				return;
			}
			watch.Read(INTERVAL_TIMER_CHARACTERISTIC, -1, (success, value) => {
				var data = new IntervalData();
				// A failed read, a null value or an empty value skips decoding, but the event
				// still fires with a default IntervalData of zeros and nulls. If the read
				// succeeded but returned nothing, Results is still true.
				if (success && value != null && value.Length > 0) {
					using (var reader = new BinaryReader(new MemoryStream(value))) {
						// Reads in exactly the order Encode(IntervalData) writes: SetCount, then
						// five pairs of an Id and a length-prefixed string.
						data.SetCount = reader.ReadInt32();
						data.Item1Id = reader.ReadInt32();
						data.Item1Val = reader.ReadString();
						data.Item2Id = reader.ReadInt32();
						data.Item2Val = reader.ReadString();
						data.Item3Id = reader.ReadInt32();
						data.Item3Val = reader.ReadString();
						data.Item4Id = reader.ReadInt32();
						data.Item4Val = reader.ReadString();
						data.Item5Id = reader.ReadInt32();
						data.Item5Val = reader.ReadString();
					}
				}
				OnSendIntervalTimerData(this, new OnSendIntervalTimerDataEventArgs { Results = success, Watch = watch, IntervalData = data });
			});
		}

		/// <summary> Reads the stopwatch splits that the watch holds. </summary>
		public void ReadStopWatchData(string identifier)
		{
			ConnectingWatch watch = BLEManager.FindConnectingWatch(identifier);
			if (watch == null) {
				return;
			}
			watch.Read(STOPWATCH_CHARACTERISTIC, -1, (success, value) => {
				var data = new StopWatchData();
				if (success && value != null && value.Length > 0) {
					using (var reader = new BinaryReader(new MemoryStream(value))) {
						// Mirrors Encode(StopWatchData): one Boolean byte, then ten
						// length-prefixed strings for Item1Val to Item10Val.
						data.Enable = reader.ReadBoolean();
						data.Item1Val = reader.ReadString();
						data.Item2Val = reader.ReadString();
						data.Item3Val = reader.ReadString();
						data.Item4Val = reader.ReadString();
						data.Item5Val = reader.ReadString();
						data.Item6Val = reader.ReadString();
						data.Item7Val = reader.ReadString();
						data.Item8Val = reader.ReadString();
						data.Item9Val = reader.ReadString();
						data.Item10Val = reader.ReadString();
					}
				}
				OnSendStopWatchData(this, new OnSendStopWatchDataEventArgs { Results = success, Watch = watch, StopWatchData = data });
			});
		}

		public ConnectionState GetWatchStatus(string identifier)
		{
			return BLEManager.GetWatchStatus(identifier);
		}

		private static byte[] Encode(IntervalData data)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				writer.Write(data.SetCount);
				writer.Write(data.Item1Id);
				// A null value is written as an empty string, which is a single zero length byte,
				// so the reader still finds all five pairs. For example, "1:30" is written as 0x04
				// followed by its four UTF-8 bytes.
				writer.Write(data.Item1Val ?? string.Empty);
				writer.Write(data.Item2Id);
				writer.Write(data.Item2Val ?? string.Empty);
				writer.Write(data.Item3Id);
				writer.Write(data.Item3Val ?? string.Empty);
				writer.Write(data.Item4Id);
				writer.Write(data.Item4Val ?? string.Empty);
				writer.Write(data.Item5Id);
				writer.Write(data.Item5Val ?? string.Empty);
				writer.Flush();
				return stream.ToArray();
			}
		}

		private static byte[] Encode(StopWatchData data)
		{
			using (var stream = new MemoryStream())
			using (var writer = new BinaryWriter(stream)) {
				writer.Write(data.Enable);
				// The array fixes the order Item1Val to Item10Val that ReadStopWatchData reads
				// back.
				foreach (string item in new[] { data.Item1Val, data.Item2Val, data.Item3Val, data.Item4Val, data.Item5Val,
						data.Item6Val, data.Item7Val, data.Item8Val, data.Item9Val, data.Item10Val }) {
					writer.Write(item ?? string.Empty);
				}
				writer.Flush();
				return stream.ToArray();
			}
		}
	}
}
