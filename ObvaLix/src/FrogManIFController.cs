/*
 * Connects the SyvoVik.FrogMan library to the watch over Bluetooth. It answers that library's
 * requests for watch status, registered-watch count, time-zone data and tide transfers, and it
 * forwards dive logs read from the watch back to the library. Most handlers first call
 * SendAppDateIfNeeded, so the library receives a UTC time and zone offset. A tide transfer writes
 * two characteristics and tracks them in a bit set; OnWriteResponse clears bits as responses
 * arrive and reports a single result. State shared across calls is the captured watch, the reused
 * write payloads and the pending flags.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using SyvoVik.FrogMan;
using SyvoVik.FrogMan.Native;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using TideData = SyvoVik.FrogMan.Native.TideData;

namespace ObvaLix
{
    public class FrogManIFController
    {
        private SyvoVik.FrogMan.FrogMan mGSExtLibIF = SyvoVik.FrogMan.FrogMan.Instance;
        private BLEManager mBLEManager = BLEManager.Instance;
        /// <summary>
        /// This handle is public and static, unlike the others, but it refers to the same
        /// LocationManager singleton.
        /// </summary>
        public static LocationManager mLocationManager = LocationManager.Instance;
        private WatchDataManager mWatchDataManager = WatchDataManager.Instance;
        /// <summary>
        /// SendTideData captures this watch. OnWriteResponse unsubscribes from and reports through
        /// this watch, not whatever BLEManager.ConnectingWatch happens to be when a response
        /// arrives.
        /// </summary>
        private ConnectingWatch mConnectingWatch;

        /// <summary>
        /// These are the bit values for mRWCharacteristicFlags. They must stay distinct single bits
        /// so that each write response clears only its own bit.
        /// </summary>
        private static readonly int RWCityNameFlag = 1;
        private static readonly int RWTideDataFlag = 2;
        private int mRWCharacteristicFlags;
        /// <summary>
        /// Both payloads are created once and then reused, so each SendTideData call overwrites the
        /// previous values before writing.
        /// </summary>
        private WatchCityNameForHarborData mWatchCityNameData;
        private WatchTideData mWatchTideData;

        /// <summary>
        /// This is a single listener slot: AttachUpdateDivingLogHandler replaces any earlier
        /// handler rather than adding to it.
        /// </summary>
        private OnUpdateDivingLogHandler mOnUpdateDivingLogHandler;

        public static FrogManIFController Instance { get; } = new FrogManIFController();

        public delegate void OnUpdateDivingLogHandler(object sender, EventArgs e);

        /// <summary>
        /// Instance creates the only object, so each library event is subscribed to a single time.
        /// </summary>
        private FrogManIFController()
        {
            mWatchDataManager.OnWatchDataTransmitCompleted += new EventHandler<OnWatchDataTransmitCompletedEventArgs>(OnWatchDataTransmitCompleted);
            mGSExtLibIF.OnKeepConnection += new EventHandler<OnKeepConnectionEventArgs>(OnKeepConnection);
            mGSExtLibIF.GetTideAppDateRequest += new EventHandler<TideAppDateRequestEventArgs>(GetTideAppDateRequest);
            mGSExtLibIF.SendTideDataRequest += new EventHandler<SendTideDataRequestEventArgs>(SendTideDataRequest);
            mGSExtLibIF.GetWatchStatusRequest += new EventHandler<WatchStatusRequestEventArgs>(GetWatchStatusRequest);

            mBLEManager.OnConnectionStateUpdated += new EventHandler<ConnectionStateUpdateEventArgs>(OnConnectionStateUpdated);
            mGSExtLibIF.OnGetWatchCount += new EventHandler<OnGetWatchCountEventArgs>(OnGetWatchCount);
        }

        /// <summary>
        /// Only successful ExerciseDataDive transfers are processed; other data kinds and failures
        /// are ignored. Nothing happens without a connected watch, because the log is handed on
        /// with that watch's Identifier.
        /// </summary>
        private void OnWatchDataTransmitCompleted(object sender, OnWatchDataTransmitCompletedEventArgs args)
        {
            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                Log.Warn("", "StepTrackerIF.OnWatchDataTransmitCompleted() connecting watch is null.");
                return;
            }

            if (args.WatchData == WatchData.ExerciseDataDive)
            {
                if (args.Success)
                {
                    OnExerciseDataDive(new WatchDataForDive(args.Value), watch);
                }
            }
        }

        private void OnExerciseDataDive(WatchDataForDive data, ConnectingWatch watch)
        {
            Log.Debug("", "FrogManIFController#OnExerciseDataDive");

            if (data == null)
            {
                return;
            }

            // Ping Sending
            SendAppDateIfNeeded();

            List<DivingPoint> divingLog = new List<DivingPoint>();
            // Only the group number, log type and start and end times are copied from each entry.
            // Rebuilding each DateTime from Ticks keeps the clock value but leaves its Kind as
            // Unspecified.
            foreach (WatchDataForDive.DiveData d in data.DiveLog)
            {
                DivingPoint p = default(DivingPoint);
                p.LogId = d.LogGroupNum;

                p.LogType = d.LogType;
                p.StartDate = new DateTime(d.StartDate.Ticks);
                p.EndDate = new DateTime(d.EndDate.Ticks);

                divingLog.Add(p);
            }

            mGSExtLibIF.ReceptDivingLog(divingLog, watch.Identifier);
            // The attached listener is notified only after the library has received the log, and
            // only if a listener is attached.
            mOnUpdateDivingLogHandler?.Invoke(this, new EventArgs());
        }

        private void OnKeepConnection(object sender, OnKeepConnectionEventArgs e)
        {
            Log.Debug("", "FrogManIFController#OnKeepConnection");

            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch != null)
            {
                connectingWatch.KeepConnection();
            }
        }

        public void AttachUpdateDivingLogHandler(OnUpdateDivingLogHandler aUpdateDivingLogHandler)
        {
            mOnUpdateDivingLogHandler = aUpdateDivingLogHandler;
        }

        public void DetachUpdateDivingLogHandler()
        {
            mOnUpdateDivingLogHandler = null;
        }

        private void GetWatchStatusRequest(object obj, WatchStatusRequestEventArgs args)
        {
            Log.Debug("", "FrogManIFController#GetWatchStatusRequest");

            // Ping Sending
            SendAppDateIfNeeded();

            string identifier = args.WatchIdentifier;

            // In DEMO mode the watch is always reported as Connected, using the fixed identifier
            // when none was given, and no BLE state is read.
            if (DORDARIO_Lib.Library.Instance.RunningMode == DORDARIO_Lib.RunningMode.DEMO)
            {
                if (identifier == null)
                {
                    identifier = "virtual_watch_identifier";
                }

                mGSExtLibIF.OnWatchStatus(ConnectionStatus.Connected, identifier);
                return;
            }
            else if (DORDARIO_Lib.Library.Instance.RunningMode == DORDARIO_Lib.RunningMode.HawaiiQaMode || identifier == null)
            {
                // In HawaiiQaMode, any given identifier is replaced by the fixed one as well. The
                // reported status then depends on whether the connected watch carries that
                // identifier.
                identifier = "virtual_watch_identifier";
            }

            ConnectionState state = ConnectionState.Disconnected;
            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;

            // A connected watch whose identifier differs from the requested one leaves the state
            // at Disconnected, which is reported below as Unpaired.
            if (connectingWatch != null && connectingWatch.Identifier == identifier)
            {
                state = connectingWatch.ConnectionState;
            }

            // Every state other than CONNECTED and CONNECTING, including Disconnected, is reported
            // as Unpaired.
            var status = ConnectionStatus.Unpaired;
            if (state == ConnectionState.CONNECTED)
            {
                status = ConnectionStatus.Connected;
            }
            else if (state == ConnectionState.CONNECTING)
            {
                status = ConnectionStatus.Connecting;
            }

            mGSExtLibIF.OnWatchStatus(status, identifier);
        }

        /// <summary>
        /// Copies the request's fields into a fresh TideData and hands it to SendTideData on the
        /// main thread. With no connected watch, it reports failure at once under the fixed
        /// identifier.
        /// </summary>
        private void SendTideDataRequest(object sender, SendTideDataRequestEventArgs args)
        {
            Log.Debug("", "FrogManIFController#SendTideDataRequest");

            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                mGSExtLibIF.OnTideDataReuslts(false, "virtual_watch_identifier");
                return;
            }


            TideData tideData = new TideData();

            tideData.PortId = args.TideData.PortId;
            tideData.PortListNo = args.TideData.PortListNo;
            tideData.CityName = args.TideData.CityName;
            tideData.TimeZone = args.TideData.TimeZone;

            tideData.DSTDiff = args.TideData.DSTDiff;
            tideData.DSTRule = args.TideData.DSTRule;
            tideData.Dst = args.TideData.Dst;

            tideData.Latitude = args.TideData.Latitude;
            tideData.Longitude = args.TideData.Longitude;

            tideData.HighTideHour = args.TideData.HighTideHour;
            tideData.HighTideMinute = args.TideData.HighTideMinute;
            tideData.HighTideUTCDate = args.TideData.HighTideUTCDate;

            tideData.PointType = args.TideData.PointType;

            Device.BeginInvokeOnMainThread(() => {
                SendTideData(tideData);
            });
        }

        /// <summary>
        /// This is the public entry point for a tide write, called here from SendTideDataRequest.
        /// The result arrives later through OnTideDataReuslts, once OnWriteResponse has seen both
        /// writes succeed or any one fail.
        /// </summary>
        public void SendTideData(TideData tideData)
        {
            ConnectingWatch watch = mBLEManager.ConnectingWatch;
            if (watch == null)
            {
                mGSExtLibIF.OnTideDataReuslts(false, "virtual_watch_identifier");
                return;
            }
            mConnectingWatch = watch;

            if (mWatchCityNameData == null)
            {
                mWatchCityNameData = new WatchCityNameForHarborData();
            }

            mWatchCityNameData.CityName = tideData.CityName;

            if (mWatchTideData == null)
            {
                mWatchTideData = new WatchTideData();
            }

            mWatchTideData.HarborId = tideData.PortId;
            mWatchTideData.HarborListNo = tideData.PortListNo;

            mWatchTideData.TimeZoneOnHarbor = tideData.TimeZone;
            mWatchTideData.DstDiffOnHarbor = tideData.DSTDiff;
            mWatchTideData.DstRuleOnHarbor = tideData.DSTRule;

            mWatchTideData.DstStateOn = tideData.Dst;

            mWatchTideData.LatitudeOnHarbor = tideData.Latitude;
            mWatchTideData.LongitudeOnHarbor = tideData.Longitude;

            mWatchTideData.HourOfHighTideTime = tideData.HighTideHour;
            mWatchTideData.MinuteOfHighTideTime = tideData.HighTideMinute;

            // The high-tide date is shifted from UTC to harbor time by the zone offset in minutes,
            // plus the DST difference when DST is on. For example, 00:00 UTC with TimeZone 540,
            // Dst true and DSTDiff 60 gives 10:00.
            DateTime dstTime = tideData.HighTideUTCDate.AddMinutes(tideData.TimeZone);
            if (tideData.Dst)
            {
                dstTime = dstTime.AddMinutes(tideData.DSTDiff);
            }
            mWatchTideData.DateTimeForCalcTideTime = dstTime;

            AdobeMobileAnalytics adobe = AdobeMobileAnalytics.Instance;
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("communication_reason", "タイド設定");
            // A PointType of 0 sends the port's city name to analytics; any other type is reported
            // as the literal USER instead.
            if (tideData.PointType == 0)
            {
                data.Add("tide_port_name", tideData.CityName);
            }
            else
            {
                data.Add("tide_port_name", "USER");
            }
            adobe.TrackAction(AdobeTrackAction.Event, data);

            // Both bits are set (1 | 2 = 3) before subscribing and writing, so a response from
            // either write finds its bit still pending.
            mRWCharacteristicFlags = RWCityNameFlag | RWTideDataFlag;
            // Unsubscribed once both writes succeed or as soon as any write fails.
            mConnectingWatch.OnWriteResponse += new EventHandler<WriteResponseEventArgs>(OnWriteResponse);
            // The order of the two writes does not matter for completion, because each response
            // clears only its own bit, whatever order they arrive in.
            mConnectingWatch.WriteCharacteristic(mWatchCityNameData);
            mConnectingWatch.WriteCharacteristic(mWatchTideData);
        }

        private void NotifyTideDataResults(bool success, IWatch watch)
        {
            mGSExtLibIF.OnTideDataReuslts(success, watch.Identifier);
        }

        private void OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Responses for other characteristics are ignored, so other writes on the same watch
            // neither advance nor fail the tide transfer.
            if (e.Target != WatchConstants.GattTarget.CityNameForHarbor &&
                e.Target != WatchConstants.GattTarget.TideData)
            {
                // Tide data transferの通知ではないイベントの場合
                return;
            }

            AdobeMobileAnalytics adobe = AdobeMobileAnalytics.Instance;
            // Any failed response reports failure immediately and detaches the handler.
            if (e.Result != WatchConstants.GattResult.Success)
            {
                mConnectingWatch.OnWriteResponse -= OnWriteResponse;
                NotifyTideDataResults(false, mConnectingWatch);
                // Error Tracking
                adobe.ActionFailedBLECommunication();
                return;
            }

            // 正常の場合
            adobe.ActionSuccessBLECommunication(null, "event118");

            // Trace: the flags start at 3. A city-name success leaves 2, and a tide success then
            // leaves 0, which triggers the single success report below.
            if (e.Target == WatchConstants.GattTarget.CityNameForHarbor)
            {
                mRWCharacteristicFlags &= ~RWCityNameFlag;
            }
            else if (e.Target == WatchConstants.GattTarget.TideData)
            {
                mRWCharacteristicFlags &= ~RWTideDataFlag;
            }

            if (mRWCharacteristicFlags == 0)
            {
                mConnectingWatch.OnWriteResponse -= OnWriteResponse;

                NotifyTideDataResults(true, mConnectingWatch);
            }
        }

        /// <summary>
        /// The lookup and reply run on the main thread. The time-zone data is fetched before
        /// SendAppDateIfNeeded runs, then returned to the library with its UTC time, zone, DST
        /// difference, rule, state and period bounds.
        /// </summary>
        private void GetTideAppDateRequest(object sender, TideAppDateRequestEventArgs args)
        {
            Log.Debug("", "FrogManIFController#GetTideAppDateRequest");

            Device.BeginInvokeOnMainThread(() => {
                TZLibInfo tzLibInfo = GetTideAppDate(args.Latitude, args.Longitude);

                // 応答を返す前にPing送信
                SendAppDateIfNeeded();

                mGSExtLibIF.OnTideAppDateResults(tzLibInfo.UTCTime, tzLibInfo.TimeZone,
                    tzLibInfo.DstDiff, tzLibInfo.DstRule, tzLibInfo.Dst, tzLibInfo.Begin, tzLibInfo.End);
            });
        }

        public TZLibInfo GetTideAppDate(double latitude, double longitude)
        {
            return mLocationManager.GetTZLibInfo(latitude, longitude);
        }

        private void OnConnectionStateUpdated(object sender, ConnectionStateUpdateEventArgs e)
        {
            // Pingの送信
            SendAppDateIfNeeded();
        }

        /// <summary>
        /// Chooses the time source in this order: the connected watch's HTCityTimeInfo while not
        /// disconnected; otherwise CityData's HTCity; and, if that gives nothing or
        /// DateTime.MinValue, city 0 from CityData.
        /// </summary>
        private void SendAppDateIfNeeded()
        {
            CityTimeInfo cityTimeInfo = null;
            ConnectingWatch connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch != null &&
                mBLEManager.ConnectionState != ConnectionState.Disconnected &&
                connectingWatch.HTCityTimeInfo != null)
            {
                cityTimeInfo = connectingWatch.HTCityTimeInfo;
            }
            else
            {
                CityData cityData = CityData.Instance;
                if (cityData.HTCity != null)
                {
                    cityTimeInfo = cityData.HTCity.CityTimeInfo;
                }
            }

            if (cityTimeInfo == null || cityTimeInfo.DateTime == DateTime.MinValue)
            {
                City city = CityData.Instance.GetCity(0);
                cityTimeInfo = city.CityTimeInfo;
            }

            int timeZone = cityTimeInfo.TimeZone;
            DateTime dateTime = cityTimeInfo.DateTime;
            // Subtracting the zone offset converts local time to UTC. For example, 18:00 with
            // TimeZone 540 becomes 09:00, which is sent together with the offset.
            dateTime = dateTime.AddMinutes(-1 * timeZone);

            mGSExtLibIF.SendAppDate(dateTime, timeZone);
        }

        private void OnGetWatchCount(object sender, OnGetWatchCountEventArgs e)
        {
            Log.Debug("", "FrogManIFController#OnGetWatchCount");
            OnGetWatchCount();
        }

        /// <summary>
        /// Counts the registered watches whose model is FrogMan and reports that number; a null
        /// list reports 0.
        /// </summary>
        public void OnGetWatchCount()
        {
            int count = 0;
            List<RegisteredWatch> watches = mBLEManager.RegisteredWatches;
            if (watches != null)
            {
                foreach (RegisteredWatch watch in watches)
                {
                    if (watch.WatchModel == WatchConstants.WatchModel.FrogMan)
                    {
                        count++;
                    }
                }
            }

            mGSExtLibIF.OnWatchCountResults(count);
        }
    }
}
