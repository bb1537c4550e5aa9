using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using DordarioEventLogger;
using Xunit;

namespace ObvaLix.Tests
{
	public class EventLoggerTests
	{
		/// <summary>
		/// Turns the event-based export into a task. The handler unsubscribes itself before setting
		/// the result, because the shared logger would otherwise complete an earlier task a second
		/// time, and SetResult throws on that.
		/// </summary>
		private static Task<(string, DordarioEventLoggerError)> Export(DateTime from, DateTime to, string directory, Func<DordarioEventLog, bool> filter)
		{
			var done = new TaskCompletionSource<(string, DordarioEventLoggerError)>();
			IDordarioEventLogger logger = DordarioEventLoggerUtil.GetLogger();
			LogExportedHandler handler = null;
			handler = (path, error) => { logger.LogExported -= handler; done.SetResult((path, error)); };
			logger.LogExported += handler;
			logger.ExportLogs(from, to, directory, "Model_OS_App_1.0", filter);
			return done.Task;
		}

		[Fact]
		public async Task ReusedEventIsKeptOnceEachAndExportedWithinFilterAndDates()
		{
			// A unique source keeps entries that other tests add to the shared logger out of the
			// export.
			string source = "Diag" + Guid.NewGuid().ToString("N");
			var log = new DordarioEventLog { Source = source, Target = "none", Level = DordarioEventLogLevel.Info };
			DateTime start = DateTime.Now;
			// As the diagnostic share does: one object, Info cleared and refilled before each add.
			foreach (string line in new[] { "line1", "line2" }) {
				log.Info.Clear();
				log.Info["Diag"] = line;
				DordarioEventLoggerUtil.GetLogger().AddEventLog(log);
			}
			// The Warn entry is dropped by the filter, so the export holds the header plus line1
			// and line2. Both lines must appear, so each add has to keep Info as it was at that
			// moment.
			log.Level = DordarioEventLogLevel.Warn;
			log.Info["Diag"] = "warned";
			DordarioEventLoggerUtil.GetLogger().AddEventLog(log);

			string dir = Path.Combine(Path.GetTempPath(), "eventlog" + Guid.NewGuid().ToString("N"));
			var (path, error) = await Export(start, DateTime.Now, dir,
				l => l.Source == source && (l.Level == DordarioEventLogLevel.Info || l.Level == DordarioEventLogLevel.Error));
			Assert.Equal(DordarioEventLoggerError.OK, error);
			Assert.Equal(dir, Path.GetDirectoryName(path));
			string text;
			using (ZipArchive zip = ZipFile.OpenRead(path))
			using (var reader = new StreamReader(Assert.Single(zip.Entries).Open())) {
				text = reader.ReadToEnd();
			}
			string[] lines = text.TrimEnd('\n').Split('\n');
			Assert.Equal(3, lines.Length);
			// The first line is the model string passed to ExportLogs.
			Assert.Equal("Model_OS_App_1.0", lines[0]);
			Assert.EndsWith("Diag=line1", lines[1]);
			Assert.EndsWith("Diag=line2", lines[2]);

			// Entries before fromDate are left out.
			var (later, _) = await Export(DateTime.Now.AddSeconds(1), DateTime.Now.AddSeconds(2), dir, l => l.Source == source);
			using (ZipArchive zip = ZipFile.OpenRead(later))
			using (var reader = new StreamReader(zip.Entries[0].Open())) {
				Assert.Equal("Model_OS_App_1.0\n", reader.ReadToEnd());
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public async Task ExportThatCannotWriteReportsFailed()
		{
			// GetTempFileName creates the file, so the export cannot make a directory at that
			// path.
			string file = Path.GetTempFileName();
			// A file stands where the export directory should be.
			var (_, error) = await Export(DateTime.MinValue, DateTime.MaxValue, file, null);
			Assert.Equal(DordarioEventLoggerError.Failed, error);
			File.Delete(file);
		}
	}
}
