/*
 * Shows the watch's alarm and timer settings on a home-screen card, as two info rows with a
 * transparent tap button laid over each. When the card appears with a ConnectingWatch, it reads
 * the alarm characteristic. The response handler then requests the timer characteristic. Once both
 * have arrived, it fills in the row descriptions, and mDataRetrievalState tracks how far this
 * chain has got. Tapping a row pushes an alarm or timer page, which returns edited data through
 * AlarmResultCallback or TimerResultCallback. The layout and transition overrides place the watch
 * image on the left with the rows stacked around the vertical centre, and drive their fade and
 * slide animations.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Globalization;

namespace ObvaLix
{
    /// <summary>
    /// Quartz USç”¨HomeUtilityã‚«ãƒ¼ãƒ‰ã€€ã‚¢ãƒ©ãƒ¼ãƒ ã¨ã‚¿ã‚¤ãƒãƒ¼ã®æ™‚åˆ»è¡¨ç¤ºã«å¯¾å¿œ
    /// </summary>
    class HomeUtilityCardQXUS9 : CardItem
    {
        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ ãƒ‡ãƒ¼ã‚¿
        /// </summary>
        private WatchSettingForALMData mALMData;
        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æƒ…å ±
        /// </summary>
        private AlarmInfo mAlarmInfo;
        /// <summary>
        /// ã‚¿ã‚¤ãƒãƒ¼ãƒ‡ãƒ¼ã‚¿
        /// </summary>
        private WatchSettingForTMRData mTMRData;

        /// <summary>
        /// Supplies the watch. The Watch property asks it again on every access, so two reads in
        /// one method may see different watches or null.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æƒ…å ±è¡¨ç¤º
        /// </summary>
        private HomeUtilityInfoViewUS9 mAlarmInfoView;

        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æƒ…å ±æ“ä½œãƒœã‚¿ãƒ³
        /// </summary>
        private BraroVex.DordarioCompoundControl mAlarmButton;

        /// <summary>
        /// ã‚¿ã‚¤ãƒãƒ¼æƒ…å ±è¡¨ç¤º
        /// </summary>
        private HomeUtilityInfoViewUS9 mTimerInfoView;
        
        /// <summary>
        /// ã‚¿ã‚¤ãƒãƒ¼æƒ…å ±æ“ä½œãƒœã‚¿ãƒ³
        /// </summary>
        private DordarioCompoundControl mTimerButton;

        /// <summary>
        /// Progress of the alarm-then-timer read chain. It starts at NoData, the enum's default
        /// value.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;
        
        /// <summary>
        /// Watch command interface
        /// </summary>
        private IWatch Watch => mWatchProvider?.GetWatch();
        
        /// <summary>
        /// The chain moves NoData, then AlarmRead after the alarm response, then TimerRead after
        /// the timer response. Error means a response could not continue the chain.
        /// </summary>
        private enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            TimerRead,
            Error
        }
        /// <summary>
        /// A fixed culture keeps the time strings from following the device locale.
        /// </summary>
        private  static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="watchProvider"></param>
        public HomeUtilityCardQXUS9(IWatchProvider watchProvider)
        {
            TabTitle = AppResources.utility_a;
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 900;
            PageHideAnimDuration = 300;
            mWatchProvider = watchProvider;

            // Both info views ignore input, so taps reach the transparent buttons added after
            // them.
            mAlarmInfoView = new HomeUtilityInfoViewUS9
            {
                InputTransparent = true,
                Caption =
                {
                    AutomationId = "ATLabel_Alarm",
                    Text = AppResources.alarm_b,
                },
                Description =
                {
                    AutomationId = "ATLabel_AlarmDescription"
                }
            };
            // Views are added to Elements in a fixed order: an info view, then its button.
            // LayoutContents looks each one up with FindElement.
            Elements.Add(new CardItemElement { View = mAlarmInfoView, IsBehindWatch = true });
            
            mAlarmButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent
            };
            mAlarmButton.Clicked += MAlarmInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mAlarmButton, IsBehindWatch = false });

            mTimerInfoView = new HomeUtilityInfoViewUS9
            {
                InputTransparent = true,
                Caption =
                {
                    AutomationId = "ATLabel_Timer",
                    Text = AppResources.timer_b,
                },
                Description =
                {
                    AutomationId = "ATLabel_TimerDescription",
                }
            };
            Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });

            mTimerButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton, IsBehindWatch = false });
        }

        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æƒ…å ±æ“ä½œãƒœã‚¿ãƒ³ã‚¿ãƒƒãƒ—
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MAlarmInfoView_Clicked(object sender, EventArgs e)
        {
            var nextpage = new UtilityAlarmPage(mALMData, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(nextpage, true);
        }
        /// <summary>
        /// ã‚¿ã‚¤ãƒãƒ¼æƒ…å ±æ“ä½œãƒœã‚¿ãƒ³ã‚¿ãƒƒãƒ—
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            var nextpage = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(nextpage, true);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            // The watch is centred horizontally at 15% of the card width and centred vertically.
            // For example, with parentWidth 400 and watchWidth 120, x = 60 - 60 = 0.
            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;

            WatchBounds = new Rectangle(
                parentWidth * 0.15000000596046448 - watchWidth / 2, // 0.15
                (parentHeight - watchHeight) / 2,
                watchWidth,
                watchHeight);

            double centerY = parentHeight / 2;
            // The alarm row is 100 high and ends 2.5 above the centre, and the timer row starts
            // 2.5 below it, leaving a 5-unit gap. For example, with parentHeight 600, the alarm
            // row spans 197.5–297.5 and the timer row 302.5–402.5.
            Rectangle alarmBounds = new Rectangle(0.0, centerY - 2.5 - 100.0, parentWidth, 100.0);
            FindElement(mAlarmInfoView).Bounds = alarmBounds;
            mAlarmInfoView.LayoutContent(alarmBounds.Width, alarmBounds.Height);

            // Each button runs from the watch's right edge to the card's right edge, so it only
            // covers the part of the row beside the watch.
            Rectangle alarmButtonBounds = new Rectangle(WatchBounds.Right, centerY - 2.5 - 100.0, parentWidth - WatchBounds.Right, 100.0);
            FindElement(mAlarmButton).Bounds = alarmButtonBounds;

            // Shifting by the row height plus 5 puts the timer row directly below the gap.
            Rectangle timerBounds = alarmBounds.Offset(0.0, alarmBounds.Height + 5.0);
            FindElement(mTimerInfoView).Bounds = timerBounds;
            mTimerInfoView.LayoutContent(timerBounds.Width, timerBounds.Height);

            Rectangle timerButtonBounds = alarmButtonBounds.Offset(0.0, alarmBounds.Height + 5.0);
            FindElement(mTimerButton).Bounds = timerButtonBounds;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);
            // The menu mode is switched here only on a page transition.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Only a ConnectingWatch enables the rows. Any other value, null included, shows the
            // no-data look and disables both buttons.
            if (Watch is ConnectingWatch connectingWatch)
            {
                mAlarmInfoView.IsDisclosureIconVisible = true;
                mAlarmInfoView.IsNoData = false;
                mTimerInfoView.IsDisclosureIconVisible = true;
                mTimerInfoView.IsNoData = false;
                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // Once the chain has reached TimerRead, the stored data is reused and the
                // descriptions are redrawn without reading again. Otherwise the chain restarts
                // from NoData with the descriptions hidden.
                if (mDataRetrievalState != DataRetrievalState.TimerRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // The handler is removed before it is added, so repeated appearances leave
                    // only one subscription.
                    connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    // Get settings
                    connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
                }
                else
                {
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                }
            }
            else
            {
                mAlarmInfoView.IsDisclosureIconVisible = false;
                mAlarmInfoView.IsNoData = true;
                mAlarmButton.IsEnabled = false;
                mTimerInfoView.IsDisclosureIconVisible = false;
                mTimerInfoView.IsNoData = true;
                mTimerButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Stores the state and sets description visibility. AlarmRead changes nothing, so the
        /// descriptions stay hidden until the timer response arrives.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mAlarmInfoView.IsDescriptionVisible = false;
                    mTimerInfoView.IsDescriptionVisible = false;
                    break;
                case DataRetrievalState.TimerRead:
                    mAlarmInfoView.IsDescriptionVisible = true;
                    mTimerInfoView.IsDescriptionVisible = true;
                    // Both updates use chain data. UpdateAlarmDescription dereferences mAlarmInfo,
                    // which the alarm response sets before TimerRead can be reached.
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;
                case DataRetrievalState.AlarmRead:
                    break;
                case DataRetrievalState.Error:
                default:
                    mAlarmInfoView.IsDescriptionVisible = false;
                    mTimerInfoView.IsDescriptionVisible = false;
                    break;
            }
        }

        /// <summary>
        /// å—ä¿¡ç¢ºèª
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The watch is fetched again for each response, because the provider's watch may have
            // changed since the read was issued.
            ConnectingWatch connectingWatch = Watch as ConnectingWatch;
            // Non-success results fall through untouched, leaving the state and the subscription
            // as they were.
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    mALMData = new WatchSettingForALMData(e.Value);
                    // Only alarm index 1 feeds the display.
                    mAlarmInfo = mALMData.GetAlarmInfo(1);

                    if (connectingWatch != null)
                    {
                        // The timer read is chained from here, and the handler stays subscribed so
                        // it also receives that response. Without a ConnectingWatch, the chain
                        // stops at Error.
                        connectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR, -1);
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                }
                else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
                {
                    // The timer data completes the chain: TimerRead reveals and fills both
                    // descriptions, then the handler unsubscribes.
                    mTMRData = new WatchSettingForTMRData(e.Value);
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    // An unexpected target ends the chain, hiding the descriptions and
                    // unsubscribing.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (connectingWatch != null)
                    {
                        connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }


        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ ç”»é¢ã®è¨­å®šçµæœã„ãŸã ã
        /// </summary>
        /// <param name="alarmData"></param>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            // Replaces the stored alarm data without redrawing. The description is rebuilt when
            // OnAppearingStarted next finds the state at TimerRead.
            mALMData = alarmData;
            mAlarmInfo = mALMData.GetAlarmInfo(1);
        }


        private void UpdateAlarmDescription()
        {
            Log.Debug("", "HomeUtilityCardQXUS9.UpdateAlarmDescription()");
            // An OFF alarm shows the text from ConverToString at size 18. Other conditions show
            // the time, for example hour 7 and minute 5 as "7:05" at size 36.
            var description = mAlarmInfo.AlarmCondition == AlarmCondition.OFF ? ConverToString(mAlarmInfo) : CreateTimeString(mAlarmInfo.Hour, mAlarmInfo.Minute);
            mAlarmInfoView.SetDescription(description, ConverttoFontSize(mAlarmInfo));
        }

        /// <summary>
        /// ã‚¿ã‚¤ãƒãƒ¼ç”»é¢ã®è¨­å®šçµæœã„ãŸã ã
        /// </summary>
        /// <param name="timerData"></param>
        public void TimerResultCallback(WatchSettingForTMRData timerData)
        {
            // Like AlarmResultCallback, this stores the data only, and the row text updates on the
            // next TimerRead redraw.
            mTMRData = timerData;
        }
        private void UpdateTimerDescription()
        {
            Log.Debug("", "HomeUtilityCardQXUS9.UpdateTimerDescription()");
            // Leaves the previous description in place when no timer data has been received.
            if (mTMRData != null)
            {
                // Timer text always uses size 36, the same as an alarm that is on.
                mTimerInfoView.SetDescription(CreateTimeString(mTMRData.Hour, mTMRData.Minute),  36);
            }
        }
        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æ™‚åˆ»è¡¨ç¤ºç”¨æ–‡å­—åˆ—ç”Ÿæˆ
        /// </summary>
        /// <param name="aAlarmInfo"></param>
        /// <returns></returns>
        public string ConverToString(AlarmInfo aAlarmInfo)
        {
            // Any condition other than On maps to the off text.
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:
                    return AppResources.off_a;
                case AlarmCondition.On:
                    return AppResources.on_a;
                default:
                    return AppResources.off_a;
            }

        }
        public double ConverttoFontSize(AlarmInfo aAlarmInfo)
        {
            // The sizes follow the same split as ConverToString: 36 for On, and 18 for OFF or any
            // other value.
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:
                    return 18;
                case AlarmCondition.On:
                    return 36;
                default:
                    return 18;
            }

        }

        /// <summary>
        /// ã‚¢ãƒ©ãƒ¼ãƒ æ™‚åˆ»è¡¨ç¤ºç”¨æ–‡å­—åˆ—ç”Ÿæˆ
        /// </summary>
        /// <param name="aHour"></param>
        /// <param name="aMin"></param>
        /// <returns></returns>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            // The hour is unpadded and the minutes have two digits: (9, 5) gives "9:05" and (12,
            // 30) gives "12:30".
            return string.Format(CULTUREINFO_US, "{0}:{1:00}", aHour, aMin);
        }
        
        protected override void DisposeItem()
        {
            // Detaches from the watch so a pending read response no longer reaches this card.
            if (Watch is ConnectingWatch connectingWatch)
            {
                connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            // The buttons stay referenced after the views are cleared, so their Clicked handlers
            // can still be removed below.
            mAlarmInfoView = null;
            mTimerInfoView = null;
            mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;
            base.DisposeItem();
        }


        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeUtilityCardQXUS9.InitTransitionAnimations({0}, {1})", willAppear, aAnimate);
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                // An animated appearance queues three animations. The menu fades in over 4/9–8/9,
                // the row contents fade in over 2/9–9/9, and the backgrounds slide in over 0–7/9
                // with CubicInOut easing.
                if (aAnimate)
                {
                    CardAnimation add = new CardAnimation(
                        4.0 / 9, 8.0 / 9,
                        delegate (double o)
                        {
                            CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, o);
                        }, 0.0, 1.0, null, null, null);
                    AddPageCardAnimation(add);

                    // The tap buttons are hidden while the appearance animation runs.
                    mAlarmButton.IsVisible = false;
                    mTimerButton.IsVisible = false;
                    CardAnimation add2 = new CardAnimation(
                        2.0 / 9, 9.0 / 9,
                        delegate (double o)
                        {
                            mAlarmInfoView.SetFadeAnimationPosition(o);
                            mTimerInfoView.SetFadeAnimationPosition(o);
                        }, 0.0, 1.0);
                    AddPageCardAnimation(add2);
                    // Both backgrounds are parked fully off-screen to the left before the slide
                    // starts.
                    mAlarmInfoView.SetBackgroundAnimationPosition(0.0);
                    mTimerInfoView.SetBackgroundAnimationPosition(0.0);
                    CardAnimation add3 = new CardAnimation(
                        0.0, 7.0 / 9,
                        delegate (double p)
                        {
                            mAlarmInfoView.SetBackgroundAnimationPosition(p);
                            mTimerInfoView.SetBackgroundAnimationPosition(p);
                        }, 0.0, 1.0, Easing.CubicInOut);
                    AddPageCardAnimation(add3);
                    // Returning here skips the disappearance branch. An appearance without
                    // animation queues nothing.
                    return;
                }
            }
            else if (!aAnimate)
            {
                // A disappearance without animation first puts the backgrounds in place. It then
                // fades the contents and backgrounds together from 1 down to 0.
                mAlarmInfoView.BackgroundView.TranslationX = 0.0;
                mTimerInfoView.BackgroundView.TranslationX = 0.0;
                CardAnimation add4 = new CardAnimation(
                    0.0, 1.0,
                    delegate (double o)
                    {
                        mAlarmInfoView.SetFadeAnimationPosition(o);
                        mTimerInfoView.SetFadeAnimationPosition(o);
                        mAlarmInfoView.BackgroundView.Opacity = o;
                        mTimerInfoView.BackgroundView.Opacity = o;
                    }, 1.0, 0.0);
                AddPageCardAnimation(add4);
            }
        }


        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeUtilityCardQXUS9.OnTransitionAnimationFinished({0})", willAppear);
            base.OnTransitionAnimationFinished(willAppear);
            // On appearing, the contents are set to full opacity and the utility menu mode is
            // applied.
            if (willAppear)
            {
                mAlarmInfoView.SetFadeAnimationPosition(1.0);
                mTimerInfoView.SetFadeAnimationPosition(1.0);
                mAlarmInfoView.SetFadeAnimationPosition(1.0);
                mTimerInfoView.SetFadeAnimationPosition(1.0);
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
                return;
            }
            // On disappearing, the contents are left transparent and the backgrounds are parked
            // off-screen, ready for the next appearance.
            mAlarmInfoView.SetFadeAnimationPosition(0.0);
            mTimerInfoView.SetFadeAnimationPosition(0.0);
            mAlarmInfoView.SetBackgroundAnimationPosition(0.0);
            mTimerInfoView.SetBackgroundAnimationPosition(0.0);
        }

    }
}
