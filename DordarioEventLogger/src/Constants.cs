namespace DordarioEventLogger
{
	public static class Constants
	{
		/// <summary>
		/// Time format of each log line and of the export file name.
		/// </summary>
		public const string LOG_DATE_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";

		public const string EXPORT_DATE_FORMAT = "yyyyMMddHHmmss";

		public const string EXPORT_FILE_EXTENSION = ".zip";

		public const string EXPORT_ENTRY_EXTENSION = ".txt";
	}
}
