/*
 * Shows a home-screen step card: today's steps as a percentage of the goal, seven daily bars, step
 * and kcal totals, the last update time, Today and Calendar buttons that open detail screens, and
 * a goal-complete popup. When the card appears it subscribes OnUpdateData to the activity-meter
 * library and requests the log for the current UTC date. OnUpdateData then unsubscribes, copies
 * the reply into a StepTrackerData on the main thread and refreshes the views. OnInitPageAnimation
 * builds a staged entrance animation and OnFinishPageAnimation forces every view to its final
 * value. The static StepNum carries a pending goal-complete figure from the activity-meter events
 * to OnAppearingFinished. LayoutContents positions every element and resets it to placeholder
 * values, so it must run before data is shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using AdobeAnalytics;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using Xamarin.Forms;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
    /// <summary>
    /// 歩数計Card
    /// </summary>
    internal sealed class HomeStepTrackerCardQXSD9 : CardItemMZ1
    {
        /// <summary>
        /// Shared by all instances as a small state machine. -2 means no step result has arrived
        /// since start, so a goal-complete event shows the popup at once. -1 means nothing is
        /// pending. A positive value is a goal-complete step figure waiting for OnAppearingFinished
        /// to show it.
        /// </summary>
        public static int StepNum = -2;

        #region プロパティ

        /// <summary>
        /// データ取得状態 */
        /// </summary>
        private bool IsNoData
        {
            get
            {
                // True only while CardUIDataState is NoData. OnFinishPageAnimation uses it to dim
                // the buttons and last-update view to half opacity and to zero every bar instead
                // of drawing fetched values.
                return CardUIDataState == DataRetrievalState.NoData;
            }
        }
        /// <summary>
        /// 合計[歩数]値 */
        /// </summary>
        private long TotalSteps
        {
            // Set by OnUpdateData from the fetched daily steps. It is the end value of the
            // counting animation built in OnInitPageAnimation, and OnFinishPageAnimation forces
            // the total view to it.
            get;
            set;
        }
        /// <summary>
        /// 合計[kcal]値 */
        /// </summary>
        private long TotalKcal
        {
            // Kcal total taken from the daily calorie value, rounded to the nearest integer in
            // OnUpdateData. It plays the same role for the kcal counting animation as TotalSteps
            // does for steps.
            get;
            set;
        }
        #endregion

        #region 領域

        /// <summary>
        /// Both are process-wide singletons. The card subscribes to events on each, so its handlers
        /// must be removed again (see OnDisappearingFinished, OnUpdateData and DisposeItem) or the
        /// singleton keeps this card reachable.
        /// </summary>
        SyvoVik.MudMaster.MudMaster mExtMDLibrary = SyvoVik.MudMaster.MudMaster.Instance;  // EXT 生産プラボ(MudMaster)ライブラリ
        MudMasterIFController mMudMasterIF = MudMasterIFController.Instance;                        // 活動量計 外部 IF 制御

        /// <summary>
        /// Captured once when the card is constructed. UpdateDataForNoLog dates the placeholder
        /// week bars backwards from the day before this value.
        /// </summary>
        DateTime mTime = DateTime.Today;
        // 指定のDATE表示
        DateTime mSelectDateTime = DateTime.MinValue;

        /// <summary>
        /// アニメーションに使用する[歩数]
        /// </summary>
        List<int> mStepAnimScores = new List<int>();

        /// <summary>
        /// アニメーションに使用する[kcal]
        /// </summary>
        List<int> mKcalAnimScores = new List<int>();

        /// <summary>
        /// 初回Home訪問か否か
        /// </summary>
        bool mIsFirstVisit = true;

        /// <summary>
        /// Supplies the active watch. Its identifier is used for every log request and for both
        /// detail screens that the buttons open.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;
        private HomePage mHomePage;
        /// <summary>
        /// Assigned from outside through the CardNavigation property. Its Owner.Navigation provides
        /// the overlay host and full-screen size for the popup, and CurrentCard is checked before
        /// the delayed relayout.
        /// </summary>
        private CardNavigationControl mCardNavigation;

        /// <summary>
        /// UI 表示用データ
        /// </summary>
        StepTrackerData mStepTrackerDisplayData;

        /// <summary>
        /// 資格「today」ボタン
        /// </summary>
        SimpleButton mTodayButton;

        /// <summary>
        /// 合計歩数カード
        /// </summary>
        STTotalView mTotalStepView;

        /// <summary>
        /// 合計kcalカード
        /// </summary>
        STTotalView mTotalKcalView;

        /// <summary>
        /// 最終更新カード
        /// </summary>
        LastUpdateView mLastUpdateView;

        /// <summary>
        /// 資格「Calendar」ボタン
        /// </summary>
        SimpleButton mCalendarButton;

        /// <summary>
        /// 今日添画像
        /// </summary>
        StepProgressViewQXSD9 mTodayProgress;

        /// <summary>
        /// 目標画像
        /// </summary>
        DordarioAnimatableImage mGoalImage;

        /// <summary>
        /// 歩数日跨画像
        /// </summary>
        StepProgressViewQXSD9[] mWeekProgress;

        /// <summary>
        /// Fixed culture so that digits, month and weekday abbreviations format the same way on
        /// every device locale.
        /// </summary>
        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Non-null only while a goal-complete popup is on screen. DisplayStepCompleteBlackMessage
        /// checks it so that at most one popup exists at a time.
        /// </summary>
        StepCompleteBlackPopup mStepCompleteBlackPopup;

        StoreCommentDialog mStoreCommentDialog;
        #endregion

        #region インスタンス生成

        /// <summary>
        /// インスタンス生成子
        /// </summary>
        public HomeStepTrackerCardQXSD9(IWatchProvider watchProvider, HomePage homePage)
        {
            // The order matters. Fields are set first, then the singleton events are subscribed,
            // then InitContent creates the views that LayoutContents and the event handlers later
            // touch. DisposeItem undoes both subscriptions.
            mWatchProvider = watchProvider;
            mHomePage = homePage;
            SwipeAnimDuration = 400;
            mMudMasterIF.OnReceiveMudMasterStepDataResultsForDialog += OnReceiveMudMasterStepDataResultsForDialog;
            mMudMasterIF.OnReceiveMudMasterStepDataResult += OnReceiveMudMasterStepDataResult;
            // The tab title comes from the app's localized resources.
            TabTitle = ObvaLix.Resx.AppResources.step_tracker_en;
            // Every view is created and registered here, both as a CardItemElement and as a
            // control state. Later code looks views up through FindElement and FindControlState,
            // so a view added without these calls cannot be positioned or checked.
            InitContent();
        }

        private void OnReceiveMudMasterStepDataResult(object sender, MudMasterIFController.OnReceiveMudMasterStepDataResultsEventArgs e)
        {
            // Each step-data result triggers a fresh log request for the current UTC date.
            // CheckStepComplete does not subscribe OnUpdateData, so this request alone does not
            // refresh this card.
            CheckStepComplete(DateTime.UtcNow, Watch.Identifier);
            // Moving -2 to -1 ends the start-up window. Example: the first step result changes -2
            // to -1, and a later goal event then stores its figure instead of showing the popup
            // immediately. A positive pending value is left untouched.
            if (StepNum < 0)
                StepNum = -1;
        }

        private void OnReceiveMudMasterStepDataResultsForDialog(object sender, MudMasterIFController.OnReceiveMudMasterStepDataResultsEventArgsForDialog e)
        {
            // In demo mode goal-complete events are ignored entirely, and StepNum keeps its
            // current value.
            if (!App.Model.IsDemoMode)
            {
                // Still in the start-up window, so the popup is shown right away. The event may
                // arrive off the UI thread, so the popup and the reset to -1 are posted to the
                // main thread.
                if (StepNum == -2)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        DisplayStepCompleteBlackMessage(e.StepNum);
                        StepNum = -1;
                    });
                }
                else
                {
                    // Otherwise the figure is stored. OnAppearingFinished shows it when it is
                    // positive and then resets it to -1.
                    StepNum = e.StepNum;
                }
            }
        }



        /// <summary>
        /// Cardナビゲータ
        /// </summary>
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }
            set
            {
                mCardNavigation = value;
            }
        }


        /// <summary>
        /// アプリ的にアクティブな時計
        /// </summary>
        public IWatch Watch
        {
            get
            {
                // A new lookup on every read, returning null when no provider was given. Callers
                // such as OnAppearingStarted read Identifier directly, so a watch must be
                // available whenever they run.
                if (mWatchProvider != null) return mWatchProvider.GetWatch();
                return null;
            }
        }

        /// <summary>
        /// ページき入アニメーションのduration値を設定する。
        /// すべてのアニメーション処理はこの値の比率に基づいて構築されている。
        /// ただしスワイプアニメーションのdurationはこの値を補正して求められるため
        /// この値とスワイプアニメーションのdurationが一致しなくても問題はない。
        /// </summary>
        protected override uint PageAnimDuration
        {
            // The page timeline is expressed in milliseconds against this value. Example:
            // OnInitPageAnimation turns a 300 ms offset into the fraction 300 / 1000 = 0.3 of the
            // animation.
            get { return 1000; }
        }

        #endregion

        #region コントロール

        /// <summary>
        /// UIパーツの作成
        /// </summary>
        void InitContent()
        {
            Log.Debug("", "HomeStepTrackerQXSD9.InitContent()");

            //  初期化前に設定したかったがIosだとInitContent()が呼ばれるのが
            //  初期化前のため、InitContent()処理の先頭で初期化する。
            DordarioTheme theme = App.Model.AppTheme();

            // 今日添画像
            int nMax = (int)(100.0 / StepProgressViewQXSD9.ProgressTypeAParams.GoalXRatio);
            // nMax is 100 divided by GoalXRatio, so a value of 100 percent lands at the GoalXRatio
            // fraction of the bar's range. Values above the goal can therefore still be drawn past
            // the goal mark. The bar starts with AnimationPosition 0.
            mTodayProgress = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeA) { AutomationId = "ATView_TodayProgress", MaxValue = nMax };
            mTodayProgress.AnimationPosition = 0.0;
            Elements.Add(new CardItemElement { View = mTodayProgress });
            AddControlState(new StepTrackerControlState(mTodayProgress));

            // 目標画像
            mGoalImage = new DordarioAnimatableImage(69.0, 30.0) { Source = "qx_sd9_goal" };
            // Created at 69 by 30. LayoutContents reuses the same size to anchor the image to the
            // goal mark of today's bar.
            Elements.Add(new CardItemElement { View = mGoalImage });
            AddControlState(new StepTrackerControlState(mGoalImage));

            // Seven bars, one per WeeklyData slot. Index i of this array is paired with
            // WeeklyData[i] in OnUpdateDisplayData and OnFinishPageAnimation, and index 0 is drawn
            // topmost.
            mWeekProgress = new StepProgressViewQXSD9[]
            {
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress1"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress2"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress3"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress4"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress5"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress6"},
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB){AutomationId = "ATView_OneDayProgress7"}
            };

            foreach (var wp in mWeekProgress)
            {
                // The week bars share nMax with today's bar, so equal percentages are drawn at the
                // same length.
                wp.MaxValue = nMax;
                wp.AnimationPosition = 0.0;
                Elements.Add(new CardItemElement { View = wp });
                // Each view gets its own StepTrackerControlState. The two button handlers read
                // IsEnabledState from it before navigating.
                AddControlState(new StepTrackerControlState(wp));
            }

            // 「Today」ボタン
            mTodayButton = new SimpleButton(ObvaLix.Resx.AppResources.today_b, "Today");
            mTodayButton.Clicked += MTodayButton_Clicked;
            Elements.Add(new CardItemElement { View = mTodayButton, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mTodayButton));

            // 合計歩数カード
            mTotalStepView = new STTotalView(ObvaLix.Resx.AppResources.steps);
            Elements.Add(new CardItemElement { View = mTotalStepView, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mTotalStepView));

            // 合計kcalカード
            mTotalKcalView = new STTotalView(ObvaLix.Resx.AppResources.kcal);
            Elements.Add(new CardItemElement { View = mTotalKcalView, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mTotalKcalView));

            // 最終更新カード
            mLastUpdateView = new LastUpdateView();
            Elements.Add(new CardItemElement { View = mLastUpdateView, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mLastUpdateView));

            // 「Calendar」ボタン
            mCalendarButton = new SimpleButton(ObvaLix.Resx.AppResources.calendar_en, "Calendar");
            mCalendarButton.Clicked += MCalendarButton_Clicked;
            Elements.Add(new CardItemElement { View = mCalendarButton, IsBehindWatch = false });
            AddControlState(new StepTrackerControlState(mCalendarButton));

            // Added as an element but not as a control state. LayoutContents gives it zero bounds,
            // and DisplayStoreCommentMessage drives it through ShowDialog.
            mStoreCommentDialog = new StoreCommentDialog();
            Elements.Add(new CardItemElement { View = mStoreCommentDialog, IsBehindWatch = false });
        }

        private void DisplayStepCompleteBlackMessage(int stepNum)
        {
            // When a popup is already showing, the call does nothing and the new stepNum is
            // dropped.
            if (mStepCompleteBlackPopup == null)
            {
                mStepCompleteBlackPopup = new StepCompleteBlackPopup();
                mStepCompleteBlackPopup.StepNum = stepNum;
                mStepCompleteBlackPopup.Description = ObvaLix.Resx.AppResources.complete;
                mStepCompleteBlackPopup.RightButtonMessage = ObvaLix.Resx.AppResources.ok;

                AbsoluteLayout.SetLayoutFlags(mStepCompleteBlackPopup, AbsoluteLayoutFlags.None);
                // The popup uses absolute flags and covers the whole navigation area from its
                // origin, so its bounds are the navigation width and height in device units.
                AbsoluteLayout.SetLayoutBounds(mStepCompleteBlackPopup, new Rectangle(0.0, 0.0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
                mStepCompleteBlackPopup.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mStepCompleteBlackPopup);

                // A persisted counter that goes up by one each time a popup is actually created
                // and shown.
                int stepCompleteDialogShowCount = AppSettings.Instance.StepCompleteDialogShowCount;
                AppSettings.Instance.StepCompleteDialogShowCount = stepCompleteDialogShowCount + 1;

                // OK hides the overlay, clears the reference so a later goal event can show a new
                // popup, and then may ask for a store review.
                mStepCompleteBlackPopup.OnOK += (object sender, EventArgs e) =>
                {
                    if (mStepCompleteBlackPopup != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mStepCompleteBlackPopup);
                    }
                    mStepCompleteBlackPopup = null;
                    DisplayStoreCommentMessage();
                };
                // OnErased also clears the reference when the overlay goes away by another route,
                // so the guard above does not block future popups.
                mStepCompleteBlackPopup.OnErased += (object sender, EventArgs e) =>
                {
                    mStepCompleteBlackPopup = null;
                };
            }
        }

        private void DisplayStoreCommentMessage()
        {
            // The platform selects which StoreCommentDialog check decides whether a review prompt
            // is due. Both checks are called with true.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                bool isShouldShowStoreCommentDiolagForIos = StoreCommentDialog.IsShouldShowStoreCommentDiolagForIos(true);
                if (isShouldShowStoreCommentDiolagForIos)
                {
                    // Incrementing ShowDialog is how this card requests the dialog. Nothing is
                    // requested when the check returns false.
                    mStoreCommentDialog.ShowDialog += 1;
                }
            }
            else
            {
                bool isShouldShowStoreCommentDiolagForAndroid = StoreCommentDialog.IsShouldShowStoreCommentDiolagForAndroid(true);
                if (isShouldShowStoreCommentDiolagForAndroid)
                {
                    mStoreCommentDialog.ShowDialog += 1;
                }
            }
        }

        /// <summary>
        /// Todayボタンが押下された時
        /// </summary>
        private void MTodayButton_Clicked(object sender, EventArgs e)
        {
            // The analytics action is recorded on every tap, even when the button is disabled.
            AdobeMobileAnalytics ana = AdobeMobileAnalytics.Instance;
            ana.ActionTodayActivity();

            CardUIControlState state = FindControlState(mTodayButton);
            // Navigation only happens when the control state reports enabled.
            if (state.IsEnabledState)
            {
                App.Model.IsShouldReturnHomeFromTF = false;
                // Opens the today-detail screen through the platform DependencyService
                // implementation, passing the active watch's identifier.
                ShowStepTrackerTodayDetailQXSD9(mWatchProvider.GetWatch().Identifier);
            }
        }

        /// <summary>
        /// Calendarボタンが押下された時
        /// </summary>
        private void MCalendarButton_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics ana = AdobeMobileAnalytics.Instance;
            ana.ActionAllActivity();

            CardUIControlState state = FindControlState(mCalendarButton);
            if (state.IsEnabledState)
            {
                App.Model.IsShouldReturnHomeFromTF = false;
                // Opens the calendar at the current UTC time for the active watch.
                ShowStepTrackerCalendarAtDateQXSD9(mWatchProvider.GetWatch().Identifier, DateTime.UtcNow);
            }
        }
        /// <summary>
        /// コンテンツのレイアウト
        /// </summary>
        /// <param name="parentWidth">親Widget</param>
        /// <param name="parentHeight">親Height</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeStepTrackerQXSD9.LayoutContents({0}, {1})", parentWidth, parentHeight);
            // The base layout runs first, then each element's bounds are set and its inner layout
            // is computed.
            base.LayoutContents(parentWidth, parentHeight);

            // 時計のレイアウト */
            double topMargin = DordarioViewConstants.STATUS_BAR_HEIGHT;
            // The content area starts 60 below the status bar. contentH is the height left after
            // the tab bar and that margin. Example: a 700 high area, a 50 tab bar and a 20 status
            // bar give contentsTopMargin 80 and contentH 570.
            double contentsTopMargin = 60.0 + topMargin;
            double contentH = CardNavigation.Owner.Navigation.ContentsArea.Height - CardNavigationControl.TAB_HEIGHT - contentsTopMargin;
            // The watch is centred horizontally and then shifted one full parentWidth to the left,
            // with its centre at 44 percent of the parent height.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2.0 - parentWidth, parentHeight * 0.44f - CardNavigation.WATCH_HEIGHT / 2.0, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            // Today ボタンレイアウト
            double margin = contentH * 0.10 + contentsTopMargin;
            // Vertical anchor for the upper block: 10 percent of contentH below the content top.
            // With the example numbers this is 57 + 80 = 137.
            double originY = margin;

            double topOffset = 22;
            var contentSize = mTodayButton.ContentWidth;
            // The Today button sits 15 from the left edge and 10 above the anchor. It is 42 high
            // and as wide as its caption plus arrow.
            Rectangle buttonArea = new Rectangle(15, originY - 10, contentSize, 42);
            mTodayButton.LayoutContent(contentSize, 42);
            FindElement(mTodayButton).Bounds = buttonArea;

            // 合計歩数, kcal
            originY = margin + topOffset + 186;
            // The step total sits 22 + 186 below the anchor (137 + 208 = 345 in the example). The
            // kcal total is placed 58 lower, at 403.
            Rectangle totalViewArea = new Rectangle(15, originY, 300, 46);
            FindElement(mTotalStepView).Bounds = totalViewArea;
            mTotalStepView.LayoutContent(totalViewArea.Width, totalViewArea.Height);

            Rectangle totalKcalViewArea = totalViewArea.Offset(0, 58);
            FindElement(mTotalKcalView).Bounds = totalKcalViewArea;
            mTotalKcalView.LayoutContent(totalKcalViewArea.Width, totalKcalViewArea.Height);

            // 最終更新
            originY = contentH * 0.96 + contentsTopMargin - 40;
            // The last-update box is 40 high, so its bottom ends on the line at 96 percent of
            // contentH.
            Rectangle lastViewArea = new Rectangle(15, originY, 180, 40);
            FindElement(mLastUpdateView).Bounds = lastViewArea;
            mLastUpdateView.LayoutContent(lastViewArea.Width, lastViewArea.Height);

            // Calendar ボタンレイアウト
            originY = contentH * 0.96 + contentsTopMargin - 32;
            contentSize = mCalendarButton.ContentWidth;
            // The Calendar button is right-aligned with a 15 margin, and its top is 8 lower than
            // the last-update box.
            buttonArea = new Rectangle(parentWidth - 15 - contentSize, originY, contentSize, 42);
            mCalendarButton.LayoutContent(contentSize, 42);
            FindElement(mCalendarButton).Bounds = buttonArea;

            // 今日の歩数画像
            var imageSize = StepProgressViewQXSD9.ProgressTypeAParams.DesiredSize;
            // The bottom of today's bar equals the top of the step total (anchor + 22 + 186), so
            // the bar sits directly above the totals whatever its image height.
            Rectangle todayProgressArea = new Rectangle(0, contentH * 0.1 + contentsTopMargin + 22 + 186 - imageSize.Height, imageSize.Width, imageSize.Height);
            FindElement(mTodayProgress).Bounds = todayProgressArea;

            // Zero bounds. The dialog takes no layout space here.
            FindElement(mStoreCommentDialog).Bounds = new Rectangle(0, 0, 0, 0);

            // 目標画像
            var goalSize = new Size(69.0, 30.0);
            var pt = mTodayProgress.GoalCoord;
            // The goal image's bottom-right corner is placed on the bar's GoalCoord, nudged 2
            // right and 1 down.
            var goalBounds = new Rectangle(todayProgressArea.X + pt.X - goalSize.Width + 2.0, todayProgressArea.Y + pt.Y - goalSize.Height + 1.0, goalSize.Width, goalSize.Height);
            FindElement(mGoalImage).Bounds = goalBounds;

            // 日跨歩数画像
            var progressSize = StepProgressViewQXSD9.ProgressTypeBParams.DesiredSize;
            // An angle in radians, used only through Math.Tan below.
            var progressMargin = 0.3490658503988659;
            // The first week bar's top is measured from the bottom of today's bar, raised by
            // parentWidth times the tangent of that angle and by a further 21 + 13 + 21 = 55.
            var y2 = todayProgressArea.Y + todayProgressArea.Height - parentWidth * Math.Tan(progressMargin) - 21 - 13 - 21;
            // The week bars are right-aligned at their desired size.
            Rectangle progressArea = new Rectangle(parentWidth - progressSize.Width, y2, progressSize.Width, progressSize.Height);
            foreach (var p in mWeekProgress)
            {
                FindElement(p).Bounds = progressArea;
                // Each following bar is 34 lower, so the seventh bar's top is 6 × 34 = 204 below
                // the first.
                progressArea = progressArea.Offset(0, 34);
            }

            // Every layout pass discards the displayed data and shows zeros, dated placeholder
            // bars and "---" until the next OnUpdateData.
            ClearData();
            UpdateDataForNoLog();
        }
        #endregion

        #region カード自体のイベント

        /// <summary>
        /// カード表示開始
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            DebugOut("OnAppearingStarted start:" + this.CardUIDataState.ToString());
            Log.Debug("", "HomeStepTrackerQXSD9.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);
            // Requests are started only when no read is in progress. Setting DataReading first
            // means a repeated appearance before OnUpdateData or OnDisappearingStarted starts no
            // second fetch.
            if (CardUIDataState != DataRetrievalState.DataReading)
            {
                SetDataRetrievalState(DataRetrievalState.DataReading);
                // FindStepTrackerLogAtDate subscribes OnUpdateData before sending the request, so
                // the reply reaches this card.
                FindStepTrackerLogAtDate(DateTime.UtcNow, Watch.Identifier);
            }
            DebugOut("OnAppearingStarted end");
        }


        /// <summary>
        /// カード表示完了
        /// </summary>
        public override void OnAppearingFinished()
        {
            DebugOut("OnAppearingFinished start");
            Log.Debug("", "HomeStepTrackerQXSD9.OnAppearingFinished()");
            base.OnAppearingFinished();
            DebugOut("OnAppearingFinished end");

            // The home-state analytics event is sent only on the first appearance of this
            // instance, and only when the last connection kind was not WebApi.
            if (mIsFirstVisit && App.Model.LastKindOfConnection != KindOfConnection.WebApi)
            {
                var ana = AdobeMobileAnalytics.Instance;

                Dictionary<string, string> contextData = null;
                // contextData stays null unless the active watch is a ConnectingWatch. In that
                // case an empty dictionary is passed to TrackState.
                if (mWatchProvider.GetWatch() is ConnectingWatch)
                {
                    contextData = new Dictionary<string, string>();
                    string value = "";
                    foreach (var x in this.mWeekProgress)
                    {
                        value = value + "," + x.CurrentValue.ToString();
                    }
                }
                ana.TrackState(AdobeTrackState.STATE_HOME_ST, contextData);
                // Cleared after tracking, so later appearances of the same instance send nothing.
                mIsFirstVisit = false;
            }

            if (!App.Model.IsDemoMode)
            {
                // A goal figure stored while the card was away is shown now, then StepNum returns
                // to -1. The notification flag is cleared as well, so the iOS branch below cannot
                // show the popup a second time on the next appearance.
                if (StepNum > 0)
                {
                    DisplayStepCompleteBlackMessage(StepNum);
                    StepNum = -1;
                    App.Model.IsClickStepCompleteNotifycation = false;
                }
                else
                {
                    if ((Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS) && App.Model.IsClickStepCompleteNotifycation)
                    {
                        // The popup figure is derived from the goal by integer division by 1000.
                        // Example: a goal of 8000 gives 8, and a goal of 7500 gives 7.
                        int stepNum = AppSettings.Instance.GoalStepMudMaster / 1000;
                        
                        DisplayStepCompleteBlackMessage(stepNum);
                        App.Model.IsClickStepCompleteNotifycation = false;
                    }
                }
            }
        }


        /// <summary>
        /// カード非表示開始
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            DebugOut("OnDisappearingStarted start");
            base.OnDisappearingStarted(isPageTransition);

            // Leaving puts the card back in NoData, which lets the next OnAppearingStarted start a
            // new fetch.
            SetDataRetrievalState(DataRetrievalState.NoData);
            DebugOut("OnDisappearingStarted end");
        }


        /// <summary>
        /// カード非表示完了
        /// </summary>
        public override void OnDisappearingFinished()
        {
            // Removes a subscription still pending from an unanswered request, so a reply that
            // arrives after the card has gone does not update it.
            if (mExtMDLibrary != null)
                mExtMDLibrary.OnFindStepTrackerLog -= OnUpdateData;
            base.OnDisappearingFinished();
        }


        /// <summary>
        /// 歩数目標達成を確認する
        /// </summary>
        private void CheckStepComplete(DateTime aDate, string watchIdentifier)
        {
            // Sends the home page's city time info first and then requests the log. Unlike
            // FindStepTrackerLogAtDate it adds no OnUpdateData subscription.
            mHomePage.SendAppDate(mHomePage.HTCityTimeInfo());
            DateTime date = aDate;

            mExtMDLibrary.FindStepTrackerLogAtDate(Watch.Identifier, null, date);
        }

        /// <summary>
        ///  X-ROAD/Mudmaster IF → 歩数計情報取得
        /// </summary>
        private void FindStepTrackerLogAtDate(DateTime aDate, string watchIdentifier)
        {
            mHomePage.SendAppDate(mHomePage.HTCityTimeInfo());

            // One subscription per request. OnUpdateData removes it on arrival, so each request
            // refreshes the card once through this handler.
            mExtMDLibrary.OnFindStepTrackerLog += OnUpdateData;
            DateTime date = aDate;

            mExtMDLibrary.FindStepTrackerLogAtDate(Watch.Identifier, null, date);
        }


        /// <summary>
        ///  データ更新イベント
        /// </summary>
        public void OnUpdateData(object aSender, OnFindStepTrackerLogEventArgs aArg)
        {
            // The first action is to unsubscribe, before any UI work, so a later library event
            // from another request is not handled twice.
            if (mExtMDLibrary != null)
                mExtMDLibrary.OnFindStepTrackerLog -= OnUpdateData;

            // All view and state changes happen on the main thread because the library may raise
            // the event on another thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                StepTrackerDailyData status = aArg.DailyData;
                List<StepTrackerWeekData> weekList = aArg.WeekDataList;

                mStepTrackerDisplayData = new StepTrackerData();
                // At most seven week entries are stored, in the library's order. Extra entries are
                // ignored, and with fewer entries the remaining slots stay null.
                int i = 0;
                foreach (var d in weekList)
                {
                    // Calories are rounded half up by adding 0.5 and truncating. Example: 123.5
                    // becomes 124 and 123.4 becomes 123.
                    WeeklyCalenderData weeklyData = new WeeklyCalenderData{ Date = d.Day , Steps = d.StepCount , KCal = (int)(d.Calorie + 0.5)};
                    if (i < 7)
                        mStepTrackerDisplayData.WeeklyData[i++] = weeklyData;
                }
                mStepTrackerDisplayData.Steps = status.StepCount;
                mStepTrackerDisplayData.GoalSteps = aArg.GoalStep;
                mStepTrackerDisplayData.KCal = (int)(status.Calorie + 0.5);
                mStepTrackerDisplayData.LastUpdate = aArg.LastUpdate;

                // The totals are copied out for the counting animation and for
                // OnFinishPageAnimation.
                TotalSteps = mStepTrackerDisplayData.Steps;
                TotalKcal = mStepTrackerDisplayData.KCal;

                // The state becomes DataRead before the display update, so IsNoData is already
                // false during it.
                SetDataRetrievalState(DataRetrievalState.DataRead);
                UpdateDisplayData();
            });
        }

        // ロード中のExceptionを避けるための対策
        private void DelayUpdataLayout()
        {
            // Waits 100 ms on a background task, then posts the relayout to the main thread.
            Task.Run(async () => {
                await Task.Delay(100);
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Only relays out when this card is still the current one. Totals that are
                    // fully transparent are skipped.
                    if (CardNavigation.CurrentCard == this)
                    {
                        if (mTotalStepView.Opacity > 0.0)
                        {
                            mTotalStepView.UpdateLayout();
                        }
                        if (mTotalKcalView.Opacity > 0.0)
                        {
                            mTotalKcalView.UpdateLayout();
                        }
                    }
                });
            });
        }

        #endregion

        #region 各種SegueAction

        public void ShowStepTrackerTodayDetailQXSD9(string watchIdentifier)
        {
            // The screen change is handed to the platform implementation registered with
            // DependencyService.
            DependencyService.Get<IDependencyUtils>().ShowStepTrackerTodayDetailQXSD9(watchIdentifier);
        }

        public void ShowStepTrackerCalendarAtDateQXSD9(string watchIdentifier, DateTime date)
        {
            DependencyService.Get<IDependencyUtils>().ShowStepTrackerCalendarAtDateQXSD9(watchIdentifier, date);
        }
        #endregion

        #region ユーティリティハンドラ

        /// <summary>
        /// CardUIDataStateの値が変化した時の処理
        /// </summary>
        /// <param name="state"></param>
        protected override void UpdateDataRetrievalState(DataRetrievalState state)
        {
            switch (CardUIDataState)
            {
                case DataRetrievalState.NoData:
                    {
                        break;
                    }

                case DataRetrievalState.DataReading:
                    {
                        break;
                    }

                case DataRetrievalState.DataRead:
                    {
                        break;
                    }

                case DataRetrievalState.Error:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// データをクリアにする時
        /// </summary>
        protected override void ClearData()
        {
            // A fresh record holds zero steps, a zero goal, DateTime.MinValue as the last update
            // and seven null week slots.
            mStepTrackerDisplayData = new StepTrackerData();
        }


        private void UpdateDataForNoLog()
        {
            // Placeholder dates: bar 0 gets the day before mTime, and each following bar is one
            // day earlier, so bar 6 is seven days before it.
            DateTime dt = mTime.AddDays(-1);
            mTodayProgress.CurrentValue = 0;
            foreach (var wp in mWeekProgress)
            {
                wp.CurrentValue = 0;
                wp.Date = dt;
                dt = dt.AddDays(-1);
            }

            mTotalStepView.Score = 0;
            // The size that the view already has is reused to refresh its inner layout after the
            // score change.
            mTotalStepView.LayoutContent(mTotalStepView.Width, mTotalStepView.Height);
            mTotalKcalView.Score = 0;
            mTotalKcalView.LayoutContent(mTotalKcalView.Width, mTotalKcalView.Height);

            // "---" stands in when no update time is known, matching the MinValue case in
            // OnUpdateDisplayData.
            mLastUpdateView.DateTimeText = "---";
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);
        }

        /// <summary>
        /// UIにデータを反映する
        /// </summary>
        /// <param name="aIsDelayAnimation">アニメーション遅延フラグ</param>
        protected override void OnUpdateDisplayData(bool aIsDelayAnimation)
        {
            // The goal is at least 1, so a missing goal cannot divide by zero. Example: 6000 steps
            // against an 8000 goal gives 6000 × 100 / 8000 = 75, computed in long before the int
            // cast.
            long goal = Math.Max(1, mStepTrackerDisplayData.GoalSteps);
            mTodayProgress.CurrentValue = (int)(mStepTrackerDisplayData.Steps * 100 / goal);
            var timeInfo = mHomePage.HTCityTimeInfo();
            // The city time zone offset is added as minutes, and is 0 when no time info exists.
            // Example: an offset of 540 moves 15:00 to 00:00 on the next day.
            var tz = timeInfo == null ? 0 : timeInfo.TimeZone;

            int i = 0;
            foreach (var wp in mWeekProgress)
            {
                var weeklyData = mStepTrackerDisplayData.WeeklyData[i];
                // A null week slot leaves that bar's value and date as they were, for example the
                // placeholders from UpdateDataForNoLog.
                if (weeklyData != null)
                {
                    wp.CurrentValue = (int)(weeklyData.Steps * 100 / goal);
                    wp.Date = weeklyData.Date.AddMinutes(tz);
                }
                i++;
            }

            // When the animation is delayed the totals are not written here, because the page
            // animation counts them up to TotalSteps and TotalKcal instead.
            if (!aIsDelayAnimation)
            {
                // 合計歩数, Kcal
                int lastScore = mTotalStepView.Score;
                mTotalStepView.Score = (int)mStepTrackerDisplayData.Steps;
                mTotalStepView.UpdateLayout();

                lastScore = mTotalKcalView.Score;
                mTotalKcalView.Score = mStepTrackerDisplayData.KCal;
                mTotalKcalView.UpdateLayout();
            }

            // DateTime.MinValue is treated as "no update time" and shows "---".
            if (mStepTrackerDisplayData.LastUpdate != DateTime.MinValue)
            {
                DateTime lastUpdate;
                try
                {
                    // AddMinutes throws ArgumentOutOfRangeException when the result leaves the
                    // DateTime range. The catch then adds one day before the offset, which keeps a
                    // negative offset near MinValue in range.
                    lastUpdate = mStepTrackerDisplayData.LastUpdate.AddMinutes(tz);
                }
                catch (Exception)
                {
                    lastUpdate = mStepTrackerDisplayData.LastUpdate.AddDays(1).AddMinutes(tz);
                }
                // Formatted with US culture, giving an English month abbreviation, day, year,
                // weekday in parentheses and 24-hour time.
                mLastUpdateView.DateTimeText = lastUpdate.ToString("MMM.dd,yyyy (ddd) HH:mm", CULTUREINFO_US);
            }
            else
            {
                mLastUpdateView.DateTimeText = "---";
            }

            // The last-update view is relaid out so its separator width follows the new text.
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);
        }


        protected override void DisposeItem()
        {
            // The singleton events are removed first, since the controller would otherwise keep
            // invoking and holding this card.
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

            // The base disposal runs last, after this card's own references are released.
            base.DisposeItem();
        }
        #endregion


        #region ページアニメーション

        /// <summary>
        /// Tabレベルのアニメーションをセットアップする。
        /// ここで返されたAnimationはOnPageAnimationStart()で実行される。
        /// SetupPageAnimation()の後OnCreateAnimation()が呼ばれるまでのどのタイミングで呼ばれても良い。
        /// 派生クラスでオーバーライドし、不要であっても null を返すこと。
        /// </summary>
        /// <returns>The page animation.</returns>
        protected override Animation OnInitPageAnimation()
        {
            // Start state for the entrance: everything transparent, both totals reset to 0, all
            // bars at Animate 0, and the goal image clipped to a tiny strip at its right edge.
            mTodayProgress.Opacity = 0;
            foreach (var stepProgress in mWeekProgress)
            {
                stepProgress.Opacity = 0;
            }
            mTotalStepView.Opacity = 0;
            mTotalStepView.Score = 0;
            mTotalStepView.UpdateLayout();
            mTotalKcalView.Opacity = 0;
            mTotalKcalView.Score = 0;
            mTotalKcalView.UpdateLayout();
            mGoalImage.Opacity = 0;
            mTodayButton.Opacity = 0;
            mCalendarButton.Opacity = 0;
            mLastUpdateView.Opacity = 0;
            mTodayProgress.Animate = 0;

            foreach (var wp in mWeekProgress)
            {
                wp.Animate = 0;
            }
            mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width, 0.0, 0.1, 0.1);

            var anim = new Animation();

            // --------------------
            // ①フェードインアニメーション
            // --------------------
            var duration = (double)this.PageAnimDuration;
            // The timeline in milliseconds out of 1000: fade in the bars 0–300, grow today's bar
            // 100–600, the week bars 200–700, reveal the goal 300–600, fade in the buttons
            // 300–500, then the totals count from 600 on.
            anim.Add(0 / duration, 300 / duration
                , new Animation(
                    (p) =>
                    {
                        mTodayProgress.Opacity = p;
                        foreach (var wp in mWeekProgress)
                        {
                            wp.Opacity = p;
                        }
                    },
                    0.0, 1.0,
                    Easing.Linear,
                    () =>
                    {
                        // Each finished callback pins the final value, so rounding in the last
                        // tick cannot leave a view at slightly below full opacity or growth.
                        mTodayProgress.Opacity = 1.0;
                        foreach (var wp in mWeekProgress)
                        {
                            wp.Opacity = 1.0;
                        }
                    })
            );

            // --------------------
            // ②今日の歩数画像アニメーション
            // --------------------
            anim.Add(100 / duration, 600 / duration
               , new Animation(
                    (p) => { mTodayProgress.Animate = p; },
                    0.0, 1.0,
                    Easing.CubicOut,
                    () => { mTodayProgress.Animate = 1.0; })
            );

            // --------------------
            // ③歩数日跨画像アニメーション
            // --------------------
            anim.Add(200 / duration, 700 / duration
               , new Animation(
                    (p) => { foreach (var wp in mWeekProgress) { wp.Animate = p; } },
                    0.0, 1.0,
                    Easing.CubicOut,
                    () => { foreach (var wp in mWeekProgress) { wp.Animate = 1.0; } })
            );

            // --------------------
            // ④目標画像アニメーション
            // --------------------
            anim.Add(300 / duration, 600 / duration
               , new Animation(
                    (p) =>
                    {
                        mGoalImage.Opacity = p;
                        // The goal is revealed from its right edge leftward. Example: on a 69 wide
                        // image at p 0.5 the visible strip is 34.5 wide and starts at x 34.5.
                        double cw = mGoalImage.Width * p;
                        mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width - cw, 0.0, cw, mGoalImage.Height);
                    },
                    0.0, 1.0,
                    Easing.CubicOut,
                    () =>
                    {
                        // At the end the clip covers the whole image.
                        mGoalImage.ClippingRect = new Rectangle(0.0, 0.0, mGoalImage.Width, mGoalImage.Height);
                    })
            );

            // --------------------
            // ⑤ボタン群フェードインアニメーション
            // --------------------
            anim.Add(300 / duration, 500 / duration
                , new Animation(
                    (p) =>
                    {
                        // The buttons and the last-update view fade together. Passing null as the
                        // easing leaves it to the Animation default.
                        mTodayButton.Opacity = p;
                        mCalendarButton.Opacity = p;
                        mLastUpdateView.Opacity = p;
                    },
                    0.0, 1.0,
                    null,
                    () =>
                    {
                        mTodayButton.Opacity = 1.0;
                        mCalendarButton.Opacity = 1.0;
                        mLastUpdateView.Opacity = 1.0;
                    })
            );

            // --------------------
            // ⑥最後に0秒でViewを0に戻しておく。
            // --------------------
            bool isReverted = false;
            // Runs over the first tenth of the timeline. The isReverted flag makes the reset of
            // both totals to 0 happen only on the first callback.
            anim.Add(0, 0.1
                , new Animation(
                    (p) =>
                    {
                        if (!isReverted)
                        {
                            isReverted = true;
                            mTotalStepView.Score = 0;
                            mTotalStepView.UpdateLayout();
                            mTotalKcalView.Score = 0;
                            mTotalKcalView.UpdateLayout();
                        }
                    },
                    0.0, 1.0,
                    null,
                    null)
            );

            // A new Random on each setup, so every entrance plays a different sequence of
            // intermediate totals.
            Random r = new Random();
            long sum = 0;

            // 歩数
            mStepAnimScores.Clear();
            mStepAnimScores.Add(0);
            // Each value adds a random amount and is clamped to the total, so the last entry is
            // exactly TotalSteps. Example: 4000 steps with increments 2000 and 2500 gives [0,
            // 2000, 4000]. A total of 0 gives just [0].
            while (sum < TotalSteps)
            {
                int nAdd = 500 + (int)(3000 * r.NextDouble());
                sum = Math.Min(TotalSteps, sum + nAdd);
                mStepAnimScores.Add((int)sum);
            }
            // Kcal
            sum = 0;
            mKcalAnimScores.Clear();
            mKcalAnimScores.Add(0);
            while (sum < TotalKcal)
            {
                // Kcal grows by 300 up to below 800 per entry, with the same clamping to
                // TotalKcal.
                int nAdd = 300 + (int)(500 * r.NextDouble());
                sum = Math.Min(TotalKcal, sum + nAdd);
                mKcalAnimScores.Add((int)sum);
            }

            // --------------------
            // ⑦合計歩数、Kcalアニメーション
            // --------------------
            int count = Math.Max(mStepAnimScores.Count, mKcalAnimScores.Count);
            // The counting phase lasts 30 ms per entry after 600 ms. Example: 6 entries end at
            // (600 + 180) / 1000 = 0.78. From 14 entries on the end is capped at 1.0.
            int accelCount = 30 * count;
            double endTime = Math.Min((600 + accelCount) / duration, 1.0);
            anim.Add(600.0 / duration, endTime
                , new Animation(
                    (p) => {
                        // The entry index is floor(p × count). Each list clamps it to its own last
                        // index, so the shorter list holds its final total while the longer one
                        // still counts.
                        int i = (int)(p * count);
                        var stepPos = Math.Min(i, mStepAnimScores.Count - 1);
                        mTotalStepView.Score = mStepAnimScores[stepPos];
                        mTotalStepView.Opacity = 1;

                        var kcalPos = Math.Min(i, mKcalAnimScores.Count - 1);
                        mTotalKcalView.Score = mKcalAnimScores[kcalPos];
                        mTotalKcalView.Opacity = 1;
                    },
                    0.0, 1.0,
                    Easing.Linear,
                    () => {
                        // The finish pins the exact totals and relays out both views.
                        mTotalStepView.Opacity = 1;
                        mTotalKcalView.Opacity = 1;
                        mTotalStepView.Score = (int)TotalSteps;
                        mTotalStepView.UpdateLayout();
                        mTotalKcalView.Score = (int)TotalKcal;
                        mTotalKcalView.UpdateLayout();
                    })
            );

            // The returned animation is the one the base class later runs. OnFinishPageAnimation
            // still sets every final value itself.
            return anim;
        }


        /// <summary>
        /// ページアニメーションを終了する。
        /// 各ビューを最終状態に設定する。
        /// </summary>
        protected override void OnFinishPageAnimation(bool aAnimationAborted)
        {
            // The final state is applied the same way whether the animation ran to the end or was
            // aborted. The watch view is hidden.
            mCardNavigation.WatchView.Opacity = 0;
            // Buttons and the last-update view are drawn at half opacity while there is no data.
            double opacity_b = IsNoData ? 0.5 : 1.0;
            double opacity = IsNoData ? 0.5 : 1.0;

            mTodayProgress.Opacity = 1;
            foreach (var stepProgress in mWeekProgress)
            {
                stepProgress.Opacity = 1;
            }
            mTotalStepView.Opacity = 1;
            mTotalStepView.Score = (int)TotalSteps;
            mTotalKcalView.Opacity = 1;
            mTotalKcalView.Score = (int)TotalKcal;
            mGoalImage.Opacity = 1;
            mTodayButton.Opacity = opacity_b;
            mCalendarButton.Opacity = opacity_b;
            mLastUpdateView.Opacity = opacity_b;

            // Without data every bar shows 0 at full growth and the goal image is fully visible.
            if (IsNoData)
            {
                mTodayProgress.CurrentValue = 0;
                mTodayProgress.Animate = 1.0;
                int i = 0;
                foreach (var wp in mWeekProgress)
                {
                    wp.CurrentValue = 0;
                    wp.Animate = 1;
                    i++;
                }
                mGoalImage.ClippingRect = new Rectangle(0.0, 0.0, mGoalImage.Width, mGoalImage.Height);
            }
            else
            {
                // Uses the same percent formula as OnUpdateDisplayData, with the goal clamped to
                // at least 1. A null week slot keeps its bar's current value.
                long goal = Math.Max(1, mStepTrackerDisplayData.GoalSteps);

                mTodayProgress.CurrentValue = (int)(mStepTrackerDisplayData.Steps * 100 / goal);
                mTodayProgress.Animate = 1.0;

                int i = 0;
                foreach (var wp in mWeekProgress)
                {
                    WeeklyCalenderData weeklyData = mStepTrackerDisplayData.WeeklyData[i];
                    if (weeklyData != null)
                        wp.CurrentValue = (int)(weeklyData.Steps * 100 / goal);
                    wp.Animate = 1.0;
                    i++;
                }
                mGoalImage.ClippingRect = new Rectangle(0.0, 0.0, mGoalImage.Width, mGoalImage.Height);
            }

            // A second relayout of the totals 100 ms later, and only while this card is still
            // current.
            DelayUpdataLayout();
        }

        #endregion

        #region ユーティリティクラス
        /// <summary>
        /// 歩数を小計表示するビュー
        /// </summary>
        class STTotalView : AbsoluteLayout
        {

            /// <summary>
            /// 歩数値
            /// </summary>
            public int Score
            {
                get
                {
                    return mScore;
                }
                set
                {
                    // Negative values are clamped to 0, and the view is rebuilt only when the
                    // value changes. Because mScore starts at -1, the first assignment of 0 still
                    // builds the view.
                    int nValue = value;
                    if (nValue < 0)
                        nValue = 0;
                    if (mScore != nValue)
                    {
                        mScore = nValue;
                        UpdateLayout();
                    }
                }
            }


            /// <summary>
            /// 設定文字列を表示した時の横幅
            /// </summary>
            public double LayoutWidth { get; private set; }


            // 歩数値
            int mScore = -1;

            // 歩数値レイアウト
            AbsoluteLayout mNumberLayout = new AbsoluteLayout();

            // 単位名ラベル
            DordarioLabel mUnitLabel = new DordarioLabel();


            //  単位名
            string mUnit = "";
            /// <summary>
            /// No children exist until the first UpdateLayout call.
            /// </summary>
            public STTotalView(string aUnit) : base()
            {
                mUnit = aUnit;
            }

            /// <summary>
            /// 各アイテムの更新処理
            /// </summary>
            public void UpdateLayout()
            {
                // Rebuilds everything on each call: the children are cleared and a new number
                // layout and unit label are created. CreateScore sets LayoutWidth, so it must run
                // before the unit label is positioned.
                Children.Clear();

                int nDigit = GetDigit(mScore);
                string[] scoreList = CreateNumberList(mScore, nDigit);
                mNumberLayout = CreateScore(scoreList);
                Children.Add(mNumberLayout);

                mUnitLabel = new DordarioLabel { AutomationId = "ATLabel_" + mUnit, Text = mUnit, FontSize = 13.0, TextColor = Color.White };
                mUnitLabel.DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM;
                double width = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1.0;
                // The unit label sits 10 right of the measured number width, 23 down, and one unit
                // wider than its measured text.
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10.0, 23.0, width, 20.0));
                Children.Add(mUnitLabel);
            }


            /// <summary>
            /// 各アイテムの座標を計算する
            /// </summary>
            /// <param name="width">親Widget</param>
            /// <param name="height">親Height</param>
            public void LayoutContent(double width, double height)
            {
                // Reuses the LayoutWidth measured by the last UpdateLayout, so UpdateLayout must
                // have run since the score changed.
                AbsoluteLayout.SetLayoutBounds(mNumberLayout, new Rectangle(0.0, 0.0, LayoutWidth, height));

                double uwidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1.0;
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10.0, 23.0, uwidth, 20.0));
            }

            /// <summary>
            /// 必要桁数を算出する
            /// </summary>
            /// <param name="aScore">値</param>
            /// <returns>必要桁数</returns>
            private int GetDigit(int aScore)
            {
                // Returns the character count including thousands commas. Zero is special-cased as
                // one character because Log10(0) is not finite.
                if (aScore == 0)
                    return 1;
                // Digit count from the base-10 logarithm. Example: Log10(1234567) is about 6.09,
                // which gives 7 digits.
                int nDigit = (int)Math.Log10(aScore) + 1;
                int nFour = 0;
                // Adds one comma per full group of three, minus one when the digits split evenly.
                // Example: 6 digits give 6 + 2 − 1 = 7 ("123,456"), and 7 digits give 7 + 2 = 9
                // ("1,234,567").
                if (nDigit % 3 == 0)
                {
                    nFour = nDigit / 3;
                    return nDigit + (nFour - 1);
                }
                else
                {
                    nFour = nDigit / 3;
                    return nDigit + nFour;
                }
            }
            /// <summary>
            /// 数値を文字列リストに変換する
            /// </summary>
            /// <param name="aScore">値</param>
            /// <param name="aDigit">必用桁数</param>
            /// <returns>文字列リスト</returns>
            private string[] CreateNumberList(int aScore, int aDigit)
            {
                // Fills from the right, with every fourth slot a comma. Example: 1234567 with 9
                // slots fills 7, 6, 5, comma, 4, 3, 2, comma, 1, which reads "1,234,567".
                string[] numberList = new string[aDigit];
                int nCountForComma = 0;
                for (int i = aDigit; i > 0; i--)
                {
                    nCountForComma++;
                    if (nCountForComma % 4 == 0)
                    {
                        numberList[i - 1] = ",";
                    }
                    else
                    {
                        // The lowest remaining digit is written and then removed, and US culture
                        // keeps the digits Western.
                        numberList[i - 1] = (aScore % 10).ToString(CULTUREINFO_US);
                        aScore /= 10;
                    }

                }
                return numberList;
            }

            /// <summary>
            /// 歩数と単位名を配置したレイアウトを作成する
            /// </summary>
            /// <param name="aNumberList">歩数文字列リスト</param>
            /// <returns>レイアウト</returns>
            private AbsoluteLayout CreateScore(string[] aNumberList)
            {
                var utils = DependencyService.Get<IDependencyUtils>();
                AbsoluteLayout layout = new AbsoluteLayout();
                StringBuilder scoreBuild = new StringBuilder();
                // The slots are joined into one string and shown in a single label.
                for (int i = 0; i < aNumberList.Length; i++)
                {
                    scoreBuild.Append(aNumberList[i]);
                }
                var scoreLabel = new DordarioLabel { AutomationId = "ATLabel_Number", Text = scoreBuild.ToString(), FontSize = 40.0 };
                scoreLabel.DesignFont = DordarioLabel.HELVETICA_NEUE_BOLD;
                scoreLabel.TextColor = Color.White;
                layout.Children.Add(scoreLabel);
                // The measured text width becomes LayoutWidth, which places the unit label and
                // sizes the number layout.
                LayoutWidth = utils.GetMeasureText(scoreLabel);
                return layout;
            }
        }



        /// <summary>
        /// 歩数カードUI状態クラス
        /// </summary>
        sealed class StepTrackerControlState : CardUIControlState
        {
            // 中国語判別
            public bool IsChina;

            public override bool IsEnabledState
            {
                // The control counts as enabled only when IsEnabled is true and IsChina is false.
                get { return !IsChina && IsEnabled; }
            }
            public StepTrackerControlState(Xamarin.Forms.View aControl)
                : base(aControl)
            {
            }
        }

        // UI 表示用歩数カードデータ
        class StepTrackerData
        {
            public long Steps;
            public int KCal;
            public long GoalSteps;
            public DateTime LastUpdate;
            /// <summary>
            /// Seven slots to match the seven week bars. Slots stay null until OnUpdateData fills
            /// them.
            /// </summary>
            public WeeklyCalenderData[] WeeklyData = new WeeklyCalenderData[7];
        }

        class WeeklyCalenderData
        {
            public DateTime Date;
            public long Steps;
            public long KCal;
        }


        /// <summary>
        /// 最終更新情報
        /// </summary>
        class LastUpdateView : AbsoluteLayout
        {
            DordarioLabel mCaption;
            DordarioSeparator mSeparator;
            DordarioLabel mDateTime;
            string mDateTimeText;

            public string DateTimeText
            {
                set
                {
                    // Only the label text changes here. The separator width is updated on the next
                    // LayoutContent call.
                    mDateTimeText = value;
                    mDateTime.Text = mDateTimeText;
                }
            }

            public LastUpdateView()
            {
                mCaption = new DordarioLabel { AutomationId = "ATLabel_Caption", Text = ObvaLix.Resx.AppResources.last_update, FontSize = 12.0, TextColor = Color.White };
                mCaption.DesignFont = DordarioLabel.CO2_REGULAR;
                Children.Add(mCaption);

                mSeparator = new DordarioSeparator { Color = Color.White };
                Children.Add(mSeparator);

                mDateTime = new DordarioLabel { AutomationId = "ATLabel_UpdateDate", Text = "", FontSize = 11.0, TextColor = Color.White };
                mDateTime.DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR;
                Children.Add(mDateTime);

                int y = 0;

                // The caption width plus one becomes one candidate for the separator width.
                double captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1.0;

                var text = mDateTime.Text;
                // A sample string is set briefly to measure the widest expected date text, and the
                // previous text is put back afterwards.
                mDateTime.Text = "WWW.WW,WWWW(WWW) WW:WW";
                double dateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1.0;
                mDateTime.Text = text;

                double width = Math.Max(captionWidth, dateWidth);


                // The stack is the caption at y 0, the separator at y 20 and the date at y 29. The
                // separator spans the wider of the caption and the sample date.
                AbsoluteLayout.SetLayoutBounds(mCaption, new Rectangle(0.0, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                y += 20;

                AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(0.0, y, width, 0.5));
                y += 9;

                AbsoluteLayout.SetLayoutBounds(mDateTime, new Rectangle(0.0, y, dateWidth, AbsoluteLayout.AutoSize));
            }

            /// <summary>
            /// The separator is resized to the wider of the caption and the current date text.
            /// Example: with "---" shown, the caption alone usually sets the width.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                int y = 0;
                double captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1.0;
                double dateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1.0;
                double sepWidth = Math.Max(captionWidth, dateWidth);

                y += 20;
                AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(0.0, y, sepWidth, 0.5));
            }
        }


        /// <summary>
        /// Today, Calendar ボタン
        /// </summary>
        class SimpleButton : DordarioCompoundControl
        {
            DordarioLabel Caption;
            DordarioImage ArrowImage;

            public SimpleButton(string aText, string aAutoID) : base()
            {
                DordarioTheme theme = App.Model.AppTheme();
                this.BackgroundColor = Color.Transparent;
                this.AutomationId = "ATButton_" + aAutoID;

                // The caption is red, size 18, with extra line spacing of 4.
                Caption = new DordarioLabel { AutomationId = "ATLabel_" + aAutoID, Text = aText, FontSize = 18.0, TextColor = Color.FromHex("#e30b20") };
                Caption.DesignFont = DordarioLabel.CO2_REGULAR;
                Caption.LineSpacingExtra = 4;

                Children.Add(Caption);

                ArrowImage = new DordarioImage { Source = "cmn_button_red_arrow" };
                Children.Add(ArrowImage);
            }

            public void LayoutContent(double width, double height)
            {
                var utils = DependencyService.Get<IDependencyUtils>();

                // The caption is centred vertically from its measured height and font descent.
                // Example: height 42, text height 22 and descent 5 give y = (42 − 22 + 5) / 2 =
                // 12.5.
                double y0 = utils.GetHeight2(Caption, -1);
                var ff = utils.GetFontMetricsDescent(Caption.DesignFont, Caption.FontSize);
                double y = (height - y0 + ff) / 2.0;

                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Caption, new Rectangle(0.0, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                double lw = utils.GetMeasureText(Caption);

                double x = lw + 10;
                AbsoluteLayout.SetLayoutFlags(ArrowImage, AbsoluteLayoutFlags.YProportional);
                // The arrow is placed 10 right of the caption text, 8 by 14, and centred
                // vertically through a proportional Y of 0.5.
                AbsoluteLayout.SetLayoutBounds(ArrowImage, new Rectangle(x, 0.5, 8, 14));
            }

            public double ContentWidth
            {
                get
                {
                    double w = 0;
                    if (Caption != null)
                    {
                        var utils = DependencyService.Get<IDependencyUtils>();
                        double lw = utils.GetMeasureText(Caption);
                        // The width is the text plus a 10 gap plus the 8 wide arrow, matching
                        // where LayoutContent ends the arrow. Example: 60 of text gives 78.
                        // Without a caption the width is 0.
                        w = lw + 10 + 8;
                    }
                    return w;
                }
            }
        }
        #endregion
    }
}
