/*
 * Declares the observer interfaces passed to IStepTracker.LibraryInitialize, plus the watch count
 * observer for InitService. The interval timer and stopwatch callbacks name their identifier
 * deviceIdentifier, where the others use watchIdentifier.
 */
namespace SyvoVik.StepTracker.Native
{
	/// <summary>
	/// This is a separate type from the MudMaster watch count observer, though both have the same
	/// method.
	/// </summary>
	public interface EXTStepTrackerWatchCountObserver
    {
        void GetWatchCount();
    }

	public interface EXTStepTrackerWatchIFObserver
    {
        void SendGoogleAnalyticsScreenName(string screenName);
		void OnWatchConnection(bool connect);
    }

	public interface EXTStepTrackerIntervalTimerObserver
    {
		void GetIntervalTimerData(IntervalData data, string deviceIdentifier);
    }

	public interface EXTStepTrackerStopWatchObserver
    {
		void GetStopWatchData(StopWatchData data, string deviceIdentifier);
    }

	public interface EXTStepTrackerSettingObserver
	{
		void OnSettingDataResults(ProfileSetting setting, string watchIdentifier);
	}

	public interface EXTStepTrackerWatchStatusObserver
	{
		void GetWatchStatus(string watchIdentifier);
	}

	public interface EXTStepTrackerWatchConnectionObserver
	{
		void KeepConnection();
	}
}
