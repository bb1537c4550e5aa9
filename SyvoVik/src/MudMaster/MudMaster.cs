/*
 * Bridges shared code to a platform MudMaster implementation taken from DependencyService when the
 * singleton is first built. Platform events are re-raised on matching public events, keeping the
 * platform's original sender instead of this wrapper. Most methods forward their arguments
 * unchanged. AppendAltitudeLog is the exception: it repacks a flat altitude list into the
 * AltPointHeadData record that the platform call takes. SetupLibrary hands the observers and a
 * virtual watch identifier to the platform.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

using SyvoVik.MudMaster.Native;

namespace SyvoVik.MudMaster
{
    public class MudMaster
    {
        /// <summary>
        /// Resolved once in the private constructor; all calls and event subscriptions go through
        /// it.
        /// </summary>
        private readonly IMudMaster mMudMaster;

        /// <summary>
        /// Only instance, since the constructor is private; built when the type is first
        /// initialised.
        /// </summary>
        public static MudMaster Instance { get; } = new MudMaster();

        /// <summary>
        /// Every event starts with an empty delegate, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<OnFindStepTrackerLogEventArgs> OnFindStepTrackerLog = delegate { };
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = delegate { };
        public event EventHandler<UpdateWatchCountRequestEventArgs> UpdateWatchCountRequest = delegate { };
        public event EventHandler<UpdateWatchStatusRequestEventArgs> UpdateWatchStatusRequest = delegate { };
        public event EventHandler<SendProfileSettingRequestEventArgs> SendProfileSettingRequest = delegate { };
        public event EventHandler<SendUnitSettingRequestEventArgs> SendUnitSettingRequest = delegate { };
        public event EventHandler<ClearLocationPointRequestEventArgs> ClearLocationPointRequest = delegate { };
        public event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest = delegate { };


        /// <summary>
        /// Private handler field, not a public event, so only code inside this class can add to it;
        /// the constructor forwards the platform's analytics requests into it.
        /// </summary>
        private EventHandler<SendAnalyticsRequestEventArgs> SendAnalyticsRequestEventArgs = delegate { };
        /// <summary>
        /// Wires nine platform events to their counterparts here; the sender argument passes
        /// through as the platform's own, unlike FrogMan, which substitutes itself.
        /// </summary>
        private MudMaster()
        {
            mMudMaster = DependencyService.Get<IMudMaster>();
            mMudMaster.OnFindStepTrackerLog += (sender, args) =>
            {
                OnFindStepTrackerLog(sender, args);
            };

            mMudMaster.SendAnalyticsRequestEventArgs += (object sender, SendAnalyticsRequestEventArgs args) =>
            {
                SendAnalyticsRequestEventArgs(sender, args);
            };

            mMudMaster.OnKeepConnection += (sender, args) =>
            {
                OnKeepConnection(sender, args);
            };

            mMudMaster.UpdateWatchCountRequest += (sender, args) =>
            {
                UpdateWatchCountRequest(sender, args);
            };
            mMudMaster.UpdateWatchStatusRequest += (sender, args) =>
            {
                UpdateWatchStatusRequest(sender, args);
            };

            mMudMaster.SendProfileSettingRequest += (sender, args) =>
            {
                SendProfileSettingRequest(sender, args);
            };

            mMudMaster.SendUnitSettingRequest += (sender, args) =>
            {
                SendUnitSettingRequest(sender, args);
            };
            mMudMaster.ClearLocationPointRequest += (sender, args) =>
            {
                ClearLocationPointRequest(sender, args);
            };
            mMudMaster.ShowLocationIndicatorGuideRequest += (sender, args) =>
            {
                ShowLocationIndicatorGuideRequest(sender, args);
            };
        }

        public void SetupLibrary(EXTMudMasterWatchIFObserver watchIFObserver,
                                                EXTMudMasterWatchConnectionObserver watchConnectionObserver,
                                                EXTMudMasterUpdateWatchStatusObserver updateWatchStatusObserver,
                                                EXTMudMasterProfileSettingObserver profileSettingObserver,
                                                EXTMudMasterUnitSettingObserver unitSettingObserver,
                                                EXTMudMasterClearLocationPointObserver clearLocationPointObserver,
                                                EXTMudMasterLocationIndicatorGuideObserver locationIndicatorGuideObserver,
                                                string virtualWatchIdentifier)
        {
            // Forwards the seven observers and the virtual watch identifier unchanged and in
            // declared order; nothing is validated here.
            mMudMaster.SetupLibrary(watchIFObserver, watchConnectionObserver, updateWatchStatusObserver, profileSettingObserver, unitSettingObserver, clearLocationPointObserver, locationIndicatorGuideObserver, virtualWatchIdentifier);
        }

        public object InitService(EXTMudMasterWatchCountObserver observer)
        {
            // Returns the platform's result as object; the caller must know its concrete type.
            return mMudMaster.InitService(observer);
        }

        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            // Date and minute count pass through unchanged, with no range check.
            mMudMaster.SendAppDate(date, timeZoneMinute);
        }

        public void AppendStepTrackerHourDataLog(List<ExerciseHourLog> exerciseHourLog,
                                                                                 List<ExerciseDailyLog> exerciseDailyLog,
                                                                                 string watchIdentifier)
        {
            // Both lists go through as given; nothing here copies them or checks that hourly and
            // daily entries agree.
            mMudMaster.AppendStepTrackerHourDataLog(exerciseHourLog, exerciseDailyLog, watchIdentifier);
        }

        public void AppendAltitudeLog(DateTime startDate,
                                                     int count,
                                                     List<long> altitudeData,
                                                     List<PointMemoryData> pointMemoryDataList,
                                                     string watchIdentifier)
        {
            // Starts from the default value, so any header fields not set below keep their
            // defaults.
            AltPointHeadData altPointHead = default(AltPointHeadData);

            altPointHead.StartDate = startDate;
            // count is stored as given and is not compared with altitudeData.Count; for example,
            // 24 with three readings is passed on as 24.
            altPointHead.Count = count;

            // A fresh list is built on each call, so the caller's altitudeData is not modified
            // here.
            List<AltitudeHourLog> altitudeHourList = new List<AltitudeHourLog>();

            // Wraps each raw reading in its own AltitudeHourLog, keeping order: readings [120,
            // 135] become two entries with Altitude 120 and 135. An empty list gives an empty hour
            // list; a null list throws before the platform is called.
            foreach (long data in altitudeData)
            {
                // Each entry begins at its default, so only Altitude carries data.
                AltitudeHourLog hourLog = default(AltitudeHourLog);
                hourLog.Altitude = data;
                altitudeHourList.Add(hourLog);
            }
            altPointHead.AltitudeHourList = altitudeHourList;
            // The point-memory list is attached as is, not copied.
            altPointHead.PointMemoryList = pointMemoryDataList;
            // The platform receives one header combining start date, count, converted altitudes
            // and point memory.
            mMudMaster.AppendAltitudeLog(altPointHead, watchIdentifier);
        }

        public void UpdateMissionLogStatus(MissionLogData missionLogData, string watchIdentifier)
        {
            // Mission log data and identifier are forwarded together without inspection.
            mMudMaster.UpdateMissionLogStatus(missionLogData, watchIdentifier);
        }

        public bool SendNowMissionLogStatus(String watchIdentifier)
        {
            // Returns the platform's boolean answer directly.
            return mMudMaster.SendNowMissionLogStatus(watchIdentifier);
        }
        public UnitSetting SendNowUnitSetting(string watchIdentifier)
        {
            // Returns the platform's unit setting for this watch without change.
            return mMudMaster.SendNowUnitSetting(watchIdentifier);
        }

        public object ShowStepTrackerCalendarAtDate(string watchIdentifier, DateTime date)
        {
            // The date is forwarded unchanged along with the identifier.
            return mMudMaster.ShowStepTrackerCalendarAtDate(watchIdentifier, date);
        }

        public object ShowStepTrackerTodayDetail(string watchIdentifier)
        {
            return mMudMaster.ShowStepTrackerTodayDetail(watchIdentifier);
        }

        public object ShowUnitSetting(string watchIdentifier, bool callWalkThrough, bool canChangeSetting)
        {
            // Both flags are bool, so swapped arguments would still compile; they reach the
            // platform in the order given.
            return mMudMaster.ShowUnitSetting(watchIdentifier, callWalkThrough, canChangeSetting);
        }

        public object ShowProfileSetting(string watchIdentifier)
        {
            return mMudMaster.ShowProfileSetting(watchIdentifier);
        }
        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            return mMudMaster.ShowDisplayMapSetting(watchIdentifier);
        }
        public object ShowActivityList(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            // Unlike FrogMan's screens, several MudMaster screens take the watch model as well as
            // the identifier.
            return mMudMaster.ShowActivityList(watchIdentifier, watchName);
        }

        public object ShowWalkThrough(string watchIdentifier, bool callSetting, bool canChangeSetting, CommonConstants.WatchName watchName)
        {
            return mMudMaster.ShowWalkThrough(watchIdentifier, callSetting, canChangeSetting, watchName);
        }

        public object ShowLocationPoint(LocationPointData locationPoint, string watchIdentifier)
        {
            // Location point data and identifier are forwarded together; the result is returned as
            // object.
            return mMudMaster.ShowLocationPoint(locationPoint, watchIdentifier);
        }

        public object ShowLocationIndicatorDialog(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            return mMudMaster.ShowLocationIndicatorDialog(watchIdentifier, watchName);
        }

        public void FindStepTrackerLogAtDate(String watchIdentifier, EXTMudMasterStepTrackerTopObserver observer, DateTime date)
        {
            // Returns void; the observer is handed to the platform along with the identifier and
            // date.
            mMudMaster.FindStepTrackerLogAtDate(watchIdentifier, observer, date);
        }

        public void UpdateRegisterdWatchCount(int count)
        {
            // Count is forwarded as given; zero or negative values are not rejected here.
            mMudMaster.UpdateRegisterdWatchCount(count);
        }

        public void UpdateWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            // Passes the connection status for one watch straight to the platform.
            mMudMaster.UpdateWatchStatus(results, watchIdentifier);
        }

        public void DidSendProfileSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier)
        {
            // Reports success or failure for one watch; the flag and identifier go through
            // unchanged.
            mMudMaster.DidSendProfileSettingToWatchWithSuccess(isSuccess, watchIdentifier);
        }

        public void DidSendUnitSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier)
        {
            // Same pattern as the profile result above, for unit settings.
            mMudMaster.DidSendUnitSettingToWatchWithSuccess(isSuccess, watchIdentifier);
        }
    }
}
