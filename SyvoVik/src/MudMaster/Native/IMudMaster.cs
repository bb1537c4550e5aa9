using System;
using System.Collections.Generic;

namespace SyvoVik.MudMaster.Native
{
	// Custom event arguments
	public class SendAnalyticsRequestEventArgs : EventArgs
    {
		/// <summary>
		/// Screen name to report to analytics; the event itself is named after this args type
		/// rather than as a request.
		/// </summary>
		public string ScreenName { get; set; }
    }

#if OTHER_VERSION // another version of these request args; the callers use the ones in MudMasterEX.cs
	/// <summary>
	/// Carries no data; the handler is expected to query the current watch count itself.
	/// </summary>
	public class UpdateWatchCountRequestEventArgs : EventArgs
	{
	}

	public class UpdateWatchStatusRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

	/// <summary>
	/// Pairs the setting with the watch it belongs to, so one phone can serve several registered
	/// watches.
	/// </summary>
	public class SendProfileSettingRequestEventArgs : EventArgs
	{
		public ProfileSetting ProfileSetting { get; set; }
		public string WatchIdentifier { get; set; }
	}

	public class SendUnitSettingRequestEventArgs : EventArgs
	{
		public UnitSetting UnitSetting { get; set; }
		public string WatchIdentifier { get; set; }
	}

	public class ClearLocationPointRequestEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

	public class ShowLocationIndicatorGuideEventArgs : EventArgs
	{
		public string WatchIdentifier { get; set; }
	}

#endif
    // Define Watch interface
    public interface IMudMaster
    {
        // Event handlers
        event EventHandler<OnFindStepTrackerLogEventArgs> OnFindStepTrackerLog;
        /// <summary>
        /// Unlike its siblings, this event is named after its args type, so subscribers must use
        /// this exact name.
        /// </summary>
        event EventHandler<SendAnalyticsRequestEventArgs> SendAnalyticsRequestEventArgs;
		event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection;
		event EventHandler<UpdateWatchCountRequestEventArgs> UpdateWatchCountRequest;
		event EventHandler<UpdateWatchStatusRequestEventArgs> UpdateWatchStatusRequest;
		event EventHandler<SendProfileSettingRequestEventArgs> SendProfileSettingRequest;
		event EventHandler<SendUnitSettingRequestEventArgs> SendUnitSettingRequest;
		event EventHandler<ClearLocationPointRequestEventArgs> ClearLocationPointRequest;
		event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest;

        // Interface

		// Library api
		void SetupLibrary(EXTMudMasterWatchIFObserver watchIFObserver, EXTMudMasterWatchConnectionObserver watchConnectionObserver, EXTMudMasterUpdateWatchStatusObserver updateWatchStatusObserver, EXTMudMasterProfileSettingObserver profileSettingObserver, EXTMudMasterUnitSettingObserver unitSettingObserver, EXTMudMasterClearLocationPointObserver clearLocationPointObserver, EXTMudMasterLocationIndicatorGuideObserver locationIndicatorGuideObserver, string virtualWatchIdentifier);

        // API
        object InitService(EXTMudMasterWatchCountObserver observer);
        /// <summary>
        /// timeZoneMinute is the offset in minutes, e.g. UTC+9 is 540 and UTC-5:30 is -330.
        /// </summary>
        void SendAppDate(DateTime date, int timeZoneMinute);
        void AppendStepTrackerHourDataLog(List<ExerciseHourLog> exerciseHourLog, List<ExerciseDailyLog> exerciseDailyLog, string watchIdentifier);
        void AppendAltitudeLog(AltPointHeadData altPointHeadData, string watchIdentifier);
        void UpdateMissionLogStatus(MissionLogData missionLogData, string watchIdentifier);
        bool SendNowMissionLogStatus(string watchIdentifier);
        /// <summary>
        /// Despite the Send prefix, this returns the unit setting held for the watch rather than
        /// pushing one.
        /// </summary>
        UnitSetting SendNowUnitSetting(string watchIdentifier);

        // Activity Tools
		object ShowStepTrackerCalendarAtDate(string watchIdentifier, DateTime date);
		object ShowStepTrackerTodayDetail(string watchIdentifier);
		object ShowUnitSetting(string watchIdentifier, bool callWalkThrough, bool canChangeSetting);
		object ShowProfileSetting(string watchIdentifier);
		object ShowDisplayMapSetting(string watchIdentifier);
		object ShowActivityList(string watchIdentifier, CommonConstants.WatchName watchName);
		object ShowWalkThrough(string watchIdentifier, bool callSetting, bool canChangeSetting, CommonConstants.WatchName watchName);
		object ShowLocationPoint(LocationPointData locationPoint, string watchIdentifier);
		object ShowLocationIndicatorDialog(string watchIdentifier, CommonConstants.WatchName watchName);
		void FindStepTrackerLogAtDate(string watchIdentifier, EXTMudMasterStepTrackerTopObserver observer, DateTime date);
		/// <summary>
		/// Feeds the count back after a UpdateWatchCountRequest or GetWatchCount call.
		/// </summary>
		void UpdateRegisterdWatchCount(int count);
		void UpdateWatchStatus(ConnectionStatus results, string watchIdentifier);
		/// <summary>
		/// Result callback for a SendProfileSettingRequest; isSuccess false means the watch did not
		/// take the setting.
		/// </summary>
		void DidSendProfileSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier);
		void DidSendUnitSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier);
    }

	/// <summary>
	/// This UnitSetting is distinct from the Rangeman one of the same name; the namespace decides
	/// which is used.
	/// </summary>
	public struct UnitSetting
	{
		public DistanceUnit Distance;
		public BarometerUnit Barometer;
		public TemperatureUnit Temperature;
		public HeightUnit HeightUnit;
		public WeightUnit WeightUnit;
	}

	public struct StepTrackerDailyData 
	{
		public DateTime Day;
		public int StepCount;
		public Single Calorie;
	}

	public struct StepTrackerWeekData
	{
		public DateTime Day;
		public int StepCount;
		public Single Calorie;
		public bool Enable;
	}

	/// <summary>
	/// Values are long here but int in the StepTracker ProfileSetting, so copying between them can
	/// overflow.
	/// </summary>
	public struct ProfileSetting
	{
		public long Height;
		public long Weight;
		public long GoalStep;
	}

	public struct LocationPointData
	{
		public DateTime Date;
		public double Latitude;
		public double Longitude;
	}

	/// <summary>
	/// Same name as the Rangeman PointMemoryData but a different shape; do not mix the two
	/// namespaces.
	/// </summary>
	public struct PointMemoryData
	{
		public DateTime MemoDate;
		public long MemoAlt;
		public bool Dst;
		/// <summary>
		/// DstDiff is only meaningful when Dst is true.
		/// </summary>
		public int DstDiff;
		public int Tzone;
	}

	public enum TemperatureUnit
	{
		DegreeCelsius,
		Fahrenheit,
	}

	/// <summary>
	/// Kg is the only member, so any cast from another stored value has no matching name.
	/// </summary>
	public enum WeightUnit
	{
		Kg,
	}
}
