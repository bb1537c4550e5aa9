/*
 * Builds a home-screen card that shows stopwatch target-time data from a watch: a total time drawn
 * from digit images, ten rows of lap and split times, and buttons that open the setting, log and
 * data-difference screens or start a history import. UpdateData copies values from the receptor
 * output into a private StopWatchData. OnAppearingStarted then sets IsNoData and fills the views
 * from that data, or blanks them when the data is missing or invalid. LayoutContents places every
 * element at fixed offsets below the status-bar allowance, and InitTransitionAnimations queues
 * fade and slide animations whose timings are fractions of PageShowAnimDuration. An import tap
 * shows a connection overlay for a registered watch, or a loading overlay for a connecting watch,
 * which OnWatchDataTransmitCompleted removes. DisposeItem unhooks the handlers that InitContent
 * and the constructor attached.
 */
using System;
using System.Globalization;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.StepTracker.Native;
using Xamarin.Forms;

namespace ObvaLix {
	/// <summary>
	/// QX/SA8用ホームストップウォッチカード。
	/// HomeStopWatchCard の QX/SA8 版となります。
	/// </summary>
	public class HomeStopWatchCardQXSA8 : CardItem {
		/// <summary>
		/// Every digit string is formatted with the en-US culture, so CreateNumberView and
		/// CreateTimeString get the characters they expect whatever the device culture is.
		/// </summary>
		static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");


		/// <summary>
		/// Shared manager instance. The constructor subscribes to its transmit-completed event and
		/// DisposeItem unsubscribes, so the subscription stays until the card is disposed.
		/// </summary>
		WatchDataManager mWatchDataManager = WatchDataManager.Instance;
		/// <summary>
		/// Asked again on each tap and appearance instead of caching a watch, so checks against
		/// RegisteredWatch or ConnectingWatch always see the current connection state.
		/// </summary>
		readonly IWatchProvider mWatchProvider;


		/// <summary>
		/// Null until UpdateData runs. OnAppearingStarted treats null or Invalid as no data and
		/// blanks the rows.
		/// </summary>
		StopWatchData mStopWatchDisplayData;

		DordarioLabel mTotalLabel;
		TargetTimeTotalView mTargetTimeTotalView;
		/// <summary>
		/// Holds ten rows in display order; array index n shows ItemVal[n] in UpdateDataAndLayout.
		/// </summary>
		TargetTimeInfoView[] mTargetTimeInfoVieList;
		LogImportButton mLogImportButton;
		DordarioCompoundControl mSWInfoButton;
		DordarioCompoundControl mSetUpButton;
		DordarioCompoundControl mSWLogButton;
		TargetTimeOffView mTargetTimeOffView;
		/// <summary>
		/// Exists only while its title view is pushed onto the navigation bar. OnAppearingFinished
		/// creates it, and both that method and OnDisappearingStarted pop it and set it to null.
		/// </summary>
		DordarioCompoundControl mWatchDataDiffButton;

		/// <summary>
		/// Kept in a field so OnDisappearingStarted can hide it if the card leaves while it is
		/// shown.
		/// </summary>
		BtOnGuidanceOverlay mRequestConnectionOverlay;
		/// <summary>
		/// Kept so OnWatchDataTransmitCompleted or OnDisappearingStarted can hide it; each sets it
		/// back to null, so it is hidden at most once.
		/// </summary>
		LoadingOverlay mLoadingOverlay;

		CardNavigationControl mCardNavigation;
		/// <summary>
		/// Set in OnAppearingStarted. The animation callbacks and OnTransitionAnimationFinished
		/// read it later to choose the total view's opacity.
		/// </summary>
		bool IsNoData { get; set; }

		/// <summary>
		/// Sets the tab images and the animation durations, then builds the views.
		/// PageShowAnimDuration (1300) later becomes the divisor that turns the animation offsets
		/// into fractions.
		/// </summary>
		public HomeStopWatchCardQXSA8(IWatchProvider watchProvider) {
			this.mWatchProvider = watchProvider;

			TabTitle = "cmn_st_navi_sw";
			TabTitleOffImage = "cmn_st_navi_sw_off";
			TabTitleWidth = 63;
			TabTitleHeight = 12;
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 1300;
			PageHideAnimDuration = 300;

			InitContent();

			// イベントを登録.
			mWatchDataManager.OnWatchDataTransmitCompleted += OnWatchDataTransmitCompleted;
		}

		public override CardNavigationControl CardNavigation {
			get {
				return mCardNavigation;
			}
			set {
				mCardNavigation = value;
			}
		}

		/// <summary>
		/// Creates every view and registers each as a CardItemElement. Data views go behind the
		/// watch and tappable controls go in front. The SWInfo hit area, the setup button and the
		/// target-time-off panel all share MSetUpButtonClicked.
		/// </summary>
		void InitContent() {
			Log.Debug("", "HomeStopWatchCardQXSA8.InitContent()");

			var theme = App.Model.AppTheme();

			// 合計
			mTotalLabel = new DordarioLabel {
				AutomationId = "ATLabel_Caption",
				Text = ObvaLix.Resx.AppResources.target_time_total,
				FontSize = 15,
				TextColor = Xamarin.Forms.Color.FromRgb(81, 81, 84),
				DesignFont = DordarioLabel.OSWALD_MEDIUM
			};
			// The label text is measured in LayoutContents, so its width follows the localized
			// string.
			Elements.Add(new CardItemElement { View = mTotalLabel, IsBehindWatch = true });

			// 合計タイマー
			mTargetTimeTotalView = new TargetTimeTotalView();
			Elements.Add(new CardItemElement { View = mTargetTimeTotalView, IsBehindWatch = true });

			// 個別タイマー
			mTargetTimeInfoVieList = new TargetTimeInfoView[] {
				new TargetTimeInfoView(1), new TargetTimeInfoView(2), new TargetTimeInfoView(3), new TargetTimeInfoView(4), new TargetTimeInfoView(5), new TargetTimeInfoView(6), new TargetTimeInfoView(7), new TargetTimeInfoView(8), new TargetTimeInfoView(9), new TargetTimeInfoView(10)
			};

			// Each row becomes its own element so LayoutContents can give it its own bounds.
			foreach(var info in mTargetTimeInfoVieList) {
				Elements.Add(new CardItemElement { View = info, IsBehindWatch = true });
			}

			// SWInfoボタン
			mSWInfoButton = new DordarioCompoundControl() {
				AutomationId = "ATButton_SWInfo",
			};
			// No child view is added, so this control is an invisible tap area. LayoutContents
			// sizes it over the rows' lap-time column, and it opens the same setting screen as the
			// setup button.
			mSWInfoButton.Clicked += MSetUpButtonClicked;
			Elements.Add(new CardItemElement { View = mSWInfoButton, IsBehindWatch = false });

			// ログ取り込みボタン
			mLogImportButton = new LogImportButton();
			mLogImportButton.Clicked += MLogImportButton_Clicked;
			// This button's width comes from its own LayoutWidth, computed from its label, not
			// from a constant in LayoutContents.
			Elements.Add(new CardItemElement { View = mLogImportButton, IsBehindWatch = false });

			// 設定ボタン
			mSetUpButton = new DordarioCompoundControl() {
				AutomationId = "ATButton_SetUp",
			};
			mSetUpButton.Children.Add(new DordarioImage {
				Source = "qx_sa8_btn_setup",
			});
			mSetUpButton.Clicked += MSetUpButtonClicked;
			Elements.Add(new CardItemElement { View = mSetUpButton, IsBehindWatch = false });

			// ストップウォッチログ
			mSWLogButton = new DordarioCompoundControl() {
				AutomationId = "ATButton_SWLog",
			};
			mSWLogButton.Children.Add(new DordarioImage {
				Source = "qx_sa8_btn_stopwatchlog",
			});
			mSWLogButton.Clicked += MSWLogButton_Clicked;
			Elements.Add(new CardItemElement { View = mSWLogButton, IsBehindWatch = false });

			// ターゲットタイムOFF
			mTargetTimeOffView = new TargetTimeOffView();
			// Tapping the target-time-off panel also opens the setting screen.
			mTargetTimeOffView.Clicked += MSetUpButtonClicked;
			Elements.Add(new CardItemElement { View = mTargetTimeOffView, IsBehindWatch = false });
		}

