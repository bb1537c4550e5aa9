using System;
using System.Collections.Generic;

namespace DORDARIO_Lib
{
	/// <summary>
	/// A titled block of what the library knows of a watch, for display.
	/// </summary>
	public class DisplayData
	{
		public string Title { get; set; }

		public string Contents { get; set; }
	}

	/// <summary>
	/// A watch that has been paired, with what the library last learned from it: its cities, the
	/// time it was last updated (UTC) and its time adjustment history, newest first, each entry
	/// "yyyy/MM/dd/HH:mm".
	/// </summary>
	public class RegisteredWatch : IWatch
	{
		internal static readonly List<RegisteredWatch> sRegisteredWatches = new List<RegisteredWatch>();

		internal byte[] mSensorData;

		internal RegisteredWatch(string aIdentifier, WatchConstants.WatchModel aWatchModel)
		{
			Identifier = aIdentifier;
			WatchModel = aWatchModel;
			TimeAdjustmentHistories = new List<string>();
			LastUpdatedTime = DateTime.MinValue;
		}

		public string Identifier { get; private set; }

		public WatchConstants.WatchModel WatchModel { get; private set; }

		public string ModelName
		{
			get { return WatchUtils.GetModelName(WatchModel); }
		}

		public string NickName { get; internal set; }

		public City HTCity { get; internal set; }

		public City WTCity { get; internal set; }

		public CityTimeInfo HTCityTimeInfo
		{
			get { return HTCity != null ? HTCity.CityTimeInfo : null; }
		}

		public DateTime LastUpdatedTime { get; internal set; }

		public List<string> TimeAdjustmentHistories { get; private set; }

		/// <summary>The watch's data for display: its time adjustment history.</summary>
		public List<DisplayData> DisplayDataList
		{
			get {
				return new List<DisplayData> {
					new DisplayData { Title = "Time Adjustment History", Contents = string.Join(Environment.NewLine, TimeAdjustmentHistories) }
				};
			}
		}

		/// <summary>
		/// The sensor setting last read from the watch; the metric defaults before any read.
		/// </summary>
		public WatchSettingForSensorData WatchSettingForSensorDataLatest()
		{
			return mSensorData != null ? new WatchSettingForSensorData(mSensorData) : new WatchSettingForSensorData();
		}

		/// <summary>
		/// Forgets the watch, also in the kept registry; it is no longer the last connected one.
		/// </summary>
		public void Delete()
		{
			lock (sRegisteredWatches) {
				sRegisteredWatches.Remove(this);
			}
			BLEManager manager = BLEManager.Instance;
			if (manager != null && manager.LastConnectedWatch == this) {
				manager.LastConnectedWatch = null;
			} else {
				manager?.SaveRegisteredWatches();
			}
		}

		public override string ToString()
		{
			return string.Format("RegisteredWatch({0}, {1})", Identifier, WatchModel);
		}
	}
}
