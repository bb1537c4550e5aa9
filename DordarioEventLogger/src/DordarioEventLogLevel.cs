/*
 * Severity of an event; MakeText writes its name into each line.
 */
namespace DordarioEventLogger
{
	public enum DordarioEventLogLevel
	{
		Debug,
		Info,
		Warn,
		Error
	}
}
