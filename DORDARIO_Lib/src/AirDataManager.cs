using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DORDARIO_Lib.Native;

namespace DORDARIO_Lib
{
	/// <summary>
	/// Which kinds of air data the library may update and write to each watch model; all may until
	/// the app turns one off. The choice is kept in the library's data folder, one "kind model"
	/// line for each kind turned off.
	/// </summary>
	public class AirDataManager
	{
		public static readonly AirDataManager Instance = new AirDataManager();

		private const string AIR_DATA_FILE = "air_data_disabled";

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
	}
}
