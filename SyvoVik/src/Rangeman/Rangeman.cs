/*
 * Exposes a single shared facade over the platform's IRangeman implementation, which Xamarin.Forms
 * DependencyService supplies when the instance is built. Unlike the GarreZo facade, all native
 * event relays are attached in the constructor, so events reach subscribers as soon as Instance
 * exists, whether or not LibraryInitialize has run. LibraryInitialize only hands eight observers
 * and a virtual watch identifier to the native library. The other methods forward their arguments
 * unchanged on the caller's thread and return native results or untyped view objects as they come.
 */
using System;
using SyvoVik.Rangeman.Native;
using Xamarin.Forms;

namespace SyvoVik.Rangeman
{
    /// <summary>
    /// Rangeman連携クラス
    /// </summary>
    public class Rangeman
    {
        /// <summary>
        /// Rangemanのシングルトンインスタンス
        /// </summary>
        public static Rangeman Instance { get; } = new Rangeman();

        /// <summary>
        /// Resolved once in the constructor before any relay is attached; the relays and every
        /// method use it without a null check.
        /// </summary>
        private readonly global::SyvoVik.Rangeman.Native.IRangeman mRangeman;

        #region "------------------- イベント定義 -------------------"

        /// <summary>
        /// ポイント場所名取得結果の返答
        /// </summary>
        public event EventHandler<OnGeocodingResultEventArgs> OnGeocodingResult = (sender, args) => { };

        /// <summary>
        /// ポイント履歴取得
        /// </summary>
        public event EventHandler<OnLatestActivityResultEventArgs> OnLatestActivityResult = (sender, args) => { };

        /// <summary>
        /// Tide情報を送信する
        /// </summary>
        public event EventHandler<SendTideDataRequestEventArgs> SendTideDataRequest = (sender, args) => { };

        /// <summary>
        /// GLIDE LINEを送信する
        /// </summary>
        public event EventHandler<SendRouteDataRequestEventArgs> SendRouteDataRequest = (sender, args) => { };

        /// <summary>
        /// 表示しているGLIDE LINEをクリアする
        /// </summary>
        public event EventHandler<ClearRouteDataRequestEventArgs> ClearRouteDataRequest = (sender, args) => { };

        /// <summary>
        /// 送信中のGLIDE LINEのキャンセルする
        /// </summary>
        public event EventHandler<CancelRouteDataRequestEventArgs> CancelRouteDataRequest = (sender, args) => { };

        /// <summary>
        /// ログ情報を取得依頼を行う
        /// </summary>
        public event EventHandler<LogDataRequestEventArgs> GetLogDataRequest = (sender, args) => { };

        /// <summary>
        /// アプリの日時情報取得を行う
        /// </summary>
        public event EventHandler<TideAppDateRequestEventArgs> GetTideAppDateRequest = (sender, args) => { };

        /// <summary>
        /// 単位設定情報取得を行う
        /// </summary>
        public event EventHandler<SettingDataRequestEventArgs> GetSettingDataRequest = (sender, args) => { };

        /// <summary>
        /// 時計の接続状態を取得を行う
        /// </summary>
        public event EventHandler<WatchStatusRequestEventArgs> GetWatchStatusRequest = (sender, args) => { };

        /// <summary>
        /// 接続状態を保持するデータを送信する
        /// </summary>
        public event EventHandler<OnKeepConnectionEventArgs> OnKeepConnection = (sender, args) => { };
        #endregion

        /// <summary>
        /// Glide lineデータ表示結果取得
        /// </summary>
        private EventHandler<OnIsDisplayedResultEventArgs> OnIsDisplayedResult = (sender, args) => { };

        #region "------------------- コンストラクタ -------------------"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Rangeman()
        {
            //インスタンス
            mRangeman = DependencyService.Get<IRangeman>();

            // Relays re-raise with this facade as sender and pass the native args object through
            // unchanged; each public event starts with an empty handler that outside code cannot
            // remove, so no null check is needed.
            mRangeman.OnGeocodingResult += (sender, args) =>
                OnGeocodingResult(this, args);

            // Date and the two LatLong lists come through as the native side built them; this
            // class does not check the lists for null.
            mRangeman.OnLatestActivityResult += (sender, args) =>
                OnLatestActivityResult(this, args);

            // The TideData reference in the args is handed on untouched.
            mRangeman.SendTideDataRequest += (sender, args) =>
                SendTideDataRequest(this, args);

            // RouteData is relayed the same way; this class does not look inside it.
            mRangeman.SendRouteDataRequest += (sender, args) =>
                SendRouteDataRequest(this, args);

            // Clear and cancel requests carry empty args, so the event itself is the whole
            // message.
            mRangeman.ClearRouteDataRequest += (sender, args) =>
                ClearRouteDataRequest(this, args);

            mRangeman.CancelRouteDataRequest += (sender, args) =>
                CancelRouteDataRequest(this, args);

            // DateList is a List<DateTime> reference passed through as is, without a null check.
            mRangeman.GetLogDataRequest += (sender, args) =>
                GetLogDataRequest(this, args);

            // Latitude and Longitude are plain doubles; nothing here enforces the ranges given on
            // the args class.
            mRangeman.GetTideAppDateRequest += (sender, args) =>
                GetTideAppDateRequest(this, args);

            // WatchIdentifier is a string and reaches subscribers unchanged, null or not.
            mRangeman.GetSettingDataRequest += (sender, args) =>
                GetSettingDataRequest(this, args);

            // Same single WatchIdentifier field as the setting request, relayed unchanged.
            mRangeman.GetWatchStatusRequest += (sender, args) =>
                GetWatchStatusRequest(this, args);

            // Keep-connection args are empty; the event alone signals the request.
            mRangeman.OnKeepConnection += (sender, args) =>
                OnKeepConnection(this, args);

            mRangeman.OnIsDisplayedResult += (sender, args) =>
                OnIsDisplayedResult(this, args);
        }
        #endregion

