namespace DordarioEventLogger
{
	public static class DordarioEventLoggerUtil
	{
		private static readonly IDordarioEventLogger mLogger = new EventLogger();

		/// <summary>
		/// The one logger of the app.
		/// </summary>
		public static IDordarioEventLogger GetLogger()
		{
			return mLogger;
		}
	}
}
