/*
 * Shows the watch's five alarms and its time-signal setting as tappable rows, each with a
 * right-aligned state label. When the page finishes appearing with a connected watch and nothing
 * loaded yet, it shows a loading overlay, subscribes to the watch's response event and asks it to
 * read the alarm-settings characteristic. The response handler parses the bytes into mALMData,
 * caches the five AlarmInfo entries and redraws the labels. Tapping a row pushes an editor page
 * that receives mALMData and AlarmResultCallback. That callback replaces the cached data, so the
 * labels are redrawn the next time this page appears.
 */
using System;
using System.Globalization;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Utility アラーム画面 / Utility Alarm Page
    /// </summary>
    public class UtilityAlarmListPageQXTF7 : GarrezoAppPage
    {
        // アラーム情報を設定するクラス
        private WatchSettingForALMData mALMData;
        // アラームとタイムシグナル情報
        private AlarmInfo mAlarmInfo1, mAlarmInfo2, mAlarmInfo3, mAlarmInfo4, mAlarmInfo5;

        // 時計情報
        private readonly IWatchProvider mWatchProvider;

        // ラベル
        private DordarioLabel labelAlarm1, labelAlarm2, labelAlarm3, labelAlarm4, labelAlarm5, labelSignal;
        // ボタン
        private DordarioSettingLineButton lineAlarm1, lineAlarm2, lineAlarm3, lineAlarm4, lineAlarm5, lineSignal;
        // オーバーレイ
        private LoadingOverlay mLoadingOverlay;

        // 取得したデータの状態
        private DataRetrievalState mDataRetrievalState;
        // 文字列フォーマットのカルチャー情報（米国）
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        // 色
        private static readonly Color VALID_COLOR = Color.FromHex("#E60012");
        /// <summary>
        /// Used for an OFF alarm or an off time signal; VALID_COLOR above is used in the other case
        /// (see UpdateAlarmDescription).
        /// </summary>
        private static readonly Color INVALID_COLOR = Color.FromHex("#737373");

        //--------------------------------------------------------------

        /// <summary>
        /// データ取得状態
        /// </summary>
        enum DataRetrievalState
        {
            /// <summary>
            /// NoData is 0, so a new page's mDataRetrievalState starts as NoData and its first
            /// appearance triggers a read from the watch.
            /// </summary>
            NoData = 0, // データなし
            AlarmRead,  // アラーム読み込み完了
            Error,      // エラー発生
        }

        //--------------------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UtilityAlarmListPageQXTF7(IWatchProvider watchProvider)
        {
            // タイトル名設定
            Title = Resx.AppResources.alarm_b;

            // 時計情報
            mWatchProvider = watchProvider;

            // テーマ
            IDordarioTheme theme = App.Model.AppTheme();

            // ラベル
            labelAlarm1 = CreateStateLabel(theme, "Alarm1");
            // Each row gets a title from resources, the state label made just above, and an id
            // suffix both share, e.g. "Alarm1" gives ATLabel_StateOfAlarm1, ATLabel_Alarm1 and
            // ATButton_Alarm1.
            lineAlarm1 = CreateLineButton(Resx.AppResources.alarm_1, labelAlarm1, "Alarm1");
            lineAlarm1.Clicked += MAlarm1_Clicked;

            labelAlarm2 = CreateStateLabel(theme, "Alarm2");
            lineAlarm2 = CreateLineButton(Resx.AppResources.alarm_2, labelAlarm2, "Alarm2");
            lineAlarm2.Clicked += MAlarm2_Clicked;

            labelAlarm3 = CreateStateLabel(theme, "Alarm3");
            lineAlarm3 = CreateLineButton(Resx.AppResources.alarm_3, labelAlarm3, "Alarm3");
            lineAlarm3.Clicked += MAlarm3_Clicked;

            labelAlarm4 = CreateStateLabel(theme, "Alarm4");
            lineAlarm4 = CreateLineButton(Resx.AppResources.alarm_4, labelAlarm4, "Alarm4");
            lineAlarm4.Clicked += MAlarm4_Clicked;

            labelAlarm5 = CreateStateLabel(theme, "Alarm5");
            lineAlarm5 = CreateLineButton(Resx.AppResources.alarm_5, labelAlarm5, "Alarm5");
            lineAlarm5.Clicked += MAlarm5_Clicked;

            labelSignal = CreateStateLabel(theme, "Signal");
            // The signal row has its own builder, which differs in title font and size and in
            // setting no cell background color.
            lineSignal = CreateLineButtonForSignal(Resx.AppResources.signal, labelSignal, "Signal");
            lineSignal.Clicked += MSignal_Clicked;

            // レイアウト
            var stackLayout = new StackLayout()
            {
                // for iOS
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Children =
                {
                     lineAlarm1,
                     new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                     lineAlarm2,
                     new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                     lineAlarm3,
                     new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                     lineAlarm4,
                     new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                     lineAlarm5,
                     new DordarioSeparator() { Style = SettingsStyle.SettingLineSeparatorStyle() },
                     lineSignal,
                     new DordarioSeparator()
                },
                Spacing = 0
            };
            // VerticalOptions.Start keeps the colored stack at its natural height of six 55-unit
            // rows plus separators inside the scroll view.
            Content = new ScrollView { Content = stackLayout };
        }

        #region OnClicked
        // アラーム 1
        private void MAlarm1_Clicked(object sender, EventArgs e)
        {
            // Logs the tap with the alarm number, 1 to 5, before navigating.
            SendAlarmActionForAdobeAnalytics(1);
            // The editor gets the current mALMData, the alarm number to edit and
            // AlarmResultCallback, through which it hands back changed data.
            UtilityAlarmPageGXGV1 alarm = new UtilityAlarmPageGXGV1(mALMData, 1, AlarmResultCallback, Resx.AppResources.alarm_1);
            // 画面遷移
            Navigation.Push(alarm, true, null, null /* clickedTransitionStartedCallback */);
        }

        // アラーム 2
        private void MAlarm2_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(2);
            UtilityAlarmPageGXGV1 alarm = new UtilityAlarmPageGXGV1(mALMData, 2, AlarmResultCallback, Resx.AppResources.alarm_2);
            // 画面遷移
            Navigation.Push(alarm, true, null, null /* clickedTransitionStartedCallback */);
        }

        // アラーム 3
        private void MAlarm3_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(3);
            UtilityAlarmPageGXGV1 alarm = new UtilityAlarmPageGXGV1(mALMData, 3, AlarmResultCallback, Resx.AppResources.alarm_3);
            // 画面遷移
            Navigation.Push(alarm, true, null, null /* clickedTransitionStartedCallback */);
        }

        // アラーム 4
        private void MAlarm4_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(4);
            UtilityAlarmPageGXGV1 alarm = new UtilityAlarmPageGXGV1(mALMData, 4, AlarmResultCallback, Resx.AppResources.alarm_4);
            // 画面遷移
            Navigation.Push(alarm, true, null, null /* clickedTransitionStartedCallback */);
        }

        // アラーム 5
        private void MAlarm5_Clicked(object sender, EventArgs e)
        {
            SendAlarmActionForAdobeAnalytics(5);
            UtilityAlarmPageGXGV1 alarm = new UtilityAlarmPageGXGV1(mALMData, 5, AlarmResultCallback, Resx.AppResources.alarm_5);
            // 画面遷移
            Navigation.Push(alarm, true, null, null /* clickedTransitionStartedCallback */);
        }

        // Signal
        private void MSignal_Clicked(object sender, EventArgs e)
        {
            SendTimeSignalActionForAdobeAnalytics();
            // The time-signal editor gets no alarm number but reports through the same
            // AlarmResultCallback, since the signal flag is held in the same
            // WatchSettingForALMData.
            UtilityTimeSignalPage timeSignal = new UtilityTimeSignalPage(mALMData, AlarmResultCallback, Resx.AppResources.signal);
            // 画面遷移
            Navigation.Push(timeSignal, true, null, null /* clickedTransitionStartedCallback */);
        }
        #endregion

        #region AdobeAnalytics
        // Adobe解析 アラームボタンタップ
        private void SendAlarmActionForAdobeAnalytics(int alarmNum)
        {
            AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
            // Passes the tapped row's alarm number, 1 to 5, to the shared analytics instance.
            instance.ActionStartAlarmSeting(alarmNum);
        }

        // Adobe解析 タイムシグナルタップ
        private void SendTimeSignalActionForAdobeAnalytics()
        {
            AdobeMobileAnalytics instance = AdobeMobileAnalytics.Instance;
            instance.ActionStartTimeSignalSetting();
        }
        #endregion

        #region 画面遷移ハンドラ
        // 画面表示始めハンドラ
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

            // 未接続の場合、ホームページへ戻る
            var watch = mWatchProvider.GetWatch();   // 時計情報
            // `is` yields false for null, so a missing watch and any watch that is not a
            // ConnectingWatch both send the user back to the home page.
            if (watch is ConnectingWatch == false)
            {
                App.Model.BackToHomePage();
            }
        }

        // 画面表示終了ハンドラ
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            var watch = mWatchProvider.GetWatch();   // 時計情報
            // 接続中なら、情報取得する
            if (watch is ConnectingWatch)
            {
                // After one successful read the state stays AlarmRead. Returning from an editor
                // therefore skips the watch read and only redraws the labels from the data
                // AlarmResultCallback stored.
                var connectingWatch = watch as ConnectingWatch;

                // すでに読み込み済みなら何もしない
                if (mDataRetrievalState != DataRetrievalState.AlarmRead)
                {
                    // オーバーレイ表示
                    mLoadingOverlay = new LoadingOverlay();
                    // The overlay is kept in mLoadingOverlay so the response handler or
                    // OnDisappearingStarted can hide it, each nulling it after hiding. The handler
                    // is registered before ReadCharacteristic so the response cannot arrive before
                    // it is observed.
                    Navigation.ShowOverlay(mLoadingOverlay);

                    // init
                    SetDataRetrievalState(DataRetrievalState.NoData);

                    // 接続イベント登録
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    // 情報取得開始
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);
                }
                else
                {
                    // 取得済みの場合は、データを更新する
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                }
            }
        }

        // 画面非表示開始ハンドラ
        protected override void OnDisappearingStarted()
        {
            var watch = mWatchProvider.GetWatch();   // 時計情報
            // Removing the handler here stops a late response from updating labels or navigating
            // once the page is leaving.
            if (watch is ConnectingWatch)
            {
                // イベント登録解除
                ((ConnectingWatch)watch).OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }

            // オーバーレイが表示されている時に戻るボタンが押下された時の対応.
            if (mLoadingOverlay != null)
            {
                // Covers leaving while a read is still pending, e.g. back pressed with the overlay
                // up, so the overlay does not outlive the page.
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
            base.OnDisappearingStarted();
        }

        // 画面非表示終了ハンドラ
        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }
        #endregion

        #region メソッド
        // データ取得状態を設定する
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // 状態をメンバに記憶させる
            mDataRetrievalState = state;

            // 状態に応じて表示を変更
            switch (mDataRetrievalState)
            {
                // NoData and Error change nothing on screen, so the labels keep whatever text they
                // last had.
                case DataRetrievalState.NoData: // 表示クリア
                    break;
                case DataRetrievalState.AlarmRead: // アラーム情報読み込み完了
                    // Redraws all six labels from the cached mAlarmInfo1 to mAlarmInfo5, so those
                    // must be filled before this state is set.
                    UpdateAlarmDescription();
                    break;
                case DataRetrievalState.Error: // 読み込みエラー
                    break;
            }
        }

        // 結果表示イベントハンドラ
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // 接続中なら、情報取得する
            var watch = mWatchProvider.GetWatch();
            // connectingWatch is null if the provider no longer returns a ConnectingWatch; the
            // null checks below then skip unsubscribing.
            var connectingWatch = watch as ConnectingWatch;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                // アラーム設定読み込みのレスポンス受信
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // 表示を更新
                    mALMData = new WatchSettingForALMData(e.Value);
                    // Alarm numbers are 1-based, matching the rows and the numbers passed to the
                    // editor pages.
                    mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                    mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                    mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                    mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                    mAlarmInfo5 = mALMData.GetAlarmInfo(5);
                    // Setting AlarmRead here also makes later appearances skip the read.
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    // 接続イベント登録解除
                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse; // 取得出来たら接続解除
                    }
                }
                else
                {
                    // A successful response for some other target counts as Error. Nothing is
                    // redrawn and no new read is started.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    // 接続イベント登録解除
                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }

                // オーバーレイを消す
                if (mLoadingOverlay != null)
                {
                    // Both success branches end here, hiding the overlay.
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
            }
            else
            {

                // オーバーレイを消す
                if (mLoadingOverlay != null)
                {
                    // Any non-success result hides the overlay and returns to the home page. The
                    // handler stays registered in this branch; OnDisappearingStarted is where it
                    // is removed.
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                // ホームページへ戻る
                App.Model.BackToHomePage();
            }
        }

        // Alarm設定画面から、値の更新受付
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            // The editor pages call this. It replaces the data and the cached entries but does not
            // touch the labels; OnAppearingFinished redraws them when this page is shown again.
            mALMData = alarmData;
            mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }

        // アラーム説明更新
        private void UpdateAlarmDescription()
        {
            // 各ラベル更新
            labelAlarm1.Text = ((mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ?
                                Resx.AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute));
            // As for alarm 1 above, OFF shows off_a and any other condition shows the time, e.g.
            // Hour 7 and Minute 5 give "7:05".
            labelAlarm2.Text = ((mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ?
                                Resx.AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute));
            labelAlarm3.Text = ((mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ?
                                Resx.AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute));
            labelAlarm4.Text = ((mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ?
                                Resx.AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute));
            labelAlarm5.Text = ((mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ?
                                Resx.AppResources.off_a : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute));
            // The signal state is read from alarm 1's entry only, so mAlarmInfo1 decides this row
            // too.
            labelSignal.Text = ((mAlarmInfo1.Signal == true) ?
                                Resx.AppResources.on_a : Resx.AppResources.off_a);
            // ラベルテキストカラー変更
            labelAlarm1.TextColor = ((mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ? INVALID_COLOR : VALID_COLOR);
            labelAlarm2.TextColor = ((mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ? INVALID_COLOR : VALID_COLOR);
            labelAlarm3.TextColor = ((mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ? INVALID_COLOR : VALID_COLOR);
            labelAlarm4.TextColor = ((mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ? INVALID_COLOR : VALID_COLOR);
            labelAlarm5.TextColor = ((mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ? INVALID_COLOR : VALID_COLOR);
            // Here the test is for true rather than for OFF, so the two colors appear in swapped
            // order compared with the alarm lines.
            labelSignal.TextColor = ((mAlarmInfo1.Signal == true) ? VALID_COLOR : INVALID_COLOR);
        }

        // 表示文字列生成
        public string CreateTimeString(uint aHour, uint aMin)
        {
            // The hour is written unpadded and the minute padded to two digits, using en-US
            // formatting. For example, (7, 5) gives "7:05", (13, 45) gives "13:45" and (0, 0)
            // gives "0:00". Neither value is range-checked.
            string minString;
            if (aMin < 10)
            {
                minString = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                minString = aMin.ToString(CULTUREINFO_US);
            }

            return aHour.ToString(CULTUREINFO_US) + ":" + minString;
        }

        // ステートラベル作成
        public static DordarioLabel CreateStateLabel(IDordarioTheme aTheme, string automationID)
        {
            // Right-aligned and kept to one line truncated at the end, so a long value stays
            // inside the 50-unit slot the row builders reserve for it.
            return new DordarioLabel()
            {
                AutomationId = "ATLabel_StateOf" + automationID,
                // Android & iOS
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 15,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
                MaxLines = 1
            };
        }

        // ラインボタン作成
        public static DordarioSettingLineButton CreateLineButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            // The theme comes from App.Model here rather than from a parameter, so App.Model must
            // be set up before this static builder runs.
            DordarioTheme theme = App.Model.AppTheme();        // テーマ情報

            // ラベルタイトル
            var aDordarioLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                // Android & iOS
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            // ラベル描画幅取得
            var scale = DependencyService.Get<IDependencyUtils>().GetMeasureText(aDordarioLabel);

            // ラベルに制約を付けて配置
            AbsoluteLayout.SetLayoutFlags(aDordarioLabel, AbsoluteLayoutFlags.YProportional);
            // With YProportional, y 0.5 centers the title vertically. It starts 15 units from the
            // left and is as wide as its measured text plus 5, e.g. a measurement of 60 gives
            // width 65.
            AbsoluteLayout.SetLayoutBounds(aDordarioLabel, new Rectangle(15, 0.5, scale + 5, AbsoluteLayout.AutoSize));

            // ラベルタイトルの横に状態を表すラベル追加
            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            // The state label is 50 wide and ends 30 units before the right edge of the content
            // area, so a width of 375 puts it at x 295. The width is read once, when the row is
            // built.
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle((App.Model.Navigation.ContentsArea.Width - 30) - 50.0, 0.5, 50, AbsoluteLayout.AutoSize));

            // ボタンの右端に矢印画像を追加
            var arrow = new DordarioImage
            {
                Source = "cmn_button_red_arrow"
            };
            AbsoluteLayout.SetLayoutFlags(arrow, AbsoluteLayoutFlags.YProportional);
            // The arrow is 8 by 14 and ends 15 units before the right edge: width 375 gives x 352,
            // a 7-unit gap after the state label that ends at 345.
            AbsoluteLayout.SetLayoutBounds(arrow, new Rectangle((App.Model.Navigation.ContentsArea.Width - 15) - 8, 0.5, 8, 14));

            // HeightRequest 55 fixes the row height within which the three children are vertically
            // centered.
            var casioButton = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                // Android & iOS
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55
            };
            casioButton.Children.Add(aDordarioLabel);
            casioButton.Children.Add(aLabelValue);
            casioButton.Children.Add(arrow);

            return casioButton;
        }

        // ラインボタン作成
        public static DordarioSettingLineButton CreateLineButtonForSignal(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            // Builds the same three-part row as CreateLineButton, with a different title font and
            // size.
            DordarioTheme theme = App.Model.AppTheme();        // テーマ情報

            // ラベルタイトル
            var aDordarioLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                // Android & iOS
                Text = aTitle,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.DIN_NEXT_LCD,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            // ラベル描画幅取得
            var scale = (double)DependencyService.Get<IDependencyUtils>().GetMeasureText(aDordarioLabel);

            // ラベルに制約を付けて配置
            AbsoluteLayout.SetLayoutFlags(aDordarioLabel, AbsoluteLayoutFlags.YProportional);
            // Same title bounds as CreateLineButton, so the signal title lines up with the alarm
            // titles.
            AbsoluteLayout.SetLayoutBounds(aDordarioLabel, new Rectangle(15, 0.5, scale + 5, AbsoluteLayout.AutoSize));

            // ラベルタイトルの横に状態を表すラベル追加
            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            // Same 50-unit slot as the alarm rows, so the on/off text aligns with the alarm times.
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle((App.Model.Navigation.ContentsArea.Width - 30) - 50.0, 0.5, 50, AbsoluteLayout.AutoSize));


            // ボタンの右端に矢印画像を追加
            var arrow = new DordarioImage
            {
                Source = "cmn_button_red_arrow"
            };
            AbsoluteLayout.SetLayoutFlags(arrow, AbsoluteLayoutFlags.YProportional);
            // The arrow uses the same bounds as in the alarm rows.
            AbsoluteLayout.SetLayoutBounds(arrow, new Rectangle((App.Model.Navigation.ContentsArea.Width - 15) - 8, 0.5, 8, 14));

            // Unlike CreateLineButton, no BackgroundColor is set on this button.
            var casioButton = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 55
            };
            casioButton.Children.Add(aDordarioLabel);
            casioButton.Children.Add(aLabelValue);
            casioButton.Children.Add(arrow);

            return casioButton;
        }

        #endregion
    }
}
