/*
 * Result passed to the LogLoaded and LogExported handlers; LoadLogs only ever reports OK.
 */
namespace DordarioEventLogger
{
	public enum DordarioEventLoggerError
	{
		OK,
		Failed
	}
}
