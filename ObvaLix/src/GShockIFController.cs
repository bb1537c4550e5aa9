/*
 * Bridges two libraries: requests raised as events by the SyvoVik.GarreZo.QXGV1 interface (watch
 * status, keep-alive, reminders, world time, home time, screen names) are served from the
 * DORDARIO_Lib singletons. Each answer is pushed back through the matching QXGV1 result method.
 * Most reads are answered before the handler returns. Writes are queued onto the Xamarin.Forms
 * main thread and answered later, when a DORDARIO_Lib result event or a GATT write response
 * arrives. Nearly every handler first calls SendAppDateIfNeeded, which pushes the current
 * home-time date and zone offset to QXGV1.
 */
namespace ObvaLix {
    /// <summary>
    /// Answers QXGV1 requests from one shared instance; its handlers are private and are reached
    /// only through the events wired in the constructor.
    /// </summary>
    public class GShockIFController {
        private const string TAG = "GShockIFController";

        /// <summary>
        /// The only instance. Its private constructor does the event wiring, so no handler is
        /// registered until this property is initialized.
        /// </summary>
        public static GShockIFController Instance { get; } = new GShockIFController();

        /// <summary>
        /// City number reported for a location given by coordinates instead of a listed city, and
        /// for a home city numbered CITY_NO_FFFD.
        /// </summary>
        public static readonly int MY_POINT_CITY_NO = -1;

        /// <summary>
        /// Home-city number that OnRequestHomeTimeInfo turns into MY_POINT_CITY_NO, reporting the
        /// watch's binary city name instead of a city and country name.
        /// </summary>
        public static readonly int CITY_NO_FFFD = 65533;

        /// <summary>
        /// notificationSetting marker for a reminder slot whose name and setting data are both
        /// invalid. OnSendReminderSetting rejects any negative notificationSetting, so this marker
        /// cannot be written back.
        /// </summary>
        public static readonly int REMINDER_INITIAL = -1;

        /// <summary>
        /// Cached singleton references used by the handlers; a few spots read
        /// DORDARIO_Lib.CityData.Instance, Library.Instance or Analytics.Instance directly instead.
        /// </summary>
        private DORDARIO_Lib.GShockIF mDordarioLibIF = DORDARIO_Lib.GShockIF.Instance;
        private SyvoVik.GarreZo.QXGV1 mGSExtLibIF = SyvoVik.GarreZo.QXGV1.Instance;
        private DORDARIO_Lib.BLEManager mBLEManager = DORDARIO_Lib.BLEManager.Instance;
        private DORDARIO_Lib.CityData mDordarioCityData = DORDARIO_Lib.CityData.Instance;
        private DORDARIO_Lib.LocationManager mLocationManager = DORDARIO_Lib.LocationManager.Instance;

