using System;
using System.Collections.Generic;

namespace SyvoVik.StepTracker.Native
{
	/// <summary>
	/// The diff flags mark when the watch data differs from the app copy for the interval timer and
	/// the stopwatch.
	/// </summary>
	public struct WatchIFReceptorOutput
	{
		public StepTrackerTop StepTrackerTop;
		public IntervalData IntervalData;
		public StopWatchData StopwatchData;
		public bool IsWatchDataDiffInterval;
		public bool IsWatchDataDiffStopWatch;
	}

	// Custom event arguments
#if OTHER_VERSION // another version of these request args; the callers use the ones in StepTrackerEX.cs
	public class IntervalTimerDataRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

	public class StopWatchDataRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

	/// <summary>
	/// Same name as the Rangeman type; the namespace decides which class is used.
	/// </summary>
	public class SettingDataRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

	public class WatchStatusRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

#endif
    // Define Watch interface
    public interface IStepTracker
    {
        // Event handlers
		event EventHandler<IntervalTimerDataRequestEventArgs> IntervalTimerDataRequest;
		event EventHandler<StopWatchDataRequestEventArgs> StopWatchDataRequest;
		event EventHandler<SettingDataRequestEventArgs> SettingDataRequest;
		event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest;
		event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult;
		event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection;
		event EventHandler<OnGetWatchCountEventArgs> OnGetWatchCount;

        // Interface

		// Library api
		void LibraryInitialize(EXTStepTrackerWatchIFObserver watchObserver, EXTStepTrackerIntervalTimerObserver intervalTimerObserver, EXTStepTrackerStopWatchObserver stopWatchObserver, EXTStepTrackerSettingObserver settingObserver, EXTStepTrackerWatchStatusObserver watchStatusObserver, EXTStepTrackerWatchConnectionObserver watchConnectionObserver, string virtualWatchIdentifier);

		// Activity
		WatchIFReceptorOutput SendActivityHomeMenuData(string watchIdentifier);
		object ShowActivityCalendarData(string watchIdentifier, CommonConstants.WatchName watchName);
		object ShowActivityCalendarDetailData(string watchIdentifier, CommonConstants.WatchName watchName);
		object ShowIntervalList(string watchIdentifier, CommonConstants.WatchName watchName);
		object ShowIntervalDetail(string watchIdentifier, CommonConstants.WatchName watchName);
		/// <summary>
		/// Shows the dialog for interval data that differs between app and watch.
		/// </summary>
		object ShowIntervaDifferenceDialog(string watchIdentifier);
	    object ShowStopWatchSetting(string watchIdentifier, CommonConstants.WatchName watchName);
	    object ShowStopWatchLog(string watchIdentifier);
	    object ShowStopWatchDialog(string watchIdentifier);
		object ShowWalkThrough(bool showSlideUp, bool callSetting);
		object ShowShareLog(string watchIdentifier);
	    object ShowProfileSetting(string watchIdentifier, CommonConstants.WatchName watchName);
		object ShowFirstTimeDialog(string watchIdentifier, CommonConstants.WatchName watchName);
		void SendAppDate(DateTime date, int timeZoneMinute);
	    void OnIntervalTimerDataResults(bool results, string watchIdentifier);
	    void SendIntervalTimerData(IntervalData intervalData, string watchIdentifier);
		/// <summary>
		/// The two lists are passed together; keep them in step with each other.
		/// </summary>
		void SendStepTrackerDataResults(List<ExerciseHourLog> exerciseHourLog, List<ExerciseDailyLog> exerciseDailyLog, string watchIdentifier);
	    void OnStopWatchDataResults(bool results, string watchIdentifier);
	    void SendStopWatchData(StopWatchData stopWatchData, string watchIdentifier);
		void SendStopWatchLogData(List<StopWatchLogData> stopWatchLogData, string watchIdentifier);
	    void OnSettingDataResults(bool results, string watchIdentifier);
		void OnWatchStatus(ConnectionStatus results, string watchIdentifier);
	    /// <summary>
	    /// Pair with UnregisterService once the service is no longer needed.
	    /// </summary>
	    object InitService(EXTStepTrackerWatchCountObserver observer);
	    void UnregisterService();
	    /// <summary>
	    /// intent and apiDataId are typed object so the portable library can carry platform types.
	    /// </summary>
	    object ShowSNSActivity(Object intent, string watchIdentifier, Object apiDataId);
	    object ShowSNSInterval(Object intent, string watchIdentifier, Object apiDataId);
		void OnWatchCountResults(int watchCount);
		object ShowDisplayMapSetting(string watchIdentifier);
    }

	/// <summary>
	/// Invalid marks data that should not be shown; check it before reading the counts.
	/// </summary>
	public struct StepTrackerTop
	{
		/// <summary>
		/// The list is shared between copies of the struct.
		/// </summary>
		public List<WeeklyCalenderData> WeeklyData;
		public int Steps;
		public int KCal;
		public int GoalSteps;
		public DateTime LastUpdate;
		public bool Invalid;
	}

	public struct WeeklyCalenderData
	{
		public DateTime Date;
		public int Steps;
		public int KCal;
	}

	public struct IntervalData
	{
		public string Title;
		public int SetCount;
		/// <summary>
		/// Item1Id to Item5Id pair by number with Item1Val to Item5Val.
		/// </summary>
		public int Item1Id;
		public int Item2Id;
		public int Item3Id;
		public int Item4Id;
		public int Item5Id;
		public string Item1Val;
		public string Item2Val;
		public string Item3Val;
		public string Item4Val;
		public string Item5Val;
		public string TotalTime;
		public string GrossTime;
		public bool Invalid;
	}

	/// <summary>
	/// Item1Val to Item10Val hold up to ten stopwatch values as text; Enable and Invalid decide
	/// whether they are shown.
	/// </summary>
	public struct StopWatchData
	{
		public string Item1Val;
		public string Item2Val;
		public string Item3Val;
		public string Item4Val;
		public string Item5Val;
		public string Item6Val;
		public string Item7Val;
		public string Item8Val;
		public string Item9Val;
		public string Item10Val;
		public string TotalTime;
		public bool Enable;
		public bool Invalid;
	}

	public struct StopWatchLogData
	{
		public DateTime StartDate;
		public List<SplitData> SplitList;
	}

	public struct SplitData
	{
		public int SplitNo;
		/// <summary>
		/// The split time is held as text rather than a DateTime.
		/// </summary>
		public string SplitDate;
	}

	/// <summary>
	/// Height and Weight are int here but long in the MudMaster ProfileSetting.
	/// </summary>
	public struct ProfileSetting
	{
		public long GoalStep;
		public int Height;
		public int Weight;
	}

	public struct ExerciseHourLog
	{
		/// <summary>
		/// Step0 to Step4 are five step counts within one hour of the log.
		/// </summary>
		public Int64 Step0;
		public Int64 Step1;
		public Int64 Step2;
		public Int64 Step3;
		public Int64 Step4;
		public Int64 Exercise;
		public Int64 Option;
	}

	public struct ExerciseDailyLog
	{
		public Int64 StepDaily;
		public Int64 ExerciseDaily;
	}
}
