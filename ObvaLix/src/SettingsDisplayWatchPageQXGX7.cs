/*
 * Shows a settings page for a connected watch's display and unit options: it reads two
 * characteristics from the watch, lets the user change the values, and writes them back. On
 * appearing, the page builds its layout and reads the BASIC characteristic; the answer to that
 * read triggers the SensorData read. Each answer fills a pair of fields per setting: the Select
 * value holds what the watch reported, and the Change value holds the user's pending choice. Row
 * taps and the dual-task overlay update only the Change values and labels, and
 * ShoeSendButtonIfNeed shows the send button whenever any pair differs. Sending writes BASIC first
 * and chains the SensorData write on success; a failed write restores the data object from the
 * Select values.
 */
using System;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    public class SettingsDisplayWatchPageQXGX7 : GarrezoAppPage
    {
        /// <summary>
        /// The order must match the integer values of DualTaskMode, because UpdateData and
        /// SelectItem index this array with the mode cast to int. The five entries cover values 0
        /// to 4.
        /// </summary>
        private readonly string[] mDualTaskContents = { AppResources.basic, AppResources.time_and_navigation, AppResources.time_and_barometer,
            AppResources.time_and_sunrise, AppResources.time_and_world };
        /// <summary>
        /// For this array and most of the ones below, index 0 is shown when the matching flag is
        /// false and index 1 when it is true. The action-sheet handlers map a chosen entry back to
        /// a flag in the same way.
        /// </summary>
        private readonly string[] m24hContents = { AppResources.display_12h, AppResources.display_24h };
        private readonly string[] mGPSUnitContents = { AppResources.km, AppResources.mi };
        private readonly string[] mHIntervalContents = { AppResources.five_sec_continuous_1h, AppResources.two_min_continuous_12h };
        private readonly string[] mScreenTypeContents = { AppResources.number, AppResources.graph };
        private readonly string[] mHUnitContents = { AppResources.meter, AppResources.ft };
        /// <summary>
        /// This array maps the other way round: index 0 (inhg) goes with UseInHgForBaro true and
        /// index 1 (hpa) with false, both in UpdateData and in linePTUnitB_Clicked.
        /// </summary>
        private readonly string[] mPTUnitBContents = { AppResources.inhg, AppResources.hpa };
        private readonly string[] mPTUnitTContents = { AppResources.celsius, AppResources.fahrenheit };
        /// <summary>
        /// Passed as the cancel button to every action sheet. A result equal to this caption, or
        /// null, leaves the pending value and the send button untouched.
        /// </summary>
        private readonly string mCancelCaption = AppResources.cancel;

        /// <summary>
        /// Taken from BLEManager when the page starts appearing while connected, and null
        /// otherwise. InitLayout and the send handler dereference it without a check.
        /// </summary>
        private ConnectingWatch mWatch;
        /// <summary>
        /// Parsed from the first BASIC read and then reused. The send handler overwrites its values
        /// with the pending choices, and a failed BASIC write restores them from the Select fields.
        /// </summary>
        private WatchSettingForBasicData mBasicData;
        /// <summary>
        /// Parsed from the first SensorData read and reused in the same way as mBasicData. Its
        /// values are overwritten on send and restored on a failed SensorData write.
        /// </summary>
        private WatchSettingForSensorData mSensorData;

        /// <summary>
        /// Each setting has a Select/Change pair. Select mirrors what the watch last reported or
        /// accepted, and Change holds what the user picked on this page. ShoeSendButtonIfNeed
        /// compares all nine pairs, and only the Change values are written to the watch.
        /// </summary>
        private DualTaskMode mSelectDualTaskMode;
        private DualTaskMode mChangeDualTaskMode;
        private bool mSelectIsSet24H;
        private bool mChangeIsSet24H;
        private bool mSelectUseMileForGps;
        private bool mChangeUseMileForGps;
        private bool mSelectUseLongIntervalForAlti;
        private bool mChangeUseLongIntervalForAlti;
        private bool mSelectUseGraphForAlti;
        private bool mChangeUseGraphForAlti;
        private bool mSelectUseFeetForAlti;
        private bool mChangeUseFeetForAlti;
        private bool mSelectUseGraphForBaro;
        private bool mChangeUseGraphForBaro;
        private bool mSelectUseInHgForBaro;
        private bool mChangeUseInHgForBaro;
        private bool mSelectUseFahrenheitForTemp;
        private bool mChangeUseFahrenheitForTemp;

        /// <summary>
        /// Built in InitLayout and anchored at the bottom of the page. It is shown or hidden only
        /// through the setting-button animations.
        /// </summary>
        private DordarioButton mSendWatchButton;
        /// <summary>
        /// Non-null while a read or a write is in progress. Every path that hides it also sets it
        /// back to null, so no later path hides the same overlay again.
        /// </summary>
        private LoadingOverlay mLoadingOverlay;
        private bool mAnimFlag;
        /// <summary>
        /// Records whether the show animation has run, so ShoeSendButtonIfNeed animates only when
        /// the state changes between shown and hidden.
        /// </summary>
        private bool mSettingButtonVisible;

        /// <summary>
        /// Copied from the sensor data. When it is true, AddClickedEvent attaches no handlers to
        /// the GPS, altitude, pressure and temperature unit rows.
        /// </summary>
        private bool mIsNecessaryForFixUnitHT;

        private DordarioLabel labelDisplayScreen;
        private DordarioSettingLineButton lineDisplayScreen;
        private SettingsDualTaskModeOverlay mDualTaskModeOverlay;
        private DordarioLabel labelDisplayTime;
        private DordarioSettingLineButton lineDisplayTime;
        private DordarioLabel labelGPSUnit;
        private DordarioSettingLineButton lineGPSUnit;
        private DordarioLabel labelHeightInterval;
        private DordarioSettingLineButton lineHeightInterval;
        private DordarioLabel labelHeightScreen;
        private DordarioSettingLineButton lineHeightScreen;
        private DordarioLabel labelHeightUnit;
        private DordarioSettingLineButton lineHeightUnit;
        private DordarioLabel labelPTScreen;
        private DordarioSettingLineButton linePTScreen;
        private DordarioLabel labelPTUnitB;
        private DordarioSettingLineButton linePTUnitB;
        private DordarioLabel labelPTUnitT;
        private DordarioSettingLineButton linePTUnitT;

        /// <summary>
        /// Name this page reports for analytics screen tracking.
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                return ScreenNameResources.watch_display_settings;
            }
        }

        /// <summary>
        /// Only the title is set here. The controls are built each time the page starts appearing,
        /// because OnDisappearingFinished discards the content.
        /// </summary>
        public SettingsDisplayWatchPageQXGX7()
        {
            Title = AppResources.watch_display_settings;
        }

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // Without a connection, no layout is built and mWatch is cleared. OnAppearingFinished
            // then treats the null watch as the signal to return to the home page.
            if (App.Model.IsConnected)
            {
                mWatch = BLEManager.Instance.ConnectingWatch;
            }
            else
            {
                mWatch = null;
                return;
            }
            // The layout is rebuilt on every appearance, which gives fresh row buttons with no
            // click handlers until AddClickedEvent runs.
            InitLayout();
        }

        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            // The page goes home only when it also started without a watch. If the connection
            // dropped between the two hooks, mWatch is still set and the page stays.
            if (App.Model.IsConnected == false)
            {
                if (mWatch == null)
                {
                    App.Model.BackToHomePage();
                }
                return;
            }

            // The first appearance, or one after an Error or an unfinished read, starts the read
            // chain. An appearance after both reads have finished skips the watch and refills the
            // new labels from the cached Select fields.
            if (mDataRetrievalState != DataRetrievalState.SensorRead)
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);
                SetDataRetrievalState(DataRetrievalState.NoData);
                // The handler is subscribed before the read is issued so its response is handled
                // here. It is removed when the SensorData answer arrives, on an unexpected target,
                // or in OnDisappearingStarted.
                mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;
                mWatch.ReadCharacteristic(WatchConstants.GattTarget.BASIC);
            }
            else
            {
                SetDataRetrievalState(DataRetrievalState.SensorRead);
                // Needed on a repeat appearance because the rebuilt row buttons have no click
                // handlers yet.
                AddClickedEvent(mIsNecessaryForFixUnitHT);
            }
        }

        /// <summary>
        /// Starts at NoData, the enum's first member, so a fresh page always reads from the watch.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;

        enum DataRetrievalState
        {
            NoData,
            BasicRead,
            SensorRead,
            Error
        }

        /// <summary>
        /// Only SensorRead has an effect: it refreshes the labels from the Select fields and
        /// re-evaluates the send button. The other states are just stored, which matters for the
        /// check in OnAppearingFinished.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.SensorRead:
                    UpdateData();
                    ShoeSendButtonIfNeed();
                    break;
            }
        }

        /// <summary>
        /// Handles the two read responses in sequence. The BASIC answer triggers the SensorData
        /// read, and the SensorData answer finishes loading. A failed read of either kind hides the
        /// loading overlay and shows the read alert; a false answer from the alert sends the user
        /// to the home page.
        /// </summary>
        private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)
                {
                    // The data is parsed only once. A later BASIC response reuses the existing
                    // object and ignores e.Value.
                    if (mBasicData == null)
                    {
                        mBasicData = new WatchSettingForBasicData(e.Value);
                    }
                    mSelectDualTaskMode = mBasicData.DualTaskMode;
                    mSelectIsSet24H = mBasicData.IsSet24H;
                    // Setting Change equal to Select marks these two settings as unmodified, so
                    // they do not make the send button appear.
                    mChangeDualTaskMode = mSelectDualTaskMode;
                    mChangeIsSet24H = mSelectIsSet24H;

                    if (mWatch != null)
                    {
                        // The SensorData read is chained from here, so the two reads never
                        // overlap.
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
                    // Parsed only once, like the basic data. A repeated response keeps the first
                    // parsed object.
                    if (mSensorData == null)
                    {
                        mSensorData = new WatchSettingForSensorData(e.Value);
                    }

                    // Read before AddClickedEvent below, which uses it to choose which rows get
                    // handlers.
                    mIsNecessaryForFixUnitHT = mSensorData.IsNecessaryForFixUnitHT;

                    mSelectUseMileForGps = mSensorData.UseMileForGps;
                    mSelectUseLongIntervalForAlti = mSensorData.UseLongIntervalForAlti;
                    mSelectUseGraphForAlti = mSensorData.UseGraphForAlti;
                    mSelectUseFeetForAlti = mSensorData.UseFeetForAlti;
                    mSelectUseGraphForBaro = mSensorData.UseGraphForBaro;
                    mSelectUseInHgForBaro = mSensorData.UseInHgForBaro;
                    mSelectUseFahrenheitForTemp = mSensorData.UseFahrenheitForTemp;

                    mChangeUseMileForGps = mSelectUseMileForGps;
                    mChangeUseLongIntervalForAlti = mSelectUseLongIntervalForAlti;
                    mChangeUseGraphForAlti = mSelectUseGraphForAlti;
                    mChangeUseFeetForAlti = mSelectUseFeetForAlti;
                    mChangeUseGraphForBaro = mSelectUseGraphForBaro;
                    mChangeUseInHgForBaro = mSelectUseInHgForBaro;
                    mChangeUseFahrenheitForTemp = mSelectUseFahrenheitForTemp;

                    // This runs UpdateData and ShoeSendButtonIfNeed after the Change fields above
                    // are synced. The calls at the end of this branch repeat both once the pairs
                    // are equal, and those later calls decide whether the button is visible.
                    SetDataRetrievalState(DataRetrievalState.SensorRead);

                    // Handlers are attached only now, so taps cannot change settings before both
                    // reads have filled the Select and Change fields.
                    AddClickedEvent(mIsNecessaryForFixUnitHT);

                    if (mWatch != null)
                    {
                        // No further read responses are expected on this page, so the handler is
                        // removed here.
                        mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                    }

                    mAnimFlag = true;
                    // This forces the flag to hidden. Since every pair is now equal, the
                    // ShoeSendButtonIfNeed call at the end of the method runs no animation.
                    mSettingButtonVisible = false;

                    if (mLoadingOverlay != null)
                    {
                        Navigation.HideOverlay(mLoadingOverlay);
                        mLoadingOverlay = null;
                    }
                }
                else
                {
                    // An unexpected target leaves the state at Error, so the next appearance of
                    // the page starts the reads again.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (mWatch != null)
                    {
                        mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
                    }
                }
                // Runs for every successful response. After the BASIC answer, the sensor labels
                // still show whatever the sensor Select fields held, which is false on a first
                // load, until the SensorData answer arrives.
                UpdateData();
                ShoeSendButtonIfNeed();
            }
            else
            {
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                // The handler stays subscribed on this path, so any later read response still
                // reaches this method. A true answer simply leaves the page as it is.
                bool isRetryRead = await DisplayReadResponseAlert(e.Result);
                if (isRetryRead == false)
                {
                    App.Model.BackToHomePage();
                }
            }
        }

        /// <summary>
        /// Attaches the row handlers once the data is loaded. With the flag set, only five rows
        /// respond; otherwise all nine do. Each appearance builds new rows and makes one call here,
        /// so every handler is attached once per set of rows.
        /// </summary>
        private void AddClickedEvent(bool aIsNecessaryForFixUnitHT)
        {
            if (aIsNecessaryForFixUnitHT)
            {
                lineDisplayScreen.Clicked += this.lineDisplayScreen_Clicked;
                lineDisplayTime.Clicked += this.lineDisplayTime_Clicked;
                lineHeightInterval.Clicked += this.lineHeightInterval_Clicked;
                lineHeightScreen.Clicked += this.lineHeightScreen_Clicked;
                linePTScreen.Clicked += this.linePTScreen_Clicked;
            }
            else
            {
                lineDisplayScreen.Clicked += this.lineDisplayScreen_Clicked;
                lineDisplayTime.Clicked += this.lineDisplayTime_Clicked;
                lineGPSUnit.Clicked += this.lineGPSUnit_Clicked;
                lineHeightInterval.Clicked += this.lineHeightInterval_Clicked;
                lineHeightScreen.Clicked += this.lineHeightScreen_Clicked;
                lineHeightUnit.Clicked += this.lineHeightUnit_Clicked;
                linePTScreen.Clicked += this.linePTScreen_Clicked;
                linePTUnitB.Clicked += this.linePTUnitB_Clicked;
                linePTUnitT.Clicked += this.linePTUnitT_Clicked;
            }
        }

        /// <summary>
        /// Receives both write responses of a send. A successful BASIC write starts the SensorData
        /// write. The SensorData answer, or any failure, ends the sequence through the loading
        /// overlay's RequestHide callback, which detaches this handler, clears the overlay and
        /// awaits the write alert.
        /// </summary>
        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                // Reports the outcome of each individual write to analytics before the settings
                // themselves are handled.
                analytics.ActionSuccessBLECommunication(null, "event118");
                analytics.TrackState(AdobeTrackState.Information, null);
            }
            else
            {
                analytics.ActionFailedBLECommunication();
            }
            // Passed to every RequestHide call below; it is true only when the SensorData write
            // succeeded.
            bool write2ndRequest = false;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.BASIC)
                {
                    // The send button is hidden as soon as the first write succeeds, even though
                    // the SensorData write is still pending.
                    HideSettingButtonAnimation(mSendWatchButton);
                    mSettingButtonVisible = false;
                    mAnimFlag = true;
                    // The watch accepted the BASIC values, so the Select fields take them from
                    // mBasicData, which the send handler had filled from the Change fields. This
                    // makes both basic pairs equal.
                    mSelectDualTaskMode = mBasicData.DualTaskMode;
                    mChangeDualTaskMode = mBasicData.DualTaskMode;
                    mSelectIsSet24H = mBasicData.IsSet24H;
                    if (mWatch != null)
                    {
                        // Second write of the chain. Its response comes back to this same handler
                        // with the SensorData target.
                        mWatch.WriteCharacteristic(mSensorData);
                        analytics.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.SensorSetting, "event108");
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
                        }, write2ndRequest);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    // mSensorData already holds the Change values written by the send handler, so
                    // copying them into Select below makes every sensor pair equal again.
                    write2ndRequest = true;

                    mIsNecessaryForFixUnitHT = mSensorData.IsNecessaryForFixUnitHT;

                    mSelectUseMileForGps = mSensorData.UseMileForGps;
                    mSelectUseLongIntervalForAlti = mSensorData.UseLongIntervalForAlti;
                    mSelectUseGraphForAlti = mSensorData.UseGraphForAlti;
                    mSelectUseFeetForAlti = mSensorData.UseFeetForAlti;
                    mSelectUseGraphForBaro = mSensorData.UseGraphForBaro;
                    mSelectUseInHgForBaro = mSensorData.UseInHgForBaro;
                    mSelectUseFahrenheitForTemp = mSensorData.UseFahrenheitForTemp;

                    // The callback given to RequestHide detaches this handler, hides and clears
                    // the overlay, and then awaits the write alert.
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
                    }, write2ndRequest);
                }
            }
            else
            {
                // On failure, the data object is restored from the Select values so it again
                // matches what the watch holds, while the Change fields keep the user's picks. If
                // the BASIC write succeeded and the SensorData write failed, only the sensor
                // values are restored.
                if (e.Target == WatchConstants.GattTarget.BASIC)
                {
                    mBasicData.DualTaskMode = mSelectDualTaskMode;
                    mBasicData.IsSet24H = mSelectIsSet24H;
                }
                else if (e.Target == WatchConstants.GattTarget.SensorData)
                {
                    mSensorData.UseMileForGps = mSelectUseMileForGps;
                    mSensorData.UseLongIntervalForAlti = mSelectUseLongIntervalForAlti;
                    mSensorData.UseGraphForAlti = mSelectUseGraphForAlti;
                    mSensorData.UseFeetForAlti = mSelectUseFeetForAlti;
                    mSensorData.UseGraphForBaro = mSelectUseGraphForBaro;
                    mSensorData.UseInHgForBaro = mSelectUseInHgForBaro;
                    mSensorData.UseFahrenheitForTemp = mSelectUseFahrenheitForTemp;
                }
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
                }, write2ndRequest);
            }
        }

        /// <summary>
        /// Refreshes every state label from the Select fields. It also resets the dual-task Change
        /// value to the Select value; the other Change fields keep their pending values.
        /// </summary>
        private void UpdateData()
        {
            // Throws IndexOutOfRangeException if the mode's integer value falls outside 0 to 4.
            labelDisplayScreen.Text = mDualTaskContents[(int)mSelectDualTaskMode];
            mChangeDualTaskMode = mSelectDualTaskMode;

            labelDisplayTime.Text = mSelectIsSet24H ? m24hContents[1] : m24hContents[0];
            labelGPSUnit.Text = mSelectUseMileForGps ? mGPSUnitContents[1] : mGPSUnitContents[0];
            labelHeightInterval.Text = mSelectUseLongIntervalForAlti ? mHIntervalContents[1] : mHIntervalContents[0];
            labelHeightScreen.Text = mSelectUseGraphForAlti ? mScreenTypeContents[1] : mScreenTypeContents[0];
            labelHeightUnit.Text = mSelectUseFeetForAlti ? mHUnitContents[1] : mHUnitContents[0];
            labelPTScreen.Text = mSelectUseGraphForBaro ? mScreenTypeContents[1] : mScreenTypeContents[0];
            // Reversed mapping, where true picks index 0. For example, UseInHgForBaro true shows
            // the inhg text and false shows hpa.
            labelPTUnitB.Text = mSelectUseInHgForBaro ? mPTUnitBContents[0] : mPTUnitBContents[1];
            labelPTUnitT.Text = mSelectUseFahrenheitForTemp ? mPTUnitTContents[1] : mPTUnitTContents[0];
        }

        /// <summary>
        /// Detaches everything the page attached while it was showing, so a hidden page no longer
        /// reacts to watch responses, overlay selections or row taps.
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

            // lineDisplayScreen is null only when InitLayout never ran, in which case none of the
            // rows exist. Removing a handler that was never added, such as a unit-row handler when
            // units are fixed, does nothing for a C# event.
            if (lineDisplayScreen != null)
            {
                lineDisplayScreen.Clicked -= this.lineDisplayScreen_Clicked;
                lineDisplayTime.Clicked -= this.lineDisplayTime_Clicked;
                lineGPSUnit.Clicked -= this.lineGPSUnit_Clicked;
                lineHeightInterval.Clicked -= this.lineHeightInterval_Clicked;
                lineHeightScreen.Clicked -= this.lineHeightScreen_Clicked;
                lineHeightUnit.Clicked -= this.lineHeightUnit_Clicked;
                linePTScreen.Clicked -= this.linePTScreen_Clicked;
                linePTUnitB.Clicked -= this.linePTUnitB_Clicked;
                linePTUnitT.Clicked -= this.linePTUnitT_Clicked;
            }
            base.OnDisappearingStarted();
        }

        protected override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
            mAnimFlag = false;
            // Dropping the content releases this set of controls; OnAppearingStarted builds new
            // ones on the next appearance.
            Content = null;
        }

        /// <summary>
        /// Builds a scrolling list of four groups (display, GPS, altitude, and pressure with
        /// temperature), plus the send button on top of it. Labels and row buttons are kept in
        /// fields so UpdateData and the handlers can reach them, but click handlers are added later
        /// by AddClickedEvent.
        /// </summary>
        private void InitLayout()
        {
            var theme = App.Model.AppTheme();
            var labelRequired = new DordarioLabel
            {
                AutomationId = "ATLabel_Description",
                LineSpacingExtra = 3,
                Style = SettingsStyle.DescriptionTextStyle(),
                Text = AppResources.set_the_watch_display_and_units,
                Margin = new Thickness(15, 45, 15, 30)
            };
            AbsoluteLayout.SetLayoutFlags(labelRequired, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(labelRequired, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var groupDisplayTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupDisplay",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.watch_display
            };

            // The watch-screen row uses CreateLineButton, which has an indicator image and a fixed
            // height of 45, and it opens an overlay. All other rows use CreateLineActionButton and
            // open action sheets.
            labelDisplayScreen = CreateStateLabel(theme, "DisplayScreen");
            lineDisplayScreen = CreateLineButton(AppResources.watch_screen, labelDisplayScreen, "DisplayScreen");

            labelDisplayTime = CreateStateLabel(theme, "DisplayTime");
            lineDisplayTime = CreateLineActionButton(AppResources.display_12h_24h, labelDisplayTime, "DisplayTime");

            var layoutDisplay = new StackLayout()
            {
                Spacing = 0,
            };
            layoutDisplay.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutDisplay.Children.Add(new DordarioSeparator());
            layoutDisplay.Children.Add(lineDisplayScreen);
            layoutDisplay.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutDisplay.Children.Add(lineDisplayTime);
            layoutDisplay.Children.Add(new DordarioSeparator());

            var groupGPSTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupGPS",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.gps
            };

            labelGPSUnit = CreateStateLabel(theme, "GPSUnit");
            lineGPSUnit = CreateLineActionButton(AppResources.unit, labelGPSUnit, "GPSUnit");

            var layoutGPS = new StackLayout()
            {
                Spacing = 0,
            };
            layoutGPS.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutGPS.Children.Add(new DordarioSeparator());
            layoutGPS.Children.Add(lineGPSUnit);
            layoutGPS.Children.Add(new DordarioSeparator());

            var groupHeightTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupHeight",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.altitude
            };

            labelHeightInterval = CreateStateLabel(theme, "HeightInterval");
            lineHeightInterval = CreateLineActionButton(AppResources.measurement_interval, labelHeightInterval, "HeightInterval");

            labelHeightScreen = CreateStateLabel(theme, "HeightScreen");
            lineHeightScreen = CreateLineActionButton(AppResources.screen_display, labelHeightScreen, "HeightScreen");

            labelHeightUnit = CreateStateLabel(theme, "HeightUnit");
            lineHeightUnit = CreateLineActionButton(AppResources.unit, labelHeightUnit, "HeightUnit");

            var layoutDisplayHeight = new StackLayout
            {
                Spacing = 0,
            };
            layoutDisplayHeight.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutDisplayHeight.Children.Add(new DordarioSeparator());
            layoutDisplayHeight.Children.Add(lineHeightInterval);
            layoutDisplayHeight.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutDisplayHeight.Children.Add(lineHeightScreen);
            layoutDisplayHeight.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutDisplayHeight.Children.Add(lineHeightUnit);
            layoutDisplayHeight.Children.Add(new DordarioSeparator());

            var groupPTTitle = new DordarioLabel
            {
                AutomationId = "ATLabel_GroupPT",
                Style = SettingsStyle.SettingGroupTitleStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GROUP_TITLE),
                Text = AppResources.atmospheric_pressure_temperature
            };

            labelPTScreen = CreateStateLabel(theme, "PTScreen");
            linePTScreen = CreateLineActionButton(AppResources.screen_display, labelPTScreen, "PTScreen");

            labelPTUnitB = CreateStateLabel(theme, "PTUnitB");
            linePTUnitB = CreateLineActionButton(AppResources.atmospheric_pressure_units, labelPTUnitB, "PTUnitB");

            labelPTUnitT = CreateStateLabel(theme, "PTUnitT");
            linePTUnitT = CreateLineActionButton(AppResources.temperature_units, labelPTUnitT, "PTUnitT");

            var layoutDisplayPT = new StackLayout
            {
                Spacing = 0,
            };
            layoutDisplayPT.BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL);
            layoutDisplayPT.Children.Add(new DordarioSeparator());
            layoutDisplayPT.Children.Add(linePTScreen);
            layoutDisplayPT.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutDisplayPT.Children.Add(linePTUnitB);
            layoutDisplayPT.Children.Add(new DordarioSeparator { Style = SettingsStyle.SettingLineSeparatorStyle() });
            layoutDisplayPT.Children.Add(linePTUnitT);
            layoutDisplayPT.Children.Add(new DordarioSeparator());

            StackLayout layoutTimeMain = new StackLayout
            {
                Spacing = 0,
            };

            layoutTimeMain.Children.Add(labelRequired);
            layoutTimeMain.Children.Add(new DordarioSeparator());
            layoutTimeMain.Children.Add(groupDisplayTitle);
            layoutTimeMain.Children.Add(layoutDisplay);
            layoutTimeMain.Children.Add(groupGPSTitle);
            layoutTimeMain.Children.Add(layoutGPS);
            layoutTimeMain.Children.Add(groupHeightTitle);
            layoutTimeMain.Children.Add(layoutDisplayHeight);
            layoutTimeMain.Children.Add(groupPTTitle);
            layoutTimeMain.Children.Add(layoutDisplayPT);
            // Adds 80 units of empty space after the last group inside the scroll content.
            layoutTimeMain.Children.Add(new BoxView { HeightRequest = 80 });

            ScrollView layoutTime = new ScrollView
            {
                Content = layoutTimeMain
            };
            AbsoluteLayout.SetLayoutFlags(layoutTime, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);

            // The scroll view's height is the content-area height minus 44, minus a further 20 on
            // iOS. With a 600-high content area, that gives 536 on iOS and 556 elsewhere. A width
            // of 1 with WidthProportional spans the full width.
            int indent_top = Device.RuntimePlatform == Device.iOS ? 20 : 0;
            AbsoluteLayout.SetLayoutBounds(layoutTime, new Rectangle(0, 0, 1,
                (App.Model.Navigation.ContentsArea.Height - 44 - indent_top)));

            // Building the button dereferences mWatch, so this method needs the watch set in
            // OnAppearingStarted.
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
            AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
            // With proportional position, y = 1 puts the button's bottom edge at the bottom of the
            // layout, and width 1 spans the full width.
            AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));
            // Needs both data objects, which the reads create before any row handler can change a
            // pending value. The 24-hour choice is saved to app settings for this watch before the
            // write's outcome is known. The OnWriteResponse subscription is removed in the hide
            // callbacks of Watch_OnWriteResponse or in OnDisappearingStarted.
            mSendWatchButton.Clicked += (object s, EventArgs e) =>
            {
                mLoadingOverlay = new LoadingOverlay();
                Navigation.ShowOverlay(mLoadingOverlay);

                mBasicData.DualTaskMode = mChangeDualTaskMode;
                mBasicData.IsSet24H = mChangeIsSet24H;
                mSensorData.UseMileForGps = mChangeUseMileForGps;
                mSensorData.UseLongIntervalForAlti = mChangeUseLongIntervalForAlti;
                mSensorData.UseGraphForAlti = mChangeUseGraphForAlti;
                mSensorData.UseFeetForAlti = mChangeUseFeetForAlti;
                mSensorData.UseGraphForBaro = mChangeUseGraphForBaro;
                mSensorData.UseInHgForBaro = mChangeUseInHgForBaro;
                mSensorData.UseFahrenheitForTemp = mChangeUseFahrenheitForTemp;
                AppSettings.Instance.SetIsSet24H(mWatch.Identifier, mChangeIsSet24H);
                mWatch.OnWriteResponse += Watch_OnWriteResponse;
                // Only BASIC is written here. The SensorData write follows from
                // Watch_OnWriteResponse once this one succeeds.
                mWatch.WriteCharacteristic(mBasicData);

                AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
                analytics.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.BasicSetting, "event108");
            };

            AbsoluteLayout absLayout = new AbsoluteLayout();
            // Sized to the content-area width, which the row builders also use to position their
            // columns.
            absLayout.WidthRequest = App.Model.Navigation.ContentsArea.Width;

            absLayout.Children.Add(layoutTime);
            absLayout.Children.Add(mSendWatchButton);

            Content = absLayout;
        }

        #region DisplayUnitSetting

        /// <summary>
        /// A new overlay is created on each tap, seeded with the pending mode, and SelectItem
        /// receives the user's choice. The overlay is 5 units larger than the content area in each
        /// direction.
        /// </summary>
        private void lineDisplayScreen_Clicked(object sender, EventArgs e)
        {
            KeepConnection();

            mDualTaskModeOverlay = new SettingsDualTaskModeOverlay(mChangeDualTaskMode);
            AbsoluteLayout.SetLayoutBounds(mDualTaskModeOverlay,
                new Rectangle(0, 0, Navigation.ContentsArea.Width + 5, Navigation.ContentsArea.Height + 5));

            Navigation.ShowOverlay(mDualTaskModeOverlay);
            mDualTaskModeOverlay.ItemSelected += SelectItem;

            SendScreenTracker(ScreenNameResources.watch_display);
        }

        private async void lineDisplayTime_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            // The returned text is matched by string equality against the array entries, so only
            // an exact entry changes the pending value.
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, m24hContents);
            if (resultAction == m24hContents[0])
            {
                labelDisplayTime.Text = m24hContents[0];
                mChangeIsSet24H = false;
            }
            else if (resultAction == m24hContents[1])
            {
                labelDisplayTime.Text = m24hContents[1];
                mChangeIsSet24H = true;
            }
            // Picking either entry, even the current one, re-evaluates the send button. For
            // example, switching to 24h on a watch that reported 12h shows the button, and
            // switching back hides it.
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }

        #endregion

        #region GPS
        /// <summary>
        /// Same pattern as the time row: index 0 (km) sets the pending flag false and index 1 (mi)
        /// sets it true.
        /// </summary>
        private async void lineGPSUnit_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mGPSUnitContents);
            if (resultAction == mGPSUnitContents[0])
            {
                labelGPSUnit.Text = mGPSUnitContents[0];
                mChangeUseMileForGps = false;
            }
            else if (resultAction == mGPSUnitContents[1])
            {
                labelGPSUnit.Text = mGPSUnitContents[1];
                mChangeUseMileForGps = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }
        #endregion

        #region HEI
        /// <summary>
        /// Index 0 sets the pending long-interval flag false and index 1 sets it true; the label
        /// shows the picked text right away.
        /// </summary>
        private async void lineHeightInterval_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mHIntervalContents);
            if (resultAction == mHIntervalContents[0])
            {
                labelHeightInterval.Text = mHIntervalContents[0];
                mChangeUseLongIntervalForAlti = false;
            }
            else if (resultAction == mHIntervalContents[1])
            {
                labelHeightInterval.Text = mHIntervalContents[1];
                mChangeUseLongIntervalForAlti = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }

        /// <summary>
        /// Uses the shared number/graph array; index 1 (graph) makes the pending altitude screen
        /// flag true.
        /// </summary>
        private async void lineHeightScreen_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mScreenTypeContents);
            if (resultAction == mScreenTypeContents[0])
            {
                labelHeightScreen.Text = mScreenTypeContents[0];
                mChangeUseGraphForAlti = false;
            }
            else if (resultAction == mScreenTypeContents[1])
            {
                labelHeightScreen.Text = mScreenTypeContents[1];
                mChangeUseGraphForAlti = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }

        /// <summary>
        /// Index 0 (meter) sets the pending feet flag false and index 1 (ft) sets it true.
        /// </summary>
        private async void lineHeightUnit_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mHUnitContents);
            if (resultAction == mHUnitContents[0])
            {
                labelHeightUnit.Text = mHUnitContents[0];
                mChangeUseFeetForAlti = false;
            }
            else if (resultAction == mHUnitContents[1])
            {
                labelHeightUnit.Text = mHUnitContents[1];
                mChangeUseFeetForAlti = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }
        #endregion

        #region PT
        /// <summary>
        /// Same number/graph array as the altitude screen row, but it drives the barometer flag.
        /// </summary>
        private async void linePTScreen_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mScreenTypeContents);
            if (resultAction == mScreenTypeContents[0])
            {
                labelPTScreen.Text = mScreenTypeContents[0];
                mChangeUseGraphForBaro = false;
            }
            else if (resultAction == mScreenTypeContents[1])
            {
                labelPTScreen.Text = mScreenTypeContents[1];
                mChangeUseGraphForBaro = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }

        /// <summary>
        /// Unlike the other rows, index 0 (inhg) sets the pending flag true and index 1 (hpa) sets
        /// it false, matching UpdateData.
        /// </summary>
        private async void linePTUnitB_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mPTUnitBContents);
            if (resultAction == mPTUnitBContents[0])
            {
                labelPTUnitB.Text = mPTUnitBContents[0];
                mChangeUseInHgForBaro = true;
            }
            else if (resultAction == mPTUnitBContents[1])
            {
                labelPTUnitB.Text = mPTUnitBContents[1];
                mChangeUseInHgForBaro = false;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }

        /// <summary>
        /// Index 0 (celsius) sets the pending Fahrenheit flag false and index 1 sets it true.
        /// </summary>
        private async void linePTUnitT_Clicked(object sender, EventArgs e)
        {
            KeepConnection();
            var resultAction = await DisplayActionSheet(null, mCancelCaption, null, mPTUnitTContents);
            if (resultAction == mPTUnitTContents[0])
            {
                labelPTUnitT.Text = mPTUnitTContents[0];
                mChangeUseFahrenheitForTemp = false;
            }
            else if (resultAction == mPTUnitTContents[1])
            {
                labelPTUnitT.Text = mPTUnitTContents[1];
                mChangeUseFahrenheitForTemp = true;
            }
            if (resultAction != null && resultAction != mCancelCaption)
            {
                ShoeSendButtonIfNeed();
            }
        }
        #endregion

        /// <summary>
        /// Takes the overlay's selected mode as the pending value, updates the label and the send
        /// button, then hides the overlay. The overlay field and its ItemSelected subscription
        /// remain until HideOverlay or OnDisappearingStarted clears them.
        /// </summary>
        private void SelectItem(object sender, EventArgs e)
        {
            mChangeDualTaskMode = mDualTaskModeOverlay.SelectMode;
            labelDisplayScreen.Text = mDualTaskContents[(int)this.mChangeDualTaskMode];
            ShoeSendButtonIfNeed();
            Navigation.HideOverlay(mDualTaskModeOverlay);
        }

        /// <summary>
        /// This public override closes the dual-task overlay. It detaches SelectItem before hiding,
        /// so a later selection no longer changes the pending mode, and clears the field.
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
        /// Creates a right-aligned state label that truncates long text at its start, so the end
        /// stays visible. The automation id becomes ATLabel_StateOf plus the given id, for example
        /// ATLabel_StateOfGPSUnit.
        /// </summary>
        public static DordarioLabel CreateStateLabel(IDordarioTheme aTheme, string automationID)
        {
            var settingState = new DordarioLabel
            {
                AutomationId = "ATLabel_StateOf" + automationID,
                TextColor = aTheme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                Style = SettingsStyle.SettingCellStatusStyle(),
                HorizontalTextAlignment = TextAlignment.End,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.Start//Ellipsize
            };

            return settingState;
        }

        /// <summary>
        /// Lays out a fixed 45-high row with three children, each vertically centred by y = 0.5
        /// with YProportional: the title at x 15, the value after it, and an indicator image near
        /// the right edge.
        /// </summary>
        public static DordarioSettingLineButton CreateLineButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            DordarioTheme theme = App.Model.AppTheme();
            var labelName = new DordarioLabel()
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                Style = SettingsStyle.SettingCellNameStyle(),
            };

            double measure_width = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelName);
            AbsoluteLayout.SetLayoutFlags(labelName, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelName,
                new Rectangle(15, 0.5, measure_width + 5, AbsoluteLayout.AutoSize));

            // For example, with a 375-wide content area and a measured title of 100, the value
            // label starts at 15 + 100 + 30 = 145 and is 375 - 180 = 195 wide, ending at 340. The
            // indicator then sits at 345, 15 wide.
            double valueWidth = App.Model.Navigation.ContentsArea.Width - (15 + measure_width + 5 + 30 + 15 + 15);
            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue,
                new Rectangle(15 + measure_width + 30, 0.5, valueWidth, AbsoluteLayout.AutoSize));

            var indImage = new DordarioImage
            {
                Style = SettingsStyle.SettingCellIndicatorStyle(App.Model.AppTheme())
            };
            AbsoluteLayout.SetLayoutFlags(indImage, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(indImage,
                new Rectangle(App.Model.Navigation.ContentsArea.Width - 30,
                    0.5, 15, 15));

            var button = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 45
            };
            button.Children.Add(labelName);
            button.Children.Add(aLabelValue);
            button.Children.Add(indImage);

            return button;
        }

        /// <summary>
        /// Splits the row into two half-width columns, with the title on the left and the value on
        /// the right. With a 375-wide content area, the title runs from 15 to 187.5 and the value
        /// from 187.5 to 360.
        /// </summary>
        public static DordarioSettingLineButton CreateLineActionButton(string aTitle, DordarioLabel aLabelValue, string automationID)
        {
            DordarioTheme theme = App.Model.AppTheme();
            double width = App.Model.Navigation.ContentsArea.Width / 2;
            var labelName = new DordarioLabel()
            {
                AutomationId = "ATLabel_" + automationID,
                Text = aTitle,
                Style = SettingsStyle.SettingCellNameStyle(),
                LineSpacingExtra = 3
            };
            double nameWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(labelName);

            // The height is measured at the title column's width, so a title that wraps makes the
            // row taller.
            double nameHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(labelName, width - 15);
            AbsoluteLayout.SetLayoutFlags(labelName, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(labelName,
                new Rectangle(15, 0.5,
                    width - 15, AbsoluteLayout.AutoSize));

            AbsoluteLayout.SetLayoutFlags(aLabelValue, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(aLabelValue,
                new Rectangle(width, 0.5,
                    width - 15, AbsoluteLayout.AutoSize));
            // Adds 15 above and below the title. For example, a title measured 40 high gives a
            // 70-high row.
            double buttonHeight = 15 + nameHeight + 15;

            var button = new DordarioSettingLineButton
            {
                AutomationId = "ATButton_" + automationID,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = buttonHeight
            };
            button.Children.Add(labelName);
            button.Children.Add(aLabelValue);

            return button;
        }

        /// <summary>
        /// Shows the send button when any of the nine Select/Change pairs differ and hides it when
        /// all match. mSettingButtonVisible keeps either animation from running twice in a row.
        /// </summary>
        private void ShoeSendButtonIfNeed()
        {
            // This compares the dual-task mode pair.
            bool isSetEqualDateFormat = this.mSelectDualTaskMode == mChangeDualTaskMode;
            bool isSetEqualIsSet24H = this.mSelectIsSet24H == mChangeIsSet24H;
            bool isSetEqualUseMileForGps = this.mSelectUseMileForGps == mChangeUseMileForGps;
            bool isSetEqualUseLongIntervalForAlti = this.mSelectUseLongIntervalForAlti == mChangeUseLongIntervalForAlti;
            bool isSetEqualUseGraphForAlti = this.mSelectUseGraphForAlti == mChangeUseGraphForAlti;
            bool isSetEqualUseFeetForAlti = this.mSelectUseFeetForAlti == mChangeUseFeetForAlti;
            bool isSetEqualUseGraphForBaro = this.mSelectUseGraphForBaro == mChangeUseGraphForBaro;
            bool isSetEqualmChangeUseInHgForBaro = this.mSelectUseInHgForBaro == mChangeUseInHgForBaro;
            bool isSetEqualmChangeUseFahrenheitForTemp = this.mSelectUseFahrenheitForTemp == mChangeUseFahrenheitForTemp;

            bool allEqual = (isSetEqualDateFormat && isSetEqualIsSet24H && isSetEqualUseMileForGps
                          && isSetEqualUseLongIntervalForAlti && isSetEqualUseGraphForAlti && isSetEqualUseFeetForAlti
                          && isSetEqualUseGraphForBaro && isSetEqualmChangeUseInHgForBaro && isSetEqualmChangeUseFahrenheitForTemp);
            if (allEqual)
            {
                if (mSettingButtonVisible)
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
