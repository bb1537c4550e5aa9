/*
 * Adapts a shared gravity-master interface to an Android native library reached through the
 * WatchIFReceptor singleton, and registers itself as a Xamarin.Forms dependency so shared code can
 * resolve it. Before forwarding a call, it converts .NET DateTime values to UTC java.util.Date
 * objects and swaps a configured virtual watch identifier for a fixed demo identifier. Native
 * results return through three nested Java.Lang.Object wrappers that relay callbacks to C#
 * delegates. SendHomeMenuData blocks on a ConditionVariable until its callback arrives, while
 * IsDisplayed and UnknownDatafix raise events instead. The identifier swap only takes effect after
 * LibraryInitialize has stored the virtual identifier in a static field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Gravitymaster.Xamarin;
using Xamarin.Forms;
using Java.Util;
using Android.OS;
using SyvoVik.GravityMaster.Native;
using SyvoVik.Common.Native;
using Calendar = Java.Util.Calendar;
using TimeZone = Java.Util.TimeZone;


[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.GravityMaster.AndroidGravityMaster))]

namespace SyvoVik.Droid.GravityMaster
{
    public class AndroidGravityMaster : IGravityMaster
    {
        /// <summary>
        /// Static, so it is shared by every instance. It stays null until LibraryInitialize runs,
        /// and while it is null no identifier is replaced.
        /// </summary>
        private static string sVirtualWatchIdentifier;

        /// <summary>
        /// Reads the singleton on every access. Because the property has the same name as its type,
        /// expressions such as WatchIFReceptor.MissionStampDateList still resolve to the nested
        /// types.
        /// </summary>
        private WatchIFReceptor WatchIFReceptor => WatchIFReceptor.Instance;

        /// <summary>
        /// Holds the most recent request's wrapper so that the next call can cancel it. Only the
        /// newest request then forwards results.
        /// </summary>
        private NativeWatchIFReceptorOutput mIsDisplayedCallback;
        private NativeEXTGravityMasterGeocodingObserver mUnknownDatafixCallback;

        /// <summary>
        /// Both events start with an empty handler, so raising them never hits a null delegate when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (e, args) => { };
        public event EventHandler<OnGeocodingResultEventArgs> OnGeocodingResult = (e, args) => { };

        public void ReceptacleMissionStamp(string watchIdentifier, List<DateTime> stampList, ConnectionType connectionType)
        {
            Log("ReceptacleMissionStamp() [in] watchIdentifier=" + watchIdentifier);

            // Each DateTime is converted field by field into a UTC Date, and connectionType is
            // passed to the native side as its integer value.
            List<Date> nativeDateList = new List<Date>();
            foreach (DateTime date in stampList)
            {
                nativeDateList.Add(ConvertNativeDate(date));
            }

            var stamp = new WatchIFReceptor.MissionStampDateList
            {
                DeviceIdentifier = ConvertNativeWatchIdentifier(watchIdentifier),
                StampList = nativeDateList,
                ConnectionType = (int) connectionType
            };
            WatchIFReceptor.ReceptacleMissionStamp(stamp, Forms.Context.ApplicationContext);
        }

        public void LibraryInitialize(EXTGravityMasterWatchIFObserver watchObserver, string virtualWatchIdentifier)
        {
            LibraryInitialize(Forms.Context.ApplicationContext, watchObserver, virtualWatchIdentifier);
        }

        public void LibraryInitialize(Context context, EXTGravityMasterWatchIFObserver watchObserver, string virtualWatchIdentifier)
        {
            Log("LibraryInitialize() [in] virtualWatchIdentifier=" + virtualWatchIdentifier);
            // Stored before native initialization so that later conversions can recognise the
            // virtual watch.
            sVirtualWatchIdentifier = virtualWatchIdentifier;
            WatchIFReceptor.LibraryInitialize(context, new NativeEXTGravityMasterWatchIFObserver(watchObserver));
        }

        public MissionStamp SendHomeMenuData(string watchIdentifier)
        {
            Log("SendHomeMenuData() [in] watchIdentifier=" + watchIdentifier);

            var ret = new MissionStamp();

            // Starts closed, so the Block call below waits until the callback opens it.
            var cv = new ConditionVariable(false);
            WatchIFReceptor.SendHomeMenuData(ConvertNativeWatchIdentifier(watchIdentifier), new NativeWatchIFReceptorOutput(stamp =>
         {
             // Valid is true only when both the stamp and its date are present. If the date is
             // null, latitude, longitude and count are still copied but Valid stays false.
             ret.Valid = stamp != null && stamp.Date != null;
             if (stamp == null)
             {
                 Log("SetMissionStamp data is null.");
             }
             else
             {
                 Log("SetMissionStamp lat=" + stamp.Latitude + ", lon=" + stamp.Longitude +
                    ", date=" + stamp.Date + ", unknownCount=" + stamp.UnknownCount);
                 if (stamp.Date != null)
                 {
                     // Reads the fields in UTC, so the DateTime holds UTC wall-clock values,
                     // although its Kind remains Unspecified.
                     var calendar = Calendar.GetInstance(TimeZone.GetTimeZone("UTC"));
                     calendar.TimeInMillis = stamp.Date.Time;
                     // Java months count from zero, so Java month 2 becomes March, that is 3,
                     // here.
                     ret.DateTime = new DateTime(calendar.Get(CalendarField.Year), calendar.Get(CalendarField.Month) + 1, calendar.Get(CalendarField.Date),
                         calendar.Get(CalendarField.HourOfDay), calendar.Get(CalendarField.Minute), calendar.Get(CalendarField.Second), calendar.Get(CalendarField.Millisecond));
                 }
                 ret.Latitude = stamp.Latitude;
                 ret.Longitude = stamp.Longitude;
                 ret.UnknownCount = stamp.UnknownCount;
                 // If the date was null, ret.DateTime keeps its default value.
                 Log("SetMissionStamp ret=" + ret.DateTime.ToString(CultureInfo.InvariantCulture));
             }
             // Opened in every branch, including a null stamp, so the waiting thread always
             // resumes once a callback arrives.
             cv.Open();
         }, null));
            // Blocks the calling thread until SetMissionStamp has filled in ret.
            cv.Block();

            return ret;
        }

        public object ShowMissionDetail(string watchIdentifier)
        {
            Log("ShowMissionDetail() [in] watchIdentifier=" + watchIdentifier);

            // Passes Forms.Context rather than the application context used elsewhere. It always
            // returns null.
            WatchIFReceptor.ShowMissionDetail(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        public object ShowMissionAllData(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            Log("ShowMissionAllData() [in] watchIdentifier=" + watchIdentifier);

            WatchIFReceptor.ShowMissionAllData(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), WatchNameExtend.GetName(watchName));
            return null;
        }

        public object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName)
        {
            Log("ShowWalkThrough() [in] showSlideUp=" + showSlideUp);

            WatchIFReceptor.ShowWalkThrough(Forms.Context, showSlideUp, WatchNameExtend.GetName(watchName));
            return null;
        }

        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            Log("SendAppDate() [in]");

            // The date fields are read as UTC regardless of the DateTime's Kind, and
            // timeZoneMinute is passed on unchanged.
            WatchIFReceptor.SendAppDate(ConvertNativeDate(date), timeZoneMinute);
        }

        public void ConnectionOperationPopup(string title, string detail, string buttonTitleOK, string buttonTitleNG)
        {
            Log("ConnectionOperationPopup() [in]");

            var connectMessage = new WatchIFReceptor.ConnectMessages
            {
                Title = title,
                Detail = detail,
                ButtonTitleOK = buttonTitleOK,
                ButtonTitleNG = buttonTitleNG
            };

            // The same native call handles both showing and dismissing the popup. Here it receives
            // the messages and false, whereas the dismiss method passes null and true.
            WatchIFReceptor.ConnectionOperationPopup(connectMessage, false);
        }

        public void DismissConnectionOperationPopup()
        {
            Log("DismissConnectionOperationPopup() [in]");
            WatchIFReceptor.ConnectionOperationPopup(null, true);
        }

        public void IsDisplayed()
        {
            Log("IsDisplayed() [in]");
            // Cancels the earlier wrapper so that a late callback from that request raises no
            // event.
            if (mIsDisplayedCallback != null)
            {
                mIsDisplayedCallback.Cancel = true;
            }
            // No mission-stamp delegate is given, so a SetMissionStamp call on this wrapper does
            // nothing.
            mIsDisplayedCallback = new NativeWatchIFReceptorOutput(null, isDisplayed =>
            {
                Log("IsDisplayed()");
                Log("  callback:");
                Log("    isDisplayed=" + isDisplayed);
                OnIsDisplayedResult(this, new OnIsDisplayedResultEventArgs
                {
                    IsDisplayed = isDisplayed
                });
            });
            WatchIFReceptor.IsDisplayed(mIsDisplayedCallback);
        }

        public void UnknownDatafix(string watchIdentifier)
        {
            Log("UnknownDatafix() [in] watchIdentifier=" + watchIdentifier);
            // Works the same way as IsDisplayed: the earlier geocoding observer is silenced, so
            // OnGeocodingResult reflects only the latest request.
            if (mUnknownDatafixCallback != null)
            {
                mUnknownDatafixCallback.Cancel = true;
            }
            mUnknownDatafixCallback = new NativeEXTGravityMasterGeocodingObserver((success, fixDataCount) =>
            {
                Log("UnknownDatafix() [callback] success=" + success + ", fixDataCount=" + fixDataCount);
                OnGeocodingResult(this, new OnGeocodingResultEventArgs
                {
                    Success = success,
                    FixDataCount = fixDataCount
                });
            });
            WatchIFReceptor.UnknownDatafix(mUnknownDatafixCallback, ConvertNativeWatchIdentifier(watchIdentifier));
        }

        /// <summary>
        /// No Android work is done here; it always returns false, and OpenUrl below does the same.
        /// </summary>
        public bool FinishedLaunching(object app, object options)
        {
            return false;
        }

        public bool OpenUrl(object app, object url, object options)
        {
            return false;
        }

        public object ShowUnitSetting()
        {
            Log("ShowUnitSetting() [in]");

            WatchIFReceptor.ShowUnitSetting(Forms.Context);
            return null;
        }

        private static string ConvertNativeWatchIdentifier(string watchIdentifier)
        {
            // The comparison is ordinal and case-sensitive. A null watchIdentifier never matches
            // and is returned as null.
            if (sVirtualWatchIdentifier != null && sVirtualWatchIdentifier.Equals(watchIdentifier))
            {
                return "DEMO_DEVICE_ID";
            }
            else
            {
                return watchIdentifier;
            }
        }

        private static Date ConvertNativeDate(DateTime date)
        {
            // GetInstance starts from the current time, so every field from year down to
            // millisecond is set to leave nothing over. For example, a day given as 5 in month 3
            // becomes Java month 2, day 5, at the same clock time in UTC.
            var calendar = Calendar.GetInstance(TimeZone.GetTimeZone("UTC"));
            calendar.Set(CalendarField.Year, date.Year);
            calendar.Set(CalendarField.Month, date.Month - 1);
            calendar.Set(CalendarField.Date, date.Day);
            calendar.Set(CalendarField.HourOfDay, date.Hour);
            calendar.Set(CalendarField.Minute, date.Minute);
            calendar.Set(CalendarField.Second, date.Second);
            calendar.Set(CalendarField.Millisecond, date.Millisecond);

            return calendar.Time;
        }

        private static void Log(string message)
        {
            Android.Util.Log.Debug("AndroidGravityMaster", message);
        }

        public CountryCode SendLastPointCountryCode(string watchIdentifier)
        {
            // Calls the singleton directly, which returns the same object as the WatchIFReceptor
            // property.
            var ret = WatchIFReceptor.Instance.SendLastPointCountryCode(ConvertNativeWatchIdentifier(watchIdentifier));
            switch (ret)
            {
                // A null result maps to OTHER, the same as "OTH". Any other unlisted string, such
                // as "US", maps to UNKNOWN.
                case null:
                    return CountryCode.OTHER;
                case "CN":
                    return CountryCode.CN;
                case "TW":
                    return CountryCode.TW;
                case "KR":
                    return CountryCode.KR;
                case "OTH":
                    return CountryCode.OTHER;
                default:
                    return CountryCode.UNKNOWN;
            }
        }

        /// <summary>
        /// Relays native watch notifications to the shared observer. Deriving from Java.Lang.Object
        /// lets it be handed to the Java library.
        /// </summary>
        private class NativeEXTGravityMasterWatchIFObserver : Java.Lang.Object, WatchIFReceptor.IEXTGravityMasterWatchIFObserver
        {
            private readonly EXTGravityMasterWatchIFObserver mObserver;

            public NativeEXTGravityMasterWatchIFObserver(EXTGravityMasterWatchIFObserver observer)
            {
                mObserver = observer;
            }

            public void OnWatchConnection(Java.Lang.Boolean connect)
            {
                // Boolean.True.Equals treats both a null and a false connect value as false.
                mObserver?.OnWatchConnection(Java.Lang.Boolean.True.Equals(connect));
            }

            public void SendGoogleAnalyticsScreenName(string screenName)
            {
                mObserver?.SendGoogleAnalyticsScreenName(screenName);
            }
        }

        /// <summary>
        /// One class serves both outputs. Each instance in this file receives only one of the two
        /// delegates, and the other is null.
        /// </summary>
        private class NativeWatchIFReceptorOutput : Java.Lang.Object, WatchIFReceptor.IWatchIFReceptorOutput
        {
            private readonly Action<WatchIFReceptor.MissionStamp> mMissionStampObserver;
            private readonly Action<bool> mSetDisplayedObserver;

            /// <summary>
            /// Checked before every relay, so a cancelled wrapper silently drops its callbacks.
            /// </summary>
            public bool Cancel { get; set; }

            public NativeWatchIFReceptorOutput(Action<WatchIFReceptor.MissionStamp> missionStampObserver, Action<bool> setDisplayedObserver)
            {
                mMissionStampObserver = missionStampObserver;
                mSetDisplayedObserver = setDisplayedObserver;
            }

            public void SetMissionStamp(WatchIFReceptor.MissionStamp stamp)
            {
                if (!Cancel)
                {
                    mMissionStampObserver?.Invoke(stamp);
                }
            }

            public void SetDisplayed(bool displayed)
            {
                if (!Cancel)
                {
                    mSetDisplayedObserver?.Invoke(displayed);
                }
            }
        }

        private class NativeEXTGravityMasterGeocodingObserver : Java.Lang.Object, WatchIFReceptor.IEXTGravityMasterGeocodingObserver
        {
            private readonly Action<bool, int> mObserver;

            public bool Cancel { get; set; }

            public NativeEXTGravityMasterGeocodingObserver(Action<bool, int> observer)
            {
                mObserver = observer;
            }

            /// <summary>
            /// Success and error both pass the fix count on; the boolean is the only thing that
            /// tells them apart.
            /// </summary>
            public void OnGeocodingSuccess(int fixDataCount)
            {
                if (!Cancel)
                {
                    mObserver?.Invoke(true, fixDataCount);
                }
            }

            public void OnGeocodingError(int fixDataCount)
            {
                if (!Cancel)
                {
                    mObserver?.Invoke(false, fixDataCount);
                }
            }
        }
    }
}
