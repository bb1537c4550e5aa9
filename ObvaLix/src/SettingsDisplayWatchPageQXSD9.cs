/*
 * Shows a settings page that reads the connected watch's 12/24-hour display flag and its
 * second-hand indicator choices for altitude and pressure, lets the user pick new values from
 * action sheets, and writes them back. On appearing, InitLayout builds fresh controls. Then,
 * unless sensor data was already read, a loading overlay covers the page while
 * Watch_OnUpdatedResponse reads the BASIC characteristic and then SensorData, filling each
 * setting's Select field (value on the watch) and Change field (pending choice). Row taps update
 * only the Change fields, and ShowSendButtonIfNeed animates the send button in when any pair
 * differs. The send button copies the Change fields into the two data objects and writes BASIC;
 * Watch_OnWriteResponse starts the SensorData write only after BASIC succeeds, then hides the
 * overlay and shows the result alert.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using SkiaSharp;
using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXSD9用時刻・アナログ針表示設定画面
    /// </summary>
    public class SettingsDisplayWatchPageQXSD9 : GarrezoAppPage
    {
        /// <summary>
        /// Connected watch, taken from BLEManager when the page starts appearing while connected
        /// and set to null otherwise; several calls below check it before use.
        /// </summary>
        private ConnectingWatch mWatch;

        /// <summary>
        /// Decoded settings objects, built from the first successful BASIC and SensorData reads and
        /// then kept for the life of the page. The send button overwrites their fields with the
        /// pending Change values and passes these same objects to WriteCharacteristic, so later
        /// reads do not replace them.
        /// </summary>
        private WatchSettingForBasicData mBasicData;
        private WatchSettingForSensorData mSensorData;

        /// <summary>
        /// 時刻表記　選択中
        /// </summary>
        private bool mSelectIsSet24H = false;

        /// <summary>
        /// 時刻表記　変更中
        /// </summary>
        private bool mChangeIsSet24H = false;

        /// <summary>
        /// アナログ針 高度計　選択中
        /// </summary>
        private bool mSelectUseSecondHandIndicatorForAlti = false;

        /// <summary>
        /// アナログ針 高度計　変更中
        /// </summary>
        private bool mChangeUseSecondHandIndicatorForAlti = false;

        /// <summary>
        /// アナログ針 高度差測定モード　選択中
        /// </summary>
        private bool mSelectUseLongRangeForAlti;

        /// <summary>
        /// アナログ針 高度差測定モード　変更中
        /// </summary>
        private bool mChangeUseLongRangeForAlti;

        /// <summary>
        /// アナログ針 気圧計　選択中
        /// </summary>
        private bool mSelectUseSecondHandIndicatorForBaro = false;

        /// <summary>
        /// アナログ針 気圧計　変更中
        /// </summary>
        private bool mChangeUseSecondHandIndicatorForBaro = false;

        /// <summary>
        /// Each Select/Change field pair above holds the value last read from or written to the
        /// watch and the user's pending choice; the send button appears only while a pair differs.
        /// The option arrays are indexed by those flags: index 0 is 12-hour and index 1 is 24-hour.
        /// The same arrays feed the action sheets, whose returned text is matched back to an index.
        /// </summary>
        private readonly string[] m24hContents = new string[] { AppResources.display_12h, AppResources.display_24h };
        /// <summary>
        /// Altitude options map two flags to three entries: second hand off gives index 0 whatever
        /// the long-range flag holds, on with long range off gives 1, and on with long range on
        /// gives 2.
        /// </summary>
        private readonly string[] mAltiContents = new string[] { AppResources.seconds, AppResources.altitude_difference_1, AppResources.altitude_difference_2 };
        /// <summary>
        /// Pressure options: index 0 when the second-hand flag is false, index 1 when it is true.
        /// </summary>
        private readonly string[] mBaroContents = new string[] { AppResources.seconds, AppResources.pressure_difference };

        /// <summary>
        /// Cancel text handed to every action sheet; a sheet result equal to it leaves the Change
        /// fields and the send button untouched.
        /// </summary>
        private readonly string mCancelCaption = AppResources.cancel;

        protected override string ScreenNameForAnalytics { get { return ScreenNameResources.watch_display_settings; } }

        private DordarioButton mSendWatchButton;

        private LoadingOverlay mLoadingOverlay;

        private bool mAnimFlag = false;
        /// <summary>
        /// Tracks whether the send button is currently shown, so ShowSendButtonIfNeed runs the show
        /// or hide animation only on a real transition.
        /// </summary>
        private bool mSettingButtonVisible = false;

        /// <summary>
        /// Released by HideOverlay, which detaches SelectItem from its ItemSelected event, hides it
        /// and sets the field to null.
        /// </summary>
        private SettingsDualTaskModeOverlay mDualTaskModeOverlay;

        /// <summary>
        /// Each setting row pairs a value label, whose text UpdateData and the click handlers set,
        /// with a tappable line button built by CreateLineActionButton that contains it.
        /// </summary>
        private DordarioLabel mLabelDisplayTime;
        private DordarioSettingLineButton mLineDisplayTime;

        private DordarioLabel mLabelUseSecondHandIndicatorForAlti;
        private DordarioSettingLineButton mLineUseSecondHandIndicatorForAlti;

        private DordarioLabel mLabelUseSecondHandIndicatorForBaro;
        private DordarioSettingLineButton mLineUseSecondHandIndicatorForBaro;

        /// <summary>
        /// Only sets the title; the controls are built later, in InitLayout, on each appearance
        /// while connected.
        /// </summary>
        public SettingsDisplayWatchPageQXSD9()
        {
            Title = AppResources.watch_display_settings;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // Layout is built only while connected, because InitLayout reads mWatch.WatchModel for
            // the send-button image.
            if (App.Model.IsConnected)
            {
                mWatch = BLEManager.Instance.ConnectingWatch;
                InitLayout();
            }
            else
            {
                mWatch = null;
            }
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            if (App.Model.IsConnected)
            {
                // 遷移前のデータを保持している場合は画面表示だけで終了
                if (mDataRetrievalState == DataRetrievalState.SensorRead)
                {
                    // Data kept from an earlier visit is reapplied: SensorRead makes
                    // SetDataRetrievalState call UpdateData, which fills the labels InitLayout
                    // just recreated, and the click handlers are attached to the new row buttons.
                    SetDataRetrievalState(DataRetrievalState.SensorRead);
                    AddClickedEvent();
                }
                // データを再取得する場合はローディング開始
                else
                {
                    // The overlay stays up until the SensorData read succeeds or a read fails.
                    mLoadingOverlay = new LoadingOverlay();
                    Navigation.ShowOverlay(mLoadingOverlay);

                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // Subscribing before the read ensures the BASIC response reaches
                    // Watch_OnUpdatedResponse, which then chains the SensorData read.
                    mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                    mWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC);
                }
            }
            else
            {
                if (mWatch == null)
                {
                    // When not connected, the page goes home only if OnAppearingStarted kept no
                    // watch. A page whose connection dropped after that stays open.
                    App.Model.BackToHomePage();
                }
            }
        }

        /// <summary>
        /// Starts as NoData, the enum's first member, and survives between appearances of the same
        /// page instance, so OnAppearingFinished can skip rereading once SensorRead has been
        /// reached.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;

        private enum DataRetrievalState
        {
            NoData,
            BasicRead,
            SensorRead,
            Error,
        }

        /// <summary>
        /// Records the state. Only SensorRead has a side effect, refreshing the labels through
        /// UpdateData; the other states are just stored.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.BasicRead:
                    break;
                case DataRetrievalState.SensorRead: 
                    UpdateData(); 
                    break;
                case DataRetrievalState.NoData: break;
                case DataRetrievalState.Error: break;
            }
        }

        /// <summary>
        /// Handles read responses in two steps. A successful BASIC read fills the 24-hour pair and
        /// requests SensorData; a successful SensorData read fills the three indicator pairs, shows
        /// the values and enables the rows. A failed read hides the overlay and shows an alert
        /// instead.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)                // GATTターゲット：WATCH_SETTING_FOR_BASIC_READ
                {
                    if (mBasicData == null)
                    {
                        // Built only on the first read; when the object already exists, e.Value is
                        // not decoded again and the flags below come from the kept object.
                        mBasicData = new WatchSettingForBasicData(e.Value);
                    }
                    mSelectIsSet24H = mBasicData.IsSet24H;
                    // Select and Change start equal, so ShowSendButtonIfNeed sees no pending edit.
                    mChangeIsSet24H = mSelectIsSet24H;

                    if (mWatch != null)
                    {
                        // The SensorData read is issued before the state is set to BasicRead; its
                        // response arrives through this same handler, which stays subscribed.
                        mWatch.ReadCharacteristic(WatchConstants.GattTarget.SensorData);
                        SetDataRetrievalState(DataRetrievalState.BasicRead);
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    if (mSensorData == null)
                    {
                        mSensorData = new WatchSettingForSensorData(e.Value);
                    }

                    mSelectUseSecondHandIndicatorForAlti = mSensorData.UseSecondHandIndicatorForAlti;
                    mSelectUseLongRangeForAlti = mSensorData.UseLongRangeForAlti;
                    mSelectUseSecondHandIndicatorForBaro = mSensorData.UseSecondHandIndicatorForBaro;

                    mChangeUseSecondHandIndicatorForAlti = mSelectUseSecondHandIndicatorForAlti;
                    mChangeUseLongRangeForAlti = mSelectUseLongRangeForAlti;
                    mChangeUseSecondHandIndicatorForBaro = mSelectUseSecondHandIndicatorForBaro;

                    // Setting SensorRead calls UpdateData, which needs the labels created by
                    // InitLayout.
                    SetDataRetrievalState(DataRetrievalState.SensorRead);

                    // Rows become tappable only now, after both reads, so edits cannot start
                    // against unread values.
                    AddClickedEvent();

                    if (mWatch != null)
                    {
                        // Unsubscribed once both reads are done, so later read responses from this
                        // watch no longer reach the page.
                        mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                    }

                    // The send button is recorded as hidden, matching Select and Change being
                    // equal right after the read.
                    mAnimFlag = true;
                    mSettingButtonVisible = false;

                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }
                }
                else
                {
                    // A response for any other target records Error and stops listening.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (mWatch != null)
                    {
                        mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                    }
                }
            }
            else
            {
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }

                // When DisplayReadResponseAlert returns false the page goes back home; otherwise
                // it stays on this page.
                bool result = await DisplayReadResponseAlert(e.Result);
                if (result == false)
                {
                    App.Model.BackToHomePage();
                }
            }
        }

        private void AddClickedEvent()
        {
            mLineDisplayTime.Clicked += lineDisplayTime_Clicked;
            mLineUseSecondHandIndicatorForAlti.Clicked += lineUseSecondHandIndicatorForAlti_Clicked;
            mLineUseSecondHandIndicatorForBaro.Clicked += lineUseSecondHandIndicatorForBaro_Clicked;
        }

        /// <summary>
        /// Handles the two-step write started by the send button: BASIC first, then SensorData.
        /// Analytics records success or failure for every response before the target is examined.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                analytics.ActionSuccessBLECommunication(eventStr: "event118");
                analytics.TrackState(AdobeAnalytics.AdobeTrackState.Success);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }

            // Passed to RequestHide: false for a BASIC response or a failure, true only after the
            // SensorData write succeeds.
            bool writeCompleted = false;

            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)        // GATTターゲット：WATCH_SETTING_FOR_BASIC_WRITE
                {
                    // After BASIC succeeds the send button is hidden right away, before the
                    // SensorData write finishes.
                    HideSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = false;

                    mAnimFlag = true;

                    // mBasicData already holds the value the send button copied from
                    // mChangeIsSet24H, so the Select field now matches the written value.
                    mSelectIsSet24H = mBasicData.IsSet24H;
                    if (mWatch != null)
                    {
                        // The SensorData write starts only after BASIC succeeds; a failed BASIC
                        // write goes to the failure branch below, and SensorData is then not
                        // written.
                        mWatch.WriteCharacteristic(mSensorData);
                        analytics.ActionStartBLECommunication(mWatch.ModelName, AdobeAnalytics.ReasonOfConnection.SensorSetting, eventStr: "event108");
                    }
                    else
                    {
                        mLoadingOverlay.RequestHide(async () =>
                        {
                            mWatch.OnWriteResponse -= Watch_OnWriteResponse;

                            if (mLoadingOverlay != null)
                            {
                                Navigation.HideOverlay(mLoadingOverlay);
                                mLoadingOverlay = null;
                            }

                            await DisplayWriteResponseAlert(e.Result);
                        }, writeCompleted);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    writeCompleted = true;

                    // mSensorData holds what was just written, so Select is refreshed from it and
                    // Change is reset to match, leaving no pending edit.
                    mSelectUseSecondHandIndicatorForAlti = mSensorData.UseSecondHandIndicatorForAlti;
                    mSelectUseLongRangeForAlti = mSensorData.UseLongRangeForAlti;
                    mSelectUseSecondHandIndicatorForBaro = mSensorData.UseSecondHandIndicatorForBaro;

                    mChangeUseSecondHandIndicatorForAlti = mSelectUseSecondHandIndicatorForAlti;
                    mChangeUseLongRangeForAlti = mSelectUseLongRangeForAlti;
                    mChangeUseSecondHandIndicatorForBaro = mSelectUseSecondHandIndicatorForBaro;

                    // The callback given to RequestHide detaches the write handler, removes the
                    // overlay and then awaits the result alert.
                    mLoadingOverlay.RequestHide(async () =>
                    {
                        if (mWatch != null)
                        {
                            mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                        }

                        if (mLoadingOverlay != null)
                        {
                            Navigation.HideOverlay(mLoadingOverlay);
                            mLoadingOverlay = null;
                        }

                        await DisplayWriteResponseAlert(e.Result);
                    }, writeCompleted);
                }
            }
            else
            {
                // A failed write of either target ends the sequence the same way, with
                // writeCompleted still false.
                mLoadingOverlay.RequestHide(async () =>
                {
                    if (mWatch != null)
                    {
                        mWatch.OnWriteResponse -= Watch_OnWriteResponse;
                    }

                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }

                    await DisplayWriteResponseAlert(e.Result);
                }, writeCompleted);
            }
        }

        /// <summary>
        /// Fills the three value labels from the Select fields. Example:
        /// UseSecondHandIndicatorForAlti true with UseLongRangeForAlti false shows
        /// mAltiContents[1]. With the second hand false, the long-range flag is ignored and
        /// mAltiContents[0] is shown.
        /// </summary>
        private void UpdateData()
        {
            mLabelDisplayTime.Text = mSelectIsSet24H ? m24hContents[1] : m24hContents[0];

            if (mSelectUseSecondHandIndicatorForAlti)
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mSelectUseLongRangeForAlti ? mAltiContents[2] : mAltiContents[1];
            }
            else
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[0];
            }

            mLabelUseSecondHandIndicatorForBaro.Text = mSelectUseSecondHandIndicatorForBaro ? mBaroContents[1] : mBaroContents[0];
        }

        protected override void OnDisappearingStarted()
        {
            // Both watch events are detached so responses arriving after the page leaves do not
            // run handlers against it.
            if (mWatch != null)
            {
                mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
            if (mLoadingOverlay != null)
            {
                mDualTaskModeOverlay.ItemSelected -= SelectItem;
                Navigation.HideOverlay(mDualTaskModeOverlay);
                mDualTaskModeOverlay = null;
            }

            // Altitude and pressure row handlers are detached here; the rows are recreated by
            // InitLayout on the next appearance.
            if (mLineUseSecondHandIndicatorForAlti != null)
            {
                mLineUseSecondHandIndicatorForAlti.Clicked -= lineUseSecondHandIndicatorForAlti_Clicked;
                mLineUseSecondHandIndicatorForBaro.Clicked -= lineUseSecondHandIndicatorForBaro_Clicked;
            }

            base.OnDisappearingStarted();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();

            // Dropping Content releases the controls; InitLayout builds new ones on the next
            // appearance.
            mAnimFlag = false;
            Content = null;
        }

        /// <summary>
        /// Builds a description, an LCD group holding the 12/24-hour row, and a second-hand group,
        /// all inside a scroll view, plus a send button in a surrounding AbsoluteLayout. Value
        /// labels stay empty until UpdateData runs.
        /// </summary>
        private void InitLayout()
        {
            var theme = App.Model.AppTheme();

            #region 説明文の作成
            var labelDescription = new DordarioLabel
            {
                AutomationId = "ATLabel_Description",
                LineSpacingExtra = 3,
                Style = SettingsStyle.DescriptionTextStyle(),
                Text = AppResources.set_the_watch_display,
                Margin = new Thickness(15f, 45f, 15f, 30f),
            };
            AbsoluteLayout.SetLayoutFlags(labelDescription, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelDescription, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            #endregion

            #region LCD SETTINGの作成

            var labelGroupDisplay = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupDisplay",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.lcd_display
            };

            mLabelDisplayTime = CreateStateLabel(theme, "DisplayTime");
            mLineDisplayTime = CreateLineActionButton(AppResources.display_12h_24h, mLabelDisplayTime, "DisplayTime");

            var layoutLcd = new StackLayout { Spacing = 0 };
            layoutLcd.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutLcd.Children.Add(new DordarioSeparator());
            layoutLcd.Children.Add(mLineDisplayTime);
            layoutLcd.Children.Add(new DordarioSeparator());

            #endregion

            #region アナログ針表示の作成

            var labelGroupSecondHandIndicator = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupSecondHandIndicator",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.second_hand_display
            };

            mLabelUseSecondHandIndicatorForAlti = CreateStateLabel(theme, "Alti");
            mLineUseSecondHandIndicatorForAlti = CreateLineActionButton(AppResources.altitude_mode, mLabelUseSecondHandIndicatorForAlti, "Alti");

            mLabelUseSecondHandIndicatorForBaro = CreateStateLabel(theme, "Baro");
            mLineUseSecondHandIndicatorForBaro = CreateLineActionButton(AppResources.barometric_pressure_mode, mLabelUseSecondHandIndicatorForBaro, "Baro");

            var layoutSecondHandIndicator = new StackLayout { Spacing = 0 };
            layoutSecondHandIndicator.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutSecondHandIndicator.Children.Add(new DordarioSeparator());
            // The pressure row is added before the altitude row, so the on-screen order differs
            // from the order in which the rows are created.
            layoutSecondHandIndicator.Children.Add(mLineUseSecondHandIndicatorForBaro);
            layoutSecondHandIndicator.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutSecondHandIndicator.Children.Add(mLineUseSecondHandIndicatorForAlti);
            layoutSecondHandIndicator.Children.Add(new DordarioSeparator());
            #endregion

            #region レイアウトの管理
            var layout = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    labelDescription,
                    new DordarioSeparator(),
                    labelGroupDisplay,
                    layoutLcd,
                    labelGroupSecondHandIndicator,
                    layoutSecondHandIndicator,
                    new BoxView { HeightRequest = 80 }       // 送信ボタンに隠れないよう対応   
                }
            };
            #endregion

            #region スクロール対応
            var scrollView = new ScrollView
            {
                Content = layout
            };
            AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.All);

            // Scroll height is the content area height minus 44, minus a further 20 on iOS.
            // Example: with a content height of 600, iOS gets 536 and other platforms 556.
            int iPhoneDebugHeight = (Device.RuntimePlatform == Device.iOS) ? 20 : 0;
            AbsoluteLayout.SetLayoutBounds(scrollView, new Rectangle(0, 0, 1, App.Model.Navigation.ContentsArea.Height - 44 - iPhoneDebugHeight));
            #endregion

            // Reading mWatch.WatchModel for the image needs a connected watch, which
            // OnAppearingStarted checks before calling InitLayout.
            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Text = AppResources.send_setting_to_watch,
                FontSize = 14,
                Source = ImageOfSendWatch(theme, mWatch.WatchModel),
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
            };
            // Flags All with bounds 0, 1, 1, AutoSize make the button span the full width at the
            // bottom of layoutBox. It is drawn over the scroll view because it is added after it.
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            // Pressing send shows the overlay and copies every Change value into the kept data
            // objects. It saves the 24-hour choice in AppSettings under the watch identifier
            // before any write result is known, then subscribes to write responses and writes
            // BASIC; Watch_OnWriteResponse continues with SensorData.
            mSendWatchButton.Clicked += (s, e) =>
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);

                mBasicData.IsSet24H = mChangeIsSet24H;
                mSensorData.UseSecondHandIndicatorForAlti = mChangeUseSecondHandIndicatorForAlti;
                mSensorData.UseLongRangeForAlti = mChangeUseLongRangeForAlti;
                mSensorData.UseSecondHandIndicatorForBaro = mChangeUseSecondHandIndicatorForBaro;

                AppSettings.Instance.SetIsSet24H(mWatch.Identifier, mChangeIsSet24H);

                mWatch.OnWriteResponse += Watch_OnWriteResponse;
                mWatch.WriteCharacteristic(mBasicData);

                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(mWatch.ModelName, AdobeAnalytics.ReasonOfConnection.BasicSetting, eventStr: "event108");
            };

            var layoutBox = new AbsoluteLayout
            {
                WidthRequest = App.Model.Navigation.ContentsArea.Width,
                Children =
                {
                    scrollView,
                    mSendWatchButton
                },
            };

            Content = layoutBox;
        }

        /// <summary>
        /// Each row handler follows the same pattern: show an action sheet of the row's options,
        /// map the returned text back to an index to set the label and Change fields, then re-check
        /// the send button unless the result is null or the cancel caption.
        /// </summary>
        private async void lineDisplayTime_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            string result = await DisplayActionSheet(null, mCancelCaption, null, m24hContents);

            // String equality picks the option; if two entries ever share the same text, the
            // earlier index wins.
            if (result == m24hContents[0])
            {
                mLabelDisplayTime.Text = m24hContents[0];
                mChangeIsSet24H = false;
            }
            else if (result == m24hContents[1])
            {
                mLabelDisplayTime.Text = m24hContents[1];
                mChangeIsSet24H = true;
            }

            if (result != null && result != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }

        private async void lineUseSecondHandIndicatorForAlti_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            string result = await DisplayActionSheet(null, mCancelCaption, null, mAltiContents);

            if (result == mAltiContents[0])
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[0];
                mChangeUseSecondHandIndicatorForAlti = false;
            }
            else if (result == mAltiContents[1])
            {
                // Entry 1 turns the second hand on with long range off, and entry 2 turns both on.
                // Entry 0 turns the second hand off but leaves the long-range Change value as it
                // was.
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[1];
                mChangeUseSecondHandIndicatorForAlti = true;
                mChangeUseLongRangeForAlti = false;
            }
            else if (result == mAltiContents[2])
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[2];
                mChangeUseSecondHandIndicatorForAlti = true;
                mChangeUseLongRangeForAlti = true;
            }

            if (result != null && result != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }

        private async void lineUseSecondHandIndicatorForBaro_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            
            string result = await DisplayActionSheet(null, mCancelCaption, null, mBaroContents);

            if (result == mBaroContents[0])
            {
                mLabelUseSecondHandIndicatorForBaro.Text = mBaroContents[0];
                mChangeUseSecondHandIndicatorForBaro = false;
            }
            else if (result == mBaroContents[1])
            {
                mLabelUseSecondHandIndicatorForBaro.Text = mBaroContents[1];
                mChangeUseSecondHandIndicatorForBaro = true;
            }

            if (result != null && result != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }

        /// <summary>
        /// Re-checks the send button, then hides the dual-task overlay; unlike HideOverlay, it
        /// leaves the field set and the event attached.
        /// </summary>
        private void SelectItem(object sender, EventArgs e)
        {
            ShowSendButtonIfNeed();

            Navigation.HideOverlay(mDualTaskModeOverlay);
        }

        /// <summary>
        /// Detaches SelectItem before hiding so the overlay no longer calls back into the page;
        /// does nothing when no overlay is held.
        /// </summary>
        public override void HideOverlay()
        {
            if (mDualTaskModeOverlay != null)
            {
                mDualTaskModeOverlay.ItemSelected -= SelectItem;
                Navigation.HideOverlay(mDualTaskModeOverlay);
                mDualTaskModeOverlay = null;
            }
        }

        /// <summary>
        /// Builds an empty, right-aligned value label that truncates at the end; for example "Alti"
        /// gives the AutomationId "ATLabel_StateOfAlti".
        /// </summary>
        public static DordarioLabel CreateStateLabel(IDordarioTheme aTheme, string aAutomationID)
        {
            var label = new DordarioLabel
            {
                AutomationId = "ATLabel_StateOf" + aAutomationID,
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                Style = SettingsStyle.SettingCellStatusStyle(),
                HorizontalTextAlignment = TextAlignment.End,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End
            };

            return label;
        }

        /// <summary>
        /// Places the title in the left half and the value label in the right half of a row, each
        /// vertically centered by YProportional 0.5. Example: with a content width of 375, width is
        /// 187.5, the title spans x 15 to 187.5 (172.5 wide), and the value starts at 187.5 with
        /// the same width.
        /// </summary>
        public static DordarioSettingLineButton CreateLineActionButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            var theme = App.Model.AppTheme();
            double width = (App.Model.Navigation.ContentsArea.Width / 2);

            var labelTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                Style = SettingsStyle.SettingCellNameStyle(),
                LineSpacingExtra = 3,
            };

            double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelTitle);
            // The title's height is measured at width - 15 and becomes the row height with 15
            // added above and below, so a 40-unit title gives a 70-unit row.
            var textHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(labelTitle, width - 15);

            AbsoluteLayout.SetLayoutFlags(labelTitle, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelTitle, new Rectangle(15, 0.5, width - 15, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(width, 0.5, width - 15, AbsoluteLayout.AutoSize));

            var height = 15 + textHeight + 15;
            var button = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = height,
                Children =
                 {
                     labelTitle,
                     aLabelValue,
                 }
            };

            return button;
        }

        /// <summary>
        /// Each of the three flags is true when its Select/Change pair is equal, so isChange is
        /// true only when nothing differs, and then the button is hidden. Example: mSelectIsSet24H
        /// false with mChangeIsSet24H true makes isChange24H false, so isChange is false and the
        /// button is shown if it was hidden.
        /// </summary>
        private void ShowSendButtonIfNeed()
        {
            bool isChangeTemp;

            bool isChange24H;
            bool isChangeSecondHand;

            // 時刻表記
            isChange24H = (mSelectIsSet24H == mChangeIsSet24H);

            // 高度計（アナログ針）
            isChangeSecondHand = (mSelectUseSecondHandIndicatorForAlti == mChangeUseSecondHandIndicatorForAlti);
            // Altitude counts as unchanged only when both the second-hand flag and the long-range
            // flag match.
            isChangeSecondHand &= (mSelectUseLongRangeForAlti == mChangeUseLongRangeForAlti);

            // 気圧計（アナログ針）
            isChangeTemp = (mSelectUseSecondHandIndicatorForBaro == mChangeUseSecondHandIndicatorForBaro);

            // 変更した項目がないか
            bool isChange = isChange24H && isChangeSecondHand && isChangeTemp;

            if (isChange)
            {
                // mSettingButtonVisible prevents repeating an animation when the button is already
                // in the requested state.
                if (mSettingButtonVisible)
                {
                    HideSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = false;
                }
            }
            else
            {
                if (!mSettingButtonVisible)
                {
                    ShowSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = true;
                }
            }
        }
    }
}
