using BraroVex;
using SyvoVik.GarreZo.Native;
using SyvoVik.MudMaster.Native;
using System;
using System.Threading.Tasks;
using DORDARIO_Lib;
using DordarioEventLogger;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;

namespace ObvaLix
{
    /// <summary>
    /// ユーティリティのインターフェイス
    /// </summary>
    public interface IDependencyUtils
    {
        /// <summary>
        /// 画面上に指定したUILabel描画した際の文字列の幅を、
        /// 描画前に取得する処理をネイティブに定義するメソッドです
        /// </summary>
        /// <param name="aLabel">判定する文字列・フォント・サイズなどを持ったUILabel</param>
        /// <return>判定した文字列を描画した際の幅(同スレッド)</return>
        double GetMeasureText(DordarioLabel aLabel);

        /// <summary>
        /// 文字列、diesign系フォント名、数値からをもとに文字列の幅を、
        /// 同期処理で返します
        /// </summary>
        /// <param name="aText">幅を測る文字列</param>
        /// <param name="aDesignFont">設定するdiesign系フォント名</param>
        /// <param name="aFontSize">設定するフォントサイズ</param>
        /// <return>幅を測った結果のdouble</return>
        double GetMeasureText(string aText, string aDesignFont, double aFontSize);

        /// <summary>
        /// 文字列、diesign系フォント、NonJapaneseFontFamily、数値からをもとに文字列の幅を、
        /// 同期処理で返します
        /// </summary>
        /// <param name="aText">幅を測る文字列</param>
        /// <param name="aDesignFont">設定するdiesign系フォント名</param>
        /// <param name="aFontSize">設定するフォントサイズ</param>
        /// <return>幅を測った結果のdouble</return>
        double GetMeasureText(string aText, string aDesignFont, DordarioLabel.DordarioLabelFontFamily aNonJapaneseFontFamily, double aFontSize);

        /// <summary>
        /// 指定したフォント・サイズから文字列の下端を取得し、
        /// 同期処理で返します
        /// </summary>
        /// <param name="aDesignFont">設定するdiesign系フォント</param>
        /// <param name="aFontSize">設定するフォントサイズ</param>
        /// <return>取得した下端のdouble</return>
        double GetFontMetricsDescent(string aDesignFont, double aFontSize);

        /// <summary>
        /// 指定したフォント、NonJapaneseFontFamily・サイズから文字列の下端を取得し、
        /// 同期処理で返します
        /// </summary>
        /// <param name="aDesignFont">設定するdiesign系フォント</param>
        /// <param name="aFontSize">設定するフォントサイズ</param>
        /// <return>取得した下端のdouble</return>
        double GetFontMetricsDescent(string aDesignFont, DordarioLabel.DordarioLabelFontFamily aNonJapaneseFontFamily, double aFontSize);

        /// <summary>
        /// 画面上に指定したCasioLabel描画した際の文字列の高さを、
        /// 描画前に取得する処理をネイティブに定義するメソッドです
        /// </summary>
        /// <param name="aLabel">判定する文字列・フォント・サイズなどを持ったCasioLabel</param>
        /// <param name="aWidth">ラベルの横幅</param>
        /// <return>判定した文字列を描画した際の高さ(同スレッド)</return>
        double GetHeight(DordarioLabel aLabel, double aWidth);

        /// <summary>
        /// 画面上に指定したCasioLabel描画した際の文字列の高さを算出
        /// </summary>
        /// <param name="aLabel">判定する文字列・フォント・サイズなどを持ったCasioLabel</param>
        /// <param name="aWidth">ラベルの横幅</param>
        /// <returns>判定した文字列を描画した際の高さ(同スレッド)</returns>
        double GetHeight2(DordarioLabel aLabel, double aWidth);

        /// <summary>
        /// Height of a one-line label: its height at the width of its own text.
        /// </summary>
        double GetHeight2(DordarioLabel aLabel) => GetHeight2(aLabel, GetMeasureText(aLabel) + aLabel.Margin.Left + aLabel.Margin.Right);

        /// <summary>
        /// OSSライセンスの件数を取得する
        /// </summary>
        /// <return>OSSライセンスの件数</return>
        int GetOSSLicenseCount();

        /// <summary>
        /// 指定番号のOSSライセンスのタイトルを取得する
        /// </summary>
        /// <param name="index">ライセンス番号</param>
        /// <return>ライセンスのタイトル</return>
        string GetOSSLicenseTitle(int index);

        /// <summary>
        /// 指定番号のOSSライセンスの本文を取得する
        /// </summary>
        /// <param name="index">ライセンス番号</param>
        /// <return>ライセンスの本文</return>
        string GetOSSLicenseBody(int index);