        /// <summary>
        /// Pairs each QXGV1 request event with its handler. For reminders it also subscribes the
        /// DORDARIO_Lib result events that complete them. World-time and home-DST writes are
        /// completed instead through OnWriteResponse, which is attached per write.
        /// </summary>
        private GShockIFController() {
            mGSExtLibIF.OnRequestWatchStatus += OnRequestWatchStatus;
            mGSExtLibIF.OnRequestKeepAlive += OnRequestKeepAlive;
            mGSExtLibIF.OnRequestReminderSettingList += OnRequestReminderSettingList;
            mDordarioLibIF.OnReminderSettingListResults += OnReminderSettingListResults;
            mGSExtLibIF.OnSendReminderSetting += OnSendReminderSetting;
            mDordarioLibIF.OnSendReminderSettingResults += OnSendReminderSettingResults;
            mGSExtLibIF.OnRequestWorldTimeCityList += OnRequestWorldTimeCityList;
            mGSExtLibIF.OnRequestWorldTimeInfo += OnRequestWorldTimeInfo;
            mGSExtLibIF.OnSendWorldTimeSetting += OnSendWorldTimeSetting;
            mGSExtLibIF.OnRequestHomeTimeInfo += OnRequestHomeTimeInfo;
            mGSExtLibIF.OnSendHomeTimeDSTSetting += OnSendHomeTimeDSTSetting;
            mGSExtLibIF.OnSendGoogleAnalyticsScreenName += OnSendGoogleAnalyticsScreenName;
            mBLEManager.OnConnectionStateUpdated += OnConnectionStateUpdated;
        }
        /// <summary>
        /// Answers a watch-status query. In DEMO mode it reports Connected at once without asking
        /// the library. Otherwise it queries GetWatchStatus on the main thread, maps CONNECTED and
        /// CONNECTING straight across, and treats every other state as Disconnected. A null
        /// identifier, or any identifier in HawaiiQaMode, is replaced by the fixed virtual
        /// identifier before the lookup.
        /// </summary>
        private void OnRequestWatchStatus(System.Object sender, SyvoVik.GarreZo.Native.OnRequestWatchStatusEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestWatchStatus");
            SendAppDateIfNeeded();
            var targetWatchIdentifier = args.WatchIdentifier;
            if (DORDARIO_Lib.Library.Instance.RunningMode == DORDARIO_Lib.RunningMode.DEMO) {
                if (targetWatchIdentifier == null) {
                    targetWatchIdentifier = "virtual_watch_identifier";
                }
                mGSExtLibIF.OnWatchStatusResults(SyvoVik.GarreZo.Native.ConnectionStatus.Connected, targetWatchIdentifier);
            }
            else {
                if (DORDARIO_Lib.Library.Instance.RunningMode == DORDARIO_Lib.RunningMode.HawaiiQaMode || targetWatchIdentifier == null) {
                    targetWatchIdentifier = "virtual_watch_identifier";
                }

                // The result is sent from the queued callback, so OnWatchStatusResults arrives
                // after this handler has returned.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                    var connectionState = mDordarioLibIF.GetWatchStatus(targetWatchIdentifier);
                    var connectionStatus = SyvoVik.GarreZo.Native.ConnectionStatus.Disconnected;
                    if (connectionState == DORDARIO_Lib.Native.ConnectionState.CONNECTED) {
                        connectionStatus = SyvoVik.GarreZo.Native.ConnectionStatus.Connected;
                    }
                    else if (connectionState == DORDARIO_Lib.Native.ConnectionState.CONNECTING) {
                        connectionStatus = SyvoVik.GarreZo.Native.ConnectionStatus.Connecting;
                    }
                    mGSExtLibIF.OnWatchStatusResults(connectionStatus, targetWatchIdentifier);
                });
            }
        }

        /// <summary>
        /// Asks the current watch to keep its connection, on the main thread. When ConnectingWatch
        /// is null nothing is done and QXGV1 gets no reply.
        /// </summary>
        private void OnRequestKeepAlive(System.Object sender, SyvoVik.GarreZo.Native.OnRequestKeepAliveEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestKeepAlive");
            SendAppDateIfNeeded();
            var connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch != null) {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                    connectingWatch.KeepConnection();
                });
            }
        }

        /// <summary>
        /// Only starts the reminder read; the list reaches QXGV1 later through
        /// OnReminderSettingListResults.
        /// </summary>
        private void OnRequestReminderSettingList(System.Object sender, SyvoVik.GarreZo.Native.OnRequestReminderSettingListEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestReminderSettingList");
            SendAppDateIfNeeded();
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                mDordarioLibIF.RequestRemiderSettingList();
            });
        }

        /// <summary>
        /// Converts each DORDARIO_Lib reminder into an RMData, keeping the library's order. A slot
        /// where both name and setting data are invalid carries only its id and REMINDER_INITIAL.
        /// If either part is valid, the rest is copied, with both dDate and tStart taken from
        /// StartDate.
        /// </summary>
        private void OnReminderSettingListResults(System.Object sender, DORDARIO_Lib.Native.OnReminderSettingListResultsEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnReminderSettingListResults");
            SendAppDateIfNeeded();
            System.Collections.Generic.List<SyvoVik.GarreZo.Native.RMData> rmDataList = new System.Collections.Generic.List<SyvoVik.GarreZo.Native.RMData>();
            foreach (var reminderData in args.ReminderList) {
                var nameData = reminderData.ReminderNameData;
                var settingData = reminderData.SettingForReminderData;

                var rmData = new SyvoVik.GarreZo.Native.RMData {
                    rmId = nameData.ReminderNo
                };
                if (!nameData.ValidData && !settingData.ValidData) {
                    rmData.notificationSetting = REMINDER_INITIAL;
                    
                }
                else {
                    rmData.title = nameData.ReminderNameBinary;
                    rmData.status = settingData.IsReminderOn;
                    rmData.notificationSetting = (int)settingData.ReminderSetType;
                    rmData.dDate = settingData.StartDate;
                    rmData.tStart = settingData.StartDate;
                    rmData.tEnd = settingData.EndDate;
                    rmData.dRepeat = (int)settingData.ReminderRepeatType;
                    // Weekdays become numbers from 1 (Sunday) to 7 (Saturday) in ascending order;
                    // for example, Monday and Friday on gives [2, 6].
                    var repeatDays = new System.Collections.Generic.List<int>();
                    if (settingData.IsWeeklySundayOn) {
                        repeatDays.Add(1);
                    }
                    if (settingData.IsWeeklyMondayOn) {
                        repeatDays.Add(2);
                    }
                    if (settingData.IsWeeklyTuesdayOn) {
                        repeatDays.Add(3);
                    }
                    if (settingData.IsWeeklyWednesdayOn) {
                        repeatDays.Add(4);
                    }
                    if (settingData.IsWeeklyThursdayOn) {
                        repeatDays.Add(5);
                    }
                    if (settingData.IsWeeklyFridayOn) {
                        repeatDays.Add(6);
                    }
                    if (settingData.IsWeeklySaturdayOn) {
                        repeatDays.Add(7);
                    }
                    // With no weekday set, wDays keeps its default value instead of receiving an
                    // empty array.
                    if (repeatDays.Count > 0) {
                        rmData.wDays = repeatDays.ToArray();
                    }
                }
                rmDataList.Add(rmData);
            }
            mGSExtLibIF.OnReminderSettingListResults(rmDataList);
        }

        /// <summary>
        /// Validates an RMData from QXGV1 and writes it to the watch. Ids outside 1..5 and negative
        /// notificationSetting values, including REMINDER_INITIAL, are answered with false without
        /// touching the library. On the valid path the outcome is reported later by
        /// OnSendReminderSettingResults.
        /// </summary>
        private void OnSendReminderSetting(System.Object sender, SyvoVik.GarreZo.Native.OnSendReminderSettingEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnSendReminderSetting");
            SendAppDateIfNeeded();
            var rmData = args.Data;
            var reminderNo = rmData.rmId;
            if (reminderNo < 1 ||
                5 < reminderNo ||
                rmData.notificationSetting < 0)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                    mGSExtLibIF.OnReminderSettingResults(false);
                });
                return;
            }

            var nameData = new DORDARIO_Lib.WatchReminderNameData();
            var settingData = new DORDARIO_Lib.WatchSettingForReminderData();

            nameData.ReminderNo = reminderNo;
            // A null title leaves ReminderNameBinary as the new name data holds it.
            if (rmData.title != null) {
                nameData.ReminderNameBinary = rmData.title;
            }

            settingData.ReminderNo = reminderNo;
            settingData.IsReminderOn = rmData.status;
            // Both enums are cast through byte, so values above 255 wrap; for example, 257 becomes
            // 1.
            settingData.ReminderSetType = (DORDARIO_Lib.ReminderSetType)(byte)rmData.notificationSetting;
            settingData.ReminderRepeatType = (DORDARIO_Lib.ReminderRepeatType)(byte)rmData.dRepeat;

            // 基本的に「StartDate」「EndDate」を設定する。
            settingData.StartDate = rmData.tStart;
            settingData.EndDate = rmData.tEnd;
            // ただし単独一致通知の場合は「StartDate」「EndDate」の値が同じになるよう調整する。
            if (settingData.ReminderSetType == DORDARIO_Lib.ReminderSetType.Independent) {
                // For this type the single date comes from dDate, so tStart and tEnd are not used.
                settingData.StartDate = rmData.dDate;
                settingData.EndDate = rmData.dDate;
            }

            // Repeat days use the same 1 = Sunday to 7 = Saturday numbering as
            // OnReminderSettingListResults. Other numbers are skipped, and a duplicate just sets
            // the same flag again.
            var repeatDays = rmData.wDays;
            if (repeatDays != null) {
                for (var i = 0; i < repeatDays.Length; i++) {
                    switch (repeatDays[i]) {
                        case 1:
                            settingData.IsWeeklySundayOn = true;
                            break;
                        case 2:
                            settingData.IsWeeklyMondayOn = true;
                            break;
                        case 3:
                            settingData.IsWeeklyTuesdayOn = true;
                            break;
                        case 4:
                            settingData.IsWeeklyWednesdayOn = true;
                            break;
                        case 5:
                            settingData.IsWeeklyThursdayOn = true;
                            break;
                        case 6:
                            settingData.IsWeeklyFridayOn = true;
                            break;
                        case 7:
                            settingData.IsWeeklySaturdayOn = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            // Queued to the main thread; this handler returns before the write starts.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                mDordarioLibIF.SendReminderSetting(nameData, settingData);
            });
            
        }

        /// <summary>
        /// Completes a reminder write. It records a success or failure analytics event, refreshes
        /// the app date, then forwards the boolean unchanged to QXGV1.
        /// </summary>
        private void OnSendReminderSettingResults(System.Object sender, DORDARIO_Lib.Native.OnSendReminderSettingResultsEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnSendReminderSettingResults");
            AdobeAnalytics.AdobeMobileAnalytics adobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            if (args.Results) {
                adobeAnalytics.ActionSuccessBLECommunication(null, "event118");
                adobeAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.BLEConnected, null);

            }
            else {
                adobeAnalytics.ActionFailedBLECommunication();
            }
            SendAppDateIfNeeded();
            mGSExtLibIF.OnReminderSettingResults(args.Results);
        }

        /// <summary>
        /// Returns every city in AllCityList, in list order, with the zone offset taken from
        /// TimeZoneDSTOff. Null city names and watch names become empty strings, while a null
        /// country name passes through as null.
        /// </summary>
        private void OnRequestWorldTimeCityList(System.Object sender, SyvoVik.GarreZo.Native.OnRequestWorldTimeCityListEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestWorldTimeCityList");
            SendAppDateIfNeeded();
            var retCityData = new System.Collections.Generic.List<SyvoVik.GarreZo.Native.CityData>();
            System.Collections.Generic.List<DORDARIO_Lib.City> cityList = mDordarioCityData.AllCityList;
            foreach (var city in cityList) {
                var ret = new SyvoVik.GarreZo.Native.CityData();
                ret.cityNo = (int)city.CityNo;
                ret.cityName = (city.CityName != null) ? city.CityName : "";
                ret.countryName = city.CountryName;
                ret.flagFilename = city.FlagImageFileName;
                ret.group = (int)city.WTGroupNo;
                ret.lat = city.Latitude;
                ret.lng = city.Longitude;
                ret.timezoneMinute = city.CityTimeInfo.TimeZoneDSTOff;
                ret.tag = (city.WatchCityName != null) ? city.WatchCityName : "";
                retCityData.Add(ret);
            }
            mGSExtLibIF.OnWorldTimeCityListResults(retCityData);
        }

        /// <summary>
        /// Builds a WTInfo for either a listed city (CityNo 0 or more) or a free location
        /// (coordinates, or a negative CityNo such as MY_POINT_CITY_NO). An unknown city number and
        /// a call with no parameters both return an empty WTInfo. DstSetting picks the offset: 0
        /// forces summer time, 1 forces standard time, and anything else follows the current state.
        /// </summary>
        private void OnRequestWorldTimeInfo(System.Object sender, SyvoVik.GarreZo.Native.OnRequestWorldTimeInfoEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestWorldTimeInfo");
            SendAppDateIfNeeded();
            SyvoVik.GarreZo.Native.WTInfo retData = new SyvoVik.GarreZo.Native.WTInfo();

            // パラメータが何も指定されていない場合は空
            if (!args.CityNo.HasValue && !args.Lat.HasValue && !args.Lng.HasValue) {
                mGSExtLibIF.OnWorldTimeInfoResults(retData);
                return;
            }

            // City number 0 is read as utcCity; its CityTimeInfo.DateTime is returned as utcDate
            // in both branches.
            DORDARIO_Lib.City utcCity = mDordarioCityData.GetCity(0);

            // 「都市番号」が0以上で指定された場合
            if (args.CityNo.HasValue && 0 <= args.CityNo.GetValueOrDefault()) {
                var info = mDordarioCityData.GetCity((uint)args.CityNo.Value);
                if (info == null) {
                    mGSExtLibIF.OnWorldTimeInfoResults(retData);
                    return;
                }
                retData.cityNo = (int)info.CityNo;
                retData.cityName = info.CityName;
                retData.countryName = info.CountryName;
                retData.lat = info.Latitude;
                retData.lng = info.Longitude;
                retData.utcDate = utcCity.CityTimeInfo.DateTime;
                retData.dstStartDate = info.DstPeriod.Begin;
                retData.dstEndDate = info.DstPeriod.End;
                retData.dstEnable = info.EnabledDstSetting;
                retData.tag = (info.WatchCityName != null) ? info.WatchCityName : "";

                int apiDstSetting = args.DstSetting;
                retData.dstSetting = apiDstSetting;

                retData.timeZoneMinuteDSTOff = info.CityTimeInfo.TimeZoneDSTOff;
                int timeZone;
                int dstStatus;
                // For example, DstSetting 0 reports TimeZoneDSTOn with dstStatus 1 even when the
                // city is not in summer time now, while 2 reports the current TimeZone and Dst
                // flag.
                switch (apiDstSetting) {
                    case 0: // サマータイム有効
                        timeZone = info.CityTimeInfo.TimeZoneDSTOn;
                        dstStatus = 1;
                        break;

                    case 1: // サマータイム無効
                        timeZone = info.CityTimeInfo.TimeZoneDSTOff;
                        dstStatus = 0;
                        break;

                    default:
                        timeZone = info.CityTimeInfo.TimeZone;
                        dstStatus = info.CityTimeInfo.Dst ? 1 : 0;
                        break;
                }
                retData.timeZoneMinute = timeZone;
                retData.dstStatus = dstStatus;
            }
            // 「都市番号」未指定またはmy pointの場合
            else {
                // A missing latitude or longitude becomes 0, so a call giving only Lat uses
                // longitude 0.
                double lat = 0;
                if (args.Lat.HasValue) {
                    lat = args.Lat.GetValueOrDefault();
                }
                double lng = 0;
                if (args.Lng.HasValue) {
                    lng = args.Lng.GetValueOrDefault();
                }
                // The zone, DST period and DST difference for the coordinates come from the
                // location manager instead of the city list.
                DORDARIO_Lib.Native.TZLibInfo lib = mLocationManager.GetTZLibInfo(lat, lng);
                retData.cityNo = MY_POINT_CITY_NO;
                retData.lat = lat;
                retData.lng = lng;
                retData.utcDate = utcCity.CityTimeInfo.DateTime;
                retData.dstStartDate = lib.Begin;
                retData.dstEndDate = lib.End;
                // Set to true for every free location, whereas listed cities report their own
                // EnabledDstSetting.
                retData.dstEnable = true;

                int apiDstSetting = args.DstSetting;
                retData.dstSetting = apiDstSetting;

                // Offsets here are built from lib. For example, TimeZone 60 and DstDiff 60 give a
                // timeZoneMinute of 120 when summer time applies and 60 otherwise, while
                // timeZoneMinuteDSTOff stays 60.
                int timeZone = lib.TimeZone;
                retData.timeZoneMinuteDSTOff = timeZone;
                int dstStatus;
                switch (apiDstSetting) {
                    case 0: // サマータイム有効
                        timeZone = timeZone + lib.DstDiff;
                        dstStatus = 1;
                        break;

                    case 1: // サマータイム無効
                        dstStatus = 0;
                        break;

                    default:
                        if (lib.Dst) {
                            timeZone = timeZone + lib.DstDiff;
                            dstStatus = 1;
                        }
                        else {
                            dstStatus = 0;
                        }
                        break;
                }
                retData.timeZoneMinute = timeZone;
                retData.dstStatus = dstStatus;
            }
            mGSExtLibIF.OnWorldTimeInfoResults(retData);
        }

        /// <summary>
        /// Maps the QXGV1 DST code 0 to Enabled and 1 to Disabled; every other code, including 2,
        /// becomes NoSetting.
        /// </summary>
        private DORDARIO_Lib.CityConstants.DstSetting ConvertDSTSettingFromSyvoVik(int syvoVikDstSetting) {
            switch (syvoVikDstSetting) {
                case 0:
                    return DORDARIO_Lib.CityConstants.DstSetting.Enabled;

                case 1:
                    return DORDARIO_Lib.CityConstants.DstSetting.Disabled;

                default:
                    return DORDARIO_Lib.CityConstants.DstSetting.NoSetting;
            }
        }

        /// <summary>
        /// Sets one of the five world-time slots on the connected watch. It answers false when no
        /// watch is present, wtId is outside 1..5, or the city cannot be resolved. Otherwise the
        /// success flag comes later from OnWriteResponse for the WT_Set target.
        /// </summary>
        private void OnSendWorldTimeSetting(System.Object sender, SyvoVik.GarreZo.Native.OnSendWorldTimeSettingEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnSendWorldTimeSetting");
            SendAppDateIfNeeded();
            var connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch == null) {
                mGSExtLibIF.OnWorldTimeSettingResults(false);
                return;
            }

            var retData = args.Data;
            if (retData.wtId < 1 || 5 < retData.wtId) {
                mGSExtLibIF.OnWorldTimeSettingResults(false);
                return;
            }

            DORDARIO_Lib.City setCity = null;
            if (0 <= retData.cityNo) {  // 都市番号が0以上の場合は、世界時計全都市一覧の都市を設定する。
                setCity = mDordarioCityData.GetCity((uint)retData.cityNo);
            }
            else {  // 都市番号が「負の値（-1 = My point(現在地)含む）」は自由設定の都市を設定する。
                // CreateCity builds the city from the supplied name and coordinates; a null result
                // is rejected below.
                setCity = mDordarioCityData.CreateCity(retData.name, retData.lat, retData.lng);
            }
            if (setCity == null) {
                mGSExtLibIF.OnWorldTimeSettingResults(false);
                return;
            }

            setCity.DstSetting = ConvertDSTSettingFromSyvoVik(retData.dstSetting);
            // Only the chosen slot is changed on the WT5CityInfo read from the watch, and that
            // same object is then written, so the other four slots go out as they were read.
            DORDARIO_Lib.WT5CityInfo wt5CityInfo = connectingWatch.WT5CityInfo;
            switch (retData.wtId) {
                case 1:
                    wt5CityInfo.WTCity1 = setCity;
                    break;

                case 2:
                    wt5CityInfo.WTCity2 = setCity;
                    break;

                case 3:
                    wt5CityInfo.WTCity3 = setCity;
                    break;

                case 4:
                    wt5CityInfo.WTCity4 = setCity;
                    break;

                case 5:
                    wt5CityInfo.WTCity5 = setCity;
                    break;
            }

            // The response handler is attached just before the write is issued, so the write
            // response can reach it; OnWriteResponse detaches it again.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                connectingWatch.OnWriteResponse += OnWriteResponse;
                connectingWatch.WriteWT5City(wt5CityInfo);
            });

        }

        /// <summary>
        /// Reports the connected watch's home city; without a watch an empty WTInfo is returned. An
        /// optional DstSetting overrides the DST setting on the Clone result before it is read
        /// back, so the reported dstSetting follows the request. The zone offsets and dstStatus are
        /// read straight from CityTimeInfo.
        /// </summary>
        private void OnRequestHomeTimeInfo(System.Object sender, SyvoVik.GarreZo.Native.OnRequestHomeTimeInfoEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnRequestHomeTimeInfo");
            SendAppDateIfNeeded();
            var retData = new SyvoVik.GarreZo.Native.WTInfo();

            var connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch == null) {
                mGSExtLibIF.OnHomeTimeInfoResults(retData);
                return;
            }

            DORDARIO_Lib.City utcCity = mDordarioCityData.GetCity(0);
            var info = connectingWatch.HTCity.Clone;
            // A null value keeps the city's own setting. 0 and 1 map as in
            // ConvertDSTSettingFromSyvoVik, and any other value maps to NoSetting.
            if (args.DstSetting != null) {
                switch (args.DstSetting) {
                    case 0:
                        info.DstSetting = DORDARIO_Lib.CityConstants.DstSetting.Enabled;
                        break;

                    case 1:
                        info.DstSetting = DORDARIO_Lib.CityConstants.DstSetting.Disabled;
                        break;

                    default:
                        info.DstSetting = DORDARIO_Lib.CityConstants.DstSetting.NoSetting;
                        break;
                }
            }

            int cityNo = (int)info.CityNo;
            // City number 65533 is reported as MY_POINT_CITY_NO with the watch's binary city name,
            // leaving cityName and countryName unset.
            if (cityNo == CITY_NO_FFFD) {
                retData.cityNo = MY_POINT_CITY_NO;
                retData.cityNameBinary = info.WatchCityNameBinary;
            }
            else {
                retData.cityNo = cityNo;
                retData.cityName = info.CityName;
                retData.countryName = info.CountryName;
            }
            retData.lat = info.Latitude;
            retData.lng = info.Longitude;
            retData.utcDate = utcCity.CityTimeInfo.DateTime;
            retData.dstStartDate = info.DstPeriod.Begin;
            retData.dstEndDate = info.DstPeriod.End;
            retData.dstEnable = info.EnabledDstSetting;
            retData.tag = (info.WatchCityName != null) ? info.WatchCityName : "";

            // This is the reverse of ConvertDSTSettingFromSyvoVik, and it defaults to 2 (no
            // setting).
            int apiDstSetting = 2;
            switch (info.DstSetting) {
                case DORDARIO_Lib.CityConstants.DstSetting.Disabled:
                    apiDstSetting = 1;
                    break;

                case DORDARIO_Lib.CityConstants.DstSetting.Enabled:
                    apiDstSetting = 0;
                    break;

                case DORDARIO_Lib.CityConstants.DstSetting.NoSetting:
                    apiDstSetting = 2;
                    break;
            }
            retData.dstSetting = apiDstSetting;

            retData.timeZoneMinuteDSTOff = info.CityTimeInfo.TimeZoneDSTOff;
            retData.timeZoneMinute = info.CityTimeInfo.TimeZone;
            retData.dstStatus = info.CityTimeInfo.Dst ? 1 : 0;

            mGSExtLibIF.OnHomeTimeInfoResults(retData);
        }

        /// <summary>
        /// Writes only the home city's DST setting, converted with ConvertDSTSettingFromSyvoVik.
        /// Without a watch it answers false at once; otherwise the result arrives through
        /// OnWriteResponse for HT_Setting.
        /// </summary>
        private void OnSendHomeTimeDSTSetting(System.Object sender, SyvoVik.GarreZo.Native.OnSendHomeTimeDSTSettingEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnSendHomeTimeDSTSetting");
            SendAppDateIfNeeded();
            var connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch == null) {
                mGSExtLibIF.OnHomeTimeDSTSettingResults(false);
                return;
            }

            var dstSetting = ConvertDSTSettingFromSyvoVik(args.dstSetting);
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                connectingWatch.OnWriteResponse += OnWriteResponse;
                connectingWatch.WriteHTCityDstSetting(dstSetting);
            });
        }

        /// <summary>
        /// Forwards the screen name to the analytics screen tracker unchanged.
        /// </summary>
        private void OnSendGoogleAnalyticsScreenName(System.Object sender, SyvoVik.GarreZo.Native.OnSendGoogleAnalyticsScreenNameEventArgs args) {
            DORDARIO_Lib.Log.Debug(TAG, "OnSendGoogleAnalyticsScreenName");
            SendAppDateIfNeeded();
            DORDARIO_Lib.Analytics.Instance.SendScreenTracker(args.ScreenName);
        }

        /// <summary>
        /// Routes a GATT write response to the matching QXGV1 result: HT_Setting goes to the
        /// home-DST result and WT_Set to the world-time result, each true only for
        /// GattResult.Success. Other targets are ignored and leave the handler attached. Detaching
        /// uses the current ConnectingWatch, so when that is null the handler stays on the watch it
        /// was attached to.
        /// </summary>
        void OnWriteResponse(object sender, DORDARIO_Lib.WriteResponseEventArgs e) {
            var connectingWatch = mBLEManager.ConnectingWatch;
            switch (e.Target) {
                case DORDARIO_Lib.WatchConstants.GattTarget.HT_Setting:
                    if (connectingWatch != null) {
                        connectingWatch.OnWriteResponse -= OnWriteResponse;
                    }
                    var resultHT = e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success;
                    mGSExtLibIF.OnHomeTimeDSTSettingResults(resultHT);
                    break;

                case DORDARIO_Lib.WatchConstants.GattTarget.WT_Set:
                    if (connectingWatch != null) {
                        connectingWatch.OnWriteResponse -= OnWriteResponse;
                    }
                    var resultWT = e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success;
                    mGSExtLibIF.OnWorldTimeSettingResults(resultWT);
                    break;
            }
        }

        /// <summary>
        /// Every connection-state change resends the app date.
        /// </summary>
        void OnConnectionStateUpdated(object sender, DORDARIO_Lib.Native.ConnectionStateUpdateEventArgs e) {
            SendAppDateIfNeeded();
        }

        /// <summary>
        /// Sends QXGV1 a date with the home-city zone offset removed, along with that offset, on
        /// every call. It uses the connected watch's home-city time when a watch is present and not
        /// Disconnected, otherwise CityData's HTCity. City 0 is the last fallback when neither
        /// gives a DateTime other than MinValue.
        /// </summary>
        private void SendAppDateIfNeeded() {
            DORDARIO_Lib.CityTimeInfo cityTimeInfo = null;
            var connectingWatch = mBLEManager.ConnectingWatch;
            if (connectingWatch != null && mBLEManager.ConnectionState != DORDARIO_Lib.Native.ConnectionState.Disconnected && connectingWatch.HTCityTimeInfo != null) {
                cityTimeInfo = connectingWatch.HTCityTimeInfo;
            }
            else {
                var cityData = DORDARIO_Lib.CityData.Instance;
                if (cityData.HTCity != null) {
                    cityTimeInfo = cityData.HTCity.CityTimeInfo;
                }
            }

            if (cityTimeInfo == null || cityTimeInfo.DateTime == System.DateTime.MinValue) {
                var utcCity = DORDARIO_Lib.CityData.Instance.GetCity(0);
                cityTimeInfo = utcCity.CityTimeInfo;
            }

            int timeZone = cityTimeInfo.TimeZone;
            var date = cityTimeInfo.DateTime;
            // The offset is subtracted as minutes; for example, a DateTime of 12:00 with TimeZone
            // 540 is sent as 03:00 together with 540.
            date = date.AddMinutes((-1) * timeZone);
            mGSExtLibIF.SendAppDate(date, timeZone);
        
        }
    }
}
