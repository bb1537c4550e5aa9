/*
 * Singleton bridge between the step-tracker library and the watch library. It turns step-tracker
 * requests into watch-library commands and passes the watch side's results back. Request and
 * result types are copied field by field between the two libraries' structs, and analytics calls
 * record the start, success or failure of each exchange. Pending interval-timer and stopwatch
 * requests are kept as tokens, so a disconnect can answer them with failure. Every result handler,
 * the status request and each connection-state change first push the app date and time zone to the
 * step-tracker side.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using DORDARIO_Lib.Native;
using DORDARIO_Lib;
using SyvoVik.StepTracker;
using SyvoVik.StepTracker.Native;
using AdobeAnalytics;
using UnitSetting = AdobeAnalytics.UnitSetting;

namespace ObvaLix
{
    public class StepTrackerIFController
    {
        /// <summary>
        /// The library singletons are captured once at construction, and every handler below uses
        /// these references.
        /// </summary>
        private StepTrackerIF mDordarionLibIF = StepTrackerIF.Instance;
        private StepTracker mGSExtLibIF = StepTracker.Instance;
        private BLEManager mBLEManager = BLEManager.Instance;

        // On receive activity log event.
        public event EventHandler<OnReceiveStepTrackerDataResultsEventArgs> OnReceiveStepTrackerDataResults = delegate { };

        // Callback token vlaue list
        private List<TokenValue> mCallbackTokens = new List<TokenValue>();

        /// <summary>
        /// Get a singleton instance.
        /// </summary>
        /// <value>The instance.</value>
        public static StepTrackerIFController Instance { get; } = new StepTrackerIFController();

        /// <summary>
        /// Private empty constructor.
        /// </summary>
        private StepTrackerIFController()
        {
            // Each step-tracker request event is paired with the watch-library result event that
            // answers it; these subscriptions happen once, when the static Instance is first
            // initialised.
            mGSExtLibIF.IntervalTimerDataRequest += GetIntervalTimerDataRequest;
            mDordarionLibIF.OnIntervalTimerDataResults += OnIntervalTimerDataResults;
            mGSExtLibIF.StopWatchDataRequest += GetStopWatchDataRequest;
            mDordarionLibIF.OnStopWatchDataResults += OnStopWatchDataResults;
            mGSExtLibIF.SettingDataRequest += GetSettingDataRequest;
            mDordarionLibIF.OnSettingDataResults += OnSettingDataResults;
            mGSExtLibIF.GetWatchStatusRequest += GetWatchStatusRequest;
            mDordarionLibIF.OnSendStepTrackerDataResults += OnSendStepTrackerDataResults;
            mDordarionLibIF.OnSendStopWatchLogData += OnSendStopWatchLogData;
            mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;
            mGSExtLibIF.OnKeepConnection += OnKeepConnection;
            mGSExtLibIF.OnGetWatchCount += OnGetWatchCount;
        }

        // Handling Interval Timer Data request from extra library.
        private void GetIntervalTimerDataRequest(object sender, IntervalTimerDataRequestEventArgs args)
        {
            Log.Debug("", "StepTrackerIFController#GetIntervalTimerDataRequest");

            ConnectingWatch conObj = mBLEManager.ConnectingWatch;
            // With no connected watch, the request fails at once under the requester's identifier,
            // and no token is recorded.
            if (conObj == null)
            {
                mGSExtLibIF.OnIntervalTimerDataResults(false, args.WatchIdentifier);
                return;
            }

            SyvoVik.StepTracker.Native.IntervalData interval = args.IntervalData;
            DORDARIO_Lib.Native.IntervalData intervalData;
            // The two IntervalData types are distinct structs with matching fields, so each value
            // is copied across.
            intervalData.SetCount = interval.SetCount;
            intervalData.Item1Id = interval.Item1Id;
            intervalData.Item2Id = interval.Item2Id;
            intervalData.Item3Id = interval.Item3Id;
            intervalData.Item4Id = interval.Item4Id;
            intervalData.Item5Id = interval.Item5Id;
            intervalData.Item1Val = interval.Item1Val;
            intervalData.Item2Val = interval.Item2Val;
            intervalData.Item3Val = interval.Item3Val;
            intervalData.Item4Val = interval.Item4Val;
            intervalData.Item5Val = interval.Item5Val;

            // Token 1 marks an interval request in flight, so doDisconnectCallbacks can fail it if
            // the link drops before OnIntervalTimerDataResults arrives.
            AddCallbackToken(1, conObj.Identifier);
            mDordarionLibIF.GetIntervalTimerData(intervalData, conObj.Identifier);

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartBLECommunication(conObj.ModelName, ReasonOfConnection.Interval, "event108");
        }

        // Handling Interval Timer Data received event from library.
        private void OnIntervalTimerDataResults(object sender, OnIntervalTimerDataResultsEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#OnIntervalTimerDataResults");

            // The reply has arrived, so the pending token is dropped before the result is
            // forwarded.
            RemoveCallbackToken(1);

            SendAppDateIfNeeded();

            // The result is forwarded under the identifier of the watch that answered.
            mGSExtLibIF.OnIntervalTimerDataResults(args.Results, args.Watch.Identifier);

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            if (args.Results)
            {
                analytics.ActionSuccessBLECommunication(null, "event118");
                analytics.TrackState(AdobeTrackState.Interval, null);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
        }

        // Handling Stop Watch Data request from extra library.
        private void GetStopWatchDataRequest(object sender, StopWatchDataRequestEventArgs args)
        {
            Log.Debug("", "StepTrackerIFController#GetStopWatchDataRequest");

            ConnectingWatch conObj = mBLEManager.ConnectingWatch;
            if (conObj == null)
            {
                mGSExtLibIF.OnStopWatchDataResults(false, args.WatchIdentifier);
                return;
            }

            SyvoVik.StepTracker.Native.StopWatchData stopWatch = args.StopWatchData;
            DORDARIO_Lib.Native.StopWatchData stopWatchData;
            stopWatchData.Enable = stopWatch.Enable;
            stopWatchData.Item1Val = stopWatch.Item1Val;
            stopWatchData.Item2Val = stopWatch.Item2Val;
            stopWatchData.Item3Val = stopWatch.Item3Val;
            stopWatchData.Item4Val = stopWatch.Item4Val;
            stopWatchData.Item5Val = stopWatch.Item5Val;
            stopWatchData.Item6Val = stopWatch.Item6Val;
            stopWatchData.Item7Val = stopWatch.Item7Val;
            stopWatchData.Item8Val = stopWatch.Item8Val;
            stopWatchData.Item9Val = stopWatch.Item9Val;
            stopWatchData.Item10Val = stopWatch.Item10Val;

            // Token 2 marks a stopwatch request in flight, for the same disconnect handling as
            // token 1.
            AddCallbackToken(2, conObj.Identifier);
            mDordarionLibIF.GetStopWatchData(stopWatchData, conObj.Identifier);

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionStartBLECommunication(conObj.ModelName, ReasonOfConnection.StopWatch, "event108");
        }

        // Handling Stop Watch Data received event from library.
        private void OnStopWatchDataResults(object sender, OnStopWatchDataResultsEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#OnStopWatchDataResults");

            RemoveCallbackToken(2);

            SendAppDateIfNeeded();

            mGSExtLibIF.OnStopWatchDataResults(args.Results, args.Watch.Identifier);

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            if (args.Results)
            {
                analytics.ActionSuccessBLECommunication(null, "event118");
                analytics.TrackState(AdobeTrackState.Interval, null);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
        }

        // Receive Settings Data Request form Extra Library
        private void GetSettingDataRequest(object sender, SettingDataRequestEventArgs args)
        {
            Log.Debug("", "StepTrackerIFController#GetSettingDataRequest");

            // Get extralib setting info
            ConnectingWatch conObj = mBLEManager.ConnectingWatch;
            if (conObj == null)
            {
                // Unlike the interval and stopwatch requests, this failure is reported under the
                // virtual watch identifier rather than one taken from args.
                mGSExtLibIF.OnSettingDataResults(false, "virtual_watch_identifier");
                return;
            }

            SyvoVik.StepTracker.Native.ProfileSetting profileSetting = args.ProfileSetting;
            DORDARIO_Lib.Native.ProfileSetting casioProfileSetting;
            // Only goal steps, height and weight are carried over to the watch library's profile
            // struct.
            casioProfileSetting.GoalStep = profileSetting.GoalStep;
            casioProfileSetting.Height = profileSetting.Height;
            casioProfileSetting.Weight = profileSetting.Weight;

            // Adobe : Acquisition
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            {
                UnitSetting unitSetting;
                // Units are reported to analytics as empty strings; birth date, gender and map
                // view are filled with zero, unknown and false values.
                unitSetting.DistanceUnit = "";
                unitSetting.WeightUnit = "";
                unitSetting.HeightUnit = "";
                analytics.ActionDecidedUnitSetting(unitSetting);
            }
            {
                AdobeAnalytics.ProfileSetting aProfileSetting;
                aProfileSetting.BirthMonth = 0;
                aProfileSetting.BirthYear = 0;
                aProfileSetting.Gender = Gender.Unknown;
                aProfileSetting.Height = profileSetting.Height;
                aProfileSetting.IsActiveMapView = false;
                // GoalStep is cast to int for the analytics profile.
                aProfileSetting.TargetSteps = (int)profileSetting.GoalStep;
                aProfileSetting.Weight = profileSetting.Weight;
                analytics.ActionDecideProfileSetting(aProfileSetting);
            }

            // No token is added for settings, so doDisconnectCallbacks does not answer this
            // request.
            mDordarionLibIF.GetSettingData(casioProfileSetting, conObj.Identifier);
            analytics.ActionStartBLECommunication(conObj.ModelName, ReasonOfConnection.Profile, "event108");
        }

        // Receive Settings Data Response from Library
        private void OnSettingDataResults(object sender, OnSettingDataResultsEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#OnSettingDataResults");

            SendAppDateIfNeeded();

            mGSExtLibIF.OnSettingDataResults(args.Results, args.Watch.Identifier);

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            if (args.Results)
            {
                analytics.ActionSuccessBLECommunication(null, "event118");
                analytics.TrackState(AdobeTrackState.Interval, null);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
        }

#pragma warning disable IDE0060
        // Handling Get Watch Status Request from extra library.
        private void GetWatchStatusRequest(object sender, WatchStatusRequestEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#GetWatchStatusRequest");

            SendAppDateIfNeeded();

            // Get watch's connection status.
            string watchIdentifier = args.WatchIdentifier;
            // In demo mode the status is always Connected, without asking the watch library, and a
            // missing identifier becomes the virtual one.
            if (Library.Instance.RunningMode == RunningMode.DEMO)
            {
                if (watchIdentifier == null)
                    watchIdentifier = "virtual_watch_identifier";
                mGSExtLibIF.OnWatchStatus(SyvoVik.StepTracker.Native.ConnectionStatus.Connected, watchIdentifier);
                return;
            }

            // In QA mode, or when no identifier is given, the query always uses the virtual watch
            // identifier.
            if (Library.Instance.RunningMode == RunningMode.HawaiiQaMode || watchIdentifier == null)
                watchIdentifier = "virtual_watch_identifier";

            ConnectionState state = mDordarionLibIF.GetWatchStatus(watchIdentifier);
            // Any state other than CONNECTED or CONNECTING maps to Disconnected.
            SyvoVik.StepTracker.Native.ConnectionStatus status = SyvoVik.StepTracker.Native.ConnectionStatus.Disconnected;
            if (state == ConnectionState.CONNECTED)
            {
                status = SyvoVik.StepTracker.Native.ConnectionStatus.Connected;
            }
            else if(state == ConnectionState.CONNECTING)
            {
                status = SyvoVik.StepTracker.Native.ConnectionStatus.Connecting;
            }
            mGSExtLibIF.OnWatchStatus(status, watchIdentifier);
        }
#pragma warning restore IDE0060

        // Log sync
        private void OnSendStepTrackerDataResults(object sender, OnSendStepTrackerDataResultsEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#OnSendStepTrackerDataResults");

            SendAppDateIfNeeded();

            // A failed sync or missing data returns here, so neither the step-tracker side nor
            // OnReceiveStepTrackerDataResults hears of it.
            if (!args.Results)
                return;

            WatchDataForExercise exerciseData = args.WatchDataForExercise;

            if (exerciseData == null)
                return;

            List<ExerciseHourLog> exerciseHourLogList = new List<ExerciseHourLog>();
            // Each half-hour log is copied into the step-tracker's hour-log struct, keeping the
            // order of the source list.
            foreach (WatchDataForExercise.HalfAnHourLog halfAnHourLog in exerciseData.HalfAnHourLogList)
            {
                ExerciseHourLog log;
                log.Step0 = halfAnHourLog.Step0;
                log.Step1 = halfAnHourLog.Step1;
                log.Step2 = halfAnHourLog.Step2;
                log.Step3 = halfAnHourLog.Step3;
                log.Step4 = halfAnHourLog.Step4;
                log.Exercise = halfAnHourLog.Exercise;
                log.Option = halfAnHourLog.Option;

                exerciseHourLogList.Add(log);
            }

            List<ExerciseDailyLog> exerciseDailyLogList = new List<ExerciseDailyLog>();
            foreach (WatchDataForExercise.DailyLog dailyLog in exerciseData.DailyLogList)
            {
                ExerciseDailyLog log;
                log.StepDaily = dailyLog.Step;
                log.ExerciseDaily = dailyLog.Exercise;
                exerciseDailyLogList.Add(log);
            }

            // After the logs are handed over, the home-menu summary for the same watch is read
            // back to get the current step count and goal.
            mGSExtLibIF.SendStepTrackerDataResults(exerciseHourLogList, exerciseDailyLogList,
                                                   args.Watch.Identifier);
            WatchIFReceptorOutput data = mGSExtLibIF.SendActivityHomeMenuData(args.Watch.Identifier);
            StepTrackerTop stepTrackerTop = data.StepTrackerTop;

            // For push ST
            int countSt = stepTrackerTop.Steps;
            // Step count was complete
            int goalStepCount = stepTrackerTop.GoalSteps;

            // Change target step and shipping condition is 1
            int goalStepCompare = goalStepCount * 1;

            // A false result ends the handler here, without storing anything or raising the event.
            bool isComplete = StoreCommentDialog.IsShowTodayAndChangeCompleteStepForPushStepTracker(goalStepCompare);

            if (!isComplete)
                return;

            // With a goal of 8000, 8500 steps gives true and 7999 gives false; the event is raised
            // in both cases, but only true stores the date and goal.
            bool isStepComplete = countSt >= goalStepCompare;
            if (isStepComplete)
            {
                string todayPush = "";
                try
                {
                    // A fixed en-US culture keeps the stored date in yyyy/MM/dd on the Gregorian
                    // calendar, whatever the device culture; if formatting throws, the handler
                    // returns without saving or raising the event.
                    todayPush = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                }
                catch (Exception)
                {
                    return;
                }
                AppSettings.Instance.ShowTodayDateForPushStepTrackerForThai = todayPush;
                AppSettings.Instance.GoalStepForPushStepTracker = goalStepCompare;
            }

            // The event starts with an empty delegate, so Invoke needs no null check.
            OnReceiveStepTrackerDataResults.Invoke(this, new OnReceiveStepTrackerDataResultsEventArgs()
            {
                Identifier = args.Watch.Identifier,
                IsStepComplete = isStepComplete,
            });
        }

        // Stopwatch log sync
        private void OnSendStopWatchLogData(object sender, OnSendStopWatchLogDataEventArgs args)
        {
            DORDARIO_Lib.Log.Debug("", "StepTrackerIFController#OnSendStopWatchLogData");

            SendAppDateIfNeeded();

            List<StopWatchLogData> stopWatchLogList = new List<StopWatchLogData>();
            // A failed result, missing data or a null record list returns without calling the
            // step-tracker side.
            if (!args.Results)
                return;            

            WatchDataForSplit stopWatchData = args.WatchDataForSplit;

            if (stopWatchData == null)
                return;

            List<WatchDataForSplit.Record> recordData = stopWatchData.RecordList;

            if (recordData == null)
                return;

            foreach (var record in recordData)
            {
                StopWatchLogData log;
                log.StartDate = record.StartDate;
                log.SplitList = new List<SplitData>();

                foreach (var split in record.SplitList)
                {
                    SplitData spLog;
                    spLog.SplitNo = split.SplitNum;

                    // For 3,723,456 ms this gives hour 1, minute 2, second 3 and hundredths 45,
                    // formatted as "01,02,03,45".
                    Int64 ms = split.SplitTimeInMills; 
                    // Hundredths are the millisecond remainder divided by 10, with the last digit
                    // dropped.
                    Int64 mmsec_100 = (ms % 1000) / 10;
                    Int64 tsec = ((ms / 1000) % 60);
                    Int64 tmin = ((ms / (60 * 1000)) % 60);
                    Int64 thour = ((ms / (60 * 60 * 1000)) % 60);
                    spLog.SplitDate = string.Format("{0:00},{1:00},{2:00},{3:00}", thour, tmin, tsec, mmsec_100);
                    log.SplitList.Add(spLog);
                }
                stopWatchLogList.Add(log);
            }

            // Records are passed on in the order the watch reported them.
            mGSExtLibIF.SendStopWatchLogData(stopWatchLogList, args.Watch.Identifier);
        }

        private void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
        {
            SendAppDateIfNeeded();

            // Only a disconnect triggers failure replies for the pending interval and stopwatch
            // requests.
            if (e.ConnectionState == ConnectionState.Disconnected)
            {
                // Send Disconnect callback for commands which is handling by extra library.
                doDisconnectCallbacks();
            }
        }

        private void OnKeepConnection(object sender, OnKeepConnectionEventArgs e)
        {
            ConnectingWatch conObj = mBLEManager.ConnectingWatch;
            // The connection is kept alive only when a watch is currently connected; otherwise the
            // request is ignored.
            if (conObj != null)
                conObj.KeepConnection();
        }

        /// <summary>
        /// Sends on every call. It uses the connected watch's HTCityTimeInfo while connected;
        /// otherwise it uses the time info of CityData's HTCity.
        /// </summary>
        private void SendAppDateIfNeeded()
        {
            // Send App General Info
            CityTimeInfo appDateTimeZone = null;
            ConnectingWatch conn = mBLEManager.ConnectingWatch;
            if (conn != null && (mBLEManager.ConnectionState != ConnectionState.Disconnected) && conn.HTCityTimeInfo != null)
            {
                appDateTimeZone = conn.HTCityTimeInfo;
            }
            else
            {
                CityData cityData = CityData.Instance;
                if (cityData.HTCity != null)
                {
                    appDateTimeZone = cityData.HTCity.CityTimeInfo;
                }
            }

            // With no time info, or one whose date is DateTime.MinValue, the city at index 0 is
            // used instead.
            if (appDateTimeZone == null || appDateTimeZone.DateTime == DateTime.MinValue)
            {
                City city = CityData.Instance.GetCity(0);
                appDateTimeZone = city.CityTimeInfo;
            }

            int timeZone = appDateTimeZone.TimeZone;
            DateTime appDate = appDateTimeZone.DateTime;
            // TimeZone is subtracted as minutes: with 540, 18:00 becomes 09:00, and this shifted
            // date is sent together with the offset.
            appDate = appDate.AddMinutes(-1 * timeZone);
            mGSExtLibIF.SendAppDate(appDate, timeZone);
        }

        // Trigger when Extra Library notify us get count of watch support step tracker
        private void OnGetWatchCount(object sender, OnGetWatchCountEventArgs e)
        {
            Log.Debug("", "StepTrackerIFController#OnGetWatchCount");

            OnGetWatchCount();
        }

        // Trigger when Extra Library notify us get count of watch support step tracker
        public void OnGetWatchCount()
        {
            int count = 0;
            // A null list is reported as zero watches.
            List<RegisteredWatch> list = mBLEManager.RegisteredWatches;
            if (list != null)
            {
                // Check whether user registered a watch whcih support step tracker feature.
                foreach (RegisteredWatch watch in list)
                {
                    // Only these four models are counted; each matching registration adds one, so
                    // the same model registered twice counts twice.
                    if (watch.WatchModel == WatchConstants.WatchModel.STEP_TRACKER ||
                        watch.WatchModel == WatchConstants.WatchModel.GARMIN ||
                        watch.WatchModel == WatchConstants.WatchModel.GARMIN_VENU ||
                        watch.WatchModel == WatchConstants.WatchModel.GRIFFIN)
                    {
                        count++;
                    }
                }
            }
            mGSExtLibIF.OnWatchCountResults(count);
        }

        private void AddCallbackToken(int token, string watchIdentifier)
        {
            // Only one entry is kept per token; if the token is already present, the new
            // identifier is ignored and the first one stays.
            bool isContain = false;
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                if (tokenValue.Token == token)
                {
                    isContain = true;
                    break;
                }
            }

            if (!isContain)
            {
                TokenValue tokenValue = new TokenValue
                {
                    Token = token,
                    WatchIdentifier = watchIdentifier,
                };
                mCallbackTokens.Add(tokenValue);
            }
        }

        private void RemoveCallbackToken(int token)
        {
            // Removes at most one entry, the last match; an absent token does nothing.
            TokenValue target = null;
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                if (tokenValue.Token == token)
                {
                    target = tokenValue;
                }
            }
            if (target != null)
            {
                mCallbackTokens.Remove(target);
            }
        }

        private void doDisconnectCallbacks()
        {
            // Each pending token is answered with failure under the identifier stored when it was
            // added, and tokens other than 1 and 2 are skipped.
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                int token  = tokenValue.Token;
                string watchIdentifier = tokenValue.WatchIdentifier;

                switch (token)
                {
                    case 1:
                        mGSExtLibIF.OnIntervalTimerDataResults(false, watchIdentifier);
                        break;
                    case 2:
                        mGSExtLibIF.OnStopWatchDataResults(false, watchIdentifier);
                        break;
                }
            }
            // Clearing afterwards means a later disconnect does not repeat these failure replies.
            mCallbackTokens.Clear();
        }

        /// <summary>
        /// Event trigger when receive activity log.
        /// </summary>
        public class OnReceiveStepTrackerDataResultsEventArgs : EventArgs
        {
            /// <summary>
            /// Identifier for target watch.
            /// </summary>
            public string Identifier;

            /// <summary>
            /// Step count was complete.
            /// </summary>
            public bool IsStepComplete;

            /// <summary>
            /// Constructor.
            /// </summary>
            public OnReceiveStepTrackerDataResultsEventArgs()
            {
            }
        }

        /// <summary>
        /// Class for token and value management
        /// </summary>
        private class TokenValue
        {
            /// <summary>
            /// Token 1 stands for interval-timer requests and 2 for stopwatch requests;
            /// WatchIdentifier is the connected watch at the time of the request.
            /// </summary>
            public int Token;
            public string WatchIdentifier;
        }
    }
}
