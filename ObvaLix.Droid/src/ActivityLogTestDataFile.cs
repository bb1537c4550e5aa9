/*
 * Registered as the Xamarin.Forms implementation of IActivityLogTestDataFile, it names two fixed
 * text files on external storage and can open either one as a StreamReader. The Exists methods let
 * a caller check for a file first, because the StreamReader constructor throws when the file is
 * missing.
 */
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.ActivityLogTestDataFile))]

namespace ObvaLix.Droid
{
	public class ActivityLogTestDataFile : IActivityLogTestDataFile
	{
		public string LogDataFileName => "/sdcard/gx7_activity.txt";
		public string PointMemoryDataFileName => "/sdcard/gx7_pointmemory.txt";

		public StreamReader GetLogDataStream() => new StreamReader(LogDataFileName);
		public StreamReader GetPointMemoryDataStream() => new StreamReader(PointMemoryDataFileName);
		public bool LogDataExists() => File.Exists(LogDataFileName);
		public bool PointMemoryDataExists() => File.Exists(PointMemoryDataFileName);
	}
}