		/// <summary>
		/// Does nothing in demo mode, not even analytics. For a registered watch it shows a
		/// guidance overlay sized to the whole navigation area and stops. For a connecting watch it
		/// shows a loading overlay and requests all history; OnWatchDataTransmitCompleted hides
		/// that overlay. For any other watch type only the analytics action is sent.
		/// </summary>
		void MLogImportButton_Clicked(object sender, EventArgs e) {
			if(App.Model.IsDemoMode) {
				return;
			}

			// Analytics: ログ取込タップ
			var analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionLogImport();

			var watch = mWatchProvider.GetWatch();
			if(watch is RegisteredWatch) {
				// HomePageのOverray表示
				mRequestConnectionOverlay = new BtOnGuidanceOverlay();
				mRequestConnectionOverlay.Description = Resx.AppResources.this_operation_requires_connection_with_your_watch;
				mRequestConnectionOverlay.WatchImageSource = "qx_sa8_dialogimage";
				// With no proportional flags the bounds are absolute points, so the overlay covers
				// the navigation area from its origin at full width and height.
				AbsoluteLayout.SetLayoutFlags(mRequestConnectionOverlay, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(mRequestConnectionOverlay, new Rectangle(
					0, 0,
					CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
				// The overlay lays out its contents at the same size before it is shown.
				mRequestConnectionOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
				CardNavigation.Owner.Navigation.ShowOverlay(mRequestConnectionOverlay);

				return;
			} else if(watch is ConnectingWatch) {
				HomePage homePage = CardNavigation.Owner as HomePage;

				// Stored before the transmit starts, so the completion handler can find and hide
				// it.
				mLoadingOverlay = new LoadingOverlay();
				CardNavigation.Owner.Navigation.ShowOverlay(mLoadingOverlay);

				// 履歴データ受信開始
				mWatchDataManager.StartWatchDataTransmit(watch.Identifier, WatchData.AllHistory);
			}
		}

		/// <summary>
		/// Sends the analytics action, clears the return-home flag and opens the QX/SA8 stopwatch
		/// setting screen for the current watch's identifier. It assumes GetWatch returns a watch.
		/// </summary>
		void MSetUpButtonClicked(object sender, EventArgs e) {
			// Analytics: StopWatch設定画面表示
			var analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionStopwatchSetting();

			// Cleared before each navigation this card starts, here and in the log and diff
			// handlers alike.
			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowStopWatchSettingQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Same pattern as MSetUpButtonClicked, but it opens the stopwatch log screen.
		/// </summary>
		void MSWLogButton_Clicked(object sender, EventArgs e) {
			// Analytics: StopWatchログ画面表示
			var analytics = AdobeMobileAnalytics.Instance;
			analytics.ActionStopwatchLog();

			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowStopWatchLogQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Opened from the red title view that OnAppearingFinished pushes when the watch reports
		/// differing stopwatch data.
		/// </summary>
		void MWatchDataDiffButton_Clicked(object sender, EventArgs e) {
			App.Model.IsShouldReturnHomeFromTF = false;
			CardNavigation.Owner.ShowStopWatchDialogQXSA8(mWatchProvider.GetWatch().Identifier);
		}

		/// <summary>
		/// Runs the base layout first, then sets the watch bounds and places every element.
		/// Vertical positions add safeAreaTop, so with a 20-point status bar the nominal y values
		/// are used unchanged.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight) {
			Log.Debug("", "HomeStopWatchCardQXSA8.LayoutContents({0}, {1})", parentWidth, parentHeight);

			base.LayoutContents(parentWidth, parentHeight);

			// Zero when STATUS_BAR_HEIGHT is 20. A taller bar pushes every top-anchored element
			// down by the difference.
			var safeAreaTop = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

			// ウォッチの位置を更新
			WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2 + parentWidth, (200 - (CardNavigation.WATCH_HEIGHT / 2)), CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

			// Totalラベルのサイズを確定
			double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mTotalLabel) + 1;
			Rectangle totalLabelframe = new Rectangle(15, 62 + safeAreaTop, labelWidth, 20);
			FindElement(mTotalLabel).Bounds = totalLabelframe;

			// 合計タイマー
			Rectangle totalTimeframe = new Rectangle(15, 87 + safeAreaTop, 234, 40);
			FindElement(mTargetTimeTotalView).Bounds = totalTimeframe;
			// The total view needs its own LayoutContent call because it positions its children
			// from the frame it is given.
			mTargetTimeTotalView.LayoutContent(totalTimeframe.Width, totalTimeframe.Height);

			// get the location
			double height = 29;
			double slide  = 30;
			double listHeight = height * 10 + 9;
			double space = Math.Ceiling(listHeight / 2);

			// The list starts at y = 140 plus the safe-area offset, and the target-time-off panel
			// is positioned from the same base.
			double weight   = 140 + safeAreaTop;
			double itemTmpY = weight;

			// カードの個別行を更新.
			foreach(TargetTimeInfoView info in mTargetTimeInfoVieList) {
				FindElement(info).Bounds = new Rectangle(0, itemTmpY, parentWidth, height);
				info.LayoutContent(parentWidth, height);
				itemTmpY += slide;
			}

			// Right Button ///////////
			// SWInfoボタン
			double swInfoButtonPositionX = parentWidth - 15 - 45 - 20 - 60 - 10;
			// y = 139 is one point above the first row, and with height 300 the area ends at 439,
			// the same bottom as the list (140 + 299).
			double swInfoButtonPositionY = 139 + safeAreaTop;

			Rectangle swInfoButtonframe = new Rectangle(
				swInfoButtonPositionX,
				swInfoButtonPositionY,
				80,
				300);
			FindElement(mSWInfoButton).Bounds = swInfoButtonframe;

			// ターゲットタイムOFF
			double targetTimeOffPositionX = (parentWidth - 290) / 2;
			// weight + 150 − 25 puts the centre of the 50-high panel at the middle of the row
			// list.
			double targetTimeOffPositionY = weight + space - 25;
			Rectangle targetTimeOffframe = new Rectangle(targetTimeOffPositionX, targetTimeOffPositionY, 290, 50);
			FindElement(mTargetTimeOffView).Bounds = targetTimeOffframe;
			mTargetTimeOffView.LayoutContent(targetTimeOffframe.Width, targetTimeOffframe.Height);


			// ログボタン
			double logButtonPositionY = parentHeight - 40 - 50 - 25;
			Rectangle logButtonframe = new Rectangle(15, logButtonPositionY, mLogImportButton.LayoutWidth, 25);
			FindElement(mLogImportButton).Bounds = logButtonframe;
			mLogImportButton.LayoutContent(logButtonframe.Width, logButtonframe.Height);

			// 設定ボタン
			double setupButtonPositionY = parentHeight - 40 - 22 - 20 - 15 - 20;
			Rectangle setupButtonframe = new Rectangle(parentWidth - 15 - 82, setupButtonPositionY, 82, 20);
			FindElement(mSetUpButton).Bounds = setupButtonframe;

			// ストップウォッチログボタン
			double swLogButtonPositionY = setupButtonPositionY + 35;
			Rectangle swlogButtonframe = new Rectangle(parentWidth - 15 - 170, swLogButtonPositionY, 170, 20);
			FindElement(mSWLogButton).Bounds = swlogButtonframe;
		}

		/// <summary>
		/// Hides the watch view, then fills the card from the held data or blanks it. Finally it
		/// shows the navigation bar background only when the data differs and the watch is
		/// connecting.
		/// </summary>
		public override void OnAppearingStarted(bool isPageTransition = false) {
			Log.Debug("", "HomeStopWatchCardQXSA8.OnAppearingStarted({0})", isPageTransition);

			base.OnAppearingStarted(isPageTransition);

			// Null when the navigation control is another type; then the bar-background step is
			// skipped, but the watch view is still hidden.
			var navigation = CardNavigation as CardNavigationControlQXSA8;
			CardNavigation.WatchView.Opacity = 0;

			// This must be set before the transition animations run, because their callbacks read
			// IsNoData to pick opacities.
			IsNoData = (mStopWatchDisplayData == null || mStopWatchDisplayData.Invalid);
			if(IsNoData == false) {
				// データを更新
				UpdateDataAndLayout(isPageTransition);
			} else {
				// ローグなしデータを更新
				UpdateDataAndLayoutForNoLog(isPageTransition);
			}

			if(navigation != null) {
				// ビジブル座標設定
				var watch = mWatchProvider.GetWatch();
				var isConnecting = (watch is ConnectingWatch);
				navigation.IsVisibleNavigationBarBackground =
					mStopWatchDisplayData != null && mStopWatchDisplayData.IsWatchDataDiff && isConnecting;
			}
		}

		/// <summary>
		/// First removes any title view left from an earlier appearance, so two are never pushed.
		/// Then it rebuilds the red "data available" title only under the same condition
		/// OnAppearingStarted uses for the bar background.
		/// </summary>
		public override void OnAppearingFinished() {
			Log.Debug("", "HomeStopWatchCardQXSA8.OnAppearingFinished()");

			base.OnAppearingFinished();

			var navigation = CardNavigation as CardNavigationControlQXSA8;

			if(mWatchDataDiffButton != null) {
				mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
				CardNavigation.Owner.NavigationBar.PopTitleView();
				mWatchDataDiffButton = null;
			}

			// Update WatchView
			var watch = mWatchProvider.GetWatch();
			var isConnecting = (watch is ConnectingWatch);

			if(mStopWatchDisplayData != null && mStopWatchDisplayData.IsWatchDataDiff && isConnecting) {
				// HomePageのTitleView表示
				var titleView = new DordarioLabel() {
					Text = ObvaLix.Resx.AppResources.watch_edit_data_available,
					FontSize = 12,
					TextColor = Xamarin.Forms.Color.FromRgb(237, 42, 29),
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
				};

				// 幅算出
				double w = DependencyService.Get<IDependencyUtils>().GetMeasureText(titleView);
				AbsoluteLayout.SetLayoutFlags(titleView, AbsoluteLayoutFlags.PositionProportional);
				AbsoluteLayout.SetLayoutBounds(titleView, new Rectangle(0.5, 0.5, w + 30, 42));

				mWatchDataDiffButton = new DordarioCompoundControl() {
					AutomationId = "ATButton_WatchDataDiff",
					Children = {
						titleView,
					},
				};

				mWatchDataDiffButton.Clicked += MWatchDataDiffButton_Clicked;
				Elements.Add(new CardItemElement { View = mWatchDataDiffButton, IsBehindWatch = false });
				// Pushing makes the control the navigation bar's title. PopTitleView in this
				// method and in OnDisappearingStarted removes it again.
				CardNavigation.Owner.NavigationBar.PushTitleView(mWatchDataDiffButton);
			}
		}

		/// <summary>
		/// Replaces the held data with a new StopWatchData built from the receptor output's
		/// stopwatch block. No view changes here; the views pick up the values only when
		/// OnAppearingStarted runs.
		/// </summary>
		public void UpdateData(WatchIFReceptorOutput watchIFReceptorOutput) {
			// データを更新
			SyvoVik.StepTracker.Native.StopWatchData data = watchIFReceptorOutput.StopwatchData;
			this.mStopWatchDisplayData = new StopWatchData();
			this.mStopWatchDisplayData.ItemVal[0] = AppModel.ParseTime(data.Item1Val);
			this.mStopWatchDisplayData.ItemVal[1] = AppModel.ParseTime(data.Item2Val);
			this.mStopWatchDisplayData.ItemVal[2] = AppModel.ParseTime(data.Item3Val);
			this.mStopWatchDisplayData.ItemVal[3] = AppModel.ParseTime(data.Item4Val);
			this.mStopWatchDisplayData.ItemVal[4] = AppModel.ParseTime(data.Item5Val);
			this.mStopWatchDisplayData.ItemVal[5] = AppModel.ParseTime(data.Item6Val);
			this.mStopWatchDisplayData.ItemVal[6] = AppModel.ParseTime(data.Item7Val);
			this.mStopWatchDisplayData.ItemVal[7] = AppModel.ParseTime(data.Item8Val);
			this.mStopWatchDisplayData.ItemVal[8] = AppModel.ParseTime(data.Item9Val);
			this.mStopWatchDisplayData.ItemVal[9] = AppModel.ParseTime(data.Item10Val);
			this.mStopWatchDisplayData.TotalTime = AppModel.ParseTime(data.TotalTime);
			// The difference flag comes from the receptor output itself, not from the stopwatch
			// block.
			this.mStopWatchDisplayData.IsWatchDataDiff = watchIFReceptorOutput.IsWatchDataDiffStopWatch;
			this.mStopWatchDisplayData.Invalid = data.Invalid;
			this.mStopWatchDisplayData.Enable = data.Enable;
		}


		public void UpdateDisplayed(bool isDisplayed) {
		}

		/// <summary>
		/// Shows the held data. Each ItemVal is a running split, and a row's lap is its split minus
		/// the last split that was set. For example, ItemVal 60, 150, 0: row 1 gets lap 60, row 2
		/// gets lap 90, and row 3 computes 0 − 150 = −150, so it is unset, shows "---" and leaves
		/// the running split at 150.
		/// </summary>
		void UpdateDataAndLayout(bool isDisplayed) {
			///ラベルテキストを更新
			// 合計タイマー
			mTargetTimeTotalView.TargetTimeTotal = (mStopWatchDisplayData.TotalTime >= 0) ? (int)mStopWatchDisplayData.TotalTime : 0;
			// A disabled stopwatch dims the total to 0.3, the same value TotalViewExchangeAlpha
			// returns for that case.
			mTargetTimeTotalView.Opacity = (mStopWatchDisplayData.Enable) ? 1.0 : 0.3;
			mTargetTimeTotalView.LayoutContent(mTargetTimeTotalView.Width, mTargetTimeTotalView.Height);

			// カードの個別行を更新.
			int index = 0;
			long cumulativeTime = 0;
			foreach(TargetTimeInfoView info in mTargetTimeInfoVieList) {
				long reg = mStopWatchDisplayData.ItemVal[index];
				int time = (int)(reg - cumulativeTime);

				bool isUnset = (time <= 0);

				// ChangeView must run before the two setters: they read the row's new set/unset
				// state to choose between a formatted time and "---".
				info.ChangeView(!isUnset, mStopWatchDisplayData.Enable);
				info.SpritTime = (int)reg;
				info.LapTime = time;

				if(!isUnset) {
					// Only set rows move the running split, so an unset row between two set rows
					// does not reset the next lap.
					cumulativeTime = reg;
				}

				index++;
			}

			// Enable decides which view is shown: the SWInfo tap area when on, the target-time-off
			// panel when off. Visibility and opacity are both set because the animations change
			// opacity alone.
			if(mStopWatchDisplayData.Enable) {
				// SWInfoボタン
				mSWInfoButton.IsVisible = true;
				mSWInfoButton.Opacity = 1;
				// ターゲットタイムOFF
				mTargetTimeOffView.IsVisible = false;
				mTargetTimeOffView.Opacity = 0;
			} else {
				// SWInfoボタン
				mSWInfoButton.IsVisible = false;
				mSWInfoButton.Opacity = 0;
				// ターゲットタイムOFF
				mTargetTimeOffView.IsVisible = true;
				mTargetTimeOffView.Opacity = 1;
			}
		}

		/// <summary>
		/// Blanks the card for missing or invalid data: total zero at full opacity, every row
		/// unset, the SWInfo area shown and the off panel hidden.
		/// </summary>
		void UpdateDataAndLayoutForNoLog(bool isDisplayed) {
			///ラベルテキストを更新
			// 合計タイマー
			mTargetTimeTotalView.TargetTimeTotal = 0;
			mTargetTimeTotalView.Opacity = 1;
			mTargetTimeTotalView.LayoutContent(mTargetTimeTotalView.Width, mTargetTimeTotalView.Height);

			// カードの個別行を更新.
			foreach(TargetTimeInfoView info in mTargetTimeInfoVieList) {
				info.LapTime = -1;
				info.SpritTime = -1;
				// ChangeView runs last here and writes "---" into both labels, replacing whatever
				// the setters produced from −1 under the row's previous state.
				info.ChangeView(false, true);
			}

			// SWInfoボタン
			mSWInfoButton.IsVisible = true;
			mSWInfoButton.Opacity = 1;
			// ターゲットタイムOFF
			mTargetTimeOffView.IsVisible = false;
			mTargetTimeOffView.Opacity = 0;
		}

		/// <summary>
		/// Ignores the event arguments. It only hides the loading overlay, if one is shown,
		/// whenever any transmit completes.
		/// </summary>
		void OnWatchDataTransmitCompleted(object sender, OnWatchDataTransmitCompletedEventArgs args) {
			Log.Debug("", "AppModel#OnWatchDataTransmitCompleted");

			if(mLoadingOverlay != null) {
				CardNavigation.Owner.Navigation.HideOverlay(mLoadingOverlay);
				mLoadingOverlay = null;
			}
		}

		/// <summary>
		/// Detaches every Clicked handler that InitContent attached before nulling its control,
		/// unsubscribes from the shared manager, and calls the base class last.
		/// </summary>
		protected override void DisposeItem() {
			// UIパーツ解放
			mTotalLabel = null;
			mTargetTimeTotalView = null;
			mTargetTimeInfoVieList = null;

			// ログ取込を解放
			mLogImportButton.Clicked -= MLogImportButton_Clicked;
			mLogImportButton = null;

			// 設定ボタンを解放
			mSetUpButton.Clicked -= MSetUpButtonClicked;
			mSetUpButton = null;

			// ストップウォッチログボタンを解放
			mSWLogButton.Clicked -= MSWLogButton_Clicked;
			mSWLogButton = null;

			// SWInfoボタンを解放
			mSWInfoButton.Clicked -= MSetUpButtonClicked;
			mSWInfoButton = null;

			// ターゲットタイムOFFを解放
			mTargetTimeOffView.Clicked -= MSetUpButtonClicked;
			mTargetTimeOffView = null;

			// イベントを解除.
			mWatchDataManager.OnWatchDataTransmitCompleted -= OnWatchDataTransmitCompleted;

			// 親クラスのフィールドとイベントを解放
			base.DisposeItem();
		}

		/// <summary>
		/// Before the base handler runs, it pops the diff title view and hides both overlays so
		/// nothing from this card stays on the navigation bar or screen.
		/// </summary>
		public override void OnDisappearingStarted(bool isPageTransition = false) {
			Log.Debug("", "HomeStopWatchCardQXSA8.OnDisappearingStarted({0})", isPageTransition);

			if(mWatchDataDiffButton != null) {
				mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
				CardNavigation.Owner.NavigationBar.PopTitleView();
				mWatchDataDiffButton = null;
			}

			if(mLoadingOverlay != null) {
				CardNavigation.Owner.Navigation.HideOverlay(mLoadingOverlay);
				mLoadingOverlay = null;
			}

			if(mRequestConnectionOverlay != null) {
				CardNavigation.Owner.Navigation.HideOverlay(mRequestConnectionOverlay);
				mRequestConnectionOverlay = null;
			}

			base.OnDisappearingStarted(isPageTransition);
		}

		/// <summary>
		/// Queues appear or disappear animations. Start and end offsets are fractions of
		/// PageShowAnimDuration (1300): labels run 0–0.23, the row slide 0.15–0.62 and the off
		/// panel 0.77–1.0. The off-panel animation is added only when data exists and is disabled,
		/// the case in which UpdateDataAndLayout shows that panel.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate) {
			Log.Debug("", "HomeStopWatchCardQXSA8.TransitionAnimations({0})", willAppear);

			base.InitTransitionAnimations(willAppear, aAnimate);

			// These four views fade in step. The total view is handled separately so a disabled
			// total keeps its 0.3 ratio throughout.
			View[] contentEnableViews = {
				mTotalLabel, mLogImportButton, mSetUpButton, mSWLogButton
			};

			double time = (double)PageShowAnimDuration;

			if(willAppear) {
				CardAnimation labelAnim = new CardAnimation(
					0,
					300 / time,
					// animation
					param => {
						foreach(var view in contentEnableViews) {
							view.Opacity = param;
						}

						// The same rule as TotalViewExchangeAlpha, applied to the running value:
						// opacity is scaled by 0.3 only when data is present and disabled.
						if(IsNoData == false) {
							if(mStopWatchDisplayData.Enable) {
								mTargetTimeTotalView.Opacity = param;
							} else {
								mTargetTimeTotalView.Opacity = param * 0.3;
							}
						} else {
							mTargetTimeTotalView.Opacity = param;
						}

						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = param;
						}
					},
					0, 1, null,
					() => {
						foreach(var view in contentEnableViews) {
							view.Opacity = 0;
						}

						mTargetTimeTotalView.Opacity = 0;
						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = 0;
							info.AnimPosition = 0;
						}
					},
					() => {
						foreach(var view in contentEnableViews) {
							view.Opacity = 1;
						}
						// The closing callback lands on the steady-state alpha rather than 1, so a
						// disabled total stays dimmed.
						mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(IsNoData == false, mStopWatchDisplayData != null && mStopWatchDisplayData.Enable);
						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = 1;
						}
					}
				);
				AddPageCardAnimation(labelAnim);

				// リスト
				CardAnimation listAnim = new CardAnimation(
					200 / time,
					800 / time,
					// animation
				param => {
					// The parameter runs from 0 to 600. Row n starts once it passes 60·n and
					// reaches full position 150 later: row 0 is in place at 150, while row 9
					// starts at 540 and reaches only 0.4 by 600. Its closing callback then sets
					// every row to position 1.
					for(int n = 0; n < mTargetTimeInfoVieList.Length; n++) {
						double rate = param - 60 * n;
						if(rate >= 0) {
							double movePos = Math.Min(1, rate / 150);
							mTargetTimeInfoVieList[n].AnimPosition = movePos;
							mTargetTimeInfoVieList[n].Opacity = param;
						}
					}
				},
				0, 600, null,
				() => {
					foreach(var info in mTargetTimeInfoVieList) {
						info.AnimPosition = 0;
						info.Opacity = 0;
					}
				},
				() => {
					foreach(var info in mTargetTimeInfoVieList) {
						info.AnimPosition = 1;
						info.Opacity = 1;
					}
				}
			);
				AddPageCardAnimation(listAnim);

				// ターゲット表示
				if((IsNoData == false) && (mStopWatchDisplayData.Enable == false)) {
					CardAnimation anim = new CardAnimation(
						1000 / time,
						1300 / time,
						// animation
						param => {
							mTargetTimeOffView.Opacity = param;
						},
						0, 300, null,
						() => {
							mTargetTimeOffView.Opacity = 0;
						},
						() => {
							mTargetTimeOffView.Opacity = 1;
						}
					);
					AddPageCardAnimation(anim);
				}

			} else {
				// The disappear animation spans the whole duration with the parameter going from 1
				// to 0, reversing the appear fades. Its callbacks set everything to the final
				// values on one side and to zero on the other.
				CardAnimation anim = new CardAnimation(
					0,
					1.0,
					// animation
					param => {
						foreach(var view in contentEnableViews) {
							view.Opacity = param;
						}

						if(IsNoData == false) {
							if(mStopWatchDisplayData.Enable) {
								mTargetTimeTotalView.Opacity = param;
							} else {
								mTargetTimeTotalView.Opacity = param * 0.3;
							}
						} else {
							mTargetTimeTotalView.Opacity = param;
						}

						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = param;
						}
					},
					1, 0, null,
					() => {
						foreach(var view in contentEnableViews) {
							view.Opacity = 1;
						}
						mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(IsNoData == false, mStopWatchDisplayData != null && mStopWatchDisplayData.Enable);
						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = 1;
							info.AnimPosition = 1;
						}
					},
					() => {
						foreach(var view in contentEnableViews) {
							view.Opacity = 0;
						}
						mTargetTimeTotalView.Opacity = 0;
						foreach(var info in mTargetTimeInfoVieList) {
							info.Opacity = 0;
						}
					}
				);
				AddPageCardAnimation(anim);

