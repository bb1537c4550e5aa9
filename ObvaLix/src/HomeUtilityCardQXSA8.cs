/*
 * Shows five alarm times and a time-signal on/off state as six tappable rows on a home card, with
 * the settings read from a connected watch. When the card appears, it enables or greys out the
 * rows depending on whether the provider returns a ConnectingWatch. On first appearance it
 * subscribes to the watch's response event and requests the alarm characteristic. The response
 * handler parses the returned value into WatchSettingForALMData, caches one AlarmInfo per alarm
 * and sets a retrieval state, which controls whether the row descriptions are shown and refreshes
 * their text. Tapping a row logs an analytics action and pushes an alarm or time-signal page; that
 * page gets the cached data and a callback that replaces it. Layout stacks the rows beside the
 * watch image, and the transition animations slide in a background and fade the row contents.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Card item of utility for MR-G (support QXSA8 model)
    /// </summary>
    public class HomeUtilityCardQXSA8 : CardItem
    {
        /// <summary>
        /// A fixed culture keeps the digits in CreateTimeString the same whatever the device's
        /// current culture is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Latest parsed alarm settings. The response handler sets it, and so does
        /// AlarmResultCallback; every detail page opened from this card receives it.
        /// </summary>
        private WatchSettingForALMData mALMData;
        /// <summary>
        /// Per-alarm snapshots taken from mALMData by slot index 1 to 5. UpdateAlarmDescription
        /// reads them, so they must be set before the state becomes AlarmRead.
        /// </summary>
        private AlarmInfo mAlarmInfo1;
        private AlarmInfo mAlarmInfo2;
        private AlarmInfo mAlarmInfo3;
        private AlarmInfo mAlarmInfo4;
        private AlarmInfo mAlarmInfo5;
        /// <summary>
        /// Queried again at each use instead of caching the watch, so connection changes are seen
        /// at appearance, response and dispose time.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Each alarm row is a pair: an input-transparent InfoView drawn behind the watch, and a
        /// transparent button on top of it that receives taps.
        /// </summary>
        private InfoView mAlarmInfoView1 = null;
        private DordarioCompoundControl mAlarmButton1;
        private InfoView mAlarmInfoView2 = null;
        private DordarioCompoundControl mAlarmButton2;
        private InfoView mAlarmInfoView3 = null;
        private DordarioCompoundControl mAlarmButton3;
        private InfoView mAlarmInfoView4 = null;
        private DordarioCompoundControl mAlarmButton4;
        private InfoView mAlarmInfoView5 = null;
        private DordarioCompoundControl mAlarmButton5;

        private InfoView mTimeSignalInfoView = null;
        private DordarioCompoundControl mTimeSignalButton;

        /// <summary>
        /// Starts as NoData because that is the enum's zero value. The first OnAppearingStarted
        /// therefore always issues a read, and later appearances skip the read once AlarmRead is
        /// reached.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;

        /// <summary>
        /// Initializes a new instance of <see cref="HomeUtilityCardQXSA8"/> class.
        /// </summary>
        /// <param name="watchProvider">Instance to provide <see cref="IWatch"/></param>
        public HomeUtilityCardQXSA8(IWatchProvider watchProvider) : base()
        {
            // Tab title and off-state image are resource keys, not display text.
            TabTitle = "cmn_st_navi_utility";
            TabTitleOffImage = "cmn_st_navi_utility_off";
            TabTitleWidth = 37;
            TabTitleHeight = 12;

            // These durations are the totals that InitTransitionAnimations divides its start and
            // end points by: with 700 for the show animation, a step ending at 600 stops at
            // 600/700 of the run.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            // The provider is stored before any view is built, because OnAppearingStarted, the
            // response handler and DisposeItem all query it.
            mWatchProvider = watchProvider;

            #region Alarm
            //AlarmInfoView Alarm1
            mAlarmInfoView1 = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mAlarmInfoView1.Caption).AutomationId = "ATLabel_Alarm1";
            ((Label)mAlarmInfoView1.Caption).Text = Resx.AppResources.alarm_1;
            ((Label)mAlarmInfoView1.Description).AutomationId = "ATLabel_AlarmDescription1";
            // IsBehindWatch true puts the label row under the watch image. Because the view is
            // input transparent, taps fall through to the matching button added next.
            Elements.Add(new CardItemElement() { View = mAlarmInfoView1, IsBehindWatch = true });

            // The button has no visuals of its own, only a transparent background. LayoutContents
            // sizes it to the part of the row right of the watch, so it forms the tap area for the
            // row.
            mAlarmButton1 = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mAlarmButton1.AutomationId = "ATButton_Alarm1";
            mAlarmButton1.Clicked += MAlarmInfoView_Clicked1;
            Elements.Add(new CardItemElement() { View = mAlarmButton1, IsBehindWatch = false });

            //AlarmInfoView Alarm2
            mAlarmInfoView2 = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mAlarmInfoView2.Caption).AutomationId = "ATLabel_Alarm2";
            ((Label)mAlarmInfoView2.Caption).Text = Resx.AppResources.alarm_2;
            ((Label)mAlarmInfoView2.Description).AutomationId = "ATLabel_AlarmDescription2";
            Elements.Add(new CardItemElement() { View = mAlarmInfoView2, IsBehindWatch = true });

            mAlarmButton2 = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mAlarmButton2.AutomationId = "ATButton_Alarm2";
            mAlarmButton2.Clicked += MAlarmInfoView_Clicked2;
            Elements.Add(new CardItemElement() { View = mAlarmButton2, IsBehindWatch = false });

            //AlarmInfoView Alarm3
            mAlarmInfoView3 = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mAlarmInfoView3.Caption).AutomationId = "ATLabel_Alarm3";
            ((Label)mAlarmInfoView3.Caption).Text = Resx.AppResources.alarm_3;
            ((Label)mAlarmInfoView3.Description).AutomationId = "ATLabel_AlarmDescription3";
            Elements.Add(new CardItemElement() { View = mAlarmInfoView3, IsBehindWatch = true });

            mAlarmButton3 = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mAlarmButton3.AutomationId = "ATButton_Alarm3";
            mAlarmButton3.Clicked += MAlarmInfoView_Clicked3;
            Elements.Add(new CardItemElement() { View = mAlarmButton3, IsBehindWatch = false });

            //AlarmInfoView Alarm4
            mAlarmInfoView4 = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mAlarmInfoView4.Caption).AutomationId = "ATLabel_Alarm4";
            ((Label)mAlarmInfoView4.Caption).Text = Resx.AppResources.alarm_4;
            ((Label)mAlarmInfoView4.Description).AutomationId = "ATLabel_AlarmDescription4";
            Elements.Add(new CardItemElement() { View = mAlarmInfoView4, IsBehindWatch = true });

            mAlarmButton4 = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mAlarmButton4.AutomationId = "ATButton_Alarm4";
            mAlarmButton4.Clicked += MAlarmInfoView_Clicked4;
            Elements.Add(new CardItemElement() { View = mAlarmButton4, IsBehindWatch = false });

            //AlarmInfoView Alarm5
            mAlarmInfoView5 = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mAlarmInfoView5.Caption).AutomationId = "ATLabel_Alarm5";
            ((Label)mAlarmInfoView5.Caption).Text = Resx.AppResources.alarm_5;
            ((Label)mAlarmInfoView5.Description).AutomationId = "ATLabel_AlarmDescription5";
            Elements.Add(new CardItemElement() { View = mAlarmInfoView5, IsBehindWatch = true });

            mAlarmButton5 = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mAlarmButton5.AutomationId = "ATButton_Alarm5";
            mAlarmButton5.Clicked += MAlarmInfoView_Clicked5;
            Elements.Add(new CardItemElement() { View = mAlarmButton5, IsBehindWatch = false });

            #endregion

            #region TimeSignal
            // The time-signal row follows the same view-plus-button pattern, which makes it the
            // sixth row in the layout and the animation arrays.
            mTimeSignalInfoView = new InfoView()
            {
                InputTransparent = true,
            };

            ((Label)mTimeSignalInfoView.Caption).AutomationId = "ATLabel_TimeSignal";
            ((Label)mTimeSignalInfoView.Caption).Text = Resx.AppResources.signal;
            ((Label)mTimeSignalInfoView.Description).AutomationId = "ATLabel_TimeSignalDescription";
            Elements.Add(new CardItemElement() { View = mTimeSignalInfoView, IsBehindWatch = true });

            mTimeSignalButton = new DordarioCompoundControl() { BackgroundColor = Color.Transparent };
            mTimeSignalButton.AutomationId = "ATButton_TimeSignal";
            mTimeSignalButton.Clicked += MTimeSignalView_Clicked;
            Elements.Add(new CardItemElement() { View = mTimeSignalButton, IsBehindWatch = false });

            #endregion
        }

        #region Event handler

        /// <summary>
        /// Each of the five alarm handlers differs only in the slot number passed to analytics and
        /// to the page, which uses it to choose which alarm to edit.
        /// </summary>
        private void MAlarmInfoView_Clicked1(object sender, EventArgs e)
        {
            //Send startAlarm event to AdobeAnalytics
            SendAlarmActionForAdobeAnalytics(1);

            // The page receives the current cached settings, possibly null if no read has
            // completed, together with AlarmResultCallback so it can hand back edited settings.
            UtilityAlarmPage targetPage = new UtilityAlarmPage(mALMData, 1, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        private void MAlarmInfoView_Clicked2(object sender, EventArgs e)
        {
            //Send startAlarm event to AdobeAnalytics
            SendAlarmActionForAdobeAnalytics(2);

            UtilityAlarmPage targetPage = new UtilityAlarmPage(mALMData, 2, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        private void MAlarmInfoView_Clicked3(object sender, EventArgs e)
        {
            //Send startAlarm event to AdobeAnalytics
            SendAlarmActionForAdobeAnalytics(3);

            UtilityAlarmPage targetPage = new UtilityAlarmPage(mALMData, 3, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        private void MAlarmInfoView_Clicked4(object sender, EventArgs e)
        {
            //Send startAlarm event to AdobeAnalytics
            SendAlarmActionForAdobeAnalytics(4);

            UtilityAlarmPage targetPage = new UtilityAlarmPage(mALMData, 4, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        private void MAlarmInfoView_Clicked5(object sender, EventArgs e)
        {
            //Send startAlarm event to AdobeAnalytics
            SendAlarmActionForAdobeAnalytics(5);

            UtilityAlarmPage targetPage = new UtilityAlarmPage(mALMData, 5, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        private void MTimeSignalView_Clicked(object sender, EventArgs e)
        {
            //Send startTimeSignal event to AdobeAnalytics
            SendTimeSignalActionForAdobeAnalytics();

            // The time-signal page reuses AlarmResultCallback because the signal flag lives in the
            // same WatchSettingForALMData as the alarms.
            UtilityTimeSignalPage targetPage = new UtilityTimeSignalPage(mALMData, AlarmResultCallback, null);
            CardNavigation.Owner.Navigation.Push(targetPage);
        }

        #endregion

        #region Adobe Method

        /// <summary>
        /// Logs the start of alarm editing through the shared analytics singleton, tagged with the
        /// 1-based alarm slot.
        /// </summary>
        private void SendAlarmActionForAdobeAnalytics(int alarmNum)
        {
            var adobeMA = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            adobeMA.ActionStartAlarmSeting(alarmNum);
        }

        private void SendTimeSignalActionForAdobeAnalytics()
        {
            var adobeMA = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            adobeMA.ActionStartTimeSignalSetting();
        }

        #endregion


        #region Override

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            // Configuration WatchBounds
            double w = CardNavigation.WATCH_WIDTH;
            double h = CardNavigation.WATCH_HEIGHT;
            double barOffsetY = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // The watch rectangle is horizontally centred on x = 37, so with a watch wider than 74
            // its left part lies beyond the card's left edge. It is vertically centred in a region
            // of height parentHeight + barOffsetY - 40, the same region the rows are centred in.
            WatchBounds = new Rectangle(37 - w / 2.0, (parentHeight + barOffsetY - 40 - h) / 2.0, w, h);

            // Half of that usable height, rounded up. For example, a usable height of 560 gives
            // 280.
            double halfOfParentHeight = Math.Ceiling((parentHeight + barOffsetY - 40) / 2.0);

            // Alarm
            double itemWidth = 45, totalHeight = itemWidth * 6.0 /* Alarm1 - 5 and Signal */ + 5;
            // Six rows of 45 plus 5 give 275, and half of that rounded up is 138. With the 280
            // example the first row starts at 142. Stepping by 46 places the rows at 142, 188,
            // 234, 280, 326 and 372, and the last row ends at 417. That spans exactly 5 × 46 + 45
            // = 275, centring the block.
            double halfOfTotalHeight = Math.Ceiling(totalHeight / 2.0);
            double offsetY = halfOfParentHeight - halfOfTotalHeight;

            // The info view spans the full card width so its caption and description can sit at
            // fixed offsets from the right edge.
            FindElement(mAlarmInfoView1).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mAlarmInfoView1.LayoutContent(parentWidth, itemWidth);
            // The button starts at the watch's right edge and fills the rest of the row, so the
            // watch area stays outside every button.
            Rectangle buttonBounds = new Rectangle(WatchBounds.Right, offsetY, parentWidth - WatchBounds.Right, itemWidth);
            FindElement(mAlarmButton1).Bounds = buttonBounds;
            // The 46 step is the 45 row height plus a 1 unit gap. The button bounds are moved by
            // the same amount so they stay aligned with their rows.
            offsetY += 46;

            FindElement(mAlarmInfoView2).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mAlarmInfoView2.LayoutContent(parentWidth, itemWidth);
            buttonBounds = buttonBounds.Offset(0, 46);
            FindElement(mAlarmButton2).Bounds = buttonBounds;
            offsetY += 46;

            FindElement(mAlarmInfoView3).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mAlarmInfoView3.LayoutContent(parentWidth, itemWidth);
            buttonBounds = buttonBounds.Offset(0, 46);
            FindElement(mAlarmButton3).Bounds = buttonBounds;
            offsetY += 46;

            FindElement(mAlarmInfoView4).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mAlarmInfoView4.LayoutContent(parentWidth, itemWidth);
            buttonBounds = buttonBounds.Offset(0, 46);
            FindElement(mAlarmButton4).Bounds = buttonBounds;
            offsetY += 46;

            FindElement(mAlarmInfoView5).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mAlarmInfoView5.LayoutContent(parentWidth, itemWidth);
            buttonBounds = buttonBounds.Offset(0, 46);
            FindElement(mAlarmButton5).Bounds = buttonBounds;
            offsetY += 46;

            FindElement(mTimeSignalInfoView).Bounds = new Rectangle(0, offsetY, parentWidth, itemWidth);
            mTimeSignalInfoView.LayoutContent(parentWidth, itemWidth);
            buttonBounds = buttonBounds.Offset(0, 46);
            FindElement(mTimeSignalButton).Bounds = buttonBounds;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            // The base runs first so the shared card navigation is ready before this card changes
            // its watch view and bar state.
            base.OnAppearingStarted(isPageTransition);

            CardNavigation.WatchView.Opacity = 1;

            // The background of the navigation bar is hidden only when the host is the QXSA8
            // navigation control; any other host is left unchanged.
            CardNavigationControlQXSA8 navigationControl = CardNavigation as CardNavigationControlQXSA8;
            if (navigationControl != null)
            {
                navigationControl.IsVisibleNavigationBarBackground = false;
            }

            // Only a page transition switches the watch display immediately. Otherwise
            // InitTransitionAnimations fades it in and OnTransitionAnimationFinished switches it
            // at the end.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
            // Only a ConnectingWatch can be read from. Any other result, including null, falls
            // into the greyed-out branch with all six buttons disabled.
            IWatch watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch)
            {
                ConnectingWatch watchConnected = watch as ConnectingWatch;
                mAlarmInfoView1.IsNoData = false;
                mAlarmInfoView2.IsNoData = false;
                mAlarmInfoView3.IsNoData = false;
                mAlarmInfoView4.IsNoData = false;
                mAlarmInfoView5.IsNoData = false;
                mTimeSignalInfoView.IsNoData = false;
                mAlarmButton1.IsEnabled = true;
                mAlarmButton2.IsEnabled = true;
                mAlarmButton3.IsEnabled = true;
                mAlarmButton4.IsEnabled = true;
                mAlarmButton5.IsEnabled = true;
                mTimeSignalButton.IsEnabled = true;

                // The read is skipped once data has been retrieved. NoData and Error both lead to
                // a new request each time the card appears.
                if (mDataRetrievalState != DataRetrievalState.AlarmRead)
                {
                    // Hides the descriptions while the request is outstanding, so no stale or
                    // empty text shows.
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // Alarm設定の読み込み
                    watchConnected.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    // Removing the handler before adding it means repeated appearances leave
                    // exactly one subscription, so one response is not handled twice.
                    watchConnected.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    watchConnected.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
                }
                else
                {
                    // Already retrieved, show the read data.
                    SetDataRetrievalState(DataRetrievalState.AlarmRead);
                }
            }
            else
            {
                // Describe that there is no data.
                mAlarmInfoView1.IsNoData = true;
                mAlarmInfoView2.IsNoData = true;
                mAlarmInfoView3.IsNoData = true;
                mAlarmInfoView4.IsNoData = true;
                mAlarmInfoView5.IsNoData = true;
                mTimeSignalInfoView.IsNoData = true;
                mAlarmButton1.IsEnabled = false;
                mAlarmButton2.IsEnabled = false;
                mAlarmButton3.IsEnabled = false;
                mAlarmButton4.IsEnabled = false;
                mAlarmButton5.IsEnabled = false;
                mTimeSignalButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Sets the retrieval state and applies it to the views. AlarmRead is the only state that
        /// shows the descriptions and fills them from the cached AlarmInfo fields. NoData, Error
        /// and any other value hide all six descriptions.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // After DisposeItem has cleared the view fields, a late response or appearance only
            // logs here and changes nothing.
            if (mAlarmInfoView1 == null || mAlarmInfoView2 == null ||
                mAlarmInfoView3 == null || mAlarmInfoView4 == null ||
                mTimeSignalInfoView == null)
            {
                Log.Debug("", string.Format("HomeUtilityCardQXSA8.SetDataRetrievalState() : null exists"));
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
                    break;
                case DataRetrievalState.AlarmRead:
                    mAlarmInfoView1.Description.IsVisible = true;
                    mAlarmInfoView2.Description.IsVisible = true;
                    mAlarmInfoView3.Description.IsVisible = true;
                    mAlarmInfoView4.Description.IsVisible = true;
                    mAlarmInfoView5.Description.IsVisible = true;
                    mTimeSignalInfoView.Description.IsVisible = true;
                    //Update AlarmInfoView
                    UpdateAlarmDescription();
                    break;
                case DataRetrievalState.Error:
                default:
                    mAlarmInfoView1.Description.IsVisible = false;
                    mAlarmInfoView2.Description.IsVisible = false;
                    mAlarmInfoView3.Description.IsVisible = false;
                    mAlarmInfoView4.Description.IsVisible = false;
                    mAlarmInfoView5.Description.IsVisible = false;
                    mTimeSignalInfoView.Description.IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Handles responses from the watch's update event. Only a successful result is acted on. A
        /// failed result leaves the state and subscription unchanged, so a later successful
        /// response can still fill the rows.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            ConnectingWatch watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                // Only the alarm characteristic is parsed. A successful response for another
                // target sets Error and unsubscribes, ending this read.
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    // The raw response value is parsed into the settings object, and the five
                    // per-slot snapshots are taken from it before the state is set to AlarmRead.
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo1 = mALMData.GetAlarmInfo(1);
                    mAlarmInfo2 = mALMData.GetAlarmInfo(2);
                    mAlarmInfo3 = mALMData.GetAlarmInfo(3);
                    mAlarmInfo4 = mALMData.GetAlarmInfo(4);
                    mAlarmInfo5 = mALMData.GetAlarmInfo(5);

                    // The watch is looked up again at response time. If the provider no longer
                    // returns a ConnectingWatch, the parsed data is kept but the rows show Error.
                    if (watch != null)
                    {
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else
                {
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (watch != null)
                    {
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }

        /// <summary>
        /// Called by the pushed alarm or time-signal page with the settings it produced. It only
        /// replaces the cached data. The visible text is refreshed when the card next appears in
        /// the AlarmRead state.
        /// </summary>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            mAlarmInfo1 = mALMData.GetAlarmInfo(1);
            mAlarmInfo2 = mALMData.GetAlarmInfo(2);
            mAlarmInfo3 = mALMData.GetAlarmInfo(3);
            mAlarmInfo4 = mALMData.GetAlarmInfo(4);
            mAlarmInfo5 = mALMData.GetAlarmInfo(5);
        }

        /// <summary>
        /// Writes each alarm's description text and font size. An OFF alarm shows the localised off
        /// text at 15; any other condition shows H:MM at 18. Each row is laid out again because the
        /// font size changes the measured label height.
        /// </summary>
        private void UpdateAlarmDescription()
        {
            // Alarm
            // Alarm1
            mAlarmInfoView1.Description.Text = (mAlarmInfo1.AlarmCondition == AlarmCondition.OFF) ? Resx.AppResources.off_a
                        : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
            mAlarmInfoView1.Description.FontSize = ConverttoFontSize(mAlarmInfo1.AlarmCondition);
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mAlarmInfoView1.LayoutDescription(mAlarmInfoView1.Width, mAlarmInfoView1.Height);

            // Alarm2
            mAlarmInfoView2.Description.Text = (mAlarmInfo2.AlarmCondition == AlarmCondition.OFF) ? Resx.AppResources.off_a
                        : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
            mAlarmInfoView2.Description.FontSize = ConverttoFontSize(mAlarmInfo2.AlarmCondition);
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mAlarmInfoView2.LayoutDescription(mAlarmInfoView2.Width, mAlarmInfoView2.Height);


            // Alarm3
            mAlarmInfoView3.Description.Text = (mAlarmInfo3.AlarmCondition == AlarmCondition.OFF) ? Resx.AppResources.off_a
                        : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
            mAlarmInfoView3.Description.FontSize = ConverttoFontSize(mAlarmInfo3.AlarmCondition);
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mAlarmInfoView3.LayoutDescription(mAlarmInfoView3.Width, mAlarmInfoView3.Height);


            // Alarm4
            mAlarmInfoView4.Description.Text = (mAlarmInfo4.AlarmCondition == AlarmCondition.OFF) ? Resx.AppResources.off_a
                        : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
            mAlarmInfoView4.Description.FontSize = ConverttoFontSize(mAlarmInfo4.AlarmCondition);
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mAlarmInfoView4.LayoutDescription(mAlarmInfoView4.Width, mAlarmInfoView4.Height);


            // Alarm5
            mAlarmInfoView5.Description.Text = (mAlarmInfo5.AlarmCondition == AlarmCondition.OFF) ? Resx.AppResources.off_a
                        : CreateTimeString(mAlarmInfo5.Hour, mAlarmInfo5.Minute);
            mAlarmInfoView5.Description.FontSize = ConverttoFontSize(mAlarmInfo5.AlarmCondition);
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mAlarmInfoView5.LayoutDescription(mAlarmInfoView5.Width, mAlarmInfoView5.Height);


            // TimeSignal
            mTimeSignalInfoView.Description.Text = (mAlarmInfo1.Signal) ?
                        Resx.AppResources.on_a : Resx.AppResources.off_a;
            mTimeSignalInfoView.Description.FontSize = (mAlarmInfo1.Signal) ? 18 : 15;
            //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
            mTimeSignalInfoView.LayoutDescription(mTimeSignalInfoView.Width, mTimeSignalInfoView.Height);
        }

        /// <summary>
        /// Convert to FontSize according to the Alarm setting
        /// </summary>
        /// <param name="aCondition">AlarmCondition</param>
        /// <returns>FontSize</returns>
        public double ConverttoFontSize(AlarmCondition aCondition)
        {
            if ((aCondition == AlarmCondition.OFF))
            {
                return 15;
            }
            return 18;
        }

        /// <summary>
        /// Pads only the minutes to two digits; the hour is left unpadded. For example, (7, 5)
        /// gives "7:05" and (23, 45) gives "23:45". The values are formatted with the fixed
        /// culture.
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string Minute;
            if (aMin < 10)
            {
                Minute = "0" + aMin.ToString(CULTUREINFO_US);
            }
            else
            {
                Minute = aMin.ToString(CULTUREINFO_US);
            }
            string OneLineText = aHour.ToString(CULTUREINFO_US) + ":" + Minute;
            return OneLineText;
        }

        #endregion
        #region Dispose
        /// <summary>
        /// Unsubscribes from the watch first, so a pending response does not reach views being
        /// released. SetDataRetrievalState checks for cleared view fields, so such a call would
        /// only log.
        /// </summary>
        protected override void DisposeItem()
        {
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (watch != null)
            {
                watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            mAlarmInfoView1 = null;
            mAlarmInfoView2 = null;
            mAlarmInfoView3 = null;
            mAlarmInfoView4 = null;
            mAlarmInfoView5 = null;
            mTimeSignalInfoView = null;

            // Click handlers are detached before base.DisposeItem so the buttons no longer
            // reference this card.
            mAlarmButton1.Clicked -= MAlarmInfoView_Clicked1;
            mAlarmButton2.Clicked -= MAlarmInfoView_Clicked2;
            mAlarmButton3.Clicked -= MAlarmInfoView_Clicked3;
            mAlarmButton4.Clicked -= MAlarmInfoView_Clicked4;
            mAlarmButton5.Clicked -= MAlarmInfoView_Clicked5;
            mTimeSignalButton.Clicked -= MTimeSignalView_Clicked;

            base.DisposeItem();
        }

        #endregion

        #region Transition Animations

        /// <summary>
        /// Builds the card's transition animations. Their start and end points are fractions of the
        /// show or hide duration. On appear, a background slide runs from 0 to 600/700 of the run,
        /// a content fade from 200/700 to the end, and the watch menu fade from 0 to 400/700. On
        /// disappear, a single opacity fade covers the whole hide duration.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The array is captured by the lambdas below, so every animation step walks the same
            // six views.
            InfoView[] infoViews = new InfoView[] {
                mAlarmInfoView1,
                mAlarmInfoView2,
                mAlarmInfoView3,
                mAlarmInfoView4,
                mAlarmInfoView5,
                mTimeSignalInfoView
            };

            double totalDuration;
            if (willAppear)
            {
                totalDuration = PageShowAnimDuration;

                // +x axis color move
                var card0 = new CardAnimation(
                    0.0, 600.0 / totalDuration,
                    (double v) =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.SetBackgroundAnimationPosition(v);
                        }
                    },
                    0, 1,
                    null,
                    () =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.Opacity = 1.0;
                            infoView.SetBackgroundAnimationPosition(0);
                        }
                    },
                    () =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.SetBackgroundAnimationPosition(1);
                        }
                    },
                    false
                );
                this.AddPageCardAnimation(card0);

                // Starting at 200/700 means the contents begin to fade in only after the
                // background slide is under way, and both reach their end at different points.
                var card = new CardAnimation(
                    200.0 / totalDuration,
                    1.0,
                    (double v) =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.SetFadeAnimationPosition(v);
                        }
                    },
                    0, 1,
                    null,
                    () =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.SetFadeAnimationPosition(0);
                        }
                    },
                    () =>
                    {
                        foreach (var infoView in infoViews)
                        {
                            infoView.SetFadeAnimationPosition(1);
                        }
                    },
                    false
                );
                this.AddPageCardAnimation(card);

                #region Watch
                // 時計本体のボタン送り
                var scroll1 = new CardAnimation(
                    0, 400 / totalDuration,
                    (double p) => {
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
                    },
                0.0, 1.0, Xamarin.Forms.Easing.Linear,
                () => {
                    CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                });

                this.AddPageCardAnimation(scroll1);
                #endregion
                return;
            }

            // Hide path: the row views go from full to zero opacity. Its two actions pin opacity
            // to 1 and to 0 as the start and end states.
            totalDuration = PageHideAnimDuration;

            var opacityRemoveCard = new CardAnimation(
                0, 1,
                (double v) =>
                {
                    foreach (var infoView in infoViews)
                    {
                        infoView.Opacity = v;
                    }
                },
                1, 0
            , null
            , () =>
            {
                foreach (var infoView in infoViews)
                {
                    infoView.Opacity = 1.0;
                }
            }
            , () =>
            {
                foreach (var infoView in infoViews)
                {
                    infoView.Opacity = 0.0;
                }
            }
            );
            this.AddPageCardAnimation(opacityRemoveCard);
        }

        /// <summary>
        /// Once an appear transition ends, it sets every row to the animations' end values and
        /// switches the watch menu mode. A disappear transition changes nothing here beyond the
        /// base call.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            if (willAppear)
            {
                InfoView[] infoViews = new InfoView[] {
                    mAlarmInfoView1,
                    mAlarmInfoView2,
                    mAlarmInfoView3,
                    mAlarmInfoView4,
                    mAlarmInfoView5,
                    mTimeSignalInfoView
                };
                foreach (var infoView in infoViews)
                {
                    infoView.Opacity = 1.0;
                    infoView.SetBackgroundAnimationPosition(1.0);
                    infoView.SetFadeAnimationPosition(1.0);
                }

                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        #endregion

        /// <summary>
        /// One row of the card: a sliding background, a right-aligned caption, a disclosure arrow,
        /// a value description, and a no-data dash. The caption and description are positioned from
        /// the row's right edge.
        /// </summary>
        private class InfoView : AbsoluteLayout
        {
            public BoxView BackgroundView { get; private set; }
            public DordarioLabel Caption { get; private set; }
            public DordarioImage DisclosureIcon { get; private set; }
            public DordarioLabel Description { get; private set; }
            private DordarioImage NoDataIcon { get; set; }

            private double mWidth;

            public InfoView()
            {
                var theme = App.Model.AppTheme();

                // The background starts hidden; SetBackgroundAnimationPosition slides it in during
                // the appear animation.
                this.BackgroundView = new BoxView()
                {
                    InputTransparent = true,
                    BackgroundColor = Color.FromRgba(255, 255, 255, 114),
                };
                this.Children.Add(this.BackgroundView);
                this.BackgroundView.IsVisible = false;

                this.Caption = new DordarioLabel()
                {
                    TextColor = Color.FromRgb(236, 42, 29),
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                    FontSize = 15,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                this.Children.Add(this.Caption);

                this.DisclosureIcon = new DordarioImage()
                {
                    WidthRequest = 10,
                    HeightRequest = 8,
                    Source = "cmn_st_arrow",
                };
                this.Children.Add(this.DisclosureIcon);

                this.Description = new DordarioLabel()
                {
                    TextColor = Color.FromRgb(26, 26, 26),
                    DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                this.Children.Add(this.Description);

                this.NoDataIcon = new DordarioImage()
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata_blk",
                };
                this.Children.Add(this.NoDataIcon);

                // Starts in the no-data look and applies the matching opacities, since the
                // IsNoData property only does this in its setter.
                this.IsNoData = true;
            }

            /// <summary>
            /// Positions everything from the right edge. For a width of 375 the arrow spans
            /// 299–309, the caption 190–290, the description 309–360 and the no-data dash 340–360.
            /// Only the caption and description heights are measured; the icons use fixed sizes
            /// centred on the row.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                this.mWidth = width;
                AbsoluteLayout.SetLayoutBounds(this.BackgroundView, new Rectangle(
                    0,
                    0,
                    width,
                    height
                ));
                // mWidth and this offset put the background one full row width to the left, which
                // is where the background animation starts from.
                this.BackgroundView.TranslationX = -width;

                double centerY = height / 2;
                //JDM-180⑭対応 Alarm画面レイアウトおかしい
                var disclosureIconBounds = new Rectangle(
                    width - 66 - 10,
                    centerY - 4,
                    10,
                    8
                );
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureIconBounds);

                double captionWidth = 100;
                //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
                var descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Caption.DesignFont,
                        Caption.FontSize);
                // The caption height is measured for a 100-wide box with its current font and then
                // centred vertically. This is why the caption must have its font and text set
                // before layout.
                var captionHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Caption, captionWidth);
                //JDM-180⑭対応 Alarm画面レイアウトおかしい
                var captionBounds = new Rectangle(
                    width - 85 - captionWidth,
                    (height - captionHeight) / 2,
                    captionWidth,
                    captionHeight
                );
                    
                AbsoluteLayout.SetLayoutBounds(this.Caption, captionBounds);

                var noDataIconBounds = new Rectangle(
                    width - 15 - 20,
                    centerY - 1,
                    20,
                    3
                );
                AbsoluteLayout.SetLayoutBounds(NoDataIcon, noDataIconBounds);
                LayoutDescription(width, height);
            }

            /// <summary>
            /// Must be run again after the description's text or font size changes, because its
            /// height is measured from the label's current content at a fixed width of 51.
            /// </summary>
            public void LayoutDescription(double width, double height)
            {
                double descriptionWidth = 51;
                //JDM-180⑭対応 dpに対してフォントの高さが足りない現象の修正
                var descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Description.DesignFont,
                        Description.FontSize);
                var descriptionHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Description, descriptionWidth);
                //JDM-180⑭ Alarm画面レイアウトおかしい
                var descriptionBounds = new Rectangle(
                    width - 15 - descriptionWidth,
                    (height - descriptionHeight)/2,
                    descriptionWidth,
                    descriptionHeight
                );
                    
                AbsoluteLayout.SetLayoutBounds(this.Description, descriptionBounds);
            }

            /// <summary>
            /// Write-only. No data dims the caption to half, shows the dash and hides the arrow and
            /// description; with data it does the reverse. The stored flag also decides which parts
            /// SetFadeAnimationPosition animates.
            /// </summary>
            public bool IsNoData
            {
                set
                {
                    mIsNoData = value;
                    Caption.Opacity = mIsNoData ? 0.5f : 1.0f;
                    NoDataIcon.Opacity = mIsNoData ? 1.0f : 0;
                    DisclosureIcon.Opacity = mIsNoData ? 0 : 1.0f;
                    Description.Opacity = mIsNoData ? 0 : 1.0f;
                }
            }
            private bool mIsNoData = true;

            /// <summary>
            /// Fades only the parts visible in the current mode. In no-data mode the caption tops
            /// out at half opacity, so an input of 1 gives 0.5.
            /// </summary>
            public void SetFadeAnimationPosition(double opacity)
            {
                if (mIsNoData)
                {
                    Caption.Opacity = 0.5 * opacity;
                    NoDataIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = opacity;
                    Description.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
            }

            /// <summary>
            /// Maps 0 to 1 onto a cubic ease-out slide from a full width to the left into place.
            /// With position 0.5 the eased value is 0.875, so TranslationX is -0.125 × mWidth and
            /// opacity is 0.5. The background stays invisible up to 0.2.
            /// </summary>
            public void SetBackgroundAnimationPosition(double position)
            {
                double t = Easing.CubicOut.Ease(position);
                BackgroundView.TranslationX = -mWidth * (1.0 - t);
                BackgroundView.Opacity = position;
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

        /// <summary>
        /// The first member is the default, so a new card starts in NoData.
        /// </summary>
        private enum DataRetrievalState
        {
            NoData,     // Initial state
            AlarmRead,  // Alarm setting read is complete
            Error       // Error
        }
    }
}
