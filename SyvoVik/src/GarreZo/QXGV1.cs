/*
 * Exposes a single shared facade over the platform's IQXGV1 implementation, which Xamarin.Forms
 * DependencyService supplies when the instance is built. Calls from shared code go straight down
 * to the native object, mostly on the caller's thread, but ExecHomeMenuOnTP moves to a thread-pool
 * task and UpdateUnknownData to the main thread. Events go the other way: LibraryInitialize first
 * initializes the native library and then attaches relays that re-raise each native event from
 * this facade. Until LibraryInitialize has run, none of the events declared here are raised.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SyvoVik.GarreZo.Native;
using Xamarin.Forms;

namespace SyvoVik.GarreZo
{
    /// <summary>
    /// GSHOCK製品連携クラス
    /// </summary>
    public class QXGV1
    {
        /// <summary>
        /// QXGV1のシングルトンインスタンス
        /// </summary>
        public static QXGV1 Instance { get; } = new QXGV1();

        /// <summary>
        /// Resolved once in the private constructor and never replaced; every method below uses it
        /// without a null check.
        /// </summary>
        private readonly global::SyvoVik.GarreZo.Native.IQXGV1 mQXGV1;

        #region "------------------- イベント定義 -------------------"

        /// <summary>
        /// 連携機器との接続状態を照会する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnRequestWatchStatusEventArgs> OnRequestWatchStatus = (sender, args) => { };

        /// <summary>
        /// ホームメニュー選択のワンタッチ操作を実行し、結果を返答する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnHomeMenuOnTPResultsEventArgs> OnHomeMenuOnTPResults
            = (sender, args) => { };

        /// <summary>
        /// GLIDE LINEマップ表示結果取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (sender, args) => { };

        /// <summary>
        /// 未知データの存在有無を取得し、結果を返答する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnUnknownDataResultsEventArgs> OnUnknownDataResults = (sender, args) => { };

        /// <summary>
        /// 接続を保持するData送信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnRequestKeepAliveEventArgs> OnRequestKeepAlive = (sender, args) => { };

        /// <summary>
        /// リマインダ情報要求
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnRequestReminderSettingListEventArgs> OnRequestReminderSettingList
            = (sender, args) => { };

        /// <summary>
        /// TZCITYデータ要求
        /// </summary>
        public event EventHandler<OnRequestWorldTimeCityListEventArgs> OnRequestWorldTimeCityList = (sender, args) => { };

        /// <summary>
        /// ワールドタイム情報要求
        /// </summary>
        public event EventHandler<OnRequestWorldTimeInfoEventArgs> OnRequestWorldTimeInfo = (sender, args) => { };

        /// <summary>
        /// 画面名Data送信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<OnSendGoogleAnalyticsScreenNameEventArgs> OnSendGoogleAnalyticsScreenName = (sender, args) => { };

        /// <summary>
        /// リマインダ情報Data送信
        /// </summary>
        public event EventHandler<OnSendReminderSettingEventArgs> OnSendReminderSetting = (sender, args) => { };

        /// <summary>
        /// タイムゾーンデータ送信
        /// </summary>
        public event EventHandler<OnSendWorldTimeSettingEventArgs> OnSendWorldTimeSetting = (sender, args) => { };

        /// <summary>
        /// ホームタイム情報要求
        /// </summary>
        public event EventHandler<OnRequestHomeTimeInfoEventArgs> OnRequestHomeTimeInfo = (sender, args) => { };

        /// <summary>
        /// ホーム時刻夏時間情報Data送信
        /// </summary>
        public event EventHandler<OnSendHomeTimeDSTSettingEventArgs> OnSendHomeTimeDSTSetting = (sender, args) => { };

        #endregion

        #region "------------------- コンストラクタ -------------------"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private QXGV1()
        {
            //インスタンス取得
            mQXGV1 = DependencyService.Get<IQXGV1>();
        }

        #endregion

        /// <summary>
        /// GSHOCK製品用ライブラリ初期化
        /// </summary>
        /// <param name="watchObserver">GSHOCK製品との接続状態を通知するオブザーバ</param>
        /// <param name="virtualWatchIdentifier">仮想時計識別子</param>
        public void LibraryInitialize(EXTQXGVWatchIFObserver watchObserver, string virtualWatchIdentifier)
        {
            // The native library is initialized before any relay is attached, so a native event
            // raised during this call is not passed on. Each further call to LibraryInitialize
            // attaches another full set of relays, and every native event then reaches subscribers
            // once per call.
            mQXGV1.LibraryInitialize(watchObserver, virtualWatchIdentifier);
            // Each relay replaces the native sender with this facade but passes the native args
            // object through unchanged, so subscribers see the same instance the platform raised.
            mQXGV1.OnRequestWatchStatus += (sender, args) =>
            {
                // Every public event starts with an empty handler that outside code cannot remove,
                // so this call needs no null check even with no subscribers.
                OnRequestWatchStatus(this, args); //OnRequestWatchStatusを実行
            };

            // The args carry UnknownCount plus the app's Date, Lat and Lng, all value types, so
            // each holds a value, possibly its default.
            mQXGV1.OnHomeMenuOnTPResults += (sender, args) =>
                OnHomeMenuOnTPResults(this, args);

            // Relayed with this facade as sender to outside subscribers.
            mQXGV1.OnIsDisplayedResult += (sender, args) =>
                OnIsDisplayedResult(this, args);

            // Result and FixCount reach subscribers exactly as the native side set them.
            mQXGV1.OnUnknownDataResults += (sender, args) =>
                OnUnknownDataResults(this, args);

            // Keep-alive args carry no fields, so subscribers learn only that the request
            // occurred.
            mQXGV1.OnRequestKeepAlive += (sender, args) =>
                OnRequestKeepAlive(this, args);

            // These args are empty as well; the event itself is the whole request.
            mQXGV1.OnRequestReminderSettingList += (sender, args) =>
                OnRequestReminderSettingList(this, args);

            mQXGV1.OnRequestWorldTimeCityList += (sender, args) =>
                OnRequestWorldTimeCityList(this, args);

            // Lat, Lng and CityNo are nullable, so any of them may be absent and subscribers have
            // to test HasValue; DstSetting is a plain int.
            mQXGV1.OnRequestWorldTimeInfo += (sender, args) =>
                OnRequestWorldTimeInfo(this, args);

            // ScreenName is a string and is passed on without any check, so it may be null.
            mQXGV1.OnSendGoogleAnalyticsScreenName += (sender, args) =>
                OnSendGoogleAnalyticsScreenName(this, args);

            // The single RMData in Data is handed on untouched.
            mQXGV1.OnSendReminderSetting += (sender, args) =>
                OnSendReminderSetting(this, args);

            // WTData arrives in Data and is relayed untouched.
            mQXGV1.OnSendWorldTimeSetting += (sender, args) =>
                OnSendWorldTimeSetting(this, args);

            // In these args DstSetting is an int?, unlike the plain int DstSetting of the
            // world-time request, so subscribers must handle null.
            mQXGV1.OnRequestHomeTimeInfo += (sender, args) =>
                OnRequestHomeTimeInfo(this, args);

            // Here the field is the lower-case dstSetting, a plain int, so it always carries a
            // value.
            mQXGV1.OnSendHomeTimeDSTSetting += (sender, args) =>
                OnSendHomeTimeDSTSetting(this, args);
        }

        /// <summary>
        /// ホームメニュー画面の「ワンタッチ」表示を更新する
        /// </summary>
        /// <param name="watchIdentifier">実機時計の識別子</param>
        /// <param name="watchName">対象GShockの製品名</param>
        public void ExecHomeMenuOnTP(string watchIdentifier, CommonConstants.WatchName watchName)
        {
            // Task.Run returns at once and the returned Task is discarded, so the caller neither
            // waits for the native call nor sees any exception it throws.
            Task.Run(async () =>
            {
                //後続の処理と非同期実行
                await Task.Delay(0);

                // This native call runs on a thread-pool thread, not the UI thread, using the
                // watchIdentifier and watchName captured by the closure.
                mQXGV1.ExecHomeMenuOnTP(watchIdentifier, watchName);
            });
        }

        /// <summary>
        /// リマインダ設定情報を返却する。
        /// </summary>
        /// <param name="rMDataList">リマインダ設定リスト</param>
        public void OnReminderSettingListResults(List<RMData> rMDataList)
        {
            // The caller's list object is passed on as is; this method makes no copy and does no
            // null or empty check.
            mQXGV1.OnReminderSettingListResults(rMDataList);
        }

        /// <summary>
        /// 位置情報設定結果を返却する
        /// </summary>
        /// <param name="result">送信結果</param>
        public void OnWorldTimeSettingResults(bool result)
        {
            // Runs synchronously on the caller's thread, as do the other result methods.
            mQXGV1.OnWorldTimeSettingResults(result);
        }

        /// <summary>
        /// リマインダ情報設定送信結果を返却する
        /// </summary>
        /// <param name="results">送信結果</param>
        public void OnReminderSettingResults(bool results)
        {
            // The bool is forwarded unchanged; this class keeps no record of results.
            mQXGV1.OnReminderSettingResults(results);
        }

        /// <summary>
        /// Device接続状態を返却する
        /// </summary>
        /// <param name="status">接続状態</param>
        /// <param name="deviceIdentifier">ウォッチ識別子</param>
        public void OnWatchStatusResults(ConnectionStatus status, string deviceIdentifier)
        {
            // Status and identifier are passed in the order the native method takes them, with no
            // check on the identifier.
            mQXGV1.OnWatchStatusResults(status, deviceIdentifier);
        }

        /// <summary>
        /// タイムゾーンの都市情報を返却する。
        /// </summary>
        /// <param name="cityList">世界時間に登録された都市一覧</param>
        public void OnWorldTimeCityListResults(List<CityData> cityList)
        {
            // The city list is forwarded as the same object, not a copy.
            mQXGV1.OnWorldTimeCityListResults(cityList);
        }

        /// <summary>
        /// ワールドタイム情報を返却する
        /// </summary>
        /// <param name="wtInfo">ワールドタイム情報</param>
        public void OnWorldTimeInfoResults(WTInfo wtInfo)
        {
            // World-time and home-time results share the WTInfo type but go to separate native
            // methods, so the compiler would not catch a mix-up between them.
            mQXGV1.OnWorldTimeInfoResults(wtInfo);
        }

        /// <summary>
        /// ホームタイム情報を返却する
        /// </summary>
        /// <param name="wtInfo">ホームタイム情報</param>
        public void OnHomeTimeInfoResults(WTInfo wtInfo)
        {
            // Counterpart of OnWorldTimeInfoResults with the same WTInfo type; only the native
            // method differs.
            mQXGV1.OnHomeTimeInfoResults(wtInfo);
        }

        /// <summary>
        /// ホーム時刻夏時間設定送信結果を返却する
        /// </summary>
        /// <param name="results">送信結果</param>
        public void OnHomeTimeDSTSettingResults(bool results)
        {
            // Forwards the boolean outcome unchanged on the caller's thread.
            mQXGV1.OnHomeTimeDSTSettingResults(results);
        }

        /// <summary>
        /// 未知データ取得結果の変更通知を受け取る
        /// </summary>
        public void UpdateUnknownData()
        {
            // BeginInvokeOnMainThread queues the work and returns, so UpdateUnknownData finishes
            // before the native update runs on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                mQXGV1.UpdateUnknownData();
            });
        }

        /// <summary>
        /// Tide予報画面を更新する
        /// </summary>
        /// <param name="date">アプリの日時情報</param>
        /// <param name="timeZoneMinute">タイムゾーン</param>
        public void SendAppDate(DateTime date, double timeZoneMinute)
        {
            // timeZoneMinute is a double here, while Rangeman.SendAppDate takes an int for its
            // timeZoneMinute.
            mQXGV1.SendAppDate(date, timeZoneMinute);
        }

        /// <summary>
        /// WTのポイント受信データを表示
        /// </summary>
        /// <param name="dateList">ポイント日付集合情報</param>
        /// <param name="deviceIdentifier">ウォッチ識別子</param>
        /// <param name="connectionType">接続タイプ</param>
        public void SendPoints(List<DateTime> dateList, string deviceIdentifier, int connectionType)
        {
            // The date list is passed as the same object, and connectionType is forwarded as a
            // plain int without any range check.
            mQXGV1.SendPoints(dateList, deviceIdentifier, connectionType);
        }

        /// <summary>
        ///  WTの時間選択時画面からメインの画面に遷移し、pointを表示
        /// </summary>
        /// <param name="wtId">ID</param>
        /// <param name="wtList">世界時間一覧</param>
        /// <param name="deviceIdentifier">ウォッチ識別子</param>
        /// <returns>ビューインスタンス</returns>
        public object ShowWTSelectPointTop(int wtId, List<WTData> wtList, string deviceIdentifier)
        {
            // The native side builds the view and returns it as object; any cast to a concrete
            // type is left to the caller.
            return mQXGV1.ShowWTSelectPointTop(wtId, wtList, deviceIdentifier);
        }

        /// <summary>
        /// WT自動時刻補正画面遷移
        /// </summary>
        /// <param name="watchName">GShock名</param>
        /// <returns></returns>
        public object ShowTimePlaceList(CommonConstants.WatchName watchName)
        {
            // Returns the native side's view object untyped, chosen by the watch name.
            return mQXGV1.ShowTimePlaceList(watchName);
        }

        /// <summary>
        /// WT詳細設定画面遷移
        /// </summary>
        /// <param name="watchName">GShock名</param>
        /// <returns></returns>
        public object ShowTimePlaceDetail(CommonConstants.WatchName watchName)
        {
            // Same pattern as ShowTimePlaceList: the watch name goes down and an untyped view
            // object comes back.
            return mQXGV1.ShowTimePlaceDetail(watchName);
        }

        /// <summary>
        /// リマインダ画面遷移
        /// </summary>
        /// <param name="watchName">GShock名</param>
        /// <returns></returns>
        public object ShowReminderSetting(CommonConstants.WatchName watchName)
        {
            // Another untyped view object built by the native side for the given watch name.
            return mQXGV1.ShowReminderSetting(watchName);
        }

        /// <summary>
        /// ウォークスルー画面表示
        /// </summary>
        /// <param name="slideUp">上下どちらからの表示か</param>
        /// <param name="watchName">GShock名</param>
        /// <returns></returns>
        public object ShowWalkThrough(bool slideUp, CommonConstants.WatchName watchName)
        {
            // slideUp is forwarded unchanged alongside the watch name; the result is returned as
            // object.
            return mQXGV1.ShowWalkThrough(slideUp, watchName);
        }

        /// <summary>
        /// ホーム時刻夏時間設定画面遷移
        /// </summary>
        /// <returns></returns>
        public object ShowHomeTimeDSTSetting()
        {
            // Takes no arguments, so the native side alone decides what to build; the result comes
            // back untyped.
            return mQXGV1.ShowHomeTimeDSTSetting();
        }
    }
}