        /// <summary>
        /// rangeman用ライブラリ初期化
        /// </summary>
        /// <param name="watchObserver">GSHOCK製品との接続状態を通知するオブザーバ</param>
        /// <param name="tideObserver">Glide lineのTide情報を通知するオブザーバ</param>
        /// <param name="logDataObserver">ログ情報を通知するオブザーバ</param>
        /// <param name="routeObserver">GLIDE LINEのRoute送信状態を通知するオブザーバ</param>
        /// <param name="tideAppDateObserver">Tide画面用時刻情報を通知するオブザーバ</param>
        /// <param name="settingDataObserver">単位設定情報を通知するオブザーバ</param>
        /// <param name="watchStatusObserver">時計の接続状態を通知するオブザーバ</param>
        /// <param name="watchConnectionObserver">接続状態を保持するデータを通知するオブザーバ</param>
        /// <param name="virtualWatchIdentifier">仮想時計識別子</param>
        public void LibraryInitialize(
            EXTRangemanWatchIFObserver watchObserver,
            EXTRangemanTideObserver tideObserver,
            EXTRangemanLogDataObserver logDataObserver,
            EXTRangemanRouteObserver routeObserver,
            EXTRangemanTideAppDateObserver tideAppDateObserver,
            EXTRangemanSettingDataObserver settingDataObserver,
            EXTRangemanWatchStatusObserver watchStatusObserver,
            EXTRangemanWatchConnectionObserver watchConnectionObserver,
            string virtualWatchIdentifier)
        {
            // Only forwards; the relays were attached in the constructor, so calling this again
            // adds no handlers and just repeats the native initialization.
            mRangeman.LibraryInitialize(
                watchObserver,
                tideObserver,
                logDataObserver,
                routeObserver,
                tideAppDateObserver,
                settingDataObserver,
                watchStatusObserver,
                watchConnectionObserver,
                virtualWatchIdentifier);
        }

        /// <summary>
        /// ホームメニュー画面に表示する情報を取得
        /// </summary>
        /// <remarks>タップロギングの件数・Recent Activityの最新日時情報・Glide Lineで表示する経路座標リストを送信するためのルートのデータ送信状態を返却</remarks>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        /// <returns>表示順 x 5</returns>
        public int SendHomeMenuData(string watchIdentifier)
        {
           // Returns the native int unchanged; this class does not interpret it.
           return mRangeman.SendHomeMenuData(watchIdentifier);
        }

        /// <summary>
        /// ポイント履歴参照画面遷移
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        /// <returns></returns>
        public object ShowActivityAllData(string watchIdentifier)
        {
            // The native side builds the view and returns it as object, so any cast is left to the
            // caller.
            return mRangeman.ShowActivityAllData(watchIdentifier);
        }

        /// <summary>
        /// ルート参照画面遷移
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        /// <returns></returns>
        public object ShowRouteAllData(string watchIdentifier)
        {
            // Same untyped view pattern as ShowActivityAllData, keyed by the watch identifier.
            return mRangeman.ShowRouteAllData(watchIdentifier);
        }

        /// <summary>
        /// ウォークスルー画面表示
        /// </summary>
        /// <param name="showSlideUp">上下どちらからの表示か</param>
        /// <param name="watchName">GShock名</param>
        /// <returns></returns>
        public object ShowWalkThrough(bool showSlideUp, CommonConstants.WatchName watchName)
        {
            // showSlideUp and watchName are forwarded as given, and the view object comes back
            // untyped.
            return mRangeman.ShowWalkThrough(showSlideUp, watchName);
        }

        /// <summary>
        /// アプリの日時情報をRangemanに送信する
        /// </summary>
        /// <param name="date">アプリの日時</param>
        /// <param name="timeZoneMinute">タイムゾーン</param>
        public void SendAppDate(DateTime date, int timeZoneMinute)
        {
            // timeZoneMinute is an int here, whereas QXGV1.SendAppDate takes a double.
            mRangeman.SendAppDate(date, timeZoneMinute);
        }

