/*
 * Shows a home card with four alarm rows and one timer row beside a watch image. Each row is an
 * InfoView drawn behind the watch, with a transparent button over the part to the right of the
 * watch. When the card appears with a ConnectingWatch, it subscribes to OnUpdatedResponse and
 * reads ALM. The handler then requests TMR, and TMR success enters TimerRead, which shows and
 * fills the descriptions and unsubscribes. Row taps push alarm or timer pages whose callbacks
 * replace the cached data, which is redrawn the next time the card appears. Transition animations
 * slide each row's dark background in from the left and fade its contents.
 */
using System;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static BraroVex.DordarioLabel;
namespace ObvaLix
{
	/// <summary>Alarm&Timer情報が表示されているカードの定義です。</summary>
	public class HomeUtilityCardQXGX7 : CardItem
	{
		#region private fields

		/// <summary>
		/// Fixed US culture, so CreateTimeString formats digits the same whatever the device locale
		/// is.
		/// </summary>
		private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

		/// <summary>
		/// Latest ALM data, from the watch read or from AlarmResultCallback. It is passed to
		/// UtilityAlarmSnoozePage on tap and stays null until the first successful read.
		/// </summary>
		private WatchSettingForALMData mALMData = null;
		/// <summary>
		/// Per-slot data from GetAlarmInfo(1..4). UpdateAlarmDescription dereferences all four, so
		/// they must be set before the TimerRead state is entered; the ALM-before-TMR read order
		/// ensures this.
		/// </summary>
		private AlarmInfo mAlarmInfo1 = null;
		private AlarmInfo mAlarmInfo2 = null;
		private AlarmInfo mAlarmInfo3 = null;
		private AlarmInfo mAlarmInfo4 = null;
		/// <summary>
		/// Null until a TMR read succeeds or TimerResultCallback supplies data;
		/// UpdateTimerDescription skips the timer text while it is null.
		/// </summary>
		private WatchSettingForTMRData mTMRData = null;   // タイマーの時・分の設定

		/// <summary>アラーム/タイマーの情報全体を構成する単一の領域です。</summary>
		private class InfoView : AbsoluteLayout
		{
			/// <summary>
			/// Black strip at alpha 127 of 255 covering the whole row. It is slid in by
			/// SetBackgroundAnimationPosition and is InputTransparent, so it never takes taps.
			/// </summary>
			public BoxView BackgroundView { get; private set; }
			public DordarioLabel Caption { get; private set; }
			public DordarioImage DisclosureIcon { get; private set; }
			public DordarioLabel Description { get; private set; }
			/// <summary>データなし画像(白いアイコン)</summary>
			private DordarioImage NoDataIcon { get; set; }

			/// <summary>
			/// Row width from the last LayoutContent, used as the slide distance of the background.
			/// </summary>
			private double mWidth;

			/// <summary>
			/// Children are added background first and no-data icon last, so later ones draw on
			/// top. The row starts in the no-data state.
			/// </summary>
			public InfoView()
			{
				var theme = App.Model.AppTheme();

				BackgroundView = new BoxView { BackgroundColor = Color.FromRgba(0, 0, 0, 127), InputTransparent = true };
				Children.Add(BackgroundView);
				// Stays hidden until the slide-in animation passes position 0.2.
				BackgroundView.IsVisible = false;

				// カテゴリ名
				Caption = new DordarioLabel { TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON), DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR), FontSize = 13, HorizontalTextAlignment = TextAlignment.End };
				Children.Add(Caption);

				// 有効設定なしの印
				DisclosureIcon = new DordarioImage { WidthRequest = 8, HeightRequest = 14, Source = "qx_gx7_red_arrow" };
				Children.Add(DisclosureIcon);

				// 有効設定の設定時間
				Description = new DordarioLabel { TextColor = Color.White, DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM, HorizontalTextAlignment = TextAlignment.End, FontSize = 17 };
				Children.Add(Description);

				// 設定がない場合の表示
				NoDataIcon = new DordarioImage { WidthRequest = 20, HeightRequest = 3, Source = "cmn_icon_utility_nodata" };
				Children.Add(NoDataIcon);