        /// <summary>
        /// 指定カルチャの利用規約HTMLを取得する
        /// </summary>
        /// <param name="cultureName">Culture名</param>
        /// <return>利用規約HTML</return>
        string GetEulaHtml(string cultureName);

        /// <summary>
        /// 指定カルチャのプライバシー通知HTMLを取得する
        /// </summary>
        /// <param name="cultureName">Culture名</param>
        /// <return>プライバシー通知HTML</return>
        string GetPrivacyNoticeHtml(string cultureName);

        /// <summary>
        /// トースト表示処理
        /// </summary>
        /// <param name="message">表示文字列</param>
        void ShowToast(string message);

        /// <summary>
        /// WorldTimeMap表示用の都市座標の印生成(中心地から外れた位置)
        /// </summary>
        /// <param name="filename">生成ファイル名</param>
        /// <param name="baseFilename">ベース画像ファイル名</param>
        /// <param name="centerFilename">中心画像ファイル名</param>
        /// <param name="targetFilename">対象画像ファイル名</param>
        /// <return>生成ファイルのフルパスを返す</return>
        Task<string> CreateWorldTimeMapSelectedMarker(string filename, string baseFilename, string centerFilename, string targetFilename);

        /// <summary>
        /// 画面の背面イメージを保存(Task対応)
        /// </summary>
        /// <param name="filename">保存ファイル名</param>
        /// <return>生成ファイルのフルパスを返す</return>
        Task<string> CaptureScreen(string filename);   

        /// <summary>
        /// 全て表示 画面表示
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        void ShowMissionAllData(string watchIdentifier);

        /// <summary>
        /// 詳細表示 画面表示
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        void ShowMissionDetail(string watchIdentifier);           

        /// <summary>
        /// WalkThrough画面表示
        /// </summary>
        /// <param name="showSlideUp">relocation for tab enable</param>
        void ShowWalkThrough(bool showSlideUp);

	        /// <summary>
    	    /// UnitSetting画面表示
    	    /// </summary>
    	    void ShowUnitSetting();

	    /// <summary>
	    /// 時刻情報を端末側へ反映
	    /// </summary> 
	    void SendAppDate(CityTimeInfo htCityTimeInfo);

        /// <summary>
        /// 位置情報取得のための端末情報設定画面の起動
        /// </summary>
        void LaunchLocationSourceSettings();

	        /// <summary>
        	/// BluetoothLE検索ロケーション設定の起動
        	/// </summary>
        	void LaunchBluetoothSettings();

	    /// <summary>
	    /// ミュージックピッカーの起動
	    /// </summary>
	    /// <param name="aCallback">コールバック</param>
	    void LunchMusicPicker(IDordarioMusicPicker aCallback);

	    /// <summary>
	    /// 拡張画面を終了
	    /// </summary> 
	    void CloseExtraPage();

	    /// <summary>
	    /// Library初期化処理
	    /// 初回起動時に一度だけ呼び出されます
	    /// </summary> 
	    void InitLibrary();

        /// <summary>
        /// アプリケーションがフォアグラウンドかどうか
        /// </summary>
        bool IsApplicationInForeground();

        /// <summary>
        /// メイン画面がフォアグラウンドかどうか
        /// </summary>
        bool IsMainPageInForeground();

        /// <summary>
        /// 位置取得設定の確認
        /// </summary>
        bool IsSetLocationInfo();

        /// <summary>
        /// 位置情報サービスの使用が許可されているかどうかを確認
        /// </summary>
        bool IsSetLocationPermission();

        /// <summary>
        /// アプリケーション設定画面を開く
        /// </summary>
        void LaunchApplicationDetailsSettings();

        /// <summary>
        /// スプラッシュ画面の高さを取得
        /// </summary>
        /// <returns>スプラッシュ画面の高さ</returns>
        double GetSplashScreenHeight();

	    /// <summary>
	    /// ログデータの抽出
	    /// </summary>
	    /// <param name="aFromDate">抽出する対象ログの開始日</param>
	    /// <param name="aToDate">抽出する対象ログの終了日</param>
	    /// <param name="aPrefix">生成するログのメール件名。月末LOG抽出の場合は年月、Procject/Date設定ログの場合は端末IDが付与される</param>
	    /// <param name="aFilter">アプリ内部で保持しているログデータを抽出するフィルタ</param>
	    /// <param name="aOnFinished">一連の処理が終了した際に行われる後処理</param>
	    void ExportEventLogs(DateTime aFromDate, DateTime aToDate, string aPrefix, Func<DordarioEventLog, bool> aFilter = null, Action aOnFinished = null);

