/*
 * Connects the shared step-tracker interface to the Android native watch library. Calls from
 * shared code are logged, converted into the library's Java-side types and forwarded to the
 * WatchIFReceptor singleton, usually together with the current Forms context. Calls coming back
 * from the library land on private Java.Lang.Object wrapper classes. These copy the data into
 * shared types, pass it to the app-supplied observer and then raise the matching C# event.
 * LibraryInitialize must run first, because it stores the virtual watch identifier in static state
 * that ConvertNativeWatchIdentifier reads, and it registers the group of wrappers with the
 * library. SendActivityHomeMenuData is the one blocking call: it waits on a ConditionVariable
 * until the library answers through a callback object.
 */
using Android.OS;
using SyvoVik.StepTracker.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using WatchIFReceptor = Com.Dordario.Obvalix2.Ext.Steptracker.Xamarin.WatchIFReceptor;
using AndroidContext = Android.Content.Context;

[assembly: Xamarin.Forms.Dependency(typeof(SyvoVik.Droid.StepTracker.AndroidStepTracker))]

namespace SyvoVik.Droid.StepTracker
{
    /// <summary>
    /// AndroidStepTracker
    /// StepTrackerアンドロイド側の処理を提供する
    /// </summary>
    public class AndroidStepTracker : IStepTracker
    {
        /// <summary>仮想ウォッチの識別番号</summary>
        static string sVirtualWatchIdentifier;

        /// <summary>表示状態確認用コールバック</summary>
        NativeWatchIFReceptorOutput mIsDisplayedCallback;

        /// <summary>インターバルタイマ反映要求イベント</summary>
        public event EventHandler<IntervalTimerDataRequestEventArgs> IntervalTimerDataRequest = (sender, e) => { };

        /// <summary>ストップウォッチ反映要求イベント</summary>
        public event EventHandler<StopWatchDataRequestEventArgs> StopWatchDataRequest = (sender, e) => { };

        /// <summary>プロフィール設定反映要求イベント</summary>
        public event EventHandler<SettingDataRequestEventArgs> SettingDataRequest = (sender, e) => { };

        /// <summary>WatchStatus要求イベント</summary>
        public event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest = (sender, e) => { };

        /// <summary>表示状況通知イベント</summary>
        public event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (sender, e) => { };

        /// <summary>KeepConnection呼び出しイベント</summary>
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = (sender, e) => { };

        /// <summary>ウォッチ台数取得イベント</summary>
        public event EventHandler<OnGetWatchCountEventArgs> OnGetWatchCount = (sender, e) => { };

        /// <summary>ログ出力</summary>
        /// <param name="message">メッセージ</param>
        private static void Log(string message)
        {
            // Writes at debug level to the Android log under one fixed tag, so messages from this
            // class and from its nested wrapper classes can be filtered together. It is static, so
            // the nested classes can call it without holding a reference to the tracker.
            Android.Util.Log.Debug("AndroidStepTracker", message);
        }

        #region IStepTracker IF

        /// <summary>ライブラリ初期化処理</summary>
        public void LibraryInitialize(EXTStepTrackerWatchIFObserver watchObserver, EXTStepTrackerIntervalTimerObserver intervalTimerObserver, EXTStepTrackerStopWatchObserver stopWatchObserver, EXTStepTrackerSettingObserver settingObserver, EXTStepTrackerWatchStatusObserver watchStatusObserver, EXTStepTrackerWatchConnectionObserver watchConnectionObserver, string virtualWatchIdentifier)
        {
            // Stored first because ConvertNativeWatchIdentifier, which the nested wrappers also
            // call, reads this static field. A later call replaces the value for every instance.
            // Until this runs the field is null, and every identifier passes through the
            // conversion unchanged.
            sVirtualWatchIdentifier = virtualWatchIdentifier;

            // インターバルタイマ反映要求イベント
            Action<IntervalData, string> intervalTimerDataRequestAction = (intervaldata, watchId) =>
            {
                // Each of these lambdas captures this instance, so the wrappers built from them
                // raise events on the tracker that initialized the library. Every event starts
                // with a no-op handler, so raising it works even when nobody has subscribed.
                IntervalTimerDataRequest?.Invoke(this,
                    new IntervalTimerDataRequestEventArgs()
                    {
                        IntervalData = intervaldata,
                        WatchIdentifier = watchId
                    }
                );
            };

            // ストップウォッチ反映要求イベント
            Action<StopWatchData, string> stopwatchDataRequestAction = (stopwatchdata, watchId) =>
            {
                // Same pattern for stopwatch data. The wrapper's GetStopWatchData hands over its
                // copied StopWatchData together with the watch id exactly as the library sent it.
                StopWatchDataRequest?.Invoke(this,
                    new StopWatchDataRequestEventArgs()
                    {
                        StopWatchData = stopwatchdata,
                        WatchIdentifier = watchId
                    }
                );
            };

            // プロフィール設定反映要求イベント
            Action<ProfileSetting> settingDataRequestAction = (profile) =>
            {
                // These event arguments carry only the profile setting. The watch id that the
                // library supplied reaches the app observer but is not passed on here.
                SettingDataRequest?.Invoke(this,
                    new SettingDataRequestEventArgs()
                    {
                        ProfileSetting = profile
                    }
                );
            };

            // WatchStatus要求イベント
            Action<string> watchStatusRequestAction = (id) =>
            {
                // Raised after the app's watch-status observer has run, with the identifier
                // exactly as the library passed it.
                GetWatchStatusRequest?.Invoke(this,
                    new WatchStatusRequestEventArgs()
                    {
                        WatchIdentifier = id
                    }
                );
            };

            // KeepConnection呼び出しイベント
            Action keepConnectionAction = () =>
            {
                // Carries no data. It only signals that the library called KeepConnection, and it
                // runs after the app observer's own KeepConnection.
                OnKeepConnection?.Invoke(this,
                    new OnKeepConnectionEventArgs()
                );
            };

            // EXTStepTrackerWatchIFObserver
            NativeEXTStepTrackerWatchIFObserver nativeWatchObserver = new NativeEXTStepTrackerWatchIFObserver(watchObserver);

            // EXTStepTrackerIntervalTimerObserver
            NativeEXTStepTrackerIntervalTimerObserver nativeIntervalTimerObserver = new NativeEXTStepTrackerIntervalTimerObserver(intervalTimerObserver, intervalTimerDataRequestAction);

            // EXTStepTrackerStopWatchObserver
            NativeEXTStepTrackerStopWatchObserver nativeStopWatchObserver = new NativeEXTStepTrackerStopWatchObserver(stopWatchObserver, stopwatchDataRequestAction);

            // EXTStepTrackerSettingObserver
            NativeEXTStepTrackerSettingObserver nativeSettingObserver = new NativeEXTStepTrackerSettingObserver(settingObserver, settingDataRequestAction);

            // EXTStepTrackerWatchStatusObserver
            NativeEXTStepTrackerWatchStatusObserver nativeWatchStatusObserver = new NativeEXTStepTrackerWatchStatusObserver(watchStatusObserver, watchStatusRequestAction);

            // EXTStepTrackerWatchConnectionObserver
            NativeEXTStepTrackerWatchConnectionObserver nativeWatchConnectionObserver = new NativeEXTStepTrackerWatchConnectionObserver(watchConnectionObserver, keepConnectionAction);

            // AndroidContext
            AndroidContext nativeContext = Forms.Context.ApplicationContext;

            // IEXTStepTrackerObserverGroup
            WatchIFReceptor.IEXTStepTrackerObserverGroup observerGroup = new NativeObserverGroup(nativeWatchObserver,
                                                                                 nativeIntervalTimerObserver,
                                                                                 nativeStopWatchObserver,
                                                                                 nativeSettingObserver,
                                                                                 nativeWatchStatusObserver,
                                                                                 nativeWatchConnectionObserver);


            #region Log

            // ログ出力
            Log("LibraryInitialize()");
            // Six wrappers make up the group. Five of them pair an app observer with one of the
            // lambdas above; the watch-interface wrapper takes only its observer and raises no
            // event.
            Log("  param:");
            // The library is initialized with the application context. Under Android rules that
            // context outlives any single activity, unlike the Forms.Context passed by the Show
            // methods below.
            Log("    context="
                           + nativeContext);
            // After logging, the group goes to the library singleton, which from then on calls
            // back into these wrappers. This is the only place where the six observers are
            // attached, so calling LibraryInitialize again registers a new set.
            Log("    EXTStepTrackerObserverGroup="
                           + observerGroup);

            #endregion

            // ライブラリ初期化処理
            WatchIFReceptor.Instance
                .LibraryInitialize(nativeContext,
                                   observerGroup
                );
        }

