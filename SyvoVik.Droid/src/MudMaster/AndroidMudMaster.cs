/*
 * Connects the shared IMudMaster interface to the Android watch library reached through
 * WatchIFReceptor.Instance. Calls from shared code go outward: each method converts app models
 * into the library's types, logs its arguments, maps the watch identifier through
 * ConvertNativeWatchIdentifier and forwards the call to the library. Callbacks come inward through
 * the nested Native*Observer adapters. These convert library data back into app models, pass it to
 * the app observer they were built with, and then raise one of this class's events. SetupLibrary
 * stores the static virtual watch identifier that all identifier mapping reads; until it runs, no
 * identifier is mapped.
 */
using System;
using System.Collections.Generic;
using WatchIFReceptor = Com.Dordario.Obvalix2.Ext.Mudmaster.Xamarin.WatchIFReceptor;
using SyvoVik.MudMaster.Native;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.MudMaster.AndroidMudMaster))]

namespace SyvoVik.Droid.MudMaster
{
    /// <summary>
    /// Holds no per-instance state besides its event handlers, and every library call goes through
    /// the WatchIFReceptor singleton. Because sVirtualWatchIdentifier is static, all instances
    /// share one identifier mapping.
    /// </summary>
    public class AndroidMudMaster : IMudMaster
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it from an adapter callback never
        /// meets a null delegate, even when shared code has not subscribed. Handlers added with +=
        /// run after the no-op one.
        /// </summary>
        public event EventHandler<OnFindStepTrackerLogEventArgs> OnFindStepTrackerLog = (e, arg) => { };
        public event EventHandler<SendAnalyticsRequestEventArgs> SendAnalyticsRequestEventArgs = (e, arg) => { };
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = (e, arg) => { };
        public event EventHandler<UpdateWatchCountRequestEventArgs> UpdateWatchCountRequest = (e, arg) => { };
        public event EventHandler<UpdateWatchStatusRequestEventArgs> UpdateWatchStatusRequest = (e, arg) => { };
        public event EventHandler<SendProfileSettingRequestEventArgs> SendProfileSettingRequest = (e, arg) => { };
        public event EventHandler<SendUnitSettingRequestEventArgs> SendUnitSettingRequest = (e, arg) => { };
        public event EventHandler<ClearLocationPointRequestEventArgs> ClearLocationPointRequest = (e, arg) => { };
        public event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest = (e, arg) => { };
        /// <summary>
        /// Set by each SetupLibrary call and read by ConvertNativeWatchIdentifier, including from
        /// the nested adapters. A later SetupLibrary call replaces the value for every instance.
        /// </summary>
        private static string sVirtualWatchIdentifier;

        private static void Log(string message)
        {
            Android.Util.Log.Debug(nameof(AndroidMudMaster), message);
        }

