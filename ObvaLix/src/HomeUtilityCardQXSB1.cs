/*
 * Shows a home card with an alarm row and a timer row for the watch returned by the provider, and
 * opens a settings page when either row is tapped. When the card appears with a ConnectingWatch,
 * it reads the alarm setting characteristic. The response handler then requests the timer setting,
 * so the reads run in a fixed order. The retrieval state decides whether the row descriptions are
 * hidden or filled from the cached data. Layout and transition overrides place the rows beside the
 * watch and fade and slide them, and the nested InfoView lays out each row's labels and icons.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
	class HomeUtilityCardQXSB1 : CardItem
	{
		// --------------------------------------------------------------------
		// クラス変数
		// --------------------------------------------------------------------
		
		private WatchSettingForALMData mALMData;
        /// <summary>
        /// Alarm number 1 from mALMData, which is the only alarm the description shows.
        /// </summary>
        private AlarmInfo mAlarmInfo;

        /// <summary>
        /// Parsed timer setting; it stays null until a timer read succeeds or the timer page
        /// reports back, and UpdateTimerDescription skips the timer row while it is null.
        /// </summary>
        private WatchSettingForTMRData mTMRData;



        private readonly IWatchProvider mWatchProvider;

		private InfoView mAlarmInfoView;
		private DordarioCompoundControl mAlarmButton;

		private InfoView mTimerInfoView;
		private DordarioCompoundControl mTimerButton;


        /// <summary>
        /// Starts as NoData (the enum default). It advances to AlarmRead after the alarm response
        /// and to TimerRead after the timer response.
        /// </summary>
        private DataRetrievalState mDataRetrievalState;
        /// <summary>
        /// Only TimerRead shows descriptions. AlarmRead leaves the view unchanged, and NoData and
        /// Error hide both descriptions.
        /// </summary>
        private enum DataRetrievalState
        {
            NoData,
            AlarmRead,
            TimerRead,
            Error
        }
		// --------------------------------------------------------------------
		// パブリックメソッド
		// --------------------------------------------------------------------

		public HomeUtilityCardQXSB1(IWatchProvider watchProvider)
        {
            TabTitle = AppResources.utility_a;
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            // Each row pairs an input-transparent InfoView drawn behind the watch with a
            // transparent button in front of it, which receives the taps.
            mAlarmInfoView = new InfoView();
            mAlarmInfoView.InputTransparent = true;
            mAlarmInfoView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmInfoView.Description.AutomationId = "ATLabel_AlarmDescription";
            mAlarmInfoView.Caption.Text = AppResources.alarm_b;
            Elements.Add(new CardItemElement { View = mAlarmInfoView, IsBehindWatch = true });

            mAlarmButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Xamarin.Forms.Color.Transparent
            };
            mAlarmButton.Clicked += MAlarmInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mAlarmButton, IsBehindWatch = false });

            mTimerInfoView = new InfoView();
            mTimerInfoView.InputTransparent = true;
            mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
            mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
            mTimerInfoView.Caption.Text = AppResources.timer_b;
            Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });

            mTimerButton = new DordarioCompoundControl()
            {
				AutomationId = "ATButton_Timer",
                BackgroundColor = Xamarin.Forms.Color.Transparent
            };
            mTimerButton.Clicked += MTimerInfoView_Clicked;
            Elements.Add(new CardItemElement { View = mTimerButton, IsBehindWatch = false });
        }

		/// <summary>
		/// Passes the cached alarm data together with AlarmResultCallback, so edits made on the
		/// page come back into this card.
		/// </summary>
		private void MAlarmInfoView_Clicked(object sender, EventArgs e)
		{
			var page = new UtilityAlarmPage(this.mALMData, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(page);
		}

        private void MTimerInfoView_Clicked(object sender, EventArgs e)
        {
            var page = new UtilityTimerHMPage(this.mTMRData, TimerResultCallback);
            CardNavigation.Owner.Navigation.Push(page);
        }

        /// <summary>
        /// Places the watch and then two 100-unit-high rows separated by a 5-unit gap, the first
        /// ending 2.5 units above the vertical centre and the second starting 2.5 units below it.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
		{
			base.LayoutContents(parentWidth, parentHeight);

            var watchBodyWidth = CardNavigation.WatchView.BODY_WIDTH;
			var watchBodyHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centred horizontally at 15% of the width and centred vertically. For
            // example, with a width of 400 and a body width of 100, X is 60 - 50 = 10.
            WatchBounds = new Rectangle(parentWidth * 0.15 - watchBodyWidth / 2, (parentHeight - watchBodyHeight) / 2, watchBodyWidth, watchBodyHeight);

			var y = parentHeight / 2;

            // With a parentHeight of 600, y is 300, so the alarm row spans 197.5 to 297.5 across
            // the full width.
            var infoViewBounds = new Rectangle(0, y - 2.5 - 100, parentWidth, 100);
            FindElement(mAlarmInfoView).Bounds = infoViewBounds;
            mAlarmInfoView.LayoutContent(infoViewBounds.Width, infoViewBounds.Height);

			// The button covers the row only from the watch's right edge to the card's right edge,
			// so taps on the watch area do not open the page.
			var buttonBounds = new Rectangle(WatchBounds.Right, (y - 2.5 - 100), parentWidth - WatchBounds.Right, 100);
			FindElement(mAlarmButton).Bounds = buttonBounds;

            // The row height plus 5 moves the timer row to 302.5–402.5 in the 600-high example.
            var infoViewBounds2 = infoViewBounds.Offset(0, infoViewBounds.Height + 5);
            FindElement(mTimerInfoView).Bounds = infoViewBounds2;
            mTimerInfoView.LayoutContent(infoViewBounds2.Width, infoViewBounds2.Height);

            var buttonBounds2 = buttonBounds.Offset(0, infoViewBounds.Height + 5);
            FindElement(mTimerButton).Bounds = buttonBounds2;
        }

        /// <summary>
        /// Each appearance either reuses the data already read or starts a new alarm-then-timer
        /// read chain. When no ConnectingWatch exists, both rows are greyed out and disabled.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);

			if (isPageTransition)
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}

            var watch = mWatchProvider.GetWatch();
            if (watch is ConnectingWatch connectedWatch)
            {
                mAlarmInfoView.IsDisclosureIconVisible = true;
                mAlarmInfoView.IsNoData = false;
                mTimerInfoView.IsDisclosureIconVisible = true;
                mTimerInfoView.IsNoData = false;
                mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;

                // Once both reads have finished, later appearances only redraw the descriptions
                // from the cached data, which may include edits made on the pages, and no new read
                // is issued.
                if (mDataRetrievalState == DataRetrievalState.TimerRead)
                {
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    return;
                }
                else
                {
                    // Hides the descriptions while the read chain is in progress.
                    SetDataRetrievalState(DataRetrievalState.NoData);
                }

                // Removing the handler before adding it keeps the handler to a single subscription
                // when the card appears again before a chain has finished.
                connectedWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                connectedWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
                connectedWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM, -1);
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
        /// Stores the state and applies its visual effect. Returns without storing anything after
        /// DisposeItem has nulled the views, so a response that arrives late does nothing.
        /// </summary>
        private void SetDataRetrievalState(DataRetrievalState state)
        {
            if (mAlarmInfoView is null || mTimerInfoView is null)
            {
                Log.Debug("", "HomeUtilityCardQXSB1.SetDataRetrievalState() : null exists");
                return;
            }
            mDataRetrievalState = state;
            switch (mDataRetrievalState)
            {
                // This is the only branch that fills the descriptions. It needs mAlarmInfo to be
                // set by an earlier alarm response or callback.
                case DataRetrievalState.TimerRead:
                    mAlarmInfoView.Description.IsVisible = true;
                    mTimerInfoView.Description.IsVisible = true;
                    UpdateAlarmDescription();
                    UpdateTimerDescription();
                    break;
                case DataRetrievalState.AlarmRead:
                    break;
                default:
                    mAlarmInfoView.Description.IsVisible = false;
                    mTimerInfoView.Description.IsVisible = false;
                    break;
            }
        }
        /// <summary>
        /// Handles responses in the order alarm, then timer. A result other than Success is
        /// ignored, and the handler then stays subscribed.
        /// </summary>
        private void ConnectingWatch_OnUpdatedResponse(object sender, DORDARIO_Lib.UpdatedResponseEventArgs e)
        {
            var watch = mWatchProvider.GetWatch() as ConnectingWatch;
            
            if (e.Result == DORDARIO_Lib.WatchConstants.GattResult.Success)
            {
                // The timer read is requested only from this branch, so the timer is never read
                // before an alarm response has been parsed.
                if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
                {
                    mALMData = new WatchSettingForALMData(e.Value);
                    mAlarmInfo = mALMData.GetAlarmInfo(1);
                    // The watch is looked up again here because the connection may have ended
                    // since OnAppearingStarted. In that case the chain stops in the Error state
                    // and the descriptions are hidden.
                    if (watch != null)
                    {
                        watch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR, -1);
                        SetDataRetrievalState(DataRetrievalState.AlarmRead);
                    }
                    else
                    {
                        //ｱﾗｰﾑｾｯﾄﾃﾞー​ﾀ取得後に閉じた場合
                        SetDataRetrievalState(DataRetrievalState.Error);
                    }
                    // The handler stays subscribed so that it receives the timer response.
                    return;
                }
                else if(e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
                {
                    // Last step of the chain: it shows both descriptions and then unsubscribes.
                    mTMRData = new WatchSettingForTMRData(e.Value);
                    SetDataRetrievalState(DataRetrievalState.TimerRead);
                    if (watch != null)
                    {
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
                else
                {
                    // A target that is neither alarm nor timer ends the chain in Error and
                    // unsubscribes.
                    SetDataRetrievalState(DataRetrievalState.Error);
                    if (watch != null)
                    {
                        watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
                    }
                }
            }
        }

        /// <summary>
        /// Only updates the cache. The visible text changes on the next appearance, through the
        /// TimerRead branch in OnAppearingStarted.
        /// </summary>
        public void AlarmResultCallback(WatchSettingForALMData alarmData)
        {
            mALMData = alarmData;
            mAlarmInfo = mALMData.GetAlarmInfo(1);
        }

        private void UpdateAlarmDescription()
		{
            // An alarm that is OFF shows the off text at font size 18. Any other condition shows
            // its time at size 36, for example 7:05.
            mAlarmInfoView.Description.Text = (mAlarmInfo.AlarmCondition == AlarmCondition.OFF) ? ConverToString(mAlarmInfo) : CreateTimeString(mAlarmInfo.Hour, mAlarmInfo.Minute);
            mAlarmInfoView.Description.FontSize = ConverttoFontSize(mAlarmInfo);
            // Lays the description out again because its vertical position depends on the new font
            // size.
            mAlarmInfoView.LayoutDescription(mAlarmInfoView.Width, mAlarmInfoView.Height);
        }

        public void TimerResultCallback(WatchSettingForTMRData timerData)
        {
            mTMRData = timerData;
        }

        private void UpdateTimerDescription()
        {
            if (mTMRData != null)
            {
                mTimerInfoView.Description.Text = CreateTimeString(mTMRData.Hour, mTMRData.Minute);
                // The timer always uses the large size 36, the same as an active alarm.
                mTimerInfoView.Description.FontSize = 36;
                mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
            }
        }

        // アラーム情報変換処理
        public string ConverToString(AlarmInfo aAlarmInfo)
        {
            // Any condition other than On falls back to the off text.
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:
                    return AppResources.off_a; // 使用しない
                case AlarmCondition.On:
                    return AppResources.on_a; // 使用する
                default:
                    return AppResources.off_a;
            }
        }

		public double ConverttoFontSize(AlarmInfo aAlarmInfo)
        {
            // Any condition other than On falls back to the small size 18.
            switch (aAlarmInfo.AlarmCondition)
            {
                case AlarmCondition.OFF:
                    return 18; // 使用しない
                case AlarmCondition.On:
                    return 36; // 使用する
                default:
                    return 18;
            }
        }

        /// <summary>
        /// Zero-pads only the minute. For example, (7, 5) gives "7:05" and (12, 30) gives "12:30",
        /// and the hour is never padded.
        /// </summary>
        public string CreateTimeString(uint aHour, uint aMin)
        {
            string minText;
            if (aMin < 10)
            {
                minText = "0" + aMin.ToString();
            }
            else
            {
                minText = aMin.ToString();
            }
            string timeString = aHour.ToString() + ":" + minText;
            return timeString;
        }

        /// <summary>
        /// Unsubscribes from the watch before releasing the views, so the handler is not left
        /// attached to the watch.
        /// </summary>
        protected override void DisposeItem()
		{
			var watch = mWatchProvider.GetWatch() as ConnectingWatch;
			if (watch != null)
			{
				watch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
			}
			// The null views make SetDataRetrievalState ignore any response that arrives after
			// disposal.
			mAlarmInfoView = null;
			mTimerInfoView = null;
			mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
			mTimerButton.Clicked -= MTimerInfoView_Clicked;

			base.DisposeItem();
		}

		/// <summary>
		/// Appearing timings are written as milliseconds divided by PageShowAnimDuration (700). For
		/// example, the fade runs from 200/700 ≈ 0.29 to 600/700 ≈ 0.86. Disappearing runs one
		/// animation from 1 to 0.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear)
			{
				// Reset before the animations start so that the first frame does not flash the
				// rows fully shown.
				mAlarmInfoView.Opacity = 0;
				mTimerInfoView.Opacity = 0;
				mAlarmButton.IsVisible = false;
				mTimerButton.IsVisible = false;
				mAlarmInfoView.SetBackgroundAnimationPosition(0);
				mTimerInfoView.SetBackgroundAnimationPosition(0);

				var fadeinAnim = new CardAnimation(200.0 / PageShowAnimDuration, 600.0 / PageShowAnimDuration, ((p) =>
				{
					mAlarmInfoView.Opacity = p;
					mTimerInfoView.Opacity = p;
				}), 0, 1, Easing.Linear, () => { }, () => { }, false);
				AddPageCardAnimation(fadeinAnim);

				var backgroundAnim = new CardAnimation(0, 700.0 / PageShowAnimDuration, ((p) =>
				{
					mAlarmInfoView.SetBackgroundAnimationPosition(p);
					mTimerInfoView.SetBackgroundAnimationPosition(p);
				}), 0, 1, Easing.CubicInOut, () => { }, () => { }, false);
				AddPageCardAnimation(backgroundAnim);

				// Fades the watch's utility menu in, and on completion forces it to full strength
				// in case the last frame stopped short of 1.
				var menuAnim = new CardAnimation(400.0 / PageShowAnimDuration, 800.0 / PageShowAnimDuration, ((o) =>
				{
					CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, o);
				}), 0, 1, Easing.Linear, null, () =>
				{
					CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, 1);
				}, false);
				AddPageCardAnimation(menuAnim);

				return;
			}

			// Fades the rows and their backgrounds out, and keeps the backgrounds unshifted while
			// they fade.
			var anim = new CardAnimation(0, 1, ((p) =>
			{
				mAlarmInfoView.Opacity = p;
				mTimerInfoView.Opacity = p;
				mAlarmInfoView.BackgroundView.Opacity = p;
				mAlarmInfoView.BackgroundView.TranslationX = 0;
				mTimerInfoView.BackgroundView.Opacity = p;
				mTimerInfoView.BackgroundView.TranslationX = 0;
			}), 1, 0);
			AddPageCardAnimation(anim);
		}

		/// <summary>
		/// Fixes the final values after appearing, in case the animations stopped before reaching
		/// 1.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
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


        // --------------------------------------------------------------------
        // インナークラス
        // --------------------------------------------------------------------  

        private class InfoView : AbsoluteLayout
		{
			// --------------------------------------------------------------------
			// パブリックプロパティ
			// --------------------------------------------------------------------

			public BoxView BackgroundView { get; private set; }
			public DordarioLabel Caption { get; private set; }
			public DordarioImage DisclosureIcon { get; private set; }
			public DordarioLabel Description { get; private set; }
			private DordarioImage NoDataIcon { get; set; }

			/// <summary>
			/// No data dims the caption to half opacity, shows the dash icon and hides the
			/// description. The constructor applies this as the initial state.
			/// </summary>
			internal bool IsNoData
			{
				set
				{
					mIsNoData = value;

					Caption.Opacity = mIsNoData ? 0.5 : 1;
					NoDataIcon.Opacity = mIsNoData ? 1 : 0;
					Description.Opacity = mIsNoData ? 0 : 1;
				}
			}

			/// <summary>
			/// Lays the row out again only when the value changes, because the caption's position
			/// depends on the icon's bounds.
			/// </summary>
			internal bool IsDisclosureIconVisible
			{
				set
				{
					if (value != mIsDisclosureIconVisible)
					{
						mIsDisclosureIconVisible = value;
						DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1 : 0;
						LayoutContent(Width, Height);
					}
				}
			}


			// --------------------------------------------------------------------
			// プライベート変数
			// --------------------------------------------------------------------

			private bool mIsNoData = true; //表示データがない場合のフラグ
            /// <summary>
            /// Starts false, so rows begin without the arrow until OnAppearingStarted sets it.
            /// </summary>
            private bool mIsDisclosureIconVisible;
            /// <summary>
            /// Last laid-out width, which SetBackgroundAnimationPosition uses to compute the slide
            /// distance.
            /// </summary>
            private double mWidth;

			// --------------------------------------------------------------------
			// パブリックメソッド
			// --------------------------------------------------------------------

			public InfoView()
			{
                DordarioTheme theme = App.Model.AppTheme();
				// Black at alpha 127 of 255, about half opaque. It stays hidden until the slide-in
				// animation passes 0.2.
				BackgroundView = new BoxView
				{
					BackgroundColor = Color.FromRgba(0, 0, 0, 127),
					InputTransparent = true
				};
				Children.Add(BackgroundView);
				BackgroundView.IsVisible = false;

				Caption = new DordarioLabel
				{
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
					FontSize = 17.0,
					HorizontalTextAlignment = TextAlignment.Center
				};
				Children.Add(Caption);
				DisclosureIcon = new DordarioImage()
				{
					WidthRequest = 11,
					HeightRequest = 14,
					Source = @"cmn_button_arrow"
				};
                Children.Add(DisclosureIcon);
                Description = new DordarioLabel
                {
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                Children.Add(Description);
                NoDataIcon = new DordarioImage()
				{
					WidthRequest = 20,
					HeightRequest = 3,
					Source = @"cmn_icon_utility_nodata"
				};
				Children.Add(NoDataIcon);
				IsNoData = true;
			}

			/// <summary>
			/// Lays out the row from right to left: the arrow 20 units from the right edge, the
			/// caption 12 units left of the arrow, and the no-data dash at the bottom right.
			/// </summary>
			internal void LayoutContent(double width, double height)
			{
				mWidth = width;

				SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
				// Parks the background one full width to the left, ready for the slide-in
				// animation.
				BackgroundView.TranslationX = -width;

				// With a width of 400, a visible arrow sits at X 369. A hidden arrow collapses to
				// zero size at X 392, so the caption moves right by 23.
				var disclosureiconbounds = mIsDisclosureIconVisible
					? new Rectangle(width - 20 - 11, 25, 11, 14)
					: new Rectangle(width - 20 + 12, 25, 0, 0); // 11 + 1
				SetLayoutBounds(DisclosureIcon, disclosureiconbounds);

                var CaptionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
				// The caption's right edge ends 12 units before the arrow. For example, a caption
				// 60 units wide next to an arrow at 369 starts at 297.
				var captionbounds = new Rectangle(disclosureiconbounds.X - 12 - CaptionWidth, disclosureiconbounds.Y + 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize);
				SetLayoutBounds(Caption, captionbounds);

				// A 20×3 dash with its right edge 20 units from the row's edge, ending 30 units
				// above the bottom.
				var nodataiconbounds = new Rectangle(width - 20 - 20, height - 30 - 3, 20, 3);
				SetLayoutBounds(NoDataIcon, nodataiconbounds);

				LayoutDescription(width, height);
			}

			internal void LayoutDescription(double width, double height)
			{
				var padding = 20;
				var descriptionWidth = width - padding;
				var descent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
				// Puts the text baseline 25 units above the bottom. For example, with a height of
				// 100, a font size of 36 and a descent of 8, the Y is 100 - 25 - 36 + 8 = 47.
				var descriptionY = height - 25 - (Description.FontSize) + descent;
				SetLayoutBounds(Description, new Rectangle(0, descriptionY, descriptionWidth, Description.FontSize));
			}

			/// <summary>
			/// Slides the background in from the left. For example, with a width of 400, a position
			/// of 0 gives -400, 0.5 gives -200 and 1 gives 0.
			/// </summary>
			internal void SetBackgroundAnimationPosition(double position)
			{
				BackgroundView.TranslationX = -mWidth * (1 - position);
				// Keeps the background hidden for the first fifth of the slide.
				if (position <= 0.2)
					BackgroundView.IsVisible = false;
				else
					BackgroundView.IsVisible = true;
			}
		}
	}
}