        /// <summary>アクティビティ：ホームメニューを開く</summary>
        /// <param name="watchIdentifier">ウォッチID（仮想ウォッチの場合はnull）</param>
        /// <return>WatchIFReceptor.Output</return>
        public WatchIFReceptorOutput SendActivityHomeMenuData(string watchIdentifier)
        {
            // Starts as an empty result, but the callback replaces it before the return, because
            // the return comes after Block.
            WatchIFReceptorOutput output = new WatchIFReceptorOutput();

            // Created closed, so Block below waits until the callback opens it. This turns the
            // library's callback style into a plain return value.
            ConditionVariable cv = new ConditionVariable(false);
            // Converted once and reused for both the log and the library call. The stored virtual
            // watch id becomes the fixed demo identifier, and null stays null.
            string nativeWatchIdentifier = ConvertNativeWatchIdentifier(watchIdentifier);
            // Only the data callback is supplied. The displayed callback is null, so a
            // SetDisplayed call on this object does nothing. Cancel is never set on this object,
            // so SetStepTrackerAllData always reaches the lambda.
            NativeWatchIFReceptorOutput receptorOutput = new NativeWatchIFReceptorOutput((result) =>
            {
                // The result is stored before Open, so the waiting call returns with the library's
                // value. Opening a ConditionVariable that is already open has no further effect.
                output = result;
                cv.Open();
            }, null);

            #region Log

            // ログ出力
            Log("SendActivityHomeMenuData()");
            Log("  param:");
            Log("    deviceIdentifier="
                            + nativeWatchIdentifier);
            Log("    WatchIFReceptorOutput="
                            + receptorOutput);

            #endregion

            // ホームメニューデータ送信
            WatchIFReceptor.Instance.SendActivityHomeMenuData(nativeWatchIdentifier, receptorOutput);

            // Block has no timeout, so this method returns only after the library calls
            // SetStepTrackerAllData on receptorOutput. If that callback already ran inside the
            // send call, the variable is open and Block returns at once.
            cv.Block();

            // The result holds StepTrackerTop, IntervalData and StopwatchData, each with its own
            // Invalid flag set by the callback, plus the two difference flags.
            return output;
        }

        /// <summary>１週間一覧画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowActivityCalendarData(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowActivityCalendarData()");
            // Each Show method follows the same pattern. It logs, then forwards the current Forms
            // context, the converted identifier and the watch name as the string from
            // WatchNameExtend.GetName, and always returns null.
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // ConvertNativeWatchIdentifier runs again here instead of reusing the logged value. It
            // is only a comparison with the static field, so both calls give the same string
            // unless LibraryInitialize runs in between.
            WatchIFReceptor.Instance.ShowActivityCalendarData(Forms.Context,
                                                              ConvertNativeWatchIdentifier(watchIdentifier),
                                                              WatchNameExtend.GetName(watchName));
            // Always null on Android, so callers must not expect a result object from this method.
            return null;
        }

