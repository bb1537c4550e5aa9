/*
 * Bridges two watch libraries: request events raised by the SyvoVik Rangeman singleton are turned
 * into DORDARIO_Lib calls, and the result events DORDARIO_Lib raises are converted back and
 * reported to Rangeman together with a watch identifier. The private constructor of the singleton
 * subscribes every handler once. Most library calls are posted to the main thread, so a request
 * handler returns before the work is done and the answer comes later through a result handler.
 * Route send, clear and cancel first record a pending token; the matching result handler removes
 * it, and a BLE disconnect reports failure or cancel for every token still pending. Many handlers
 * also push the current app date to Rangeman through SendAppDateIfNeeded before they answer.
 */
using DORDARIO_Lib;
using SyvoVik.Rangeman;
using SyvoVik.Rangeman.Native;
using ObvaLix.Resx;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ObvaLix
{
    public class RangemanIFController
    {
        //--------------------------
        // Constant number
        //--------------------------

        private static readonly int ROUTE_SENDING = 0; //sending route. not ended.
        /// <summary>
        /// These codes are the status argument of OnSendRouteDataResults. ROUTE_SENDING goes with a
        /// progress fraction from 0 to 1, and the final codes go with 1.0 or 0.0.
        /// </summary>
        private static readonly int ROUTE_SEND_FINISHED = 1; //send route is done.
        private static readonly int ROUTE_SEND_FAILURE = 2; //send route has been failed.
        private static readonly int ROUTE_SEND_CANCEL = 3; //send route has been cancelled.

        //--------------------
        // Class variables
        //--------------------
        //singleton pattern
        public static RangemanIFController Instance { get; } = new RangemanIFController();
        /// <summary>
        /// The three library singletons are captured when the field is initialized, so the
        /// constructor can subscribe to their events. Because this controller is itself a
        /// singleton, each handler is attached only once.
        /// </summary>
        private DORDARIO_Lib.RangemanIF mDordarionLibIF = DORDARIO_Lib.RangemanIF.Instance;
        private SyvoVik.Rangeman.Rangeman mGSExtLibIF = SyvoVik.Rangeman.Rangeman.Instance;
        private DORDARIO_Lib.BLEManager mBLEManager = DORDARIO_Lib.BLEManager.Instance;

        /// <summary>
        /// Holds the route operations still waiting for a result, at most one entry per token value
        /// because AddCallbackToken skips duplicates. Token 1 is route send, 2 is route clear and 3
        /// is route cancel, as read back in doDisconnectCallbacks.
        /// </summary>
        private List<TokenValue> mCallbackTokens = new List<TokenValue>();
        /// <summary>
        /// Pairs a token with the watch identifier that was connected when the operation started,
        /// so the disconnect path can report to that watch.
        /// </summary>
        private class TokenValue
        {
            public int Token;
            public string WatchIdentifier;
        }

        //--------------------
        // Constructor
        //--------------------

        private RangemanIFController()
        {
            // Each Rangeman request event is paired with the DORDARIO_Lib event that carries its
            // result back.
            mGSExtLibIF.SendTideDataRequest += SendTideDataRequest;
            mDordarionLibIF.OnTideDataResults += OnTideDataResults;

            mGSExtLibIF.SendRouteDataRequest += SendRouteDataRequest;
            mDordarionLibIF.OnRouteDataResults += OnRouteDataResults;
            mDordarionLibIF.OnWatchDataTransmitProgressUpdated += OnWatchDataTransmitProgressUpdated;

            mGSExtLibIF.ClearRouteDataRequest += ClearRouteDataRequest;
            mDordarionLibIF.OnRouteClearResults += OnRouteClearResults;

            mGSExtLibIF.CancelRouteDataRequest += CancelRouteDataRequest;
            mDordarionLibIF.OnRouteCancelResults += OnRouteCancelResults;

            // Log data comes back through two events, one with the headers and one with the log
            // and point memory entries, and each is forwarded on its own.
            mDordarionLibIF.OnLogHeaderReceived += OnLogHeaderReceived;

            mGSExtLibIF.GetLogDataRequest += GetLogDataRequest;
            mDordarionLibIF.OnLogAndPointMemoryReceived += OnLogAndPointMemoryReceived;

            // These three requests have no result event; their handlers answer directly.
            mGSExtLibIF.GetTideAppDateRequest += GetTideAppDateRequest;
            mGSExtLibIF.GetSettingDataRequest += GetSettingDataRequest;
            mGSExtLibIF.GetWatchStatusRequest += GetWatchStatusRequest;

            // A connection state change drives the disconnect flush of pending tokens. Keep-alive
            // events are forwarded to the connected watch.
            mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;
            mGSExtLibIF.OnKeepConnection += OnKeepConnection;
        }

        //--------------------
        // Controlling methods
        //--------------------

        //
        // Sending tide data
        //

        private void SendTideDataRequest(object sender, SendTideDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#SendTideDataRequest");

            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                // With no connected watch the request fails at once, reporting to the placeholder
                // identifier, and the library is never called.
                mGSExtLibIF.OnTideDataReuslts(false, "virtual_watch_identifier");
                return;
            }

            // The request is copied field by field into the library's own TideData type.
            // Identifier comes from the connected watch, not from the request.
            var tideData = new DORDARIO_Lib.Native.TideData();
            tideData.CityName = args.TideData.CityName;
            tideData.HarborListNo = args.TideData.HarborListNo;
            tideData.HarborId = args.TideData.HarborId;
            tideData.TimeZone = args.TideData.TimeZone;
            tideData.DSTDiff = args.TideData.DSTDiff;
            tideData.DSTRule = args.TideData.DSTRule;
            tideData.Dst = args.TideData.Dst;
            tideData.Latitude = args.TideData.Latitude;
            tideData.Longitude = args.TideData.Longitude;
            tideData.HighTideHour = args.TideData.HighTideHour;
            tideData.HighTideMinute = args.TideData.HighTideMinute;
            tideData.HighTideUTCDate = args.TideData.HighTideUTCDate;
            tideData.Identifier = watch.Identifier; //defect #8269

            // The send runs later on the main thread; its outcome arrives through
            // OnTideDataResults.
            Device.BeginInvokeOnMainThread(() =>
            {
                mDordarionLibIF.SendTideData(tideData);
            });
        }

        private void OnTideDataResults(object sender, DORDARIO_Lib.Native.OnTideDataResultsEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnTideDataResults");
            // The app date is pushed before the result so Rangeman has it when it handles the
            // outcome.
            SendAppDateIfNeeded();
            mGSExtLibIF.OnTideDataReuslts(args.Results, args.Watch.Identifier);
        }

        //
        // Sending route
        //

        private void SendRouteDataRequest(object sender, SendRouteDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#SendRouteDataRequest");

            // In HawaiiQaMode no watch is contacted. Task.Run lets the handler return right away,
            // and after 2 seconds a finished result with progress 1.0 is reported on the main
            // thread.
            if (DORDARIO_Lib.Library.Instance.RunningMode == RunningMode.HawaiiQaMode)
            {
                Task.Run(async () =>
                {
                    await Task.Delay(2000);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_FINISHED, 1.0f, "virtual_watch_identifier");
                    });
                });
                return;
            }

            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_FAILURE, 0.0f, "virtual_watch_identifier");
                return;
            }

            var routeData = new DORDARIO_Lib.Native.RouteData();
            // The boolean flags from the request become the integer enum values the library's
            // RouteData expects.
            routeData.StartPointFlag = (args.RouteData.StartPointFlag) ? (int)StartPointFlagEnum.StartPoint : (int)StartPointFlagEnum.NotStartPoint;
            routeData.EndPointFlag = (args.RouteData.EndPointFlag) ? (int)EndPointFlagEnum.ArrivalReached : (int)EndPointFlagEnum.NotArrivalReached;
            routeData.TransitPointCount = args.RouteData.TransitPointCount;
            routeData.NodeCount = args.RouteData.NodeCount;
            routeData.CourseName = args.RouteData.CourseName;
            routeData.Date = args.RouteData.DateTime;
            List<string> courseData = new List<string>();
            // Each point is turned into a "latitude,longitude" string using the default text form
            // of the two numbers; for example 35.5 and 139.25 give "35.5,139.25".
            foreach (LatLong latlng in args.RouteData.CourseData)
            {
                string ll = latlng.Latitude + "," + latlng.Longitude;
                courseData.Add(ll);
            }
            routeData.CourseData = courseData;

            Device.BeginInvokeOnMainThread(() =>
            {
                // Token 1 is recorded on the main thread right before sending, so a disconnect
                // before OnRouteDataResults still gets a failure result. If token 1 is already
                // pending it is not added again, and the first identifier is kept.
                AddCallbackToken(1, watch.Identifier);
                mDordarionLibIF.SendRouteData(routeData);
            });
        }

        private void OnRouteDataResults(object sender, DORDARIO_Lib.Native.OnRouteDataResultsEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnRouteDataResults");
            // Removing the token first means a later disconnect will not report this send a second
            // time.
            RemoveCallbackToken(1);
            SendAppDateIfNeeded();

            // The final report always uses progress 1.0, whether the send succeeded or failed.
            int result = ROUTE_SEND_FAILURE;
            if (args.Results)
            {
                result = ROUTE_SEND_FINISHED;
            }
            mGSExtLibIF.OnSendRouteDataResults(result, 1.0f, args.Watch.Identifier);
        }

        private void OnWatchDataTransmitProgressUpdated(object sender, DORDARIO_Lib.Native.OnWatchDataTransmitProgressUpdatedEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnWatchDataTransmitProgressUpdated");

            // Only route transfers are forwarded as progress; updates for any other WatchData kind
            // are ignored.
            if (args.WatchData == DORDARIO_Lib.Native.WatchData.Route)
            {
                // The library reports progress as a percentage and Rangeman expects a fraction;
                // for example 45 becomes 0.45.
                float progress = ((float) args.Progress) / 100.0f;
                mGSExtLibIF.OnSendRouteDataResults(ROUTE_SENDING, progress, args.Watch.Identifier);
            }
        }

        //
        // Canceling route
        //

        private void CancelRouteDataRequest(object sender, CancelRouteDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#CancelRouteDataRequest");

            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                // Without a connected watch a cancel is reported as ROUTE_SEND_FAILURE, not
                // ROUTE_SEND_CANCEL.
                mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_FAILURE, 0.0f, "virtual_watch_identifier");
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // Token 3 makes a disconnect before OnRouteCancelResults still report a cancel to
                // this watch.
                AddCallbackToken(3, watch.Identifier); //Since sending route was cancel even if it had interruptted
                mDordarionLibIF.CancelRouteData();
            });
        }

        private void OnRouteCancelResults(object sender, DORDARIO_Lib.Native.OnRouteCancelResultsEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnRouteCancelResults");
            RemoveCallbackToken(3);
            // The cancel outcome is always reported as ROUTE_SEND_CANCEL with 0.0 progress; the
            // event arguments are used only for the watch identifier.
            mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_CANCEL, 0.0f, args.Watch.Identifier);
        }

        //
        // Clearing route
        //

        private void ClearRouteDataRequest(object sender, ClearRouteDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#ClearRouteDataRequest");

            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                // With no connected watch the clear fails at once, reporting to the placeholder
                // identifier.
                mGSExtLibIF.OnClearRouteResults(false, "virtual_watch_identifier");
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // Token 2 lets a disconnect before OnRouteClearResults report the clear as failed.
                AddCallbackToken(2, watch.Identifier);
                mDordarionLibIF.ClearRouteData();
            });
        }

        private void OnRouteClearResults(object sender, DORDARIO_Lib.Native.OnRouteClearResultsEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnRouteClearResults");
            RemoveCallbackToken(2);
            SendAppDateIfNeeded();
            mGSExtLibIF.OnClearRouteResults(args.Results, args.Watch.Identifier);
        }

        //
        // Downloading log
        //

        private void GetLogDataRequest(object sender, LogDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#GetLogDataRequest");

            // The dates are copied into a new list before the main-thread call, so the delayed
            // lambda uses its own list rather than args.DateList.
            List<DateTime> dateList = new List<DateTime>();
            foreach (DateTime dt in args.DateList)
            {
                dateList.Add(dt);
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                mDordarionLibIF.GetLogData(dateList);
            });
        }

        private void OnLogHeaderReceived(object sender, DORDARIO_Lib.Native.OnLogHeaderReceivedEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnLogHeaderReceived");
            SendAppDateIfNeeded();

            var logHeader = new List<LogGroupHeader>();
            foreach (DORDARIO_Lib.Native.LogHeaderInfo info in args.LogHeaderInfoList)
            {
                var header = new LogGroupHeader();
                // Every header is marked Enabled; only the count and the date come from the
                // library entry.
                header.DataEnableFlag = (int)DataEnableFlagEnum.Enabled;
                header.DataCount = info.DataCount;
                header.Date = info.Date;
                logHeader.Add(header);
            }

            // Success is always reported as true, even when the list is empty.
            mGSExtLibIF.OnLogGroupHeaderDataResults(true, logHeader, args.Watch.Identifier);
        }

        private void OnLogAndPointMemoryReceived(object sender, DORDARIO_Lib.Native.OnLogAndPointMemoryReceivedEventArgs args)
        {
            Log.Debug("", "RangemanIFController#OnLogAndPointMemoryReceived");
            SendAppDateIfNeeded();

            var logDataList = new List<LogData>();
            // Log entries and point memory entries are converted in two separate loops into the
            // Rangeman types with the same field names.
            foreach (DORDARIO_Lib.Native.LogData d in args.logDataList)
            {
                var log = new LogData();
                log.LogHeaderDate = d.LogHeaderDate;
                log.Date = d.Date;
                log.Latitude = d.Latitude;
                log.Longitude = d.Longitude;
                log.Altitude = d.Altitude;
                log.Pressure = d.Pressure;
                log.Temperature = d.Temperature;

                logDataList.Add(log);
            }

            var pointMemoryDataList = new List<PointMemoryData>();
            foreach (DORDARIO_Lib.Native.PointMemoryData d in args.pointMemoryDataList)
            {
                var log = new PointMemoryData();
                log.Date = d.Date;
                log.Latitude = d.Latitude;
                log.Longitude = d.Longitude;
                log.Altitude = d.Altitude;
                log.Pressure = d.Pressure;
                log.Temperature = d.Temperature;
                log.IconID =  d.IconID;
                pointMemoryDataList.Add(log);
            }

            // The data is reported first. The last import date is then stored only when at least
            // one entry of either kind arrived.
            mGSExtLibIF.OnLogDataResults(true, logDataList, pointMemoryDataList, args.Watch.Identifier);

            if (logDataList.Count > 0 || pointMemoryDataList.Count > 0)
            {
                ConnectingWatch watch = mBLEManager.ConnectingWatch;
                if (watch != null)
                {
                    // The stored date is the current time of the city at index 0, not a date from
                    // the log data. It is keyed by the watch that is connected now, not by
                    // args.Watch.
                    City city = CityData.Instance.GetCity(0);
                    CityTimeInfo timeInfo = city.CityTimeInfo;
                    AppSettings appSettings = AppSettings.Instance;
                    appSettings.SetLastImportDate(watch.Identifier, new DateTimeOffset(timeInfo.DateTime));
                }
            }
        }

        //
        // Acquiring tide app date time
        //

        private void GetTideAppDateRequest(object sender, TideAppDateRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#GetTideAppDateRequest");

            Device.BeginInvokeOnMainThread(() =>
            {
                // The time zone lookup runs on the main thread and returns synchronously. The app
                // date is pushed, then all seven time zone values are forwarded.
                var tzLibInfo = mDordarionLibIF.GetTideAppDate(args.Latitude, args.Longitude);
                SendAppDateIfNeeded();
                mGSExtLibIF.OnTideAppDateResults(tzLibInfo.UTCTime, tzLibInfo.TimeZone, tzLibInfo.DstDiff, tzLibInfo.DstRule, tzLibInfo.Dst, tzLibInfo.Begin, tzLibInfo.End);
            });
        }

        //
        // Getting settings
        //

        private void GetSettingDataRequest(object sender, SettingDataRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#GetSettingDataRequest");
            SendAppDateIfNeeded();

            // The identifier is resolved in order: the one in the request, then the connected
            // watch, then the placeholder identifier.
            string identifier = args.WatchIdentifier;
            if (identifier == null)
            {
                if (mBLEManager.ConnectingWatch != null)
                {
                    identifier = mBLEManager.ConnectingWatch.Identifier;
                }
                else
                {
                    identifier = "virtual_watch_identifier";
                }
            }

            // A default-constructed setting is used when the watch is not registered or has no
            // latest setting, so the unit choices below always have a source.
            WatchSettingForSensorData watchSettingForSensorData = null;
            var rgWatch = mBLEManager.GetRegisteredWatch(identifier);
            if (rgWatch != null)
            {
                watchSettingForSensorData = rgWatch.WatchSettingForSensorDataLatest();
            }

            if (watchSettingForSensorData == null)
            {
                watchSettingForSensorData = new WatchSettingForSensorData();
            }

            var unitSetting = new UnitSetting();
            // The latitude and longitude unit string comes from the app settings, not from the
            // watch.
            unitSetting.LatLongUnit = (AppSettings.Instance.IsDecimalForLongitudeLatitude) ? "10" : "60"; //Defect #10044
            // The watch settings choose each unit, and the label text comes from the localized
            // resources.
            unitSetting.GpsUnit = (watchSettingForSensorData.UseMileForGps) ? @AppResources.mi : @AppResources.km;
            unitSetting.AltiUnit = (watchSettingForSensorData.UseFeetForAlti) ? @AppResources.ft : @AppResources.meter;
            unitSetting.BaroUnit = (watchSettingForSensorData.UseInHgForBaro) ? @AppResources.inhg : @AppResources.hpa;
            unitSetting.ThermoUnit = (watchSettingForSensorData.UseFahrenheitForTemp) ? @AppResources.fahrenheit : @AppResources.celsius;

            //GPS->flag 1, Baro->flag 2, ACCL->flag 3
            int elevationData = 1;
            // Gps maps to 1, Barometer to 2 and Accelerator to 3. Any other value keeps the
            // default 1.
            switch (AppSettings.Instance.DataSourceForElevation)
            {
                case (int)DataSourceForElevationEnum.Gps:
                    elevationData = 1;
                    break;
                case (int)DataSourceForElevationEnum.Barometer:
                    elevationData = 2;
                    break;
                case (int)DataSourceForElevationEnum.Accelerator:
                    elevationData = 3;
                    break;
            }
            unitSetting.ElevationData = elevationData;

            mGSExtLibIF.OnSettingDataResults(unitSetting, identifier);
        }

        //
        // Getting the connection status
        //

        private void GetWatchStatusRequest(object sender, WatchStatusRequestEventArgs args)
        {
            Log.Debug("", "RangemanIFController#GetWatchStatusRequest");
            SendAppDateIfNeeded();

            // In DEMO mode the status is reported as Connected without asking the library.
            if (DORDARIO_Lib.Library.Instance.RunningMode == RunningMode.DEMO)
            {
                string watchIdentifier1 = args.WatchIdentifier;
                if (watchIdentifier1 == null)
                {
                    watchIdentifier1 = "virtual_watch_identifier";
                }
                mGSExtLibIF.OnWatchStatus(ConnectionStatus.Connected, watchIdentifier1);
                return;
            }

            string watchIdentifier2 = args.WatchIdentifier;
            // HawaiiQaMode forces the placeholder identifier even when the request names a watch.
            if (DORDARIO_Lib.Library.Instance.RunningMode == RunningMode.HawaiiQaMode || watchIdentifier2 == null)
            {
                watchIdentifier2 = "virtual_watch_identifier";
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                // CONNECTED maps to Connected and CONNECTING to Connecting; every other state is
                // reported as Disconnected.
                DORDARIO_Lib.Native.ConnectionState connectionState = mDordarionLibIF.GetWatchStatus(watchIdentifier2);
                ConnectionStatus status = ConnectionStatus.Disconnected;

                if (connectionState == DORDARIO_Lib.Native.ConnectionState.CONNECTED)
                {
                    status = ConnectionStatus.Connected;
                }
                else if (connectionState == DORDARIO_Lib.Native.ConnectionState.CONNECTING)
                {
                    status = ConnectionStatus.Connecting;
                }
                mGSExtLibIF.OnWatchStatus(status, watchIdentifier2);
            });
        }


        //
        // Event handler for disconnected
        //

        private void OnConnectionStateUpdated(object sender, DORDARIO_Lib.Native.ConnectionStateUpdateEventArgs e)
        {
            // The app date is pushed on every state change, disconnects included, and before any
            // pending tokens are reported.
            SendAppDateIfNeeded();
            if (e.ConnectionState == DORDARIO_Lib.Native.ConnectionState.Disconnected)
            {
                // Any route operation still pending will never get its own result, so it is
                // answered here.
                doDisconnectCallbacks();
            }
        }

        //
        // Event handlfer for sending app date
        //

        private void SendAppDateIfNeeded()
        {
            CityTimeInfo timeInfo = null;
            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            // The time source is chosen in order: the connected watch's HT city time when a watch
            // is present, the state is not Disconnected and that time is set; otherwise CityData's
            // HTCity.
            if (watch != null && mBLEManager.ConnectionState != DORDARIO_Lib.Native.ConnectionState.Disconnected && watch.HTCityTimeInfo != null)
            {
                timeInfo = watch.HTCityTimeInfo;
            }
            else
            {
                CityData cityData = CityData.Instance;
                if (cityData.HTCity != null)
                {
                    timeInfo = cityData.HTCity.CityTimeInfo;
                }
            }

            //fail safe
            if (timeInfo == null || timeInfo.DateTime == DateTime.MinValue)
            {
                City defaultCity = CityData.Instance.GetCity(0);
                timeInfo = defaultCity.CityTimeInfo;
            }

            // TimeZone is treated as an offset in minutes and subtracted from local time. For
            // example, 12:00 with 540 becomes 03:00, and with -300 it becomes 17:00.
            int timeZone = timeInfo.TimeZone;
            DateTime dateTime = timeInfo.DateTime;
            dateTime = dateTime.AddMinutes(-1 * timeZone);
            mGSExtLibIF.SendAppDate(dateTime, timeZone); //dateTime has been already UTC data
        }


        //
        // Event handler for check alive
        //
        private void OnKeepConnection(object sender, OnKeepConnectionEventArgs e)
        {
            // With no connected watch the keep-alive is ignored.
            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch != null)
            {
                watch.KeepConnection();
            }
        }

        /////////////////////
        // token management
        /////////////////////
        private void AddCallbackToken(int token, string watchIdentifier)
        {
            // A linear search for the token. When it is already present nothing is added, and the
            // earlier watch identifier stays.
            bool isExist = false;
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                if (tokenValue.Token == token)
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                var tokenValue = new TokenValue();
                tokenValue.Token = token;
                tokenValue.WatchIdentifier = watchIdentifier;
                mCallbackTokens.Add(tokenValue);
            }
        }

        private void RemoveCallbackToken(int token)
        {
            TokenValue targetValue = null;
            // The last match is removed; since AddCallbackToken prevents duplicates there is at
            // most one. If the token is absent nothing happens.
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                if (tokenValue.Token == token)
                {
                    targetValue = tokenValue;
                }
            }
            if (targetValue != null)
            {
                mCallbackTokens.Remove(targetValue);
            }
        }

        private void doDisconnectCallbacks()
        {
            // Each pending token is answered with its stored identifier: 1 as a send failure, 2 as
            // a failed clear, 3 as a cancel. Any other value has no case and is skipped.
            foreach (TokenValue tokenValue in mCallbackTokens)
            {
                int token = tokenValue.Token;
                string watchIdentifier = tokenValue.WatchIdentifier;

                switch (token)
                {
                    case 1: //for CMD_WAP_ROUTE
                        mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_FAILURE, 0.0f, watchIdentifier);
                        break;
                    case 2: //for CMD_WAP_ROUTE_CLEAR
                        mGSExtLibIF.OnClearRouteResults(false, watchIdentifier);
                        break;
                    case 3: //for CMD_WAP_ROUTE_CANCEL
                        mGSExtLibIF.OnSendRouteDataResults(ROUTE_SEND_CANCEL, 0.0f, watchIdentifier);
                        break;
                }
            }
            // The list is emptied after the loop, because changing it inside the foreach would
            // throw. This keeps a later disconnect from reporting the same operations again.
            mCallbackTokens.Clear();
        }

    }
}
