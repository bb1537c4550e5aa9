using Realms;

namespace DORDARIO_Lib.Internal
{
	/// <summary>
	/// A registered watch as the library keeps it: its cities and last sensor setting as the
	/// watch's own bytes (Base64), its time adjustment history joined by '|'.
	/// </summary>
	public class WatchRealmObject : RealmObject
	{
		public string Identifier { get; set; }

		public string WatchModel { get; set; }

		public string NickName { get; set; }

		public string Cities { get; set; }

		public long LastUpdatedTime { get; set; }

		public string TimeAdjustmentHistories { get; set; }

		public string SensorData { get; set; }

		public bool IsLastConnected { get; set; }
	}
}