        /// <summary>
        /// 特定の表示から未知データ取得
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void UnknownDatafix(string watchIdentifier)
        {
            // Forwards the identifier only; nothing else is sent from this side.
            mRangeman.UnknownDatafix(watchIdentifier);
        }

        /// <summary>
        /// Tide送信結果の通知変更
        /// </summary>
        /// <param name="results">送信結果</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnTideDataReuslts(bool results, string watchIdentifier)
        {
            // The bool and identifier pass straight through on the caller's thread.
            mRangeman.OnTideDataReuslts(results, watchIdentifier);
        }

        /// <summary>
        /// ルート送信結果の通知変更
        /// </summary>
        /// <param name="results">送信結果</param>
        /// <param name="progress">進捗度合い</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnSendRouteDataResults(int results, float progress, string watchIdentifier)
        {
            // results is an int and progress a float, both forwarded without range checks or
            // rounding.
            mRangeman.OnSendRouteDataResults(results, progress, watchIdentifier);
        }

        /// <summary>
        /// ロググループヘッダー取得の通知を受けて情報を送る
        /// </summary>
        /// <param name="results">送信結果</param>
        public void OnLogGroupHeaderDataResults(bool results, System.Collections.Generic.List<LogGroupHeader> logGroupHeaderList, string watchIdentifier)
        {
            // The header list is passed as the same object, not copied, together with the bool and
            // identifier.
            mRangeman.OnLogGroupHeaderDataResults(results, logGroupHeaderList, watchIdentifier);
        }

        /// <summary>
        /// ログ送信結果の通知変更
        /// </summary>
        /// <param name="results">送信結果</param>
        /// <param name="logDataList">ログデータリスト</param>
        /// <param name="pointMemoryDataList">ポイントメモリデータ取</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnLogDataResults(bool results, System.Collections.Generic.List<LogData> logDataList, System.Collections.Generic.List<PointMemoryData> pointMemoryDataList, string watchIdentifier)
        {
            // Both lists are passed by reference in the given order; their element types differ,
            // so swapping them would not compile.
            mRangeman.OnLogDataResults(results, logDataList, pointMemoryDataList, watchIdentifier);
        }

        /// <summary>
        /// アプリの日時換算情報取得の通知を受けて情報を送る
        /// </summary>
        /// <remarks>受けた情報はTide送信時のUniversal Timeへの換算に使用する</remarks>
        /// <param name="date">アプリの日時</param>
        /// <param name="timeZoneMinute">タイムゾーン（分）</param>
        /// <param name="dstDiff">DST差</param>
        /// <param name="dstRule">DSTルール</param>
        /// <param name="dstStatus">DST状態</param>
        /// <param name="dstBegin">DST開始</param>
        /// <param name="dstEnd">DST終了</param>
        public void OnTideAppDateResults(
            System.DateTime date,
            int timeZoneMinute,
            int dstDiff,
            int dstRule,
            bool dstStatus,
            System.DateTime dstBegin,
            System.DateTime dstEnd)
        {
            // Order matters: timeZoneMinute, dstDiff and dstRule are all ints, and dstBegin and
            // dstEnd are both DateTime, so swapping any two of them still compiles yet sends
            // values into the wrong slots.
            mRangeman.OnTideAppDateResults(date, timeZoneMinute, dstDiff, dstRule, dstStatus, dstBegin, dstEnd);
        }

        /// <summary>
        /// 単位設定情報取得の通知を受けて単位情報を送る
        /// </summary>
        /// <param name="unitSetting">単位情報</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnSettingDataResults(UnitSetting unitSetting, string watchIdentifier)
        {
            // UnitSetting and the identifier are forwarded unchanged.
            mRangeman.OnSettingDataResults(unitSetting, watchIdentifier);
        }

        /// <summary>
        /// 最新現在地データを送信
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void SendLatestActivityData(string watchIdentifier)
        {
            // Forwards the identifier alone, with no data from this side.
            mRangeman.SendLatestActivityData(watchIdentifier);
        }

        /// <summary>
        /// Device接続状態を通知受けた際の処理
        /// </summary>
        /// <param name="results">接続状態</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnWatchStatus(ConnectionStatus results, string watchIdentifier)
        {
            // Status comes before the identifier, the same order QXGV1.OnWatchStatusResults uses.
            mRangeman.OnWatchStatus(results, watchIdentifier);
        }

        /// <summary>
        /// Tide設定画面遷移
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        /// <returns></returns>
        public object ShowTideSetting(string watchIdentifier)
        {
            // Another untyped view object from the native side, chosen by the watch identifier.
            return mRangeman.ShowTideSetting(watchIdentifier);
        }

        /// <summary>
        /// ルートクリア送信結果の通知変更
        /// </summary>
        /// <param name="results">送信結果</param>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        public void OnClearRouteResults(bool results, string watchIdentifier)
        {
            // Forwards the clear outcome and identifier on the caller's thread.
            mRangeman.OnClearRouteResults(results, watchIdentifier);
        }

    }
}
