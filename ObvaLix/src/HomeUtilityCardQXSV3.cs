/*
 * Shows a home-screen card with two rows, alarm above and timer below. Each row is a
 * HomeUtilityInfoViewSV3 that only displays, with a transparent DordarioCompoundControl button
 * over its right part that takes taps. When the card appears with a ConnectingWatch, it reads the
 * alarm characteristic; the alarm response starts the timer read, and the timer response sets
 * TimerRead, which fills both descriptions. Tapping a row pushes an edit page whose callback
 * stores the edited data. That data reaches the screen only when the card appears again while
 * still in TimerRead.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    /// <summary>
    /// 時計カード：アラーム・タイマー情報
    /// QXシリーズ（V3デザイン）
    /// </summary>
    class HomeUtilityCardQXSV3 : CardItem
    {
        //=========================================================================================
        // プロパティ
        //=========================================================================================
        #region プロパティ

        /// <summary>時計インスタンス</summary>
        IWatch Watch
        {
            get
            {
                // Without a provider there is no watch, and every caller then treats the card as
                // disconnected.
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                return null;
            }
        }

        // データ取得状態
        private enum DataRetrievalState
        {
            /// <summary>
            /// NoData is the enum's zero value, so a new card starts in NoData and its first
            /// appearance with a connected watch always starts a fresh read.
            /// </summary>
            NoData,
            AlarmRead,
            TimerRead,
            Error,
        }

        #endregion


        //=========================================================================================
        // 変数
        //=========================================================================================
        #region 変数

        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Whole alarm settings payload; it is passed to the alarm edit page and replaced by that
        /// page's callback.
        /// </summary>
        private WatchSettingForALMData mALMData = null;
        /// <summary>
        /// Alarm number 1 taken from mALMData; it is the only alarm this card formats.
        /// </summary>
        private AlarmInfo mAlarmInfo = null;
        /// <summary>
        /// Timer settings, filled from the timer response or from the timer edit page's callback;
        /// may stay null.
        /// </summary>
        private WatchSettingForTMRData mTMRData = null;

        private readonly IWatchProvider mWatchProvider = null;
        private HomeUtilityInfoViewSV3 mAlarmInfoView = null;
        private DordarioCompoundControl mAlarmButton = null;
        private HomeUtilityInfoViewSV3 mTimerInfoView = null;
        private DordarioCompoundControl mTimerButton = null;

        // データ取得状態
        private DataRetrievalState mDataRetrievalState;

        #endregion


        //=========================================================================================
        // コンストラクタ
        //=========================================================================================
        #region コンストラクタ

        public HomeUtilityCardQXSV3(IWatchProvider watchProvider)
        {
            //------------------------------------------------------------
            // 基底クラスのプロパティ
            //------------------------------------------------------------
            // タブに表示するタイトル
            TabTitle = AppResources.utility_a;
            // スワイプアニメーションの時間[ms]
            SwipeAnimDuration = 400;
            // 画面切り替わりアニメーションの時間[ms]
            PageShowAnimDuration = 900;
            // The show animation runs 900 ms; the fractions in InitTransitionAnimations are shares
            // of it, so 4/9 is 400 ms in.
            PageHideAnimDuration = 300;

            //--------------------------------------
            // 時計インスタンス
            //--------------------------------------
            mWatchProvider = watchProvider;

            //--------------------------------------
            // 各情報の表示一式
            //--------------------------------------
            // アラーム
            mAlarmInfoView = new HomeUtilityInfoViewSV3();
            // The info view ignores input so that taps reach the button laid over it.
            mAlarmInfoView.InputTransparent = true;
            mAlarmInfoView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmInfoView.Description.AutomationId = "ATLabel_AlarmDescription";
            mAlarmInfoView.Caption.Text = AppResources.alarm_b;

            // Added before its button, so each button is registered after the view it covers.
            Elements.Add(
                new CardItemElement()
                {
                    View = mAlarmInfoView,
                    IsBehindWatch = true,
                }
            );

            // アラーム（ボタン）
            mAlarmButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent,
            };
            // DisposeItem removes this handler again.
            mAlarmButton.Clicked += MAlarmInfoView_Clicked;

            Elements.Add(
                new CardItemElement()
                {
                    View = mAlarmButton,
                    IsBehindWatch = false,
                }
            );

            // タイマー
            mTimerInfoView = new HomeUtilityInfoViewSV3();
            mTimerInfoView.InputTransparent = true;
            mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
            mTimerInfoView.Caption.Text = AppResources.timer_b;

            Elements.Add(
                new CardItemElement()
                {
                    View = mTimerInfoView,
                    IsBehindWatch = true,
                }
            );

            // タイマー（ボタン）
            mTimerButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent,
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;

            Elements.Add(
                new CardItemElement()
                {
                    View = mTimerButton,
                    IsBehindWatch = false,
                }
            );
        }

        #endregion


        //=========================================================================================
        // パブリック関数
        //=========================================================================================
        #region パブリック関数

        /// <summary>
        /// レイアウト処理
        /// </summary>
        /// <param name="parentWidth">親の幅[dp]</param>
        /// <param name="parentHeight">親の高さ[dp]</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double imgWidth = CardNavigation.WATCH_WIDTH;
            double imgHeight = CardNavigation.WATCH_HEIGHT;
            // The watch image is centred vertically, and its centre sits at 15% of the card width;
            // with a width of 400 that is x = 60 - WATCH_WIDTH / 2.
            WatchBounds = new Rectangle(parentWidth * 0.15f - imgWidth / 2, (parentHeight - imgHeight) / 2, imgWidth, imgHeight);

            // The two 100-high rows sit on either side of the vertical centre, 2.5 above and 2.5
            // below it, leaving the 5-unit gap; with a height of 600 the alarm row spans 197.5 to
            // 297.5 and the timer row 302.5 to 402.5.
            double halfY = parentHeight / 2;
            double infoViewHeight = 100;
            double infoViewGap = 5;

            // アラーム情報エリア
            var alarmInfoViewBounds = new Rectangle(0, halfY - 2.5f - infoViewHeight, parentWidth, infoViewHeight);
            // The info view spans the full card width, so it also lies behind the watch image.
            FindElement(mAlarmInfoView).Bounds = alarmInfoViewBounds;
            // アラーム情報エリア内のレイアウト
            mAlarmInfoView.LayoutContent(alarmInfoViewBounds.Width, alarmInfoViewBounds.Height);

            // アラーム（ボタン）
            var alarmButtonBounds = new Rectangle(WatchBounds.Right, halfY - 2.5f - infoViewHeight, parentWidth - WatchBounds.Right, infoViewHeight);
            // The button starts at the watch's right edge, so only the area right of the watch
            // opens the alarm page.
            FindElement(mAlarmButton).Bounds = alarmButtonBounds;

            // タイマー情報エリア
            var timerInfoViewBounds = alarmInfoViewBounds.Offset(0, alarmInfoViewBounds.Height + infoViewGap);
            // Moving down by the row height plus the 5-unit gap puts the timer row directly below
            // the alarm row.
            FindElement(mTimerInfoView).Bounds = timerInfoViewBounds;
            // タイマー情報エリア内のレイアウト
            mTimerInfoView.LayoutContent(timerInfoViewBounds.Width, timerInfoViewBounds.Height);

            // タイマー（ボタン）
            var timerButtonBounds = alarmButtonBounds.Offset(0, alarmInfoViewBounds.Height + infoViewGap);
            // Same offset as the timer view, so the timer button lines up with the view it covers.
            FindElement(mTimerButton).Bounds = timerButtonBounds;
        }

        /// <summary>
        /// ページへの遷移開始
        /// </summary>
        /// <param name="isPageTransition">ページ遷移ならtrue、Homeに戻る場合はfalse</param>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            if (isPageTransition)
            {
                // Only a page transition switches the watch image's menu mode here; on a return to
                // Home the mode is left unchanged.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Any watch that is not a ConnectingWatch, null included, is treated as disconnected.
            var watch = Watch as ConnectingWatch;
            if (watch != null)
            {
                mAlarmInfoView.IsDisclosureIconVisible = true;
                mAlarmInfoView.IsNoData = false;
                mTimerInfoView.IsDisclosureIconVisible = true;
                mTimerInfoView.IsNoData = false;
                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;
                // Once both reads have finished, the card keeps its cached data and does not read
                // again, so edits stored by the page callbacks are the values shown.
                if (mDataRetrievalState != DataRetrievalState.TimerRead)
                {
                    // Hides both descriptions until the new reads have finished.
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // 腕時計データ取得ハンドラ設定
                    watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    // Removing the handler before adding it keeps a single subscription when the
                    // card appears again while a read is still pending.
                    watch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    // アラーム情報 読込
                    watch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);
                }
                else
                {
                    // Setting TimerRead again re-runs both Update…Description methods, which shows
                    // any data the edit pages stored since the last appearance.
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                }
            }
            else
            {
                // Disconnected: both rows show the no-data marker, hide their chevron and their
                // buttons stop responding.
                mAlarmInfoView.IsDisclosureIconVisible = false;
                mAlarmInfoView.IsNoData = true;
                mAlarmButton.IsEnabled = false;
                mTimerInfoView.IsDisclosureIconVisible = false;
                mTimerInfoView.IsNoData = true;
                mTimerButton.IsEnabled = false;
            }
        }
        #endregion

        //=========================================================================================
        // アラーム
        //=========================================================================================
        #region アラーム

        private void MAlarmInfoView_Clicked(object sender, EventArgs e)
        {
            // The page gets the current alarm data, which is null if no alarm response has arrived
            // yet, and reports changes through AlarmResultCallback.
            var vPage = new UtilityAlarmPage(mALMData, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(vPage);
        }

        /// <summary>
        /// Maps the alarm condition to its label; any condition other than On, OFF included, gives
        /// the OFF label.
        /// </summary>
        public string ConverToString(AlarmInfo aAlarmInfo)
        {
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:    // OFF
                    return AppResources.off_a;      // OFF
                case AlarmCondition.On:  // 毎日
                    return AppResources.on_a;       // ON
            }
            return AppResources.off_a;  // OFF
        }

        /// <summary>
        /// OFF text is drawn at 18 and a time at 36; any condition other than On falls back to 18.
        /// </summary>
        public double ConverttoFontSize(AlarmInfo aAlarmInfo)
        {
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:    // OFF
                    return 18;      // 36*0.5（デザインは36だがレイアウトで0.5スケールしているため、結果的に18）
                case AlarmCondition.On:  // 毎日
                    return 36;
            }
            return 18;  // OFF
        }

        /// <summary>
        /// The hour is not padded and the minute is padded to two digits, so 7 and 5 give "7:05";
        /// the US culture keeps the output the same under any device locale.
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string vStr = String.Format(CULTUREINFO_US, "{0}:{1:00}", aHour, aMin);
            return vStr;
        }

        /// <summary>
        /// 設定内容をUIに反映
        /// </summary>
        private void UpdateAlarmDescription()
        {
            Log.Debug("", "HomeUtilityCardQXSV3.UpdateAlarmDescription()");

            // An OFF alarm shows the OFF label, and any other condition shows the alarm time.
            var text = (mAlarmInfo.AlarmCondition == AlarmCondition.OFF) ? ConverToString(mAlarmInfo) : CreateTimeString(mAlarmInfo.Hour, mAlarmInfo.Minute);
            // mAlarmInfo must be set before this runs; TimerRead is only reached after the alarm
            // response has set it.
            mAlarmInfoView.SetDescription(text, ConverttoFontSize(mAlarmInfo));
        }

        /// <summary>
        /// Only stores the returned data and re-takes alarm 1; the row text changes when
        /// SetDataRetrievalState(TimerRead) runs again.
        /// </summary>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            mAlarmInfo = mALMData.GetAlarmInfo(1);
        }

        #endregion

        //=========================================================================================
        // タイマー
        //=========================================================================================
        #region タイマー

        private void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            var vPage = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(vPage);
        }

        /// <summary>
        /// Only stores the data; the timer row is redrawn when SetDataRetrievalState(TimerRead)
        /// runs again.
        /// </summary>
        public void TimerResultCallback(WatchSettingForTMRData timerData)
        {
            mTMRData = timerData;
        }

        /// <summary>
        /// 設定内容をUIに反映
        /// </summary>
        private void UpdateTimerDescription()
        {
            Log.Debug("", "HomeUtilityCardQXSV3.UpdateTimerDescription()");

            // With no timer data the description keeps its previous text.
            if (mTMRData != null)
            {
                // A timer is always shown as hours and minutes at size 36, for example 1 hour 30
                // minutes as "1:30".
                mTimerInfoView.SetDescription(CreateTimeString(mTMRData.Hour, mTMRData.Minute), 36);
            }
        }

        #endregion

        //=========================================================================================
        // 時計接続
        //=========================================================================================
        #region 時計接続

        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // The state is stored before the switch, so OnAppearingStarted can read it later to
            // decide whether to read again.
            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mAlarmInfoView.IsDescriptionVisible = false;
                    mTimerInfoView.IsDescriptionVisible = false;
                    break;

                // AlarmRead is an intermediate step: the descriptions stay hidden until the timer
                // response arrives.
                case DataRetrievalState.AlarmRead:
                    break;

                // Descriptions are made visible first and then filled.
                case DataRetrievalState.TimerRead:
                    mAlarmInfoView.IsDescriptionVisible = true;
                    mTimerInfoView.IsDescriptionVisible = true;
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;

                // Error hides the descriptions just as NoData does.
                case DataRetrievalState.Error:
                    mAlarmInfoView.IsDescriptionVisible = false;
                    mTimerInfoView.IsDescriptionVisible = false;
                    break;
            }
        }

        /// <summary>
        /// 時計取得応答
        /// </summary>
        void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The watch is fetched again on each response, because it is needed to start the next
            // read and to unsubscribe.
            var watch = Watch as ConnectingWatch;
            // Responses that are not Success are not handled here: the state and the subscription
            // stay as they were.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // The raw response value is parsed into the alarm data.
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo = mALMData.GetAlarmInfo(1);
                    if (watch != null)
                    {
                        // The timer read is chained from the alarm response, so the two reads run
                        // one after the other.
                        watch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR);
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
                {
                    mTMRData = new WatchSettingForTMRData(e.Value);
                    // TimerRead both shows the data and stops OnAppearingStarted from reading
                    // again.
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    if (watch != null)
                    {
                        // Unsubscribes after the last read of the sequence.
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    // A response for any other target ends the sequence as Error.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (watch != null)
                    {
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }

        #endregion

        //=========================================================================================
        // インスタンス破棄
        //=========================================================================================
        #region インスタンス破棄

        protected override void DisposeItem()
        {
            //--------------------------------------
            // 各情報の表示一式
            //--------------------------------------
            var watch = Watch as ConnectingWatch;
            // Unsubscribes from the watch so it no longer calls into this card after disposal.
            if (watch != null)
            {
                watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            // The info views are released before the base disposal, and only the buttons' handlers
            // are removed.
            mAlarmInfoView = null;
            mTimerInfoView = null;
            mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;

            base.DisposeItem();
        }
        #endregion

        //=========================================================================================
        // 画面切り替わりアニメーション
        //=========================================================================================
        #region 画面切り替わりアニメーション

        /// <summary>
        /// 画面切り替わりアニメーションの設定
        /// </summary>
        /// <param name="willAppear">遷移して現れるならtrue、HOMEに戻り非表示になるならfalse</param>
        /// <param name="aAnimate">アニメーションを行うならtrue</param>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            // Both arguments are logged to trace the order of transition calls.
            Log.Debug("", "HomeUtilityCardQXSV3.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);

            base.InitTransitionAnimations(willAppear, aAnimate);

            // When the card appears without animation, nothing beyond the base setup is added
            // here.
            if (willAppear)
            {
                // 遷移して現れる場合

                if (aAnimate)
                {
                    //--------------------------------------
                    // アニメーション
                    //--------------------------------------
                    // 時計表示
                    CardAnimation a = new CardAnimation(
                        (double)4 / 9,       // 開始時間[0.0〜1.0]
                        (double)8 / 9,       // 終了時間[0.0〜1.0]
                        (double obj) => { CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, obj); },
                        0,      // 開始値
                        1       // 終了値
                    );
                    // The watch image fades into the utility menu mode between 4/9 and 8/9 of the
                    // show animation.
                    AddPageCardAnimation(a);

                    // The tap buttons are hidden while the card appears with animation.
                    mAlarmButton.IsVisible = false;
                    mTimerButton.IsVisible = false;

                    // 情報表示全体
                    CardAnimation b = new CardAnimation(
                        (double)2 / 9,       // 開始時間[0.0〜1.0]
                        1,       // 終了時間[0.0〜1.0]
                        (double obj) =>
                        {
                            mAlarmInfoView.SetFadeAnimationPosition(obj);
                            mTimerInfoView.SetFadeAnimationPosition(obj);
                        },
                        0,      // 開始値
                        1       // 終了値
                    );
                    // The row text fades in from 2/9 of the way to the end.
                    AddPageCardAnimation(b);

                    // Both backgrounds start fully off to the left before their slide begins.
                    mAlarmInfoView.SetBackgroundAnimationPosition(0);
                    mTimerInfoView.SetBackgroundAnimationPosition(0);

                    // 半透明黒い長方形
                    CardAnimation c = new CardAnimation(
                        0,       // 開始時間[0.0〜1.0]
                        (double)7 / 9,       // 終了時間[0.0〜1.0]
                        (double obj) =>
                        {
                            mAlarmInfoView.SetBackgroundAnimationPosition(obj);
                            mTimerInfoView.SetBackgroundAnimationPosition(obj);
                        },
                        0,      // 開始値
                        1,      // 終了値
                        Easing.CubicInOut
                    );
                    // The dark backgrounds slide in from 0 to 7/9 with cubic easing, so they land
                    // before the text has finished fading in.
                    AddPageCardAnimation(c);
                }
            }
            else if (!aAnimate)
            {
                // When leaving without animation, the backgrounds are put in place and then faded
                // out along with the row text.
                mAlarmInfoView.BackgroundView.TranslationX = 0;
                mTimerInfoView.BackgroundView.TranslationX = 0;

                // 各ビューの透過度
                CardAnimation c = new CardAnimation(
                    0,       // 開始時間[0.0〜1.0]
                    1,       // 終了時間[0.0〜1.0]
                    (double obj) =>
                    {
                        mAlarmInfoView.SetFadeAnimationPosition(obj);
                        mTimerInfoView.SetFadeAnimationPosition(obj);
                        mAlarmInfoView.BackgroundView.Opacity = obj;
                        mTimerInfoView.BackgroundView.Opacity = obj;
                    },
                    1,      // 開始値
                    0       // 終了値
                );
                // Progress runs from 1 down to 0, fading text and backgrounds out together over
                // the whole animation.
                AddPageCardAnimation(c);
            }
        }

        /// <summary>
        /// 画面切り替わりアニメーションの完了
        /// </summary>
        /// <param name="willAppear">初回から現れるならtrue、HOMEに戻り非表示になるならfalse</param>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // Logs which direction the transition ended in.
            Log.Debug("", "HomeUtilityCardQXSV3.OnTransitionAnimationFinished({0})", willAppear);

            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Sets full opacity in case the fade animation did not reach its last frame.
                mAlarmInfoView.SetFadeAnimationPosition(1);
                mTimerInfoView.SetFadeAnimationPosition(1);

                mAlarmInfoView.SetFadeAnimationPosition(1);
                mTimerInfoView.SetFadeAnimationPosition(1);

                // Makes sure the watch image ends in the utility menu mode, whether or not the
                // fade ran.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
            else
            {
                // After hiding, the text is transparent and the backgrounds are hidden and moved
                // off to the left, ready for the next show animation.
                mAlarmInfoView.SetFadeAnimationPosition(0);
                mTimerInfoView.SetFadeAnimationPosition(0);
                mAlarmInfoView.SetBackgroundAnimationPosition(0);
                mTimerInfoView.SetBackgroundAnimationPosition(0);
            }
        }
        #endregion
    }
}
