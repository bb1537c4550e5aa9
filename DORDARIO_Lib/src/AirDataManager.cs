using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AirDataServer;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Which kinds of air data the library may update and write to each watch model; all may until
	/// the app turns one off. The choice is kept in the library's data folder, one "kind model"
	/// line for each kind turned off.
	/// On a connect, each kind that may be updated and that the update server holds in a newer
	/// version than the watch is offered through BLEManager.OnAirDataUpdateAsked, one after the
	/// other; an accepted one is written to the watch in parts, then its version.
	/// </summary>
	public class AirDataManager
	{
		public static readonly AirDataManager Instance = new AirDataManager();

		private const string AIR_DATA_FILE = "air_data_disabled";

		/// <summary>
		/// The watch keeps the version of each kind (an int, none when never written) in a slot of
		/// VERSION_CHARACTERISTIC and takes its data in the same slot of DATA_CHARACTERISTIC; the
		/// slot of a kind is its number + 1.
		/// </summary>
		private const int VERSION_CHARACTERISTIC = 0x50;
		private const int DATA_CHARACTERISTIC = 0x51;

		/// <summary> The bytes one write carries. </summary>
		private const int PART_SIZE = 20;

		/// <summary> The kinds still to check on the watch connecting now. </summary>
		private readonly Queue<AirData> mAirDatas = new Queue<AirData>();

		private ConnectingWatch mWatch;
		private Action mOnFinished;
		private AirData mAirData;
		private int mVersion;
		private bool mIsAsking;
		private bool mIsWriting;
		private bool mIsCanceled;

		private AirDataManager()
		{
		}

		public void SetEnabledUpdateAndWrite(AirData aAirData, WatchConstants.WatchModel aWatchModel, bool aEnabled)
		{
			string path = Path.Combine(Library.DataFolder, AIR_DATA_FILE);
			string line = string.Format("{0} {1}", aAirData, aWatchModel);
			try {
				List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
				lines.Remove(line);
				if (!aEnabled) {
					lines.Add(line);
				}
				Directory.CreateDirectory(Library.DataFolder);
				File.WriteAllLines(path, lines);
			} catch (IOException ex) {
				Log.Warn("AirDataManager", "SetEnabledUpdateAndWrite: {0}", ex.Message);
			}
		}

		private bool IsEnabledUpdateAndWrite(AirData aAirData, WatchConstants.WatchModel aWatchModel)
		{
			string path = Path.Combine(Library.DataFolder, AIR_DATA_FILE);
			return !File.Exists(path) || !File.ReadAllLines(path).Contains(string.Format("{0} {1}", aAirData, aWatchModel));
		}

		/// <summary> The watch is connecting: its kinds are checked, then onFinished runs. </summary>
		internal void Update(ConnectingWatch watch, Action onFinished)
		{
			mWatch = watch;
			mOnFinished = onFinished;
			mIsAsking = false;
			mIsWriting = false;
			mAirDatas.Clear();
			foreach (AirData airData in Enum.GetValues(typeof(AirData))) {
				if (IsEnabledUpdateAndWrite(airData, watch.WatchModel)) {
					mAirDatas.Enqueue(airData);
				}
			}
			UpdateNext(watch);
		}

		/// <summary> The answer to OnAirDataUpdateAsked: "yes" writes the data, "no" goes on. </summary>
		internal void SetUpdateAskResult(string identifier, AirData airData, bool update)
		{
			if (!mIsAsking || mWatch.Identifier != identifier || mAirData != airData) {
				return;
			}
			mIsAsking = false;
			byte[] data = update ? UpdateServer.GetData(airData.ToString(), mWatch.ModelName, mVersion) : null;
			if (data == null) {
				if (update) {
					BLEManager.Instance.RaiseAirDataUpdateCompleted(new OnAirDataUpdateCompletedEventArgs { Watch = mWatch, AirData = airData, Success = false });
				}
				UpdateNext(mWatch);
				return;
			}
			mIsWriting = true;
			mIsCanceled = false;
			BLEManager.Instance.RaiseAirDataWriteProgressUpdated(new OnAirDataWriteProgressUpdatedEventArgs { Watch = mWatch, AirData = airData, Progress = 0 });
			WritePart(mWatch, data, 0);
		}

		/// <summary> Stops the writing before its next part. </summary>
		internal void Cancel(string identifier, AirData airData)
		{
			if (mIsWriting && mWatch.Identifier == identifier && mAirData == airData) {
				mIsCanceled = true;
			}
		}

		/// <summary>
		/// Asks about the next kind that the server holds newer than the watch, or runs
		/// onFinished when none is left.
		/// </summary>
		private void UpdateNext(ConnectingWatch watch)
		{
			if (mAirDatas.Count == 0) {
				mOnFinished();
				return;
			}
			AirData airData = mAirDatas.Dequeue();
			int version = UpdateServer.GetLatestVersion(airData.ToString(), watch.ModelName);
			if (version == 0) {
				UpdateNext(watch);
				return;
			}
			watch.Read(VERSION_CHARACTERISTIC, (int)airData + 1, (success, value) => {
				if (watch != mWatch) {
					return;
				}
				int held = (value != null && value.Length >= 4) ? BitConverter.ToInt32(value, 0) : 0;
				if (!success || held >= version) {
					UpdateNext(watch);
					return;
				}
				mAirData = airData;
				mVersion = version;
				mIsAsking = true;
				BLEManager.Instance.RaiseAirDataUpdateAsked(new OnAirDataUpdateAskedEventArgs { Watch = watch, AirData = airData });
			});
		}

		/// <summary>
		/// Writes the part of the data from offset on, and after the last its version. Progress
		/// is told in percent as it changes.
		/// </summary>
		private void WritePart(ConnectingWatch watch, byte[] data, int offset)
		{
			AirData airData = mAirData;
			if (mIsCanceled) {
				mIsWriting = false;
				BLEManager.Instance.RaiseAirDataCannotUpdated(new OnAirDataCannotUpdatedEventArgs { Watch = watch, AirData = airData, Reason = AirDataCannotUpdatedReason.Canceled });
				UpdateNext(watch);
				return;
			}
			if (offset >= data.Length) {
				watch.Write(VERSION_CHARACTERISTIC, (int)airData + 1, BitConverter.GetBytes(mVersion), success => {
					if (watch == mWatch) {
						Finish(watch, success);
					}
				});
				return;
			}
			int length = Math.Min(PART_SIZE, data.Length - offset);
			watch.Write(DATA_CHARACTERISTIC, (int)airData + 1, data.Skip(offset).Take(length).ToArray(), success => {
				if (watch != mWatch) {
					return;
				}
				if (!success) {
					Finish(watch, false);
					return;
				}
				int progress = (int)((long)(offset + length) * 100 / data.Length);
				if (progress != (int)((long)offset * 100 / data.Length)) {
					BLEManager.Instance.RaiseAirDataWriteProgressUpdated(new OnAirDataWriteProgressUpdatedEventArgs { Watch = watch, AirData = airData, Progress = progress });
				}
				WritePart(watch, data, offset + length);
			});
		}

		private void Finish(ConnectingWatch watch, bool success)
		{
			mIsWriting = false;
			BLEManager.Instance.RaiseAirDataUpdateCompleted(new OnAirDataUpdateCompletedEventArgs { Watch = watch, AirData = mAirData, Success = success });
			// With new software the watch restarts: it is connected again once it is back.
			if (success && mAirData == AirData.Rom) {
				BLEManager.Instance.mIsWatchRestarting = true;
				return;
			}
			UpdateNext(watch);
		}
	}
}