        /// <summary>
        /// Builds one adapter per app observer, bundles them into a NativeObserverGroup and hands
        /// the group to the library. Afterwards the library reports its requests through those
        /// adapters. A null observer argument is allowed, because each adapter calls its observer
        /// with ?.; the matching event is still raised.
        /// </summary>
        public void SetupLibrary(
            EXTMudMasterWatchIFObserver watchIFObserver,
            EXTMudMasterWatchConnectionObserver watchConnectionObserver,
            EXTMudMasterUpdateWatchStatusObserver updateWatchStatusObserver,
            EXTMudMasterProfileSettingObserver profileSettingObserver,
            EXTMudMasterUnitSettingObserver unitSettingObserver,
            EXTMudMasterClearLocationPointObserver clearLocationPointObserver,
            EXTMudMasterLocationIndicatorGuideObserver locationIndicatorGuideObserver,
            string virtualWatchIdentifier
        )
        {
            // Stored before the library is set up, so identifiers in callbacks that arrive during
            // or after setup are already mapped.
            sVirtualWatchIdentifier = virtualWatchIdentifier;

            // Each action captures this and raises the matching event. The adapters can then
            // notify event subscribers without holding a reference to this class. Event arguments
            // are created fresh for every callback.
            var keepConnectionAction = new Action(() => { OnKeepConnection(this, new OnKeepConnectionEventArgs()); });
            var updateStatusAction = new Action<string>(id => UpdateWatchStatusRequest(this, new UpdateWatchStatusRequestEventArgs { WatchIdentifier = id }));
            var sendProfileSettingAction = new Action<ProfileSetting, string>((profile, id) => SendProfileSettingRequest(this, new SendProfileSettingRequestEventArgs { Setting = profile, WatchIdentifier = id }));
            var sendUnitSettingAction = new Action<UnitSetting, string>((setting, id) => SendUnitSettingRequest(this, new SendUnitSettingRequestEventArgs { Setting = setting, WatchIdentifier = id }));
            var clearLocationPointAction = new Action<string>(id => ClearLocationPointRequest(this, new ClearLocationPointRequestEventArgs { WatchIdentifier = id }));
            var locationIndicatorGuideAction = new Action<string, bool>((id, showGuideView) => ShowLocationIndicatorGuideRequest(this, new ShowLocationIndicatorGuideEventArgs { ShowGuideView = showGuideView, WatchIdentifier = id }));
            // Each adapter pairs an app observer with the action for the same callback. When the
            // library calls it, the observer is notified first and the event is raised second.
            var nativeClearLocationPointObserver = new NativeClearLocationPointObserver(clearLocationPointObserver, clearLocationPointAction);
            var nativeLocationIndicatorGuideObserver = new NativeLocationIndicatorGuideObserver(locationIndicatorGuideObserver, locationIndicatorGuideAction);
            var profileSettingNativeObserver = new NativeProfileSettingObserver(profileSettingObserver, sendProfileSettingAction);
            var unitSettingNativeObserver = new NativeUnitSettingObserver(unitSettingObserver, sendUnitSettingAction);
            var updateWatchStatusNativeObserver = new NativeUpdateWatchStatusObserver(updateWatchStatusObserver, updateStatusAction);
            var watchConnectionNativeObserver = new NativeWatchConnectionObserver(watchConnectionObserver, keepConnectionAction);
            // This adapter gets no action, so its analytics callback reaches only the app observer
            // and raises none of this class's events.
            var watchIFNativeObserver = new NativeWatchIFObserver(watchIFObserver);

            // Setup and InitService pass the application context. Most other calls pass
            // Forms.Context itself.
            var context = Forms.Context.ApplicationContext;
            var observerGroup = new NativeObserverGroup(
                clearLocationPointObserver: nativeClearLocationPointObserver,
                locationIndicatorGuideObserver: nativeLocationIndicatorGuideObserver,
                profileSettingObserver: profileSettingNativeObserver,
                unitSettingObserver: unitSettingNativeObserver,
                updateWatchStatusObserver: updateWatchStatusNativeObserver,
                watchConnectionObserver: watchConnectionNativeObserver,
                watchIFObserver: watchIFNativeObserver);

            Log("LibraryInitialize()");
            Log("  param:");
            Log("    context=" + context);
            Log("    IEXTMudMasterObserverGroup=" + observerGroup);

            // The group is the only link the library is given to the adapters, so it must expose
            // every adapter built above.
            WatchIFReceptor.Instance.SetupLibrary(context, observerGroup);
        }

        /// <summary>
        /// Registers a watch-count adapter with the library and returns whatever the library's
        /// InitService returns, boxed as object. Each call builds a new adapter, whose callbacks
        /// notify the given observer and then raise UpdateWatchCountRequest.
        /// </summary>
        public object InitService(EXTMudMasterWatchCountObserver observer)
        {
            Log("InitService()");
            Log("  param:");
            Log("    context=" + Forms.Context.ApplicationContext);
            var updateRegisteredWatchCountAction = new Action(() => UpdateWatchCountRequest(this, new UpdateWatchCountRequestEventArgs()));
            var nativeObserver = new NativeWatchCountObserver(observer, updateRegisteredWatchCountAction);
            var result = WatchIFReceptor.Instance.InitService(Forms.Context.ApplicationContext, nativeObserver);
            Log("  retrurn:");
            Log("    result=" + result);
            return result;
        }

