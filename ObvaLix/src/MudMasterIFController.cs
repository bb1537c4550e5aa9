/*
 * Connects two watch libraries. Requests from the SyvoVik.MudMaster library (watch count,
 * connection status, profile and unit settings, clearing location points, keep-alive) are answered
 * from BLEManager state or forwarded to DORDARIO_Lib. Exercise, altitude and mission-log data
 * delivered by DORDARIO_Lib transfers is converted to MudMaster types and appended there. The
 * single instance wires every handler in its private constructor, so nothing happens until
 * Instance is first used. Each settings send is tracked by a token that is added before sending
 * and removed when its result returns; any token still pending at a disconnect is answered with a
 * failure. Step data also arms a one-shot goal check that raises the push and dialog events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Timers;
using Xamarin.Forms;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using PointMemoryData = SyvoVik.MudMaster.Native.PointMemoryData;

namespace ObvaLix
{
    /// <summary>
    /// Singleton with no public methods; all work is done by event handlers that the private
    /// constructor wires up.
    /// </summary>
    public class MudMasterIFController
    {

        //==========================
        // member variables

        private const int TokenForSendingProfileSetting = 1;
        /// <summary>
        /// Token numbers kept in mCallbackTokens to mark which settings send awaits a result;
        /// doDisconnectCallbacks switches on these values to choose which failure callback to make.
        /// </summary>
        private const int TokenForSendingUnitSetting = 2;

        /// <summary>
        /// Library singletons cached once; every handler below goes through these fields.
        /// </summary>
        private DORDARIO_Lib.MudMasterIF mDordarionLibIF = DORDARIO_Lib.MudMasterIF.Instance;
        private SyvoVik.MudMaster.MudMaster mGSExtLibIF = SyvoVik.MudMaster.MudMaster.Instance;
        private BLEManager mBLEManager = BLEManager.Instance;
        private WatchDataManager mWatchDataManager = WatchDataManager.Instance;
        private DORDARIO_Lib.LocationAndHeightManager mLocationAndHeightManager = DORDARIO_Lib.LocationAndHeightManager.Instance;

        //==========================
        // observer pattern

        public delegate void OnLocationPointClearedHandler(string watchIdentifier);
        /// <summary>
        /// Each event starts with an empty handler, so the Invoke calls below never meet a null
        /// delegate when nobody outside has subscribed.
        /// </summary>
        public event OnLocationPointClearedHandler OnLocationPointCleared = a => {};

        public class OnReceiveMudMasterStepDataResultsEventArgs : EventArgs { }
        /// <summary>
        /// Raised after step logs have been appended; it carries no data.
        /// </summary>
        public event EventHandler<OnReceiveMudMasterStepDataResultsEventArgs> OnReceiveMudMasterStepDataResult = (object a, OnReceiveMudMasterStepDataResultsEventArgs b) => { };

        public class OnReceiveMudMasterStepDataResultsEventArgsForDialog : EventArgs
        {
            /// <summary>
            /// Goal in thousands of steps; a goal of 8000 gives 8.
            /// </summary>
            public int StepNum;
        }
        public event EventHandler<OnReceiveMudMasterStepDataResultsEventArgsForDialog> OnReceiveMudMasterStepDataResultsForDialog = (object a, OnReceiveMudMasterStepDataResultsEventArgsForDialog b) => { };

        /// <summary>
        /// Pairs a pending settings send with the watch it went to, so a failure reported on
        /// disconnect names that watch.
        /// </summary>
        private class TokenValue
        {
            public int Token;
            public string WatchIdentifier;
        }
        /// <summary>
        /// Holds at most one entry per token number, because AddCallbackToken skips duplicates.
        /// Send requests fill it, and result handlers or a disconnect empty it.
        /// </summary>
        private List<TokenValue> mCallbackTokens = new List<TokenValue>();


        public class OnReceiveMudMasterStepDataResultsEventArgsForPush : EventArgs
        {
            public string Identifier;
            /// <summary>
            /// True when today's step count reached the goal; the push event is raised on either
            /// outcome.
            /// </summary>
            public bool IsStepComplete;
        }
        public event EventHandler<OnReceiveMudMasterStepDataResultsEventArgsForPush> OnReceiveMudMasterStepDataResultsForPush = (object a, OnReceiveMudMasterStepDataResultsEventArgsForPush b) => { };

        //==========================
        // public static singleton objects

        static public MudMasterIFController Instance { get; } = new MudMasterIFController();

        //==========================
        // public member functions

        //==========================
        // private member functions

        private MudMasterIFController()
        {
            // CASIO_LibÇ©ÇÁÇÃÉRÅ[ÉãÉoÉbÉN
            mWatchDataManager.OnWatchDataTransmitCompleted += OnWatchDataTransmitCompleted;
            mBLEManager.OnMissionLogUpdated += OnMissionLogUpdated;
            // MudMasterÇÊÇËÇÃÉäÉNÉGÉXÉg
            mGSExtLibIF.OnKeepConnection += OnKeepConnection;
            mGSExtLibIF.UpdateWatchCountRequest += UpdateWatchCountRequest;
            mGSExtLibIF.UpdateWatchStatusRequest += UpdateWatchStatusRequest;
            mGSExtLibIF.SendProfileSettingRequest += SendProfileSettingRequest;
            // Each request that sends to the watch is paired with its DORDARIO_Lib result handler,
            // so the token added on request is removed when the result arrives.
            mDordarionLibIF.OnSendProfileSettingResults += OnSendProfileSettingResults;
            mGSExtLibIF.SendUnitSettingRequest += SendUnitSettingRequest;
            mDordarionLibIF.OnSendUnitSettingResults += OnSendUnitSettingResults;
            mGSExtLibIF.ClearLocationPointRequest += ClearLocationPointRequest;

            // Connection changes drive both the app-date refresh and the flushing of pending
            // settings sends.
            mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;

        }

        //==========================
        // MudMasterIF handlers

        private void OnWatchDataTransmitCompleted(object sender, OnWatchDataTransmitCompletedEventArgs args)
        {
            // Data is filed under the watch that is connected when the transfer completes; with no
            // watch connected, the result is dropped.
            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch == null)
            {
                Log.Warn("", "StepTrackerIF.OnWatchDataTransmitCompleted() connecting watch is null.");
                return;
            }

            // Only successful exercise and altitude transfers are handled; any other WatchData
            // kind, or a failed transfer, is ignored.
            if (args.WatchData == DORDARIO_Lib.Native.WatchData.GetExerciseQW5594)
            {
                if (args.Success)
                {
                    OnExerciseData5594(new WatchDataForExerciseQW5594(args.Value), connectingWatch);
                }
            }
            else if (args.WatchData == DORDARIO_Lib.Native.WatchData.GetAltitude)
            {
                if (args.Success)
                {
                    OnAltitudeData5594(new WatchDataForAltitude(args.Value), connectingWatch);
                }
            }
        }

        /// <summary>
        /// Converts a QW5594 exercise transfer into MudMaster step logs, appends them under the
        /// watch, arms the goal check, then raises OnReceiveMudMasterStepDataResult.
        /// </summary>
        private void OnExerciseData5594(WatchDataForExerciseQW5594 data, IWatch watch)
        {
            Log.Debug("", "MudMasterIFController#OnExerciseData5594");

            if (data == null)
            {
                return;
            }

            SendAppDateIfNeeded();

            // Hourly and daily entries are copied field by field into MudMaster types, keeping the
            // order in which they were delivered.
            List<ExerciseHourLog> exerciseHourLogList = new List<ExerciseHourLog>();
            foreach (var log in data.HourLogList)
            {
                ExerciseHourLog item = new ExerciseHourLog();
                item.Step = log.Step;
                item.Exercise = log.Exercise;
                exerciseHourLogList.Add(item);
            }

            List<ExerciseDailyLog> exerciseDailyLogList = new List<ExerciseDailyLog>();
            foreach (var log in data.DailyLogList)
            {
                ExerciseDailyLog item = new ExerciseDailyLog();
                item.StepDaily = log.Step;
                item.ExerciseDaily = log.Exercise;
                exerciseDailyLogList.Add(item);
            }

            // append data log
            mGSExtLibIF.AppendStepTrackerHourDataLog(exerciseHourLogList, exerciseDailyLogList, watch.Identifier);

            // check if user complete step goal
            mIdentifier = watch.Identifier;
            // One-shot subscription: OnStepCompletePushCheck unsubscribes itself on its first
            // call, and it reads the watch identifier from mIdentifier rather than from its event
            // args.
            mGSExtLibIF.OnFindStepTrackerLog += OnStepCompletePushCheck;

            //---
            // ìKê^
            OnReceiveMudMasterStepDataResult (this, new OnReceiveMudMasterStepDataResultsEventArgs ());
        }

        /// <summary>
        /// Set by OnExerciseData5594 just before arming the check and read by
        /// OnStepCompletePushCheck; a later exercise transfer overwrites it.
        /// </summary>
        private string mIdentifier;

        private void OnStepCompletePushCheck(object sender, OnFindStepTrackerLogEventArgs e)
        {
            // Unsubscribes first, so each subscription made in OnExerciseData5594 handles only one
            // OnFindStepTrackerLog event.
            mGSExtLibIF.OnFindStepTrackerLog -= OnStepCompletePushCheck;

            var dailyData = e.DailyData;
            var stepCount = dailyData.StepCount;
            var goalStep = e.GoalStep;
            var goalRawValue = (int)goalStep / 1;

            //---
            // ëºÇ÷ÇÃÉvÉbÉVÉÖí ím
            bool isTodayForPush = StoreCommentDialog.IsShowTodayAndChangeCompleteStepForPushMudMaster(goalRawValue);
            // The push part and the dialog part each ask StoreCommentDialog separately with the
            // same goal, so either one may fire without the other.
            if (isTodayForPush)
            {
                // The comparison is inclusive: with a goal of 8000, exactly 8000 steps counts as
                // complete.
                bool isComplete = stepCount >= goalRawValue;
                if (isComplete)
                {
                    var dtFormatFor = "";
                    try
                    {
                        // A fixed pattern with the en-US culture keeps the stored string's digits
                        // and separators the same whatever the device culture. If formatting
                        // throws, the method returns, and neither the push event nor the dialog
                        // part below runs.
                        dtFormatFor = DateTime.Now.ToString("yyyy/MM/dd", new System.Globalization.CultureInfo("en-US"));
                    }
                    catch (System.Exception)
                    {
                        return;
                    }

                    // Only a completed goal updates the stored push date and goal.
                    AppSettings.Instance.ShowTodayDateForPushMudMasterForThai = dtFormatFor;
                    AppSettings.Instance.GoalStepForPushMudMaster = goalRawValue;
                }

                // Raised whenever isTodayForPush holds, complete or not, with the identifier of
                // the latest exercise transfer.
                OnReceiveMudMasterStepDataResultsForPush.Invoke(this, new OnReceiveMudMasterStepDataResultsEventArgsForPush()
                {
                    Identifier = mIdentifier,
                    IsStepComplete = isComplete,
                });
            }

            //---
            // É_ÉCÉAÉçÉOï\é¶
            bool isToday = StoreCommentDialog.IsShowTodayAndChangeCompleteStepMudMaster(goalRawValue);
            // Unlike the push part, the dialog event fires only when the goal has been reached.
            if (isToday && stepCount >= goalRawValue)
            {
                var dtFormatFor = "";
                try
                {
                    dtFormatFor = DateTime.Now.ToString("yyyy/MM/dd", new System.Globalization.CultureInfo("en-US"));
                }
                catch (System.Exception)
                {
                    return;
                }

                AppSettings.Instance.ShowTodayDateMudMasterForThai = dtFormatFor;
                AppSettings.Instance.GoalStepMudMaster = goalRawValue;

                // StepNum is the goal divided by 1000 with integer division, so a goal of 8500
                // gives 8.
                OnReceiveMudMasterStepDataResultsForDialog.Invoke(this, new OnReceiveMudMasterStepDataResultsEventArgsForDialog()
                {
                    // 1000 step = 1 goal
                    StepNum = (int)goalStep / 1000,
                });
            }
        }

        /// <summary>
        /// Converts an altitude transfer into a MudMaster altitude log plus point memories and
        /// appends both under the watch.
        /// </summary>
        private void OnAltitudeData5594(WatchDataForAltitude data, IWatch watch)
        {
            Log.Debug("", "MudMasterIFController#OnAltitudeData5594");

            if (data == null)
            {
                return;
            }

            SendAppDateIfNeeded();

            // Without an altitude log, the start time stays DateTime.MinValue and the altitude
            // list stays empty; an empty log is still appended along with any point memories.
            DateTime start = DateTime.MinValue;
            if (data.AltitudeLog != null)
            {
                start = data.AltitudeLog.StartDateTime;
            }

            List<long> altitudeList = new List<long>();
            if (data.AltitudeLog != null)
            {
                if (data.AltitudeLog.AltitudeList != null)
                {
                    foreach (var alt in data.AltitudeLog.AltitudeList)
                    {
                        altitudeList.Add(alt);
                    }
                }
            }

            List<PointMemoryData> appendPointMedmoList = new List<PointMemoryData>();
            // Each point memory is copied with its time, altitude, Dst, DstDiff and time zone.
            foreach (var pmData in data.AltitudeMemoryLog)
            {
                PointMemoryData item = new PointMemoryData();
                item.MemoDate = pmData.MemoryDateTime;
                item.MemoAlt = pmData.Altitude;
                item.Dst = pmData.Dst;
                item.DstDiff = pmData.DstDiff;
                item.Tzone = pmData.TimeZone;

                appendPointMedmoList.Add(item);
            }

            // The count passed is the list's own length, so the two always agree.
            mGSExtLibIF.AppendAltitudeLog(start, altitudeList.Count, altitudeList, appendPointMedmoList, watch.Identifier);
        }

        /// <summary>
        /// Reports the watch's mission state to MudMaster whenever BLEManager sees a mission-log
        /// command.
        /// </summary>
        private void OnMissionLogUpdated(object sender, OnMisssionLogUpdatedEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#OnMissionLogUpdated");

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;

            if (connectingWatch == null)
            {
                return;
            }

            // Run/jog and triathlon commands map to their sport states and Stop maps to Stop; any
            // other command gives NotMeasured.
            MissionLogState status = MissionLogState.NotMeasured;
            switch (args.Command)
            {
                case MissionLogCommand.RunAndJog:
                    status = MissionLogState.OtherSport_Running;
                    break;
                case MissionLogCommand.TriathlonMode:
                    status = MissionLogState.OtherSport_Triathlon;
                    break;
                case MissionLogCommand.Stop:
                    status = MissionLogState.Stop;
                    break;
                default:
                    status = MissionLogState.NotMeasured;
                    break;
            }

            MissionLogData data = new MissionLogData();
            data.Date = args.EndDateAndTime;
            data.Status = status;

            // The status is filed under the connected watch and dated by the command's end time.
            mGSExtLibIF.UpdateMissionLogStatus(data, connectingWatch.Identifier);
        }

        private void OnKeepConnection(object sender, SyvoVik.MudMaster.Native.OnKeepConnectionEventArgs e)
        {
            Log.Debug("", "MudMasterIFController#OnKeepConnection");

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            // A keep-alive request with no connected watch is ignored.
            connectingWatch?.KeepConnection();
        }

        private void UpdateWatchCountRequest(object sender, SyvoVik.MudMaster.Native.UpdateWatchCountRequestEventArgs e)
        {
            Log.Debug("", "MudMasterIFController#UpdateWatchCountRequest");

            // Counts only registered watches of the three listed models. A null list gives a count
            // of 0, which is still reported.
            int count = 0;
            List<RegisteredWatch> watches = mBLEManager.RegisteredWatches;
            if (watches != null)
            {
                foreach (RegisteredWatch watch in watches)
                {
                    if (watch.WatchModel == WatchConstants.WatchModel.GbDaW5630 ||
                    watch.WatchModel == WatchConstants.WatchModel.GbDaW5600 ||
                    watch.WatchModel == WatchConstants.WatchModel.GBDH1000)
                    {
                        count++;
                    }
                }
            }

            // result
            mGSExtLibIF.UpdateRegisterdWatchCount(count);
        }

        private void UpdateWatchStatusRequest(object sender, SyvoVik.MudMaster.Native.UpdateWatchStatusRequestEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#UpdateWatchStatusRequest");

            SendAppDateIfNeeded();

            string identifier = args.WatchIdentifier;
            // Demo mode reports Connecting for any watch without checking BLE state, and uses the
            // virtual identifier when none was given.
            if (Library.Instance.RunningMode == RunningMode.DEMO)
            {
                if (identifier == null)
                {
                    identifier = "virtual_watch_identifier";
                }

                // RP + run = wait connect
                mGSExtLibIF.UpdateWatchStatus(ConnectionStatus.Connecting, identifier);
                return;
            }

            // In HawaiiQaMode every request is answered for the virtual identifier, and so is a
            // request with no identifier.
            if (Library.Instance.RunningMode == RunningMode.HawaiiQaMode || identifier == null)
            {
                identifier = "virtual_watch_identifier";
            }

            // ÉRÅ[ÉãÉoÉbÉNèàóù
            ConnectionState status = ConnectionState.Disconnected;
            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            // A watch that is not the connected one, or the absence of any connected watch, is
            // reported as Disconnected.
            if (connectingWatch != null && connectingWatch.Identifier == identifier)
            {
                status = connectingWatch.ConnectionState;
            }

            ConnectionStatus connectionStatus = SyvoVik.MudMaster.Native.ConnectionStatus.Disconnected;
            // Any BLE state other than CONNECTED or CONNECTING maps to Disconnected.
            if (status == ConnectionState.CONNECTED)
            {
                connectionStatus = SyvoVik.MudMaster.Native.ConnectionStatus.Connected;
            }
            else if (status == ConnectionState.CONNECTING)
            {
                connectionStatus = SyvoVik.MudMaster.Native.ConnectionStatus.Connecting;
            }

            // result
            mGSExtLibIF.UpdateWatchStatus(connectionStatus, identifier);
        }

        private void SendProfileSettingRequest(object sender, SyvoVik.MudMaster.Native.SendProfileSettingRequestEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#SendProfileSettingRequest");

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;

            // With no connected watch, the request fails at once under the virtual identifier and
            // no token is added.
            if (connectingWatch == null)
            {
                mGSExtLibIF.DidSendProfileSettingToWatchWithSuccess(false, "virtual_watch_identifier");
                return;
            }

            SyvoVik.MudMaster.Native.ProfileSetting data = args.Setting;
            DORDARIO_Lib.Native.ProfileSetting profileSetting = new DORDARIO_Lib.Native.ProfileSetting();
            profileSetting.GoalStep = data.GoalStep;
            profileSetting.Height = (int)data.Height;
            profileSetting.Weight = (int)data.Weight;

            // The token is added before sending, so a disconnect before the result arrives still
            // produces a failure callback.
            AddCallbackToken(TokenForSendingProfileSetting, connectingWatch.Identifier);

            mDordarionLibIF.SendProfileSetting(profileSetting, connectingWatch.Identifier);
        }

        private void OnSendProfileSettingResults(object sender, OnSendProfileSettingResultsEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#OnSendProfileSettingResults");

            // Removing the token first keeps a later disconnect from reporting a second, failing
            // result for the same send.
            RemoveCallbackToken(TokenForSendingProfileSetting);

            SendAppDateIfNeeded();

            // result
            mGSExtLibIF.DidSendProfileSettingToWatchWithSuccess(args.Results, args.Watch.Identifier);
        }

        private void SendUnitSettingRequest(object sender, SyvoVik.MudMaster.Native.SendUnitSettingRequestEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#SendUnitSettingRequest");

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;

            if (connectingWatch == null)
            {
                mGSExtLibIF.DidSendUnitSettingToWatchWithSuccess(false, "virtual_watch_identifier");
                return;
            }

            SyvoVik.MudMaster.Native.UnitSetting data = args.Setting;
            DORDARIO_Lib.Native.UnitSetting unitSetting = new DORDARIO_Lib.Native.UnitSetting();

            // Each unit maps to 0 or 1. Feet, InchesOfMercury and Fahrenheit give 1; every other
            // value, such as Km, Hpa or C, falls to 0.
            int distance = 0;
            switch (data.Distance)
            {
                case DistanceUnit.Feet:
                    distance = 1;
                    break;
                default:
                    /* DistanceUnit.Km */
                    distance = 0;
                    break;
            }

            int barometer = 0;
            switch (data.Barometer)
            {
                case BarometerUnit.InchesOfMercury:
                    barometer = 1;
                    break;
                default:
                    /* BarometerUnit.Hpa */
                    barometer = 0;
                    break;
            }

            int temperature = 0;
            switch (data.Temperature)
            {
                case TemperatureUnit.Fahrenheit:
                    temperature = 1;
                    break;
                default:
                    /* TemperatureUnit.C */
                    temperature = 0;
                    break;
            }

            unitSetting.Distance = distance;
            unitSetting.Barometer = barometer;
            unitSetting.Temperature = temperature;

            // As with the profile setting, the token is registered before the send so a disconnect
            // can answer it.
            AddCallbackToken(TokenForSendingUnitSetting, connectingWatch.Identifier);

            mDordarionLibIF.SendUnitSetting(unitSetting, connectingWatch.Identifier);
        }

        private void OnSendUnitSettingResults(object sender, OnSendUnitSettingResultsEventArgs args)
        {
            Log.Debug("", "MudMasterIFController#OnSendUnitSettingResultsEventArgs");

            // Clears the pending unit-setting token before forwarding the result, so a disconnect
            // will not report it again.
            RemoveCallbackToken(TokenForSendingUnitSetting);

            SendAppDateIfNeeded();

            // result
            mGSExtLibIF.DidSendUnitSettingToWatchWithSuccess(args.Results, args.Watch.Identifier);
        }

        /// <summary>
        /// Handles MudMaster's request to clear location points for one watch.
        /// </summary>
        private void ClearLocationPointRequest(object sender, ClearLocationPointRequestEventArgs args)
        {
            string identifier = args.WatchIdentifier;

            // Stored location and height data for that watch is deleted before listeners are told,
            // so they see the cleared state.
            mLocationAndHeightManager.DeleteLocationAndHeightInfoOnPreservationLocation(identifier);
            OnLocationPointCleared.Invoke(identifier);
        }

        private void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
        {
            // The app date is sent on every connection change, disconnects included, before
            // pending sends are failed.
            SendAppDateIfNeeded();
            if (e.ConnectionState == ConnectionState.Disconnected)
            {
                doDisconnectCallbacks();
            }
        }

        //==========================
        // private member functions

        private void SendAppDateIfNeeded()
        {
            // Sends on every call, with no condition. It uses the connected watch's home-time city
            // info when a watch is connected and has one, otherwise the app's home-time city. It
            // falls back to city 0 when neither gives a usable time.
            CityTimeInfo cityTimeInfo = null;

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch != null && mBLEManager.ConnectionState != ConnectionState.Disconnected && connectingWatch.HTCityTimeInfo != null)
            {
                // couple connected watch
                cityTimeInfo = connectingWatch.HTCityTimeInfo;
            }
            else
            {
                // non couple
                CityData cityData = CityData.Instance;
                if (cityData.HTCity != null)
                {
                    cityTimeInfo = cityData.HTCity.CityTimeInfo;
                }
            }

            // emergency check
            if (cityTimeInfo == null || cityTimeInfo.DateTime == DateTime.MinValue)
            {
                // Fallback used when no time info was found or its DateTime is still MinValue.
                City HomeTimeCity = CityData.Instance.GetCity(0u);
                cityTimeInfo = HomeTimeCity.CityTimeInfo;
            }

            int appTimeZone = cityTimeInfo.TimeZone;
            DateTime appDate = cityTimeInfo.DateTime;
            // Local time is shifted back by the zone offset in minutes: with TimeZone 540 and a
            // local time of 10:00, 01:00 is sent together with 540.
            appDate = appDate.AddMinutes(-1 * appTimeZone);

            mGSExtLibIF.SendAppDate(appDate, appTimeZone);
        }

        private void AddCallbackToken(int token, string watchIdentifier)
        {
            bool isSame = false;
            // Linear scan. A second send with the same token while one is pending keeps the first
            // entry and its watch identifier.
            foreach(var itm in mCallbackTokens)
            {
                if (itm.Token == token)
                {
                    isSame = true;
                    break;
                }
            }

            if (!isSame)
            {
                TokenValue val = new TokenValue
                {
                    Token = token,
                    WatchIdentifier = watchIdentifier,
                };
                mCallbackTokens.Add(val);
            }
        }

        private void RemoveCallbackToken(int token)
        {
            TokenValue deleteItm = null;
            // Scans the whole list and keeps the last match; since AddCallbackToken allows one
            // entry per token, there is at most one. An absent token is ignored.
            foreach (var itm in mCallbackTokens)
            {
                if (itm.Token == token)
                {
                    deleteItm = itm;
                }
            }

            if (deleteItm != null)
            {
                mCallbackTokens.Remove(deleteItm);
            }
        }

        private void doDisconnectCallbacks()
        {
            // Each pending send is answered with a failure for the watch it went to, and tokens of
            // other values are skipped. The list is cleared afterwards, so each failure is
            // reported only once.
            foreach (var itm in mCallbackTokens)
            {
                int token = itm.Token;
                string identifier = itm.WatchIdentifier;
                switch (token)
                {
                    case TokenForSendingProfileSetting:
                        mGSExtLibIF.DidSendProfileSettingToWatchWithSuccess(false, identifier);
                        break;
                    case TokenForSendingUnitSetting:
                        mGSExtLibIF.DidSendUnitSettingToWatchWithSuccess(false, identifier);
                        break;

                    default:
                        break;
                }
            }

            // clear all items
            mCallbackTokens.Clear();
        }
    }
}