				// ターゲット表示
				if((IsNoData == false) && (mStopWatchDisplayData.Enable == false)) {
					CardAnimation limiteAnim = new CardAnimation(
						0,
						1,
						// animation
						param => {
							mTargetTimeOffView.Opacity = param;
						},
						1, 0, null,
						() => {
							mTargetTimeOffView.Opacity = 1;
						},
						() => {
							mTargetTimeOffView.Opacity = 0;
						}
					);
					AddPageCardAnimation(limiteAnim);
				}
			}
		}

		/// <summary>
		/// After an appearing transition it forces the same final opacities and row positions as
		/// the appear animations' closing callbacks, leaving the target-time-off panel as the
		/// animations left it.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear) {
			base.OnTransitionAnimationFinished(willAppear);

			if(willAppear) {
				View[] contentEnableViews = {
				mTotalLabel, mLogImportButton, mSetUpButton, mSWLogButton
			};
				foreach(var view in contentEnableViews) {
					view.Opacity = 1;
				}

				mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(IsNoData == false, mStopWatchDisplayData != null && mStopWatchDisplayData.Enable);
				foreach(var info in mTargetTimeInfoVieList) {
					info.Opacity = 1;
					info.AnimPosition = 1;
				}
			}
		}
		/// <summary>
		/// Returns 0.3 only when data is present and the stopwatch is disabled; without data the
		/// total is always fully opaque.
		/// </summary>
		private double TotalViewExchangeAlpha(bool isDate, bool enable) {
			if(isDate) {
				if(enable) {
					return 1.0;
				}
				return 0.3;
			} else {
				return 1.0;
			}
		}

		public override void OnAnimationAborted(string name) {
			Log.Debug("", "HomeStopWatchCardQXSA8.OnAnimationAborted({0})", name);
			base.OnAnimationAborted(name);
		}

		#region Data
		/// <summary>
		/// ストップウォッチの保存データ。
		/// </summary>
		class StopWatchData {
			/// <summary>
			/// Ten running split values, one per row, in the units AppModel.ParseTime returns.
			/// UpdateDataAndLayout casts them to int.
			/// </summary>
			public long[] ItemVal = new long[10];
			/// <summary>
			/// Set from the receptor output. Together with a connecting watch it drives the red
			/// title view and the navigation bar background.
			/// </summary>
			public bool IsWatchDataDiff;
			public long TotalTime;
			public bool Enable;
			/// <summary>
			/// When true, OnAppearingStarted ignores the held values and shows the no-data layout.
			/// </summary>
			public bool Invalid;
		}
		#endregion Data
		#region Class
		/// <summary>
		/// ログ取り込みボタン。
		/// </summary>
		class LogImportButton : DordarioCompoundControl {
			private DordarioShapeView mBackground;
			private DordarioImage mImage;
			private DordarioLabel mLabel;

			private double mLabelWidth;

			/// <summary>
			/// Read by LayoutContents as this button's frame width before LayoutContent is called.
			/// </summary>
			public double LayoutWidth { get; private set; }

			public LogImportButton() {
				var theme = App.Model.AppTheme();

				AutomationId = "ATButton_LogImport";

				mBackground = new DordarioShapeView {
					BackgroundColor = Xamarin.Forms.Color.Transparent,
					Color = Xamarin.Forms.Color.FromRgb(237, 42, 29),
					BorderWidth = 1,
					BorderRadius = 0,
				};
				Children.Add(mBackground);

				mImage = new DordarioImage {
					Source = "qx_sa8_btn_import",
				};
				Children.Add(mImage);

				mLabel = new DordarioLabel {
					AutomationId = "ATLabel_LogImport",
					Text = Resx.AppResources.sa8_log_import,
					DesignFont = DordarioLabel.ROBOTO_MEDIUM,
					FontSize = 12,
					TextColor = Xamarin.Forms.Color.FromRgb(237, 42, 29),
				};
				Children.Add(mLabel);

				// 文字の大きさ計算
				mLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel) + 1;

				// The 13 + 18 + label + 10 total means label width + 41, which fits the image at x
				// 10 (15 wide) and the label starting at x 31.
				LayoutWidth = 13 + 18 + mLabelWidth + 10;
			}

			public void LayoutContent(double width, double height) {
				AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));
				// With YProportional, y = 0.5 centres the image vertically while x stays absolute
				// at 10 points.
				AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(10, 0.5, 15, 11));
				AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(31, 0.5, mLabelWidth, 12));
				AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.YProportional);
			}
		}

		/// <summary>
		/// Draws the total as a row of digit images. A new number view is built only when the
		/// clamped value changes.
		/// </summary>
		class TargetTimeTotalView : AbsoluteLayout {
			AbsoluteLayout mTargetTimeView;

			/// <summary>
			/// Starts at −1, which no clamped value can equal, so the first assignment, even of 0,
			/// always builds the digit row.
			/// </summary>
			int mTargetTimeTotal = -1;
			public int TargetTimeTotal {
				set {
					int targetTimeTotal = value;

					if(targetTimeTotal < 0) {
						targetTimeTotal = 0;
					}

					if(mTargetTimeTotal != targetTimeTotal) {
						// Clearing removes the previous digit view before the new one is added, so
						// only one row of images is ever shown.
						Children.Clear();

						mTargetTimeTotal = targetTimeTotal;

						string[] numberList = CreateIntervalNumList(mTargetTimeTotal);

						Children.Add(CreateNumberView(numberList));
					}
				}
			}

			public TargetTimeTotalView() {
				mTargetTimeView = new AbsoluteLayout();
			}

			public void LayoutContent(double width, double height) {
				AbsoluteLayout.SetLayoutBounds(mTargetTimeView, new Rectangle(0, 0, width, height));
			}

			/// <summary>
			/// Splits seconds into nine tokens laid out as H H : M M ' S S followed by a closing
			/// mark. For example, 45 gives 0 0 : 0 0 ' 4 5, and 3725 gives 0 1 : 0 2 ' 0 5 (1 h, 2
			/// min, 5 s).
			/// </summary>
			string[] CreateIntervalNumList(int aTargetTime) {
				string[] list = new string[9];
				if(aTargetTime < 60) {
					list[8] = "dq";
					list[7] = (aTargetTime % 10).ToString(CULTUREINFO_US);
					list[6] = (aTargetTime / 10).ToString(CULTUREINFO_US);
					list[5] = "'";
					list[4] = "0";
					list[3] = "0";
					list[2] = ":";
					list[1] = "0";
					list[0] = "0";
				} else if(aTargetTime < 3600) {
					int m = (int)(aTargetTime / 60);
					int s = (int)(aTargetTime % 60);

					list[8] = "dq";
					list[7] = (s % 10).ToString(CULTUREINFO_US);
					list[6] = (s / 10).ToString(CULTUREINFO_US);
					list[5] = "'";
					list[4] = (m % 10).ToString(CULTUREINFO_US);
					list[3] = (m / 10).ToString(CULTUREINFO_US);
					list[2] = ":";
					list[1] = "0";
					list[0] = "0";
				} else {
					int h = (int)(aTargetTime / 3600);
					int m = (int)((aTargetTime % 3600) / 60);
					int s = (int)((aTargetTime % 3600) % 60);

					list[0] = "dq";
					list[7] = (s % 10).ToString(CULTUREINFO_US);
					list[6] = (s / 10).ToString(CULTUREINFO_US);
					list[5] = "'";
					list[4] = (m % 10).ToString(CULTUREINFO_US);
					list[3] = (m / 10).ToString(CULTUREINFO_US);
					list[2] = ":";
					list[1] = (h % 10).ToString(CULTUREINFO_US);
					list[0] = (h / 10).ToString(CULTUREINFO_US);
				}
				return list;
			}

			/// <summary>
			/// Places one image per token from left to right, moving x by each image's width:
			/// digits are 23 except "1" at 18, ":" and "'" are 16, and any other token is 18. For
			/// example, 00:00'45 plus the closing mark is 6 × 23 + 16 + 16 + 18 = 188 points.
			/// </summary>
			AbsoluteLayout CreateNumberView(string[] aNumberList) {
				var view = new AbsoluteLayout();

				int imagePosX = 0;
				foreach(var number in aNumberList) {
					DordarioImage image;
					switch(number) {
						case "0":
							image = new DordarioImage() { Source = "qx_sa8_number_00" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "1":
							image = new DordarioImage() { Source = "qx_sa8_number_01" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 18, 40));
							view.Children.Add(image);
							imagePosX += 18;
							break;
						case "2":
							image = new DordarioImage() { Source = "qx_sa8_number_02" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "3":
							image = new DordarioImage() { Source = "qx_sa8_number_03" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "4":
							image = new DordarioImage() { Source = "qx_sa8_number_04" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "5":
							image = new DordarioImage() { Source = "qx_sa8_number_05" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "6":
							image = new DordarioImage() { Source = "qx_sa8_number_06" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "7":
							image = new DordarioImage() { Source = "qx_sa8_number_07" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "8":
							image = new DordarioImage() { Source = "qx_sa8_number_08" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case "9":
							image = new DordarioImage() { Source = "qx_sa8_number_09" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 23, 40));
							view.Children.Add(image);
							imagePosX += 23;
							break;
						case ":":
							image = new DordarioImage() { Source = "qx_sa8_number_colon" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 16, 40));
							view.Children.Add(image);
							imagePosX += 16;
							break;
						case "'":
							image = new DordarioImage() { Source = "qx_sa8_number_quart" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 16, 40));
							view.Children.Add(image);
							imagePosX += 16;
							break;
						// Any token that is not a digit, colon or apostrophe gets the double-quote
						// image, including the "dq" marker.
						default:
							image = new DordarioImage() { Source = "qx_sa8_number_doublequart" };
							AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imagePosX, 0, 18, 40));
							view.Children.Add(image);
							imagePosX += 18;
							break;
					}
				}
				return view;
			}

		}

		/// <summary>
		/// ターゲットタイム情報表示部。
		/// </summary>
		class TargetTimeInfoView : AbsoluteLayout {
			/// <summary>
			/// Opacity levels used by ChangeView for a row's background and labels in its four
			/// set/unset and on/off states.
			/// </summary>
			static readonly double Alpha20 = 0.2;
			static readonly double Alpha25 = 0.25;
			static readonly double Alpha30 = 0.3;
			static readonly double Alpha45 = 0.45;
			static readonly double Alpha100 = 1.0;

			/// <summary>
			/// Whether the row has a time. The LapTime and SpritTime setters read it to choose
			/// between a formatted time and "---".
			/// </summary>
			bool mIsDate = true;
			bool mIsTargetON = true;

			public BoxView mBackground;

			public DordarioLabel mListNumLabel;
			public DordarioLabel mLapTimeLabel;
			public DordarioLabel mSpritLabel;

			/// <summary>
			/// A slide-in factor between 0 and 1 that scales label opacity in UpdateAnimation.
			/// </summary>
			double mAnimPosition = 1.0;

			int mLapTime;
			int mSpritTime;

			/// <summary>
			/// Write-only: the setter stores the value and rewrites the label at once, so
			/// ChangeView must already reflect the row's state.
			/// </summary>
			public int LapTime {
				set {
					mLapTime = value;
					mLapTimeLabel.Text = mIsDate ? CreateTimeString(mLapTime) : "---";
				}
			}
			public int SpritTime {
				set {
					mSpritTime = value;
					mSpritLabel.Text = mIsDate ? CreateTimeString(mSpritTime) : "---";
				}
			}
			public double AnimPosition {
				set {
					// Values are clamped to 0..1, so the list animation's growing rate cannot push
					// a row past full opacity.
					mAnimPosition = Math.Max(0, Math.Min(1, value));
					UpdateAnimation();
				}
			}

			public TargetTimeInfoView(int aListNum) {
				string listNum = aListNum.ToString(CULTUREINFO_US);

				mBackground = new BoxView();
				Children.Add(mBackground);

				mListNumLabel = new DordarioLabel {
					AutomationId = "ATLabel_Number" + listNum,
					Text = listNum,
					FontSize = 19,
					VerticalTextAlignment = TextAlignment.Center,
					DesignFont = DordarioLabel.OSWALD_MEDIUM
				};
				Children.Add(mListNumLabel);

				mLapTimeLabel = new DordarioLabel {
					AutomationId = "ATLabel_LapTime" + listNum,
					Text = "",
					FontSize = 15,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					DesignFont = DordarioLabel.OSWALD_DEMIBOLD
				};
				Children.Add(mLapTimeLabel);

				mSpritLabel = new DordarioLabel {
					AutomationId = "ATLabel_SplitTime" + listNum,
					Text = "",
					FontSize = 11,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					DesignFont = DordarioLabel.OSWALD_MEDIUM
				};
				Children.Add(mSpritLabel);
			}

			/// <summary>
			/// Sets the colours and opacities for a row: a grey background with white text when
			/// set, a white background with grey text and "---" when unset. The background is
			/// dimmer and the labels fainter when the target is off.
			/// </summary>
			public void ChangeView(bool aIsDate, bool aIsTargetON) {
				mIsDate = aIsDate;
				mIsTargetON = aIsTargetON;
				if(aIsDate) {
					mBackground.BackgroundColor = Color.FromRgb(92, 99, 102);
					mListNumLabel.TextColor = Color.White;
					mLapTimeLabel.TextColor = Color.White;
					mSpritLabel.TextColor = Color.White;

					if(aIsTargetON) {
						mBackground.Opacity = Alpha45;
						mListNumLabel.Opacity = Alpha100;
						mLapTimeLabel.Opacity = Alpha100;
						mSpritLabel.Opacity = Alpha100;
					} else {
						mBackground.Opacity = Alpha20;
						mListNumLabel.Opacity = Alpha30;
						mLapTimeLabel.Opacity = Alpha30;
						mSpritLabel.Opacity = Alpha30;
					}

				} else {
					mBackground.BackgroundColor = Color.White;
					mListNumLabel.TextColor = Color.FromRgb(81, 81, 84);
					mLapTimeLabel.TextColor = Color.FromRgb(81, 81, 84);
					mSpritLabel.TextColor = Color.FromRgb(81, 81, 84);
					mLapTimeLabel.Text = "---";
					mSpritLabel.Text = "---";

					if(aIsTargetON) {
						mBackground.Opacity = Alpha45;
						mListNumLabel.Opacity = Alpha20;
						mLapTimeLabel.Opacity = Alpha20;
						mSpritLabel.Opacity = Alpha20;
					} else {
						mBackground.Opacity = Alpha25;
						mListNumLabel.Opacity = Alpha20;
						mLapTimeLabel.Opacity = Alpha20;
						mSpritLabel.Opacity = Alpha20;
					}
				}
			}

			public void LayoutContent(double width, double height) {
				AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));
				AbsoluteLayout.SetLayoutBounds(mListNumLabel, new Rectangle(15, 0, 30, height));
				// The lap label spans from width − 145 to width − 80 and the split label from
				// width − 65 to width − 15, both right-aligned in their frames.
				AbsoluteLayout.SetLayoutBounds(mLapTimeLabel, new Rectangle(width - 15 - 45 - 20 - 65, 0, 65, height));
				AbsoluteLayout.SetLayoutBounds(mSpritLabel, new Rectangle(width - 15 - 50, 0, 50, height));
			}

			/// <summary>
			/// Formats seconds as H:MM'SS followed by a double quote, with minutes and seconds
			/// zero-padded to two digits. For example, 45 gives 0:00'45", 125 gives 0:02'05" and
			/// 3725 gives 1:02'05".
			/// </summary>
			string CreateTimeString(int aTime) {
				if(aTime < 60) {
					int second = aTime % 60;
					string ss = second.ToString(CULTUREINFO_US);
					return "0:" + "00" + "'" + ss.PadLeft(2, '0') + "\"";
				} else if(aTime < 3600) {
					int minute = aTime / 60;
					int second = aTime % 60;
					string mm = minute.ToString(CULTUREINFO_US);
					string ss = second.ToString(CULTUREINFO_US);
					return "0:" + mm.PadLeft(2, '0') + "'" + ss.PadLeft(2, '0') + "\"";
				} else {
					int hour = (int)(aTime / 3600);
					int minute = (int)((aTime % 3600) / 60);
					int second = (int)((aTime % 3600) % 60);
					string hh = hour.ToString(CULTUREINFO_US);
					string mm = minute.ToString(CULTUREINFO_US);
					string ss = second.ToString(CULTUREINFO_US);
					return hh + ":" + mm.PadLeft(2, '0') + "'" + ss.PadLeft(2, '0') + "\"";
				}
			}

			#region Animation
			/// <summary>
			/// Recomputes only the three labels' opacity, as the state's base alpha times the slide
			/// position. The background opacity keeps the value ChangeView set.
			/// </summary>
			void UpdateAnimation() {
				double alpha = ExchangeAlpha(mIsDate, mIsTargetON);
				alpha *= mAnimPosition;
				mListNumLabel.Opacity = alpha;
				mLapTimeLabel.Opacity = alpha;
				mSpritLabel.Opacity = alpha;
			}

			/// <summary>
			/// Base label alpha per state: 1.0 for set and on, 0.3 for set and off, 0.3 for unset
			/// and on, 0.2 for unset and off.
			/// </summary>
			private double ExchangeAlpha(bool isDate, bool enable) {
				if(isDate) {
					if(enable) {
						return 1.0;
					}
					return 0.3;
				} else {
					if(enable) {
						return 0.3;
					}
					return 0.2;
				}
			}
			#endregion
		}

		/// <summary>
		/// ターゲットタイムOFF。
		/// </summary>
		class TargetTimeOffView : DordarioCompoundControl {
			private DordarioShapeView mBackground;
			private DordarioLabel mLabel;

			private double mLabelWidth;

			public TargetTimeOffView() {
				var theme = App.Model.AppTheme();

				AutomationId = "ATButton_TargetTimeOff";

				// The background colour has alpha 148 of 255, so the rows behind the panel show
				// through, with a solid border of the same grey.
				mBackground = new DordarioShapeView {
					BackgroundColor = Xamarin.Forms.Color.FromRgba(81, 81, 84, 148),
					Color = Xamarin.Forms.Color.FromRgb(81, 81, 84),
					BorderWidth = 1,
					BorderRadius = 0,
				};
				Children.Add(mBackground);

				mLabel = new DordarioLabel {
					AutomationId = "ATLabel_TargetTimeOff",
					Text = ObvaLix.Resx.AppResources.target_time_off,
					DesignFont = DordarioLabel.OSWALD_MEDIUM,
					FontSize = 17,
					TextColor = Xamarin.Forms.Color.White,
				};
				Children.Add(mLabel);

				// 文字の大きさ計算
				mLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel) + 1;
			}

			public void LayoutContent(double width, double height) {
				AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));
				AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0.5, 0.5, mLabelWidth, 20));
				// PositionProportional makes the 0.5, 0.5 position centre the label in the panel,
				// while its width and height stay absolute.
				AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
			}
		}
		#endregion Class
	}
}
