/*
 * Builds a home-screen card that lists five alarms, a time signal and a timer beside the watch
 * image, and opens an edit page for whichever row is tapped. Each row is an InfoView drawn behind
 * the watch with a transparent button laid over its right part, so the InfoView only displays and
 * the button handles the tap. When the card appears with a ConnectingWatch, it reads the ALM
 * setting and then the TMR setting in a chain driven by OnUpdatedResponse. DataRetrievalState
 * controls when the descriptions show. Edit pages hand new data back through AlarmResultCallback
 * and TimerResultCallback, and DisposeItem detaches every handler that was attached.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using SyvoVik;
using ObvaLix.Resx;
using Element = ObvaLix.CardItemElement;

namespace ObvaLix
{
    /// <summary> ホームのユーティリティカード。 </summary>
    public class HomeUtilityCardQXSD9 : CardItem
    {
        /// <summary> 時刻情報をパースするデフォルトカルチャー。 </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary> アラーム設定情報。 </summary>
        private WatchSettingForALMData mALMData = null;
        /// <summary> アラーム1設定情報。 </summary>
        private AlarmInfo mAlarmInfo1;
        /// <summary> アラーム2設定情報。 </summary>
        private AlarmInfo mAlarmInfo2;
        /// <summary> アラーム3設定情報。 </summary>
        private AlarmInfo mAlarmInfo3;
        /// <summary> アラーム4設定情報。 </summary>
        private AlarmInfo mAlarmInfo4;
        /// <summary> アラーム5設定情報。 </summary>
        private AlarmInfo mAlarmInfo5;
        /// <summary> タイマー設定情報。 </summary>
        private WatchSettingForTMRData mTMRData = null;

        /// <summary> ウォッチ情報の提供者 </summary>
        private readonly IWatchProvider mWatchProvider = null;
        /// <summary> アラーム1の表示ビュー </summary>
        private InfoView mAlarmInfoView1 = null;
        /// <summary> アラーム1のボタンビュー </summary>
        private DordarioCompoundControl mAlarmButton1 = null;
        /// <summary> アラーム2の表示ビュー </summary>
        private InfoView mAlarmInfoView2 = null;
        /// <summary> アラーム2のボタンビュー </summary>
        private DordarioCompoundControl mAlarmButton2 = null;
        /// <summary> アラーム3の表示ビュー </summary>
        private InfoView mAlarmInfoView3 = null;
        /// <summary> アラーム3のボタンビュー </summary>
        private DordarioCompoundControl mAlarmButton3 = null;
        /// <summary> アラーム4の表示ビュー </summary>
        private InfoView mAlarmInfoView4 = null;
        /// <summary> アラーム4のボタンビュー </summary>
        private DordarioCompoundControl mAlarmButton4 = null;
        /// <summary> アラーム5の表示ビュー </summary>
        private InfoView mAlarmInfoView5 = null;
        /// <summary> アラーム5のボタンビュー </summary>
        private DordarioCompoundControl mAlarmButton5 = null;
        /// <summary> 時報の表示ビュー </summary>
        private InfoView mTimeSignalInfoView = null;
        /// <summary> 時報のボタンビュー </summary>
        private DordarioCompoundControl mTimeSignalButton = null;
        /// <summary> タイマーの表情ビュー </summary>
        private InfoView mTimerInfoView = null;
        /// <summary> タイマーのボタンビュー </summary>
        private DordarioCompoundControl mTimerButton = null;

        /// <summary>
        /// Starts as NoData, so descriptions stay hidden until both reads in the chain have
        /// finished; SetDataRetrievalState is the only method that changes it.
        /// </summary>
        private DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;

        /// <summary> 初期化処理。 </summary>
        /// <param name="watchProvider"> 接続する対象となるウォッチ情報を提供するプロバイダ </param>
        public HomeUtilityCardQXSD9(IWatchProvider watchProvider)
        {
            // Swipe takes 400 ms, page show 300 ms and page hide 0 ms; InitTransitionAnimations
            // scales its fade to the 400 ms swipe against a 300 ms unit.
            TabTitle = AppResources.utility_a;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;
            mWatchProvider = watchProvider;

            // アラーム1
            mAlarmInfoView1 = new InfoView();
            // InputTransparent lets taps fall through the display view to the transparent button
            // placed over the same row.
            mAlarmInfoView1.InputTransparent = true;
            mAlarmInfoView1.Caption.AutomationId = "ATLabel_Alarm1";
            mAlarmInfoView1.Description.AutomationId = "ATLabel_AlarmDescription1";
            mAlarmInfoView1.Caption.Text = AppResources.alarm_1;
            // IsBehindWatch puts this row's display under the watch image, while its button, added
            // next, is registered without that flag.
            Elements.Add(new CardItemElement { View = mAlarmInfoView1, IsBehindWatch = true });

            // The button has no visible content of its own; its bounds are set in LayoutContents
            // to the strip right of the watch.
            mAlarmButton1 = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm1",
                BackgroundColor = Color.Transparent,
            };
            // Each alarm button gets its own handler because the handler carries the alarm number,
            // 1 to 5, to the edit page.
            mAlarmButton1.Clicked += MAlarmInfoView_Clicked1;
            Elements.Add(new CardItemElement { View = mAlarmButton1 });

            // アラーム2
            mAlarmInfoView2 = new InfoView();
            mAlarmInfoView2.InputTransparent = true;
            mAlarmInfoView2.Caption.AutomationId = "ATLabel_Alarm2";
            mAlarmInfoView2.Description.AutomationId = "ATLabel_AlarmDescription2";
            mAlarmInfoView2.Caption.Text = AppResources.alarm_2;
            Elements.Add(new CardItemElement { View = mAlarmInfoView2, IsBehindWatch = true });

            mAlarmButton2 = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm2",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton2.Clicked += MAlarmInfoView_Clicked2;
            Elements.Add(new CardItemElement { View = mAlarmButton2 });

            // アラーム3
            mAlarmInfoView3 = new InfoView();
            mAlarmInfoView3.InputTransparent = true;
            mAlarmInfoView3.Caption.AutomationId = "ATLabel_Alarm3";
            mAlarmInfoView3.Description.AutomationId = "ATLabel_AlarmDescription3";
            mAlarmInfoView3.Caption.Text = AppResources.alarm_3;
            Elements.Add(new CardItemElement { View = mAlarmInfoView3, IsBehindWatch = true });

            mAlarmButton3 = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm3",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton3.Clicked += MAlarmInfoView_Clicked3;
            Elements.Add(new CardItemElement { View = mAlarmButton3 });

            // アラーム4
            mAlarmInfoView4 = new InfoView();
            mAlarmInfoView4.InputTransparent = true;
            mAlarmInfoView4.Caption.AutomationId = "ATLabel_Alarm4";
            mAlarmInfoView4.Description.AutomationId = "ATLabel_AlarmDescription4";
            mAlarmInfoView4.Caption.Text = AppResources.alarm_4;
            Elements.Add(new CardItemElement { View = mAlarmInfoView4, IsBehindWatch = true });

            mAlarmButton4 = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm4",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton4.Clicked += MAlarmInfoView_Clicked4;
            Elements.Add(new CardItemElement { View = mAlarmButton4 });

            // アラーム5
            mAlarmInfoView5 = new InfoView();
            mAlarmInfoView5.InputTransparent = true;
            mAlarmInfoView5.Caption.AutomationId = "ATLabel_Alarm5";
            mAlarmInfoView5.Description.AutomationId = "ATLabel_AlarmDescription5";
            mAlarmInfoView5.Caption.Text = AppResources.alarm_5;
            Elements.Add(new CardItemElement { View = mAlarmInfoView5, IsBehindWatch = true });

            mAlarmButton5 = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm5",
                BackgroundColor = Color.Transparent,
            };
            mAlarmButton5.Clicked += MAlarmInfoView_Clicked5;
            Elements.Add(new CardItemElement { View = mAlarmButton5 });

            // 時報
            mTimeSignalInfoView = new InfoView();
            mTimeSignalInfoView.InputTransparent = true;
            mTimeSignalInfoView.Caption.AutomationId = "ATLabel_TimeSignal";
            mTimeSignalInfoView.Description.AutomationId = "ATLabel_TimeSignalDescription";
            mTimeSignalInfoView.Caption.Text = AppResources.signal;
            // Setting IsSignal after construction switches the caption to the HIRA_KAKU_PRO_N_W6
            // font, because the InfoView constructor always sees IsSignal as false.
            mTimeSignalInfoView.IsSignal = true;
            Elements.Add(new CardItemElement { View = mTimeSignalInfoView, IsBehindWatch = true });

            mTimeSignalButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_TimeSignal",
                BackgroundColor = Color.Transparent,
            };
            mTimeSignalButton.Clicked += MTimeSignalView_Clicked;
            // This is the only button that sets IsBehindWatch explicitly; false gives the same
            // result as leaving it out, as the other buttons do.
            Elements.Add(new CardItemElement { View = mTimeSignalButton, IsBehindWatch = false });

            // タイマー
            mTimerInfoView = new InfoView();
            mTimerInfoView.InputTransparent = true;
            mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
            mTimerInfoView.Caption.Text = AppResources.timer_b;
            Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });

            mTimerButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent,
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton });
        }

        private void MAlarmInfoView_Clicked1(object sender, EventArgs e)
        {
            // mALMData is passed as it stands and stays null until the first ALM response arrives;
            // AlarmResultCallback lets the page return edited data to this card.
            UtilityAlarmPageQXSD9 page = new UtilityAlarmPageQXSD9(mALMData, 1, AlarmResultCallback, AppResources.alarm_1);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MAlarmInfoView_Clicked2(object sender, EventArgs e)
        {
            UtilityAlarmPageQXSD9 page = new UtilityAlarmPageQXSD9(mALMData, 2, AlarmResultCallback, AppResources.alarm_2);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MAlarmInfoView_Clicked3(object sender, EventArgs e)
        {
            UtilityAlarmPageQXSD9 page = new UtilityAlarmPageQXSD9(mALMData, 3, AlarmResultCallback, AppResources.alarm_3);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MAlarmInfoView_Clicked4(object sender, EventArgs e)
        {
            UtilityAlarmPageQXSD9 page = new UtilityAlarmPageQXSD9(mALMData, 4, AlarmResultCallback, AppResources.alarm_4);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MAlarmInfoView_Clicked5(object sender, EventArgs e)
        {
            UtilityAlarmPageQXSD9 page = new UtilityAlarmPageQXSD9(mALMData, 5, AlarmResultCallback, AppResources.alarm_5);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MTimeSignalView_Clicked(object sender, EventArgs e)
        {
            // The time-signal page shares the ALM data and AlarmResultCallback with the alarm
            // pages, because UpdateAlarmDescription reads the signal flag from alarm 1's info.
            UtilityTimeSignalPage page = new UtilityTimeSignalPage(mALMData, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MTimerInfoView_Clicked(object sender, System.EventArgs e)
        {
            // The timer page gets the last parsed TMR data, which is null until the TMR read
            // succeeds, and returns changes through TimerResultCallback.
            UtilityTimerHMPage page = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            // The base layout runs first. The body then uses WatchBounds, which it sets next, and
            // FindElement, which looks up the elements registered in the constructor.
            base.LayoutContents(parentWidth, parentHeight);

            // capHeight shifts the vertical centre down to allow for the status bar, less 20
            // points.
            double capHeight = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;
            double watchAreaWidth = CardNavigation.WATCH_WIDTH;
            double watchAreaHeight = CardNavigation.WATCH_HEIGHT;

            // The watch is centred horizontally at 11% of the card width and vertically on the
            // area below capHeight; for example, width 375 with a watch 100 wide gives x = 41.25 -
            // 50 = -8.75.
            WatchBounds = new Rectangle(
                parentWidth * 0.11f - watchAreaWidth / 2,
                (parentHeight + capHeight - watchAreaHeight) / 2,
                watchAreaWidth,
                watchAreaHeight);

            // With parentHeight 600 and capHeight 24, bottomBottomY is ceil(312) = 312 and the
            // first row starts at y = 312 - 143 = 169.
            double bottomBottomY = Math.Ceiling((parentHeight + capHeight) / 2);
            double watchAreaTopMargin = Math.Ceiling(143.0);
            const double CELL_HEIGHT = 46;
            // Rows advance by 47, a 46-point cell plus a 1-point gap, so the six rows from alarm 1
            // to the time signal start at 169, 216, 263, 310, 357 and 404 in the example above.
            const double CELL_NOTE_HEIGHT = CELL_HEIGHT + 1;
            double y = bottomBottomY - watchAreaTopMargin;

            // アラーム1
            Element el = FindElement(mAlarmInfoView1);
            // Each display view spans the full card width; its own LayoutContent places the
            // caption, icons and description inside that width.
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mAlarmInfoView1.LayoutContent(parentWidth, CELL_HEIGHT);

            // The button covers only the strip from the watch's right edge to the card's right
            // edge, so taps on the watch area don't open a page.
            Rectangle bounds = new Rectangle(WatchBounds.Right, y, parentWidth - WatchBounds.Right, CELL_HEIGHT);
            Element el2 = FindElement(mAlarmButton1);
            el2.Bounds = bounds;

            // アラーム2
            y += CELL_NOTE_HEIGHT;
            el = FindElement(mAlarmInfoView2);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mAlarmInfoView2.LayoutContent(parentWidth, CELL_HEIGHT);

            // Offsetting the previous button rectangle by the same step keeps each button aligned
            // with the display row computed from y.
            bounds = bounds.Offset(0, CELL_NOTE_HEIGHT);
            el2 = FindElement(mAlarmButton2);
            el2.Bounds = bounds;

            // アラーム3
            y += CELL_NOTE_HEIGHT;
            el = FindElement(mAlarmInfoView3);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mAlarmInfoView3.LayoutContent(parentWidth, CELL_HEIGHT);

            bounds = bounds.Offset(0, CELL_NOTE_HEIGHT);
            el2 = FindElement(mAlarmButton3);
            el2.Bounds = bounds;

            // アラーム4
            y += CELL_NOTE_HEIGHT;
            el = FindElement(mAlarmInfoView4);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mAlarmInfoView4.LayoutContent(parentWidth, CELL_HEIGHT);

            bounds = bounds.Offset(0, CELL_NOTE_HEIGHT);
            el2 = FindElement(mAlarmButton4);
            el2.Bounds = bounds;

            // アラーム5
            y += CELL_NOTE_HEIGHT;
            el = FindElement(mAlarmInfoView5);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mAlarmInfoView5.LayoutContent(parentWidth, CELL_HEIGHT);

            bounds = bounds.Offset(0, CELL_NOTE_HEIGHT);
            el2 = FindElement(mAlarmButton5);
            el2.Bounds = bounds;

            // 時報
            y += CELL_NOTE_HEIGHT;
            el = FindElement(mTimeSignalInfoView);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mTimeSignalInfoView.LayoutContent(parentWidth, CELL_HEIGHT);

            bounds = bounds.Offset(0, CELL_NOTE_HEIGHT);
            el2 = FindElement(mTimeSignalButton);
            el2.Bounds = bounds;

            // タイマー
            y += CELL_HEIGHT + 6;
            el = FindElement(mTimerInfoView);
            el.Bounds = new Rectangle(0, y, parentWidth, CELL_HEIGHT);
            mTimerInfoView.LayoutContent(parentWidth, CELL_HEIGHT);

            // The button uses the same 52-point step so that it stays on the timer row.
            bounds = bounds.Offset(0, CELL_HEIGHT + 6);
            el2 = FindElement(mTimerButton);
            el2.Bounds = bounds;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            // The base call runs before the mode switch and the data reset below.
            base.OnAppearingStarted(isPageTransition);

            // On a page transition the watch view's menu mode is set here at once; otherwise
            // OnTransitionAnimationFinished sets it when the animation ends.
            if (isPageTransition)
            {
                // WATCH_VIEWがCASIO_MENUモードになる前にページ遷移を開始する場合はここでモードを切り替える
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Only a ConnectingWatch can be read from; any other watch, or one the provider
            // reports as not a ConnectingWatch, takes the no-data branch.
            IWatch watch = mWatchProvider.GetWatch();

            if (watch is ConnectingWatch)
            {
                // Clearing IsNoData shows the captions at full opacity with the disclosure arrows,
                // and hides the no-data dash.
                mAlarmInfoView1.IsNoData = false;
                mAlarmInfoView2.IsNoData = false;
                mAlarmInfoView3.IsNoData = false;
                mAlarmInfoView4.IsNoData = false;
                mAlarmInfoView5.IsNoData = false;
                mTimeSignalInfoView.IsNoData = false;
                mTimerInfoView.IsNoData = false;

                mAlarmButton1.IsEnabled = true;
                mAlarmButton2.IsEnabled = true;
                mAlarmButton3.IsEnabled = true;
                mAlarmButton4.IsEnabled = true;
                mAlarmButton5.IsEnabled = true;
                mTimeSignalButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // Resetting to NoData hides every description, so values from an earlier visit
                // stay hidden until this visit's reads complete.
                SetDataRetrievalState(DataRetrievalState.NoData);

                //ウォッチ情報を取得するために、Gattリクエスト開始
                ConnectingWatch connectingWatch = watch as ConnectingWatch;
                // Removing before adding keeps a single subscription even when the card appears
                // several times without being disposed.
                connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;

                //Gattリクエスト
                connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
            }
            else
            {
                // With no connected watch every row is dimmed to 0.5 with the no-data dash shown,
                // and every button is disabled so no edit page can open.
                mAlarmInfoView1.IsNoData = true;
                mAlarmInfoView2.IsNoData = true;
                mAlarmInfoView3.IsNoData = true;
                mAlarmInfoView4.IsNoData = true;
                mAlarmInfoView5.IsNoData = true;
                mTimeSignalInfoView.IsNoData = true;
                mTimerInfoView.IsNoData = true;

                mAlarmButton1.IsEnabled = false;
                mAlarmButton2.IsEnabled = false;
                mAlarmButton3.IsEnabled = false;
                mAlarmButton4.IsEnabled = false;
                mAlarmButton5.IsEnabled = false;
                mTimeSignalButton.IsEnabled = false;
                mTimerButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Moves the card to a new retrieval state and sets description visibility to match. Only
        /// TimerRead shows the descriptions and fills their text. NoData and Error both hide them,
        /// and AlarmRead stores the state and changes nothing on screen.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // DisposeItem nulls the views, so a response that arrives after disposal stops here
            // and is logged instead of touching a released view.
            if (mAlarmInfoView1 == null || mAlarmInfoView2 == null || mAlarmInfoView3 == null || mAlarmInfoView4 == null || mTimerInfoView == null)
            {
                Log.Debug("", "HomeUtilityCardQXSD9.SetDataRetrievalState() : null exists");
                return;
            }

            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mAlarmInfoView1.Description.IsVisible = false;
                    mAlarmInfoView2.Description.IsVisible = false;
                    mAlarmInfoView3.Description.IsVisible = false;
                    mAlarmInfoView4.Description.IsVisible = false;
                    mAlarmInfoView5.Description.IsVisible = false;
                    mTimeSignalInfoView.Description.IsVisible = false;
                    mTimerInfoView.Description.IsVisible = false;
                    break;
                case DataRetrievalState.TimerRead:
                    mAlarmInfoView1.Description.IsVisible = true;
                    mAlarmInfoView2.Description.IsVisible = true;
                    mAlarmInfoView3.Description.IsVisible = true;
                    mAlarmInfoView4.Description.IsVisible = true;
                    mAlarmInfoView5.Description.IsVisible = true;
                    mTimeSignalInfoView.Description.IsVisible = true;
                    mTimerInfoView.Description.IsVisible = true;
                    // The text is filled after the labels become visible, and each Update call
                    // re-lays out its description for the new text width.
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;
                case DataRetrievalState.Error:
                    mAlarmInfoView1.Description.IsVisible = false;
                    mAlarmInfoView2.Description.IsVisible = false;
                    mAlarmInfoView3.Description.IsVisible = false;
                    mAlarmInfoView4.Description.IsVisible = false;
                    mAlarmInfoView5.Description.IsVisible = false;
                    mTimeSignalInfoView.Description.IsVisible = false;
                    mTimerInfoView.Description.IsVisible = false;
                    break;
                case DataRetrievalState.AlarmRead:
                    break;
            }
        }

        /// <summary>
        /// Handles each read response in the chain started by OnAppearingStarted: a successful ALM
        /// read triggers the TMR read, and a successful TMR read shows the data and ends the chain.
        /// Any response whose Result is not Success is ignored, leaving the card in its current
        /// state and still subscribed.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The watch is fetched again on each response, because the provider may by now return
            // a watch that is not a ConnectingWatch.
            IWatch watch = mWatchProvider.GetWatch();
            ConnectingWatch connectingWatch = watch as ConnectingWatch;

            // 送信成功かどうかを結果にて判定する
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // The raw response value is parsed once, and the five alarm infos are
                    // extracted at once so that UpdateAlarmDescription can read them later.
                    mALMData = new WatchSettingForALMData(e.Value);

                    mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                    mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                    mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                    mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                    mAlarmInfo5 = mALMData.GetAlarmInfo(5);

                    if (connectingWatch != null)
                    {
                        // The timer read is requested only after the alarm data is stored, so when
                        // TimerRead later triggers UpdateAlarmDescription, the alarm infos from
                        // this chain are already in place.
                        connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR, -1);
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        // Without a ConnectingWatch the chain cannot continue, so the card goes to
                        // Error with descriptions hidden.
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
                {
                    mTMRData = new WatchSettingForTMRData(e.Value);

                    // The state changes before the handler is removed. The descriptions show as
                    // soon as the TMR data is parsed, whether or not the watch is still a
                    // ConnectingWatch.
                    SetDataRetrievalState(DataRetrievalState.TimerRead);

                    if (connectingWatch != null)
                    {
                        // Unsubscribing here ends the chain; the next OnAppearingStarted
                        // subscribes again.
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    // A successful response for any other target ends the chain in Error and
                    // detaches the handler.
                    SetDataRetrievalState(DataRetrievalState.Error);

                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }

        /// <summary>
        /// アラーム画面からの通知を受け、ALMData を受け取ります
        /// </summary>
        /// <param name="alarmData"> アラーム設定値 </param>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            // Replaces the stored data and re-extracts all five alarm infos. It updates no label
            // itself; the labels pick up these values the next time UpdateAlarmDescription runs.
            mALMData = alarmData;
            mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }

        /// <summary>
        /// An alarm whose condition is OFF shows the off text; otherwise it shows its hour and
        /// minute through CreateTimeString, for example 7 and 5 as "7:05".
        /// </summary>
        private void UpdateAlarmDescription()
        {
            mAlarmInfoView1.Description.Text = (mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            // The description is re-laid out after each text change, because its x position
            // depends on the measured text width.
            mAlarmInfoView1.LayoutDescription(mAlarmInfoView1.Width, mAlarmInfoView1.Height);

            mAlarmInfoView2.Description.Text = (mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            mAlarmInfoView2.LayoutDescription(mAlarmInfoView2.Width, mAlarmInfoView2.Height);

            mAlarmInfoView3.Description.Text = (mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            mAlarmInfoView3.LayoutDescription(mAlarmInfoView3.Width, mAlarmInfoView3.Height);

            mAlarmInfoView4.Description.Text = (mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            mAlarmInfoView4.LayoutDescription(mAlarmInfoView4.Width, mAlarmInfoView4.Height);

            mAlarmInfoView5.Description.Text = (mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ? AppResources.off_a : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            mAlarmInfoView5.LayoutDescription(mAlarmInfoView5.Width, mAlarmInfoView5.Height);

            // The time-signal row takes its on or off text from alarm 1's Signal flag, not from a
            // separate setting.
            mTimeSignalInfoView.Description.Text = mAlarmInfo1.Signal ? AppResources.on_a : AppResources.off_a;
            mTimeSignalInfoView.LayoutDescription(mTimeSignalInfoView.Width, mTimeSignalInfoView.Height);
        }

        /// <summary>
        /// タイマー画面からの通知を受け、TMRData を受け取ります
        /// </summary>
        /// <param name="timerData"> タイマー設定値 </param>
        public void TimerResultCallback(WatchSettingForTMRData timerData)
        {
            // Stores the returned timer data only; the timer text changes the next time
            // UpdateTimerDescription runs.
            mTMRData = timerData;
        }

        private void UpdateTimerDescription()
        {
            // When no TMR data has been parsed, the timer label keeps whatever text it already
            // has.
            if (mTMRData != null)
            {
                mTimerInfoView.Description.Text = CreateTimeString(mTMRData.Hour, mTMRData.Minute);
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }

        /// <summary>
        /// Formats hour and minute as H:MM with the en-US culture: minutes below 10 get one leading
        /// zero, and hours are never padded. So (9, 0) gives "9:00" and (12, 30) gives "12:30".
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string strMin;
            if (aMin < 10)
            {
                strMin = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                strMin = aMin.ToString(CULTUREINFO_US);
            }
            return aHour.ToString(CULTUREINFO_US) + ":" + strMin;
        }

        protected override void DisposeItem()
        {
            // The response handler is detached first, so a read response that arrives late doesn't
            // reach this disposed card.
            var connectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (connectingWatch != null)
            {
                connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            // With the views nulled, later SetDataRetrievalState calls hit the null guard and
            // return.
            mAlarmInfoView1 = null;
            mAlarmInfoView2 = null;
            mAlarmInfoView3 = null;
            mAlarmInfoView4 = null;
            mAlarmInfoView5 = null;
            mTimeSignalInfoView = null;
            mTimerInfoView = null;
            // The button fields aren't nulled, so the click handlers can still be detached here
            // after the views are gone.
            mAlarmButton1.Clicked -= MAlarmInfoView_Clicked1;
            mAlarmButton2.Clicked -= MAlarmInfoView_Clicked2;
            mAlarmButton3.Clicked -= MAlarmInfoView_Clicked3;
            mAlarmButton4.Clicked -= MAlarmInfoView_Clicked4;
            mAlarmButton5.Clicked -= MAlarmInfoView_Clicked5;
            mTimeSignalButton.Clicked -= MTimeSignalView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;
            // The base disposal runs last, after this card has released its own subscriptions.
            base.DisposeItem();
        }
		
		/// <summary> カード単位でのページ遷移アニメーションを初期化する </summary>
		/// <param name="willAppear"> 表示状態に移動するか? </param>
		/// <param name="aAnimate"> アニメーションするかどうか </param>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			// The base setup runs first; this card then adds its page animations with
			// AddPageCardAnimation.
			base.InitTransitionAnimations(willAppear, aAnimate);

		    // The same seven display views are listed again in OnTransitionAnimationFinished, so a
		    // new row must be added to both arrays.
		    var infoViews = new[]
		    {
		        mAlarmInfoView1,
		        mAlarmInfoView2,
		        mAlarmInfoView3,
		        mAlarmInfoView4,
		        mAlarmInfoView5,
		        mTimeSignalInfoView,
		        mTimerInfoView,
		    };

			//-----開始時アニメーション-----
			if (willAppear)
			{
				// This 300 ms value is the unit the 400 ms swipe is measured against, so the fade
				// animation's end works out to 400 / 300, about 1.33.
				var MENU_SWITCH_ANIM_MSEC = 300.0;
				
				//表示するカードの開始位置初期化
				foreach (var v in infoViews)
				{
					// Each row starts fully faded with its background fully slid in. Opacity is
					// set to 1 here because the disappearing branch leaves every view at opacity
					// 0.
					v.SetFadeAnimationPosition(0); // 透明
					v.SetBackgroundAnimationPosition(1.0);
					v.Opacity = 1.0;
				}

				// The watch starts hidden; the callback below raises its opacity together with the
				// rows.
				CardNavigation.WatchView.Opacity = 0;
				
				//時計 Fadeインアニメーション
				var tabChangeAnimation = new CardAnimation(
					start: 0,
					end: 400.0 / MENU_SWITCH_ANIM_MSEC, // スワイプと同じ400msで移動するアニメーションを0.0-1.0に正規化
					callBack: p =>
					{
						// For each p from 0 to 1, the rows fade in through
						// SetFadeAnimationPosition, which keeps no-data captions capped at 0.5.
						foreach (var v in infoViews)
						{
							v.SetFadeAnimationPosition(p);
						}

						CardNavigation.WatchView.Opacity = p;
					},
					from: 0.0,
					to: 1.0);
				AddPageCardAnimation(tabChangeAnimation);

				//WELCOME TO QXスキン出現アニメーション
				var welcomeToQXFadeInAnimation = new CardAnimation(
					start: 0, end: 1,
					callBack: p =>
					{
						CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
						CardNavigation.WatchView.ZoomDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
					},
					easing: Easing.Linear,
					originAction: () =>
					{
						// Prepare4Transition runs in originAction, before the first fade or zoom
						// step.
						CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
					},
					finishAction: null);
				AddPageCardAnimation(welcomeToQXFadeInAnimation);
			}
			else
			{
				// When the card is going away, the watch and every row are hidden at once with no
				// animation.
				CardNavigation.WatchView.Opacity = 0;
				foreach (var v in infoViews)
				{
					v.Opacity = 0;
				}
			}
		}

		/// <summary> 全てのアニメーションが終了した際の画面ごとの設定 </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			// Whatever point the animations reached, the final state is applied here so the card
			// always ends fully visible.
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
                var infoViews = new[]
                {
                    mAlarmInfoView1,
                    mAlarmInfoView2,
                    mAlarmInfoView3,
                    mAlarmInfoView4,
                    mAlarmInfoView5,
                    mTimeSignalInfoView,
                    mTimerInfoView,
                };
                foreach (var v in infoViews)
				{
					v.Opacity = 1;
					// Fade position 1 gives the full opacity set for the current no-data state,
					// except that a no-data caption ends at 0.5; background position 1 moves the
					// background fully in.
					v.SetFadeAnimationPosition(1);
					v.SetBackgroundAnimationPosition(1);
				}

				CardNavigation.WatchView.Opacity = 1;
				// The menu mode is applied again at the end, so it is set even when
				// OnAppearingStarted ran without a page transition.
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}
		}

        /// <summary>
        /// The states follow the read chain in order: NoData before any response, AlarmRead after
        /// the ALM data, TimerRead after the TMR data, and Error when the chain cannot continue.
        /// </summary>
        private enum DataRetrievalState : int
        {
            NoData = 0,
            AlarmRead,
            TimerRead,
            Error,
        }

        /// <summary>
        /// One row of the card: a right-aligned caption with a disclosure arrow, a right-aligned
        /// value, a no-data dash, and a translucent background that slides in from the left during
        /// transitions. LayoutContent must run before SetBackgroundAnimationPosition, because the
        /// slide distance uses the width it stores.
        /// </summary>
        private class InfoView : AbsoluteLayout
        {
            public BoxView BackgroundView { get; private set; }
            public DordarioLabel Caption { get; private set; }
            public DordarioImage DisclosureIcon { get; private set; }
            public DordarioLabel Description { get; private set; }
            private DordarioImage NoDataIcon { get; set; }

            private bool mIsNoData = true;
            private bool mIsSignal = false;
            /// <summary>
            /// mWidth holds the last row width from LayoutContent and is 0 until then, so an
            /// earlier background animation does not move the background.
            /// </summary>
            private double mWidth;

            public InfoView()
            {
                var theme = App.Model.AppTheme();

                // The background is black at alpha 127, roughly half transparent; InputTransparent
                // keeps it from taking taps meant for the row button.
                BackgroundView = new BoxView
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                    InputTransparent = true
                };
                Children.Add(BackgroundView);
                BackgroundView.IsVisible = false; // ScrollView 左外へ表示した際の背景表現

                Caption = new DordarioLabel
                {
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = IsSignal ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 13,
                    HorizontalTextAlignment = TextAlignment.End
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage
                {
                    WidthRequest = 8,
                    HeightRequest = 14,
                    Source = "qx_gx7_red_arrow"
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontSize = 17
                };
                Children.Add(Description);

                NoDataIcon = new DordarioImage
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata"
                };
                Children.Add(NoDataIcon);

                // Every row starts in the no-data look; OnAppearingStarted clears it when a
                // ConnectingWatch is present.
                IsNoData = true;
            }

            public void LayoutContent(double width, double height)
            {
                mWidth = width;
                SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                // The background starts shifted one full width to the left, the same place
                // SetBackgroundAnimationPosition(0) gives.
                BackgroundView.TranslationX = -width;

                const double IMAGE_RIGHT_MARGIN = 5;
                double middle = height / 2;
                const double image_width = 8;
                const double image_height = 14;

                // ディスクロジャーアイコン
                const double RIGHT_MARGIN = 80 - IMAGE_RIGHT_MARGIN;
                // With width 375 and height 46, the arrow sits at x = 375 - 75 = 300 and y = 23 -
                // 7 = 16, vertically centred for its 14-point height.
                Rectangle iconRc = new Rectangle(
                    width - RIGHT_MARGIN,
                    middle - 7,
                    image_width, image_height);
                SetLayoutBounds(DisclosureIcon, iconRc);

                // キャプション
                double labelW = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                Rectangle captionRc = new Rectangle(
                    iconRc.X - 5 - labelW,
                    middle - 6,
                    AutoSize, AutoSize);
                // Clearing the layout flags makes the absolute bounds use points rather than
                // proportions, with AutoSize for the caption's size.
                SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                SetLayoutBounds(Caption, captionRc);

                const double ICON_RIGHT_MARGIN = 15;
                const double icon_w = 20;
                const double icon_h = 3;
                middle = height / 2;
                // The no-data dash ends 15 points from the right edge, at x = 375 - 15 - 20 = 340
                // in the example, centred at y = 22 for its 3-point height.
                Rectangle noDataIconRc = new Rectangle(
                    width - ICON_RIGHT_MARGIN - icon_w,
                    middle - 1,
                    icon_w,
                    icon_h);
                SetLayoutBounds(NoDataIcon, noDataIconRc);

                // The description is laid out last, and UpdateAlarmDescription and
                // UpdateTimerDescription call LayoutDescription again whenever the text changes.
                LayoutDescription(width, height);
            }

            /// <summary>
            /// 右側表記テキストのレイアウトを行います
            /// </summary>
            /// <param name="width"> 幅 </param>
            /// <param name="height"> 高さ </param>
            public void LayoutDescription(double width, double height)
            {
                // 右側表記
                double descW = DependencyService.Get<IDependencyUtils>().GetMeasureText(Description) + 2;
                double descH = DependencyService.Get<IDependencyUtils>().GetHeight2(Description, descW);
                double descX = width - 15 - descW;
                double descY = (height - descH) / 2;
                SetLayoutBounds(Description, new Rectangle(descX, descY, AutoSize, AutoSize));
            }

            /// <summary>
            /// Write-only: the flag is stored for SetFadeAnimationPosition, and the four opacities
            /// switch between the dimmed no-data look and the normal look.
            /// </summary>
            public bool IsNoData
            {
                set
                {
                    mIsNoData = value;
                    Caption.Opacity = mIsNoData ? 0.5 : 1.0;
                    NoDataIcon.Opacity = mIsNoData ? 1.0 : 0.0;
                    DisclosureIcon.Opacity = mIsNoData ? 0.0 : 1.0;
                    Description.Opacity = mIsNoData ? 0.0 : 1.0;
                }
            }

            public bool IsSignal
            {
                get => mIsSignal;
                set
                {
                    mIsSignal = value;
                    // The null check covers a set made before the constructor creates Caption;
                    // such a value is stored but applied only on a later set.
                    if (Caption != null)
                    {
                        var theme = App.Model.AppTheme();
                        Caption.DesignFont = mIsSignal ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR);
                    }
                }
            }

            public void SetFadeAnimationPosition(double opacity)
            {
                // In the no-data look the caption fades only up to 0.5, matching IsNoData, and the
                // description and arrow are left as they are; p = 0.8 gives a caption at 0.5 and a
                // dash at 0.8.
                if (mIsNoData)
                {
                    Caption.Opacity = Math.Min(0.5, opacity);
                    NoDataIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = opacity;
                    Description.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
            }

            public void SetBackgroundAnimationPosition(double position)
            {
                // Position 1 puts the background at its laid-out place and position 0 one full
                // width to the left; with width 375, position 0.5 gives TranslationX -187.5.
                BackgroundView.TranslationX = -mWidth * (1.0 - position);
                // At 0.2 or below the background is hidden instead of drawn almost entirely off to
                // the left.
                if (position <= 0.2)
                {
                    BackgroundView.IsVisible = false;
                }
                else
                {
                    BackgroundView.IsVisible = true;
                }
            }
        }
    }
}