        /// <summary>
        /// Sends the app's clock to the library as a global time-sync value. The date is turned
        /// into the library's string form by DroidUtils.StringFromDateTime, and timeZoneMinute is
        /// passed through unchanged.
        /// </summary>
        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            var nativeDateString = DroidUtils.StringFromDateTime(date);
            Log("SendAppDate()");
            Log("  param:");
            Log("    date=" + nativeDateString);
            Log("    timeZoneMinute=" + timeZoneMinute);
            WatchIFReceptor.Instance.ChangeGlobalTimeSyncDiff(nativeDateString, timeZoneMinute);
        }

        /// <summary>
        /// Copies both app lists into the library's log types field by field, keeping item order,
        /// and forwards them with the mapped identifier. The hour and daily lists are converted
        /// independently, so their lengths need not match here.
        /// </summary>
        public void AppendStepTrackerHourDataLog(List<ExerciseHourLog> exerciseHourLog, List<ExerciseDailyLog> exerciseDailyLog, string watchIdentifier)
        {
            var hourList = new List<WatchIFReceptor.ExerciseHourLog>();
            // A null list makes the foreach throw before anything reaches the library.
            foreach (var log in exerciseHourLog)
            {
                var androidLog = new WatchIFReceptor.ExerciseHourLog
                {
                    Step = log.Step,
                    Exercise = log.Exercise
                };
                hourList.Add(androidLog);
            }
            var dailyList = new List<WatchIFReceptor.ExerciseDailyLog>();
            foreach (var log in exerciseDailyLog)
            {
                var androidLog = new WatchIFReceptor.ExerciseDailyLog
                {
                    StepDaily = log.StepDaily,
                    ExerciseDaily = log.ExerciseDaily
                };
                dailyList.Add(androidLog);
            }
            Log("AppendStepTrackerHourDataLog()");
            Log("  param:");
            // List<T> does not override ToString, so these two lines log the list type name rather
            // than the items.
            Log("    hourList=" + hourList);
            Log("    dailyList=" + dailyList);
            // ConvertNativeWatchIdentifier has no side effects, so calling it once for the log and
            // again for the library call gives the same value.
            Log("    deviceIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.AppendStepTrackerHourDataLog(hourList, dailyList, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Builds a library AltPointHeadData from the app's header. StartDate and each memo date
        /// become strings via DroidUtils.StringFromDateTime. Count is copied as given and is not
        /// checked against the length of either list.
        /// </summary>
        public void AppendAltitudeLog(AltPointHeadData altPointHeadData, string watchIdentifier)
        {
            var altPointData = new WatchIFReceptor.AltPointHeadData();
            altPointData.StartDate = DroidUtils.StringFromDateTime(altPointHeadData.StartDate);
            altPointData.Count = altPointHeadData.Count;
            var altitudeList = new List<WatchIFReceptor.AltitudeHourLog>();
            foreach (var data in altPointHeadData.AltitudeHourList)
            {
                var altitudeHourLog = new WatchIFReceptor.AltitudeHourLog();
                // Only the altitude value is carried over for each hourly entry.
                altitudeHourLog.Alt = data.Altitude;
                altitudeList.Add(altitudeHourLog);
            }
            altPointData.AltitudeHourList = altitudeList;
            var pointMemoryList = new List<WatchIFReceptor.PointMemory>();
            foreach (var data in altPointHeadData.PointMemoryList)
            {
                var memory = new WatchIFReceptor.PointMemory();
                memory.MemoDate = DroidUtils.StringFromDateTime(data.MemoDate);
                memory.MemoAlt = data.MemoAlt;
                // The library takes daylight-saving as a number: true becomes 1 and false becomes
                // 0.
                memory.Dst = data.Dst ? 1 : 0;
                // The offsets are widened to long for the library's fields. For example, a DstDiff
                // of 60 becomes 60L.
                memory.DstDiff = (long)data.DstDiff;
                memory.Tzone = (long)data.Tzone;
                pointMemoryList.Add(memory);
            }
            altPointData.PointMemoryList = pointMemoryList;

            Log("AppendAltitudeLog()");
            Log("  param:");
            Log("    altPointData=" + altPointData);
            Log("      startDate=" + altPointData.StartDate);
            Log("      count=" + altPointData.Count);
            Log("      altitudeHourList=" + altPointData.AltitudeHourList);
            Log("      PointMemoryList=" + altPointData.PointMemoryList);
            Log("    deviceIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);

            WatchIFReceptor.Instance.AppendAltitudeLog(altPointData, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// The status enum is cast to int, so the library receives the enum member's underlying
        /// number. Renumbering the app enum changes what is sent.
        /// </summary>
        public void UpdateMissionLogStatus(MissionLogData missionLogData, string watchIdentifier)
        {
            var androidMissionLogData = new WatchIFReceptor.MissionLogData();
            androidMissionLogData.Status = (int)missionLogData.Status;
            androidMissionLogData.Date = DroidUtils.StringFromDateTime(missionLogData.Date);
            Log("UpdateMissionLogStatus()");
            Log("  param:");
            Log("    missionLogData=" + androidMissionLogData);
            Log("      status=" + androidMissionLogData.Status);
            Log("      date=" + androidMissionLogData.Date);
            Log("    deviceIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.UpdateMissionLogStatus(androidMissionLogData, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Returns the library's boolean answer directly; this method adds no logic of its own.
        /// </summary>
        public bool SendNowMissionLogStatus(string watchIdentifier)
        {
            Log("SendNowMissionLogStatus()");
            Log("  param:");
            Log("    deviceIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            return WatchIFReceptor.Instance.SendNowMissionLogStatus(ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Asks the library for the current unit setting and maps each numeric field to an app
        /// enum. Zero selects the first unit, and any other value selects the second. For example,
        /// Distance 0 gives Meter, while Distance 1 or 2 gives Feet.
        /// </summary>
        public UnitSetting SendNowUnitSetting(string watchIdentifier)
        {
            Log("SendNowUnitSetting()");
            Log("  param:");
            Log("    deviceIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            var result = WatchIFReceptor.Instance.SendNowUnitSetting(ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
            return new UnitSetting
            {
                Distance = result.Distance == 0 ? DistanceUnit.Meter : DistanceUnit.Feet,
                Barometer = result.Barometer == 0 ? BarometerUnit.Hectpascal : BarometerUnit.InchesOfMercury,
                Temperature = result.Temperature == 0 ? TemperatureUnit.DegreeCelsius : TemperatureUnit.Fahrenheit
            };
        }

        /// <summary>
        /// Opens the library's step calendar at the given date, with the date converted to the
        /// library's string form. Like the other Show* methods, it always returns null.
        /// </summary>
        public object ShowStepTrackerCalendarAtDate(string watchIdentifier, DateTime date)
        {
            Log("ShowStepTrackerCalendarAtDate()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    date=" + DroidUtils.StringFromDateTime(date));
            WatchIFReceptor.Instance.ShowStepTrackerCalendarAtDate(
                Forms.Context, 
                ConvertNativeWatchIdentifier(watchIdentifier),
                DroidUtils.StringFromDateTime(date)
            );
            return null;
        }

        public object ShowStepTrackerTodayDetail(string watchIdentifier)
        {
            Log("ShowStepTrackerTodayDetail()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            WatchIFReceptor.Instance.ShowStepTrackerTodayDetail(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// Both flags are passed to the library unchanged after being logged.
        /// </summary>
        public object ShowUnitSetting(string watchIdentifier, bool callWalkThrough, bool canChangeSetting)
        {
            Log("ShowUnitSetting()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    callWalkThrough=" + callWalkThrough);
            Log("    canChangeSetting=" + canChangeSetting);
            WatchIFReceptor.Instance.ShowUnitSetting(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), callWalkThrough, canChangeSetting);
            return null;
        }

        public object ShowProfileSetting(string watchIdentifier)
        {
            Log("ShowProfileSetting()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            WatchIFReceptor.Instance.ShowProfileSetting(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// The identifier is passed to the library as received, without
        /// ConvertNativeWatchIdentifier.
        /// </summary>
        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            Log("ShowDisplayMapSetting()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.ShowDisplayMapSetting(Forms.Context, watchIdentifier);
            return null;
        }

        /// <summary>
        /// CommonConstants.WatchName is passed to the library as the string from GetName().
        /// </summary>
        public object ShowActivityList(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            Log("ShowActivityList()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName=" + watchName.GetName());
            WatchIFReceptor.Instance.ShowActivityList(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), watchName.GetName());
            return null;
        }

        public object ShowWalkThrough(string watchIdentifier, bool callSetting, bool canChangeSetting, CommonConstants.WatchName watchName)
        {
            Log("ShowWalkThrough()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    callSetting=" + callSetting);
            Log("    canChangeSetting=" + canChangeSetting);
            Log("    watchName=" + watchName.GetName());
            WatchIFReceptor.Instance.ShowWalkThrough(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), callSetting, canChangeSetting, watchName.GetName());
            return null;
        }

        /// <summary>
        /// Copies the point into the library's type. The date becomes a string, while latitude and
        /// longitude are copied as they are.
        /// </summary>
        public object ShowLocationPoint(LocationPointData locationPoint, string watchIdentifier)
        {
            var nativeData = new WatchIFReceptor.LocationPointData();
            nativeData.Date = DroidUtils.StringFromDateTime(locationPoint.Date);
            nativeData.Latitude = locationPoint.Latitude;
            nativeData.Longitude = locationPoint.Longitude;

            Log("ShowLocationPoint()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    locationPoint=" + nativeData);
            Log("      date=" + nativeData.Date);
            Log("      latitude=" + nativeData.Latitude);
            Log("      longitude=" + nativeData.Longitude);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));

            WatchIFReceptor.Instance.ShowLocationPoint(Forms.Context, nativeData, ConvertNativeWatchIdentifier(watchIdentifier));

            return null;
        }

        /// <summary>
        /// Builds a new adapter for each lookup. When the library answers through
        /// DidFindStepTrackerLog, the adapter gives converted data to the given observer and then
        /// raises OnFindStepTrackerLog. The date is sent in the library's string form.
        /// </summary>
        public void FindStepTrackerLogAtDate(string watchIdentifier, EXTMudMasterStepTrackerTopObserver observer, DateTime date)
        {
            // The lambda only repackages its arguments into event args; all conversion from
            // library types happens in the adapter before this runs.
            var action = new Action<StepTrackerDailyData, List<StepTrackerWeekData>, DateTime, long>((dailyData, weeklyDateList, lastUpdate, goalStep) =>
            {
                OnFindStepTrackerLog(this, new OnFindStepTrackerLogEventArgs
                {
                    DailyData = dailyData,
                    WeekDataList = weeklyDateList,
                    LastUpdate = lastUpdate,
                    GoalStep = goalStep
                });
            });
            var nativeObserver = new NativeStepTrackerTopObserver(observer, action);

            Log("FindStepTrackerLogAtDate()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    observer=" + nativeObserver);
            Log("    data=" + DroidUtils.StringFromDateTime(date));
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));

            WatchIFReceptor.Instance.FindStepTrackerLogAtDate(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), nativeObserver, DroidUtils.StringFromDateTime(date));
        }

        /// <summary>
        /// Forwards the count unchanged with Forms.Context; no identifier is involved.
        /// </summary>
        public void UpdateRegisterdWatchCount(int count)
        {
            Log("UpdateRegisterdWatchCount()");
            Log("  param:");
            Log("    count=" + count);
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.UpdateRegisterdWatchCount(count, Forms.Context);
        }

        /// <summary>
        /// Turns the app's connection status into the library's integer code. Connected maps to 1
        /// and Connecting maps to 2. Every other status, including any value added to the enum
        /// later, falls to default and sends 0.
        /// </summary>
        public void UpdateWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            int nativeResults;
            switch (results)
            {
                case ConnectionStatus.Connected:
                    nativeResults = 1;
                    break;
                case ConnectionStatus.Connecting:
                    nativeResults = 2;
                    break;
                default:
                    nativeResults = 0;
                    break;
            }

            Log("UpdateWatchStatus()");
            Log("  param:");
            Log("    results=" + nativeResults);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.UpdateWatchStatus(nativeResults, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Reports to the library whether a profile-setting send requested through
        /// ShouldSendProfileSettingToWatch succeeded, using the mapped identifier.
        /// </summary>
        public void DidSendProfileSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier)
        {
            Log("DidSendProfileSettingToWatchWithSuccess()");
            Log("  param:");
            Log("    isSuccess=" + isSuccess);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.DidSendProfileSettingToWatchWithSuccess(isSuccess, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// This is the unit-setting counterpart of DidSendProfileSettingToWatchWithSuccess and
        /// follows the same pattern.
        /// </summary>
        public void DidSendUnitSettingToWatchWithSuccess(bool isSuccess, string watchIdentifier)
        {
            Log("DidSendUnitSettingToWatchWithSuccess()");
            Log("  param:");
            Log("    isSuccess=" + isSuccess);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context=" + Forms.Context);
            WatchIFReceptor.Instance.DidSendUnitSettingToWatchWithSuccess(isSuccess, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// The library call takes only the context and the watch name; watchIdentifier is used here
        /// for logging only.
        /// </summary>
        public object ShowLocationIndicatorDialog(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            Log("ShowLocationIndicatorDialog()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName=" + watchName.GetName());
            WatchIFReceptor.Instance.ShowLocationIndicatorDialog(Forms.Context, watchName.GetName());
            return null;
        }

        /// <summary>
        /// Gives the library's demo identifier when the argument equals the virtual watch
        /// identifier saved at setup. Any other identifier, and null, is returned unchanged. Before
        /// setup it is always returned unchanged. The same mapping is applied to identifiers coming
        /// back from the library before they reach the app observers; it never turns the demo
        /// identifier back into the virtual one; the app's controller takes a null identifier from
        /// the library as the virtual watch.
        /// </summary>
        private static string ConvertNativeWatchIdentifier(string watchIdentifier)
        {
            // string.Equals is ordinal and case-sensitive. For example, with "ABC" saved at setup,
            // "ABC" maps to "DEMO_DEVICE_ID", but "abc" is returned unchanged.
            return sVirtualWatchIdentifier != null && sVirtualWatchIdentifier.Equals(watchIdentifier) ? "DEMO_DEVICE_ID" : watchIdentifier;
        }

        /// <summary>
        /// Implements the library's observer-group interface by exposing the adapters built in
        /// SetupLibrary. It derives from Java.Lang.Object, as Xamarin.Android requires for managed
        /// objects that implement Java interfaces and are handed to Java code.
        /// </summary>
        private class NativeObserverGroup : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterObserverGroup
        {
            private readonly NativeClearLocationPointObserver mNativeClearLocationPointObserver;
            private readonly NativeLocationIndicatorGuideObserver mNativeLocationIndicatorGuideObserver;
            private readonly NativeProfileSettingObserver mNativeProfileSettingObserver;
            private readonly NativeUnitSettingObserver mNativeUnitSettingObserver;
            private readonly NativeUpdateWatchStatusObserver mNativeUpdateWatchStatusObserver;
            private readonly NativeWatchConnectionObserver mNativeWatchConnectionObserver;
            private readonly NativeWatchIFObserver mNativeWatchIFObserver;

            public NativeObserverGroup(NativeClearLocationPointObserver clearLocationPointObserver, NativeLocationIndicatorGuideObserver locationIndicatorGuideObserver, NativeProfileSettingObserver profileSettingObserver, NativeUnitSettingObserver unitSettingObserver, NativeUpdateWatchStatusObserver updateWatchStatusObserver, NativeWatchConnectionObserver watchConnectionObserver, NativeWatchIFObserver watchIFObserver)
            {
                mNativeClearLocationPointObserver = clearLocationPointObserver;
                mNativeLocationIndicatorGuideObserver = locationIndicatorGuideObserver;
                mNativeProfileSettingObserver = profileSettingObserver;
                mNativeUnitSettingObserver = unitSettingObserver;
                mNativeUpdateWatchStatusObserver = updateWatchStatusObserver;
                mNativeWatchConnectionObserver = watchConnectionObserver;
                mNativeWatchIFObserver = watchIFObserver;
            }

            /// <summary>
            /// Each property returns the same stored adapter on every access, so the library always
            /// reaches the one instance that holds the app observer and event action.
            /// </summary>
            public WatchIFReceptor.IEXTMudMasterClearLocationPointObserver ClearLocationPointObserver => mNativeClearLocationPointObserver;
            public WatchIFReceptor.IEXTMudMasterLocationIndicatorGuideObserver LocationIndicatorGuideObserver => mNativeLocationIndicatorGuideObserver;
            public WatchIFReceptor.IEXTMudMasterProfileSettingObserver ProfileSettingObserver => mNativeProfileSettingObserver;
            public WatchIFReceptor.IEXTMudMasterUnitSettingObserver UnitSettingObserver => mNativeUnitSettingObserver;
            public WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver UpdateWatchStatusObserver => mNativeUpdateWatchStatusObserver;
            public WatchIFReceptor.IEXTMudMasterWatchConnectionObserver WatchConnectionObserver => mNativeWatchConnectionObserver;
            public WatchIFReceptor.IEXTMudMasterWatchIFObserver WatchIFObserver => mNativeWatchIFObserver;
        }

        /// <summary>
        /// Each adapter below keeps the same order. It logs the callback, gives the app observer
        /// the converted data and the mapped identifier, and then invokes the action, which raises
        /// this class's event.
        /// </summary>
        private class NativeClearLocationPointObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterClearLocationPointObserver
        {
            private readonly EXTMudMasterClearLocationPointObserver mObserver;
            private readonly Action<string> mAction;

            public NativeClearLocationPointObserver(EXTMudMasterClearLocationPointObserver observer, Action<string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void ShouldClearLocationPoint(string watchId)
            {
                Log("ShouldClearLocationPoint()");
                Log("  receive:");
                Log("    watchId=" + watchId);
                // The observer gets the mapped identifier, while the action on the next line gets
                // the raw watchId from the library.
                mObserver?.ShouldClearLocationPoint(ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(watchId);
            }
        }

        private class NativeLocationIndicatorGuideObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterLocationIndicatorGuideObserver
        {
            private readonly EXTMudMasterLocationIndicatorGuideObserver mObserver;
            private readonly Action<string, bool> mAction;

            public NativeLocationIndicatorGuideObserver(EXTMudMasterLocationIndicatorGuideObserver observer, Action<string, bool> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void ShouldShowLocationIndicatorGuide(string watchId, bool isShowGuide)
            {
                Log("ShouldShowLocationIndicatorGuide()");
                Log("  receive:");
                Log("    watchId=" + watchId);
                Log("    isShowGuide=" + isShowGuide);
                // The guide flag is passed unchanged to both the observer and the event.
                mObserver?.ShouldShowLocationIndicatorGuide(ConvertNativeWatchIdentifier(watchId), isShowGuide);
                mAction?.Invoke(watchId, isShowGuide);
            }
        }

        private class NativeProfileSettingObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterProfileSettingObserver
        {
            private readonly EXTMudMasterProfileSettingObserver mObserver;
            private readonly Action<ProfileSetting, string> mAction;

            public NativeProfileSettingObserver(EXTMudMasterProfileSettingObserver observer, Action<ProfileSetting, string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void ShouldSendProfileSettingToWatch(WatchIFReceptor.ProfileSetting setting, string watchId)
            {
                Log("ShouldSendProfileSettingToWatch()");
                Log("  receive:");
                Log("    setting=" + setting);
                if (setting != null)
                {
                    Log("      height=" + setting.Height);
                    Log("      weight=" + setting.Weight);
                    Log("      goalStep=" + setting.GoalStep);
                }
                Log("    watchId=" + watchId);
                // A default ProfileSetting is created even when the library sends null. In that
                // case the observer and the event still fire, with the model's default field
                // values.
                var value = new ProfileSetting();
                if (setting != null)
                {
                    value.Height = setting.Height;
                    value.Weight = setting.Weight;
                    value.GoalStep = setting.GoalStep;
                }
                mObserver?.ShouldSendProfileSettingToWatch(value, ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(value, watchId);
            }
        }

        private class NativeUnitSettingObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterUnitSettingObserver
        {
            private readonly EXTMudMasterUnitSettingObserver mObserver;
            private readonly Action<UnitSetting, string> mAction;

            public NativeUnitSettingObserver(EXTMudMasterUnitSettingObserver observer, Action<UnitSetting, string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void ShouldSendUnitSettingToWatch(WatchIFReceptor.UnitSetting setting, string watchId)
            {
                Log("ShouldSendUnitSettingToWatch()");
                Log("  receive:");
                Log("    setting=" + setting);
                if (setting != null)
                {
                    Log("      distance=" + setting.Distance + ":" + (setting.Distance == 0 ? "Meter" : "Feet"));
                    Log("      barometer=" + setting.Barometer + ":" + (setting.Barometer == 0 ? "Hectpascal" : "InchesOfMercury"));
                    Log("      temperature=" + setting.Temperature + ":" + (setting.Temperature == 0 ? "DegreeCelsius" : "Fahrenheit"));
                }
                Log("    watchId=" + watchId);
                // Same rule as SendNowUnitSetting: zero selects Meter, Hectpascal or
                // DegreeCelsius, and any other value selects the alternative unit. When setting is
                // null, the new UnitSetting keeps its default enum values.
                var value = new UnitSetting();
                if (setting != null)
                {
                    value.Distance = setting.Distance == 0 ? DistanceUnit.Meter : DistanceUnit.Feet;

                    value.Barometer = setting.Barometer == 0
                        ? BarometerUnit.Hectpascal
                        : BarometerUnit.InchesOfMercury;

                    value.Temperature = setting.Temperature == 0
                        ? TemperatureUnit.DegreeCelsius
                        : TemperatureUnit.Fahrenheit;
                }
                mObserver?.ShouldSendUnitSettingToWatch(value, ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(value, watchId);
            }
        }

        private class NativeUpdateWatchStatusObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterUpdateWatchStatusObserver
        {
            private readonly EXTMudMasterUpdateWatchStatusObserver mObserver;
            private readonly Action<string> mAction;

            public NativeUpdateWatchStatusObserver(EXTMudMasterUpdateWatchStatusObserver observer, Action<string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void ShouldUpdateWatchStatusInLibrary(string watchId)
            {
                Log("ShouldUpdateWatchStatusInLibrary()");
                Log("  receive:");
                Log("    watchId=" + watchId);
                mObserver?.ShouldUpdateWatchStatusInLibrary(ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(watchId);
            }
        }

        private class NativeWatchConnectionObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterWatchConnectionObserver
        {
            private readonly EXTMudMasterWatchConnectionObserver mObserver;
            private readonly Action mAction;

            public NativeWatchConnectionObserver(EXTMudMasterWatchConnectionObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>
            /// The callback carries no data, so the observer and the action are simply invoked in
            /// turn.
            /// </summary>
            public void ShouldKeepConnectionToWatch()
            {
                Log("ShouldKeepConnectionToWatch()");
                mObserver?.ShouldKeepConnectionToWatch();
                mAction?.Invoke();
            }
        }

        private class NativeWatchCountObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterWatchCountObserver
        {
            private readonly EXTMudMasterWatchCountObserver mObserver;
            private readonly Action mAction;

            public NativeWatchCountObserver(EXTMudMasterWatchCountObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>
            /// Built per InitService call. It notifies the observer and then raises
            /// UpdateWatchCountRequest through its action.
            /// </summary>
            public void ShouldUpdateRegisteredWatchCountInLibrary()
            {
                Log("ShouldUpdateRegisteredWatchCountInLibrary()");
                mObserver?.ShouldUpdateRegisteredWatchCountInLibrary();
                mAction?.Invoke();
            }
        }

        /// <summary>
        /// Has no action field, so the screen name reaches only the app observer.
        /// </summary>
        private class NativeWatchIFObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterWatchIFObserver
        {
            private readonly EXTMudMasterWatchIFObserver mObserver;

            public NativeWatchIFObserver(EXTMudMasterWatchIFObserver observer)
            {
                mObserver = observer;
            }

            public void ShouldSendAnalyticsWithScreenName(string screenName)
            {
                Log("ShouldSendAnalyticsWithScreenName()");
                Log("  receive:");
                Log("    screenName=" + screenName);
                mObserver?.ShouldSendAnalyticsWithScreenName(screenName);
            }
        }

        /// <summary>
        /// Built per FindStepTrackerLogAtDate call. It turns the library's string dates into
        /// DateTime values with DroidUtils.DateTimeFromString before anything reaches the app.
        /// </summary>
        private class NativeStepTrackerTopObserver : Java.Lang.Object, WatchIFReceptor.IEXTMudMasterStepTrackerTopObserver
        {
            private readonly EXTMudMasterStepTrackerTopObserver mObserver;
            private readonly Action<StepTrackerDailyData, List<StepTrackerWeekData>, DateTime, long> mAction;

            public NativeStepTrackerTopObserver(EXTMudMasterStepTrackerTopObserver observer, Action<StepTrackerDailyData, List<StepTrackerWeekData>, DateTime, long> action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>
            /// The daily record and each weekly entry are copied into new app models, with weekly
            /// order kept and Enable carried over.
            /// </summary>
            public void DidFindStepTrackerLog(WatchIFReceptor.StepTrackerDailyData stepTrackerData, IList<WatchIFReceptor.StepTrackerWeekData> weekDataList, string lastUpdate, long goalStep)
            {
                Log("DidFindStepTrackerLog()");
                Log("  receive:");
                Log("    stepTrackerData=" + stepTrackerData);
                Log("      day=" + stepTrackerData.Date);
                Log("      stepCount=" + stepTrackerData.StepCount);
                Log("      calorie=" + stepTrackerData.Calorie);
                Log("    weekDataList=" + weekDataList);
                Log("    lastUpdate=" + lastUpdate);
                Log("    goalStep=" + goalStep);
                var EXTMudMasterStepTrackerDailyData = new StepTrackerDailyData();
                EXTMudMasterStepTrackerDailyData.Day = DroidUtils.DateTimeFromString(stepTrackerData.Date);
                EXTMudMasterStepTrackerDailyData.StepCount = stepTrackerData.StepCount;
                EXTMudMasterStepTrackerDailyData.Calorie = stepTrackerData.Calorie;
                var EXTMudMasterStepTrackerWeekDataList = new List<StepTrackerWeekData>();
                foreach (var data in weekDataList)
                {
                    var week = new StepTrackerWeekData();
                    week.Day = DroidUtils.DateTimeFromString(data.Date);
                    week.StepCount = data.StepCount;
                    week.Calorie = data.Calorie;
                    week.Enable = data.Enable;
                    EXTMudMasterStepTrackerWeekDataList.Add(week);
                }
                // The observer receives lastUpdate as the raw library string, while the event on
                // the next line receives it parsed into a DateTime. Both receive the same
                // converted daily data and week list instances.
                mObserver?.DidFindStepTrackerLog(EXTMudMasterStepTrackerDailyData, EXTMudMasterStepTrackerWeekDataList, lastUpdate, goalStep);
                mAction?.Invoke(EXTMudMasterStepTrackerDailyData, EXTMudMasterStepTrackerWeekDataList, DroidUtils.DateTimeFromString(lastUpdate), goalStep);
            }
        }
    }
}
