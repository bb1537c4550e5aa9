using System;
using System.Collections.Generic;

namespace DordarioEventLogger
{
	/// <summary>
	/// One event: who logged it (Source), what it concerns (Target), its level, the watches involved
	/// and free key/value details. Callers may reuse one instance; the logger keeps a copy of it as it
	/// is at AddEventLog, stamped with the time of that call.
	/// </summary>
	public class DordarioEventLog
	{
		public DateTime Date { get; set; }

		public string Source { get; set; }

		public string Target { get; set; }

		public DordarioEventLogLevel Level { get; set; } = DordarioEventLogLevel.Info;

		public List<DordarioEventLogWatchInfo> Wathes { get; set; } = new List<DordarioEventLogWatchInfo>();

		public Dictionary<string, string> Info { get; set; } = new Dictionary<string, string>();

		internal DordarioEventLog Copy(DateTime aDate)
		{
			return new DordarioEventLog {
				Date = aDate,
				Source = Source,
				Target = Target,
				Level = Level,
				Wathes = new List<DordarioEventLogWatchInfo>(Wathes),
				Info = new Dictionary<string, string>(Info)
			};
		}
	}
}
