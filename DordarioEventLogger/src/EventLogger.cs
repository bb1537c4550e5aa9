/*
 * Keeps every logged event in memory. AddEventLog stores a copy stamped with the local time.
 * LoadLogs and ExportLogs each run on a thread-pool task. There MakeText selects the events under
 * the same lock and formats them outside it. The result goes back by raising LogLoaded, or by
 * writing a zip file and raising LogExported, on that worker thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static DordarioEventLogger.Constants;

namespace DordarioEventLogger
{
	/// <summary>
	/// Keeps the events of this run in memory, in the order they were added, and hands them out as
	/// text, one line an event.
	/// </summary>
	internal class EventLogger : IDordarioEventLogger
	{
		/// <summary>
		/// Also the lock object; every read or write of the list holds it.
		/// </summary>
		private readonly List<DordarioEventLog> mLogs = new List<DordarioEventLog>();

		public event LogLoadedHandler LogLoaded;

		public event LogExportedHandler LogExported;

		public void AddEventLog(DordarioEventLog log)
		{
			if (log == null) {
				return;
			}
			lock (mLogs) {
				// Storing a copy means later changes to the caller's instance, its lists or its
				// dictionary do not alter the stored event.
				mLogs.Add(log.Copy(DateTime.Now));
			}
		}

		public void LoadLogs(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLog, bool> filter)
		{
			// Handlers run on the worker thread; if MakeText throws, LogLoaded is not raised.
			Task.Run(() => {
				string text = MakeText(fromDate, toDate, prefix, filter);
				LogLoaded?.Invoke(text, DordarioEventLoggerError.OK);
			});
		}

		public void ExportLogs(DateTime fromDate, DateTime toDate, string directory, string prefix, Func<DordarioEventLog, bool> filter)
		{
			Task.Run(() => {
				string text = MakeText(fromDate, toDate, prefix, filter);
				// With prefix "app" the name is "app_" followed by the 14-digit local time;
				// without a prefix it is the time alone. The zip and its one entry share this
				// name.
				string name = string.IsNullOrEmpty(prefix) ? DateTime.Now.ToString(EXPORT_DATE_FORMAT) : prefix + "_" + DateTime.Now.ToString(EXPORT_DATE_FORMAT);
				// Built before the try so the failure event can still report the path.
				string filePath = Path.Combine(directory, name + EXPORT_FILE_EXTENSION);
				try {
					Directory.CreateDirectory(directory);
					// The writer is disposed first, flushing the entry. The archive is then
					// disposed, writing its directory and closing the file stream it owns.
					using (ZipArchive zip = new ZipArchive(File.Create(filePath), ZipArchiveMode.Create))
					using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name + EXPORT_ENTRY_EXTENSION).Open(), Encoding.UTF8)) {
						writer.Write(text);
					}
				} catch (Exception) {
					LogExported?.Invoke(filePath, DordarioEventLoggerError.Failed);
					return;
				}
				LogExported?.Invoke(filePath, DordarioEventLoggerError.OK);
			});
		}

		private string MakeText(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLog, bool> filter)
		{
			List<DordarioEventLog> logs;
			lock (mLogs) {
				// Both date bounds are inclusive. The filter runs while the lock is held, and
				// ToList copies the selection so formatting happens after the lock is released.
				logs = mLogs.Where(l => fromDate <= l.Date && l.Date <= toDate && (filter == null || filter(l))).ToList();
			}
			StringBuilder sb = new StringBuilder();
			if (!string.IsNullOrEmpty(prefix)) {
				sb.Append(prefix).Append('\n');
			}
			foreach (DordarioEventLog log in logs) {
				// Each line holds time, level, source, target, watches and details, separated by
				// tabs. A watch shows as Identifier(Name), e.g. "X(Y)", and the details show as
				// key=value pairs joined by ", ".
				sb.Append(log.Date.ToString(LOG_DATE_FORMAT)).Append('\t').Append(log.Level).Append('\t');
				sb.Append(log.Source).Append('\t').Append(log.Target).Append('\t');
				sb.Append(string.Join(",", log.Wathes.Select(w => w.Identifier + "(" + w.Name + ")"))).Append('\t');
				sb.Append(string.Join(", ", log.Info.Select(i => i.Key + "=" + i.Value))).Append('\n');
			}
			return sb.ToString();
		}
	}
}