				// Only the caption (at half opacity) and the no-data bar show until
				// OnAppearingStarted finds a connected watch.
				IsNoData = true;
			}

			/// <summary>
			/// Lays out parts right to left in row coordinates. Example: width 375, height 46 gives
			/// centerY 23, arrow at (300,16), caption right edge at 295 and no-data bar at
			/// (340,22). The background is pushed a full width left, off the row.
			/// </summary>
			public void LayoutContent(double width, double height)
			{
				mWidth = width;
				SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
				BackgroundView.TranslationX = -width;

				double centerY = height / 2;

				var iconRect = new Rectangle(width - 80 + 5, centerY - 7, 8, 14);
				SetLayoutBounds(DisclosureIcon, iconRect);

				// Caption width is measured from its current text, so Caption.Text must be set
				// before layout, as the card constructor does.
				double textWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption);
				SetLayoutBounds(Caption, new Rectangle(iconRect.X - 5 - textWidth, centerY - 6, textWidth, 13));

				var noDataIconRect = new Rectangle(width - 15 - 20, centerY - 1, 20, 3);
				SetLayoutBounds(NoDataIcon, noDataIconRect);

				LayoutDescription(width, height);
			}

			/// <summary>
			/// Right-aligns the description 15 from the row edge, shared with the no-data bar, and
			/// centres it vertically. It must run again after every text change because the bounds
			/// come from measured text. Example: text width 40 in 375 gives width 42 and x 318.
			/// </summary>
			public void LayoutDescription(double width, double height)
			{
				double descriptionTextWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Description) + 2;
				double descriptionTextHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Description, descriptionTextWidth);
				double descriptionTextX = width - 15 - descriptionTextWidth;
				double descriptionTextY = (height - descriptionTextHeight) / 2;
				SetLayoutBounds(Description, new Rectangle(descriptionTextX, descriptionTextY, descriptionTextWidth, descriptionTextHeight));
			}

			/// <summary>
			/// Write-only. It swaps the visible parts by opacity rather than IsVisible, which
			/// leaves SetFadeAnimationPosition free to drive them; the backing field records which
			/// set is active.
			/// </summary>
			public bool IsNoData
			{
				set
				{
					mIsNoData = value;
					Caption.Opacity = mIsNoData ? 0.5f : 1f;
					NoDataIcon.Opacity = mIsNoData ? 1f : 0f;
					DisclosureIcon.Opacity = mIsNoData ? 0f : 1f;
					Description.Opacity = mIsNoData ? 0f : 1f;
				}
			}
			private bool mIsNoData = true;

			/// <summary>
			/// Fades only the parts of the current state, so the other state's parts stay at 0. In
			/// the no-data state the caption is capped at its dimmed 0.5. Example: opacity 0.8
			/// gives caption 0.5 and icon 0.8.
			/// </summary>
			public void SetFadeAnimationPosition(double opacity)
			{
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

			/// <summary>
			/// Position 0 puts the strip a full width left and 1 puts it in place. Example: mWidth
			/// 375 and position 0.6 give TranslationX -150. At or below 0.2 it is hidden.
			/// </summary>
			public void SetBackgroundAnimationPosition(double position)
			{
				// 左からスライドインしてくる領域
				BackgroundView.TranslationX = -mWidth * (1.0 - position);
				if (position <= 0.2)
				{
					BackgroundView.IsVisible = false;
					return;
				}
				BackgroundView.IsVisible = true;
			}
		}

		/// <summary>
		/// Each row is a pair: an input-transparent InfoView spanning the full width, and a button
		/// receiving its taps.
		/// </summary>
		private InfoView mAlarmInfoView1 = null;
		private DordarioCompoundControl mAlarmButton1 = null;
		private InfoView mAlarmInfoView2 = null;
		private DordarioCompoundControl mAlarmButton2 = null;
		private InfoView mAlarmInfoView3 = null;
		private DordarioCompoundControl mAlarmButton3 = null;
		private InfoView mAlarmInfoView4 = null;
		private DordarioCompoundControl mAlarmButton4 = null;
		private InfoView mTimerInfoView = null;
		private DordarioCompoundControl mTimerButton = null;

		// データ取得状態。
		private enum DataRetrievalState
		{
			// なし.
			NoData,

			// アラーム情報読み出し完了.
			AlarmRead,

			// タイマー情報読み出し完了.
			TimerRead,

			// 読み出しエラー.
			Error,
		};

		/// <summary>
		/// Only TimerRead counts as complete; OnAppearingStarted restarts the ALM-then-TMR reads
		/// for any other value, including AlarmRead and Error.
		/// </summary>
		private DataRetrievalState mDataRetrievalState = DataRetrievalState.NoData;

		/// <summary>
		/// Queried on each use rather than cached, so subscribing and unsubscribing target whatever
		/// watch is current.
		/// </summary>
		private readonly IWatchProvider mWatchProvider;
		#endregion

		/// <summary>
		/// コンストラクタです.
		/// </summary>
		/// <param name="watchProvider">watch情報プロバイダ</param>
		public HomeUtilityCardQXGX7(IWatchProvider watchProvider)
		{
			TabTitle = AppResources.utility_a;
			SwipeAnimDuration = 600;
			// InitTransitionAnimations divides its phase offsets by a local 800, the same value as
			// here, so change both together.
			PageShowAnimDuration = 800;
			PageHideAnimDuration = 300;

			mWatchProvider = watchProvider;

			/* Alarm1 ------------------ */
			// AlarmのStateは描画・タップ処理
			mAlarmInfoView1 = new InfoView() { InputTransparent = true };
			mAlarmInfoView1.Caption.AutomationId = "ATLabel_Alarm1";
			mAlarmInfoView1.Description.AutomationId = "ATLabel_AlarmDescription1";
			mAlarmInfoView1.Caption.Text = AppResources.alarm_1;
			// Info views are flagged IsBehindWatch; their buttons are added without the flag.
			Elements.Add(new CardItemElement { View = mAlarmInfoView1, IsBehindWatch = true });

			// Transparent button that takes the row's taps, because the InfoView itself is
			// input-transparent.
			mAlarmButton1 = new DordarioCompoundControl { AutomationId = "ATButton_Alarm1", BackgroundColor = Color.Transparent };
			mAlarmButton1.Clicked += MAlarmInfoView_Clicked1;

			Elements.Add(new CardItemElement { View = mAlarmButton1, });

			/* Alarm2 ------------------ */
			// AlarmのStateは描画・タップ処理
			mAlarmInfoView2 = new InfoView() { InputTransparent = true };
			mAlarmInfoView2.Caption.AutomationId = "ATLabel_Alarm2";
			mAlarmInfoView2.Description.AutomationId = "ATLabel_AlarmDescription2";
			mAlarmInfoView2.Caption.Text = AppResources.alarm_2;
			Elements.Add(new CardItemElement { View = mAlarmInfoView2, IsBehindWatch = true });

			mAlarmButton2 = new DordarioCompoundControl { AutomationId = "ATButton_Alarm2", BackgroundColor = Color.Transparent };
			mAlarmButton2.Clicked += MAlarmInfoView_Clicked2;

			Elements.Add(new CardItemElement { View = mAlarmButton2, });

			/* Alarm3 ------------------ */
			// AlarmのStateは描画・タップ処理
			mAlarmInfoView3 = new InfoView() { InputTransparent = true };
			mAlarmInfoView3.Caption.AutomationId = "ATLabel_Alarm3";
			mAlarmInfoView3.Description.AutomationId = "ATLabel_AlarmDescription3";
			mAlarmInfoView3.Caption.Text = AppResources.alarm_3;
			Elements.Add(new CardItemElement { View = mAlarmInfoView3, IsBehindWatch = true });

			mAlarmButton3 = new DordarioCompoundControl { AutomationId = "ATButton_Alarm3", BackgroundColor = Color.Transparent };
			mAlarmButton3.Clicked += MAlarmInfoView_Clicked3;

			Elements.Add(new CardItemElement { View = mAlarmButton3, });

			/* Alarm4 ------------------ */
			// AlarmのStateは描画・タップ処理
			mAlarmInfoView4 = new InfoView() { InputTransparent = true };
			mAlarmInfoView4.Caption.AutomationId = "ATLabel_Alarm4";
			mAlarmInfoView4.Description.AutomationId = "ATLabel_AlarmDescription4";
			mAlarmInfoView4.Caption.Text = AppResources.alarm_4;
			Elements.Add(new CardItemElement { View = mAlarmInfoView4, IsBehindWatch = true });

			mAlarmButton4 = new DordarioCompoundControl { AutomationId = "ATButton_Alarm4", BackgroundColor = Color.Transparent };
			mAlarmButton4.Clicked += MAlarmInfoView_Clicked4;

			Elements.Add(new CardItemElement { View = mAlarmButton4, });

			/* Timer ------------------ */
			// TimerのStateは描画・タップ処理
			mTimerInfoView = new InfoView() { InputTransparent = true };
			mTimerInfoView.Caption.AutomationId = "ATLabel_Timer";
			mTimerInfoView.Description.AutomationId = "ATLabel_TimerDescription";
			mTimerInfoView.Caption.Text = AppResources.timer_b;
			Elements.Add(new CardItemElement { View = mTimerInfoView, IsBehindWatch = true });

			mTimerButton = new DordarioCompoundControl { AutomationId = "ATButton_Timer", BackgroundColor = Color.Transparent };
			mTimerButton.Clicked += MTimerInfoView_Clicked;

			Elements.Add(new CardItemElement { View = mTimerButton, });
		}

		/// <summary>
		/// Passes the current ALM data, slot number 1 and AlarmResultCallback, through which the
		/// page returns the edited data.
		/// </summary>
		private void MAlarmInfoView_Clicked1(object sender, EventArgs e)
		{
			var alarmContent = new UtilityAlarmSnoozePage(mALMData, 1, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(alarmContent);
		}

		private void MAlarmInfoView_Clicked2(object sender, EventArgs e)
		{
			var alarmContent = new UtilityAlarmSnoozePage(mALMData, 2, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(alarmContent);
		}

		private void MAlarmInfoView_Clicked3(object sender, EventArgs e)
		{
			var alarmContent = new UtilityAlarmSnoozePage(mALMData, 3, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(alarmContent);
		}

		private void MAlarmInfoView_Clicked4(object sender, EventArgs e)
		{
			var alarmContent = new UtilityAlarmSnoozePage(mALMData, 4, AlarmResultCallback);
			CardNavigation.Owner.Navigation.Push(alarmContent);
		}

		/// <summary>
		/// Passes the current TMR data and TimerResultCallback, through which the page returns
		/// edited data.
		/// </summary>
		private void MTimerInfoView_Clicked(object sender, EventArgs e)
		{
			var timerContent = new UtilityTimerHMPage(mTMRData, TimerResultCallback);
			CardNavigation.Owner.Navigation.Push(timerContent);
		}

		///<summary>カードの全体的テキスト等、数値系のみ保持し各サブテキスト・Viewが各数値を原点起点の相対tapで保持する</summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			// Example: height 640 and statusBarHeight 0 give top 320 and first row at 201. Alarm
			// rows then sit at 201, 248, 295 and 342, and the timer sits at 394.
			base.LayoutContents(parentWidth, parentHeight);

			double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

			var watchWidth = CardNavigation.WATCH_WIDTH;
			var watchHeight = CardNavigation.WATCH_HEIGHT;
			var watchLeft = parentWidth * 0.15;
			var watchTop = (parentHeight + statusBarHeight) / 2;
			// The watch is centred at 15% of the width and at the same vertical centre the rows
			// use; buttons start at its right edge.
			WatchBounds = new Rectangle(watchLeft - watchWidth / 2, watchTop - watchHeight / 2, watchWidth, watchHeight);

			double top = Math.Ceiling((parentHeight + statusBarHeight) / 2);
			double tapHeight = Math.Ceiling(119.0);
			double apartHeight = 46;

			// Alarm row stride: row height 46 plus a 1-point gap.
			double adjast = 47;

			double messageTop = top - tapHeight;

			//alarm1
			{
				FindElement(mAlarmInfoView1).Bounds = new Rectangle(0, messageTop, parentWidth, apartHeight);
				mAlarmInfoView1.LayoutContent(parentWidth, apartHeight);

				// Buttons cover from the watch's right edge to the card's right edge. Later
				// buttons are offset copies, so they stay level with their rows.
				Rectangle buttonRect1 = new Rectangle(WatchBounds.Right, messageTop, (parentWidth - WatchBounds.Right), apartHeight);
				FindElement(mAlarmButton1).Bounds = buttonRect1;
				messageTop += adjast;

				// alarm2
				FindElement(mAlarmInfoView2).Bounds = new Rectangle(0, messageTop, parentWidth, apartHeight);
				mAlarmInfoView2.LayoutContent(parentWidth, apartHeight);

				Rectangle buttonRect2 = buttonRect1.Offset(0, adjast);
				FindElement(mAlarmButton2).Bounds = buttonRect2;
				messageTop += adjast;

				// alarm3
				FindElement(mAlarmInfoView3).Bounds = new Rectangle(0, messageTop, parentWidth, apartHeight);
				mAlarmInfoView3.LayoutContent(parentWidth, apartHeight);

				Rectangle buttonRect3 = buttonRect2.Offset(0, adjast);
				FindElement(mAlarmButton3).Bounds = buttonRect3;
				messageTop += adjast;

				// alarm4
				FindElement(mAlarmInfoView4).Bounds = new Rectangle(0, messageTop, parentWidth, apartHeight);
				mAlarmInfoView4.LayoutContent(parentWidth, apartHeight);

				Rectangle buttonRect4 = buttonRect3.Offset(0, adjast);
				FindElement(mAlarmButton4).Bounds = buttonRect4;
				// The timer row gets a wider gap: stride 52 instead of 47.
				messageTop += (apartHeight + 6);

				// timer
				FindElement(mTimerInfoView).Bounds = new Rectangle(0, messageTop, parentWidth, apartHeight);
				mTimerInfoView.LayoutContent(parentWidth, apartHeight);

				// Must use the same 52 offset as the timer row, or the button drifts off its row.
				Rectangle buttonRect5 = buttonRect4.Offset(0, apartHeight + 6);
				FindElement(mTimerButton).Bounds = buttonRect5;

			}

		}

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);

			// Only page transitions switch the watch view's menu mode here.
			if (isPageTransition == true)
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}

			IWatch watch = mWatchProvider.GetWatch();

			if (watch is ConnectingWatch)
			{
				var watchService = watch as ConnectingWatch;

				// With a connected watch, rows leave the no-data look and buttons enable.
				// Descriptions stay hidden until TimerRead is reached.
				mAlarmInfoView1.IsNoData = false;
				mAlarmInfoView2.IsNoData = false;
				mAlarmInfoView3.IsNoData = false;
				mAlarmInfoView4.IsNoData = false;
				mTimerInfoView.IsNoData = false;

				mAlarmButton1.IsEnabled = true;
				mAlarmButton2.IsEnabled = true;
				mAlarmButton3.IsEnabled = true;
				mAlarmButton4.IsEnabled = true;
				mTimerButton.IsEnabled = true;

				// ALM & TMRの読み出しが終わっていなければ、実施。
				if (mDataRetrievalState != DataRetrievalState.TimerRead)
				{
					// Hides all descriptions while the read chain runs.
					SetDataRetrievalState(DataRetrievalState.NoData);

					// The handler only removes itself on completion or an unexpected target, so it
					// is removed first and a retry never adds it twice.
					watchService.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					watchService.OnUpdatedResponse += ConnectingWatch_OnUpdatedResponse;
					// Starts the chain; the handler requests TMR after ALM succeeds.
					watchService.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForALM);
				}
				else
				{
					// Reads already done: re-entering TimerRead redraws from cached data, which
					// picks up edits returned through the callbacks.
					SetDataRetrievalState(DataRetrievalState.TimerRead);
				}
			}
			else
			{
				// Without a connected watch, every row shows the no-data mark and taps are
				// disabled.
				mAlarmInfoView1.IsNoData = true;
				mAlarmInfoView2.IsNoData = true;
				mAlarmInfoView3.IsNoData = true;
				mAlarmInfoView4.IsNoData = true;
				mTimerInfoView.IsNoData = true;

				mAlarmButton1.IsEnabled = false;
				mAlarmButton2.IsEnabled = false;
				mAlarmButton3.IsEnabled = false;
				mAlarmButton4.IsEnabled = false;
				mTimerButton.IsEnabled = false;
			}
		}

		private void SetDataRetrievalState(DataRetrievalState state)
		{
			// DisposeItem nulls the views, so a call after disposal only logs and leaves the state
			// unchanged.
			if (mAlarmInfoView1 == null ||
				mAlarmInfoView2 == null ||
				mAlarmInfoView3 == null ||
				mAlarmInfoView4 == null ||
				mTimerInfoView == null)
			{
				Log.Debug("", $"HomeUtilityCardQXGX7.SetDataRetrievalState() : null exists");
				return;
			}

			mDataRetrievalState = state;

			// AlarmRead leaves visibility as it is. NoData and Error (via default) hide all
			// descriptions, and TimerRead shows and refills them.
			switch (mDataRetrievalState)
			{
				case DataRetrievalState.AlarmRead:
					break;

				case DataRetrievalState.NoData:
				default:
					mAlarmInfoView1.Description.IsVisible = false;
					mAlarmInfoView2.Description.IsVisible = false;
					mAlarmInfoView3.Description.IsVisible = false;
					mAlarmInfoView4.Description.IsVisible = false;
					mTimerInfoView.Description.IsVisible = false;
					break;

				case DataRetrievalState.TimerRead:
					mAlarmInfoView1.Description.IsVisible = true;
					mAlarmInfoView2.Description.IsVisible = true;
					mAlarmInfoView3.Description.IsVisible = true;
					mAlarmInfoView4.Description.IsVisible = true;
					mTimerInfoView.Description.IsVisible = true;
					UpdateAlarmDescription();
					UpdateTimerDescription();
					break;
			}
		}

		// 起動時に実施する情報取得(ALM -> TMR の順)の途中で、
		// カード領域が表示されなくなった場合、情報取得が止まってしまう問題がある。
		// 設定アプリからのBurden軽減の観点で、取得完了を待つ。
		private void ConnectingWatch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
		{
			// Looked up again on each response; null if the current watch is no longer a
			// ConnectingWatch.
			var watchService = mWatchProvider.GetWatch() as ConnectingWatch;

			// Non-success results are ignored entirely: the state is unchanged and the handler
			// stays subscribed.
			if (e.Result == WatchConstants.GattResult.Success)
			{
				if (e.Target == WatchConstants.GattTarget.WatchSettingForALM)
				{
					mALMData = new WatchSettingForALMData(e.Value); ;

					mAlarmInfo1 = mALMData.GetAlarmInfo(1);
					mAlarmInfo2 = mALMData.GetAlarmInfo(2);
					mAlarmInfo3 = mALMData.GetAlarmInfo(3);
					mAlarmInfo4 = mALMData.GetAlarmInfo(4);

					if (watchService != null)
					{
						// The TMR answer comes back through this same handler. AlarmRead keeps the
						// descriptions hidden meanwhile.
						watchService.ReadCharacteristic(WatchConstants.GattTarget.WatchSettingForTMR);

						//取得成功時のステータスに更新
						SetDataRetrievalState(DataRetrievalState.AlarmRead);
					}
					else
					{
						//取得失敗時のステータスに更新
						SetDataRetrievalState(DataRetrievalState.Error);
					}
				}
				else if (e.Target == WatchConstants.GattTarget.WatchSettingForTMR)
				{
					// The final step of the chain. Entering TimerRead fills both the alarm and
					// timer texts.
					mTMRData = new WatchSettingForTMRData(e.Value);

					//取得成功時のステータスに更新
					SetDataRetrievalState(DataRetrievalState.TimerRead);

					// 取得完了後、処理破棄.
					if (watchService != null)
					{
						watchService.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					}
				}
				else
				{
					//取得失敗時のステータスに更新
					SetDataRetrievalState(DataRetrievalState.Error);

					// Unexpected target: Error hides the descriptions and the handler stops
					// listening.
					if (watchService != null)
					{
						watchService.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
					}
				}
			}
		}

		/// <summary>
		/// Replaces the cache without redrawing; the texts change the next time TimerRead is
		/// entered. alarmData must be non-null, since GetAlarmInfo is called on it at once.
		/// </summary>
		public void AlarmResultCallback(WatchSettingForALMData alarmData)
		{
			mALMData = alarmData;

			mAlarmInfo1 = mALMData.GetAlarmInfo(1);
			mAlarmInfo2 = mALMData.GetAlarmInfo(2);
			mAlarmInfo3 = mALMData.GetAlarmInfo(3);
			mAlarmInfo4 = mALMData.GetAlarmInfo(4);
		}

		/// <summary>
		/// OFF alarms show the localized off text and others show H:MM. Each row is re-laid out
		/// because the text width changes.
		/// </summary>
		private void UpdateAlarmDescription()
		{
			/* AlarmInfo1 ----------- */
			mAlarmInfoView1.Description.Text = mAlarmInfo1.AlarmCondition == AlarmCondition.OFF ? AppResources.off_a : CreateTimeString(mAlarmInfo1.Hour, mAlarmInfo1.Minute);
			mAlarmInfoView1.LayoutDescription(mAlarmInfoView1.Width, mAlarmInfoView1.Height);

			/* AlarmInfo2 ----------- */
			mAlarmInfoView2.Description.Text = mAlarmInfo2.AlarmCondition == AlarmCondition.OFF ? AppResources.off_a : CreateTimeString(mAlarmInfo2.Hour, mAlarmInfo2.Minute);
			mAlarmInfoView2.LayoutDescription(mAlarmInfoView2.Width, mAlarmInfoView2.Height);

			/* AlarmInfo3 ----------- */
			mAlarmInfoView3.Description.Text = mAlarmInfo3.AlarmCondition == AlarmCondition.OFF ? AppResources.off_a : CreateTimeString(mAlarmInfo3.Hour, mAlarmInfo3.Minute);
			mAlarmInfoView3.LayoutDescription(mAlarmInfoView3.Width, mAlarmInfoView3.Height);

			/* AlarmInfo4 ----------- */
			mAlarmInfoView4.Description.Text = mAlarmInfo4.AlarmCondition == AlarmCondition.OFF ? AppResources.off_a : CreateTimeString(mAlarmInfo4.Hour, mAlarmInfo4.Minute);
			mAlarmInfoView4.LayoutDescription(mAlarmInfoView4.Width, mAlarmInfoView4.Height);
		}

		/// <summary>
		/// Replaces the cache only; the timer text changes the next time TimerRead is entered.
		/// </summary>
		public void TimerResultCallback(WatchSettingForTMRData timerData)
		{
			mTMRData = timerData;
		}

		private void UpdateTimerDescription()
		{
			// When no timer data exists, the previous text is kept.
			if (mTMRData != null)
			{
				mTimerInfoView.Description.Text = CreateTimeString(mTMRData.Hour, mTMRData.Minute);
				mTimerInfoView.LayoutDescription(mTimerInfoView.Width, mTimerInfoView.Height);
			}
		}

		/// <summary>
		/// Pads only the minutes. Example: 7 and 5 give "7:05", and 12 and 30 give "12:30". The
		/// uint arguments rule out negative values.
		/// </summary>
		public string CreateTimeString(uint aHour, uint aMin)
		{
			var drowMin = string.Empty;

			if (aMin < 10)
			{
				drowMin = "0" + aMin.ToString(CULTUREINFO_US);
			}
			else
			{
				drowMin = aMin.ToString(CULTUREINFO_US);
			}
			return aHour.ToString(CULTUREINFO_US) + ":" + drowMin;
		}

		protected override void DisposeItem()
		{
			// Unsubscribes first, so a late response does not reach this card through the current
			// watch.
			var watchService = mWatchProvider.GetWatch() as ConnectingWatch;
			if (watchService != null)
			{
				watchService.OnUpdatedResponse -= ConnectingWatch_OnUpdatedResponse;
			}
			// Nulled views make SetDataRetrievalState a no-op after disposal. The buttons stay
			// referenced so they can be unhooked below.
			mAlarmInfoView1 = null;
			mAlarmInfoView2 = null;
			mAlarmInfoView3 = null;
			mAlarmInfoView4 = null;
			mTimerInfoView = null;

			mAlarmButton1.Clicked -= MAlarmInfoView_Clicked1;
			mAlarmButton2.Clicked -= MAlarmInfoView_Clicked2;
			mAlarmButton3.Clicked -= MAlarmInfoView_Clicked3;
			mAlarmButton4.Clicked -= MAlarmInfoView_Clicked4;
			mTimerButton.Clicked -= MTimerInfoView_Clicked;

			base.DisposeItem();
		}

		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			var infoViews = new InfoView[] { mAlarmInfoView1, mAlarmInfoView2, mAlarmInfoView3, mAlarmInfoView4, mTimerInfoView };

			// Appear phases are fractions of 800. The background slides over 0 to 0.625 with
			// CubicOut, contents fade over 0.25 to 0.875, and the watch fades and zooms over the
			// full span, with Prepare4Transition passed as an extra callback.
			if (willAppear)
			{
				double duration = 800;

				// Cardの領域を初期化
				foreach (var infoView in infoViews)
				{
					// Resets every row to its start values so the first frame does not show the
					// previous state.
					infoView.SetFadeAnimationPosition(0);
					infoView.SetBackgroundAnimationPosition(0);
					infoView.Opacity = 0;
				}

				CardAnimation baseAnim = new CardAnimation(0, 500.0 / duration, position =>
				{
					foreach (var infoView in infoViews)
					{
						// Container opacity returns to 1 on each frame, while child opacities stay
						// under the fade animation.
						infoView.Opacity = 1;
						infoView.SetBackgroundAnimationPosition(position);
					}
				}, 0, 1.0, Easing.CubicOut);
				AddPageCardAnimation(baseAnim);

				CardAnimation fadeAnim = new CardAnimation(200.0 / duration, 700.0 / duration, position =>
				{
					foreach (var infoView in infoViews)
					{
						infoView.SetFadeAnimationPosition(position);
					}
				});
				AddPageCardAnimation(fadeAnim);

				CardAnimation watchAnim = new CardAnimation(0, 1, position =>
				{
					CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, position);
					CardNavigation.WatchView.ZoomDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, position);
				}, 0, 1, Easing.Linear,
				() =>
				{
					CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
				});
				AddPageCardAnimation(watchAnim);
			}
			else
			{
				// Disappearing only holds every row at opacity 0.
				var baseAnim = new CardAnimation(0, 1, position =>
				{
					foreach (var infoView in infoViews)
					{
						infoView.Opacity = 0;
					}
				}, 1, 0);
				AddPageCardAnimation(baseAnim);
			}
		}

		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			// Sets the final values directly, so rows end fully shown whatever the last animation
			// frame delivered, and then fixes the watch menu mode.
			base.OnTransitionAnimationFinished(willAppear);

			if (true == willAppear)
			{
				var infoViews = new InfoView[] { mAlarmInfoView1, mAlarmInfoView2, mAlarmInfoView3, mAlarmInfoView4, mTimerInfoView };

				foreach (var infoView in infoViews)
				{
					infoView.Opacity = 1;
					infoView.SetFadeAnimationPosition(1);
					infoView.SetBackgroundAnimationPosition(1);
				}
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}
		}
	}
}
