namespace DordarioEventLogger
{
	/// <summary>
	/// The watch an event concerns.
	/// </summary>
	public class DordarioEventLogWatchInfo
	{
		public string Identifier { get; set; }

		public string Name { get; set; }
	}
}
