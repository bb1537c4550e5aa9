/*
 * Bridges the shared IFrogMan interface to the Android watch library's WatchIFReceptor singleton,
 * and is registered with the Xamarin.Forms dependency attribute so shared code can get it from
 * DependencyService. Each call from shared code is logged where the method logs, has its arguments
 * converted (watch identifiers mostly through ConvertNativeWatchIdentifier, DateTime values into
 * UTC Java dates) and is forwarded to the library. Library callbacks come back through nested
 * Java.Lang.Object adapters, which call the observer given by shared code and then, for most of
 * them, an action that raises one of this class's events. LibraryInitialize stores the virtual
 * watch identifier and registers the observer group. SendHomeMenuData is the one call that waits
 * for its callback before it returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.OS;
using Android.Runtime;
using Com.Dordario.Obvalix2.Ext.Frogman.Xamarin;
using Java.Util;
using SyvoVik.FrogMan.Native;
using Xamarin.Forms;
using System.Collections.Generic;
using static SyvoVik.CommonConstants;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.FrogMan.AndroidFrogMan))]

namespace SyvoVik.Droid.FrogMan
{
    public class AndroidFrogMan : IFrogMan
    {
        /// <summary>
        /// Static, so it is shared by every instance and by the static helpers. LibraryInitialize
        /// sets it and ConvertNativeWatchIdentifier compares against it. While it is null, every
        /// identifier passes through unchanged.
        /// </summary>
        private static string sVirtualWatchIdentifier;
        /// <summary>
        /// Each event starts with an empty delegate, so the lambdas and adapters can raise it
        /// without a null check even when nothing has subscribed.
        /// </summary>
        public event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest = delegate { };
        public event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest = delegate { };
        public event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest = delegate { };
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = delegate { };
        public event EventHandler<ShowLocationIndicatorGuideEventArgs> ShowLocationIndicatorGuideRequest = delegate { };
        public event EventHandler<OnGetWatchCountEventArgs> OnGetWatchCount = delegate { };
        public event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = delegate { };

        /// <summary>
        /// Holds the adapter from the latest IsDisplayed call, so this instance keeps a managed
        /// reference to it until the next call replaces it.
        /// </summary>
        NativeEXTFrogManIsDisplayedOutput mIsDisplayedCallback;

        /// <summary>
        /// Writes at Android debug level under the tag AndroidFrogMan. Because it is static, the
        /// nested adapter classes use it too.
        /// </summary>
        private static void Log(string message)
        {
            Android.Util.Log.Debug("AndroidFrogMan", message);
        }

        /// <summary>
        /// Initializes the library.
        /// </summary>
        /// <param name="tideObserver">潮汐情報受信Observer</param>
        /// <param name="tideAppDateObserver">日時情報受信Observer</param>
        /// <param name="watchObserver">時計情報</param>
        /// <param name="watchConnectionObserver">起動継続Observer</param>
        /// <param name="locationIndicatorGuideObserver">位置インジケーターガイド表示可否</param>
        public void LibraryInitialize(EXTFrogManTideObserver tideObserver, EXTFrogManTideAppDateObserver tideAppDateObserver, EXTFrogManWatchStatusObserver watchStatusObserver, EXTFrogManWatchIFObserver watchObserver, EXTFrogManWatchConnectionObserver watchConnectionObserver, EXTFrogManLocationIndicatorGuideObserver locationIndicatorGuideObserver, string virtualWatchIdentifier)
        {
            // Builds one action per event and one adapter per observer, then registers them with
            // the library as a single group, using the application context. The watchObserver
            // adapter gets no action, so its callbacks raise no event on this class.
            Log("LibraryInitialize() [in] virtualWatchIdentifier=" + virtualWatchIdentifier);

            // Stored before the group is registered, so the identifier conversion in the location
            // guide callback can already match against it.
            sVirtualWatchIdentifier = virtualWatchIdentifier;

            // Each lambda turns one library callback into the matching event of this instance. The
            // adapters call the shared observer first and the lambda second, so event subscribers
            // always hear about a callback after the observer.
            Action<TideData> tideAction = (tideData) =>
            {
                SendTideDataRequest(this, new SendTideDataRequestEventArgs()
                {
                    TideData = tideData
                });
            };
            Action<double, double> actionTideApp = (latitude, longitude) =>
            {
                GetTideAppDateRequest(this, new TideAppDateRequestEventArgs()
                {
                    Latitude = latitude,
                    Longitude = longitude
                });
            };
            // The string the library passes to GetWatchStatus is exposed to subscribers as
            // WatchIdentifier, unchanged.
            Action<string> actionWatchIF = (id) =>
            {
                GetWatchStatusRequest(this, new WatchStatusRequestEventArgs()
                {
                    WatchIdentifier = id
                });
            };
            Action actionKeep = () =>
            {
                OnKeepConnection(this, new OnKeepConnectionEventArgs());
            };
            // Receives the identifier exactly as the library sent it. The adapter converts it only
            // for the shared observer, not for this event.
            Action<string, bool> actionlcation = (id, showGuideView) =>
            {
                ShowLocationIndicatorGuideRequest(this, new ShowLocationIndicatorGuideEventArgs()
                {
                    ShowGuideView = showGuideView,
                    WatchIdentifier = id
                });
            };

            // 受信 context は長時間監視されるため、Application または Service が使用するべきであり
            // Service のほうが好ましい
            WatchIFReceptor.Instance.LibraryInitialize(
                        Forms.Context.ApplicationContext,
                        new NativeEXTFrogManObserverGroup(
                            new NativeEXTFrogManTideObserver(tideObserver, tideAction),
                            new NativeEXTFrogManTideAppDateObserver(tideAppDateObserver, actionTideApp),
                            new NativeEXTFrogManWatchStatusObserver(watchStatusObserver, actionWatchIF),
                            new NativeEXTFrogManWatchIFObserver(watchObserver),
                            new NativeEXTFrogManWatchConnectionObserver(watchConnectionObserver, actionKeep),
                            new NativeEXTFrogManLocationIndicatorGuideObserver(locationIndicatorGuideObserver, actionlcation)));
        }

        /// <summary>
        /// Asks the library for the home menu summary and makes the caller's thread wait until the
        /// library answers through NativeWatchIFReceptorOutput. The answer is then copied field by
        /// field into a new TopDivingLog. If the library reports null, the returned object has
        /// Valid false and every other field at its default.
        /// </summary>
        public TopDivingLog SendHomeMenuData(string watchIdentifier)
        {
            Log("SendHomeMenuData() [in] watchIdentifier=" + watchIdentifier);

            TopDivingLog ret = new TopDivingLog();

            // Created closed. Block below waits until the callback opens it. A ConditionVariable
            // stays open once opened, so a callback that runs before Block is reached still lets
            // the caller continue.
            ConditionVariable cv = new ConditionVariable(false);
            // Only the diving-log callback is supplied. The displayed callback is null, and the
            // adapter's null-conditional call skips it. Cancel is never set on this adapter, so
            // the diving-log callback is always passed on.
            WatchIFReceptor.Instance.SendHomeMenuData(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier), new NativeWatchIFReceptorOutput((topDivingLog) =>
            {
                // Valid records whether data arrived. The copy below runs only in that case.
                ret.Valid = (topDivingLog != null);

                if (topDivingLog == null)
                {
                    Log("SetTopDivingLog data is null.");
                }
                else
                {
                    Log("SetTopDivingLog lat=" + topDivingLog.Latitude + ", lon=" + topDivingLog.Longitude + ", tideName=" + topDivingLog.TideName + ", totalTime=" + topDivingLog.TotalTime + ", totalDive=" + topDivingLog.TotalDive + ", AllPointCount=" + topDivingLog.AllPointCount);

                    ret.Latitude = topDivingLog.Latitude;
                    ret.Longitude = topDivingLog.Longitude;
                    ret.TideName = topDivingLog.TideName;
                    ret.TotalTime = topDivingLog.TotalTime;
                    ret.TotalDive = topDivingLog.TotalDive;
                    ret.AllPointCount = topDivingLog.AllPointCount;
                    ret.PointType = topDivingLog.PointType;
                }

                // Opened only after every field has been copied, so the waiting caller never reads
                // a half-filled result.
                cv.Open();
            }, null));

            // Waits with no timeout. The method returns only after the callback has called Open.
            cv.Block();

            return ret;
        }

        /// <summary>
        /// Asks the library to show its walkthrough for the name that WatchNameExtend gives for the
        /// model. The library call returns nothing to pass on, so this method always returns null.
        /// </summary>
        public object ShowWalkThrough(bool showSlideUp, WatchName watchName)
        {
            Log("ShowWalkThrough() [in] showSlideUp=" + showSlideUp + ", [in] watchName=" + watchName);

            WatchIFReceptor.Instance.ShowWalkThrough(Forms.Context, WatchNameExtend.GetName(watchName), showSlideUp);

            return null;
        }

        /// <summary>
        /// スマートフォンアプリに登録されている時刻情報を時計に送る
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="timeZoneMinute">タイムゾーン</param>
        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            Log("SendAppDate() [in] date=" + date + ", [in] timeZoneMinute=" + timeZoneMinute);

            // The date goes through ConvertNativeDate, so its components are sent as UTC values
            // whatever its Kind is.
            WatchIFReceptor.Instance.SendAppDate(
                        ConvertNativeDate(date),
                        timeZoneMinute);
        }

        /// <summary>
        /// 接続状態に関連するポップアップを表示する
        /// </summary>
        /// <param name="connectMessages"></param>
        /// <param name="isClose"></param>
        public void ConnectionOperationPopup(ConnectMessages connectMessages, bool isClose)
        {
            // connectMessages must not be null, because reading its Title below would throw.
            Log("ConnectionOperationPopup() [in] connectMessages=" + connectMessages);
            Log("    connectMessages.Title=" + connectMessages.Title);
            Log("    connectMessages.Detail=" + connectMessages.Detail);
            Log("    connectMessages.ButtonTitleOK=" + connectMessages.ButtonTitleOK);
            Log("    connectMessages.ButtonTitleNG=" + connectMessages.ButtonTitleNG);

            // The four texts are copied one by one into the library's own ConnectMessages type,
            // since the library call takes that type and not the shared one.
            Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.ConnectMessages message = new Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.ConnectMessages()
            {
                Title = connectMessages.Title,
                Detail = connectMessages.Detail,
                ButtonTitleOK = connectMessages.ButtonTitleOK,
                ButtonTitleNG = connectMessages.ButtonTitleNG
            };

            WatchIFReceptor.Instance.ConnectionOperationPopup(message, //表示したいコネクトメッセージ
                isClose);
        }

        /// <summary>
        /// 連動データ受信を上書き防止状態かを返す
        /// </summary>
        public void IsDisplayed()
        {
            // The answer does not come back from this method. It arrives later through the
            // OnIsDisplayedResult event. Only the action is given, so the adapter has no shared
            // observer to call.
            mIsDisplayedCallback = new NativeEXTFrogManIsDisplayedOutput(null, (bool isDisplayed) =>
            {
                Log("IsDisplayed()");
                Log("  callback:");
                Log("    isDisplayed=" + isDisplayed);

                OnIsDisplayedResult(this, new OnIsDisplayedResultEventArgs()
                {
                    IsDisplayed = isDisplayed
                });
            });

            WatchIFReceptor.Instance.IsDisplayed(mIsDisplayedCallback);
        }

        /// <summary>
        /// 潮情報取得完了を通知し、取得できたかどうかを同時に通知する
        /// </summary>
        /// <param name="result">潮情報取得の結果</param>
        /// <param name="watchIdentifier">WatchName</param>
        public void OnTideDataReuslts(bool result, string watchIdentifier)
        {
            // The bool is passed as the matching Java Boolean constant, because the library call
            // takes a Java object here.
            WatchIFReceptor.Instance.OnTideDataResults(result ? Java.Lang.Boolean.True : Java.Lang.Boolean.False, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context.ApplicationContext);
        }

        /// <summary>
        /// 日時情報取得完了を通知し、時刻情報が取得できたかどうかを同時に通知する
        /// </summary>
        public void OnTideAppDateResults(DateTime date, int timeZoneMinute, int dstDiff, int dstRule, bool dstStatus, DateTime dstStart, DateTime dstEnd)
        {
            // A dstStart or dstEnd equal to DateTime.MinValue is sent as a null Java date. Any
            // other value is converted through ConvertNativeDate. This matches
            // ConvertDateToDateTime, which turns a null Java date back into MinValue.
            Java.Util.Date dstStartDate = null;
            Java.Util.Date dstEndDate = null;
            if (!dstStart.Equals(DateTime.MinValue))
            {
                dstStartDate = ConvertNativeDate(dstStart);
            }

            if (!dstEnd.Equals(DateTime.MinValue))
            {
                dstEndDate = ConvertNativeDate(dstEnd);
            }

            WatchIFReceptor.Instance.OnTideAppDateResults(
                ConvertNativeDate(date),
                timeZoneMinute,
                dstDiff,
                dstRule,
                dstStatus,
                dstStartDate,
                dstEndDate);
        }

        /// <summary>
        /// 接続状態を報告する
        /// </summary>
        public void OnWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            // Maps the shared enum onto the library's integer codes: Connected is 2, Disconnected
            // is 1 and Unpaired is 0. Any other enum value leaves status at its initial 0, the
            // same code as Unpaired.
            var status = 0;
            switch (results)
            {
                case ConnectionStatus.Connected:
                    status = 2;
                    break;
                case ConnectionStatus.Disconnected:
                    status = 1;
                    break;
                case ConnectionStatus.Unpaired:
                    status = 0;
                    break;
            }
            WatchIFReceptor.Instance.OnWatchStatus(status, ConvertNativeWatchIdentifier(watchIdentifier), Forms.Context);
        }

        /// <summary>
        /// 潮汐情報設定の開始をWatchIFに通知する
        /// <param name="watchIdentifier">WatchName</param>
        /// </summary>
        public object ShowTideSetting(string watchIdentifier)
        {
            // Only tells the library to open its tide setting screen for the converted identifier.
            // The null return carries no result.
            WatchIFReceptor.Instance.ShowTideSetting(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// ダイビングログ一覧の表示をWatchIFに通知する
        /// <param name="watchIdentifier">WatchName</param>
        /// </summary>
        public object ShowDivingLogList(string watchIdentifier)
        {
            // Same pattern as ShowTideSetting, for the diving log list screen.
            WatchIFReceptor.Instance.ShowDivingLogList(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// ダイビングログ詳細の表示をWatchIFに通知する
        /// <param name="watchIdentifier">WatchName</param>
        /// </summary>
        public object ShowDivingLogDetail(string watchIdentifier)
        {
            // Same pattern again, for the diving log detail screen.
            WatchIFReceptor.Instance.ShowDivingLogDetail(Forms.Context, ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>
        /// ダイビング情報を送る
        /// </summary>
        public void ReceptDivingLog(List<DivingPoint> divingPointList, string watchIdentifier)
        {
            // Builds the library's DivingLogDateList. The device identifier is converted like most
            // outgoing identifiers, and each DivingPoint is copied in input order, with its start
            // and end dates converted through ConvertNativeDate. An empty list sends an empty
            // LogList, while a null list throws in the foreach.
            WatchIFReceptor.DivingLogDateList divingLogDateList = new WatchIFReceptor.DivingLogDateList();
            divingLogDateList.DeviceIdentifier = ConvertNativeWatchIdentifier(watchIdentifier);
            List<WatchIFReceptor.DivingPoint> newDivingPointList = new List<WatchIFReceptor.DivingPoint>();
            foreach (var item in divingPointList)
            {
                WatchIFReceptor.DivingPoint newDivingPoint = new WatchIFReceptor.DivingPoint();
                newDivingPoint.LogId = item.LogId;
                newDivingPoint.LogType = item.LogType;
                newDivingPoint.Start = ConvertNativeDate(item.StartDate);
                newDivingPoint.End = ConvertNativeDate(item.EndDate);

                newDivingPointList.Add(newDivingPoint);
            }
            divingLogDateList.LogList = newDivingPointList;

            WatchIFReceptor.Instance.ReceptDivingLog(
                divingLogDateList,
                Forms.Context);
        }

        /// <summary>
        /// 位置インジケーターガイドダイアログを表示する
        /// </summary>
        /// <returns></returns>
        public object ShowLocationIndicatorDialog(string watchIdentifier)
        {
            // The identifier is only logged here. The library call receives the context alone.
            Log("ShowLocationIndicatorDialog()");
            Log("  param:");
            Log("    context=" + Forms.Context);
            Log("    watchIdentifier=" + ConvertNativeWatchIdentifier(watchIdentifier));

            WatchIFReceptor.Instance.ShowLocationIndicatorDialog(
                Forms.Context
            );

            return null;
        }

        /// <summary>
        /// Foreground service起動とBind
        /// </summary>
        /// <returns></returns>
        public object InitService(EXTFrogManWatchCountObserver observer)
        {
            Log("InitService()");
            Log("  param:");
            Log("    context=" + Forms.Context.ApplicationContext);

            // Raised after the shared observer's GetWatchCount whenever the library asks for the
            // watch count.
            Action action = () =>
            {
                OnGetWatchCount(this, new OnGetWatchCountEventArgs());
            };

            // Uses the application context. Whatever the library returns is logged and handed back
            // unchanged as an object.
            var retManager = WatchIFReceptor.Instance.InitService(Forms.Context.ApplicationContext, new NativeEXTFrogManWatchCountObserver(observer, action));

            Log("  retrurn:");
            Log("    result=" + retManager);
            return retManager;
        }

        /// <summary>
        /// 時計連動設定
        /// </summary>
        /// <returns></returns>
        public void UnregisterService()
        {
            Log("UnregisterService()");
            // Unregistering is done by calling InitService again with a null context and a null
            // observer. The library's return value is discarded.
            WatchIFReceptor.Instance.InitService(null, null);
        }

        /// <summary>
        /// 時計本数取得
        /// </summary>
        /// <param name="watchCount"></param>

        public void OnWatchCountResults(int watchCount)
        {
            Log("OnWatchCountResults()");
            // Passes the count straight through to the library, together with the current Forms
            // context.
            WatchIFReceptor.Instance.OnWatchCountResults(watchCount, Forms.Context);
        }

        /// <summary>
        /// WatchIF表示
        /// </summary>
        /// <param name="watchIdentifier">WatchIdentifier</param>
        /// <returns></returns>
        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            Log("ShowDisplayMapSetting()");
            Log("  param:");
            Log("    parent=" + Forms.Context);

            var context = Forms.Context;
            // Unlike the other Show methods, the identifier is passed as given, without
            // ConvertNativeWatchIdentifier. The virtual watch identifier therefore reaches the
            // library unchanged here.
            WatchIFReceptor.Instance.ShowDisplayMapSetting(context, watchIdentifier);

            return null;
        }

        /// <summary>
        /// Replaces the virtual watch identifier stored by LibraryInitialize with the fixed string
        /// DUMMY_DEVICE_ID and returns any other identifier unchanged. Example: if the stored
        /// identifier is "V1", an input of "V1" becomes DUMMY_DEVICE_ID and "W2" stays "W2". A null
        /// input never matches and comes back null.
        /// </summary>
        private static string ConvertNativeWatchIdentifier(string watchIdentifier)
        {
            // 仮想時計判定
            if (sVirtualWatchIdentifier != null && sVirtualWatchIdentifier.Equals(watchIdentifier))
            {
                return "DUMMY_DEVICE_ID";
            }
            return watchIdentifier;
        }

        /// <summary>
        /// C# の DateTimeKind.Utc を Date に変換する.
        /// </summary>
        private static Date ConvertNativeDate(DateTime date)
        {
            // The DateTime components are read as they are and placed in a UTC calendar, so the
            // Kind is ignored: a local 09:00 becomes 09:00 UTC. GetInstance starts from the
            // current instant, so every field down to the millisecond is set below to leave
            // nothing of the current time behind.
            var calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone("UTC"));
            calendar.Set(CalendarField.Year, date.Year);
            // Java calendar months count from 0, so month 3 is stored as 2. ConvertDateToDateTime
            // adds the 1 back.
            calendar.Set(CalendarField.Month, (date.Month - 1));
            calendar.Set(CalendarField.Date, date.Day);
            calendar.Set(CalendarField.HourOfDay, date.Hour);
            calendar.Set(CalendarField.Minute, date.Minute);
            calendar.Set(CalendarField.Second, date.Second);
            calendar.Set(CalendarField.Millisecond, date.Millisecond);
            return calendar.Time;
        }

        /// <summary>
        /// Reverses ConvertNativeDate by reading each field from a UTC calendar and building a
        /// DateTime of Kind Utc. A null date gives DateTime.MinValue, the same value
        /// OnTideAppDateResults treats as no date.
        /// </summary>
        private static DateTime ConvertDateToDateTime(Date date)
        {
            Log("ConvertDateToDateTime() [in] date=" + date);

            if (date != null)
            {
                var calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone("UTC"), Locale.Uk);

                Log("    get instance: instance=" + calendar);

                calendar.Time = date;

                var year = calendar.Get(CalendarField.Year);
                var month = calendar.Get(CalendarField.Month);
                var day = calendar.Get(CalendarField.Date);
                var hour = calendar.Get(CalendarField.HourOfDay);
                var minute = calendar.Get(CalendarField.Minute);
                var second = calendar.Get(CalendarField.Second);
                var millisec = calendar.Get(CalendarField.Millisecond);

                Log("      year=" + year);
                Log("      month=" + month);
                Log("      day=" + day);
                Log("      hour=" + hour);
                Log("      minute=" + minute);
                Log("      second=" + second);
                Log("      millisec=" + millisec);

                // month + 1 turns the 0-based Java month back into 1 to 12. For example, a
                // calendar month of 11 becomes 12.
                var dateTime = new DateTime(year, month + 1, day, hour, minute, second, millisec, DateTimeKind.Utc);

                Log("ConvertDateToDateTime() [out] dateTime=" + dateTime.ToString(System.Globalization.CultureInfo.InvariantCulture));

                return dateTime;
            }

            Log("ConvertDateToDateTime() [out] dateTime=" + DateTime.MinValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DateTime.MinValue;
        }

        /// <summary>
        /// Receives tide data from the library as a Java object and copies it into the shared
        /// TideData type. The same copy goes first to the shared observer and then to the action
        /// that raises SendTideDataRequest. Either one may be null, in which case it is skipped.
        /// </summary>
        class NativeEXTFrogManTideObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManTideObserver
        {

            private readonly EXTFrogManTideObserver mObserver;
            private readonly Action<TideData> mAction;

            public NativeEXTFrogManTideObserver(EXTFrogManTideObserver observer, Action<TideData> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void SendTideData(Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.TideData tideData)
            {
                var cityName = tideData.CityName;
                var dstDiff = tideData.DstDiff;
                var timeDiff = tideData.TimeDiff;
                var latitude = tideData.Latitude;
                var longitude = tideData.Longitude;
                var highTideHour = tideData.HighTideHour;
                var highTideMinute = tideData.HighTideMinute;
                var dstRule = tideData.DstRule;
                var dstStatus = tideData.DstStatus;
                var portListId = tideData.PortListId;
                var portId = tideData.PortId;
                var pointType = tideData.PointType;
                // A null date from the library becomes DateTime.MinValue here.
                var tideDate = ConvertDateToDateTime(tideData.Date);

                var nativeTideData = new TideData();

                nativeTideData.CityName = cityName;
                // Some fields change name on the way: TimeDiff becomes TimeZone (narrowed to int),
                // PortListId becomes PortListNo and Date becomes HighTideUTCDate. The high-tide
                // hour and minute are cast to uint.
                nativeTideData.TimeZone = (int)timeDiff;
                nativeTideData.DSTDiff = dstDiff;
                nativeTideData.DSTRule = dstRule;
                nativeTideData.Dst = dstStatus;

                nativeTideData.Latitude = latitude;
                nativeTideData.Longitude = longitude;
                nativeTideData.HighTideHour = (uint)highTideHour;
                nativeTideData.HighTideMinute = (uint)highTideMinute;
                nativeTideData.PortListNo = portListId;
                nativeTideData.PortId = portId;
                nativeTideData.HighTideUTCDate = tideDate;
                nativeTideData.PointType = pointType;

                // The shared observer runs before the event, and both receive the same TideData
                // instance.
                mObserver?.SendTideData(nativeTideData);

                mAction?.Invoke(nativeTideData);
            }
        }

        /// <summary>
        /// Forwards the library's position request to the shared observer and then to the action
        /// that raises GetTideAppDateRequest. Both receive the same latitude and longitude.
        /// </summary>
        class NativeEXTFrogManTideAppDateObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManTideAppDateObserver
        {
            private readonly EXTFrogManTideAppDateObserver mObserver;
            private readonly Action<double, double> mAction;

            public NativeEXTFrogManTideAppDateObserver(EXTFrogManTideAppDateObserver observer, Action<double, double> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void GetTideAppDate(double latitude, double longitude)
            {
                mObserver?.GetTideAppDate(latitude, longitude);

                mAction?.Invoke(latitude, longitude);
            }
        }

        /// <summary>
        /// Uses the same two-step forwarding for watch status requests, with the string passed
        /// unchanged to both targets.
        /// </summary>
        class NativeEXTFrogManWatchStatusObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManWatchStatusObserver
        {
            private readonly EXTFrogManWatchStatusObserver mObserver;
            private readonly Action<string> mAction;

            public NativeEXTFrogManWatchStatusObserver(EXTFrogManWatchStatusObserver observer, Action<string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void GetWatchStatus(string watchState)
            {
                mObserver?.GetWatchStatus(watchState);

                mAction?.Invoke(watchState);
            }
        }


        /// <summary>
        /// Used only by InitService. It logs the library's request for the watch count and then
        /// forwards it to the shared observer and then the action.
        /// </summary>
        class NativeEXTFrogManWatchCountObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManWatchCountObserver
        {
            private readonly EXTFrogManWatchCountObserver mObserver;
            private readonly Action mAction;

            public NativeEXTFrogManWatchCountObserver(EXTFrogManWatchCountObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void GetWatchCount()
            {
                Log("GetWatchCount()");
                mObserver?.GetWatchCount();

                mAction?.Invoke();
            }
        }

        /// <summary>
        /// Holds the six adapters built in LibraryInitialize and exposes each one through the
        /// property the library's interface reads, so a single object registers them all. While the
        /// group is referenced, the adapters it holds stay referenced too.
        /// </summary>
        class NativeEXTFrogManObserverGroup : Java.Lang.Object, WatchIFReceptor.IEXTFrogManObserverGroup
        {

            private readonly NativeEXTFrogManTideObserver mNativeTideObserver;
            private readonly NativeEXTFrogManTideAppDateObserver mNativeTideAppDateObserver;
            private readonly NativeEXTFrogManWatchStatusObserver mNativeWatchStatusObserver;
            private readonly NativeEXTFrogManWatchIFObserver mNativeWatchObserver;
            private readonly NativeEXTFrogManWatchConnectionObserver mNativeWatchConnectionObserver;
            private readonly NativeEXTFrogManLocationIndicatorGuideObserver mNativeLocationIndicatorGuideObserver;

            public NativeEXTFrogManObserverGroup(
                NativeEXTFrogManTideObserver tideObserver,
                NativeEXTFrogManTideAppDateObserver tideAppDateObserver,
                NativeEXTFrogManWatchStatusObserver watchStatusObserver,
                NativeEXTFrogManWatchIFObserver watchObserver,
                NativeEXTFrogManWatchConnectionObserver watchConnectionObserver,
                NativeEXTFrogManLocationIndicatorGuideObserver locationIndicatorGuideObserver)
            {
                mNativeTideObserver = tideObserver;
                mNativeTideAppDateObserver = tideAppDateObserver;
                mNativeWatchStatusObserver = watchStatusObserver;
                mNativeWatchObserver = watchObserver;
                mNativeWatchConnectionObserver = watchConnectionObserver;
                mNativeLocationIndicatorGuideObserver = locationIndicatorGuideObserver;
            }

            public WatchIFReceptor.IEXTFrogManTideAppDateObserver TideAppDateObserver
            {
                get
                {
                    return mNativeTideAppDateObserver;
                }
            }

            public WatchIFReceptor.IEXTFrogManTideObserver TideObserver
			{
                get
                {
                    return mNativeTideObserver;
                }
            }

            public WatchIFReceptor.IEXTFrogManWatchStatusObserver WatchStatusObserver
            {
                get
                {
                    return mNativeWatchStatusObserver;
                }
            }

            public WatchIFReceptor.IEXTFrogManWatchConnectionObserver WatchConnectionObserver
            {
                get
                {
                    return mNativeWatchConnectionObserver;
                }
            }

            public WatchIFReceptor.IEXTFrogManWatchIFObserver WatchIFObserver
            {
                get
                {
                    return mNativeWatchObserver;
                }
            }

            public WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver LocationIndicatorGuideObserver
            {
                get
                {
                    return mNativeLocationIndicatorGuideObserver;
                }
            }
        }

		/// <summary>
		/// Has no action, so these callbacks reach only the shared observer and raise no event on
		/// AndroidFrogMan.
		/// </summary>
		class NativeEXTFrogManWatchIFObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManWatchIFObserver
        {
            private readonly EXTFrogManWatchIFObserver mObserver;

            public NativeEXTFrogManWatchIFObserver(EXTFrogManWatchIFObserver observer)
            {
                mObserver = observer;
            }

            public void OnWatchConnection(Java.Lang.Boolean connect)
            {
                // Comparing against Java Boolean.True turns both a null connect and False into
                // false.
                mObserver?.OnWatchConnection(Java.Lang.Boolean.True.Equals(connect));
            }

            public void SendGoogleAnalyticsScreenName(string screenName)
            {
                mObserver?.SendGoogleAnalyticsScreenName(screenName);
            }
            
        }

		/// <summary>
		/// Forwards KeepConnection to the shared observer and then runs the action that raises
		/// OnKeepConnection.
		/// </summary>
		class NativeEXTFrogManWatchConnectionObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManWatchConnectionObserver
        {
            private readonly EXTFrogManWatchConnectionObserver mObserver;
            private readonly Action mAction;

            public NativeEXTFrogManWatchConnectionObserver(EXTFrogManWatchConnectionObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void KeepConnection()
            {
                mObserver?.KeepConnection();

                mAction?.Invoke();
            }
        }

		class NativeEXTFrogManLocationIndicatorGuideObserver : Java.Lang.Object, WatchIFReceptor.IEXTFrogManLocationIndicatorGuideObserver
        {
            private readonly EXTFrogManLocationIndicatorGuideObserver mObserver;
            private readonly Action<string, bool> mAction;

            public NativeEXTFrogManLocationIndicatorGuideObserver(EXTFrogManLocationIndicatorGuideObserver observer, Action<string, bool> action)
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

                // The shared observer receives the identifier after ConvertNativeWatchIdentifier.
                // The action, and so ShowLocationIndicatorGuideRequest, receives it as the library
                // sent it.
                mObserver?.ShouldShowLocationIndicatorGuide(ConvertNativeWatchIdentifier(watchId), isShowGuide);

                mAction?.Invoke(watchId, isShowGuide);
            }
        }




        /// <summary>
        /// Output adapter used by SendHomeMenuData. Setting Cancel to true makes both callbacks
        /// return without calling their actions, and either action may also be null.
        /// </summary>
        class NativeWatchIFReceptorOutput : Java.Lang.Object, WatchIFReceptor.IWatchIFReceptorOutput
        {
            private readonly Action<WatchIFReceptor.TopDivingLog> mTopDivingLogObserver;
            private readonly Action<bool> mSetDisplayedObserver;

            public bool Cancel { get; set; } = false;

            public NativeWatchIFReceptorOutput(Action<WatchIFReceptor.TopDivingLog> topDivingLogObserver, Action<bool> setDisplayedObserver)
            {
                mTopDivingLogObserver = topDivingLogObserver;
                mSetDisplayedObserver = setDisplayedObserver;
            }

            public void SetTopDivingLog(WatchIFReceptor.TopDivingLog divingLog)
            {
                if (!Cancel)
                {
                    mTopDivingLogObserver?.Invoke(divingLog);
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

        /// <summary>
        /// Adapter for IsDisplayed. It calls the optional shared observer and then the action, both
        /// with the same flag. IsDisplayed passes a null observer, so in that path only the action
        /// runs.
        /// </summary>
        class NativeEXTFrogManIsDisplayedOutput : Java.Lang.Object, WatchIFReceptor.IIsDisplayedOutput
        {
            private readonly IsDisplayedOutput mObserver;
            private readonly Action<bool> mAction;

            public NativeEXTFrogManIsDisplayedOutput(IsDisplayedOutput observer, Action<bool> action)
            {
                mObserver = observer;
                mAction = action;
            }

            public void SetIsDisplayed(bool isDisplay)
            {
                mObserver?.SetIsDisplayed(isDisplay);
                mAction?.Invoke(isDisplay);
            }
        }

    }
}
