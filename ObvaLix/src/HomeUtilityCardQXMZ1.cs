/*
 * A home card with two rows, alarm and timer, each drawn as an info view with a transparent button
 * over its right part beside the watch drawing. When the card appears and the provider returns a
 * ConnectingWatch, it subscribes to the watch's response event and reads the alarm setting. The
 * alarm response then starts the timer read, and the timer response fills both rows. Once the
 * state reaches TimerRead, later appearances only redraw the rows from cached data and do not read
 * again. Tapping a row opens an editing page with the cached data and a callback that replaces
 * that cache.
 */
using System;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObvaLix
{
    class HomeUtilityCardQXMZ1 : CardItem
    {
        /// <summary>
        /// Both CreateTimeString overloads format with this fixed culture, so the time text does
        /// not follow the device's current culture.
        /// </summary>
        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// Starts at NoData, the enum's zero value. A full read moves it NoData → AlarmRead →
        /// TimerRead, and OnAppearingStarted reads again for any value other than TimerRead.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;
        /// <summary>
        /// Null until the first alarm response or AlarmResultCallback sets it; it is handed to
        /// UtilityAlarmPage as is.
        /// </summary>
        private WatchSettingForALMData mALMData;
        /// <summary>
        /// The entry at index 1 of mALMData, which UpdateAlarmDescription formats for display.
        /// </summary>
        private AlarmInfo mAlarmInfo;
        /// <summary>
        /// Null until the timer response or TimerResultCallback sets it; UpdateTimerDescription
        /// skips the row text while it is null.
        /// </summary>
        private WatchSettingForTMRData mTMRData;

        private InfoView mAlarmInfoView;
        private DordarioCompoundControl mAlarmButton;

        private InfoView mTimerInfoView;
        private DordarioCompoundControl mTimerButton;

        private enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            TimerRead,
            Error
        }

        // MARK: - Constructor
        public HomeUtilityCardQXMZ1(IWatchProvider watchProvider)
        {
            mWatchProvider = watchProvider;

            TabTitle = AppResources.utility_a;

            SwipeAnimDuration = 400;
            // PageShowAnimDuration is also the denominator of the watch fade in
            // InitTransitionAnimations: 300 / 500 = 0.6 of the show transition.
            PageShowAnimDuration = 500;
            PageHideAnimDuration = 0;

            // Each row is two elements: an info view flagged IsBehindWatch and a transparent
            // button. LayoutContents positions the button over the part of the row right of the
            // watch.
            mAlarmInfoView = new InfoView()
            {
                CaptionAutomationId = "ATLabel_Alarm",
                ValueAutomationId = "ATLabel_AlarmDescription",
                CaptionText = AppResources.alarm_b
            };
            Elements.Add(new CardItemElement { View = mAlarmInfoView, IsBehindWatch = true });
            mAlarmButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent
            };
            mAlarmButton.Clicked += MAlarmInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mAlarmButton });

            mTimerInfoView = new InfoView()
            {
                CaptionAutomationId = "ATLabel_Timer",
                ValueAutomationId = "ATLabel_TimerDescription",
                CaptionText = AppResources.timer_b
            };
            Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });
            mTimerButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton });
        }

        private void MAlarmInfoView_Clicked(object sender, EventArgs e)
        {
            // The page gets the current cache and a callback. The callback only stores data, and
            // the row text is rewritten at the next OnAppearingStarted through
            // SetDataRetrievalState(TimerRead).
            var page = new UtilityAlarmPage(mALMData, AlarmResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        private void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            var page = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            var watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            var watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centred at 15% of the width and at half the contents height less the
            // tab bar. Example: width 400, contents 600, tab 50 → centre (60, 275).
            double infoViewX = (parentWidth * 0.15);
            double infoViewY = ((App.Model.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT) / 2);

            double lLayoutY;

            WatchBounds = new Rectangle(infoViewX - (watchWidth / 2), infoViewY - (watchHeight / 2), watchWidth, watchHeight);

            // The two 100-high rows sit 2.5 above and 2.5 below the watch centre, leaving a 5-unit
            // gap. With centre y 275, the alarm row spans 172.5–272.5 and the timer row starts at
            // 277.5.
            lLayoutY = infoViewY - 2.5 - 100;
            Rectangle lAlarmBounds;
            lAlarmBounds = new Rectangle(0, lLayoutY, parentWidth, 100);
            FindElement(mAlarmInfoView).Bounds = lAlarmBounds;
            mAlarmInfoView.LayoutContent(lAlarmBounds.Width, lAlarmBounds.Height);

            // The button runs from the watch's right edge to the card's right edge. Example: width
            // 400, watch width 120 centred at 60 → x 120, width 280.
            Rectangle lAlarmButtonBounds = new Rectangle(WatchBounds.Right, lLayoutY, parentWidth - WatchBounds.Right, 100);
            FindElement(mAlarmButton).Bounds = lAlarmButtonBounds;

            lLayoutY = infoViewY + 2.5;

            Rectangle lTimerBounds;
            lTimerBounds = new Rectangle(0, lLayoutY, parentWidth, 100);
            FindElement(mTimerInfoView).Bounds = lTimerBounds;
            mTimerInfoView.LayoutContent(lTimerBounds.Width, lTimerBounds.Height);

            Rectangle lTimerButtonBounds = new Rectangle(WatchBounds.Right, lLayoutY, parentWidth - WatchBounds.Right, 100);
            FindElement(mTimerButton).Bounds = lTimerButtonBounds;
        }

        // MARK: - Override from CardItem

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            if (isPageTransition)
            {
                // The watch menu mode is switched here only for page transitions.
                // OnTransitionAnimationFinished switches it again after a show animation.
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            IWatch lWatch = mWatchProvider.GetWatch();
            // Any watch that is not a ConnectingWatch shows both rows as no-data and disables both
            // buttons.
            if (lWatch is ConnectingWatch)
            {
                mAlarmInfoView.IsNoData = false;
                mTimerInfoView.IsNoData = false;
                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // In the re-read branch, SetDataRetrievalState(NoData) sets the rows back to
                // no-data right after the lines above cleared it. They stay that way until the
                // timer response arrives.
                if (mDataRetrievalState != DataRetrievalState.TimerRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    ConnectingWatch lConnectingWatch = lWatch as ConnectingWatch;
                    // The read is a two-step chain. The alarm response triggers the timer read,
                    // and the handler is removed only after the timer response or an unexpected
                    // target. A response whose result is not Success also removes it, and the
                    // state stays at NoData.
                    lConnectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    // Removing the handler before adding it keeps one subscription even if an
                    // earlier read chain never finished.
                    lConnectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    // Read the first alarm of the watch
                    lConnectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
                }
                else
                {
                    // Re-entering TimerRead rewrites both rows from mAlarmInfo and mTMRData, which
                    // picks up data stored by the editing-page callbacks.
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                }
            }
            else
            {
                mAlarmInfoView.IsNoData = true;
                mTimerInfoView.IsNoData = true;
                mAlarmButton.IsEnabled = false;
                mTimerButton.IsEnabled = false;
            }
        }

        private void SetDataRetrievalState(DataRetrievalState state)
        {
            // DisposeItem sets both views to null. A call after disposal logs and returns without
            // changing the state.
            if(mAlarmInfoView == null || mTimerInfoView == null)
            {
                Log.Debug("", "HomeUtilityCardQXMZ1.SetDataRetrievalState() : null exists");
                return;
            }

            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                // Both reads are done, so both rows leave the no-data look and get their time
                // text.
                case DataRetrievalState.TimerRead:
                    mAlarmInfoView.IsNoData = false;
                    mTimerInfoView.IsNoData = false;
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;
                // The alarm is read but the timer read is still pending, so the rows are left as
                // they are.
                case DataRetrievalState.AlarmRead:
                    break;
                // NoData and Error both show the no-data look.
                default:
                    mAlarmInfoView.IsNoData = true;
                    mTimerInfoView.IsNoData = true;
                    break;
            }
        }

        private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
        {
            // The watch is fetched from the provider again rather than taken from sender. If the
            // provider no longer returns a ConnectingWatch, an alarm response ends in Error.
            ConnectingWatch lConnectingWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (e.Result == WatchConstants.GattResult.Success)
            {
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo = mALMData.GetAlarmInfo(1);
                    
                    if (lConnectingWatch != null)
                    {
                        // The timer read is requested before the state moves to AlarmRead; its
                        // response arrives through this same handler.
                        lConnectingWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR, -1);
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
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    if (lConnectingWatch != null)
                    {
                        lConnectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (lConnectingWatch != null)
                    {
                        lConnectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
            else if (lConnectingWatch != null)
            {
                lConnectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
        }

        internal void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            // Takes entry 1, as the response path does, so the row shows the same alarm slot after
            // editing.
            mAlarmInfo = mALMData.GetAlarmInfo(1);
        }

        private void UpdateAlarmDescription()
        {
            mAlarmInfoView.ValueText = CreateTimeString(mAlarmInfo.AlarmCondition, mAlarmInfo.Hour, mAlarmInfo.Minute);
            // The row text is right-aligned, so its position is measured again for the new text
            // using the view's current size.
            mAlarmInfoView.LayoutDescription(mAlarmInfoView.Width, mAlarmInfoView.Height);
        }

        internal void TimerResultCallback(WatchSettingForTMRData timerData)
        {
            mTMRData = timerData;
        }

        private void UpdateTimerDescription()
        {
            if (mTMRData != null)
            {
                // The timer overload has no OFF case, so a zero timer shows "0:00".
                mTimerInfoView.ValueText = CreateTimeString(mTMRData.Hour, mTMRData.Minute);
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }

        private string CreateTimeString(AlarmCondition aCondition, uint aHour, uint aMin)
        {
            // An alarm whose condition is OFF shows the localized off text instead of a time.
            if (aCondition == AlarmCondition.OFF)
            {
                return AppResources.off_a;
            }
            else
            {
                // "#0" leaves the hour unpadded and "00" pads the minute: 7 h 5 min → "7:05", 12 h
                // 30 min → "12:30".
                return string.Format(CULTUREINFO_US, "{0:#0}:{1:00}", aHour, aMin);
            }
        }

        private string CreateTimeString(uint aHour, uint aMin)
        {
            return string.Format(CULTUREINFO_US, "{0:#0}:{1:00}", aHour, aMin);
        }

        protected override void DisposeItem()
        {
            // The views are set to null first, so a response that arrives later stops at the null
            // check in SetDataRetrievalState.
            mAlarmInfoView = null;
            mTimerInfoView = null;

            mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;

            // The handler is removed from whatever ConnectingWatch the provider returns now.
            ConnectingWatch lDisposeWatch = mWatchProvider.GetWatch() as ConnectingWatch;
            if (lDisposeWatch != null)
            {
                lDisposeWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }

            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // Both rows run the same show and hide steps through this array.
            InfoView[] infoViews = new InfoView[2] { mAlarmInfoView, mTimerInfoView };
            if (willAppear)    // SHOW:
            {
                double lWholeDuration = 500;
                foreach (var lInfoView in infoViews)
                {
                    // At the start of a show, the row contents are transparent and the background
                    // is at position 1, which is TranslationX 0, fully in place.
                    lInfoView.SetFadeAnimationPosition(0);
                    lInfoView.SetBackgroundAnimationPosition(1);
                    lInfoView.Opacity = 1;
                }

                CardNavigation.WatchView.Opacity = 0;
                // With PageShowAnimDuration 500, the watch fade runs over 0 to 0.6 of the show,
                // taking watch opacity from 0 to 1. Its completion delegate then fades the watch
                // into the utility menu mode.
                CardAnimation lWatchFadeAnimation = new CardAnimation(0, 300d / PageShowAnimDuration, delegate (double o)
                {
                    CardNavigation.WatchView.Opacity = o;
                }, 0, 1, Easing.Linear, delegate
                {
                    CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, 1);
                });
                AddPageCardAnimation(lWatchFadeAnimation);

                // The row contents fade in over 200/500 = 0.4 to 500/500 = 1.0 of the show.
                // lWholeDuration matches PageShowAnimDuration.
                CardAnimation lScaleHomeItemAnimation = new CardAnimation(200 / lWholeDuration, 500 / lWholeDuration, delegate (double p)
                {
                    foreach (var lInfoView in infoViews)
                    {
                        lInfoView.SetFadeAnimationPosition(p);
                    }
                }, 0, 1);
                AddPageCardAnimation(lScaleHomeItemAnimation);
            }
            else            // HIDE:
            {
                // PageHideAnimDuration is 0, so on hide the watch and both rows are simply made
                // transparent.
                CardNavigation.WatchView.Opacity = 0;
                foreach (var lInfoView in infoViews)
                {
                    lInfoView.Opacity = 0;
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Sets final opacities and backgrounds after a show and sets the watch menu mode
                // without a fade.
                mAlarmInfoView.Opacity = 1;
                mTimerInfoView.Opacity = 1;
                mAlarmInfoView.SetBackgroundAnimationFade(1);
                mAlarmInfoView.SetBackgroundAnimationPosition(1);
                mTimerInfoView.SetBackgroundAnimationFade(1);
                mTimerInfoView.SetBackgroundAnimationPosition(1);
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        /// <summary>
        /// A row view: a half-transparent black background, a caption with a chevron at the top
        /// right, a value text at the bottom right, and a no-data dash icon. InputTransparent is
        /// set, so the view takes no input; taps are handled by the separate button element.
        /// </summary>
        private class InfoView : AbsoluteLayout
        {
            private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();
            /// <summary>
            /// Starts true, so the constructor's SetFadeAnimation(1) shows the no-data look until
            /// IsNoData is set to false.
            /// </summary>
            private bool mIsNoData = true;
            /// <summary>
            /// Zero until LayoutContent runs; LayoutCaption and SetBackgroundAnimationPosition both
            /// read it.
            /// </summary>
            private double mWidth;

            private BoxView mBackground;
            private DordarioLabel mCaption;
            private DordarioImage mChevron;
            private DordarioLabel mDescription;
            private DordarioImage mNoDataIcon;

            internal string CaptionAutomationId { set => mCaption.AutomationId = value; }
            internal string CaptionText { set => mCaption.Text = value; }
            internal string ValueAutomationId { set => mDescription.AutomationId = value; }
            internal string ValueText { set => mDescription.Text = value; }
            /// <summary>
            /// Setting the value it already has does nothing. A change reapplies full opacities and
            /// moves the caption, because the caption's right margin depends on whether the chevron
            /// is shown.
            /// </summary>
            internal bool IsNoData { set { if (value != mIsNoData) { mIsNoData = value; SetFadeAnimation(1); LayoutCaption(); } } }

            public InfoView()
            {
                DordarioTheme lTheme = App.Model.AppTheme();

                this.InputTransparent = true;

                mBackground = new BoxView { BackgroundColor = Color.FromRgba(0, 0, 0, 0.5) };
                Children.Add(mBackground);

                mCaption = new DordarioLabel
                {
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = lTheme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = lTheme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 17
                };
                Children.Add(mCaption);

                mChevron = new DordarioImage { WidthRequest = 8, HeightRequest = 14, Source = "cmn_button_red_arrow" };
                Children.Add(mChevron);

                mDescription = new DordarioLabel
                {
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = 27
                };
                Children.Add(mDescription);

                mNoDataIcon = new DordarioImage { WidthRequest = 20, HeightRequest = 3, Source = "cmn_icon_utility_nodata" };
                Children.Add(mNoDataIcon);

                SetFadeAnimation(1);
            }

            internal void LayoutContent(double aWidth, double aHeight)
            {
                mWidth = aWidth;

                AbsoluteLayout.SetLayoutFlags(mBackground, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
                AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, 1, 1));
                // The background fills the view but is shifted left by the full width, out of
                // view, until SetBackgroundAnimationPosition moves it in.
                mBackground.TranslationX = -aWidth;

                LayoutCaption();

                // CHEVRON:
                var chevronX = aWidth - 20 - 8;    // Right 20px
                var chevronY = 25;               // Top 25
                Rectangle lChevronBound = new Rectangle(chevronX, chevronY, 8, 14);
                AbsoluteLayout.SetLayoutFlags(mChevron, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mChevron, lChevronBound);

                // NODATA Icon:
                var noDataX = aWidth - 20 - 20;    // Right 20px
                // Example: width 400, height 100 → icon at (360, 67), with its bottom 30 above the
                // view's bottom.
                var noDataY = aHeight - 30 - 3;              // Bottom 30px
                Rectangle lNoDataBound = new Rectangle(noDataX, noDataY, 20, 3);
                AbsoluteLayout.SetLayoutBounds(mNoDataIcon, lNoDataBound);

                LayoutDescription(aWidth, aHeight);
            }

            private void LayoutCaption()
            {
                double lMeasureTextWidth = mUtil.GetMeasureText(mCaption);
                double lX;

                if (mIsNoData)
                {
                    // With no data, the chevron is hidden and the caption's right edge is 20 from
                    // the right. With data, it also leaves room for the 8-wide chevron and a 12
                    // gap. Example: width 400, caption 60 → x 320 or 300.
                    lX = mWidth - 20 - lMeasureTextWidth;
                }
                else
                {
                    lX = mWidth - 20 - 8 - 12 - lMeasureTextWidth;        // Right 20px, Image 8px, CaptionRightMargin 12px
                }

                // Value fonts are not centered, so adjust positions individually
                double lFontHeight = mUtil.GetHeight2(mCaption, -1) - mUtil.GetFontMetricsDescent(mCaption.DesignFont, mCaption.FontSize);
                // Centres the caption, measured without its descent, on the chevron's 14-high band
                // at y 25. Example: font height 10 → y 27, then lifted 0.5.
                double lY = 25 + (14 - lFontHeight) / 2;

                Rectangle lCaptionBounds = new Rectangle(lX, lY - 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);

                AbsoluteLayout.SetLayoutFlags(mCaption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mCaption, lCaptionBounds);
            }

            internal void LayoutDescription(double aWidth, double aHeight)
            {
                double lMeasureTextWidth = mUtil.GetMeasureText(mDescription);
                // Value fonts are not centered, so adjust positions individually
                double lFontHeight = mUtil.GetHeight2(mDescription, -1) - mUtil.GetFontMetricsDescent(mDescription.DesignFont, mDescription.FontSize);
                var lX = aWidth - 20 - lMeasureTextWidth;         // Right 20px
                // The bottom of the text, less its descent, sits 25 above the view's bottom.
                // Example: height 100, font height 30 → y 45.
                var lY = (aHeight - 25) - lFontHeight;            // Bottom 25px

                AbsoluteLayout.SetLayoutFlags(mDescription, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mDescription, new Rectangle(lX, lY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            internal void SetFadeAnimation(double aOpacity)
            {
                // No-data: half-strength caption, chevron and value hidden, icon shown. With data,
                // the icon is hidden and everything else follows aOpacity.
                if (mIsNoData)
                {
                    mCaption.Opacity = 0.5 * aOpacity;
                    mChevron.Opacity = 0;
                    mDescription.Opacity = 0;
                    mNoDataIcon.Opacity = aOpacity;
                }
                else
                {
                    mCaption.Opacity = aOpacity;
                    mDescription.Opacity = aOpacity;
                    mChevron.Opacity = aOpacity;
                    mNoDataIcon.Opacity = 0;
                }
            }

            // MARK: - CardItem Animation 

            public void SetFadeAnimationPosition(double opacity)
            {
                // Unlike SetFadeAnimation, each branch leaves one child alone: the value with no
                // data, the icon with data. The no-data caption is capped at 0.5, so p = 0.8 gives
                // 0.5.
                if (mIsNoData)
                {
                    mCaption.Opacity = System.Math.Min(0.5, opacity);
                    mNoDataIcon.Opacity = opacity;
                    mChevron.Opacity = 0;
                }
                else
                {
                    mCaption.Opacity = opacity;
                    mDescription.Opacity = opacity;
                    mChevron.Opacity = opacity;
                }
            }

            internal void SetBackgroundAnimationPosition(double aPosition)
            {
                // Position 1 puts the background in place and 0 puts it a full width to the left.
                // Example: width 400, position 0.5 → TranslationX −200. At 0.2 or below it is
                // hidden.
                mBackground.TranslationX = mWidth * (aPosition - 1);
                if (aPosition <= 0.2)
                {
                    mBackground.IsVisible = false;
                }
                else
                {
                    mBackground.IsVisible = true;
                }
            }

            internal void SetBackgroundAnimationFade(double aOpacity)
            {
                mBackground.Opacity = aOpacity;
            }
        }
    }
}
