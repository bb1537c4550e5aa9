/*
 * Shows a home card with an alarm row and a timer row for the watch, each opening an edit page
 * when tapped. When the card appears and the provider returns a ConnectingWatch, it subscribes to
 * OnUpdatedResponse and reads the ALM characteristic. A successful ALM response starts the TMR
 * read, and a successful TMR response shows both descriptions and detaches the handler. Without a
 * ConnectingWatch, both rows show the no-data bar and their buttons are disabled. Each row is an
 * input-transparent InfoView drawn behind the watch, with a transparent button in front that
 * receives the taps. The transition hooks fade the rows and slide in a translucent background.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;

using Xamarin.Forms;

namespace ObvaLix
{
	internal class HomeUtilityCardQXSQ9 : CardItem
	{
		/// <summary>
		/// Tracks progress of the two-step read. Only TimerRead shows the descriptions, and once it
		/// is reached OnAppearingStarted stops issuing new reads.
		/// </summary>
		private enum DataRetrievalState
		{
			NoData,
			AlarmRead,
			TimerRead,
			Error
		}

		/// <summary>
		/// Alarm slot 1 of the latest ALM data, read by UpdateAlarmDescription.
		/// </summary>
		private AlarmInfo mAlarmInfo;
		/// <summary>
		/// Null until an ALM read succeeds or the alarm page reports back. It is handed to the
		/// alarm page as is.
		/// </summary>
		private WatchSettingForALMData mALMData;
		/// <summary>
		/// Null until a TMR read succeeds or the timer page reports back. UpdateTimerDescription
		/// does nothing while it is null.
		/// </summary>
		private WatchSettingForTMRData mTMRData;
		private readonly IWatchProvider mWatchProvider;

		private InfoView mAlarmInfoView;
		private DordarioCompoundControl mAlarmButton;
		private InfoView mTimerInfoView;
		private DordarioCompoundControl mTimerButton;

		private DataRetrievalState mDataRetrievalState;

		/// <summary>
		/// One row: a caption with an optional chevron at the right, a no-data bar, a large
		/// description and a background box that slides in. All positions are absolute values set
		/// in LayoutContent, so they must be recomputed when the size or the chevron state changes.
		/// </summary>
		class InfoView : AbsoluteLayout
		{
			public BoxView BackgroundView { get; private set; }
			public DordarioLabel Caption { get; private set; }
			public DordarioImage DisclosureIcon { get; private set; }
			public DordarioLabel Description { get; private set; }
			private DordarioImage NoDataIcon { get; set; }

			bool mIsNoData = true;
			internal bool IsNoData
			{
				// Switches only opacities. Description.IsVisible is set separately by
				// SetDataRetrievalState.
				set
				{
					mIsNoData = value;
					Caption.Opacity = mIsNoData ? 0.5f : 1.0f;
					NoDataIcon.Opacity = mIsNoData ? 1.0f : 0.0f;
					Description.Opacity = mIsNoData ? 0.0f : 1.0f;
				}
			}

			bool mIsDisclosureIconVisible = false;
			/// <summary>
			/// Width from the last LayoutContent, used by SetBackgroundAnimationPosition to compute
			/// the slide offset. While it is zero the background does not move.
			/// </summary>
			double mWidth = 0;
			internal bool IsDisclosureIconVisible
			{
				set
				{
					// An unchanged value skips the relayout.
					if (value == mIsDisclosureIconVisible)
					{
						return;
					}

					mIsDisclosureIconVisible = value;
					DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1.0f : 0.0f;
					// The caption's x position is derived from the chevron bounds, so both are
					// laid out again.
					LayoutContent(Width, Height);
				}
			}

			public InfoView()
			{
				var theme = App.Model.AppTheme();

				BackgroundView = new BoxView()
				{
					BackgroundColor = Color.FromRgba(0, 0, 0, 0x7f),
					InputTransparent = true
				};
				Children.Add(BackgroundView);
				// Stays hidden until the slide passes 0.2 or the show transition finishes.
				BackgroundView.IsVisible = false;

				Caption = new DordarioLabel()
				{
					TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
					DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
					FontSize = 17,
					HorizontalTextAlignment = TextAlignment.Center
				};
				Children.Add(Caption);

				DisclosureIcon = new DordarioImage()
				{
					Source = "cmn_button_red_arrow"
				};
				Children.Add(DisclosureIcon);

				Description = new DordarioLabel()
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
					Source = "cmn_icon_utility_nodata"
				};
				Children.Add(NoDataIcon);

				IsNoData = true;
			}

			internal void LayoutContent(double width, double height)
			{
				mWidth = width;

				// Background
				AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
				// Parks the background one full width to the left, so the slide starts off-screen.
				BackgroundView.TranslationX = -width;

				// Caption/Icon
				Rectangle disclosureBounds;
				// With width 400 the visible chevron is an 8x14 box at x 372, and the hidden one
				// is a zero-size box at x 392. The caption therefore moves 20 to the right when
				// the chevron is hidden.
				if (mIsDisclosureIconVisible)
				{
					disclosureBounds = new Rectangle(width - 20.0 - 8.0, 25.0, 8.0, 14.0);
				}
				else
				{
					disclosureBounds = new Rectangle(width - 20.0 + 12.0, 25.0, 0.0, 0.0);
				}
				AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureBounds);

				var textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
				// The caption's right edge ends 12 before the chevron's x. For example, 372 - 12 -
				// textWidth.
				var captionBounds = new Rectangle(disclosureBounds.X - 12.0 - textWidth, disclosureBounds.Y + 0.5f, AutoSize, AutoSize);
				AbsoluteLayout.SetLayoutBounds(Caption, captionBounds);

				// No data icon
				var noDataBounds = new Rectangle(width - 20.0 - 20.0, height - 30.0 - 3.0, 20.0, 3.0);
				AbsoluteLayout.SetLayoutBounds(NoDataIcon, noDataBounds);

				// Description
				LayoutDescription(width, height);
			}

			internal void LayoutDescription(double width, double height)
			{
				// The top is set from the font size and descent so the baseline stays 25 above the
				// bottom. For height 100 and size 36, top = 39 + descent.
				var descentOffset =  DependencyService.Get<IDependencyUtils>()
					.GetFontMetricsDescent(Description.DesignFont, Description.FontSize);

				var descriptionWidth = width - 20.0;
				var descriptionBounds = new Rectangle(
					0,
					height - 25.0 - Description.FontSize + descentOffset,
					descriptionWidth,
					AutoSize);
				AbsoluteLayout.SetLayoutBounds(Description, descriptionBounds);
				// Applies the new bounds at once, since callers change the font size just before
				// calling this.
				ForceLayout();
			}

			internal void SetBackgroundAnimationPosition(double position)
			{
				// Position 0 puts the background at -mWidth (off-screen), position 1 puts it at 0.
				// At or below 0.2 it is hidden.
				BackgroundView.TranslationX = -mWidth * (1 - position);
				if (position <= 0.2) { BackgroundView.IsVisible = false; return; }
				BackgroundView.IsVisible = true;
			}
		}

		/// <summary>
		/// Adds four elements: each InfoView goes behind the watch, and its button goes in front so
		/// taps reach it.
		/// </summary>
		public HomeUtilityCardQXSQ9(IWatchProvider watchProvider)
		{
			TabTitle = Resx.AppResources.utility_a;
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 700;
			PageHideAnimDuration = 300;
			mWatchProvider = watchProvider;

			//Alarm
			//InfoViewBackground
			mAlarmInfoView = new InfoView();
			// The row ignores input so the button laid over it takes the tap.
			mAlarmInfoView.InputTransparent = true;
			mAlarmInfoView.Caption.AutomationId = "ATLabel_Alarm";
			mAlarmInfoView.Description.AutomationId = "ATLabel_AlarmDescription";
			mAlarmInfoView.Caption.Text = Resx.AppResources.alarm_b;
			Elements.Add(new CardItemElement() { View = mAlarmInfoView, IsBehindWatch = true });

			//AlarmButton
			mAlarmButton = new DordarioCompoundControl() { AutomationId = "ATButton_Alarm", BackgroundColor = Color.Transparent };
			mAlarmButton.Clicked += MAlarmInfoView_Clicked;
			Elements.Add(new CardItemElement() { View = mAlarmButton, IsBehindWatch = false });

			//Timer
			//InfoViewBackground
			mTimerInfoView = new InfoView();
			mTimerInfoView.InputTransparent = true;
			mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
			mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
			mTimerInfoView.Caption.Text = Resx.AppResources.timer_b;
			Elements.Add(new CardItemElement() { View = mTimerInfoView, IsBehindWatch = true });

			//TimerButton
			mTimerButton = new DordarioCompoundControl() { AutomationId = "ATButton_Timer", BackgroundColor = Color.Transparent };
			mTimerButton.Clicked += MTimerInfoView_Clicked;
			Elements.Add(new CardItemElement() { View = mTimerButton, IsBehindWatch = false });
		}

		private void MAlarmInfoView_Clicked(object sender, EventArgs e)
		{
			// Passes the current alarm data. The page returns edits through AlarmResultCallback.
			var page = new UtilityAlarmPage(mALMData, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(page);
		}

		private void MTimerInfoView_Clicked(object sender, EventArgs e)
		{
			var page = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
			CardNavigation.Owner.Navigation.Push(page);
		}

		/// <summary>
		/// Centers the watch at 15% of the width and vertically. The alarm row ends 2.5 above the
		/// middle and the timer row starts 2.5 below it. With height 600 the rows span 197.5–297.5
		/// and 302.5–402.5. The buttons cover only the area right of the watch.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			base.LayoutContents(parentWidth, parentHeight);

			double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
			double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
			WatchBounds = new Rectangle((parentWidth * 0.15) - (watchWidth / 2), (parentHeight - watchHeight) / 2, watchWidth, watchHeight);
			var baseY = parentHeight * 0.5;

			//Alarm
			//InfoViewBackground
			var alarmViewBounds = new Rectangle(0, baseY - 2.5 - 100.0, parentWidth, 100.0);
			FindElement(mAlarmInfoView).Bounds = alarmViewBounds;
			mAlarmInfoView.LayoutContent(alarmViewBounds.Width, alarmViewBounds.Height);

			//AlarmButton
			var alarmButtonBounds = new Rectangle(WatchBounds.Right, baseY - 2.5 - 100.0, parentWidth - WatchBounds.Right, 100.0);
			FindElement(mAlarmButton).Bounds = alarmButtonBounds;

			//Timer
			//InfoViewBackground
			var timerViewBounds = alarmViewBounds.Offset(0.0, alarmViewBounds.Height + 5);
			FindElement(mTimerInfoView).Bounds = timerViewBounds;
			mTimerInfoView.LayoutContent(timerViewBounds.Width, timerViewBounds.Height);

			//TimerButton
			var timerButtonBounds = alarmButtonBounds.Offset(0.0, alarmViewBounds.Height + 5);
			FindElement(mTimerButton).Bounds = timerButtonBounds;
		}

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);

			// Only page transitions switch the watch menu mode here. Otherwise
			// OnTransitionAnimationFinished does it.
			if (isPageTransition) { CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility); }

			var watch = mWatchProvider.GetWatch();
			if (watch is ConnectingWatch)
			{
				var connectedWatch = watch as ConnectingWatch;
				mAlarmInfoView.IsDisclosureIconVisible = true;
				mAlarmInfoView.IsNoData = false;
				mTimerInfoView.IsDisclosureIconVisible = true;
				mTimerInfoView.IsNoData = false;
				mAlarmButton.IsEnabled = true;
				mTimerButton.IsEnabled = true;

				// Once TimerRead is reached, re-entering that state refreshes the text from the
				// stored data, including edits returned by the pages, without reading from the
				// watch again.
				if (mDataRetrievalState != DataRetrievalState.TimerRead)
				{
					// Hides the descriptions until the read chain completes.
					SetDataRetrievalState(DataRetrievalState.NoData);
					// The handler is attached once per watch, on each appearance that reads again.
					// It is removed when the timer read succeeds, an unknown target answers, or
					// the card is disposed.
					connectedWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					connectedWatch.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
					// Starts the chain. ConnectingWatch_OnUpdatedResponse continues it with the
					// TMR read.
					connectedWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);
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

		private void SetDataRetrievalState(DataRetrievalState state)
		{
			// The views are null after DisposeItem, so a response that arrives late ends here.
			if (mAlarmInfoView == null || mTimerInfoView == null)
			{
				Log.Debug("", "HomeUtilityCardQXSQ9.SetDataRetrievalState() : null exists");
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
				case DataRetrievalState.AlarmRead:
					// Descriptions stay as they were until the timer data also arrives.
					break;
				case DataRetrievalState.Error:
				default:
					mAlarmInfoView.Description.IsVisible = false;
					mTimerInfoView.Description.IsVisible = false;
					break;
			}
		}

		private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
		{
			// Looks the watch up again instead of using the sender, to issue the next read or
			// detach.
			var connectedWatch = mWatchProvider.GetWatch() as ConnectingWatch;

			// Failed results are ignored, so the state stays unchanged and the handler stays
			// attached.
			if (e.Result == WatchConstants.GattResult.Success)
			{
				//Alarm
				if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
				{
					mALMData = new WatchSettingForALMData(e.Value);
					// Only alarm slot 1 is summarized on the card.
					mAlarmInfo = mALMData.GetAlarmInfo(1);

					if (connectedWatch != null)
					{
						// The TMR read is issued only after the ALM read succeeds, so the two
						// reads never overlap.
						connectedWatch.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR);
						SetDataRetrievalState(DataRetrievalState.AlarmRead);
					}
					else
					{
						SetDataRetrievalState(DataRetrievalState.Error);
					}
				}
				//Timer
				else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
				{
					mTMRData = new WatchSettingForTMRData(e.Value);
					SetDataRetrievalState(DataRetrievalState.TimerRead);

					//Both works ok completed, remove callback
					if (connectedWatch != null)
					{
						connectedWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					}
				}
				else
				{
					// A response for any other target sets Error, which hides both descriptions,
					// and stops listening.
					SetDataRetrievalState(DataRetrievalState.Error);
					if (connectedWatch != null)
					{
						connectedWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					}
				}
			}
		}

		/// <summary>
		/// Only stores the result. The text updates when SetDataRetrievalState(TimerRead) runs
		/// again, for example on the next appearance.
		/// </summary>
		public void AlarmResultCallback(WatchSettingForALMData alarmData)
		{
			mALMData = alarmData;
			mAlarmInfo = mALMData.GetAlarmInfo(1);
		}

		private void UpdateAlarmDescription()
		{
			// OFF shows the off label at size 18. Any other condition shows the alarm time at size
			// 36. Here ConverToString is reached only for OFF.
			mAlarmInfoView.Description.Text = (mAlarmInfo.AlarmCondition == AlarmCondition.OFF) ? ConverToString(mAlarmInfo) : CreateTimeString(mAlarmInfo.Hour, mAlarmInfo.Minute);
			mAlarmInfoView.Description.FontSize = ConverttoFontSize(mAlarmInfo);
			// Re-lays out the description because its top depends on the new font size.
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
				// The timer always uses the large size, unlike the alarm's OFF case.
				mTimerInfoView.Description.FontSize = 36;
				mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
			}
		}

		public string ConverToString(AlarmInfo aAlarmInfo)
		{
			string stringAlarm;
			
			switch (aAlarmInfo.AlarmCondition)
			{
				case AlarmCondition.OFF:
					stringAlarm = Resx.AppResources.off_a;
					break;
				case AlarmCondition.On:
					stringAlarm = Resx.AppResources.on_a;
					break;
				default:
					stringAlarm = Resx.AppResources.off_a;
					break;
			}

			return stringAlarm;
		}

		public double ConverttoFontSize(AlarmInfo aAlarmInfo)
		{
			// Any condition other than On falls back to the small size 18.
			var fontsize = 36.0;

			switch (aAlarmInfo.AlarmCondition)
			{
				case AlarmCondition.OFF:
					fontsize = 18.0;
					break;
				case AlarmCondition.On:
					fontsize = 36.0;
					break;
				default:
					fontsize = 18.0;
					break;
			}

			return fontsize;
		}

		public String CreateTimeString(uint aHour, uint aMin)
		{
			string timeString;

			// Only the minute is zero-padded. For example, (7, 5) gives "7:05" and (12, 30) gives
			// "12:30".
			if (aMin < 10)
			{
				timeString = "0" + aMin.ToString();
			}
			else
			{
				timeString = aMin.ToString();
			}
			return aHour.ToString() + ":" + timeString;
		}

		protected override void DisposeItem()
		{
			// Nulling the views first makes later responses hit the null guard in
			// SetDataRetrievalState.
			mAlarmInfoView = null;
			mTimerInfoView = null;

			mAlarmButton.Clicked -= MAlarmInfoView_Clicked;
			mTimerButton.Clicked -= MTimerInfoView_Clicked;

			var connectedWatch = mWatchProvider.GetWatch() as ConnectingWatch;
			if (connectedWatch != null)
			{
				connectedWatch.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
			}

			base.DisposeItem();
		}


		/// <summary>
		/// Show windows are fractions of PageShowAnimDuration (700). The rows fade in from 200 to
		/// 600, or 0.29–0.86. The background slides over the whole run with CubicInOut. The watch
		/// menu fade starts at 400, and its completion callback pins the fade at 1.0.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			if (willAppear)
			{
				// The rows start transparent and the buttons hidden, so nothing is tappable
				// mid-animation.
				mAlarmInfoView.Opacity = 0;
				mTimerInfoView.Opacity = 0;
				mAlarmButton.IsVisible = false;
				mTimerButton.IsVisible = false;
				mAlarmInfoView.SetBackgroundAnimationPosition(0);
				mTimerInfoView.SetBackgroundAnimationPosition(0);

				var anim1 = new CardAnimation(200.0 / PageShowAnimDuration, 600.0 / PageShowAnimDuration, ((double p) =>
				{
					mAlarmInfoView.Opacity = p;
					mTimerInfoView.Opacity = p;
				}), 0.0, 1.0, Easing.Linear, () => { }, () => { });
				AddPageCardAnimation(anim1);

				var anim2 = new CardAnimation(0.0, 700.0 / PageShowAnimDuration, ((double p) => {
					mAlarmInfoView.SetBackgroundAnimationPosition(p);
					mTimerInfoView.SetBackgroundAnimationPosition(p);
				}), 0.0, 1.0, Easing.CubicInOut, () => { }, () => { });
				AddPageCardAnimation(anim2);

				var anim3 = new CardAnimation(400.0 / PageShowAnimDuration, 800.0 / PageShowAnimDuration, ((double p) =>
				{
					CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, p);
				}), 0.0, 1.0, Easing.Linear, default, () =>
				{
					CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, 1.0);
				});
				AddPageCardAnimation(anim3);
			}
			else
			{
				// Hiding fades the rows and backgrounds from 1 to 0 over the whole run, with the
				// backgrounds held in place rather than sliding.
				var anim1 = new CardAnimation(0.0, 1.0, ((double p) =>
				{
					mAlarmInfoView.Opacity = p;
					mTimerInfoView.Opacity = p;
					mAlarmInfoView.BackgroundView.Opacity = p;
					mAlarmInfoView.BackgroundView.TranslationX = 0;
					mTimerInfoView.BackgroundView.Opacity = p;
					mTimerInfoView.BackgroundView.TranslationX = 0;
				}), 1.00, 0.0);
				AddPageCardAnimation(anim1);
			}
		}

		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);
			// Sets the final show values directly, so the end state does not depend on how far
			// each animation progressed.
			if (willAppear)
			{
				mAlarmInfoView.Opacity = 1;
				mTimerInfoView.Opacity = 1;
				mAlarmInfoView.BackgroundView.Opacity = 1.0;
				mAlarmInfoView.BackgroundView.TranslationX = 0;
				mAlarmInfoView.BackgroundView.IsVisible = true;
				mTimerInfoView.BackgroundView.Opacity = 1.0;
				mTimerInfoView.BackgroundView.TranslationX = 0;
				mTimerInfoView.BackgroundView.IsVisible = true;

				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}
		}
	}
}
