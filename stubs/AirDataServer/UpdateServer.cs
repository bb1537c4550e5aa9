// Stands in for the update server that the watch library gets its over-the-air data from: it
// serves the files placed in the folder that AIR_DATA_SERVER_DIR names, one a kind of data, watch
// model and version, named KIND-MODEL-VERSION (e.g. "Map-QXST8-2.bin"), and answers what it holds.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AirDataServer
{
	public static class UpdateServer
	{
		/// <summary>
		/// The newest version held of the data for the model, or 0 when it holds none.
		/// </summary>
		public static int GetLatestVersion(string airData, string watchModel)
		{
			return Held(airData, watchModel).Keys.DefaultIfEmpty(0).Max();
		}

		/// <summary>
		/// The data of that version, or null when it holds none.
		/// </summary>
		public static byte[] GetData(string airData, string watchModel, int version)
		{
			string path;
			return Held(airData, watchModel).TryGetValue(version, out path) ? File.ReadAllBytes(path) : null;
		}

		/// <summary>
		/// The files held for the data and model, by version.
		/// </summary>
		private static Dictionary<int, string> Held(string airData, string watchModel)
		{
			var held = new Dictionary<int, string>();
			string folder = System.Environment.GetEnvironmentVariable("AIR_DATA_SERVER_DIR");
			if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) {
				return held;
			}
			string prefix = airData + "-" + watchModel + "-";
			foreach (string path in Directory.GetFiles(folder, prefix + "*")) {
				int version;
				if (int.TryParse(Path.GetFileNameWithoutExtension(path).Substring(prefix.Length), out version) && version > 0) {
					held[version] = path;
				}
			}
			return held;
		}
	}
}