        /// <summary>
        /// ログデータの読み込み
        /// </summary>
        /// <param name="fromDate">対象ログの開始日</param>
        /// <param name="toDate">対象ログの終了日</param>
        /// <param name="prefix">プレフィックス</param>
        /// <param name="filter">ログデータを抽出するフィルタ</param>
        void LoadEventLogs(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLog, bool> filter = null);

	    /// <summary>
	    /// 診断情報の取得
	    /// </summary>
	    /// <returns>診断テキスト</returns>
	    string GetDiagnosticText();

        /// <summary>
        /// 必要な権限を要求
        /// </summary>
        void RequestAppPermissions();

        /// <summary>
        /// DEMOMode表示のための位置情報を許諾、設定しているか
        /// </summary> 
        bool IsEnableLunchDemoModePage();

        /// <summary>
        /// DEMOMode表示のための位置情報を表示
        /// </summary> 
        void LunchPermissionPageForDemoMode(Action callback);

        /// <summary>
        /// [QXGX-7_G-SQUAD] ルート設定 画面表示
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        void ShowRouteSettingQXGX7(string watchIdentifier);

        /// <summary>
        /// [QXGX-7_G-SQUAD] 総合運動量情報 画面表示
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        void ShowAllActivityQXGX7(string watchIdentifier);

        /// <summary>
        /// [QXGX-7_G-SQUAD] Tide Graph情報 画面表示
        /// </summary>
        /// <param name="watchIdentifier">ウォッチ識別子</param>
        void ShowTIDEGraphQXGX7(string watchIdentifier);

        /// <summary>
        /// WalkThrough画面表示
        /// </summary>
        /// <param name="showSlideUp">relocation for tab enable</param>
        void ShowWalkThroughQXGX7(bool showSlideUp);

        /// <summary>
        /// [QXSA-8_G-SQUAD]アクティビティカレンダー簡易画面表示 画面遷移
        /// </summary>
        void ShowActivityCalendarDataQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]アクティビティカレンダー詳細情報画面表示 画面遷移
        /// </summary>
        void ShowActivityCalendarDetailDataQXSA8(string watchIdentifier);