        /// <summary>日ごと一覧画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowActivityCalendarDetailData(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowActivityCalendarDetailData()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // Takes the same arguments as the weekly calendar call; only the library method
            // differs.
            WatchIFReceptor.Instance.ShowActivityCalendarDetailData(Forms.Context,
                                                                    ConvertNativeWatchIdentifier(watchIdentifier),
                                                                    WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>インターバルタイマー一覧画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowIntervalList(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowIntervalList()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // The watch name enum reaches the library only as the string from
            // WatchNameExtend.GetName, never as the enum value.
            WatchIFReceptor.Instance.ShowIntervalList(Forms.Context,
                                                      ConvertNativeWatchIdentifier(watchIdentifier),
                                                      WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>
        /// 設定したインターバルタイマーの値を表示する
        /// </summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowIntervalDetail(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowIntervalDetail()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // Opens the library's interval detail screen with the same converted id and name
            // string as ShowIntervalList.
            WatchIFReceptor.Instance.ShowIntervalDetail(Forms.Context,
                                                        ConvertNativeWatchIdentifier(watchIdentifier),
                                                        WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>
        /// Check The Different Dialog
        /// </summary>
        /// <param name="watchIdentifier">The Watch Identifier</param>
        public object ShowIntervaDifferenceDialog(string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("ShowIntervaDifferenceDialog()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));

            #endregion

            // Unlike most Show methods, this one passes no watch name, only the context and the
            // converted identifier.
            WatchIFReceptor.Instance.ShowIntervaDifferenceDialog(Forms.Context,
                                                                 ConvertNativeWatchIdentifier(watchIdentifier));
            return null;
        }

        /// <summary>ストップウォッチ設定画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowStopWatchSetting(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowStopWatchSetting()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // Stopwatch setting screen, with the same context, converted identifier and name
            // string as the other Show methods.
            WatchIFReceptor.Instance.ShowStopWatchSetting(Forms.Context,
                                                          ConvertNativeWatchIdentifier(watchIdentifier),
                                                          WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>ストップウォッチログ一覧画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public object ShowStopWatchLog(string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("ShowStopWatchLog()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));

            #endregion

            // Stopwatch log and stopwatch dialog take only the converted identifier besides the
            // context.
            WatchIFReceptor.Instance.ShowStopWatchLog(Forms.Context,
                                                      ConvertNativeWatchIdentifier(watchIdentifier));

            return null;
        }

        /// <summary>ストップウォッチ画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public object ShowStopWatchDialog(string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("ShowStopWatchDialog()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));

            #endregion

            WatchIFReceptor.Instance.ShowStopWatchDialog(Forms.Context,
                                                         ConvertNativeWatchIdentifier(watchIdentifier));

            return null;
        }

        /// <summary>歩数情報解説画面を表示する</summary>
        /// <param name="showSlideUp">SlideUp画面の表示状態(true：SlideUp有、false：SlideUp無)</param>
        /// <param name="callSetting">設定画面からの呼び出し状態(true：設定画面からの遷移、false：設定以外の画面からの遷移)</param>
        public object ShowWalkThrough(bool showSlideUp, bool callSetting)
        {

            #region Log

            // ログ出力
            Log("ShowWalkThrough()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    showSlideUp="
                           + showSlideUp.ToString());
            Log("    callSetting="
                           + callSetting.ToString());

            #endregion

            // No watch identifier is involved, so no conversion is needed. Both flags are passed
            // through unchanged.
            WatchIFReceptor.Instance.ShowWalkThrough(Forms.Context,
                                                     showSlideUp,
                                                     callSetting);

            return null;
        }

        /// <summary>SNSシェアログ一覧画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public object ShowShareLog(string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("ShowShareLog()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));

            #endregion

            // Share log screen for the converted identifier, with the same fixed null result.
            WatchIFReceptor.Instance.ShowShareLog(Forms.Context,
                                                  ConvertNativeWatchIdentifier(watchIdentifier));

            return null;
        }

        /// <summary>プロフィール設定画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowProfileSetting(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowProfileSetting()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // Profile setting screen, with the converted identifier and watch name string.
            WatchIFReceptor.Instance.ShowProfileSetting(Forms.Context,
                                                        ConvertNativeWatchIdentifier(watchIdentifier),
                                                        WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>FirstTime画面を表示する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <param name="watchName">ウォッチ名</param>
        public object ShowFirstTimeDialog(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            #region Log

            // ログ出力
            Log("ShowFirstTimeDialog()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);
            Log("    watchIdentifier="
                           + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    watchName="
                           + WatchNameExtend.GetName(watchName));

            #endregion

            // First-time dialog, with the converted identifier and watch name string.
            WatchIFReceptor.Instance.ShowFirstTimeDialog(Forms.Context,
                                                         ConvertNativeWatchIdentifier(watchIdentifier),
                                                         WatchNameExtend.GetName(watchName));
            return null;
        }

        /// <summary>アプリ日付送信</summary>
        /// <param name="date">日付</param>
        /// <param name="timeZoneMinute">タイムゾーン(分単位)</param>
        public void SendAppDate(System.DateTime date, int timeZoneMinute)
        {
            // Starts as null so that DateTime.MinValue, which here means no date, reaches the
            // library as a null Java date instead of a date in year 1.
            Java.Util.Date nativeDate = null;
            if (!date.Equals(DateTime.MinValue))
            {
                // The DateTime's fields are read as UTC whatever its Kind. For example, a value
                // whose clock fields read 09:30:00 becomes 09:30:00 UTC.
                nativeDate = ConvertNativeDate(date);
            }

            #region Log

            // ログ出力
            Log("SendAppDate()");
            Log("  param:");
            Log("    date="
                            + nativeDate);
            Log("    timeZoneMinute="
                            + timeZoneMinute);

            #endregion

            // The offset travels as a separate count of minutes and is not applied to nativeDate.
            // For example, a zone nine hours ahead of UTC is passed as 540.
            WatchIFReceptor.Instance.SendAppDate(nativeDate, timeZoneMinute);
        }

        /// <summary>CasioCOnnect操作ポップアップ表示</summary>
        /// <param name="title">タイトル</param>
        /// <param name="detail">詳細</param>
        /// <param name="buttonTitleOK">ボタンタイトルOK</param>
        /// <param name="buttonTitleNG">ボタンタイトルNG</param>
        public void ConnectionOperationPopup(string title, string detail, string buttonTitleOK, string buttonTitleNG)
        {
            // Builds the popup texts in the library's message type. All four strings are copied as
            // given, including any that are null.
            WatchIFReceptor.ConnectMessages message = new WatchIFReceptor.ConnectMessages();
            message.ButtonTitleNG = buttonTitleNG;
            message.ButtonTitleOK = buttonTitleOK;
            message.Detail = detail;
            message.Title = title;

            #region Log

            // ログ出力
            Log("ConnectionOperationPopup()");
            Log("  param:");
            Log("    message="
                            + message);
            Log("    isClose="
                            + false);

            #endregion

            // The false flag asks the library to show the popup. DismissConnectionOperationPopup
            // calls the same library method with true.
            WatchIFReceptor.Instance.ConnectionOperationPopup(message, false);
        }

        /// <summary> CasioConnect操作ポップアップ非表示</summary>
        public void DismissConnectionOperationPopup()
        {
            // Closing still requires a message object, so an empty one is sent with its text
            // fields left at their defaults.
            WatchIFReceptor.ConnectMessages message = new WatchIFReceptor.ConnectMessages();

            #region Log

            // ログ出力
            Log("DismissConnectionOperationPopup()");
            Log("  param:");
            Log("    message="
                            + message);
            Log("    isClose="
                            + true);

            #endregion

            // true selects closing the popup instead of showing it.
            WatchIFReceptor.Instance.ConnectionOperationPopup(message, true);
        }

        /// <summary>何もしない（常にfalseを返す）</summary>
        public bool FinishedLaunching(object app, object options)
        {
            // Returns false without reading any argument. Only the shared interface requires this
            // member on Android.
            return false;
        }

        /// <summary>何もしない（常にfalseを返す）</summary>
        public bool OpenURL(object app, object url, object options)
        {
            return false;
        }

        /// <summary>インターバルアラート設定値受け取り結果を送信する</summary>
        /// <param name="results">true：設定成功　false：設定失敗</param>
        /// <param name="watchIdentifier">ウォッチID</param>
        public void OnIntervalTimerDataResults(bool results, string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("OnIntervalTimerDataResults()");
            Log("  param:");
            Log("    results="
                         + results);
            Log("    deviceIdentifier="
                         + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                         + Forms.Context);

            #endregion

            // Reports back to the library whether the interval settings were accepted, together
            // with the converted id and the activity-level Forms.Context.
            WatchIFReceptor.Instance.OnIntervalTimerDataReuslts(results,
                                                                ConvertNativeWatchIdentifier(watchIdentifier),
                                                                Forms.Context);
        }

        /// <summary>インターバルタイマ情報セット</summary>
        /// <param name="intervalData">Interval情報</param>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public void SendIntervalTimerData(IntervalData intervalData, string watchIdentifier)
        {
            #region Log

            // The shared object is logged before conversion. intervalData must not be null,
            // because the copy below reads each of its properties.
            Log("SendIntervalTimerData() [in] intervalData="
                        + intervalData
                        + ", watchIdentifier="
                        + watchIdentifier);

            #endregion

            // The library needs its own IntervalData type, so fourteen values are copied one by
            // one: the title, the set count, five item ids, five item values and the two time
            // totals. A field added to either type also needs adding here and in the reverse
            // copies in GetIntervalTimerData and SetStepTrackerAllData.
            WatchIFReceptor.IntervalData intervalDataToNative = new WatchIFReceptor.IntervalData();

            intervalDataToNative.Title = intervalData.Title;
            intervalDataToNative.SetCount = intervalData.SetCount;
            intervalDataToNative.Item1Id = intervalData.Item1Id;
            intervalDataToNative.Item2Id = intervalData.Item2Id;
            intervalDataToNative.Item3Id = intervalData.Item3Id;
            intervalDataToNative.Item4Id = intervalData.Item4Id;
            intervalDataToNative.Item5Id = intervalData.Item5Id;
            intervalDataToNative.Item1Val = intervalData.Item1Val;
            intervalDataToNative.Item2Val = intervalData.Item2Val;
            intervalDataToNative.Item3Val = intervalData.Item3Val;
            intervalDataToNative.Item4Val = intervalData.Item4Val;
            intervalDataToNative.Item5Val = intervalData.Item5Val;
            intervalDataToNative.TotalTime = intervalData.TotalTime;
            intervalDataToNative.GrossTime = intervalData.GrossTime;

            #region Log

            Log("SendIntervalTimerData()");
            Log("  param:");
            Log("    interval="
                            + intervalDataToNative);
            Log("    deviceIdentifier="
                            + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                            + Forms.Context);

            #endregion

            // Sends the copied interval settings with the converted identifier and the current
            // Forms context.
            WatchIFReceptor.Instance.SendIntervalTimerData(intervalDataToNative,
                                                           ConvertNativeWatchIdentifier(watchIdentifier),
                                                           Forms.Context);
        }

        /// <summary>心拍情報受け取り処理</summary>
        /// <param name="exerciseHourLog">ExerciseHourLog情報</param>
        /// <param name="exerciseDailyLog">ExerciseDailyLog情報</param>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public void SendStepTrackerDataResults(List<ExerciseHourLog> exerciseHourLog, List<ExerciseDailyLog> exerciseDailyLog, string watchIdentifier)
        {
            // Hourly logs are rebuilt in the library's type in the same order. Each entry copies
            // five step counters plus Exercise and Option. An empty list gives an empty result,
            // and a null list throws when foreach starts.
            var hourList = new List<WatchIFReceptor.ExerciseHourLog>();
            foreach (var hour in exerciseHourLog)
            {
                var d = new WatchIFReceptor.ExerciseHourLog();
                d.Step0 = hour.Step0;
                d.Step1 = hour.Step1;
                d.Step2 = hour.Step2;
                d.Step3 = hour.Step3;
                d.Step4 = hour.Step4;
                d.Exercise = hour.Exercise;
                d.Option = hour.Option;
                hourList.Add(d);
            }
            // Daily entries carry only the daily step and exercise totals, again in input order.
            var dailyList = new List<WatchIFReceptor.ExerciseDailyLog>();
            foreach (var day in exerciseDailyLog)
            {
                var d = new WatchIFReceptor.ExerciseDailyLog();
                d.StepDaily = day.StepDaily;
                d.ExerciseDaily = day.ExerciseDaily;
                dailyList.Add(d);
            }

            #region Log

            // ログ出力
            Log("SendStepTrackerDataResults()");
            Log("  param:");
            Log("    hourList="
                         + hourList);
            Log("    dailyList="
                         + dailyList);
            Log("    deviceIdentifier="
                         + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                         + Forms.Context);

            #endregion

            // Both rebuilt lists go to the library together, with the converted identifier and the
            // current Forms context.
            WatchIFReceptor.Instance.SendStepTrackerDataResults(hourList,
                                                                dailyList,
                                                                ConvertNativeWatchIdentifier(watchIdentifier),
                                                                Forms.Context);
        }

        /// <summary>ストップウォッチ動作確認結果を送信する</summary>
        /// <param name="results">true：OK　false：NG</param>
        /// <param name="watchIdentifier">ウォッチID</param>
        public void OnStopWatchDataResults(bool results, string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("OnStopWatchDataResults()");
            Log("  param:");
            Log("    results="
                         + results);
            Log("    deviceIdentifier="
                         + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                         + Forms.Context);

            #endregion

            // Reports the stopwatch check result to the library, with the converted identifier and
            // the current Forms context.
            WatchIFReceptor.Instance.OnStopWatchDataReuslts(results,
                                                            ConvertNativeWatchIdentifier(watchIdentifier),
                                                            Forms.Context);
        }

        /// <summary>StopWatchData情報セット</summary>
        /// <param name="stopWatchData">StopWatchData情報</param>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public void SendStopWatchData(StopWatchData stopWatchData, string watchIdentifier)
        {
            // Twelve values are copied: ten item values, the total time and the Enable flag.
            // GetStopWatchData and SetStepTrackerAllData copy the same fields in the other
            // direction.
            WatchIFReceptor.StopWatchData stopWatchDataToNative = new WatchIFReceptor.StopWatchData();

            stopWatchDataToNative.Item1Val = stopWatchData.Item1Val;
            stopWatchDataToNative.Item2Val = stopWatchData.Item2Val;
            stopWatchDataToNative.Item3Val = stopWatchData.Item3Val;
            stopWatchDataToNative.Item4Val = stopWatchData.Item4Val;
            stopWatchDataToNative.Item5Val = stopWatchData.Item5Val;
            stopWatchDataToNative.Item6Val = stopWatchData.Item6Val;
            stopWatchDataToNative.Item7Val = stopWatchData.Item7Val;
            stopWatchDataToNative.Item8Val = stopWatchData.Item8Val;
            stopWatchDataToNative.Item9Val = stopWatchData.Item9Val;
            stopWatchDataToNative.Item10Val = stopWatchData.Item10Val;
            stopWatchDataToNative.TotalTime = stopWatchData.TotalTime;
            stopWatchDataToNative.Enable = stopWatchData.Enable;

            #region Log

            // ログ出力
            Log("SendStopWatchData()");
            Log("  param:");
            Log("    stopwatch="
                        + stopWatchDataToNative);
            Log("    deviceIdentifier="
                        + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                        + Forms.Context);

            #endregion

            WatchIFReceptor.Instance.SendStopWatchData(stopWatchDataToNative,
                                                       ConvertNativeWatchIdentifier(watchIdentifier),
                                                       Forms.Context);
        }

        /// <summary>スプリットデータ送信</summary>
        /// <param name="stopWatchLogData">StopWatchLogData情報</param>
        /// <param name="watchIdentifier">デバイス識別子</param>
        public void SendStopWatchLogData(List<StopWatchLogData> stopWatchLogData, string watchIdentifier)
        {
            // Each shared log becomes one library StopWatchLog with a converted start date and a
            // nested list of split details. The order of logs and of splits is kept.
            List<WatchIFReceptor.StopWatchLog> stopWatchLog = new List<WatchIFReceptor.StopWatchLog>();
            foreach (StopWatchLogData logData in stopWatchLogData)
            {
                StopWatchLogData log = logData;
                WatchIFReceptor.StopWatchLog itemLog = new WatchIFReceptor.StopWatchLog();

                #region StartDate ⇒ Java.Util.Date型に変換

                // MinValue marks a log without a start time and is sent as null. Any other value
                // goes through the UTC field conversion, so a start whose fields read 07:15:30.250
                // reaches the library as 07:15:30.250 UTC.
                if (log.StartDate.Equals(DateTime.MinValue))
                {
                    itemLog.StartDate = null;
                }
                else
                {
                    itemLog.StartDate = ConvertNativeDate(log.StartDate);
                }

                #endregion

                // SplitDetail 要素操作
                List<WatchIFReceptor.StopWatchLogDetail> splitDetailList = new List<WatchIFReceptor.StopWatchLogDetail>();
                // SplitList must not be null; an empty list gives an empty SplitDetail list.
                // SplitNo and SplitDate are copied without any conversion.
                foreach (SplitData logDetail in log.SplitList)
                {
                    WatchIFReceptor.StopWatchLogDetail detail = new WatchIFReceptor.StopWatchLogDetail();
                    detail.SplitNo = logDetail.SplitNo;
                    detail.SplitDate = logDetail.SplitDate;
                    splitDetailList.Add(detail);
                }
                itemLog.SplitDetail = splitDetailList;

                stopWatchLog.Add(itemLog);
            }

            #region Log

            // ログ出力
            Log("SendStopWatchLogData()");
            Log("  param:");
            Log("    log="
                            + stopWatchLog);
            Log("    deviceIdentifier="
                            + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                            + Forms.Context);

            #endregion

            WatchIFReceptor.Instance.SendStopWatchLogData(stopWatchLog,
                                                          ConvertNativeWatchIdentifier(watchIdentifier),
                                                          Forms.Context);
        }

        /// <summary>プロフィール設定 受け取り結果を送信する</summary>
        /// <param name="unitSetting">true：設定成功　false：設定失敗</param>
        /// <param name="watchIdentifier">ウォッチID</param>
        public void OnSettingDataResults(bool unitSetting, string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("OnSettingDataResults()");
            Log("  param:");
            Log("    unitSetting="
                        + unitSetting);
            Log("    deviceIdentifier="
                        + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                        + Forms.Context);

            #endregion

            // unitSetting is the success flag for the profile settings. It goes back to the
            // library with the converted identifier.
            WatchIFReceptor.Instance.OnSettingDataResults(unitSetting,
                                                          ConvertNativeWatchIdentifier(watchIdentifier),
                                                          Forms.Context);
        }

        /// <summary>WatchStatus 受け取り結果を送信する</summary>
        /// <param name="results">ConnectionStatus</param>
        /// <param name="watchIdentifier">ウォッチID</param>
        public void OnWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("OnWatchStatus()");
            Log("  param:");
            Log("    results="
                        + results);
            Log("    deviceIdentifier="
                        + ConvertNativeWatchIdentifier(watchIdentifier));
            Log("    context="
                        + Forms.Context);

            #endregion

            // ConnectionStatus is cast to int, so the library receives the enum's numeric value
            // and not its name.
            WatchIFReceptor.Instance.OnWatchStatus((int)results,

                                                   ConvertNativeWatchIdentifier(watchIdentifier),
                                                   Forms.Context);
        }

        /// <summary>サービスを初期化する</summary>
        /// <param name="observer">監視コールバック</param>
        /// <return>STWLocalManager</return>
        public object InitService(EXTStepTrackerWatchCountObserver observer)
        {
            #region Log

            // Like LibraryInitialize, this call uses the application context rather than the
            // activity-level Forms.Context.
            Log("InitService()");
            Log("  param:");
            Log("    context="
                           + Forms.Context.ApplicationContext);

            #endregion

            // When the library asks for the watch count, the wrapper first calls the app
            // observer's GetWatchCount and then this lambda. The lambda raises OnGetWatchCount on
            // this instance with empty arguments.
            NativeEXTStepTrackerWatchCountObserver nativeObserver = new NativeEXTStepTrackerWatchCountObserver(observer, () =>
            {
                // 監視イベント
                OnGetWatchCount?.Invoke(this,
                    new OnGetWatchCountEventArgs()
                );
            });
            // The manager returned by the library is passed back unchanged, typed as object.
            // Android callers can cast it back to STWLocalManager.
            WatchIFReceptor.STWLocalManager localManager =
                WatchIFReceptor.Instance.InitService(Forms.Context.ApplicationContext, nativeObserver);

            #region Log

            Log("  retrurn:");
            Log("    result="
                           + localManager);

            #endregion

            return localManager;
        }

        /// <summary>サービスの登録を解除する</summary>
        public void UnregisterService()
        {
            #region Log

            Log("UnregisterService()");

            #endregion

            // Unregistering reuses InitService with a null context and a null observer, and the
            // manager it returns is discarded.
            WatchIFReceptor.Instance.InitService(null, null);
        }

        /// <summary>
        /// SNSActivityの表示
        /// </summary>
        /// <param name="intent">SSS送信用Intent</param>
        /// <param name="watchIdentifier">Watch Identifier</param>
        /// <param name="apiDataId">Api Data Id</param>
        public object ShowSNSActivity(object intent, string watchIdentifier, object apiDataId)
        {
            #region Log

            Log("ShowSNSActivity()");
            Log("  param:");
            Log("    intent="
                           + intent);
            Log("    context="
                           + Forms.Context);

            #endregion

            // The intent parameter is cast to Android.Content.Intent, so an object of any other
            // type throws InvalidCastException. A null intent stays null and is passed on.
            WatchIFReceptor.Instance.ShowSNSActivity(Forms.Context, (Android.Content.Intent)intent);
            return null;
        }

        /// <summary>
        /// SNSIntervalActivityの表示
        /// </summary>
        /// <param name="intent">SSS送信用Intent</param>
        /// <param name="watchIdentifier">Watch Identifier</param>
        /// <param name="apiDataId">Api Data Id</param>
        public object ShowSNSInterval(object intent, string watchIdentifier, object apiDataId)
        {
            #region Log

            Log("ShowSNSInterval()");
            Log("  param:");
            Log("    intent="
                           + intent);
            Log("    context="
                           + Forms.Context);

            #endregion

            // Same cast and call pattern as ShowSNSActivity, aimed at the library's interval
            // sharing screen.
            WatchIFReceptor.Instance.ShowSNSInterval(Forms.Context, (Android.Content.Intent)intent);
            return null;
        }

        /// <summary>ILS(Depth Map)設定画面の表示</summary>
        /// <param name="watchIdentifier">Watch Identifier</param>
        public object ShowDisplayMapSetting(string watchIdentifier)
        {
            #region Log

            // ログ出力
            Log("ShowDisplayMapSetting()");
            Log("  param:");
            Log("    parent="
                           + Forms.Context);

            #endregion

            // The identifier is passed as received, without the virtual-watch conversion that the
            // other Show methods apply.
            WatchIFReceptor.Instance.ShowDisplayMapSetting(Forms.Context, watchIdentifier);
            return null;
        }

        /// <summary>
        /// ネイティブ側画面表示状況の確認
        /// </summary>
        public void IsDisplayed()
        {
            // An earlier request may still be waiting for its answer. Marking its callback
            // cancelled makes both callbacks on that old object do nothing, so only the newest
            // request can raise OnIsDisplayedResult.
            if (mIsDisplayedCallback != null)
            {
                mIsDisplayedCallback.Cancel = true;
            }

            // Only the displayed callback is supplied. The object is kept in the field so that the
            // next IsDisplayed call can cancel it.
            mIsDisplayedCallback = new NativeWatchIFReceptorOutput(null, (isDisplayed) =>
            {
                #region Log

                Log("OnIsDisplayedResult()");
                Log("  return:");
                Log("    isDisplayed="
                               + isDisplayed);

                #endregion

                // 表示状況通知イベント
                OnIsDisplayedResult?.Invoke(this,
                    new OnIsDisplayedResultEventArgs()
                    {
                        IsDisplayed = isDisplayed
                    }
                );
            });


            #region Log

            Log("IsDisplayed()");
            Log("  param:");
            Log("    receptorOutput="
                           + mIsDisplayedCallback);

            #endregion

            // The library answers by calling SetDisplayed on this object. The result arrives later
            // through the OnIsDisplayedResult event, not as a return value.
            WatchIFReceptor.Instance.IsDisplayed(mIsDisplayedCallback);
        }

        /// <summary>ウォッチ台数を送信する</summary>
        /// <param name="watchCount">ウォッチ台数</param>
        public void OnWatchCountResults(int watchCount)
        {
            #region Log

            // ログ出力
            Log("OnWatchCountResults()");

            #endregion

            // Passes the count and the current Forms context to the library; no identifier is
            // involved.
            WatchIFReceptor.Instance.OnWatchCountResults(watchCount, Forms.Context);
        }

        #endregion

        #region 補助メソッド

        /// <summary>仮想ウォッチの場合はネイティブのデバイス識別子に変換する</summary>
        /// <param name="watchIdentifier">デバイス識別子</param>
        /// <return>ネイティブのデバイス識別子</return>
        private static string ConvertNativeWatchIdentifier(string watchIdentifier)
        {
            // Returns the fixed demo string for the stored virtual watch id and every other value
            // unchanged. With a stored id of V1, V1 becomes DEMO_DEVICE_ID and W2 stays W2. A null
            // input stays null, because Equals(null) is false. Before LibraryInitialize has stored
            // an id, every input passes through.
            if (sVirtualWatchIdentifier != null
                && sVirtualWatchIdentifier.Equals(watchIdentifier))
            {
                return "DEMO_DEVICE_ID";
            }
            return watchIdentifier;
        }

        /// <summary>DateTime型をJava.Util.Date型に変換する</summary>
        /// <param name="date">日付</param>
        /// <return>Java.Util.Date</return>
        private static Java.Util.Date ConvertNativeDate(DateTime date)
        {
            // MinValue stands for no date and yields null, matching the checks its callers make
            // themselves.
            if (date.Equals(DateTime.MinValue))
            {
                return null;
            }
            // GetInstance starts at the current time. Every field down to milliseconds is
            // overwritten below, so nothing of that current time remains. The UTC zone makes the
            // result a UTC instant.
            Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone("UTC"), Java.Util.Locale.Uk);

            // 和暦を使用しないようにカレンダーの全項目を設定する
            calendar.Set(Java.Util.CalendarField.Year, date.Year);
            // Java Calendar months count from zero, so March (3) is stored as 2.
            // ConvertDateToDateTime adds the one back.
            calendar.Set(Java.Util.CalendarField.Month, date.Month - 1);
            calendar.Set(Java.Util.CalendarField.DayOfMonth, date.Day);
            // HourOfDay is the 0 to 23 field, matching DateTime.Hour. The Hour field would be the
            // 12-hour clock.
            calendar.Set(Java.Util.CalendarField.HourOfDay, date.Hour);
            calendar.Set(Java.Util.CalendarField.Minute, date.Minute);
            calendar.Set(Java.Util.CalendarField.Second, date.Second);
            calendar.Set(Java.Util.CalendarField.Millisecond, date.Millisecond);

            // Time builds the instant from the fields set above. DateTime.Kind is never consulted,
            // so a local value and a UTC value with the same fields give the same instant.
            return calendar.Time;
        }

        /// <summary>Java.Util.Date型をDateTime型に変換する</summary>
        /// <param name="date">Java.Util.Date</param>
        /// <return>日付</return>
        private static DateTime ConvertDateToDateTime(Java.Util.Date date)
        {
            #region Log

            Log("ConvertDateToDateTime() [in] date="
                         + date);

            #endregion

            // A null Java date maps to DateTime.MinValue, the same marker that ConvertNativeDate
            // turns back into null.
            if (date != null)
            {
                // Uses the same UTC calendar setup as ConvertNativeDate, so the fields read back
                // are the UTC fields of the instant. A round trip through both methods keeps every
                // field from year to millisecond.
                Java.Util.Calendar cal = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.GetTimeZone("UTC"), Java.Util.Locale.Uk);

                #region Log

                Log("    get instance: instance="
                            + cal);

                #endregion

                // Loads the instant into the calendar. The Get calls below then split it into UTC
                // fields.
                cal.Time = date;

                int year = cal.Get(Java.Util.CalendarField.Year);
                // Zero-based month, corrected by adding one when the DateTime is built.
                int month = cal.Get(Java.Util.CalendarField.Month);
                int day = cal.Get(Java.Util.CalendarField.DayOfMonth);
                int hour = cal.Get(Java.Util.CalendarField.HourOfDay);
                int minute = cal.Get(Java.Util.CalendarField.Minute);
                int second = cal.Get(Java.Util.CalendarField.Second);
                int millisecond = cal.Get(Java.Util.CalendarField.Millisecond);

                #region Log

                Log("      year="
                            + year);
                Log("      month="
                            + month);
                Log("      day="
                            + day);
                Log("      hour="
                            + hour);
                Log("      minute="
                            + minute);
                Log("      second="
                            + second);
                Log("      millisec="
                            + millisecond);

                #endregion
                // The result is marked Utc. A Java month field of 0 becomes DateTime month 1, and
                // 11 becomes 12. An out-of-range field would make the DateTime constructor throw.
                DateTime dateTime = new DateTime(year, month + 1, day, hour, minute, second, millisecond, DateTimeKind.Utc);
                #region Log
                Log("ConvertDateToDateTime() [out] dateTime="
                             + dateTime.ToString(CultureInfo.InvariantCulture));

                #endregion

                return dateTime;
            }
            #region Log
            Log("ConvertDateToDateTime() [out] dateTime="
                         + DateTime.MinValue.ToString(CultureInfo.InvariantCulture));

            #endregion
            // No date given, so the MinValue marker is returned.
            return DateTime.MinValue;
        }
        #endregion

        #region インナークラス

        /// <summary>
        /// NativeObserverGroup
        /// Nativeへ渡すIEXTStepTrackerObserverGroupを実装したクラス
        /// </summary>
        private class NativeObserverGroup
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerObserverGroup
        {
            /// <summary>EXTStepTrackerWatchIFObserver</summary>
            private readonly NativeEXTStepTrackerWatchIFObserver mNativeWatchObserver;

            /// <summary>EXTStepTrackerIntervalTimerObserver</summary>
            private readonly NativeEXTStepTrackerIntervalTimerObserver mNativeIntervalTimerObserver;

            /// <summary>EXTStepTrackerStopWatchObserver</summary>
            private readonly NativeEXTStepTrackerStopWatchObserver mNativeStopWatchObserver;

            /// <summary>EXTStepTrackerSettingObserver</summary>
            private readonly NativeEXTStepTrackerSettingObserver mNativeSettingObserver;

            /// <summary>EXTStepTrackerWatchStatusObserver</summary>
            private readonly NativeEXTStepTrackerWatchStatusObserver mNativeWatchStatusObserver;

            /// <summary>EXTStepTrackerWatchConnectionObserver</summary>
            private readonly NativeEXTStepTrackerWatchConnectionObserver mNativeWatchConnectionObserver;

            /// <summary>EXTStepTrackerWatchIFObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerWatchIFObserver WatchIFObserver
            {
                // Each getter hands the library one wrapper, typed as the library's interface. The
                // fields are readonly, so the group always returns the wrappers it was built with.
                get { return mNativeWatchObserver; }
            }

            /// <summary>EXTStepTrackerIntervalTimerObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerIntervalTimerObserver IntervalTimerObserver
            {
                get { return mNativeIntervalTimerObserver; }
            }

            /// <summary>EXTStepTrackerStopWatchObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerStopWatchObserver StopWatchObserver
            {
                get { return mNativeStopWatchObserver; }
            }

            /// <summary>EXTStepTrackerSettingObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerSettingObserver SettingObserver
            {
                get { return mNativeSettingObserver; }
            }

            /// <summary>EXTStepTrackerWatchStatusObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerWatchStatusObserver WatchStatusObserver
            {
                get { return mNativeWatchStatusObserver; }
            }

            /// <summary>EXTStepTrackerWatchConnectionObserver</summary>
            public WatchIFReceptor.IEXTStepTrackerWatchConnectionObserver WatchConnectionObserver
            {
                get { return mNativeWatchConnectionObserver; }
            }

            /// <summary>コンストラクタ</summary>
            /// <param name="watchObserver">EXTStepTrackerWatchIFObserver</param>
            /// <param name="intervalTimerObserver">NativeEXTStepTrackerIntervalTimerObserver</param>
            /// <param name="stopWatchObserver">NativeEXTStepTrackerStopWatchObserver</param>
            /// <param name="settingObserver">NativeEXTStepTrackerSettingObserver</param>
            /// <param name="watchStatusObserver">NativeEXTStepTrackerWatchStatusObserver</param>
            /// <param name="watchConnectionObserver">NativeEXTStepTrackerWatchConnectionObserver</param>
            public NativeObserverGroup(NativeEXTStepTrackerWatchIFObserver watchObserver,
                                                    NativeEXTStepTrackerIntervalTimerObserver intervalTimerObserver,
                                                    NativeEXTStepTrackerStopWatchObserver stopWatchObserver,
                                                    NativeEXTStepTrackerSettingObserver settingObserver,
                                                    NativeEXTStepTrackerWatchStatusObserver watchStatusObserver,
                                                    NativeEXTStepTrackerWatchConnectionObserver watchConnectionObserver)
            {
                // Stores the six wrappers exactly as given. A null argument would be returned as
                // null by the matching getter.
                mNativeWatchObserver = watchObserver;
                mNativeIntervalTimerObserver = intervalTimerObserver;
                mNativeStopWatchObserver = stopWatchObserver;
                mNativeSettingObserver = settingObserver;
                mNativeWatchStatusObserver = watchStatusObserver;
                mNativeWatchConnectionObserver = watchConnectionObserver;
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerWatchIFObserver
        /// Nativeへ渡すEXTStepTrackerWatchIFObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerWatchIFObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerWatchIFObserver
        {
            /// <summary>EXTStepTrackerWatchIFObserver</summary>
            private readonly EXTStepTrackerWatchIFObserver mObserver;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerWatchIFObserver</param>
            public NativeEXTStepTrackerWatchIFObserver(EXTStepTrackerWatchIFObserver observer)
            {
                // The app observer may be null. The forwarding calls below use ?. so that a null
                // observer simply receives nothing.
                mObserver = observer;
            }

            /// <summary>
            /// ウォッチ接続中か否かを取得する
            /// trueで接続中 falseで切断中
            /// Nativeから呼ばれる関係でjavaの型を利用している
            /// </summary>
            /// <param name="connection">接続状態</param>
            public void OnWatchConnection(Java.Lang.Boolean connection)
            {
                #region Log

                Log("OnWatchConnection()");
                Log("  receive:");
                Log("    connection="
                               + connection);

                #endregion

                // The Java Boolean is compared with Boolean.True, so only a true value reports a
                // connection and false reports a disconnection.
                mObserver?.OnWatchConnection(connection.Equals(Java.Lang.Boolean.True));
            }

            /// <summary>ストップウォッチログ一覧画面、カロリー情報画面GA送信処理</summary>
            /// <param name="screenName">画面名称</param>
            public void SendGoogleAnalyticsScreenName(string screenName)
            {
                #region Log

                Log("SendGoogleAnalyticsScreenName()");
                Log("  receive:");
                Log("    screenName="
                               + screenName);

                #endregion

                // The screen name is forwarded unchanged, and no C# event is raised for this
                // callback.
                mObserver?.SendGoogleAnalyticsScreenName(screenName);
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerIntervalTimerObserver
        /// Nativeへ渡すEXTStepTrackerIntervalTimerObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerIntervalTimerObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerIntervalTimerObserver
        {
            /// <summary>EXTStepTrackerIntervalTimerObserver</summary>
            private readonly EXTStepTrackerIntervalTimerObserver mObserver;
            /// <summary>
            /// Supplied by LibraryInitialize; it raises IntervalTimerDataRequest on the tracker
            /// that built this wrapper.
            /// </summary>
            private readonly Action<IntervalData, string> mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerIntervalTimerObserver</param>
            public NativeEXTStepTrackerIntervalTimerObserver(EXTStepTrackerIntervalTimerObserver observer, Action<IntervalData, string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>アプリ→ウォッチ：インターバルタイマー情報送信処理</summary>
            /// <param name="interval">インターバルタイマー情報</param>
            /// <param name="watchId">ウォッチID(仮想ウォッチの場合はnull)</param>
            public void GetIntervalTimerData(WatchIFReceptor.IntervalData interval, string watchId)
            {
                #region Log

                Log("GetIntervalTimerData()");
                Log("  receive:");
                Log("    interval="
                               + interval);
                // A null interval is allowed here, so the field logging is guarded.
                if (interval != null)
                {
                    Log("      totalTime="
                                   + interval.TotalTime);
                    Log("      grossTime="
                                   + interval.GrossTime);
                }
                Log("    watchId="
                               + watchId);

                #endregion

                // A new IntervalData is always produced. For a null interval it keeps its default
                // values, so both receivers get an object and never null.
                IntervalData setData = new IntervalData();

                if (interval != null)
                {
                    setData.Title = interval.Title;
                    setData.SetCount = interval.SetCount;
                    setData.Item1Id = interval.Item1Id;
                    setData.Item2Id = interval.Item2Id;
                    setData.Item3Id = interval.Item3Id;
                    setData.Item4Id = interval.Item4Id;
                    setData.Item5Id = interval.Item5Id;
                    setData.Item1Val = interval.Item1Val;
                    setData.Item2Val = interval.Item2Val;
                    setData.Item3Val = interval.Item3Val;
                    setData.Item4Val = interval.Item4Val;
                    setData.Item5Val = interval.Item5Val;
                    setData.TotalTime = interval.TotalTime;
                    setData.GrossTime = interval.GrossTime;
                }

                // The app observer receives the identifier after virtual-watch conversion, while
                // the event gets it exactly as the library sent it. The observer always runs
                // before the event.
                mObserver?.GetIntervalTimerData(setData, ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(setData, watchId);
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerStopWatchObserver
        /// Nativeへ渡すEXTStepTrackerStopWatchObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerStopWatchObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerStopWatchObserver
        {
            /// <summary>EXTStepTrackerStopWatchObserver</summary>
            private readonly EXTStepTrackerStopWatchObserver mObserver;
            /// <summary>
            /// Supplied by LibraryInitialize; it raises StopWatchDataRequest.
            /// </summary>
            private readonly Action<StopWatchData, string> mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerStopWatchObserver</param>
            public NativeEXTStepTrackerStopWatchObserver(EXTStepTrackerStopWatchObserver observer, Action<StopWatchData, string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>アプリ→ウォッチ：ストップウォッチ情報送信処理</summary>
            /// <param name="stopwatch">ストップウォッチ情報</param>
            /// <param name="watchId">ウォッチID(仮想ウォッチの場合はnull)</param>
            public void GetStopWatchData(WatchIFReceptor.StopWatchData stopwatch, string watchId)
            {
                #region Log

                Log("GetStopWatchData()");
                Log("  receive:");
                Log("    stopwatch="
                               + stopwatch);
                if (stopwatch != null)
                {
                    Log("      totalTime="
                                   + stopwatch.TotalTime);
                }
                Log("    watchId="
                               + watchId);

                #endregion

                // As with intervals, a null stopwatch yields a default StopWatchData instead of
                // null.
                StopWatchData setData = new StopWatchData();

                if (stopwatch != null)
                {
                    setData.Item1Val = stopwatch.Item1Val;
                    setData.Item2Val = stopwatch.Item2Val;
                    setData.Item3Val = stopwatch.Item3Val;
                    setData.Item4Val = stopwatch.Item4Val;
                    setData.Item5Val = stopwatch.Item5Val;
                    setData.Item6Val = stopwatch.Item6Val;
                    setData.Item7Val = stopwatch.Item7Val;
                    setData.Item8Val = stopwatch.Item8Val;
                    setData.Item9Val = stopwatch.Item9Val;
                    setData.Item10Val = stopwatch.Item10Val;
                    setData.TotalTime = stopwatch.TotalTime;
                    setData.Enable = stopwatch.Enable;
                }

                // The converted id goes to the observer first, then the raw id goes to the event.
                mObserver?.GetStopWatchData(setData, ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(setData, watchId);
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerSettingObserver
        /// Nativeへ渡すEXTStepTrackerSettingObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerSettingObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerSettingObserver
        {
            /// <summary>EXTStepTrackerSettingObserver</summary>
            private readonly EXTStepTrackerSettingObserver mObserver;
            /// <summary>
            /// Raises SettingDataRequest. It takes only the setting, not the watch id.
            /// </summary>
            private readonly Action<ProfileSetting> mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerSettingObserver</param>
            public NativeEXTStepTrackerSettingObserver(EXTStepTrackerSettingObserver observer, Action<ProfileSetting> action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>アプリ→ウォッチ：個人設定送信処理</summary>
            /// <param name="profile">プロフィール設定</param>
            /// <param name="watchId">ウォッチID(仮想ウォッチの場合はnull)</param>
            public void GetSettingData(WatchIFReceptor.ProfileSetting profile, string watchId)
            {
                #region Log

                Log("GetSettingData()");
                Log("  receive:");
                Log("    profile="
                               + profile);
                Log("    watchId="
                               + watchId);

                #endregion

                // Only GoalStep, Weight and Height are copied. With a null profile, an object with
                // default values is sent.
                ProfileSetting setData = new ProfileSetting();

                if (profile != null)
                {
                    setData.GoalStep = profile.GoalStep;
                    // Weight and Height pass through an explicit int cast. If the library value is
                    // fractional, the fraction is dropped, so 62.8 becomes 62.
                    setData.Weight = (int)profile.Weight;
                    setData.Height = (int)profile.Height;
                }

                // The app observer's OnSettingDataResults gets the setting with the converted
                // identifier. The event then gets the setting alone.
                mObserver?.OnSettingDataResults(setData, ConvertNativeWatchIdentifier(watchId));
                mAction?.Invoke(setData);
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerWatchStatusObserver
        /// Nativeへ渡すEXTStepTrackerWatchStatusObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerWatchStatusObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerWatchStatusObserver
        {
            /// <summary>EXTStepTrackerWatchStatusObserver</summary>
            private readonly EXTStepTrackerWatchStatusObserver mObserver;
            /// <summary>
            /// Raises GetWatchStatusRequest with the identifier string.
            /// </summary>
            private readonly Action<String> mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerWatchStatusObserver</param>
            public NativeEXTStepTrackerWatchStatusObserver(EXTStepTrackerWatchStatusObserver observer, Action<string> action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>ウォッチ稼動状態確認送信処理</summary>
            /// <param name="watchId">ウォッチID(仮想ウォッチの場合はnull)</param>
            public void GetWatchStatus(string watchId)
            {
                #region Log

                Log("GetWatchStatus()");
                Log("  receive:");
                Log("    watchId="
                               + watchId);

                #endregion

                // Here the app observer gets the raw watchId without conversion, and the event
                // gets the same value afterwards.
                mObserver?.GetWatchStatus(watchId);
                mAction?.Invoke(watchId);
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerWatchConnectionObserver
        /// Nativeへ渡すEXTStepTrackerWatchConnectionObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerWatchConnectionObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerWatchConnectionObserver
        {
            /// <summary>EXTStepTrackerWatchConnectionObserver</summary>
            private readonly EXTStepTrackerWatchConnectionObserver mObserver;
            /// <summary>
            /// Raises OnKeepConnection; it takes no arguments.
            /// </summary>
            private readonly Action mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerWatchConnectionObserver</param>
            public NativeEXTStepTrackerWatchConnectionObserver(EXTStepTrackerWatchConnectionObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>ネイティブからのKeepConnection呼び出し処理</summary>
            public void KeepConnection()
            {
                #region Log

                Log("KeepConnection()");

                #endregion

                // App observer first, then the event.
                mObserver?.KeepConnection();
                mAction?.Invoke();
            }
        }

        /// <summary>
        /// NativeWatchIFReceptorOutput
        /// Nativeへ渡すIWatchIFReceptorOutputを実装したクラス
        /// Nativeから呼ばれる関係でjavaの型を利用している
        /// </summary>
        private class NativeWatchIFReceptorOutput
            : Java.Lang.Object, WatchIFReceptor.IWatchIFReceptorOutput
        {
            /// <summary>コールバック呼び出し中止中フラグ</summary>
            public bool Cancel
            {
                // Set by IsDisplayed on the object it is replacing. Once true, both callback
                // methods on this object ignore their calls.
                get;
                set;
            }

            /// <summary>
            /// Result callback for SetStepTrackerAllData. It is null on objects used only for
            /// display checks.
            /// </summary>
            private readonly Action<WatchIFReceptorOutput> mObserver;
            /// <summary>
            /// Callback for SetDisplayed. It is null on the objects used for home menu data.
            /// </summary>
            private readonly Action<bool> mSetDisplayedObserver;

            public NativeWatchIFReceptorOutput(Action<WatchIFReceptorOutput> observer, Action<bool> setDisplayedObserver)
            {
                mObserver = observer;
                mSetDisplayedObserver = setDisplayedObserver;
            }

            /// <summary>ストップウォッチ ストップウォッチ画面初期値取得処理</summary>
            /// <param name="steptracker">StepTrackerData</param>
            /// <param name="interval">インターバルタイマーデータ値（何も測定していない場合、nullを渡す）</param>
            /// <param name="stopwatch">ストップウォッチ値（何も測定していない場合、nullを渡す）</param>
            /// <param name="diffInterval">アプリ保持のインターバルタイマー設定値と取得したインターバルタイマー設定値が異なるか 
            /// （true：違う、false：同じ）</param>
            /// <param name="diffStopwatch">アプリ保持のストップウォッチ設定値と取得したストップウォッチ設定値が異なるか 
            /// （true：違う、false：同じ）</param>
            public void SetStepTrackerAllData(WatchIFReceptor.StepTrackerData steptracker, WatchIFReceptor.IntervalData interval, WatchIFReceptor.StopWatchData stopwatch, Java.Lang.Boolean diffInterval, Java.Lang.Boolean diffStopwatch)
            {
                #region Log

                Log("SetStepTrackerAllData()");
                Log("  receive:");
                Log("    steptracker="
                               + steptracker);
                Log("    interval="
                               + interval);
                if (interval != null)
                {
                    Log("      totalTime="
                                   + interval.TotalTime);
                    Log("      grossTime="
                                   + interval.GrossTime);
                }
                Log("    stopwatch="
                               + stopwatch);
                if (stopwatch != null)
                {
                    Log("      totalTime="
                                   + stopwatch.TotalTime);
                }
                Log("    diffInterval="
                               + diffInterval);
                Log("    diffStopwatch="
                               + diffStopwatch);

                #endregion

                // A cancelled object drops the data completely: no output is built and mObserver
                // is not called.
                if (Cancel != true)
                {
                    // The output is filled in scoped blocks, one per kind of data. Each block
                    // reuses the name setData for its own type.
                    WatchIFReceptorOutput output = new WatchIFReceptorOutput();
                    {
                        StepTrackerTop setData = new StepTrackerTop();
                        // A null steptracker leaves setData at its defaults and marks it Invalid.
                        if (steptracker != null)
                        {
                            if (steptracker.LastUpdate == null)
                            {
                                Log("  GoalSteps=" + steptracker.GoalSteps + ", KCal=" + steptracker.Kcal + ", lastUpdate=" + "null");
                            }
                            else
                            {
                                Log("  GoalSteps=" + steptracker.GoalSteps + ", KCal=" + steptracker.Kcal + ", lastUpdate=" + steptracker.LastUpdate + ", Steps=" + steptracker.Steps);
                            }

                            setData.GoalSteps = steptracker.GoalSteps;
                            setData.KCal = steptracker.Kcal;
                            // A null LastUpdate becomes DateTime.MinValue, the same marker that
                            // ConvertDateToDateTime uses for null.
                            if (steptracker.LastUpdate != null)
                            {
                                setData.LastUpdate = ConvertDateToDateTime(steptracker.LastUpdate);
                            }
                            else
                            {
                                setData.LastUpdate = DateTime.MinValue;
                            }
                            setData.Steps = steptracker.Steps;

                            List<WeeklyCalenderData> weeklyCalenderData = new List<WeeklyCalenderData>();
                            
                            // Data is enumerated as a plain IEnumerable, and each element is cast
                            // to the library's WeeklyCalenderData, so an element of any other type
                            // throws InvalidCastException. Entries keep their order.
                            foreach (WatchIFReceptor.WeeklyCalenderData nativeData in (IEnumerable)steptracker.Data)
                            {
                                Log("    weeklyCalenderData data=" + nativeData.Date + ", KCal=" + nativeData.Kcal + ", Steps=" + nativeData.Steps);
                            
                                WeeklyCalenderData data = new WeeklyCalenderData();
                                // A missing day date also becomes the MinValue marker.
                                if (nativeData.Date != null)
                                {
                                    data.Date = ConvertDateToDateTime(nativeData.Date);
                                }
                                else
                                {
                                    data.Date = DateTime.MinValue;
                                }
                                data.KCal = nativeData.Kcal;
                                data.Steps = nativeData.Steps;
                                weeklyCalenderData.Add(data);
                            }
                            setData.WeeklyData = weeklyCalenderData;

                            // All counters at zero with no update time are treated as no data.
                            // GoalSteps 0, Kcal 0, Steps 0 and a null LastUpdate give Invalid
                            // true, while the same values with GoalSteps 8000 give Invalid false.
                            if (steptracker.GoalSteps == 0
                                && steptracker.Kcal == 0
                                && steptracker.Steps == 0
                                && steptracker.LastUpdate == null)
                            {
                                setData.Invalid = true;

                                Log("    Invalid="
                                            + true);
                            }
                            else
                            {
                                setData.Invalid = false;

                                Log("    Invalid="
                                            + false);
                            }
                        }
                        else
                        {
                            // A missing steptracker also counts as invalid.
                            setData.Invalid = true;

                            Log("    Invalid="
                                        + false);
                        }
                        output.StepTrackerTop = setData;
                    }
                    {
                        // A non-null library interval is copied and marked valid. A null one gives
                        // a default object with Invalid true. The copied fields are the same as in
                        // SendIntervalTimerData.
                        IntervalData setData = new IntervalData();
                        if (interval != null)
                        {
                            setData.Title = interval.Title;
                            setData.SetCount = interval.SetCount;
                            setData.Item1Id = interval.Item1Id;
                            setData.Item2Id = interval.Item2Id;
                            setData.Item3Id = interval.Item3Id;
                            setData.Item4Id = interval.Item4Id;
                            setData.Item5Id = interval.Item5Id;
                            setData.Item1Val = interval.Item1Val;
                            setData.Item2Val = interval.Item2Val;
                            setData.Item3Val = interval.Item3Val;
                            setData.Item4Val = interval.Item4Val;
                            setData.Item5Val = interval.Item5Val;
                            setData.TotalTime = interval.TotalTime;
                            setData.GrossTime = interval.GrossTime;
                            setData.Invalid = false;
                        }
                        else
                        {
                            setData.Invalid = true;
                        }
                        output.IntervalData = setData;
                    }
                    {
                        // The stopwatch part follows the same rule: copy and mark valid when
                        // present, otherwise send a default object marked invalid.
                        StopWatchData setData = new StopWatchData();
                        if (stopwatch != null)
                        {
                            setData.Item1Val = stopwatch.Item1Val;
                            setData.Item2Val = stopwatch.Item2Val;
                            setData.Item3Val = stopwatch.Item3Val;
                            setData.Item4Val = stopwatch.Item4Val;
                            setData.Item5Val = stopwatch.Item5Val;
                            setData.Item6Val = stopwatch.Item6Val;
                            setData.Item7Val = stopwatch.Item7Val;
                            setData.Item8Val = stopwatch.Item8Val;
                            setData.Item9Val = stopwatch.Item9Val;
                            setData.Item10Val = stopwatch.Item10Val;
                            setData.TotalTime = stopwatch.TotalTime;
                            setData.Enable = stopwatch.Enable;
                            setData.Invalid = false;
                        }
                        else
                        {
                            setData.Invalid = true;
                        }
                        output.StopwatchData = setData;
                    }
                    {
                        // Equals is called on Boolean.True rather than on the argument, so a null
                        // flag yields false instead of throwing. Only an explicit true sets a
                        // difference flag.
                        output.IsWatchDataDiffInterval = Java.Lang.Boolean.True.Equals(diffInterval);
                        output.IsWatchDataDiffStopWatch = Java.Lang.Boolean.True.Equals(diffStopwatch);
                    }
                    // Delivered only after all three parts and both flags are set. For
                    // SendActivityHomeMenuData, this call stores the result and opens the waiting
                    // ConditionVariable.
                    mObserver?.Invoke(output);
                }
            }

            /// <summary>
            /// 表示状況の通知
            /// 通知受け取り後、NativeWatchIFReceptorOutputを再設定すること
            /// </summary>
            /// <param name="dsplayrd">true があるか、false：ない</param>
            public void SetDisplayed(bool dsplayrd)
            {
                // Ignored once cancelled, so a late answer to an earlier IsDisplayed call raises
                // nothing. The log lines sit inside the check, so a cancelled callback is not
                // logged either.
                if (Cancel != true)
                {
                    #region Log

                    Log("SetDisplayed()");
                    Log("  receive:");
                    Log("    dsplayrd="
                                   + dsplayrd);

                    #endregion

                    // Null on home-menu objects, where this call therefore does nothing.
                    mSetDisplayedObserver?.Invoke(dsplayrd);
                }
            }
        }

        /// <summary>
        /// NativeEXTStepTrackerWatchCountObserver
        /// Nativeへ渡すIEXTStepTrackerWatchCountObserverを実装したクラス
        /// </summary>
        private class NativeEXTStepTrackerWatchCountObserver
            : Java.Lang.Object, WatchIFReceptor.IEXTStepTrackerWatchCountObserver
        {
            /// <summary>EXTStepTrackerWatchCountObserver</summary>
            private readonly EXTStepTrackerWatchCountObserver mObserver;
            /// <summary>
            /// Supplied by InitService; it raises OnGetWatchCount on that tracker.
            /// </summary>
            private readonly Action mAction;

            /// <summary>コンストラクタ</summary>
            /// <param name="observer">EXTStepTrackerWatchCountObserver</param>
            public NativeEXTStepTrackerWatchCountObserver(EXTStepTrackerWatchCountObserver observer, Action action)
            {
                mObserver = observer;
                mAction = action;
            }

            /// <summary>ウォッチ台数取得処理</summary>
            public void GetWatchCount()
            {
                #region Log

                Log("GetWatchCount()");

                #endregion

                // App observer first, then the action that raises the event.
                mObserver?.GetWatchCount();
                mAction?.Invoke();
            }
        }

        #endregion
    }
}
