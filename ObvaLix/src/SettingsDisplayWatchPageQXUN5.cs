/*
 * Shows the watch's display settings and lets the user change and send them: 12/24-hour time, and
 * what the second hand indicates in altitude and barometric modes. When the page appears while
 * connected, it builds the layout and then reads two characteristics in a chain, BASIC first and
 * then SensorData, through OnUpdatedResponse. Each read value is copied into a Select field (the
 * watch's state) and a Change field (the user's pending choice). Action sheets edit only the
 * Change fields, and the send button is shown while any pair differs. Sending writes BASIC, and
 * its success response triggers the SensorData write.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    public class SettingsDisplayWatchPageQXUN5 : GarrezoAppPage
    {
        /// <summary>
        /// Assigned only in OnAppearingStarted while connected, otherwise null; OnAppearingFinished
        /// uses null to decide whether to return home.
        /// </summary>
        private ConnectingWatch mWatch;
        /// <summary>
        /// Built from the first successful BASIC response only; the send button copies
        /// mChangeIsSet24H into it before writing.
        /// </summary>
        private WatchSettingForBasicData mBasicData;
        /// <summary>
        /// Built from the first successful SensorData response; the send button copies the three
        /// sensor Change fields into it before the second write.
        /// </summary>
        private WatchSettingForSensorData mSensorData;
        /// <summary>
        /// Each setting has a Select/Change pair: Select holds what the watch last reported or
        /// accepted, Change holds the user's pending choice; ShowSendButtonIfNeed compares the
        /// pairs.
        /// </summary>
        private bool mSelectIsSet24H;
        private bool mChangeIsSet24H;
        /// <summary>
        /// The two altitude flags together pick one of three options in mAltiContents: indicator
        /// off gives seconds; indicator on with long range off gives altitude_difference_1; on with
        /// long range on gives altitude_difference_2.
        /// </summary>
        private bool mSelectUseSecondHandIndicatorForAlti;
        private bool mChangeUseSecondHandIndicatorForAlti;
        private bool mSelectUseLongRangeForAlti;
        private bool mChangeUseLongRangeForAlti;
        private bool mSelectUseSecondHandIndicatorForBaro;
        private bool mChangeUseSecondHandIndicatorForBaro;
        private DordarioButton mSendWatchButton;
        private LoadingOverlay mLoadingOverlay;
        /// <summary>
        /// Set true once the sensor data is loaded or a BASIC write succeeds, and cleared in
        /// OnDisappearingFinished.
        /// </summary>
        private bool mAnimFlag;
        /// <summary>
        /// Tracks whether the send button has been animated into view, so that show and hide
        /// animations run only when the state actually changes.
        /// </summary>
        private bool mSettingButtonVisible;
        /// <summary>
        /// Released, with its ItemSelected handler detached, in OnDisappearingStarted and
        /// HideOverlay.
        /// </summary>
        private SettingsDualTaskModeOverlay mDualTaskModeOverlay;

        private DordarioLabel mLabelDisplayTime;
        private DordarioSettingLineButton mLineDisplayTime;
        /// <summary>
        /// Order matters: index 0 is 12h and index 1 is 24h, as UpdateData and
        /// lineDisplayTime_Clicked index into it directly.
        /// </summary>
        private readonly string[] m24hContents = { AppResources.display_12h, AppResources.display_24h };

        private DordarioLabel mLabelUseSecondHandIndicatorForAlti;
        private DordarioSettingLineButton mLineUseSecondHandIndicatorForAlti;
        /// <summary>
        /// Order matters: indices 0, 1 and 2 map to the flag combinations described at
        /// mSelectUseSecondHandIndicatorForAlti.
        /// </summary>
        private readonly string[] mAltiContents = { AppResources.seconds, AppResources.altitude_difference_1, AppResources.altitude_difference_2 };

        private DordarioLabel mLabelUseSecondHandIndicatorForBaro;
        private DordarioSettingLineButton mLineUseSecondHandIndicatorForBaro;
        /// <summary>
        /// Index 0 means the indicator flag is false, index 1 means it is true.
        /// </summary>
        private readonly string[] mBaroContents = { AppResources.seconds, AppResources.pressure_difference };

        /// <summary>
        /// Passed to DisplayActionSheet as the cancel button; the handlers compare the returned
        /// string against it to ignore a cancel.
        /// </summary>
        private readonly string mCancelCaption = AppResources.cancel;

        /// <summary>
        /// Survives between appearances of the same page instance; if it is already SensorRead,
        /// OnAppearingFinished skips reading the watch again.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;

        /// <summary>
        /// NoData is set before the BASIC read, BasicRead after the SensorData read is requested,
        /// SensorRead once both reads are stored, and Error when a response comes for an unexpected
        /// target or mWatch is gone.
        /// </summary>
        enum DataRetrievalState
        {
            NoData,
            BasicRead,
            SensorRead,
            Error
        }

        protected override string ScreenNameForAnalytics => ScreenNameResources.watch_display_settings;

        /// <summary>
        /// Only the title is set here; the layout is built on each appearance, because
        /// OnDisappearingFinished drops Content.
        /// </summary>
        public SettingsDisplayWatchPageQXUN5()
        {
            Title = AppResources.watch_display_settings;
        }

        /// <summary>
        /// InitLayout runs only when connected. If the page appears while disconnected, no
        /// layout is built and mWatch is cleared.
        /// </summary>
        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();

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

        /// <summary>
        /// When connected, either starts the read chain or, if both reads finished on an earlier
        /// appearance, fills the freshly built labels from the Select fields and hooks the new line
        /// buttons.
        /// </summary>
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();

            // If the connection drops after mWatch was captured, the page stays as it is and
            // returns home only when OnAppearingStarted kept no watch.
            if (!App.Model.IsConnected)
            {
                // mWatch is null only when the page appeared while disconnected, so no layout
                // exists and the page leaves.
                if (mWatch == null)
                {
                    App.Model.BackToHomePage();
                }
                return;
            }
            // The overlay stays up until the SensorData response or a failure response hides it.
            if (mDataRetrievalState != DataRetrievalState.SensorRead)
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);

                SetDataRetrievalState(DataRetrievalState.NoData);
                // Subscribed before the read is issued, and removed in the handler once SensorData
                // arrives or an unexpected target is reported.
                mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                mWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC);
            }
            else
            {
                // InitLayout created new, empty labels and new buttons, so the labels must be
                // refilled and the click handlers attached again.
                SetDataRetrievalState(DataRetrievalState.SensorRead);
                AddClickedEvent();
            }
        }

        /// <summary>
        /// Only SensorRead has a side effect: refreshing the labels through UpdateData. The other
        /// states are just recorded.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;

            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                case DataRetrievalState.BasicRead:
                    { }
                    break;
                case DataRetrievalState.SensorRead:
                    {
                        UpdateData();
                    }
                    break;
                case DataRetrievalState.Error:
                    { }
                    break;
            }
        }

        /// <summary>
        /// Drives the read chain. A successful BASIC response stores data and requests SensorData;
        /// a successful SensorData response stores data, fills the labels, enables editing and
        /// hides the overlay. A failed result hides the overlay, shows an alert, and returns home
        /// when the alert returns false.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)
                {
                    //保存
                    if (mBasicData == null)
                    {
                        mBasicData = new WatchSettingForBasicData(e.Value);
                    }
                    mSelectIsSet24H = mBasicData.IsSet24H;
                    // Select and Change start equal, so ShowSendButtonIfNeed keeps the send button
                    // hidden until the user picks a different value.
                    mChangeIsSet24H = mSelectIsSet24H;

                    if (mWatch != null)
                    {
                        mWatch.ReadCharacteristic(WatchConstants.GattTarget.SensorData);
                        // The state is recorded after the request is issued, so it means "BASIC
                        // stored, SensorData pending".
                        SetDataRetrievalState(DataRetrievalState.BasicRead);
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    //保存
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

                    SetDataRetrievalState(DataRetrievalState.SensorRead);
                    // Click handlers are attached only now, after both data objects exist, because
                    // the send path writes into mBasicData and mSensorData.
                    AddClickedEvent();
                    if (mWatch != null)
                    {
                        mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                    }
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
                    // An unexpected target stops the chain; the loading overlay is left as it is
                    // here.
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

                bool isPageLoadingError = await DisplayReadResponseAlert(e.Result);
                if (!isPageLoadingError)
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
        /// Handles both stages of a send. Analytics records success or failure for each response.
        /// BASIC success hides the send button, updates the 24h Select value and writes SensorData.
        /// SensorData success updates the sensor Select values. Every path that ends the chain
        /// hides the overlay through RequestHide and then shows the write result alert.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                analytics.ActionSuccessBLECommunication();
                analytics.TrackState(AdobeAnalytics.AdobeTrackState.WatchSettingSuccess);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
            // Passed to RequestHide on every path, and becomes true only after a successful
            // SensorData write.
            bool showStartTimeAindicatorAlert = false;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)
                {
                    HideSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = false;
                    mAnimFlag = true;
                    // mBasicData.IsSet24H was set from mChangeIsSet24H when sending, so after this
                    // line that pair compares equal.
                    mSelectIsSet24H = mBasicData.IsSet24H;

                    if (mWatch != null)
                    {
                        mWatch.WriteCharacteristic(mSensorData);
                        analytics.ActionStartBLECommunication(mWatch.ModelName, AdobeAnalytics.ReasonOfConnection.SensorSetting);
                    }
                    else
                    {
                        // Without a watch the SensorData write is skipped, and the chain ends with
                        // the alert for the BASIC result.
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
                        }, showStartTimeAindicatorAlert);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    showStartTimeAindicatorAlert = true;
                    // Read back from mSensorData, which already holds the sent Change values, so
                    // Select and Change match afterwards.
                    mSelectUseSecondHandIndicatorForAlti = mSensorData.UseSecondHandIndicatorForAlti;
                    mSelectUseLongRangeForAlti = mSensorData.UseLongRangeForAlti;
                    mSelectUseSecondHandIndicatorForBaro = mSensorData.UseSecondHandIndicatorForBaro;

                    mChangeUseSecondHandIndicatorForAlti = mSelectUseSecondHandIndicatorForAlti;
                    mChangeUseLongRangeForAlti = mSelectUseLongRangeForAlti;
                    mChangeUseSecondHandIndicatorForBaro = mSelectUseSecondHandIndicatorForBaro;

                    // The callback unsubscribes from write responses, removes the overlay and
                    // awaits the result alert.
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
                    }, showStartTimeAindicatorAlert);
                }
            }
            else
            {
                // A failed write at either stage ends the chain without issuing the remaining
                // write.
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
                }, showStartTimeAindicatorAlert);
            }
        }

        /// <summary>
        /// Maps the Select flags, not the Change flags, onto label text. For example, altitude
        /// indicator true with long range false shows mAltiContents[1], and baro flag false shows
        /// mBaroContents[0].
        /// </summary>
        void UpdateData()
        {
            mLabelDisplayTime.Text = mSelectIsSet24H == true ? m24hContents[1] : m24hContents[0];
            if (mSelectUseSecondHandIndicatorForAlti == true)
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mSelectUseLongRangeForAlti == true ? mAltiContents[2] : mAltiContents[1];
            }
            else
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[0];
            }
            mLabelUseSecondHandIndicatorForBaro.Text = mSelectUseSecondHandIndicatorForBaro == true ? mBaroContents[1] : mBaroContents[0];
        }

        /// <summary>
        /// Detaches both watch events and hides any overlays, so that responses arriving after the
        /// page leaves do not touch it.
        /// </summary>
        protected override void OnDisappearingStarted()
        {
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

            if (mDualTaskModeOverlay != null)
            {
                mDualTaskModeOverlay.ItemSelected -= SelectItem;
                Navigation.HideOverlay(mDualTaskModeOverlay);
                mDualTaskModeOverlay = null;
            }

            // A null check covers an appearance while disconnected, when InitLayout never ran and
            // no buttons exist.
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
            mAnimFlag = false;
            // Drops the layout; the next OnAppearingStarted builds a new one while connected.
            Content = null;
        }

        /// <summary>
        /// Builds the description text, the LCD group holding the 12/24h row, and the second-hand
        /// group holding the Baro row above the Alti row, inside a scroll view. The send button
        /// overlays the bottom in an AbsoluteLayout. The state labels stay empty until UpdateData
        /// runs. mWatch must already be set, because the button image reads mWatch.WatchModel.
        /// </summary>
        private void InitLayout()
        {
            var theme = App.Model.AppTheme();

            DordarioLabel displayExplain = new DordarioLabel
            {
                AutomationId = "ATLabel_Description",
                LineSpacingExtra = 3.0,
                Style = SettingsStyle.DescriptionTextStyle(),
                Text = AppResources.set_the_watch_display,
                Margin = new Thickness(15, 45, 15, 30)
            };
            AbsoluteLayout.SetLayoutFlags(displayExplain, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(displayExplain, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            DordarioLabel cLabelGroupDisplayTime = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupDisplay",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.lcd_display
            };

            mLabelDisplayTime = CreateStateLabel(theme, "DisplayTime");
            mLineDisplayTime = CreateLineActionButton(AppResources.display_12h_24h, mLabelDisplayTime, "DisplayTime");
            var groupLcdDisplay = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Children = {
                    new DordarioSeparator(),
                    mLineDisplayTime,
                    new DordarioSeparator()
                }
            };

            DordarioLabel cLabelGroupUseSecondHandIndicator = new DordarioLabel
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


            var groupAltiDisplay = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
                Children =
                {
                    new DordarioSeparator(),
                    mLineUseSecondHandIndicatorForBaro,
                    new DordarioSeparator {Style = SettingsStyle.SettingLineSeparatorStyle()},
                    mLineUseSecondHandIndicatorForAlti,
                    new DordarioSeparator()
                }
            };

            var settingView = new StackLayout
            {
                Spacing = 0,
                Children =
                {
                    displayExplain,
                    new DordarioSeparator(),
                    cLabelGroupDisplayTime,
                    groupLcdDisplay,
                    cLabelGroupUseSecondHandIndicator,
                    groupAltiDisplay,
                    new BoxView{HeightRequest=80}
                }
            };

            var settingScrollView = new ScrollView
            {
                Content = settingView
            };
            AbsoluteLayout.SetLayoutFlags(settingScrollView, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

            var retrievalAreaTopMargin = Device.RuntimePlatform == "iOS" ? 20 : 0;
            // The height is the contents area minus 44, minus a further 20 on iOS. For example, a
            // 600-high area gives 536 on iOS and 556 elsewhere.
            AbsoluteLayout.SetLayoutBounds(settingScrollView, new Rectangle(0, 0, 1, App.Model.Navigation.ContentsArea.Height - 44 - retrievalAreaTopMargin));

            mSendWatchButton = new DordarioButton
            {
                AutomationId = "ATButton_Send",
                Style = SettingsStyle.SettingButtonStyle(),
                Text = AppResources.send_setting_to_watch,
                FontSize = 14,
                Source = GarrezoAppPage.ImageOfSendWatch(theme, mWatch.WatchModel),
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
            };
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
            // With proportional X, Y and width, (0, 1, 1, AutoSize) pins the button to the bottom
            // edge at full width.
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));

            // Shows the overlay, copies every Change value into the data objects, saves the 24h
            // choice in app settings, and writes BASIC first; the SensorData write follows from
            // Watch_OnWriteResponse.
            mSendWatchButton.Clicked += (s, e) =>
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);

                mBasicData.IsSet24H = mChangeIsSet24H;
                mSensorData.UseSecondHandIndicatorForAlti = mChangeUseSecondHandIndicatorForAlti;
                mSensorData.UseLongRangeForAlti = mChangeUseLongRangeForAlti;
                mSensorData.UseSecondHandIndicatorForBaro = mChangeUseSecondHandIndicatorForBaro;
                // The app setting is stored when sending, before the write result is known.
                AppSettings.Instance.SetIsSet24H(mWatch.Identifier, mChangeIsSet24H);

                // Subscribed before the write so the response reaches the handler; each ending
                // path of Watch_OnWriteResponse unsubscribes when mWatch is set.
                mWatch.OnWriteResponse += Watch_OnWriteResponse;
                mWatch.WriteCharacteristic(mBasicData);

                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(mWatch.ModelName, AdobeAnalytics.ReasonOfConnection.BasicSetting);
            };

            var layer = new AbsoluteLayout();
            layer.WidthRequest = App.Model.Navigation.ContentsArea.Width;
            layer.Children.Add(settingScrollView);
            layer.Children.Add(mSendWatchButton);

            Content = layer;
        }

        /// <summary>
        /// Choosing an option updates the label and mChangeIsSet24H; a null result or cancel
        /// changes nothing. For example, picking 24h while mSelectIsSet24H is false makes the pair
        /// differ, so the send button appears.
        /// </summary>
        async void lineDisplayTime_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            var a = await DisplayActionSheet(null, mCancelCaption, null, m24hContents);
            if (a == m24hContents[0])
            {
                mLabelDisplayTime.Text = m24hContents[0];
                mChangeIsSet24H = false;
            }
            else if (a == m24hContents[1])
            {
                mLabelDisplayTime.Text = m24hContents[1];
                mChangeIsSet24H = true;
            }
            if (a != null && a != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }
        /// <summary>
        /// Each option sets both altitude flags as a pair, except seconds, which leaves
        /// mChangeUseLongRangeForAlti as it was, so only the indicator flag changes.
        /// </summary>
        async void lineUseSecondHandIndicatorForAlti_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            var a = await DisplayActionSheet(null, mCancelCaption, null, mAltiContents);
            if (a == mAltiContents[0])
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[0];
                mChangeUseSecondHandIndicatorForAlti = false;
            }
            else if (a == mAltiContents[1])
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[1];
                mChangeUseSecondHandIndicatorForAlti = true;
                mChangeUseLongRangeForAlti = false;
            }
            else if (a == mAltiContents[2])
            {
                mLabelUseSecondHandIndicatorForAlti.Text = mAltiContents[2];
                mChangeUseSecondHandIndicatorForAlti = true;
                mChangeUseLongRangeForAlti = true;
            }
            if (a != null && a != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }
        /// <summary>
        /// Index 0 clears and index 1 sets mChangeUseSecondHandIndicatorForBaro; cancel or null
        /// leaves it unchanged.
        /// </summary>
        async void lineUseSecondHandIndicatorForBaro_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            var a = await DisplayActionSheet(null, mCancelCaption, null, mBaroContents);
            if (a == mBaroContents[0])
            {
                mLabelUseSecondHandIndicatorForBaro.Text = mBaroContents[0];
                mChangeUseSecondHandIndicatorForBaro = false;
            }
            else if (a == mBaroContents[1])
            {
                mLabelUseSecondHandIndicatorForBaro.Text = mBaroContents[1];
                mChangeUseSecondHandIndicatorForBaro = true;
            }
            if (a != null && a != mCancelCaption)
            {
                ShowSendButtonIfNeed();
            }
        }

        /// <summary>
        /// ItemSelected handler for mDualTaskModeOverlay; it re-evaluates the send button before
        /// hiding the overlay.
        /// </summary>
        private void SelectItem(object sender, EventArgs e)
        {
            ShowSendButtonIfNeed();
            Navigation.HideOverlay(mDualTaskModeOverlay);
        }

        /// <summary>
        /// Removes the dual task overlay and detaches its handler, and does nothing when none is
        /// held.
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
        /// Right-aligned value label, truncated at the end, whose text is filled later by
        /// UpdateData or the click handlers; the AutomationId is "ATLabel_StateOf" plus the given
        /// id.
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
        /// Lays the row out as two columns, each half the contents width: the title at x 15 with
        /// width half minus 15, and the value label starting at half. The height is the measured
        /// title height plus 15 above and below. For example, a width of 375 gives columns of
        /// 187.5, a title width of 172.5, and, for a 20-high title, a 50-high row.
        /// </summary>
        public static DordarioSettingLineButton CreateLineActionButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            var theme = App.Model.AppTheme();

            double labelColumnRawWidth = App.Model.Navigation.ContentsArea.Width / 2.0;

            var labelNameForLine = new DordarioLabel
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                Style = SettingsStyle.SettingCellNameStyle(),
                LineSpacingExtra = 3.0
            };

            var rawSizeOfNameLabel = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelNameForLine);
            var sizeOfNameLabel = DependencyService.Get<IDependencyUtils>().GetHeight2(labelNameForLine, labelColumnRawWidth - 15);

            AbsoluteLayout.SetLayoutFlags(labelNameForLine, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelNameForLine, new Rectangle(15, 0.5, labelColumnRawWidth - 15, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue, new Rectangle(labelColumnRawWidth, 0.5, labelColumnRawWidth - 15, AbsoluteLayout.AutoSize));

            // The height comes from the wrapped title height, so a long title that wraps to more
            // lines makes the row taller.
            var lineHeight = 15 + sizeOfNameLabel + 15;

            var line = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = lineHeight,
                Children = { labelNameForLine, aLabelValue }
            };

            return line;
        }

        /// <summary>
        /// All four pairs equal means nothing is pending, so the button is hidden; any difference
        /// shows it. Choosing a value and then choosing the original again hides the button again.
        /// </summary>
        void ShowSendButtonIfNeed()
        {
            bool isSet24HSame = (mSelectIsSet24H == mChangeIsSet24H);
            bool useSecondHandForAltiSame = (mSelectUseSecondHandIndicatorForAlti == mChangeUseSecondHandIndicatorForAlti);
            bool useSecondHandForLogRangeSame = (mSelectUseLongRangeForAlti == mChangeUseLongRangeForAlti);
            bool useSecondHandForBaroSame = (mSelectUseSecondHandIndicatorForBaro == mChangeUseSecondHandIndicatorForBaro);
            bool isSame = isSet24HSame && useSecondHandForAltiSame && useSecondHandForLogRangeSame && useSecondHandForBaroSame;
            if (isSame)
            {//非表示
                if (mSettingButtonVisible == true)
                {
                    HideSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = false;
                }
            }
            else
            {
                if (mSettingButtonVisible == false)
                {
                    ShowSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = true;
                }
            }
        }
    }
}