        /// <summary>
        /// QXSA-8_G-SQUAD]。インターバル情報表示 画面遷移
        /// </summary>
        void ShowIntervalListQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]インターバル情報詳細情報画面表示 画面遷移
        /// </summary>
        void ShowIntervalDetailQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]インターバル情報差数情報画面表示 画面遷移
        /// </summary>
        void ShowIntervalDifferenceDialogQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]ストップウォッチ設定情報画面表示 画面遷移
        /// </summary>
        void ShowStopWatchSettingQXSA8(string watchIdentifier);

        /// <summary>
        ///　[QXSA-8_G-SQUAD]ストップウォッチ Log画面表示 画面遷移
        /// </summary>
        void ShowStopWatchLogQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]ストップウォッチ Roundログ情報プレビュー画面表示 画面遷移
        /// </summary>
        void ShowStopWatchDialogQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD] WalkThrough画面表示 画面遷移
        /// </summary>
        /// <param name="showSlideUp">relocation for tab enable</param>
        /// <param name="isFromSetting">relocation for tab enable</param>
        void ShowWalkThroughQXSA8(bool showSlideUp, bool isFromSetting);

        /// <summary>
        /// [QXSA-8_G-SQUAD]ログをシェアする画面表示 Activity Log情報
        /// </summary>
        void ShowShareLogQXSA8(string watchIdentifier);


        /// <summary>
        /// [QXSA-8_G-SQUAD]プロフィル設定画面表示 Activity Log情報
        /// </summary>
        void ShowProfileSettingQXSA8(string watchIdentifier);

        /// <summary>
        /// [QXSA-8_G-SQUAD]。ログ情報First Time画面表示
        /// </summary>
        void ShowFirstTimeDialogQXSA8(string watchIdentifier);

        /// <summary>
        ///　[QXSA-8_G-SQUAD]。Activity Log共有情報データタブ表示
        /// </summary>
        /// <param name="apiDataId">設定する共有ログデータ</param>
        void ShowSNSActivityQXSA8(object intent, string watchIdentifier, object apiDataId);

        /// <summary>
        ///　[QXSA-8_G-SQUAD]。Interval情報データタブ表示
        /// </summary> 
        /// <param name="apiDataId">設定する共有ログデータ</param>
        void ShowSNSIntervalQXSA8(object intent, string watchIdentifier, object apiDataId);

        /// <summary>
        /// [QXGV-1_G-SQUAD]。世界都市選択 画面表示
        /// </summary>
        /// <param name="wtId">都市表示ID</param>
        void ShowWTSelectPointTopQXGV1(int wtId, System.Collections.Generic.List<WTData> wtList, string watchIdentifier);

        /// <summary>
        /// [QXGV-1_G-SQUAD]。WT メンバー リスト作成画面表示
        /// </summary>
        void ShowTimePlaceListQXGV1();

        /// <summary>
        /// [QXGV-1_G-SQUAD]。都市詳細情報画面表示
        /// </summary>
        void ShowTimePlaceDetailQXGV1();

        /// <summary>
        /// [QXGV-1_G-SQUAD]。デイリーアラーム時刻を変更
        /// </summary>
        void ShowReminderSettingQXGV1();

        /// <summary>
        /// [QXGV-1_G-SQUAD]。WalkThrough画面表示
        /// </summary>
        void ShowWalkThroughQXGV1(bool slideUp);

        /// <summary>
        /// [QXGV-1_G-SQUAD]。個別都市用のサマータイム設定画面を開く
        /// </summary>
        void ShowHomeTimeDSTSettingQXGV1();

        /// <summary>
        /// [QXSD-9_G-SQUAD]。UnitSetting画面表示
        /// </summary>
        void ShowUnitSettingQXSD9(string watchIdentifier, bool callWalkThrough, bool canChangeSetting);

        /// <summary>
        /// [QXSD-9_G-SQUAD]。ProfileSetting画面表示
        /// </summary>
        void ShowProfileSettingQXSD9(string watchIdentifier);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。歩数計カレンダー情報 画面表示
        /// </summary>
        void ShowStepTrackerCalendarAtDateQXSD9(string watchIdentifier, DateTime date);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。歩数計今日 画面表示
        /// </summary>
        void ShowStepTrackerTodayDetailQXSD9(string watchIdentifier);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。アクティビティリスト 画面表示
        /// </summary>
        void ShowActivityListQXSD9(string watchIdentifier, WatchModel watchModel);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。WalkThrough画面表示
        /// </summary>
        void ShowWalkThroughQXSD9(string watchIdentifier, bool callSetting, bool canChangeSetting, WatchModel watchModel);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。Location Point 画面表示
        /// </summary>
        void ShowLocationPointQXSD9(LocationPointData locationPoint, string watchIdentifier);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。Location Indicator 表示
        /// </summary>
        void ShowLocationIndicatorDialogQXSD9(string watchIdentifier, WatchModel watchModel);
        
        /// <summary>
        /// [QXSD-9_G-SQUAD]。WT Map設定 を開く
        /// </summary>
        void ShowDisplayMapSettingQXSD9(string watchIdentifier);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。Diving Log Detail画面表示
        /// </summary>
        void ShowDivingLogDetailQXMZ1(string watchIdentifier);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。DivingLog画面表示
        /// </summary>
        void ShowDivingLogListQXMZ1(string watchIdentifier);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。 Tide Setting設定画面表示
        /// </summary>
        void ShowTideSettingQXMZ1(string watchIdentifier);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。WalkThrough画面表示
        /// </summary>
        /// <param name="showSlideUp">relocation for tab enable</param>
        void ShowWalkThroughQXMZ1(bool showSlideUp);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。Location Indicator 表示
        /// </summary>
        void ShowLocationIndicatorDialogQXMZ1(string watchIdentifier);

        /// <summary>
        /// [QXMZ-1_G-SQUAD]。Display Map Setting 画面表示
        /// </summary>
        void ShowDisplayMapSetting(string watchIdentifier);

	        /// <summary>
	        /// 国際化プロジェクトの取り込むの為、
	        ///　言語ごとに、ウォッチの「掲示板」のコメントが異なりので、
	        ///　コメントを選択された言語のところで表示する
	        /// </summary>
	        void ShowStoreCommentDialog();

		
			/// <summary>
			/// [QXSA-3_G-SQUAD]。時刻調整値 0(補正中)のダイアログ表示
			/// </summary>
			/// <param name="isTimeAdjustmentNormal">実状態 0 == true / 非0 == false</param>
			void ShowTimeAdjustmentCheckDialog(bool isTimeAdjustmentNormal);

			/// <summary>
			/// [QXSA-3_G-SQUAD]。時刻調整失敗ダイアログ表示
			/// </summary>
			void ShowTimeAdjustmentTimeResolveDialog();

			/// <summary>
			/// [QXSA-3_G-SQUAD]。セルフチェック中の時刻調整エラーダイアログ表示。
			/// </summary>
			void ShowSelfCheckTimeAdjustmentFailedDialog();
		}
}
