/*
 * Builds and drives a home-screen card that shows today's step progress meter with a goal marker,
 * seven past-day meters, animated step and calorie totals, a last-update stamp and two buttons
 * that open platform step-tracker screens. The constructor subscribes to MudMasterIFController
 * events and creates every view; LayoutContents positions them and resets them to zero
 * placeholders. OnAppearingStarted asks the MudMaster library for the step log, and OnUpdateData
 * copies the result into a StepTrackerData on the UI thread before the display refresh, while
 * OnInitPageAnimation and OnFinishPageAnimation stage and settle the entrance animation. The
 * static StepNum is shared by all instances and decides whether a goal-complete popup opens at
 * once or waits until the card next finishes appearing. DisposeItem removes the event
 * subscriptions and releases the views.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.Threading.Tasks;

using System.Globalization;


using Xamarin.Forms;


using BraroVex;

using DORDARIO_Lib;
using DORDARIO_Lib.Native;

using ObvaLix.Resx;

using AdobeAnalytics;

using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
	/// <summary>
	///     GSHOCK+の Top画面歩数・消費カロリーカード
	/// </summary>
	internal sealed class HomeStepTrackerCardQXUN5 : CardItemMZ1
	{
        /// <summary>
        /// Shared across every instance of the card. It starts at -2; the step-result handler turns
        /// any negative value into -1, and a positive value is a goal count stored by the dialog
        /// event that OnAppearingFinished shows and then resets to -1.
        /// </summary>
        public static int StepNum = -2;
		private readonly IWatchProvider mWatchProvider;
		/// <summary>
		/// Singleton source of step logs; OnUpdateData is attached to its OnFindStepTrackerLog
		/// event per read and detached after the first result or when the card disappears.
		/// </summary>
		private SyvoVik.MudMaster.MudMaster mExtMDLibrary = SyvoVik.MudMaster.MudMaster.Instance;
		/// <summary>
		/// Singleton whose two step-result events are subscribed in the constructor and
		/// unsubscribed in DisposeItem.
		/// </summary>
		private MudMasterIFController mMudMasterIF = MudMasterIFController.Instance;

		/// <summary>
		/// Replaced by a fresh instance in ClearData and OnUpdateData, so its seven weekly slots
		/// are null until a log result arrives.
		/// </summary>
		private StepTrackerData mStepTrackerDisplayData;
		/// <summary>
		/// Captured once at construction; UpdateDataForNoLog dates the placeholder past-day meters
		/// back from this day, starting with the day before.
		/// </summary>
		private DateTime mTime = DateTime.Today;
		private DateTime mSelectDateTime = DateTime.MinValue;

		private HomePage mHomePage;

		private SimpleButton mTodayButton;
		private STTotalView mTotalStepView;
		private STTotalView mTotalKcalView;
		private LastUpdateView mLastUpdateView;
		private SimpleButton mCalendarButton;

		/// <summary>
		/// Intermediate values for the counting animation of the totals, rebuilt in
		/// OnInitPageAnimation. Each list starts at 0 and ends at the final total.
		/// </summary>
		private List<int> mStepAnimScores = new List<int>();
		private List<int> mKcalAnimScores = new List<int>();

		private StepProgressViewQXSD9 mTodayProgress;
		private DordarioAnimatableImage mGoalImage;
		/// <summary>
		/// Seven past-day meters; index i shows WeeklyData[i] in OnUpdateDisplayData and
		/// OnFinishPageAnimation.
		/// </summary>
		private StepProgressViewQXSD9[] mWeekProgress;

		/// <summary>
		/// Cleared only after the analytics state has been tracked with a connection present, so a
		/// visit without a connection is tracked again on the next appearance.
		/// </summary>
		private bool      mIsFirstVisit = true;

		/// <summary>
		/// True while the state is NoData, which OnDisappearingStarted sets; OnFinishPageAnimation
		/// then dims the buttons to half opacity and zeroes the meters.
		/// </summary>
		private bool IsNoData{ get { return (CardUIDataState == DataRetrievalState.NoData); } }
		/// <summary>
		/// Copies of the latest log's steps and calories, set in OnUpdateData; they are the end
		/// values of the counting animation and what OnFinishPageAnimation writes.
		/// </summary>
		private long TotalSteps {get;set;}
		private long TotalKcal {get;set;}

		private StepCompleteBlackPopup mStepCompleteBlackPopup;
		private StoreCommentDialog mStoreCommentDialog;
		/// <summary>
		/// Fixed en-US culture, so the last-update text and the digits of the totals use English
		/// month and weekday names whatever the device locale.
		/// </summary>
		private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");
		/// <summary>
		///     コンストラクタ
		/// </summary>
		/// <param name="watchProvider">受信した腕時計情報を提供するインスタンス</param>
		/// <param name="homePage">ホーム画面</param>
		public HomeStepTrackerCardQXUN5( IWatchProvider watchProvider, HomePage homePage)
		{
			// The provider may be null; the Watch property then returns null.
			this.mWatchProvider = watchProvider;
			this.mHomePage = homePage;

			SwipeAnimDuration = 400;

			// The dialog event decides between an immediate popup and a stored count, and the
			// result event changes StepNum and re-queries the log; both stay attached until
			// DisposeItem.
			mMudMasterIF.OnReceiveMudMasterStepDataResultsForDialog += OnReceiveMudMasterStepDataResultsForDialog;
			mMudMasterIF.OnReceiveMudMasterStepDataResult += OnReceiveMudMasterStepDataResult;

			TabTitle = AppResources.step_tracker_en;

			// Creates every view and control state once; LayoutContents later looks them up by
			// view, so this must run before any layout or click.
			InitContent();
		}

		/// <summary>
		///    腕時計歩数情報を受信イベントハンドラー
		/// </summary>
		/// <param name="sender"> 送信
		/// <param name="e"> パラメータ配列
		private void OnReceiveMudMasterStepDataResult(object sender, MudMasterIFController.OnReceiveMudMasterStepDataResultsEventArgs e)
		{
			// A plain step-data result re-queries the log without subscribing OnUpdateData, so it
			// does not refresh the card. It also marks that a result was handled, keeping a goal
			// count that is still waiting for its popup.
			CheckStepComplete(DateTime.UtcNow, Watch.Identifier);
            // Worked example: StepNum -2 becomes -1, so a later dialog event stores its count
            // instead of opening the popup at once; a stored 8 stays 8.
            if (StepNum < 0)
                StepNum = -1;
        }

        /// <summary>
        /// Does nothing in demo mode. Otherwise it either shows the popup immediately or stores the
        /// count for OnAppearingFinished.
        /// </summary>
        private void OnReceiveMudMasterStepDataResultsForDialog(object sender, MudMasterIFController.OnReceiveMudMasterStepDataResultsEventArgsForDialog e)
        {
            if (!App.Model.IsDemoMode)
            {
                // Only while StepNum is still at its starting -2 does the popup open straight
                // away; after that StepNum is set to -1 so later counts are deferred.
                if (StepNum == -2)
                {
                    // The popup creates views and overlays, so the work is posted to the UI
                    // thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayStepCompleteBlackMessage(e.StepNum);
                        StepNum = -1;
                    });
                }
                else
                {
                    // Example: with StepNum at -1 and an event count of 8, 8 is stored and the
                    // next OnAppearingFinished shows the popup with 8, then resets StepNum to -1.
                    StepNum = e.StepNum;
                }
            }
        }

		/// <summary>
		/// LayoutContents, the popup and DelayUpdataLayout all read Owner.Navigation through this,
		/// so it must be set before the card is laid out or a popup is shown.
		/// </summary>
		public override CardNavigationControl CardNavigation
		{
		    set { mCardNavigation = value; }
		    get { return mCardNavigation; } 
        }

        /// <summary>
        /// Asks the provider on every read without caching; null only when no provider was given.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                if (mWatchProvider == null)
                {
                    return null;
                }
                return mWatchProvider.GetWatch();
            }
        }


        /// <summary>
        /// Total length in milliseconds; OnInitPageAnimation divides millisecond marks by it to get
        /// 0–1 segment bounds, for example 300 / 1000 = 0.3.
        /// </summary>
        protected override uint PageAnimDuration { get { return 1000; } }

        private CardNavigationControl mCardNavigation;

        /// <summary>
        /// Control state that adds an IsChina flag. A control counts as enabled only when IsChina
        /// is false and the base IsEnabled is true, and both button handlers check this before
        /// navigating.
        /// </summary>
        private sealed class StepTrackerControlState : CardUIControlState
        {
            public bool IsChina;
            /// <summary>コントロール有効状態</summary>
            public override bool IsEnabledState { get { return !IsChina && IsEnabled; } }

            public StepTrackerControlState(View aControl) : base(aControl)
            {

            }
        }

        /// <summary>
        /// コンテンツを初期化する
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeStepTrackerQXUN5.InitContent()");

            // テーマを取得
            DordarioTheme theme = App.Model.AppTheme();

            // ゴールの値を計算
            int THRESHOLD = (int)( 100 / StepProgressViewQXSD9.ProgressTypeAParams.GoalXRatio ) ;

            // 今日の歩数レベルメーター
            mTodayProgress =
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeA ) { AutomationId = "ATView_TodayProgress" , MaxValue = THRESHOLD};
            // MaxValue is THRESHOLD, 100 divided by GoalXRatio and truncated, while CurrentValue
            // is percent of goal, so a value of 100 sits at GoalXRatio of the range; a ratio of
            // 0.8 would give 125.
            mTodayProgress.AnimationPosition = 0.0;
            // FindElement and FindControlState later look views up in these collections, so each
            // view has to be registered here.
            Elements.Add(new CardItemElement() { View = mTodayProgress });
            AddControlState(new StepTrackerControlState(mTodayProgress));

            // 今日のゴール画像
            mGoalImage = new DordarioAnimatableImage(69.0, 30.0) { Source= "qx_sd9_goal" };
            // The image is 69 by 30, the same size LayoutContents uses for gUnit when it places
            // the goal marker.
            Elements.Add(new CardItemElement() { View = mGoalImage });
            AddControlState( new StepTrackerControlState( mGoalImage ) );

            // 過去のレベルメーター
            mWeekProgress = new StepProgressViewQXSD9[]
            {
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress1" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress2" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress3" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress4" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress5" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress6" } ,
                new StepProgressViewQXSD9( StepProgressViewQXSD9.ProgressType.ProgressTypeB ) { AutomationId = "ATView_OneDayProgress7" }
            };
            // All past-day meters share THRESHOLD, so their bars use the same scale as today's
            // meter.
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                ctl.MaxValue = THRESHOLD;
                ctl.AnimationPosition = 0.0;
                Elements.Add( new CardItemElement() { View = ctl } );
                AddControlState( new StepTrackerControlState( ctl ) );
            }

            // 今日の詳細ボタン
            mTodayButton = new SimpleButton(AppResources.today_b, "Today");
            // Detached again in DisposeItem.
            mTodayButton.Clicked += MTodayButton_Clicked;
            Elements.Add(new CardItemElement() { View = mTodayButton, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mTodayButton));

            // 歩数情報
            mTotalStepView = new STTotalView( AppResources.steps );
            Elements.Add( new CardItemElement() { View = mTotalStepView, IsBehindWatch = false } );
            AddControlState( new StepTrackerControlState( mTotalStepView ) );

            // 消費カロリー情報
            mTotalKcalView = new STTotalView( AppResources.kcal );
            Elements.Add( new CardItemElement() { View = mTotalKcalView, IsBehindWatch = false } );
            AddControlState( new StepTrackerControlState( mTotalKcalView ) );

            // 最終情報
            mLastUpdateView = new LastUpdateView();
            Elements.Add( new CardItemElement() { View = mLastUpdateView, IsBehindWatch = false } );
            AddControlState( new StepTrackerControlState( mLastUpdateView ) );

            // カレンダーボタン
            mCalendarButton = new SimpleButton(AppResources.calendar_en, "Calendar");
            mCalendarButton.Clicked += MCalendarButton_Clicked;
            Elements.Add(new CardItemElement() { View = mCalendarButton, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mCalendarButton));

            // ストアコメントダイアログ
            mStoreCommentDialog = new StoreCommentDialog();
            // Registered as an element with no control state; LayoutContents gives it zero bounds
            // and DisplayStoreCommentMessage raises its ShowDialog counter.
            Elements.Add(new CardItemElement() { View = mStoreCommentDialog, IsBehindWatch = false });
        }

        /// <summary>
        ///     ステップポップアップ 
        /// </summary>
        private void DisplayStepCompleteBlackMessage(int stepNum)
        {
            // Only one popup exists at a time; a call while one is showing returns without doing
            // anything, and its count is not kept.
            if (mStepCompleteBlackPopup == null)
            {
                mStepCompleteBlackPopup = new StepCompleteBlackPopup();

                mStepCompleteBlackPopup.StepNum = stepNum;
                mStepCompleteBlackPopup.Description = AppResources.complete;
                mStepCompleteBlackPopup.RightButtonMessage = AppResources.ok;

                AbsoluteLayout.SetLayoutFlags(mStepCompleteBlackPopup, AbsoluteLayoutFlags.None);
                // The popup covers the whole navigation area from its top-left corner, sized from
                // the owner's current width and height.
                AbsoluteLayout.SetLayoutBounds(mStepCompleteBlackPopup, new Rectangle(
                        0,
                        0,
                        this.CardNavigation.Owner.Navigation.Width,
                        this.CardNavigation.Owner.Navigation.Height));


                mStepCompleteBlackPopup.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);

                CardNavigation.Owner.Navigation.ShowOverlay(mStepCompleteBlackPopup);
                // The persisted show count is raised by one each time a popup is actually
                // displayed.
                int stepCompleteDialogShowCount = AppSettings.Instance.StepCompleteDialogShowCount;
                AppSettings.Instance.StepCompleteDialogShowCount = stepCompleteDialogShowCount + 1;
                // OK hides the overlay, clears the field so a later goal can open a new popup,
                // then checks whether the store comment dialog should appear.
                mStepCompleteBlackPopup.OnOK += (object s2, EventArgs e2) =>
                {
                    if (mStepCompleteBlackPopup != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mStepCompleteBlackPopup);
                    }
                    mStepCompleteBlackPopup = null;

                    DisplayStoreCommentMessage();
                };

                // Clearing the field here too lets a new popup be created after the overlay is
                // removed in some other way.
                mStepCompleteBlackPopup.OnErased += (object sender, EventArgs e) =>
                {
                    mStepCompleteBlackPopup = null;
                };
            }
        }

        private void DisplayStoreCommentMessage()
        {
            // Each platform has its own check, both called with true; the dialog appears only when
            // the check returns true.
            if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
            {
                bool isShow = StoreCommentDialog.IsShouldShowStoreCommentDiolagForIos(true);
                if (isShow)
                {
                    // The dialog is driven through a counter property, raised by one for each
                    // qualifying OK tap.
                    mStoreCommentDialog.ShowDialog += 1;
                }
            }
            else
            {
                bool isShow = StoreCommentDialog.IsShouldShowStoreCommentDiolagForAndroid(true);
                if (isShow)
                {
                    mStoreCommentDialog.ShowDialog += 1;
                }
            }

        }

        /// <summary>
        /// The analytics action is recorded on every tap, but navigation happens only when the
        /// button's control state is enabled.
        /// </summary>
        private void MTodayButton_Clicked(object sender, EventArgs e)
        {
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionTodayActivity();
            var state = FindControlState(mTodayButton);
            if (state.IsEnabledState)
            {
                App.Model.IsShouldReturnHomeFromTF = false;
                this.ShowStepTrackerTodayDetailQXUN5(mWatchProvider.GetWatch().Identifier);
            }
        }

        /// <summary>
        /// Same pattern as the Today button; the calendar opens at the current UTC time for the
        /// watch from the provider.
        /// </summary>
        private void MCalendarButton_Clicked(object sender, EventArgs e)
        {
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionAllActivity();
            var state = FindControlState(mCalendarButton);
            if (state.IsEnabledState)
            {
                App.Model.IsShouldReturnHomeFromTF = false;
                this.ShowStepTrackerCalendarAtDateQXUN5(mWatchProvider.GetWatch().Identifier, DateTime.UtcNow);
            }
        }

        public override void LayoutContents( double parentWidth , double parentHeight)
        {
            // Lays out every registered view against the card size, then discards any shown data
            // and writes zero placeholders.
            Log.Debug("", "HomeStepTrackerQXUN5.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents( parentWidth , parentHeight);

            // サイズを取得する
            double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;
            // Header band is a fixed 60 plus the status bar height.
            double headerHeight    = 60 + statusBarHeight;
            // Usable card height: the navigation contents area minus the tab strip and the header.
            double cardHeight      = this.CardNavigation.Owner.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - headerHeight;

            // The watch is centred horizontally and then moved one full card width to the left;
            // with parentWidth 375 and WATCH_WIDTH 300, x = 75 / 2 − 375 = −337.5.
            double wx              = ( parentWidth - CardNavigation.WATCH_WIDTH ) / 2 - parentWidth;
            // The watch's vertical centre sits at 44% of the parent height.
            double wy              = parentHeight * 0.44f - CardNavigation.WATCH_HEIGHT / 2;
            WatchBounds       = new Rectangle( wx , wy , CardNavigation.WATCH_WIDTH , CardNavigation.WATCH_HEIGHT );

            // l1Y is the top guide line at 10% of the card height and l2Y the bottom guide line at
            // 96%, both shifted down by the header.
            double l1Y = cardHeight * 0.10 + headerHeight;
            double l2Y = cardHeight * 0.96 + headerHeight;

            // 今日の内容を配置する
            double lineY1 = l1Y;
            
            const double OFFSET_Y1 = 22;

            // 【 TODAY 】ボタン
            double w = mTodayButton.ContentWidth;
            double h = 42;
            // Today button sits 15 from the left edge and 10 above the top guide line, sized to
            // its caption plus arrow.
            Rectangle todayButtonRect = new Rectangle(15, lineY1 - 10, w ,h);
            mTodayButton.LayoutContent(w, h);
            FindElement(mTodayButton).Bounds = todayButtonRect;

            // 上段の処理が終わり
            lineY1 += OFFSET_Y1 + 186;

            // 歩数を表示する
            Rectangle totalStepRect = new Rectangle(15, lineY1 , 300, 46);
            // The steps row begins at l1Y + 22 + 186, the same y where the today meter's bottom
            // edge is placed, so the totals sit directly under the meter.
            FindElement(mTotalStepView).Bounds = totalStepRect;
            mTotalStepView.LayoutContent( totalStepRect.Width, totalStepRect.Height);

            // 消費カロリーを表示する
            Rectangle totalKcalRect = totalStepRect.Offset( 0 , 58 );
            // The calorie row reuses the 300 by 46 steps rectangle moved 58 down.
            FindElement(mTotalKcalView).Bounds = totalKcalRect;
            mTotalKcalView.LayoutContent( totalKcalRect.Width, totalKcalRect.Height);

            // 最終確認日付を配置する
            lineY1 = l2Y - 40 ;
            // The 40-high last-update box ends exactly on the bottom guide line l2Y.
            Rectangle lastUpdateRect = new Rectangle(15, lineY1 , 180, 40);
            FindElement(mLastUpdateView).Bounds = lastUpdateRect;
            mLastUpdateView.LayoutContent( lastUpdateRect.Width, lastUpdateRect.Height);

            // 概要ボタンを配置する
            lineY1 = l2Y - 32;

            w = mCalendarButton.ContentWidth;
            h = 42;
            // Right-aligned with a 15 margin and its top 32 above l2Y.
            Rectangle allButtonRect = new Rectangle(parentWidth - 15 - w, lineY1 , w , h);
            mCalendarButton.LayoutContent(w, h);
            FindElement(mCalendarButton).Bounds = allButtonRect;


            // 今日の歩数レベルメーターを配置する
            const int OFFSET_Y2 = 186;

            Size tpSize = StepProgressViewQXSD9.ProgressTypeAParams.DesiredSize;
            // Bottom edge at l1Y + 22 + 186, so the meter grows upward from the top of the steps
            // row.
            Rectangle todayProgressRect = new Rectangle( 0 , l1Y + OFFSET_Y1 + OFFSET_Y2 - tpSize.Height , tpSize.Width , tpSize.Height );
            FindElement(mTodayProgress).Bounds = todayProgressRect;

            // ストアコメントダイアログ
            FindElement(mStoreCommentDialog).Bounds = new Rectangle(0, 0, 0, 0);

            // ゴール画像を配置する
            Size gUnit = new Size( 69 , 30 );

            // The goal image's bottom-right corner lands 2 right and 1 below the meter's
            // GoalCoord, which is added to the meter's origin: x = meterX + goal.X − 69 + 2.
            Point goalCoord = mTodayProgress.GoalCoord;
            Rectangle goalImageRect = new Rectangle(
                todayProgressRect.X + goalCoord.X - gUnit.Width + 2 ,
                todayProgressRect.Y + goalCoord.Y - gUnit.Height + 1 ,
                gUnit.Width , gUnit.Height );
            FindElement(mGoalImage).Bounds = goalImageRect;

            // 過去の歩数を配置する
            Size pbSize = StepProgressViewQXSD9.ProgressTypeBParams.DesiredSize;
            // Past-day meters are right-aligned to the card edge.
            double iX = parentWidth - pbSize.Width;

            // 20 degrees converted to radians.
            double blOfRad = 20d * Math.PI / 180d;

            // Vertical rise of a 20° slope across the full card width; with a width of 375 this is
            // 375 × tan 20° ≈ 136.5.
            double calDVH = parentWidth * Math.Tan( blOfRad );


            // The first past-day meter's top is the today meter's bottom edge minus that rise and
            // a further 55 (21 + 13 + 21).
            double iY = todayProgressRect.Y + todayProgressRect.Height - calDVH - 21 - 13-21;
            Rectangle oneDayProgressRect = new Rectangle( iX , iY , pbSize.Width , pbSize.Height );
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                FindElement(ctl).Bounds = oneDayProgressRect;
                // Each following meter sits 34 lower, so the seven tops span 6 × 34 = 204.
                oneDayProgressRect = oneDayProgressRect.Offset( 0 , 34 );
            }

            // 表示を再構成する
            ClearData();
            // ClearData empties the display data first, so any re-layout replaces shown values
            // with zeros and "---" until the next OnUpdateData.
            UpdateDataForNoLog();
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            this.DebugOut("OnAppearingStarted start:" + CardUIDataState.ToString());
        	Log.Debug("", "HomeStepTrackerQXUN5.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);
            // Skipping a read already in progress prevents OnUpdateData from being attached twice,
            // since FindStepTrackerLogAtDate adds the handler on each call.
            if ( CardUIDataState != DataRetrievalState.DataReading )
            {
                SetDataRetrievalState( DataRetrievalState.DataReading );
                this.FindStepTrackerLogAtDate(DateTime.UtcNow, Watch.Identifier);
            }
            this.DebugOut("OnAppearingStarted end");
        }

        public override void OnAppearingFinished()
        {
            this.DebugOut("OnAppearingFinished start");
            Log.Debug("", "HomeStepTrackerQXUN5.OnAppearingFinished()");
            base.OnAppearingFinished();
            this.DebugOut("OnAppearingFinished end");

            // Runs only on the first appearance that has a connection. context is null unless the
            // watch is a ConnectingWatch, in which case an empty dictionary is passed.
            if (mIsFirstVisit && App.Model.LastKindOfConnection != KindOfConnection.None)
            {
                var analytics = AdobeMobileAnalytics.Instance;
                Dictionary<string,string> context = null;
                IWatch watch = mWatchProvider.GetWatch();
                if( watch is ConnectingWatch ){
                    context = new Dictionary<string, string>();
                    string stepArray = "";
                    foreach( StepProgressViewQXSD9 ctl in mWeekProgress )
                    {
                        stepArray += ("," + ctl.CurrentValue.ToString());
                    }
                }
                analytics.TrackState(AdobeTrackState.state0004TopQXUN, context);
                mIsFirstVisit = false;
            }

            if (!App.Model.IsDemoMode)
            {
                // A positive count stored by the dialog event is shown now, then StepNum returns
                // to -1 and the notification flag is cleared.
                if (StepNum > 0)
                {
                    DisplayStepCompleteBlackMessage(StepNum);
                    StepNum = -1;
                    App.Model.IsClickStepCompleteNotifycation = false;
                }
                else if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS && App.Model.IsClickStepCompleteNotifycation)
                {
                    // iOS notification path: the popup count is the stored goal divided by 1000
                    // with integer truncation, so 10000 gives 10 and 7500 gives 7.
                    int step = AppSettings.Instance.GoalStepMudMaster / 1000;
                    DisplayStepCompleteBlackMessage(step);
                    App.Model.IsClickStepCompleteNotifycation = false;
                }
            }
        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            this.DebugOut("OnDisappearingStarted start");
            base.OnDisappearingStarted(isPageTransition);
            // Setting NoData makes the next appearance start a new read and makes IsNoData true
            // for the finishing animation.
            SetDataRetrievalState( DataRetrievalState.NoData );
            this.DebugOut("OnDisappearingStarted end");
        }

        public override void OnDisappearingFinished()
        {
            if (mExtMDLibrary != null)
            {
                // Detaching here stops a read still in flight from updating the card after it has
                // gone; removing a handler that is not attached has no effect.
                mExtMDLibrary.OnFindStepTrackerLog -= OnUpdateData;
            }
            base.OnDisappearingFinished();
        }

        private void CheckStepComplete(DateTime aDate, string watchIdentifier)
        {
            // The home page's city time info is sent before each log query, here and in
            // FindStepTrackerLogAtDate.
            mHomePage.SendAppDate(mHomePage.HTCityTimeInfo());
            DateTime saveDate = aDate;
            mExtMDLibrary.FindStepTrackerLogAtDate(Watch.Identifier, null, saveDate);
        }

        private void FindStepTrackerLogAtDate(DateTime aDate, string watchIdentifier)
        {
            mHomePage.SendAppDate(mHomePage.HTCityTimeInfo());
            // Attached before the query so a result raised during the call is still received;
            // OnUpdateData detaches itself, so each call yields one update.
            mExtMDLibrary.OnFindStepTrackerLog += OnUpdateData;
            DateTime saveDate = aDate;

            mExtMDLibrary.FindStepTrackerLogAtDate(Watch.Identifier, null, saveDate);
        }
        /// <summary>
        ///    更新情報を更新する
        /// </summary>
        /// <param name="aSender"> 送信
        /// <param name="aArg"> パラメータ配列
        public void OnUpdateData(object aSender, OnFindStepTrackerLogEventArgs aArg)
        {
            if (mExtMDLibrary != null)
            {
                mExtMDLibrary.OnFindStepTrackerLog -= OnUpdateData;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                StepTrackerDailyData dailyData = aArg.DailyData;
            List<StepTrackerWeekData> weekDataList = aArg.WeekDataList;

            mStepTrackerDisplayData = new StepTrackerData();
            int i = 0;
            // At most seven week entries are copied into slots 0 to 6 and any extra are ignored;
            // fewer entries leave null slots that the display code skips.
            foreach (StepTrackerWeekData weekData in weekDataList)
            {
                WeeklyCalenderData currentData = new WeeklyCalenderData();
                currentData.Date = weekData.Day;
                currentData.Steps = weekData.StepCount;
                // Calories are rounded half up by adding 0.5 and truncating: 123.5 becomes 124 and
                // 123.4 becomes 123.
                currentData.KCal = (int)(weekData.Calorie + 0.5);
                if (i < 7)
                {
                    mStepTrackerDisplayData.WeeklyData[i++] = currentData;
                }
            }
            mStepTrackerDisplayData.Steps = dailyData.StepCount;
            // Stored as received; the display code clamps it to at least 1 before dividing.
            mStepTrackerDisplayData.GoalSteps = aArg.GoalStep;
            mStepTrackerDisplayData.KCal = (int)(dailyData.Calorie + 0.5);
            mStepTrackerDisplayData.LastUpdate = aArg.LastUpdate;
            
            this.TotalSteps = mStepTrackerDisplayData.Steps;
            this.TotalKcal = mStepTrackerDisplayData.KCal;

            // The state becomes DataRead before the refresh, so IsNoData is false when the
            // finishing animation reads it.
            SetDataRetrievalState(DataRetrievalState.DataRead);

            UpdateDisplayData();
        });
        }

        /// <summary>
        /// After 100 ms, re-runs UpdateLayout on the totals that are visible, and only if this card
        /// is still the current one.
        /// </summary>
        private void DelayUpdataLayout()
        {
            Task.Run(async () =>
            {
                await Task.Delay(100);
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (CardNavigation.CurrentCard == this)
                    {
                        if (mTotalStepView.Opacity > 0)
                        {
                            mTotalStepView.UpdateLayout();
                        }
                        if (mTotalKcalView.Opacity > 0)
                        {
                            mTotalKcalView.UpdateLayout();
                        }
                    }
                });
            });

        }


        public void ShowStepTrackerTodayDetailQXUN5(string watchIdentifier)
        {
            // Hands navigation to the platform implementation of IDependencyUtils.
            DependencyService.Get<IDependencyUtils>().ShowStepTrackerTodayDetailQXSD9(watchIdentifier);
        }


        public void ShowStepTrackerCalendarAtDateQXUN5(string watchIdentifier, DateTime date)
        {
            DependencyService.Get<IDependencyUtils>().ShowStepTrackerCalendarAtDateQXSD9(watchIdentifier, date);
        }

        protected override void UpdateDataRetrievalState(DataRetrievalState state)
        {
            switch (CardUIDataState)
            {
                case DataRetrievalState.NoData:
                break;
                case DataRetrievalState.DataReading:
                break;
                case DataRetrievalState.DataRead:
                break;
                case DataRetrievalState.Error:
                break;
            }
        }

        protected override void ClearData()
        {
            // A fresh instance has Steps 0, GoalSteps 0, LastUpdate DateTime.MinValue and seven
            // null weekly slots, which the display code turns into zero bars and "---".
            mStepTrackerDisplayData = new StepTrackerData();
        }

        private void UpdateDataForNoLog()
        {
            // If mTime is day D, the past-day meters get D−1 through D−7 in order.
            DateTime cd = mTime.AddDays(-1);

            mTodayProgress.CurrentValue = 0;
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                ctl.CurrentValue = 0;
                ctl.Date = cd;
                cd = cd.AddDays(-1);
            }
            mTotalStepView.Score = 0;
            // Setting a Score of 0 rebuilds the view's labels, and LayoutContent then re-applies
            // their bounds at the current size.
            mTotalStepView.LayoutContent( mTotalStepView.Width, mTotalStepView.Height );

            mTotalKcalView.Score = 0;
            mTotalKcalView.LayoutContent( mTotalKcalView.Width , mTotalKcalView.Height );

            mLastUpdateView.DateTimeText = "---";
            mLastUpdateView.LayoutContent( mLastUpdateView.Width , mLastUpdateView.Height );
        }


        protected override void OnUpdateDisplayData(bool aIsDelayAnimation)
        {

            // Clamping the goal to at least 1 avoids division by zero. Values are percent of goal:
            // 6500 steps with a goal of 10000 gives 65, and 12000 steps gives 120.
            long goal = Math.Max(1, mStepTrackerDisplayData.GoalSteps);

            mTodayProgress.CurrentValue = (int)(mStepTrackerDisplayData.Steps * 100L / goal );

            //timezone offset
            var watchToiCityTimeInfo = mHomePage.HTCityTimeInfo();
            // Offset in minutes taken from the home page's city time info, or 0 when that info is
            // null.
            int timeZoneOffset = watchToiCityTimeInfo == null ? 0 : watchToiCityTimeInfo.TimeZone;

            int i = 0;
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                WeeklyCalenderData wcd = mStepTrackerDisplayData.WeeklyData[i];
                // A null slot leaves that meter's previous value and date untouched.
                if (wcd != null)
                {
                    ctl.CurrentValue = ( int )( wcd.Steps * 100L / goal );
                    ctl.Date = wcd.Date.AddMinutes(timeZoneOffset);
                }
                i++;
            }
            // When the animation is delayed, the totals are left for the counting animation to
            // fill.
            if (!aIsDelayAnimation)
            {
                int temp = mTotalStepView.Score;
                mTotalStepView.Score = (int)mStepTrackerDisplayData.Steps;
                mTotalStepView.UpdateLayout();

                temp = mTotalKcalView.Score;
                mTotalKcalView.Score = mStepTrackerDisplayData.KCal;
                mTotalKcalView.UpdateLayout();
            }

            // DateTime.MinValue means no update time was received, shown as "---".
            if (mStepTrackerDisplayData.LastUpdate != DateTime.MinValue)
            {
                DateTime lastUpdate;
                // AddMinutes throws when the result leaves DateTime's range; the fallback adds one
                // day before applying the offset, which keeps a negative offset near
                // DateTime.MinValue in range.
                try
                {
                    lastUpdate = mStepTrackerDisplayData.LastUpdate.AddMinutes(timeZoneOffset);
                }catch(Exception)
                {
                    lastUpdate = mStepTrackerDisplayData.LastUpdate.AddDays(1).AddMinutes(timeZoneOffset);
                }
                // Abbreviated English month, a period, two-digit day, comma, four-digit year,
                // abbreviated weekday in parentheses and 24-hour time.
                mLastUpdateView.DateTimeText = lastUpdate.ToString("MMM.dd,yyyy (ddd) HH:mm", CULTUREINFO_US);
            }
            else
            {
                mLastUpdateView.DateTimeText = "---";
            }

            mLastUpdateView.LayoutContent( mLastUpdateView.Width , mLastUpdateView.Height );
        }

        protected override void DisposeItem()
        {
            // Detaches both controller events and the button handlers before releasing the views,
            // so the singletons keep no reference to this card.
            mMudMasterIF.OnReceiveMudMasterStepDataResultsForDialog -= OnReceiveMudMasterStepDataResultsForDialog;
            mMudMasterIF.OnReceiveMudMasterStepDataResult -= OnReceiveMudMasterStepDataResult;

            mTodayButton.Clicked -= MTodayButton_Clicked;
            mTodayButton = null;

            mTotalStepView = null;
            mTotalKcalView = null;
            mLastUpdateView = null;

            mCalendarButton.Clicked -= MCalendarButton_Clicked;
            mCalendarButton = null;
            
            mTodayProgress = null;
            mGoalImage = null;
            mWeekProgress = null;

            base.DisposeItem();
        }

        protected override Animation OnInitPageAnimation()
        {
            // Hides every view and zeroes the totals and meter fill, then builds one animation
            // whose segments are millisecond marks divided by PageAnimDuration.
            mTodayProgress.Opacity = 0;

            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                ctl.Opacity = 0;
            }

            // 歩数を表示する
            mTotalStepView.Opacity = 0;
            mTotalStepView.Score = 0;
            mTotalStepView.UpdateLayout();

            // 消費カロリーを表示する
            mTotalKcalView.Opacity = 0;
            mTotalKcalView.Score = 0;
            mTotalKcalView.UpdateLayout();

            mGoalImage.Opacity = 0;

            // 各ボタン類
            mTodayButton.Opacity = 0;
            mCalendarButton.Opacity = 0;
            mLastUpdateView.Opacity = 0;

            mTodayProgress.Animate = 0.0;
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                ctl.Animate = 0;
            }

            // The goal image starts clipped to a 0.1-wide strip at its right edge, so it is
            // revealed from right to left.
            mGoalImage.ClippingRect = new Rectangle( mGoalImage.Width , 0 , 0.1 , 0.1 );

            // アニメーションを初期化する
            Animation animation = new Animation();
            double r = PageAnimDuration;

            // レベルメーターの出現
            animation.Add(0 , 300 / r , new Animation(
                ( double obj ) => {
                    // Meters fade in linearly over 0–0.3 of the run.
                    mTodayProgress.Opacity = obj;
                    foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                    {
                        ctl.Opacity = obj;
                    }
                },
                0 ,
                1 ,
                Easing.Linear ,
                () => {
                    mTodayProgress.Opacity = 1;
                    foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                    {
                        ctl.Opacity = 1;
                    }
                }
            ));

            // レベルメーターの進行
            animation.Add( 100 / r , 600 / r , new Animation(
                ( double obj ) => {
                    // Today's meter fills over 0.1–0.6 with CubicOut easing.
                    mTodayProgress.Animate = obj;
                } ,
                0 ,
                1 ,
                Easing.CubicOut ,
                () => {
                    mTodayProgress.Animate = 1;
                }
            ) );
            animation.Add( 200 / r , 700 / r , new Animation(
                ( double obj ) => {
                    // Past-day meters fill together over 0.2–0.7, starting 100 ms after today's
                    // meter.
                    foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                    {
                        ctl.Animate = obj;
                    }
                } ,
                0 ,
                1 ,
                Easing.CubicOut ,
                () => {
                    foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                    {
                        ctl.Animate = 1;
                    }
                }
            ) );

            // ゴールの出現
            animation.Add( 300 / r , 600 / r , new Animation(
                ( double obj ) => {
                    // Over 0.3–0.6 the visible strip widens from the right; at obj 0.5 with a
                    // width of 69 the clip is x 34.5, width 34.5.
                    mGoalImage.Opacity = obj;
                   double w = mGoalImage.Width * obj;
                   double h = mGoalImage.Height;

                   mGoalImage.ClippingRect = new Rectangle( ( mGoalImage.Width - w ) , 0 , w , h);
                } ,
                0 ,
                1 ,
                Easing.CubicOut ,
                () => {
                    mGoalImage.ClippingRect = new Rectangle( 0 , 0 , mGoalImage.Width , mGoalImage.Height );
                }
            ) );

            // ボタン類の出現
            animation.Add(300 / r, 500 / r, new Animation(
                ( double obj ) => {
                    // Buttons and the last-update view fade in over 0.3–0.5.
                    mTodayButton.Opacity = obj;
                    mCalendarButton.Opacity = obj;
                    mLastUpdateView.Opacity = obj;
                },
                0,
                1,
                null,
                () => {
                    mTodayButton.Opacity = 1;
                    mCalendarButton.Opacity = 1;
                    mLastUpdateView.Opacity = 1;
                }
            ));
            // The flag makes the 0–0.1 segment reset both totals to zero on its first tick only.
            bool isReverted = false;
            animation.Add(0, 0.1, new Animation(
                ( double obj ) => {
                    if( !isReverted ){
                        isReverted = true;
                        mTotalStepView.Score = 0;
                        mTotalStepView.UpdateLayout();

                        mTotalKcalView.Score = 0;
                        mTotalKcalView.UpdateLayout();
                    }
                }, 0, 1, null, null));
            Random r1 = new Random();
            long v1 = 0;
            mStepAnimScores.Clear();
            mStepAnimScores.Add(0);
            // Steps count up from 0 in random increments of 500 to 3499, capped at TotalSteps;
            // 4000 might give 0, 1800, 3900, 4000, and 0 leaves only [0].
            while( v1 < TotalSteps ){
                long diff = ( long )( 500 + ( int )( 3000 * r1.NextDouble() ) );
                v1 = Math.Min( TotalSteps , v1 + diff );
                mStepAnimScores.Add( ( int )v1 );
            }

            v1 = 0;
            mKcalAnimScores.Clear();
            mKcalAnimScores.Add(0);
            while( v1 < TotalKcal ){
                // Calories use increments of 300 to 799 from the same generator.
                long diff = ( 300 + ( int )( 500 * r1.NextDouble() ) );
                v1 = Math.Min( TotalKcal , v1 + diff );
                mKcalAnimScores.Add( ( int )v1 );
            }

            // The longer list sets the pace at 30 ms per entry; end = (600 + 30 × count) / 1000
            // capped at 1, so a count of 5 ends at 0.75 and a count of 14 or more at 1.
            int count = Math.Max( mStepAnimScores.Count , mKcalAnimScores.Count );
            int total = 30 * count;
            double end = Math.Min( ( 600 + total ) / r , 1 );

            // 数値の表示（歩数、消費カロリー）
            animation.Add( 600 / r , end , new Animation(
            ( double obj ) => {
                // The index is obj × count truncated, clamped to each list's last index, so the
                // shorter list holds its final value while the longer one keeps counting.
                int v2 = (int)(obj * count);
                int size = Math.Min(v2, (mStepAnimScores.Count - 1));
                mTotalStepView.Score = mStepAnimScores[size];
                mTotalStepView.Opacity = 1;
                    
                size = Math.Min(v2, (mKcalAnimScores.Count - 1));
                mTotalKcalView.Score = mKcalAnimScores[size];
                mTotalKcalView.Opacity = 1;
            },
            0,
            1,
            Easing.Linear,
            () => {
                // The end callback writes the exact totals so the display never stops on an
                // intermediate value.
                mTotalStepView.Opacity = 1;
                mTotalKcalView.Opacity = 1;
                mTotalStepView.Score = (int)TotalSteps;
                mTotalStepView.UpdateLayout();
                mTotalKcalView.Score = (int)TotalKcal;
                mTotalKcalView.UpdateLayout();
            }
        ) );
            
            return animation;
        }

        /// <summary>
        /// 終了時の演出
        /// </summary>
        /// <param name="aAnimationAborted"></param>
        protected override void OnFinishPageAnimation(bool aAnimationAborted)
        {
            // Hides the watch view and forces every view to its final state, whether the animation
            // finished or was aborted.
            mCardNavigation.WatchView.Opacity = 0;

            // Buttons and the last-update view end at half opacity when there is no data,
            // otherwise fully opaque.
            double op = IsNoData ? 0.5 : 1;
            double ol = IsNoData ? 0.5 : 1;

            mTodayProgress.Opacity = 1;
            foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
            {
                ctl.Opacity = 1;
            }

            // 歩数と消費カロリーの表示を強制的に更新する
            mTotalStepView.Opacity = 1;
            mTotalStepView.Score = (int)TotalSteps;

            mTotalKcalView.Opacity = 1;
            mTotalKcalView.Score = (int)TotalKcal;

            mGoalImage.Opacity = 1;

            // 各ボタン類
            mTodayButton.Opacity = op;
            mCalendarButton.Opacity = op;
            mLastUpdateView.Opacity = op;

            // With no data all meters show zero fill, while the goal image is still fully
            // revealed.
            if( IsNoData ){
                
                mTodayProgress.CurrentValue = 0;
                mTodayProgress.Animate = 1;
                int i = 0;
                foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                {
                    ctl.CurrentValue = 0;
                    ctl.Animate = 1;
                    i++;
                }

                mGoalImage.ClippingRect = new Rectangle( 0 , 0 , mGoalImage.Width , mGoalImage.Height );
            }else{
                // Recomputes the same percent-of-goal values as OnUpdateDisplayData; null weekly
                // slots keep their current value.
                long goal = Math.Max( 1 , mStepTrackerDisplayData.GoalSteps );
                mTodayProgress.CurrentValue = (int)(mStepTrackerDisplayData.Steps * 100L / goal);
                mTodayProgress.Animate = 1;
                int i = 0;
                foreach (StepProgressViewQXSD9 ctl in mWeekProgress)
                {
                    WeeklyCalenderData wcd = mStepTrackerDisplayData.WeeklyData[i];
                    if( wcd != null ){
                        ctl.CurrentValue = ( int )( wcd.Steps * 100L / goal );
                    }
                    ctl.Animate = 1;
                    i++;
                }

                mGoalImage.ClippingRect = new Rectangle( 0 , 0 , mGoalImage.Width , mGoalImage.Height );
            }

            // Refreshes the visible totals once more after 100 ms.
            DelayUpdataLayout();
        }


        /// <summary>
        ///     歩数、消費カロリー用のビュー
        /// </summary>
        private class STTotalView : AbsoluteLayout
        {
            /// <summary>
            /// Starts at -1 so the first assignment, even of 0, differs and triggers a rebuild.
            /// </summary>
            private int                         mScore                   = -1;
            private AbsoluteLayout              mNumberLayout            = new AbsoluteLayout();
            private DordarioLabel                  mUnitLabel               = new DordarioLabel();
            private string                      mUnit                    = "";


            public int Score
            {
                get { return mScore; }
                set
                {
                    // Negative values are clamped to 0, and assigning the current value skips the
                    // rebuild.
                    int v = value;
                    if( v < 0 ){
                        v = 0;
                    }

                    if (mScore != v)
                    {
                        mScore = v;
                        UpdateLayout();
                    }
                }
            }

            /// <summary>
            /// Measured width of the number text, set by CreateScore; the unit label is placed 10
            /// past it.
            /// </summary>
            public double LayoutWidth
            {
                get;
                private set;
            }

            public STTotalView( string aUnit )
            {
                mUnit = aUnit;
            }

            /// <summary>
            ///     描画内容を更新する
            /// </summary>
            public void UpdateLayout()
            {
                // レイアウトをクリアする
                Children.Clear();

                // 数値を作成する
                int digit = GetDigit( mScore );
                // Each call discards all children and builds new number and unit labels, so
                // LayoutContent then positions the new instances.
                var numArray = CreateNumberList( mScore , digit );
                mNumberLayout = CreateScore( numArray );
                Children.Add( mNumberLayout );

                // タイトル
                mUnitLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + mUnit ,
                    Text         = mUnit ,
                    FontSize     = 13 ,
                    TextColor    = Color.White ,
                    DesignFont   = DordarioLabel.HELVETICA_NEUE_MEDIUM
                };
                double measureWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText( mUnitLabel ) + 1;
                // The unit label sits 10 right of the number and 23 down, sized to its measured
                // width plus 1.
                SetLayoutBounds( mUnitLabel , new Rectangle( LayoutWidth + 10 , 23 , measureWidth , 20 ) );
                Children.Add( mUnitLabel );
            }

            public void LayoutContent( double width , double height )
            {
                // Re-applies bounds to the current children without rebuilding them; the width
                // argument is not used.
                SetLayoutBounds( mNumberLayout , new Rectangle( 0 , 0 , this.LayoutWidth , height ) );

                double measureWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText( mUnitLabel ) + 1;
                SetLayoutBounds( mUnitLabel , new Rectangle( LayoutWidth + 10 , 23 , measureWidth , 20 ) );
            }

            private int GetDigit( int aScore )
            {
                // カンマが挿入された桁数を算出する
                if (aScore == 0)
                {
                    return 1;
                } else
                {
                    // Digits come from Log10 and commas are (digits − 1) / 3: 12345 has 5 digits
                    // and one comma, giving 6; 123456 gives 6 + 2 − 1 = 7.
                    int digit = (int)Math.Log10( aScore ) + 1;
                    if ((digit % 3) == 0)
                    {
                        int cnt = digit / 3;
                        return digit + cnt - 1;
                    } else
                    {
                        int cnt = digit / 3;
                        return digit + cnt;
                    }
                }
            }

            private string[] CreateNumberList( int aScore , int aDigit )
            {
                var r = new string[aDigit];
                int have = 0;
                // Fills from the right, making every fourth slot a comma: 12345 with 6 slots
                // becomes 1, 2, ",", 3, 4, 5, that is "12,345".
                for (int oo = aDigit; oo > 0 ; oo--)
                {
                    have++;
                    if ((have % 4) == 0)
                    {
                        r[oo - 1] = ",";
                    }else{
                        r[oo - 1] = (aScore % 10).ToString(CULTUREINFO_US);
                        aScore /= 10;
                    }
                }
                return r;
            }

            /// <summary>
            /// Joins the pieces into one 40-point bold label and records its measured width in
            /// LayoutWidth for the unit label's position.
            /// </summary>
            private AbsoluteLayout CreateScore( string[] aNumberList )
            {
                IDependencyUtils de = DependencyService.Get<IDependencyUtils>();
                AbsoluteLayout al = new AbsoluteLayout();

                StringBuilder blr = new StringBuilder();
                for (int i = 0; i < aNumberList.Length; i++)
                {
                    blr.Append(aNumberList[i]);
                }
                // 数字
                DordarioLabel num = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Number" ,
                    Text         = blr.ToString() ,
                    FontSize     = 40 ,
                    DesignFont   = DordarioLabel.HELVETICA_NEUE_BOLD ,
                    TextColor    = Color.White ,
                };
                al.Children.Add(num);

                this.LayoutWidth = de.GetMeasureText( num );

                return al;
            }
        }


        /// <summary>
        ///     データ
        /// </summary>
        private class StepTrackerData
        {
            public long Steps;
            public int KCal;

            public long GoalSteps;
            public DateTime LastUpdate;

            /// <summary>
            /// Seven slots that stay null until OnUpdateData fills them.
            /// </summary>
            public WeeklyCalenderData[] WeeklyData = new WeeklyCalenderData[7];
        }

        /// <summary>
        ///     日別のデータ
        /// </summary>
        private class WeeklyCalenderData
        {
            public DateTime Date;
            public long Steps;
            public long KCal;
        }


        /// <summary>
        ///     最終確認日
        /// </summary>
        private class LastUpdateView : AbsoluteLayout
        {
            private DordarioLabel  mCaption      ;
            private DordarioSeparator mSeparator    ;
            private DordarioLabel  mDateTime     ;
            private string      mDateTimeText ;
            public string DateTimeText
            {
                // Write-only and does not relayout; callers follow it with LayoutContent so the
                // separator matches the new text width.
                set
                {
                    mDateTimeText = value;
                    mDateTime.Text = mDateTimeText;
                }
            }

            public LastUpdateView()
            {

                // タイトル
                mCaption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Caption" ,
                    Text         = AppResources.last_update ,
                    FontSize     = 12 ,
                    TextColor    = Color.White ,
                    DesignFont   = DordarioLabel.CO2_REGULAR
                };
                this.Children.Add(mCaption);

                // セパレータ
                mSeparator = new DordarioSeparator()
                {
                    Color           = Color.White ,
                };
                this.Children.Add( mSeparator );

                // 日付時刻
                mDateTime = new DordarioLabel()
                {
                    AutomationId = "ATLabel_UpdateDate" ,
                    Text         = "" ,
                    FontSize     = 11 ,
                    TextColor    = Color.White ,
                    DesignFont   = DordarioLabel.HELVETICA_NEUE_REGULAR
                };
                this.Children.Add( mDateTime );

                // 描画内容を更新する
                double y = 0;
                IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
                double widthCaption = utils.GetMeasureText( mCaption ) + 1;
                string save = mDateTime.Text;
                // Measures a fixed run of wide characters shaped like the date format as the
                // widest expected text, then restores the empty text.
                mDateTime.Text = "WWW.WW,WWWW(WWW) WW:WW";
                double widthUpdate = utils.GetMeasureText( mDateTime ) + 1;
                mDateTime.Text = save;


                double areaWidth = Math.Max( widthCaption , widthUpdate );
                // Caption at the top, the 0.5-high separator at y 20 and the date text at y 29.
                SetLayoutBounds(mCaption,new Rectangle(0, y, AbsoluteLayout.AutoSize,AbsoluteLayout.AutoSize));
                y+=20;
                SetLayoutBounds(mSeparator, new Rectangle(0, y, areaWidth,0.5));
                y += 9;
                SetLayoutBounds(mDateTime, new Rectangle(0,  y, widthUpdate, AbsoluteLayout.AutoSize));
            }

            /// <summary>
            /// Only resizes the separator to the wider of the caption and the current date text;
            /// the width and height arguments are not used.
            /// </summary>
            public void LayoutContent( double width , double height )
            {
                double y = 0;
                IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
                double widthCaption = utils.GetMeasureText( mCaption ) + 1;
                double widthUpdate = utils.GetMeasureText( mDateTime ) + 1;

                double areaWidth = Math.Max( widthCaption , widthUpdate );

                y += 20;
                SetLayoutBounds( mSeparator , new Rectangle( 0 , y , areaWidth , 0.5 ) );
            }
        }


        /// <summary>
        ///     シンプル押しボタンクラス
        /// </summary>
        private class SimpleButton : DordarioCompoundControl
        {
            private DordarioLabel Caption;
            private DordarioImage ArrowImage;
            /// <summary>
            /// Transparent button made of a red caption followed by an arrow image.
            /// </summary>
            public SimpleButton(string aText, string aAutoID)
            {
                DordarioTheme theme = App.Model.AppTheme();

                BackgroundColor = Color.Transparent;

                AutomationId = "ATButton_" + aAutoID;

                Caption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    FontSize = 18,
                    LineSpacingExtra = 4,
                    TextColor = Color.FromHex("#e30b20"),
                    Text = aText
                };
                Children.Add(Caption);

                ArrowImage = new DordarioImage()
                {
                    Source = "cmn_button_red_arrow"
                };
                Children.Add(ArrowImage);
            }

            public void LayoutContent( double width , double height )
            {
                IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

                double y = utils.GetHeight2( Caption, -1 );
                double metricsDescent = utils.GetFontMetricsDescent( Caption.DesignFont, Caption.FontSize );
                // Caption top is (height − text height + font descent) / 2; with height 42, text
                // height 22 and descent 4 it is 12.
                double baseLine = (height - y + metricsDescent) / 2;

                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(0, baseLine, AbsoluteLayout.AutoSize ,AbsoluteLayout.AutoSize));

                double x = utils.GetMeasureText(Caption);

                double imgX = x + 10;
                AbsoluteLayout.SetLayoutFlags(ArrowImage, AbsoluteLayoutFlags.YProportional);
                // The 8 by 14 arrow sits 10 after the caption text, and YProportional with y 0.5
                // centres it vertically.
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(imgX, 0.5, 8, 14));
            }

            /// <summary>
            /// Caption width plus the 10 gap and the 8-wide arrow, or 0 when there is no caption;
            /// LayoutContents uses it as the button width.
            /// </summary>
            public double ContentWidth
            {
                get
                {
                    double r = 0;
                    if (Caption != null)
                    {
                        IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
                        double x = utils.GetMeasureText(Caption);
                        r = x + 10 + 8;
                    }
                    return r;
                }
            }
        }

    }
}
