/*
 * Shows a home card with alarm and timer rows beside a watch image. Each row is a label view drawn
 * behind the watch, with a transparent button over it that opens an editing page. When the card
 * appears with a connected watch, it reads the alarm setting; that response triggers a read of the
 * timer setting, and only then are both times shown. The shared mDataRetrievalState field tracks
 * this chain and decides whether a later appearance reads again. The editing pages get
 * AlarmResultCallback and TimerResultCallback, which replace the stored data the descriptions are
 * rebuilt from, and transition animations fade the rows and slide their dark backgrounds in from
 * the left.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DordarioEventLogger;
using ObvaLix.Resx;

namespace ObvaLix
{
    class HomeUtilityCardQXST8 : CardItem
    {
        /// <summary>
        /// Parsed alarm settings from the watch or from the alarm page's callback. They are handed
        /// to UtilityAlarmPage and stay null until one of those sets them.
        /// </summary>
        DORDARIO_Lib.WatchSettingForALMData mALMData;
        /// <summary>
        /// The alarm entry at index 1 of mALMData, the one whose time or off text the alarm row
        /// shows.
        /// </summary>
        DORDARIO_Lib.AlarmInfo mAlarmInfo;
        /// <summary>
        /// Timer settings from the watch or the timer page. UpdateTimerDescription leaves the label
        /// unchanged while this is null.
        /// </summary>
        DORDARIO_Lib.WatchSettingForTMRData mTMRData;
        readonly IWatchProvider mWatchProvider;
        
        InfoView mAlarmInfoView;
        DordarioCompoundControl mAlarmButton;

        InfoView mTimerInfoView;
        DordarioCompoundControl mTimerButton;

        public HomeUtilityCardQXST8(IWatchProvider watchProvider)
        {
            TabTitle = AppResources.utility_a;

            SwipeAnimDuration = 600;
            PageShowAnimDuration = 900;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // The info view ignores input so taps fall through to the button added after it, which
            // covers the same row to the right of the watch. IsBehindWatch puts the labels behind
            // the watch image and the button in front of it.
            mAlarmInfoView = new InfoView()
            {
                InputTransparent = true,
            };
            mAlarmInfoView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmInfoView.Description.AutomationId = "ATLabel_AlarmDescription";
            mAlarmInfoView.Caption.Text = AppResources.alarm_b;
            Elements.Add(new CardItemElement { View = mAlarmInfoView, IsBehindWatch = true });
            mAlarmButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent,
            };
            // Detached again in DisposeItem.
            mAlarmButton.Clicked += MAlarmInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mAlarmButton, IsBehindWatch = false });

            mTimerInfoView = new InfoView()
            {
                InputTransparent = true,
            };
            mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
            mTimerInfoView.Caption.Text = AppResources.timer_b;
            Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });
            mTimerButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent,
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton, IsBehindWatch = false });
        }
        private void MAlarmInfoView_Clicked(object sender, EventArgs e)
        {
            // The page gets the current data, which is still null if no read or callback has set
            // it yet, and a callback that stores what the page returns.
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

            double watchWidth = CardNavigation.WATCH_WIDTH;
            double watchHeight = CardNavigation.WATCH_HEIGHT;

            // The watch is centred at 15% of the card width and centred vertically; with
            // parentWidth 400 its centre X is 60.
            WatchBounds = new Rectangle((parentWidth * 0.150f) - watchWidth / 2, (parentHeight - watchHeight) / 2, watchWidth, watchHeight);

            double centerY = parentHeight / 2;

            // With parentHeight 300, centerY is 150 and the alarm row spans 47.5 to 147.5. The
            // timer row below is offset by 105, spanning 152.5 to 252.5, so the two rows sit
            // around a 5-point gap centred on the card's middle.
            var alarmInfoBounds = new Rectangle(0, centerY-2.5 - 100, parentWidth, 100);
            FindElement(mAlarmInfoView).Bounds = alarmInfoBounds;
            mAlarmInfoView.LayoutContent(alarmInfoBounds.Width, alarmInfoBounds.Height);
            // The button starts at the watch's right edge, so taps on the watch area are not
            // caught by it.
            var alarmButtonBounds = new Rectangle(WatchBounds.Right, centerY - 2.5 - 100, parentWidth - WatchBounds.Right, 100);
            FindElement(mAlarmButton).Bounds = alarmButtonBounds;

            var TimerInfoBounds = alarmInfoBounds.Offset(0, alarmInfoBounds.Height + 5);
            FindElement(mTimerInfoView).Bounds = TimerInfoBounds;
            mTimerInfoView.LayoutContent(TimerInfoBounds.Width, TimerInfoBounds.Height);
            var TimerButtonBounds = alarmButtonBounds.Offset(0, alarmInfoBounds.Height + 5);
            FindElement(mTimerButton).Bounds = TimerButtonBounds;
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);
            // The watch menu mode is switched here only for a page transition;
            // InitTransitionAnimations also fades it in and OnTransitionAnimationFinished sets it
            // again.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
            // Only a ConnectingWatch can be read. Any other result, including null, dims both
            // rows, shows the no-data dash and disables both buttons.
            var watch = mWatchProvider.GetWatch();
            if (watch is DORDARIO_Lib.ConnectingWatch)
            {
                var connectingWatch = watch as DORDARIO_Lib.ConnectingWatch;
                mAlarmInfoView.IsDisclosureIconVisible = true;
                mAlarmInfoView.IsNoData = false;
                mTimerInfoView.IsDisclosureIconVisible = true;
                mTimerInfoView.IsNoData = false;
                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // After a full chain (TimerRead), reappearing does not read the watch again.
                // Setting TimerRead again reruns both description updates, so values stored by the
                // edit pages' callbacks appear. In every other state the descriptions are hidden
                // and the chain restarts from the alarm read.
                if (mDataRetrievalState != DataRetrievalState.TimerRead)
                {
                    SetDataRetrievalState(DataRetrievalState.NoData);
                    // Removing before adding keeps a single subscription even if the card appears
                    // again before the previous chain finished.
                    connectingWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                    connectingWatch.ReadCharacteristic(DORDARIO_Lib.WatchConstants.GattTarget.WatchSettingForALM, -1);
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
        /// States of the read chain: NoData while reading, AlarmRead after the alarm response,
        /// TimerRead once both responses arrived, and Error when the chain stops early.
        /// </summary>
        enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            TimerRead,
            Error
        }

        DataRetrievalState mDataRetrievalState;

        void SetDataRetrievalState(DataRetrievalState state)
        {
            // After DisposeItem nulls the views, state changes are dropped with a debug log
            // instead of touching the views.
            if (null == mAlarmInfoView || null == mTimerInfoView)
            {
                DORDARIO_Lib.Log.Debug("", "HomeUtilityCardQXST8.SetDataRetrievalState() : null exists");
                return;
            }

            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                case DataRetrievalState.NoData:
                    mAlarmInfoView.Description.IsVisible = false;
                    mTimerInfoView.Description.IsVisible = false;
                    break;

                case DataRetrievalState.TimerRead:
                    mAlarmInfoView.Description.IsVisible = true;
                    mTimerInfoView.Description.IsVisible = true;
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;

                // AlarmRead leaves the descriptions hidden from NoData until the timer arrives, so
                // both values appear together.
                case DataRetrievalState.AlarmRead:
                    break;

                default:
                    mAlarmInfoView.Description.IsVisible = false;
                    mTimerInfoView.Description.IsVisible = false;
                    break;
            }
        }

        private void ConnectingWatch_OnUpdatedResponse(object sender, DORDARIO_Lib.UpdatedResponseEventArgs e)
        {
            // The watch is looked up again on each response. If it is no longer a ConnectingWatch,
            // the alarm step ends in Error and the handler cannot be detached here.
            var watch = mWatchProvider.GetWatch() as DORDARIO_Lib.ConnectingWatch;

            // A non-zero result returns without changing state or unsubscribing, so the handler
            // keeps waiting for a later response.
            if (e.Result != 0)
            {
                return;
            }

            switch (e.Target)
            {
                case DORDARIO_Lib.WatchConstants.GattTarget.WatchSettingForALM:
                    mALMData = new DORDARIO_Lib.WatchSettingForALMData(e.Value);
                    mAlarmInfo = mALMData.GetAlarmInfo(1);
                    if (null != watch)
                    {
                        // The timer read is only requested after the alarm response, which makes
                        // the two reads strictly sequential.
                        watch.ReadCharacteristic(DORDARIO_Lib.WatchConstants.GattTarget.WatchSettingForTMR, -1);
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                    break;

                case DORDARIO_Lib.WatchConstants.GattTarget.WatchSettingForTMR:
                    mTMRData = new DORDARIO_Lib.WatchSettingForTMRData(e.Value);
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    if (null != watch)
                    {
                        // The timer step is the end of the chain, so the handler is detached here.
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                    break;

                default:
                    // Any other target ends the chain with Error, which hides both descriptions
                    // and detaches the handler.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (null != watch)
                    {
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                    break;
            }
        }

        /// <summary>
        /// Passed to UtilityAlarmPage as its result callback. It only stores the data and
        /// re-extracts entry 1; the label is refreshed later by the TimerRead branch in
        /// OnAppearingStarted.
        /// </summary>
        public void AlarmResultCallback(DORDARIO_Lib.WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            mAlarmInfo = mALMData.GetAlarmInfo(1);
        }

        private void UpdateAlarmDescription()
        {
            // For OFF, the row shows the off text at font size 18. Any other condition shows the
            // time at 36; for example, hour 7 and minute 5 gives "7:05".
            mAlarmInfoView.Description.Text = (DORDARIO_Lib.AlarmCondition.OFF == mAlarmInfo.AlarmCondition)
                ? ConverToString(mAlarmInfo) : CreateTimeString(mAlarmInfo.Hour, mAlarmInfo.Minute);
            mAlarmInfoView.Description.FontSize = ConverttoFontSize(mAlarmInfo);
            // Layout is redone because the description's Y position depends on the font size.
            mAlarmInfoView.LayoutDescription(mAlarmInfoView.Width, mAlarmInfoView.Height);
        }

        public void TimerResultCallback(DORDARIO_Lib.WatchSettingForTMRData timerData)
        {
            mTMRData = timerData;
        }

        private void UpdateTimerDescription()
        {
            if (null != mTMRData)
            {
                mTimerInfoView.Description.Text = CreateTimeString(mTMRData.Hour, mTMRData.Minute);
                // The timer always uses size 36, the same size as an alarm that is on.
                mTimerInfoView.Description.FontSize = 36;
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }


        // アラームの状態を文字列に変換する
        public string ConverToString(DORDARIO_Lib.AlarmInfo aAlarmInfo)
        {
            // Unknown conditions fall to the default and read like OFF.
            switch (aAlarmInfo.AlarmCondition)
            {
                case DORDARIO_Lib.AlarmCondition.OFF:
                {
                    return AppResources.off_a;
                }
                case DORDARIO_Lib.AlarmCondition.On:
                {
                    return AppResources.on_a;
                }
                default:
                {
                    return AppResources.off_a;
                }
            }
        }

        // アラームの状態をフォントサイズに変換する
        public double ConverttoFontSize(DORDARIO_Lib.AlarmInfo aAlarmInfo)
        {
            // Mirrors ConverToString: 36 only for On, 18 for OFF and anything else.
            switch (aAlarmInfo.AlarmCondition)
            {
                case DORDARIO_Lib.AlarmCondition.OFF:
                {
                    return 18;
                }
                case DORDARIO_Lib.AlarmCondition.On:
                {
                    return 36;
                }
                default:
                {
                    return 18;
                }
            }
        }

        //--------------------------
        // 時刻情報から、設定されてる時刻の文字列を作る
        //--------------------------
        public string CreateTimeString(uint aHour, uint aMin)
        {
            // Only minutes are zero-padded. (7, 5) gives "7:05", (12, 30) gives "12:30", and hour
            // 9 stays "9" rather than "09".
            string min;
            if (aMin < 10)
            {
                min = "0" + aMin.ToString();
            }
            else
            {
                min = aMin.ToString();
            }
            return aHour.ToString() + ":" + min;
        }

        protected override void DisposeItem()
        {
            // Detaching here also covers a read chain that is still waiting for a response.
            var watch = mWatchProvider.GetWatch() as DORDARIO_Lib.ConnectingWatch;
            if (watch != null)
            {
                watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
            }
            // The nulled views make SetDataRetrievalState return early from then on.
            mAlarmInfoView = null;
            mTimerInfoView = null;

            // The buttons are not nulled, so their handlers can still be removed before
            // base.DisposeItem.
            mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
            mTimerButton.Clicked -= MTimerInfoView_Clicked;

            base.DisposeItem();
        }
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            if (willAppear)
            {
                // Sets the starting state for appearing: rows fully transparent, buttons hidden,
                // and backgrounds pushed a full row width off to the left.
                mAlarmInfoView.Opacity = 0;
                mTimerInfoView.Opacity = 0;
                mAlarmButton.IsVisible = false;
                mTimerButton.IsVisible = false;
                mAlarmInfoView.SetBackgroundAnimationPosition(0);
                mTimerInfoView.SetBackgroundAnimationPosition(0);

                {
                    // Times are divided by PageShowAnimDuration (900), making them fractions of
                    // the page animation. This fade runs from about 0.22 to 1.0.
                    var animation = new CardAnimation(200.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (p) => {
                        mAlarmInfoView.Opacity = p;
                        mTimerInfoView.Opacity = p;
                    }, from: 0, to: 1, finishAction: () =>
                    {
                    },
                    originAction: () =>
                    {
                    });
                    AddPageCardAnimation(animation);
                }

                {
                    // The background slide runs from 0 to about 0.78 with cubic easing.
                    // SetBackgroundAnimationPosition maps the progress to an offset and
                    // visibility.
                    var animation = new CardAnimation(0, 700.0 / PageShowAnimDuration, (p) => {
                        mAlarmInfoView.SetBackgroundAnimationPosition(p);
                        mTimerInfoView.SetBackgroundAnimationPosition(p);
                    }, 0, 1, Easing.CubicInOut, finishAction: () =>
                    {
                    },
                    originAction: () =>
                    {
                    });
                    AddPageCardAnimation(animation);
                }

                {
                    // The watch menu fade runs from about 0.44 to 0.89. The finish action sets the
                    // fade to 1 so it ends fully shown.
                    double time0 = 400.0 / PageShowAnimDuration;
                    double time1 = 800.0 / PageShowAnimDuration;
                    var animation = new CardAnimation(time0, time1, (o) =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(
                            WatchView.WatchMode.DordarioMenu_Utility, o);
                    }, from: 0, to: 1, finishAction: () =>
                    {
                        CardNavigation.WatchView.FadeDordarioMenuMode(
                            WatchView.WatchMode.DordarioMenu_Utility, 1);
                    });

                    AddPageCardAnimation(animation);
                }
            }
            else
            {
                {
                    // When disappearing, rows and backgrounds fade from 1 to 0 across the whole
                    // range. The backgrounds are held at TranslationX 0, so they fade in place
                    // instead of sliding.
                    var animation = new CardAnimation(0, 1, (o) =>
                    {
                        mAlarmInfoView.Opacity = o;
                        mTimerInfoView.Opacity = o;
                        mAlarmInfoView.BackgroundView.Opacity = o;
                        mAlarmInfoView.BackgroundView.TranslationX = 0;
                        mTimerInfoView.BackgroundView.Opacity = o;
                        mTimerInfoView.BackgroundView.TranslationX = 0;
                    }, 1, 0, null);
                    AddPageCardAnimation(animation);
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Snaps every row to its final shown state, whatever value the animations last
                // set, and fixes the watch menu mode.
                mAlarmInfoView.Opacity = 1;
                mTimerInfoView.Opacity = 1;
                mAlarmInfoView.BackgroundView.Opacity = 1;
                mAlarmInfoView.BackgroundView.TranslationX = 0;
                mAlarmInfoView.BackgroundView.IsVisible = true;
                mTimerInfoView.BackgroundView.Opacity = 1;
                mTimerInfoView.BackgroundView.TranslationX = 0;
                mTimerInfoView.BackgroundView.IsVisible = true;
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

        /// <summary>
        /// A row view with a caption and disclosure arrow at the top right, a right-aligned
        /// description near the bottom, a no-data dash at the bottom right, and a half-transparent
        /// dark background that can slide in from the left.
        /// </summary>
        class InfoView : AbsoluteLayout
        {
            internal BoxView BackgroundView { get; private set; }
            internal DordarioLabel Caption { get; private set; }
            internal DordarioImage DisclosureIcon { get; private set; }
            internal DordarioLabel Description { get; private set; }
            DordarioImage NoDataIcon { get; set; }

            /// <summary>
            /// Starts as true; the constructor sets the property again so the matching opacities
            /// are applied.
            /// </summary>
            bool mIsNoData = true;
            internal bool IsNoData
            {
                set
                {
                    mIsNoData = value;
                    // With no data, the caption is dimmed to half, the dash is shown and the
                    // description is hidden.
                    Caption.Opacity = mIsNoData ? 0.5f : 1;
                    NoDataIcon.Opacity = mIsNoData ? 1 : 0;
                    Description.Opacity = mIsNoData ? 0 : 1;
                }
            }
            bool mIsDisclosureIconVisible;
            internal bool IsDisclosureIconVisible
            {
                set
                {
                    // Only a change triggers a relayout, since the arrow's bounds depend on this
                    // flag. The field starts false, so a first assignment of false does nothing.
                    if (value != mIsDisclosureIconVisible)
                    {
                        mIsDisclosureIconVisible = value;
                        DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1.0 : 0.0;
                        LayoutContent(this.Width, this.Height);
                    }
                }
            }

            public InfoView() : base()
            {
                var theme = App.Model.AppTheme();

                BackgroundView = new BoxView()
                {
                    BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                    InputTransparent = true,
                };
                Children.Add(BackgroundView);
                // Stays hidden until the slide passes 0.2 or the appear transition finishes.
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel()
                {
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 17,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage()
                {
                    WidthRequest = 11,
                    HeightRequest = 14,
                    Source = "cmn_button_arrow",
                };
                Children.Add(DisclosureIcon);

                Description = new DordarioLabel()
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                Children.Add(Description);

                NoDataIcon = new DordarioImage()
                {
                    WidthRequest = 20,
                    HeightRequest = 3,
                    Source = "cmn_icon_utility_nodata",
                };
                Children.Add(NoDataIcon);

                IsNoData = true;
            }

            /// <summary>
            /// The last layout width, used by SetBackgroundAnimationPosition to compute the slide
            /// offset.
            /// </summary>
            double mWidth;

            internal void LayoutContent(double width, double height)
            {
                mWidth = width;

                AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                // The background starts a full width to the left, outside the row.
                BackgroundView.TranslationX = -width;

                Rectangle disclosureBounds;
                if (mIsDisclosureIconVisible)
                {
                    // With width 400, the arrow is at X 369 with size 11×14, ending 20 from the
                    // right. When hidden it is zero-sized at X 392, so the caption takes its
                    // place.
                    disclosureBounds = new Rectangle(width - 20 - 11, 25, 11, 14);
                }
                else
                {
                    disclosureBounds = new Rectangle(width - 20 + 12, 25, 0, 0);
                }
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureBounds);

                double captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
                // The caption ends 12 left of the arrow's X and is as wide as its measured text.
                // With a 50-wide caption it starts at 307 with the arrow and at 330 without it, so
                // its right edge moves to 380.
                Rectangle captionBounds = new Rectangle(disclosureBounds.X - 12 - captionWidth, disclosureBounds.Y,
                                                        captionWidth, 17);
                AbsoluteLayout.SetLayoutBounds(Caption, captionBounds);

                // With width 400 and height 100, the dash sits at (360, 67) with size 20×3.
                AbsoluteLayout.SetLayoutBounds(NoDataIcon, 
                    new Rectangle(width - 20 - 20, height - 30 - 3, 20, 3));

                LayoutDescription(width, height);
            }

            internal void LayoutDescription(double width, double height)
            {
                double descW = width - 20;
                double descMetrixDescent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(
                    Description.DesignFont, Description.FontSize);
                // The text box is FontSize tall, and the font descent is added to the Y position.
                // With height 100 and size 36 it starts at 39 plus the descent, and is 20 narrower
                // than the row.
                double descY = height - 25 - Description.FontSize + descMetrixDescent;
                AbsoluteLayout.SetLayoutBounds(Description, new Rectangle(0, descY, descW, Description.FontSize));
            }

            internal void SetBackgroundAnimationPosition(double position)
            {
                // The background moves left by the part of the width still to reveal. With mWidth
                // 400, position 0.5 gives −200 and position 1 gives 0. At 0.2 or below it is
                // hidden.
                BackgroundView.TranslationX = -mWidth * (1.0 - position);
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
