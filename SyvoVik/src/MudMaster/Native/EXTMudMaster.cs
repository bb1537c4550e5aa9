using System;
using System.Collections.Generic;

namespace SyvoVik.MudMaster.Native
{
    /*
 * N-API Header : EXTMudMasterWatchIFObserver.h
 * Observer of watch I/F
 */
    public interface EXTMudMasterWatchIFObserver
    {
        void ShouldSendAnalyticsWithScreenName(string screenName);
    }

    /*
     * N-API Header : EXTMudMasterUpdateWatchStatusObserver.h
     * Observer of watch status
     */
    public interface EXTMudMasterUpdateWatchStatusObserver
    {
        void ShouldUpdateWatchStatusInLibrary(string watchIdentifier);
    }

    /*
     * N-API Header : EXTMudMasterWatchConnectionObserver.h
     * Observer of watch connection
     */
    public interface EXTMudMasterWatchConnectionObserver
    {
        void ShouldKeepConnectionToWatch();
    }

    /*
     * N-API Header : EXTMudMasterWatchCountObserver.h
     * Observer of watch count
     */
    public interface EXTMudMasterWatchCountObserver
    {
        void ShouldUpdateRegisteredWatchCountInLibrary();
    }

    /*
     * N-API Header : EXTMudMasterProfileSettingObserver.h
     * Observer of the profile settings
     */
    public interface EXTMudMasterProfileSettingObserver
    {
        /// <summary>
        /// Sends one profile to the watch named by watchIdentifier.
        /// </summary>
        void ShouldSendProfileSettingToWatch(ProfileSetting profileSetting, string watchIdentifier);
    }

    /*
     * N-API Header : EXTMudMasterUnitSettingObserver.h
     * Observer of the Unit Setting
     */
    public interface EXTMudMasterUnitSettingObserver
    {
        void ShouldSendUnitSettingToWatch(UnitSetting data, string watchIdentifier);
    }

    /*
     * N-API Header : EXTMudMasterClearLocationPointObserver.h
     * Observer of clearing the location point
     */
    public interface EXTMudMasterClearLocationPointObserver
    {
        void ShouldClearLocationPoint(string watchIdentifier);
    }

    /*
     * N-API Header : EXTMudMasterLocationIndicatorGuideObserver.h
     */
    public interface EXTMudMasterLocationIndicatorGuideObserver
    {
        void ShouldShowLocationIndicatorGuide(string watchIdentifier, bool showGuideView);
    }

    /*
     * N-API Header : EXTMudMasterStepTrackerTopObserver.h
     * Observer of reception of StepTracker log
     * Top display only
     */
    public interface EXTMudMasterStepTrackerTopObserver
    {
        /// <summary>
        /// Called only for the top view; lastUpdate is a string and goalStep a step count.
        /// </summary>
        void DidFindStepTrackerLog(StepTrackerDailyData stepTrackerData,
                                   List<StepTrackerWeekData> weekDataList,
                                   string lastUpdate, long goalStep);
    }
    /// <summary>
    /// consts
    /// </summary>
    /// 
    public enum DistanceUnit
    {
        Meter,
        Feet
    }

    public enum HeightUnit
    {
        /// <summary>
        /// Centimetres is the only height unit here.
        /// </summary>
        Cm
    }

    public enum BarometerUnit
    {
        /// <summary>
        /// Spelling kept as declared; callers refer to it by this name.
        /// </summary>
        Hectpascal, // hPa
        InchesOfMercury // inHg
    }


    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected
    }

    /// <summary>
    /// Step and exercise values for one hour.
    /// </summary>
    public struct ExerciseHourLog
    {
        public long Step;
        public long Exercise;
    }

    public struct ExerciseDailyLog
    {
        public long StepDaily;
        public long ExerciseDaily;
    }

    public struct AltPointHeadData
    {
        public DateTime StartDate;
        public int Count;
        /// <summary>
        /// Lists may be null in a default struct value, so readers check before use.
        /// </summary>
        public List<AltitudeHourLog> AltitudeHourList;
        public List<PointMemoryData> PointMemoryList;
    }

    public struct AltitudeHourLog
    {
        public long Altitude;
    }
}
