/*
 * Builds and runs a home-screen card that shows stopwatch target times from a watch. It shows a
 * total drawn from digit images, ten rows of lap and split times, and buttons for log import,
 * settings and the stopwatch log. UpdateData stores the latest watch output in a StopWatchData
 * object, and the next OnAppearingStarted reads it to choose between the data layout and the
 * no-data layout. The transition animation methods then fade views in or out using that same
 * state, while LayoutContents places every element in absolute coordinates. Log import either
 * shows a connection-guidance overlay or starts a transfer through the shared WatchDataManager,
 * whose completion event removes the loading overlay.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;


namespace ObvaLix
{
	/// <summary>
	/// Views are registered in Elements once in InitContent and later located with FindElement in
	/// LayoutContents, so every view that receives bounds must have been added there first.
	/// </summary>
	public class HomeStopWatchCardQXGY8 : CardItem
	{
	    /// <summary>
	    /// Numbers are formatted with a fixed en-US culture so the produced strings do not depend
	    /// on the device culture; the digit-image switch in TargetTimeTotalView matches exact
	    /// strings such as "0" to "9".
	    /// </summary>
	    private static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");
	    /// <summary>
	    /// The watch is fetched from the provider at each use rather than cached, so every click
	    /// checks the watch's current type (registered or connecting) and current identifier.
	    /// </summary>
	    private readonly IWatchProvider mWatchProvider;

	    /// <summary>
	    /// Null until UpdateData runs; OnAppearingStarted treats null or Invalid data as the no-log
	    /// case, and every later read of Enable is guarded by IsNoData so the null case is never
	    /// dereferenced.
	    /// </summary>
	    private StopWatchData mStopWatchDisplayData;
		/// <summary>
		/// 目標計測時間ラベル
		/// </summary>
		private DordarioLabel mTotalLabel;
	    /// <summary>
	    /// 目標計測時間の表示部
	    /// </summary>
	    private TargetTimeTotalView mTargetTimeTotalView;
		/// <summary>
		/// 計測結果の表示部
		/// </summary>
		private TargetTimeInfoView[] mTargetTimeInfoVieList;
		/// <summary>
		/// ログインポートボタン
		/// </summary>
		private LogImportButton mLogImportButton;
	    /// <summary>
	    /// 設定するボタン
	    /// </summary>
	    private DordarioCompoundControl mSetUpButton;
	    /// <summary>
	    /// ストップウォッチログボタン
	    /// </summary>
	    private DordarioCompoundControl mSWLogButton;
	    /// <summary>
	    /// :SW情報画像ボタン
	    /// </summary>
	    private DordarioCompoundControl mSWInfoButton;
	    /// <summary>
	    /// 目標計測時間オフ
	    /// </summary>
	    private TargetTimeOffView mTargetTimeOffView;
        /// <summary>
        /// 配信データ未読み取り(GSS)
        /// </summary>
        private DordarioCompoundControl mWatchDataDiffButton;

        /// <summary>
        /// 要接続ガイダンスオーバーレイ
        /// </summary>
        private BtOnGuidanceOverlay mRequestConnectionOverlay;
	    /// <summary>
	    /// ローディングオーバーレイ
	    /// </summary>
	    private LoadingOverlay mLoadingOverlay;


	    /// <summary>
	    /// 現在表示中のストップウォッチにログ情報が存在しないかを示します
	    /// </summary>
	    private bool IsNoData { get; set; }

        /// <summary>
        /// Backing field for CardNavigation; its Owner supplies the page navigation, the navigation
        /// bar and the overlay host used by the handlers, so it must be assigned before any click,
        /// layout or appearance reaches this card.
        /// </summary>
        private CardNavigationControl mCardNavigation;
		public override CardNavigationControl CardNavigation
		{
			get { return mCardNavigation; }
			set
			{
				mCardNavigation = value;
			}
		}

		/// <summary>
		/// The tab settings are resource keys, sizes and millisecond timings; PageShowAnimDuration
		/// (1300) is also the divisor that turns the millisecond offsets in
		/// InitTransitionAnimations into fractions of the page animation.
		/// </summary>
		public HomeStopWatchCardQXGY8(IWatchProvider watchProvider)
		{
		    mWatchProvider = watchProvider;

			TabTitle = "cmn_st_navi_sw";
			TabTitleOffImage = "cmn_st_navi_sw_off";
			TabTitleWidth = 63f;
			TabTitleHeight = 12f;
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 1300;
			PageHideAnimDuration = 300;

			// Must run before LayoutContents, which looks up each view created here with
			// FindElement.
			InitContent();

            // The handler is attached to a shared singleton, so DisposeItem removes it; otherwise
            // the manager would keep this card reachable and keep calling its handler.
            mWatchDataManager.OnWatchDataTransmitCompleted += OnWatchDataTransmitCompleted;
        }

        /// <summary>
        /// A field initializer, so it is already set when the constructor body subscribes to its
        /// event above.
        /// </summary>
        private DORDARIO_Lib.WatchDataManager mWatchDataManager = WatchDataManager.Instance;

		void InitContent()
		{
			Log.Debug("", "HomeStopWatchCardQXGY8.InitContent()");

		    var theme = App.Model.AppTheme();

			// Its width is measured from this text in LayoutContents, so changing the text changes
			// the label's bounds.
			mTotalLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_Caption",
				Text = Resx.AppResources.target_time_total,
				FontSize = 15,
				TextColor = Color.FromRgb(81, 81, 84),
				DesignFont = DordarioLabel.OSWALD_MEDIUM,
			};
			// Display-only views are added with IsBehindWatch true, and the clickable controls
			// further down with false.
			Elements.Add(new CardItemElement() { View = mTotalLabel, IsBehindWatch = true });

            mTargetTimeTotalView = new TargetTimeTotalView();
		    Elements.Add(new CardItemElement() { View = mTargetTimeTotalView, IsBehindWatch = true });

			// Exactly ten rows, one per StopWatchData.ItemVal slot; UpdateDataAndLayout walks both
			// in step by index, so the two lengths must stay equal.
			mTargetTimeInfoVieList = new TargetTimeInfoView[] {
				new TargetTimeInfoView(1),
				new TargetTimeInfoView(2),
				new TargetTimeInfoView(3),
				new TargetTimeInfoView(4),
				new TargetTimeInfoView(5),
				new TargetTimeInfoView(6),
				new TargetTimeInfoView(7),
				new TargetTimeInfoView(8),
				new TargetTimeInfoView(9),
                new TargetTimeInfoView(10)
			};
			foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
			{
				Elements.Add(new CardItemElement() { View = v, IsBehindWatch = true });
			}

		    // Has no children of its own; it is a tappable area sized in LayoutContents, and it
		    // shares MSetUpButtonClicked with the settings button and the target-off view.
		    mSWInfoButton = new DordarioCompoundControl()
		    {
                AutomationId = "ATButton_SWInfo",
            };
		    mSWInfoButton.Clicked += MSetUpButtonClicked;
		    Elements.Add(new CardItemElement() { View = mSWInfoButton, IsBehindWatch = false });

			// The button measures its own label in its constructor, and LayoutContents later uses
			// the resulting LayoutWidth as the button width.
			mLogImportButton = new LogImportButton();
			mLogImportButton.Clicked += MLogImportButton_Clicked;
			Elements.Add(new CardItemElement() { View = mLogImportButton, IsBehindWatch = false });

			mSetUpButton = new DordarioCompoundControl()
			{
				AutomationId = "ATButton_SetUp",
				Children = {
					new DordarioImage(){Source="qx_sa8_btn_setup"}
				}

			};
			mSetUpButton.Clicked += MSetUpButtonClicked;
			Elements.Add(new CardItemElement() { View = mSetUpButton, IsBehindWatch = false });

		    mSWLogButton = new DordarioCompoundControl()
		    {
		        AutomationId = "ATButton_SWLog",
		        Children = {
		            new DordarioImage(){Source="qx_sa8_btn_stopwatchlog"}
		        }
		    };
			mSWLogButton.Clicked += MSWLogButton_Clicked;
			Elements.Add(new CardItemElement() { View = mSWLogButton, IsBehindWatch = false });

		    // Shown only when data exists but the target is disabled; UpdateDataAndLayout and the
		    // transition animations toggle it against mSWInfoButton.
		    mTargetTimeOffView = new TargetTimeOffView();
            mTargetTimeOffView.Clicked += MSetUpButtonClicked;
			Elements.Add(new CardItemElement() { View = mTargetTimeOffView, IsBehindWatch = false });
		}

        /// <summary>
        /// Does nothing in demo mode. For a RegisteredWatch it only shows a guidance overlay asking
        /// for a connection; for a ConnectingWatch it shows a loading overlay and asks
        /// WatchDataManager to transmit stopwatch data. Any other watch type matches neither check
        /// and nothing happens. Both overlays are kept in fields so OnWatchDataTransmitCompleted
        /// and OnDisappearingStarted can hide them later.
        /// </summary>
        private void MLogImportButton_Clicked(object sender, EventArgs e)
	    {
            if(!App.Model.IsDemoMode)
            {
                var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                analytics.ActionLogImport();
                IWatch watch = mWatchProvider.GetWatch();
                if (watch is  RegisteredWatch)
                {
                    mRequestConnectionOverlay = new BtOnGuidanceOverlay();
                    mRequestConnectionOverlay.Description = Resx.AppResources.this_operation_requires_connection_with_your_watch;
                    mRequestConnectionOverlay.WatchImageSource = "qx_gy8_dialogimage";
                    // With layout flags None the rectangle is absolute, so the overlay covers the
                    // whole navigation area at its current size; LayoutContent is called with the
                    // same size before the overlay is shown.
                    AbsoluteLayout.SetLayoutFlags(mRequestConnectionOverlay, AbsoluteLayoutFlags.None);
                    AbsoluteLayout.SetLayoutBounds(mRequestConnectionOverlay, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
                    mRequestConnectionOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                    CardNavigation.Owner.Navigation.ShowOverlay(mRequestConnectionOverlay);
                }
                else if (watch is ConnectingWatch)
                {
                    var page = CardNavigation.Owner as HomePage;
                    mLoadingOverlay = new LoadingOverlay();
                    CardNavigation.Owner.Navigation.ShowOverlay(mLoadingOverlay);
                    // The loading overlay stays up until the completion event fires or the card
                    // starts disappearing, whichever comes first.
                    mWatchDataManager.StartWatchDataTransmit(watch.Identifier, WatchData.ST);
                }
            }
        }

        /// <summary>
        /// Records the analytics action, clears IsShouldReturnHomeFromTF and opens the stopwatch
        /// settings for the current watch's identifier; three controls share this handler.
        /// </summary>
        private void MSetUpButtonClicked(object sender, EventArgs e)
	    {
	        var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
	        analytics.ActionStopwatchSetting();

	        App.Model.IsShouldReturnHomeFromTF = false;
	        CardNavigation.Owner.ShowStopWatchSettingQXSA8(mWatchProvider.GetWatch().Identifier);
	    }

	    /// <summary>
	    /// Same sequence as the settings handler, but it opens the stopwatch log for the current
	    /// watch.
	    /// </summary>
	    private void MSWLogButton_Clicked(object sender, EventArgs e)
	    {
	        var analytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
	        analytics.ActionStopwatchLog();

	        App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowStopWatchLogQXSA8(mWatchProvider.GetWatch().Identifier);
	    }

        /// <summary>
        /// Attached only to the navigation-bar button built in OnAppearingFinished and detached
        /// whenever that button is popped.
        /// </summary>
        void MWatchDataDiffButton_Clicked(object sender, EventArgs e)
        {
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowStopWatchDialogQXSA8(mWatchProvider.GetWatch().Identifier);
        }

	    //------------------------------------------------------------------------------
	    // CardItem.LayoutContents() 
	    //------------------------------------------------------------------------------
	    public override void LayoutContents(double parentWidth, double parentHeight)
	    {
            Log.Debug("", "HomeStopWatchCardQXGY8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            // The base layout runs first; the rest assigns absolute bounds, with every y position
            // shifted by NaviHeight.
            base.LayoutContents(parentWidth, parentHeight);

	        // The status bar height less 20, added to each y below; for a status bar height of 20
	        // the shift is 0.
	        var NaviHeight = (float)DordarioViewConstants.STATUS_BAR_HEIGHT - 20f;

            // Centered horizontally within a span of parentWidth but moved right by one whole
            // parentWidth, and centered vertically on y = 200; for parentWidth 375 and a watch
            // width of 200, x is 87.5 + 375 = 462.5.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2f + parentWidth,
                200f - CardNavigation.WATCH_HEIGHT / 2f,
                CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

	        // One unit is added to the measured text width before it becomes the label's width.
	        var widthT = DependencyService.Get<IDependencyUtils>().GetMeasureText(mTotalLabel) + 1f;
	        var mTotalLabelRect = new Rectangle(15f, 62f + NaviHeight, widthT, 20f);
	        FindElement(mTotalLabel).Bounds = mTotalLabelRect;

	        var mTargetTimeInfoViewTotalBounds = new Rectangle(15f, 87f + NaviHeight, 234f, 40f);
	        FindElement(mTargetTimeTotalView).Bounds = mTargetTimeInfoViewTotalBounds;
            mTargetTimeTotalView.LayoutContent(mTargetTimeInfoViewTotalBounds.Width, mTargetTimeInfoViewTotalBounds.Height);

	        // Each row is 29 high and placed every 30, leaving a 1-unit gap; listItemSpace = 29 ×
	        // 10 + 9 = 299 is the height of the whole list, and its rounded-up half is 150.
	        float mTargetTimeInfoViewHeight = 29f;
            float mTargetTimeInfoViewSpace = 30f;
			float listItemSpace = mTargetTimeInfoViewHeight * 10f + 9f;
	        float listItemSpaceHalf = (float)Math.Ceiling(listItemSpace / 2f);
	        var posY = 140f + NaviHeight;
	        float mTargetTimeInfoViewRegisterPosY = posY;
	        float pregressPosY = posY;
	        foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
	        {
	            // Rows span the full parent width; row n (counting from 0) starts at posY + 30 ×
	            // n, so the last row starts at posY + 270.
	            FindElement(v).Bounds = new Rectangle(0f, mTargetTimeInfoViewRegisterPosY, parentWidth, mTargetTimeInfoViewHeight);
	            v.LayoutContent(parentWidth, mTargetTimeInfoViewHeight);
	            mTargetTimeInfoViewRegisterPosY += mTargetTimeInfoViewSpace;
	        }

           
            
	        var iconWidth = 80f;
	        // btnW is an x position of parentWidth − 150, e.g. 225 for a width of 375; the 80 ×
	        // 300 info area starts one unit above the top of the list.
	        var btnW = parentWidth - 15f - 45f - 20f - 60f - 10f;
	        var btnH = 139f + NaviHeight;
            Rectangle mSWInfoButtonRect = new Rectangle(btnW, btnH, iconWidth, 300f);
	        FindElement(mSWInfoButton).Bounds = mSWInfoButtonRect;

            // The 290-wide target-off box is centered horizontally, and its y of posY + 150 − 25
            // centers its 50-unit height on the middle of the 299-unit list.
            var targetTimeOffViewWidth = (parentWidth - 290f) / 2f;
		    var targetTimeOffViewBoundsY = posY + listItemSpaceHalf - 25f;
		    var boundsTargetTimeOffView = new Rectangle(targetTimeOffViewWidth, targetTimeOffViewBoundsY, 290f, 50f);
		    FindElement(mTargetTimeOffView).Bounds = boundsTargetTimeOffView;
		    mTargetTimeOffView.LayoutContent(boundsTargetTimeOffView.Width, boundsTargetTimeOffView.Height);

            // The bottom buttons are placed up from parentHeight: the import button sits at
            // parentHeight − 115 with the width it measured for itself, e.g. 552 for a height of
            // 667.
            pregressPosY = (float)(parentHeight - 40f - 50f - 25f);
		    var mLogImportButtonBounds = new Rectangle(
				15f, pregressPosY, mLogImportButton.LayoutWidth, 25f);
			FindElement(mLogImportButton).Bounds = mLogImportButtonBounds;
			mLogImportButton.LayoutContent(mLogImportButtonBounds.Width, mLogImportButtonBounds.Height);

	        // The 82-wide settings button sits at parentHeight − 117, right-aligned with a 15
	        // margin; the 170-wide log button goes 35 lower at parentHeight − 82. For a height of
	        // 667 these are 550 and 585.
	        pregressPosY = (float)(parentHeight - 40f - 22f - 20f - 15f - 20f);
	        var mSetUpButtonBounds = new Rectangle(
				parentWidth - 15f - 82f, pregressPosY,
				82f, 20f);
	        FindElement(mSetUpButton).Bounds = mSetUpButtonBounds;

	        pregressPosY += 35f;
	        var mSWLogButtonRect = new Rectangle(
				parentWidth - 15f - 170f, pregressPosY,
				170f, 20f);
	        FindElement(mSWLogButton).Bounds = mSWLogButtonRect;
        }

        /// <summary>
        /// Chooses the presentation each time the card starts to appear, using whatever UpdateData
        /// last stored. IsNoData is set here, before the animations are built, and the animations
        /// rely on it to avoid reading Enable from a null data object.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeStopWatchCardQXGY8.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            var navigationControl = CardNavigation as CardNavigationControlQXGY8;

			// Hides the shared watch view while this card is shown.
			CardNavigation.WatchView.Opacity = 0f;

		    // True when UpdateData has never run or the watch reported its stopwatch data as
		    // invalid.
		    IsNoData = mStopWatchDisplayData == null || mStopWatchDisplayData.Invalid;
			if (!IsNoData)
				UpdateDataAndLayout(isPageTransition);
			else
				UpdateDataAndLayoutForNoLog(isPageTransition);

            // The background flag exists only on CardNavigationControlQXGY8. It is turned on only
            // when the stored data differs from the watch and the watch is a ConnectingWatch;
            // otherwise it is turned off.
            if(navigationControl != null)
            {
                IWatch watch = mWatchProvider.GetWatch();
                bool connected = watch is ConnectingWatch;

                navigationControl.IsVisibleNavigationBarBackground = mStopWatchDisplayData != null && mStopWatchDisplayData.IsWatchDataDiff && connected;
            }
        }

        /// <summary>
        /// Pops any title button left from an earlier appearance before deciding again.
        /// PushTitleView and PopTitleView stay paired through mWatchDataDiffButton being non-null,
        /// so this card never has more than one pushed title view.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeStopWatchCardQXGY8.OnAppearingFinished()");

            base.OnAppearingFinished();

            var navigationControl = CardNavigation as CardNavigationControlQXGY8;

            if (mWatchDataDiffButton != null)
            {
                mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
                CardNavigation.Owner.NavigationBar.PopTitleView();
                mWatchDataDiffButton = null;
            }

            IWatch watch = mWatchProvider.GetWatch();
            bool connected = watch is ConnectingWatch;

            // Same condition as the navigation-bar background in OnAppearingStarted, rechecked
            // with the watch's current state.
            if (mStopWatchDisplayData != null && mStopWatchDisplayData.IsWatchDataDiff && connected)
            {
                var descriptionLabel = new DordarioLabel
                {
                    Text = Resx.AppResources.watch_edit_data_available,
                    FontSize = 12f,
                    TextColor = Color.FromHex("#ED2A1D"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The label is centered proportionally inside the button, 30 wider than its
                // measured text and 42 high.
                var width = DependencyService.Get<IDependencyUtils>().GetMeasureText(descriptionLabel);
                AbsoluteLayout.SetLayoutFlags(descriptionLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(descriptionLabel, new Rectangle(0.5f, 0.5f, width + 30, 42));


                mWatchDataDiffButton = new DordarioCompoundControl
                {
                    AutomationId = "ATButton_WatchDataDiff",
                    Children = {
                        descriptionLabel
                    }
                };
                mWatchDataDiffButton.Clicked += MWatchDataDiffButton_Clicked;
                Elements.Add(new CardItemElement() { View = mWatchDataDiffButton, IsBehindWatch = false });
                CardNavigation.Owner.NavigationBar.PushTitleView(mWatchDataDiffButton);
            }
        }

		/// <summary>
		/// Copies the watch's stopwatch output into a new StopWatchData, replacing the previous
		/// one; nothing on screen changes until the next OnAppearingStarted reads it. The argument
		/// and its StopwatchData are dereferenced with no null check. Each ItemVal slot holds a
		/// cumulative split time from AppModel.ParseTime, which the row views format as seconds.
		/// </summary>
		public void UpdateData(SyvoVik.StepTracker.Native.WatchIFReceptorOutput watchIFReceptorOutput)
		{
			var st = watchIFReceptorOutput.StopwatchData;

			mStopWatchDisplayData = new StopWatchData();
			mStopWatchDisplayData.ItemVal[0] = AppModel.ParseTime(st.Item1Val);
			mStopWatchDisplayData.ItemVal[1] = AppModel.ParseTime(st.Item2Val);
			mStopWatchDisplayData.ItemVal[2] = AppModel.ParseTime(st.Item3Val);
			mStopWatchDisplayData.ItemVal[3] = AppModel.ParseTime(st.Item4Val);
			mStopWatchDisplayData.ItemVal[4] = AppModel.ParseTime(st.Item5Val);
			mStopWatchDisplayData.ItemVal[5] = AppModel.ParseTime(st.Item6Val);
			mStopWatchDisplayData.ItemVal[6] = AppModel.ParseTime(st.Item7Val);
			mStopWatchDisplayData.ItemVal[7] = AppModel.ParseTime(st.Item8Val);
			mStopWatchDisplayData.ItemVal[8] = AppModel.ParseTime(st.Item9Val);
			mStopWatchDisplayData.ItemVal[9] = AppModel.ParseTime(st.Item10Val);

            mStopWatchDisplayData.TotalTime = AppModel.ParseTime(st.TotalTime);

            mStopWatchDisplayData.IsWatchDataDiff = watchIFReceptorOutput.IsWatchDataDiffStopWatch;

            // Invalid makes OnAppearingStarted use the no-log layout; Enable chooses between the
            // normal target display and the dimmed one.
            mStopWatchDisplayData.Invalid = st.Invalid;

            mStopWatchDisplayData.Enable = st.Enable;
        }

	    //------------------------------------------------------------------------------
	    // CardItem.UpdateDisplayed()
	    //------------------------------------------------------------------------------
	    public void UpdateDisplayed(bool isDisplayed)
	    {
	    }

	    /// <summary>
	    /// Applies stored data when IsNoData is false. A negative total is shown as 0, and the
	    /// total view drops to 0.3 opacity when the target is disabled, the same value
	    /// TotalViewExchangeAlpha returns for that case.
	    /// </summary>
	    private void UpdateDataAndLayout(bool isDisplayed)
	    {
            mTargetTimeTotalView.TargetTimeTotal = mStopWatchDisplayData.TotalTime >= 0 ? (int)mStopWatchDisplayData.TotalTime : 0;
		    mTargetTimeTotalView.Opacity = mStopWatchDisplayData.Enable ? 1f : 0.3f;
            mTargetTimeTotalView.LayoutContent(mTargetTimeTotalView.Width, mTargetTimeTotalView.Height);

	        // Each row's lap is its cumulative split minus the last split that was set. A
	        // difference of zero or less marks the row as not set and leaves the reference
	        // unchanged. Example: ItemVal 60, 150, 0, … gives row 1 lap 60, row 2 lap 90 (split
	        // 150), and rows 3 onward a difference of −150, shown as "---".
	        int ix = 0;
	        long temp = 0;
	        foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
	        {
	            var t = mStopWatchDisplayData.ItemVal[ix];
	            int s = (int)(t - temp);
	            bool isNoSetting = s <= 0;
	            // ChangeView must come before the two setters, because they read the mIsDate flag
	            // it stores to choose between a formatted time and "---".
	            v.ChangeView(!isNoSetting, mStopWatchDisplayData.Enable);
	            v.SpritTime = (int)t;
	            v.LapTime = s;
	            if (!isNoSetting)
	            {
	                temp = t;
	            }

	            ix++;
	        }
            
	        // Enabled data shows the info area and hides the target-off view; disabled data does
	        // the reverse, using both visibility and opacity.
	        if (mStopWatchDisplayData.Enable)
	        {
	            mSWInfoButton.IsVisible = true;
	            mSWInfoButton.Opacity = 1;
	            mTargetTimeOffView.IsVisible = false;
	            mTargetTimeOffView.Opacity = 0;
	        }
	        else
	        {
	            mSWInfoButton.IsVisible = false;
	            mSWInfoButton.Opacity = 0;
	            mTargetTimeOffView.IsVisible = true;
	            mTargetTimeOffView.Opacity = 1;
	        }
            
	    }

	    /// <summary>
	    /// Resets every row to the unset look with the target treated as on, shows a total of 0 at
	    /// full opacity, and shows the info area instead of the target-off view. The −1 setters
	    /// format text with the row's previous flag, but ChangeView(false, …) then overwrites both
	    /// labels with "---".
	    /// </summary>
	    private void UpdateDataAndLayoutForNoLog(bool isDisplayed)
	    {
            mTargetTimeTotalView.TargetTimeTotal = 0;
	        mTargetTimeTotalView.Opacity = 1f;
            mTargetTimeTotalView.LayoutContent(mTargetTimeTotalView.Width, mTargetTimeTotalView.Height);

	        foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
	        {
	            v.LapTime = -1;
	            v.SpritTime = -1;
	            v.ChangeView(false, true);
	        }

	        mSWInfoButton.IsVisible = true;
	        mSWInfoButton.Opacity = 1;
	        mTargetTimeOffView.IsVisible = false;
	        mTargetTimeOffView.Opacity = 0;
	    }

        //------------------------------------------------------------------------------
        // DisposeItem()
        //------------------------------------------------------------------------------
        protected override void DisposeItem()
        {
            // Each handler attached in InitContent is detached before its view reference is
            // dropped; MSetUpButtonClicked is removed from all three controls that share it.
            mTotalLabel = null;
            mTargetTimeTotalView = null;
            mTargetTimeInfoVieList = null;
            mLogImportButton.Clicked -= MLogImportButton_Clicked;
            mLogImportButton = null;
            mSetUpButton.Clicked -= MSetUpButtonClicked;
            mSetUpButton = null;
            mSWLogButton.Clicked -= MSWLogButton_Clicked;
            mSWLogButton = null;
            mSWInfoButton.Clicked -= MSetUpButtonClicked;
            mSWInfoButton = null;
            mTargetTimeOffView.Clicked -= MSetUpButtonClicked;
            mTargetTimeOffView = null;

            // Detaches from the singleton manager so its completion event no longer reaches this
            // card.
            mWatchDataManager.OnWatchDataTransmitCompleted -= OnWatchDataTransmitCompleted;

            base.DisposeItem();
        }

        /// <summary>
        /// Hides the loading overlay whether the transfer succeeded or failed; if
        /// OnDisappearingStarted already hid it, the field is null and nothing happens.
        /// </summary>
        void OnWatchDataTransmitCompleted(object sender, OnWatchDataTransmitCompletedEventArgs args)
        {
            Log.Debug("", "AppModel#OnWatchDataTransmitCompleted");

            var param = args.Success;

            if (mLoadingOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }

        }

        /// <summary>
        /// Takes down everything this card placed on shared UI before the base handling runs: the
        /// title-bar button, the loading overlay and the guidance overlay. Clearing each field
        /// keeps the other paths from hiding or popping the same item twice.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeStopWatchCardQXGY8.OnDisappearingStarted({0})", isPageTransition);

            if (mWatchDataDiffButton != null)
            {
                mWatchDataDiffButton.Clicked -= MWatchDataDiffButton_Clicked;
                CardNavigation.Owner.NavigationBar.PopTitleView();
                mWatchDataDiffButton = null;
            }

            if (mLoadingOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }

            if (mRequestConnectionOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mRequestConnectionOverlay);
                mRequestConnectionOverlay = null;
            }

            base.OnDisappearingStarted(isPageTransition);
        }

	    //------------------------------------------------------------------------------
	    // TransitionAnimations()
	    //------------------------------------------------------------------------------
	    public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			// Builds the page animations for appearing or disappearing. Offsets are written in
			// milliseconds and divided by PageShowAnimDuration, so 300f / duration is about 0.23
			// of the page animation. In each CardAnimation the first trailing action sets the
			// views to the from value and the second to the to value.
			Log.Debug("", "HomeStopWatchCardQXGY8.TransitionAnimations({0})", willAppear);

			base.InitTransitionAnimations(willAppear, aAnimate);

			// These four views fade together; the total view and the rows are handled separately
			// because their final opacity depends on the data.
			View[] contentEnableViews = { mTotalLabel, mLogImportButton, mSetUpButton, mSWLogButton };
			double duration = ((double)PageShowAnimDuration);

			if (willAppear)
			{
				// Fades the shared views, the total view and the rows from 0 to 1 within the first
				// 300 ms; the staggered animation below also drives the rows' opacity and
				// position.
				CardAnimation anim = new CardAnimation(0.0f, 300f / duration, o =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = o;
					}

				    // When data exists with the target disabled, the total view fades only up to
				    // 0.3 instead of 1.
				    if (!IsNoData)
				    {
				        mTargetTimeTotalView.Opacity = mStopWatchDisplayData.Enable ? o : o*0.3f;
				    }
				    else
				    {
				        mTargetTimeTotalView.Opacity = o;
				    }
				    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = o;
					}
				}, 0.0f, 1.0f, null, () =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = 0f;
					}
				    mTargetTimeTotalView.Opacity = 0;
                    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = 0f;
						// Position 0 in the start state keeps each row's labels at zero opacity
						// until the staggered animation advances them.
						v.AnimPosition = 0f;
					}
				}, () =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = 1f;
					}
                    mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(!IsNoData, !IsNoData && mStopWatchDisplayData.Enable);
                    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = 1f;
					}
				}, false);
				AddPageCardAnimation(anim);

				// Staggers the rows between 200 and 800 ms: the callback receives t from 0 to 600,
				// row i starts at t = 60 × i and reaches position 1 after 150 more. At t = 200,
				// row 3 (i = 2) has ti = 80 and position 80/150 ≈ 0.53; row 10 starts at 540 and
				// reaches only 0.4 before the end action sets every row to 1.
				var liastAnim = new CardAnimation(200f / duration, 800f / duration, t =>
				{
					for (int i = 0; i < mTargetTimeInfoVieList.Length; i++)
					{
						double ti = t - (60 * i);
						if (ti >= 0)
						{
							double aniTime = Math.Min(1, ((double)ti) / 150f);
							mTargetTimeInfoVieList[i].AnimPosition = aniTime;
							mTargetTimeInfoVieList[i].Opacity = t;
						}
					}
				}, 0.0f, 600.0f, null, () =>
				{
					foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.AnimPosition = 0;
						v.Opacity = 0f;
					}
				}, () =>
				{
					foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.AnimPosition = 1f;
						v.Opacity = 1f;
					}
				}, false);
				AddPageCardAnimation(liastAnim);

				// The target-off view fades in only when data exists with the target disabled,
				// from 1000 to 1300 ms, after the rows have finished.
				if (!IsNoData && !mStopWatchDisplayData.Enable)
				{
					CardAnimation anim2 = new CardAnimation(1000f / duration, 1300f / duration, t =>
					{
					    mTargetTimeOffView.Opacity = t;
					}, 0f, 300f, null, () =>
					{
					    mTargetTimeOffView.Opacity = 0f;
					}, () =>
					{
					    mTargetTimeOffView.Opacity = 1f;
					}, false);
					AddPageCardAnimation(anim2);
				}
			}
			else
			{
				// Disappearing fades the same views from 1 to 0 over the whole page animation
				// window; the start action restores full opacity and full row position first.
				CardAnimation anim = new CardAnimation(0.0f, 1f, o =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = o;
					}

                    if (!IsNoData)
                    {
                        mTargetTimeTotalView.Opacity = mStopWatchDisplayData.Enable ? o : o*0.3f;
                    }
				    else
				    {
				        mTargetTimeTotalView.Opacity = o;
				    }
                    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = o;
					}
				}, 1.0f, 0.0f, null, () =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = 1f;
					}
				    mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(!IsNoData, !IsNoData && mStopWatchDisplayData.Enable);
                    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = 1f;
						v.AnimPosition = 1f;
					}
				}, () =>
				{
					foreach (View v in contentEnableViews)
					{
						v.Opacity = 0f;
					}
				    mTargetTimeTotalView.Opacity = 0;
                    foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
					{
						v.Opacity = 0f;
					}
				}, false);
				AddPageCardAnimation(anim);

				// Fades the target-off view out over the whole window, under the same
				// data-and-disabled condition used when appearing.
				if (!IsNoData && !mStopWatchDisplayData.Enable)
				{
					CardAnimation anim2 = new CardAnimation(0f / duration, 1f, t =>
					{
					    mTargetTimeOffView.Opacity = t;
					}, 1f, 0f, null, () =>
					{
					    mTargetTimeOffView.Opacity = 1f;
					}, () =>
					{
					    mTargetTimeOffView.Opacity = 0f;
					}, false);
					AddPageCardAnimation(anim2);
				}
			}

		}

		/// <summary>
		/// After an appearing transition, sets every content view to its final opacity and every
		/// row to full position, whatever point the animations reached.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
				View[] contentEnableViews = { mTotalLabel, mLogImportButton, mSetUpButton, mSWLogButton };
				foreach (View v in contentEnableViews)
				{
					v.Opacity = 1f;
				}

			    mTargetTimeTotalView.Opacity = TotalViewExchangeAlpha(!IsNoData, !IsNoData && mStopWatchDisplayData.Enable);
                foreach (TargetTimeInfoView v in mTargetTimeInfoVieList)
				{
					v.Opacity = 1f;
					v.AnimPosition = 1f;
				}
			}
		}

	    /// <summary>
	    /// Final opacity of the total view: 0.3 only when data exists with the target disabled,
	    /// otherwise 1. Callers pass !IsNoData &amp;&amp; Enable as the second argument, so the
	    /// &amp;&amp; short-circuit never reads Enable from a null data object.
	    /// </summary>
	    private double TotalViewExchangeAlpha(bool isDate, bool enable)
	    {
	        if (isDate)
	        {
	            if (enable) return 1f;
                return 0.3f;
	        }
	        return 1f;
	    }

		//------------------------------------------------------------------------------
		// OnAnimationAborted()
		//------------------------------------------------------------------------------
		public override void OnAnimationAborted(string name)
		{
			Log.Debug("", "HomeStopWatchCardQXGY8.OnAnimationAborted({0})", name);
			// Only logs the animation name and passes it on to the base class.
			base.OnAnimationAborted(name);
		}


		/// <summary>
		/// ログインポートボタンのビュー定義
		/// </summary>
		private class LogImportButton : DordarioCompoundControl
		{
			private DordarioShapeView mBackground;
			private DordarioImage mImage;
			private DordarioLabel mLabel;
		    private double mLabelWidth;

		    /// <summary>
		    /// Computed once in the constructor from the measured label, and used as the button
		    /// width in LayoutContents.
		    /// </summary>
		    public double LayoutWidth { get; private set; }

			public LogImportButton()
			{
				var theme = App.Model.AppTheme();

				AutomationId = "ATButton_LogImport";

				mBackground = new DordarioShapeView() { BackgroundColor = Color.Transparent, Color = Color.FromRgb(237, 42, 29), BorderWidth = 1.0f, BorderRadius = 0f };
				Children.Add(mBackground);

				mImage = new DordarioImage() { Source = "qx_sa8_btn_import" };
				Children.Add(mImage);

				mLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_LogImport",
					Text = Resx.AppResources.sa8_log_import,
                    DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                    FontSize = 12,
					TextColor = Color.FromRgb(237, 42, 29)
				};
				Children.Add(mLabel);

				mLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel) + 1f;

                // 31 is the label's x offset and 10 the right padding, so a label measured at 80
                // gives a width of 121.
                LayoutWidth = 31f + mLabelWidth + 10;
			}


			public void LayoutContent(double width, double height)
			{
				// The background fills the button; the image and label use PositionProportional,
				// so their y of 0.5 centers them vertically while their widths and heights stay
				// absolute.
				AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));

				AbsoluteLayout.SetLayoutBounds(mImage, new Rectangle(10f, 0.5, 15f, 11f));
				AbsoluteLayout.SetLayoutFlags(mImage, AbsoluteLayoutFlags.PositionProportional);

				AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(31f, 0.5, mLabelWidth, 12f));
				AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
			}
		}

		/// <summary>
		/// ストップウォッチの記録を管理するクラス
		/// </summary>
		private class StopWatchData
		{
		    /// <summary>
		    /// Copied from the receptor output; it controls both the navigation-bar background and
		    /// the title-bar button.
		    /// </summary>
		    public bool IsWatchDataDiff;

            /// <summary>
            /// 開始した時からの全計測時間
            /// </summary>
            public long TotalTime;

            /// <summary>
            /// 目標計測時間が有効かを示す
            /// </summary>
            public bool Enable;

		    /// <summary>
		    /// Copied from the watch output; when true the card uses the no-log layout even though
		    /// data was received.
		    /// </summary>
		    public bool Invalid;

		    /// <summary>
			/// 各番号でのスプリットタイム
			/// </summary>
			public long[] ItemVal = new long[10];
		}

		/// <summary>
		/// 目標記録タイムの表示部
		/// </summary>
        private class TargetTimeTotalView : AbsoluteLayout
		{
			AbsoluteLayout mTargetTimeView;
			/// <summary>
			/// Starts at −1 so the first assignment, including 0, always builds the digit view.
			/// </summary>
			private int mTargetTimeTotal = -1;
			/// <summary>
			/// Write-only. A negative value is stored as 0, and the children are cleared and
			/// rebuilt only when the value changes, so repeating the same total leaves the view as
			/// it is.
			/// </summary>
			public int TargetTimeTotal
			{
				set
				{
					int num = value;
					if (num < 0) num = 0;
					if (mTargetTimeTotal != num)
					{
						this.Children.Clear();
						mTargetTimeTotal = num;
						string[] list = CreateIntervalNumList(mTargetTimeTotal);
						this.Children.Add(CreateNumberView(list));
					}
				}
			}

			public TargetTimeTotalView() : base()
			{
				mTargetTimeView = new AbsoluteLayout();
			}

            /// <summary>
            /// Places digit images side by side, moving x by each image's width: 23 for most
            /// digits, 18 for "1", 16 for the colon and the single quote, and 18 for the default
            /// glyph. Any entry that is not a digit, ":" or "'", such as "dq" or null, draws the
            /// double-quote image. For 0,0,:,0,1,',1,5,dq the total width is 178.
            /// </summary>
            private AbsoluteLayout CreateNumberView(string[] aNumberList)
		    {
                var nv = new AbsoluteLayout();

		        int ofx = 0;
		        foreach (var s in aNumberList)
		        {
		            DordarioImage img;
		            switch (s)
		            {
                        case "0":
                            img = new DordarioImage() { Source = "qx_sa8_number_00" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
                            break;
                        case "1":
                            img = new DordarioImage() { Source = "qx_sa8_number_01" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 18f, 40f));
                            nv.Children.Add(img);
                            ofx += 18;
		                    break;
                        case "2":
                            img = new DordarioImage() { Source = "qx_sa8_number_02" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "3":
                            img = new DordarioImage() { Source = "qx_sa8_number_03" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "4":
                            img = new DordarioImage() { Source = "qx_sa8_number_04" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "5":
                            img = new DordarioImage() { Source = "qx_sa8_number_05" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "6":
                            img = new DordarioImage() { Source = "qx_sa8_number_06" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "7":
                            img = new DordarioImage() { Source = "qx_sa8_number_07" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "8":
                            img = new DordarioImage() { Source = "qx_sa8_number_08" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case "9":
                            img = new DordarioImage() { Source = "qx_sa8_number_09" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 23f, 40f));
                            nv.Children.Add(img);
                            ofx += 23;
		                    break;
                        case ":":
                            img = new DordarioImage() { Source = "qx_sa8_number_colon" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 16f, 40f));
                            nv.Children.Add(img);
                            ofx += 16;
		                    break;
                        case "'":
                            img = new DordarioImage() { Source = "qx_sa8_number_quart" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 16f, 40f));
                            nv.Children.Add(img);
                            ofx += 16;
		                    break;
                        default:
                            img = new DordarioImage() { Source = "qx_sa8_number_doublequart" };
                            AbsoluteLayout.SetLayoutBounds(img, new Rectangle(ofx, 0f, 18f, 40f));
                            nv.Children.Add(img);
                            ofx += 18;
		                    break;
		            }
		        }

		        return nv;
		    }

            /// <summary>
            /// Splits seconds into nine symbols in the form HH:MM'SS", with the hours fixed at "00"
            /// below 3600. For example, 75 gives 0,0,:,0,1,',1,5,dq, and 3725 gives 0,1,:,0,2,',0,5
            /// followed by a final slot left null, which CreateNumberView draws the same as "dq".
            /// </summary>
            private string[] CreateIntervalNumList(int aTargetTime)
		    {
                string[] numlist = new string[9];

                if(aTargetTime < 60)
		        {
		            numlist[8] = "dq";
                    numlist[7] = (aTargetTime % 10).ToString(CULTUREINFO_US);
                    numlist[6] = (aTargetTime / 10).ToString(CULTUREINFO_US);
                    numlist[5] = "\'";
                    numlist[4] = "0";
                    numlist[3] = "0";
                    numlist[2] = ":";
                    numlist[1] = "0";
                    numlist[0] = "0";
		        }
                else if(aTargetTime < 3600)
		        {
                    int m = (aTargetTime / 60);
                    int s = (aTargetTime % 60);
                    numlist[8] = "dq";
                    numlist[7] = (s % 10).ToString(CULTUREINFO_US);
                    numlist[6] = (s / 10).ToString(CULTUREINFO_US);
                    numlist[5] = "\'";
                    numlist[4] = (m % 10).ToString(CULTUREINFO_US);
                    numlist[3] = (m / 10).ToString(CULTUREINFO_US);
                    numlist[2] = ":";
                    numlist[1] = "0";
                    numlist[0] = "0";
		        }
                else
		        {
                    int h = (aTargetTime / 3600);
                    int m = (aTargetTime % 3600) / 60;
                    int s = (aTargetTime % 3600) % 60;
                    numlist[0] = "dq";
                    numlist[7] = (s % 10).ToString(CULTUREINFO_US);
                    numlist[6] = (s / 10).ToString(CULTUREINFO_US);
                    numlist[5] = "\'";
                    numlist[4] = (m % 10).ToString(CULTUREINFO_US);
                    numlist[3] = (m / 10).ToString(CULTUREINFO_US);
                    numlist[2] = ":";
                    numlist[1] = (h % 10).ToString(CULTUREINFO_US);
                    numlist[0] = (h / 10).ToString(CULTUREINFO_US);
		        }
                return numlist;
		    }

            public void LayoutContent(double width, double height)
			{
				AbsoluteLayout.SetLayoutBounds(mTargetTimeView, new Rectangle(0, 0, width, height));
			}
		}

		/// <summary>
		/// 各項目の表示部
		/// </summary>
        private class TargetTimeInfoView : AbsoluteLayout
		{
		    /// <summary>
		    /// The last values passed to the LapTime and SplitTime setters; the labels hold the
		    /// formatted text.
		    /// </summary>
		    int mLapTime;
		    int mSpritTime;

		    /// <summary>
		    /// Opacity levels chosen in ChangeView from the row's set and target flags.
		    /// </summary>
		    static readonly double Alpha20 = 0.20d;
		    static readonly double Alpha25 = 0.25d;
		    static readonly double Alpha30 = 0.30d;
            static readonly double Alpha45 = 0.45d;
            static readonly double Alpha100 = 1.00d;

            public BoxView mBackground;
            public DordarioLabel mListNumLabel;
            public DordarioLabel mLapTimeLabel;
            public DordarioLabel mSpritLabel;

			/// <summary>
			/// Write-only; shows a formatted time only while ChangeView has marked the row as set,
			/// otherwise "---".
			/// </summary>
			public int LapTime
			{
				set
				{
                    mLapTime = value;
                    mLapTimeLabel.Text = mIsDate ? CreateTimeString(mLapTime) : "---";
				}
			}
			public int SpritTime
			{
				set
				{
                    mSpritTime = value;
                    mSpritLabel.Text = mIsDate ? CreateTimeString(mSpritTime) : "---";
				}
			}

			/// <summary>
			/// Both start true, so a row formats times until ChangeView is first called.
			/// </summary>
			private bool mIsDate = true;
		    private bool mIsTargetON = true;

			/// <summary>
			/// aListNum is both the visible row number and the suffix of each label's AutomationId,
			/// e.g. 3 gives ATLabel_LapTime3.
			/// </summary>
			public TargetTimeInfoView(int aListNum) : base()
			{
				var listnum = aListNum.ToString(CULTUREINFO_US);
                mBackground = new BoxView();
				Children.Add(mBackground);

				mListNumLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_Number" + listnum,
					Text = listnum,
                    FontSize = 19,
				    VerticalTextAlignment = TextAlignment.Center,
                    DesignFont = DordarioLabel.OSWALD_MEDIUM,
                };
				Children.Add(mListNumLabel);

				mLapTimeLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_LapTime" + listnum,
					Text = "",
					FontSize = 15f,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					DesignFont = DordarioLabel.OSWALD_DEMIBOLD,
				};
				Children.Add(mLapTimeLabel);

				mSpritLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_SplitTime" + listnum,
					Text = "",
					FontSize = 11,
					HorizontalTextAlignment = TextAlignment.End,
					VerticalTextAlignment = TextAlignment.Center,
					DesignFont = DordarioLabel.OSWALD_MEDIUM,
				};
				Children.Add(mSpritLabel);
			}


			/// <summary>
			/// Stores the set and target flags that the text setters and UpdateAnimation read, then
			/// sets colors and opacities. A set row gets a dark background with white text, and an
			/// unset row a white background with grey "---" text. A disabled target lowers the
			/// opacities.
			/// </summary>
			public void ChangeView(bool aIsDate, bool aIsTargetON)
			{
			    mIsDate = aIsDate;
			    mIsTargetON = aIsTargetON;
			    if (aIsDate)
			    {
			        mBackground.BackgroundColor = Color.FromRgb(92, 99, 102);
			        mListNumLabel.TextColor = Color.White;
			        mLapTimeLabel.TextColor = Color.White;
			        mSpritLabel.TextColor = Color.White;
			        if (aIsTargetON)
			        {
			            mBackground.Opacity = Alpha45;
			            mListNumLabel.Opacity = Alpha100;
			            mLapTimeLabel.Opacity = Alpha100;
			            mSpritLabel.Opacity = Alpha100;
			        }
			        else
			        {
			            mBackground.Opacity = Alpha20;
			            mListNumLabel.Opacity = Alpha30;
			            mLapTimeLabel.Opacity = Alpha30;
			            mSpritLabel.Opacity = Alpha30;
			        }
			    }
			    else
			    {
			        mBackground.BackgroundColor = Color.White;
			        mListNumLabel.TextColor = Color.FromRgb(81, 81, 84);
			        mLapTimeLabel.TextColor = Color.FromRgb(81, 81, 84);
			        mSpritLabel.TextColor = Color.FromRgb(81, 81, 84);
			        mLapTimeLabel.Text = "---";
			        mSpritLabel.Text = "---";
			        if (aIsTargetON)
			        {
			            mBackground.Opacity = Alpha45;
			            mListNumLabel.Opacity = Alpha20;
			            mLapTimeLabel.Opacity = Alpha20;
			            mSpritLabel.Opacity = Alpha20;
			        }
			        else
			        {
			            mBackground.Opacity = Alpha25;
			            mListNumLabel.Opacity = Alpha20;
			            mLapTimeLabel.Opacity = Alpha20;
			            mSpritLabel.Opacity = Alpha20;
			        }
			    }
			}

			/// <summary>
			/// The number sits 15 from the left; the split label is right-aligned and ends 15 from
			/// the right edge, and the 65-wide lap label ends 80 from it. For a width of 375 the
			/// lap label spans 230–295 and the split label 310–360.
			/// </summary>
			public void LayoutContent(double width, double height)
			{
				AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));
                AbsoluteLayout.SetLayoutBounds(mListNumLabel, new Rectangle(15f, 0, 30f, height));
                AbsoluteLayout.SetLayoutBounds(mLapTimeLabel, new Rectangle(width - 15f - 45f - 20f - 65f, 0, 65f, height));
                AbsoluteLayout.SetLayoutBounds(mSpritLabel, new Rectangle(width - 15f - 50f, 0, 50f, height));
			}

            /// <summary>
            /// Formats seconds as H:MM'SS", padding minutes and seconds to two digits and leaving
            /// hours unpadded: 45 gives 0:00'45", 75 gives 0:01'15", and 3725 gives 1:02'05".
            /// </summary>
            private string CreateTimeString(int aTime)
		    {
                if (aTime < 60)
                {
                    int s=aTime%60;
                    var str = s.ToString(CULTUREINFO_US);
                    return "0:00'"+str.PadLeft(2, '0')+"\"";
                }
                else if (aTime<3600)
                {
                    int m = aTime/60;
                    int s = aTime%60;
                    var str = m.ToString(CULTUREINFO_US);
                    var str2 = s.ToString(CULTUREINFO_US);
                    return "0:" + str.PadLeft(2, '0') + "\'" + str2.PadLeft(2, '0') + "\"";
                } else {
                    int h = aTime/3600;
                    int m = aTime %3600/60;
                    int s = aTime%3600%60;
                    var str = h.ToString(CULTUREINFO_US);
                    var str2 = m.ToString(CULTUREINFO_US);
                    var str3 = s.ToString(CULTUREINFO_US);
                    return str + ":" + str2.PadLeft(2, '0') + "\'" + str3.PadLeft(2, '0') + "\"";
                }
            }

		    /// <summary>
		    /// Starts at 1 so row labels are fully shown unless an animation sets a smaller
		    /// position.
		    /// </summary>
		    double mAnimPosition = 1f;

		    /// <summary>
		    /// Write-only; clamps the value to 0–1 before reapplying label opacity, so 1.2 becomes
		    /// 1 and −0.5 becomes 0.
		    /// </summary>
		    public double AnimPosition
		    {
		        set {
		            mAnimPosition = Math.Max(0, Math.Min(1f, value));
		            UpdateAnimation();
		        }
		    }

		    /// <summary>
		    /// Label opacity is the row's base alpha times the position; a set row with the target
		    /// off at position 0.5 gets 0.3 × 0.5 = 0.15. The background keeps the opacity
		    /// ChangeView gave it.
		    /// </summary>
		    private void UpdateAnimation()
		    {
		        var alpha = ExchangeAlpha(mIsDate, mIsTargetON);
                alpha *= mAnimPosition;
                mListNumLabel.Opacity = alpha;
                mLapTimeLabel.Opacity = alpha;
                mSpritLabel.Opacity = alpha;
		    }

		    /// <summary>
		    /// Base label alpha: set rows get 1 with the target on and 0.3 with it off, unset rows
		    /// 0.3 and 0.2.
		    /// </summary>
		    double ExchangeAlpha(bool isDate, bool enable)
		    {
		        if (isDate)
		        {
		            return enable ? 1f : 0.3f;
		        }
		        return enable ? 0.3f : 0.2f;
		    }
		}


        /// <summary>
        /// 目標計測時間オフの表示
        /// </summary>
        private class TargetTimeOffView : DordarioCompoundControl
        {
            private DordarioShapeView mBackground;
            private DordarioLabel mLabel;

            private double mLabelWidth;

			/// <summary>
			/// Clicks open the stopwatch settings through MSetUpButtonClicked attached in
			/// InitContent; the label width is measured once here and reused in LayoutContent.
			/// </summary>
			public TargetTimeOffView()
			{
				var theme = App.Model.AppTheme();

				AutomationId = "ATButton_TargetTimeOff";

				mBackground = new DordarioShapeView() { BackgroundColor=Color.FromRgba(81, 81, 84, 148), Color = Color.FromRgb(81, 81, 84), BorderWidth = 1.0f, BorderRadius = 0f };
				Children.Add(mBackground);

				mLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_TargetTimeOff",
					Text = Resx.AppResources.target_time_off,
					DesignFont = DordarioLabel.OSWALD_MEDIUM,
					FontSize = 17,
					TextColor = Color.White,
				};
				Children.Add(mLabel);

				mLabelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mLabel) + 1f;
			}


			/// <summary>
			/// The background fills the box, and the label is centered at proportional position
			/// 0.5, 0.5 with its measured width and a height of 20.
			/// </summary>
			public void LayoutContent(double width, double height)
            {
                AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0, 0, width, height));

                AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0.5f, 0.5f, mLabelWidth, 20f));
                AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
            }
        }
    }
}
