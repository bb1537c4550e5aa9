/*
 * Bridges the shared Rangeman interface to the native Rangeman library. Outgoing calls convert app
 * values into the library's forms (demo watch identifiers, Java Booleans, UTC-set Java dates and
 * native list items) before calling WatchIFReceptor. LibraryInitialize must come first: it stores
 * the demo watch identifier and registers an observer group whose wrappers turn each native
 * request into app types, pass it to the matching observer when one was given, and raise the
 * matching event. SendHomeMenuData waits for its answer; other results come back through events.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin;
using Java.Util;
using SyvoVik.Rangeman.Native;
using Xamarin.Forms;
using Calendar = Java.Util.Calendar;
using TimeZone = Java.Util.TimeZone;
using NativeLatLong = SyvoVik.Rangeman.Native.LatLong;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.Rangeman.AndroidRangeman))]

namespace SyvoVik.Droid.Rangeman
{
    /// <summary>
    /// Android side of IRangeman. It turns app-side data into the native library's types, opens
    /// its screens, and passes the library's requests both to the observers given at
    /// LibraryInitialize and to the events below.
    /// </summary>
    public class AndroidRangeman : IRangeman
    {
        /// <summary>
        /// Static, so ConvertNativeWatchIdentifier can read it; it is null until LibraryInitialize,
        /// and while it is null, identifiers pass through unchanged.
        /// </summary>
        private static string sVirtualWatchIdentifier;

        /// <summary>
        /// Shorthand for the library's shared instance, read on each use.
        /// </summary>
        private WatchIFReceptor WatchIFReceptor => WatchIFReceptor.Instance;

        /// <summary>
        /// Each event starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler<OnGeocodingResultEventArgs> OnGeocodingResult = (e, args) => { };
        public event EventHandler<OnLatestActivityResultEventArgs> OnLatestActivityResult = (e, args) => { };
        public event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest = (e, args) => { };
        public event EventHandler<SendRouteDataRequestEventArgs> SendRouteDataRequest = (e, args) => { };
        public event EventHandler<ClearRouteDataRequestEventArgs> ClearRouteDataRequest = (e, args) => { };
        public event EventHandler<CancelRouteDataRequestEventArgs> CancelRouteDataRequest = (e, args) => { };
        public event EventHandler<LogDataRequestEventArgs> GetLogDataRequest = (e, args) => { };
        public event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest = (e, args) => { };
        public event EventHandler<SettingDataRequestEventArgs> GetSettingDataRequest = (e, args) => { };
        public event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest = (e, args) => { };
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = (e, args) => { };
        public event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (e, args) => { };

        /// <summary>
        /// Takes one observer per request kind plus the demo watch identifier; a null observer is
        /// skipped, and for all but watchObserver the matching event is still raised.
        /// </summary>
        public void LibraryInitialize(EXTRangemanWatchIFObserver watchObserver, EXTRangemanTideObserver tideObserver, EXTRangemanLogDataObserver logDataObserver, EXTRangemanRouteObserver routeObserver, EXTRangemanTideAppDateObserver tideAppDateObserver, EXTRangemanSettingDataObserver settingDataObserver, EXTRangemanWatchStatusObserver watchStatusObserver, EXTRangemanWatchConnectionObserver watchConnectionObserver, string virtualWatchIdentifier)
        {
            Log("LibraryInitialize() [in] virtualWatchIdentifier=" + virtualWatchIdentifier);
            // Stored first, because the identifier conversions below depend on it.
            sVirtualWatchIdentifier = virtualWatchIdentifier;
            // Each wrapper calls its observer through a null check, so null observers are allowed.
            WatchIFReceptor.LibraryInitialize(Forms.Context.ApplicationContext, new NativeEXTRangemanObserverGroup(this,
                watchObserver, tideObserver, logDataObserver, routeObserver, tideAppDateObserver, settingDataObserver, watchStatusObserver, watchConnectionObserver));
        }

        /// <summary>
        /// Converts the identifier, asks the library for the home menu data and returns the count
        /// it reports through SetUnknownCount.
        /// </summary>
        public int SendHomeMenuData(string watchIdentifier)
        {
            Log("SendHomeMenuData() [in] watchIdentifier=" + watchIdentifier);

            int ret = 0;
            // Starts closed; the callback opens it, and Block waits for that. If the library calls
            // back before Block is reached, the condition is already open and Block returns at
            // once.
            var cv = new ConditionVariable(false);
            WatchIFReceptor.SendHomeMenuData(ConvertNativeWatchIdentifier(watchIdentifier), new NativeWatchIFReceptorOutput(unknownCount =>
            {
                // Written on the callback's thread and read after Block, so ret holds the
                // library's count once the method returns.
                ret = unknownCount;
                cv.Open();
            }));
            // Blocks until the native output calls SetUnknownCount.
            cv.Block();

            // The method does not return until SetUnknownCount has run, so 0 here means the
            // library reported 0.
            return ret;
        }

        public object ShowActivityAllData(string watchIdentifier)
        {
            Log("ShowActivityAllData() [in] watchIdentifier=" + watchIdentifier);

            // Opens the native screen with the Forms context; there is no result to hand back, so
            // the method returns null.
            WatchIFReceptor.ShowActivityAllData(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// Same pattern as ShowActivityAllData, for the route screen.
        /// </summary>
        public object ShowRouteAllData(string watchIdentifier)
        {
            Log("ShowRouteAllData() [in] watchIdentifier=" + watchIdentifier);

            WatchIFReceptor.ShowRouteAllData(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        public object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName)
        {
            Log("ShowWalkThrough() [in] showSlideUp=" + showSlideUp);

            // WatchNameExtend.GetName turns the enum into the name string the library takes.
            WatchIFReceptor.ShowWalkThrough(Forms.Context, showSlideUp, WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>
        /// Opens the tide setting screen for the converted identifier and returns null.
        /// </summary>
        public object ShowTideSetting(string watchIdentifier)
        {
            Log("ShowTideSetting() [in] watchIdentifier=" + watchIdentifier);

            WatchIFReceptor.ShowTideSetting(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            Log("SendAppDate() [in]");

            // The date goes as a UTC-set Java date, and the zone offset is passed separately in
            // minutes.
            WatchIFReceptor.SendAppDate(ConvertNativeDate(date), timeZoneMinute);
        }

        public void UnknownDatafix(string watchIdentifier)
        {
            Log("UnknownDatafix() [in] watchIdentifier=" + watchIdentifier);

            // The geocoding result comes later through OnGeocodingResult; success and error both
            // carry the fix data count.
            WatchIFReceptor.UnknownDatafix(new NativeEXTRangemanGeocodingObserver((success, fixDataCount) =>
                OnGeocodingResult(this, new OnGeocodingResultEventArgs() { Success = success, FixDataCount = fixDataCount })),
                ConvertNativeWatchIdentifier(watchIdentifier));
        }

        public void SendLatestActivityData(string watchIdentifier)
        {
            Log("SendLatestActivityData() [in] watchIdentifier=" + watchIdentifier);

            // Only registers the output; the data arrives later as OnLatestActivityResult, with
            // its date read in UTC and each point list split into latitude and longitude.
            WatchIFReceptor.SetLatestActivityDataOutput(ConvertNativeWatchIdentifier(watchIdentifier), new NativeLatestActivityDataOutput((date, activityData, pointMemoryData) =>
                OnLatestActivityResult(this, new OnLatestActivityResultEventArgs()
                {
                    Date = ConvertDateTime(date),
                    ActivityDataList = ConvertLatLongList(activityData),
                    PointMemoryDataList = ConvertLatLongList(pointMemoryData)
                })));
        }

        /// <summary>
        /// Reports the app's tide data result back to the library with the converted identifier and
        /// the Forms context.
        /// </summary>
        public void OnTideDataReuslts(bool result, string watchIdentifier)
        {
            Log("OnTideDataReuslts() [in] result=" + result);

            // The library takes Java Boolean objects, so the flag is boxed first.
            WatchIFReceptor.OnTideDataReuslts(ConvertNativeBoolean(result), ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        public void OnSendRouteDataResults(int results, float progress, string watchIdentifier)
        {
            Log("OnSendRouteDataResults() [in] results=" + results + ", progress=" + progress);

            // The result is passed as a number, not a Boolean, together with the progress.
            WatchIFReceptor.OnRouteDataResults(results, progress, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Same conversion as the tide result: a boxed flag, the converted identifier and the Forms
        /// context.
        /// </summary>
        public void OnClearRouteResults(bool results, string watchIdentifier)
        {
            Log("OnClearRouteResults() [in] results=" + results);

            WatchIFReceptor.OnClearRouteResults(ConvertNativeBoolean(results), ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Turns the app's log group headers into the library's list, converting each header date,
        /// then reports them with the result flag.
        /// </summary>
        public void OnLogGroupHeaderDataResults(bool results, List<LogGroupHeader> logGroupHeaderList, string watchIdentifier)
        {
            Log("OnLogGroupHeaderDataResults() [in] results=" + results);

            var nativeList = new List<WatchIFReceptor.LogGroupHeader>();
            // A null list is sent as an empty one.
            foreach (var header in logGroupHeaderList ?? new List<LogGroupHeader>())
            {
                nativeList.Add(new WatchIFReceptor.LogGroupHeader()
                {
                    DataEnableFlag = header.DataEnableFlag,
                    DataCount = header.DataCount,
                    Date = ConvertNativeDate(header.Date)
                });
            }
            WatchIFReceptor.OnLogGroupHeaderDataResults(ConvertNativeBoolean(results), nativeList, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// Builds two native lists, one of log entries and one of point memory entries, and reports
        /// both in one call.
        /// </summary>
        public void OnLogDataResults(bool results, List<LogData> logDataList, List<PointMemoryData> pointMemoryDataList, string watchIdentifier)
        {
            Log("OnLogDataResults() [in] results=" + results);

            var nativeLogList = new List<WatchIFReceptor.LogData>();
            // A null log list or point list is sent as empty; each entry is copied field by field
            // with its dates converted.
            foreach (var log in logDataList ?? new List<LogData>())
            {
                nativeLogList.Add(new WatchIFReceptor.LogData()
                {
                    LogHeaderdate = ConvertNativeDate(log.LogHeaderDate),
                    Date = ConvertNativeDate(log.Date),
                    Latitude = log.Latitude,
                    Longitude = log.Longitude,
                    Altitude = log.Altitude,
                    Pressure = log.Pressure,
                    Temperature = log.Temperature
                });
            }
            var nativePointList = new List<WatchIFReceptor.PointMemoryData>();
            foreach (var point in pointMemoryDataList ?? new List<PointMemoryData>())
            {
                // IconID is sent as its int value.
                nativePointList.Add(new WatchIFReceptor.PointMemoryData()
                {
                    Date = ConvertNativeDate(point.Date),
                    Latitude = point.Latitude,
                    Longitude = point.Longitude,
                    Altitude = point.Altitude,
                    Pressure = point.Pressure,
                    Temperature = point.Temperature,
                    IconID = (int)point.IconID
                });
            }
            WatchIFReceptor.OnLogDataResults(ConvertNativeBoolean(results), nativeLogList, nativePointList, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        public void OnTideAppDateResults(DateTime date, int timeZoneMinute, int dstDiff, int dstRule, bool dstStatus, DateTime dstBegin, DateTime dstEnd)
        {
            Log("OnTideAppDateResults() [in] timeZoneMinute=" + timeZoneMinute + ", dstDiff=" + dstDiff + ", dstRule=" + dstRule + ", dstStatus=" + dstStatus);

            // All three dates use the same UTC field rule; the summer time values pass unchanged.
            WatchIFReceptor.OnTideAppDateResults(ConvertNativeDate(date), timeZoneMinute, dstDiff, dstRule, dstStatus, ConvertNativeDate(dstBegin), ConvertNativeDate(dstEnd));
        }

        public void OnSettingDataResults(UnitSetting unitSetting, string watchIdentifier)
        {
            Log("OnSettingDataResults() [in] watchIdentifier=" + watchIdentifier);

            // Copies each unit field under the library's names; LatLongUnit becomes LatlonUnit.
            var nativeSetting = new WatchIFReceptor.UnitSetting()
            {
                LatlonUnit = unitSetting.LatLongUnit,
                GpsUnit = unitSetting.GpsUnit,
                AltiUnit = unitSetting.AltiUnit,
                BaroUnit = unitSetting.BaroUnit,
                ThermoUnit = unitSetting.ThermoUnit,
                ElevationData = unitSetting.ElevationData
            };
            WatchIFReceptor.OnSettingDataResults(nativeSetting, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// The library takes the status as its number in ConnectionStatus.
        /// </summary>
        public void OnWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            Log("OnWatchStatus() [in] results=" + results);

            WatchIFReceptor.OnWatchStatus((int)results, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// The demo device is passed to the native library under a fixed identifier; every other
        /// identifier passes through unchanged.
        /// </summary>
        private static string ConvertNativeWatchIdentifier(string watchIdentifier)
        {
            // Equals is called on the stored identifier, so a null watchIdentifier passes through
            // as null.
            if (sVirtualWatchIdentifier != null && sVirtualWatchIdentifier.Equals(watchIdentifier))
            {
                return "DEMO_DEVICE_ID";
            }
            else
            {
                return watchIdentifier;
            }
        }

        /// <summary>
        /// Uses the shared True and False constants rather than new objects.
        /// </summary>
        private static Java.Lang.Boolean ConvertNativeBoolean(bool value)
        {
            return value ? Java.Lang.Boolean.True : Java.Lang.Boolean.False;
        }

        /// <summary>
        /// The fields of the DateTime are set as UTC, as in the other extension libraries.
        /// </summary>
        private static Date ConvertNativeDate(DateTime date)
        {
            // Calendar.GetInstance starts at the current time; every field down to milliseconds is
            // then overwritten, so none of that time remains.
            var calendar = Calendar.GetInstance(TimeZone.GetTimeZone("UTC"));
            calendar.Set(CalendarField.Year, date.Year);
            // Java months count from 0, so a DateTime month of 1 becomes 0; ConvertDateTime adds
            // the 1 back.
            calendar.Set(CalendarField.Month, date.Month - 1);
            calendar.Set(CalendarField.Date, date.Day);
            calendar.Set(CalendarField.HourOfDay, date.Hour);
            calendar.Set(CalendarField.Minute, date.Minute);
            calendar.Set(CalendarField.Second, date.Second);
            // The DateTime's Kind is ignored: its fields are taken as written and read as UTC.
            calendar.Set(CalendarField.Millisecond, date.Millisecond);

            return calendar.Time;
        }

        /// <summary>
        /// Read back in UTC to match ConvertNativeDate; a missing date gives the default DateTime.
        /// </summary>
        private static DateTime ConvertDateTime(Date date)
        {
            if (date == null)
            {
                return default(DateTime);
            }
            var calendar = Calendar.GetInstance(TimeZone.GetTimeZone("UTC"));
            // Loads the instant and then reads its fields in UTC, so a date made by
            // ConvertNativeDate comes back with the same fields.
            calendar.TimeInMillis = date.Time;
            return new DateTime(calendar.Get(CalendarField.Year), calendar.Get(CalendarField.Month) + 1, calendar.Get(CalendarField.Date),
                calendar.Get(CalendarField.HourOfDay), calendar.Get(CalendarField.Minute), calendar.Get(CalendarField.Second), calendar.Get(CalendarField.Millisecond));
        }

        /// <summary>
        /// Each point comes as "latitude,longitude".
        /// </summary>
        private static List<NativeLatLong> ConvertLatLongList(IEnumerable<string> points)
        {
            var list = new List<NativeLatLong>();
            // A null array gives an empty list.
            foreach (var point in points ?? new string[0])
            {
                var values = point.Split(',');
                // Example: "35.5,139.5" gives latitude "35.5" and longitude "139.5"; a value with
                // no comma gets a null longitude, and any parts after a second comma are dropped.
                // Both values stay strings.
                list.Add(new NativeLatLong() { Latitude = values[0], Longitude = values.Length > 1 ? values[1] : null });
            }
            return list;
        }

        private static void Log(string message)
        {
            // Writes a debug log with the class name as the tag.
            Android.Util.Log.Debug("AndroidRangeman", message);
        }

        /// <summary>
        /// Hands the library one observer for each of its requests; each passes the request to the
        /// shared observer, if one was given, and raises the matching event.
        /// </summary>
        private class NativeEXTRangemanObserverGroup : Java.Lang.Object, WatchIFReceptor.IEXTRangemanObserverGroup
        {
            public NativeEXTRangemanObserverGroup(AndroidRangeman owner, EXTRangemanWatchIFObserver watchObserver, EXTRangemanTideObserver tideObserver, EXTRangemanLogDataObserver logDataObserver, EXTRangemanRouteObserver routeObserver, EXTRangemanTideAppDateObserver tideAppDateObserver, EXTRangemanSettingDataObserver settingDataObserver, EXTRangemanWatchStatusObserver watchStatusObserver, EXTRangemanWatchConnectionObserver watchConnectionObserver)
            {
                // Unlike the others, this wrapper gets no owner, so its calls reach only
                // watchObserver and raise no event.
                KeepConnectionObserver = new NativeEXTRangemanWatchIFObserver(watchObserver);
                TideObserver = new NativeEXTRangemanTideObserver(owner, tideObserver);
                LogDataObserver = new NativeEXTRangemanLogDataObserver(owner, logDataObserver);
                RouteDataObserver = new NativeEXTRangemanRouteDataObserver(owner, routeObserver);
                TideAppDateObserver = new NativeEXTRangemanTideAppDateObserver(owner, tideAppDateObserver);
                SettingObserver = new NativeEXTRangemanSettingObserver(owner, settingDataObserver);
                WatchStatusObserver = new NativeEXTRangemanWatchStatusObserver(owner, watchStatusObserver);
                WatchConnectionObserver = new NativeEXTRangemanWatchConnectionObserver(owner, watchConnectionObserver);
            }

            /// <summary>
            /// The library reads these eight observers from the group; each is fixed at
            /// construction.
            /// </summary>
            public WatchIFReceptor.IEXTRangemanWatchIFObserver KeepConnectionObserver { get; }
            public WatchIFReceptor.IEXTRangemanLogDataObserver LogDataObserver { get; }
            public WatchIFReceptor.IEXTRangemanRouteDataObserver RouteDataObserver { get; }
            public WatchIFReceptor.IEXTRangemanSettingObserver SettingObserver { get; }
            public WatchIFReceptor.IEXTRangemanTideAppDateObserver TideAppDateObserver { get; }
            public WatchIFReceptor.IEXTRangemanTideObserver TideObserver { get; }
            public WatchIFReceptor.IEXTRangemanWatchConnectionObserver WatchConnectionObserver { get; }
            public WatchIFReceptor.IEXTRangemanWatchStatusObserver WatchStatusObserver { get; }
        }

        /// <summary>
        /// Passes watch connection changes and analytics screen names to the app's watch observer;
        /// no event is raised here.
        /// </summary>
        private class NativeEXTRangemanWatchIFObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanWatchIFObserver
        {
            private readonly EXTRangemanWatchIFObserver mObserver;

            public NativeEXTRangemanWatchIFObserver(EXTRangemanWatchIFObserver observer)
            {
                mObserver = observer;
            }

            public void OnWatchConnection(Java.Lang.Boolean connect)
            {
                // Null and false both count as not connected.
                mObserver?.OnWatchConnection(Java.Lang.Boolean.True.Equals(connect));
            }

            public void SendGoogleAnalyticsScreenName(string screenName)
            {
                mObserver?.SendGoogleAnalyticsScreenName(screenName);
            }
        }

        /// <summary>
        /// Converts a native tide request into TideData for the tide observer and
        /// SendTideDataRequest.
        /// </summary>
        private class NativeEXTRangemanTideObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanTideObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanTideObserver mObserver;

            public NativeEXTRangemanTideObserver(AndroidRangeman owner, EXTRangemanTideObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void SendTideData(WatchIFReceptor.TideData nativeData)
            {
                // TimeDiff and the high tide hour and minute are cast to the app's types; the date
                // is read in UTC, and a missing one gives the default DateTime.
                var tideData = new TideData()
                {
                    CityName = nativeData.CityName,
                    HarborListNo = nativeData.PortListId,
                    HarborId = nativeData.PortId,
                    TimeZone = (int)nativeData.TimeDiff,
                    DSTDiff = nativeData.DstDiff,
                    DSTRule = nativeData.DstRule,
                    Dst = nativeData.DstStatus,
                    Latitude = nativeData.Latitude,
                    Longitude = nativeData.Longitude,
                    HighTideHour = (uint)nativeData.HighTideHour,
                    HighTideMinute = (uint)nativeData.HighTideMinute,
                    HighTideUTCDate = ConvertDateTime(nativeData.Date)
                };
                // The observer is called first, then the event, with the same TideData object.
                mObserver?.SendTideData(tideData);
                mOwner.SendTideDataRequest(mOwner, new SendTideDataRequestEventArgs() { TideData = tideData });
            }
        }

        /// <summary>
        /// Converts the requested log dates and passes them to the log observer and
        /// GetLogDataRequest.
        /// </summary>
        private class NativeEXTRangemanLogDataObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanLogDataObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanLogDataObserver mObserver;

            public NativeEXTRangemanLogDataObserver(AndroidRangeman owner, EXTRangemanLogDataObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void GetLogData(IList<Date> nativeDateList)
            {
                var dateList = new List<DateTime>();
                // A null list gives an empty one; each date is read in UTC.
                foreach (var date in nativeDateList ?? new List<Date>())
                {
                    dateList.Add(ConvertDateTime(date));
                }
                mObserver?.GetLogData(dateList);
                mOwner.GetLogDataRequest(mOwner, new LogDataRequestEventArgs() { DateList = dateList });
            }
        }

        /// <summary>
        /// Handles route send, cancel and clear requests from the library.
        /// </summary>
        private class NativeEXTRangemanRouteDataObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanRouteDataObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanRouteObserver mObserver;

            public NativeEXTRangemanRouteDataObserver(AndroidRangeman owner, EXTRangemanRouteObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void SendRouteData(WatchIFReceptor.RouteData nativeData)
            {
                // Any flag value other than 0 counts as set.
                var routeData = new RouteData()
                {
                    FileFormatVersion = nativeData.FileformatVersion,
                    StartPointFlag = nativeData.StartPointFlag != 0,
                    EndPointFlag = nativeData.EndPointFlag != 0,
                    TransitPointCount = nativeData.TransitPointCount,
                    NodeCount = nativeData.NodeCount,
                    CourseName = nativeData.CourseName,
                    DateTime = ConvertDateTime(nativeData.Date),
                    CourseData = ConvertLatLongList(nativeData.CourseData)
                };
                // Same order as the tide wrapper: the observer first, then SendRouteDataRequest.
                mObserver?.SendRouteData(routeData);
                mOwner.SendRouteDataRequest(mOwner, new SendRouteDataRequestEventArgs() { RouteData = routeData });
            }

            public void CancelRouteData()
            {
                // Cancel and clear carry no data; each reaches the observer and then raises its
                // own event.
                mObserver?.CancelRouteData();
                mOwner.CancelRouteDataRequest(mOwner, new CancelRouteDataRequestEventArgs());
            }

            public void ClearRouteData()
            {
                mObserver?.ClearRouteData();
                mOwner.ClearRouteDataRequest(mOwner, new ClearRouteDataRequestEventArgs());
            }
        }

        private class NativeEXTRangemanTideAppDateObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanTideAppDateObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanTideAppDateObserver mObserver;

            public NativeEXTRangemanTideAppDateObserver(AndroidRangeman owner, EXTRangemanTideAppDateObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void GetTideAppDate(double latitude, double longitude)
            {
                // The requested position goes unchanged to the observer and into the event.
                mObserver?.GetTideAppDate(latitude, longitude);
                mOwner.GetTideAppDateRequest(mOwner, new TideAppDateRequestEventArgs() { Latitude = latitude, Longitude = longitude });
            }
        }

        /// <summary>
        /// Passes the library's setting data request, with its watch identifier, to the observer
        /// and GetSettingDataRequest.
        /// </summary>
        private class NativeEXTRangemanSettingObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanSettingObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanSettingDataObserver mObserver;

            public NativeEXTRangemanSettingObserver(AndroidRangeman owner, EXTRangemanSettingDataObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void GetSettingData(string watchIdentifier)
            {
                // The identifier is passed on as the library sent it, without being mapped back
                // from the demo identifier.
                mObserver?.GetSettingData(watchIdentifier);
                mOwner.GetSettingDataRequest(mOwner, new SettingDataRequestEventArgs() { WatchIdentifier = watchIdentifier });
            }
        }

        /// <summary>
        /// Same as the setting wrapper, for watch status requests.
        /// </summary>
        private class NativeEXTRangemanWatchStatusObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanWatchStatusObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanWatchStatusObserver mObserver;

            public NativeEXTRangemanWatchStatusObserver(AndroidRangeman owner, EXTRangemanWatchStatusObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            public void GetWatchStatus(string watchIdentifier)
            {
                mObserver?.GetWatchStatus(watchIdentifier);
                mOwner.GetWatchStatusRequest(mOwner, new WatchStatusRequestEventArgs() { WatchIdentifier = watchIdentifier });
            }
        }

        private class NativeEXTRangemanWatchConnectionObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanWatchConnectionObserver
        {
            private readonly AndroidRangeman mOwner;
            private readonly EXTRangemanWatchConnectionObserver mObserver;

            public NativeEXTRangemanWatchConnectionObserver(AndroidRangeman owner, EXTRangemanWatchConnectionObserver observer)
            {
                mOwner = owner;
                mObserver = observer;
            }

            /// <summary>
            /// The keep-connection request reaches both the connection observer and
            /// OnKeepConnection.
            /// </summary>
            public void KeepConnection()
            {
                mObserver?.KeepConnection();
                mOwner.OnKeepConnection(mOwner, new OnKeepConnectionEventArgs());
            }
        }

        /// <summary>
        /// Wraps the callback passed to UnknownDatafix.
        /// </summary>
        private class NativeEXTRangemanGeocodingObserver : Java.Lang.Object, WatchIFReceptor.IEXTRangemanGeocodingObserver
        {
            /// <summary>
            /// Called with true on success and false on error; both pass the fix data count.
            /// </summary>
            private readonly Action<bool, int> mObserver;

            public NativeEXTRangemanGeocodingObserver(Action<bool, int> observer)
            {
                mObserver = observer;
            }

            public void OnGeocodingSuccess(int fixDataCount)
            {
                mObserver(true, fixDataCount);
            }

            public void OnGeocodingError(int fixDataCount)
            {
                mObserver(false, fixDataCount);
            }
        }

        /// <summary>
        /// Wraps the callback passed to SendHomeMenuData.
        /// </summary>
        private class NativeWatchIFReceptorOutput : Java.Lang.Object, WatchIFReceptor.IWatchIFReceptorOutput
        {
            private readonly Action<int> mObserver;

            public NativeWatchIFReceptorOutput(Action<int> observer)
            {
                mObserver = observer;
            }

            /// <summary>
            /// Called by the library with the count; in SendHomeMenuData the action stores it and
            /// opens the condition.
            /// </summary>
            public void SetUnknownCount(int unknownCount)
            {
                mObserver(unknownCount);
            }
        }

        /// <summary>
        /// Wraps the callback passed to SendLatestActivityData.
        /// </summary>
        private class NativeLatestActivityDataOutput : Java.Lang.Object, WatchIFReceptor.ILatestActivityDataOutput
        {
            private readonly Action<Date, string[], string[]> mObserver;

            public NativeLatestActivityDataOutput(Action<Date, string[], string[]> observer)
            {
                mObserver = observer;
            }

            /// <summary>
            /// Hands the raw Java date and string arrays on; the caller's action converts them.
            /// </summary>
            public void OnLatestActivityData(Date date, string[] activityData, string[] pointMemoryData)
            {
                mObserver(date, activityData, pointMemoryData);
            }
        }
    }
}
