using System;

namespace DordarioEventLogger
{
	/// <summary>
	/// Raised once a LoadLogs call has made the text of the logs it selected.
	/// </summary>
	public delegate void LogLoadedHandler(string log, DordarioEventLoggerError error);

	/// <summary>
	/// Raised once an ExportLogs call has written its file (filePath is that file).
	/// </summary>
	public delegate void LogExportedHandler(string filePath, DordarioEventLoggerError error);

	public interface IDordarioEventLogger
	{
		event LogLoadedHandler LogLoaded;

		event LogExportedHandler LogExported;

		void AddEventLog(DordarioEventLog log);

		/// <summary>
		/// Selects the logs from fromDate to toDate that pass filter (all if null) and raises
		/// LogLoaded with their text, headed by prefix. Runs off the calling thread.
		/// </summary>
		void LoadLogs(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLog, bool> filter);

		/// <summary>
		/// As LoadLogs, but writes the text into a zip file in directory, named after prefix and the
		/// time of the export, and raises LogExported with its path.
		/// </summary>
		void ExportLogs(DateTime fromDate, DateTime toDate, string directory, string prefix, Func<DordarioEventLog, bool> filter);
	}
}
