namespace DORDARIO_Lib
{
	public static class WatchUtils
	{
		/// <summary>
		/// The model's name as the app shows it, e.g. "GW-B5600" for GW_B5600.
		/// </summary>
		public static string GetShortModelName(WatchConstants.WatchModel aWatchModel)
		{
			return aWatchModel.ToString().Replace('_', '-');
		}

		public static string GetModelName(WatchConstants.WatchModel aWatchModel)
		{
			return aWatchModel.ToString();
		}

		/// <summary>
		/// Watches that count steps stay connected all the time; the others connect for a task and
		/// part.
		/// </summary>
		public static bool IsAlwaysConnectWatchModel(WatchConstants.WatchModel aWatchModel)
		{
			switch (aWatchModel) {
			case WatchConstants.WatchModel.QXSA8:
			case WatchConstants.WatchModel.QXSN8:
			case WatchConstants.WatchModel.QXGX7:
			case WatchConstants.WatchModel.QXGY8:
			case WatchConstants.WatchModel.QXSD9:
			case WatchConstants.WatchModel.QXUN5:
			case WatchConstants.WatchModel.STEP_TRACKER:
			case WatchConstants.WatchModel.GARMIN:
			case WatchConstants.WatchModel.GARMIN_VENU:
			case WatchConstants.WatchModel.GRIFFIN:
				return true;
			default:
				return false;
			}
		}
	}
}
