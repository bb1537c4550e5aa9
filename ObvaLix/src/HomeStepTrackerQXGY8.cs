/*
 * Drives a home-page card that summarises step tracking. It shows a bar for today's steps against
 * a goal, seven daily bars, step and calorie totals drawn from digit images, and a last-update
 * panel with a one-time tip bubble. UpdateData copies the watch output into a private
 * StepTrackerData snapshot. OnAppearingStarted later pushes that snapshot into the views, or zeros
 * when it is missing or Invalid. Page transitions and connection animations hide everything, fade
 * and sweep it back in, then start a random count-up of the totals. OnTransitionAnimationFinished
 * forces the final appeared state whenever any of these ends or is cut short.
 * UpdateDataForCompletePop picks the popup chain, and the mIsReadyLayout and mIsUpdateView flags
 * defer UpdateDisplayed until the views have been filled.
 */
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using SyvoVik.StepTracker.Native;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// A card hosted by a CardNavigationControl. Through IDordarioClockView it receives
    /// Update(DateTime), which only moves the reference date used by the no-data fill.
    /// </summary>
    public class HomeStepTrackerQXGY8 : CardItem, IDordarioClockView
    {
        /// <summary>
        /// Number digits and the last-update text are formatted with this culture, so month and
        /// weekday names are English and digits are ASCII whatever the device locale is.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The watch is fetched from the provider on every use and never cached. Click handlers
        /// therefore act on whichever watch the provider returns at click time.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// Built by UpdateData and null until its first call. OnAppearingStarted treats null or
        /// Invalid as the no-data state.
        /// </summary>
        private StepTrackerData mStepTrackerDisplayData;
        /// <summary>
        /// Also the source of the home city time zone and of the Bluetooth-off popup checks.
        /// </summary>
        private HomePage mHomePage;

        private DordarioCompoundControl mShareLogButton;
        private DordarioCompoundControl mTodayActivityButton;
        private STTotalView mTotalStepView;
        private STTotalView mTotalKcalView;
        private LastUpdateView mLastUpdateView;
        private DordarioCompoundControl mAllActivityButton;
        private StepProgressViewQXSD9 mTodayProgress;
        private DordarioAnimatableImage mGoalImage;
        /// <summary>
        /// Holds seven bars, the same count as StepTrackerData.WEEKLY_COUNT. Bar i is paired with
        /// WeeklyData[i] by index, so this array must not be longer than the snapshot array.
        /// </summary>
        private StepProgressViewQXSD9[] mWeekProgress;
        private DordarioCompoundControl mTodayActTapButton;

        /// <summary>
        /// Reference day for the no-data fill. It starts as today and is replaced only by Update.
        /// </summary>
        private DateTime mTime = DateTime.Today;
        /// <summary>
        /// Precomputed intermediate totals for the count-up. Each list starts at 0 and ends at the
        /// exact total; StartCountUpAnimation rebuilds them.
        /// </summary>
        private List<int> mStepAnimScores = new List<int>();
        private List<int> mKcalAnimScores = new List<int>();
        /// <summary>
        /// True while a transition or connection animation owns the opacities. UpdateDisplayed then
        /// leaves the share button's opacity alone so it does not fight the animation.
        /// </summary>
        private bool mIsAnimation;
        /// <summary>
        /// Name returned by the owner's StartAnimation for the running count-up. Null means none is
        /// running, and every start path checks it so two count-ups never overlap.
        /// </summary>
        private string mCountUpAnimName;
        /// <summary>
        /// Last value passed to UpdateDisplayed. It is read again when building resting opacities,
        /// e.g. not displayed gives the share button 0.
        /// </summary>
        private bool mIsDisplayed;
        /// <summary>
        /// True only between OnAppearingStarted filling the views and OnDisappearingStarted. While
        /// false, UpdateDisplayed just records the request.
        /// </summary>
        private bool mIsReadyLayout;
        /// <summary>
        /// Set when UpdateDisplayed arrives before layout is ready. OnAppearingStarted then replays
        /// it with the stored mIsDisplayed.
        /// </summary>
        private bool mIsUpdateView;
        private AlertOverlay mAlertOverlay = null;
        private StepCompletePopup mStepCompletePopup = null;
        private StoreCommentDialog mStoreCommentDialog = null;
        private CardNavigationControl mCardNavigation;
        /// <summary>
        /// True until the first UpdateDataForCompletePop outside demo mode gets past the early
        /// returns. That first pass picks the step-complete or time-adjustment branch; later passes
        /// go to the map-setting branch.
        /// </summary>
        private bool mOnceSkipAlert = true;
        /// <summary>
        /// Set when the walkthrough is shown, so the next UpdateDataForCompletePop consumes it and
        /// shows no popup over the walkthrough.
        /// </summary>
        private bool IsFirstShowTimeWalkThrough = false;
        /// <summary>
        /// Set after a time-adjustment notification was handled. On the first-pass branch it makes
        /// the card skip the time-adjustment dialog and consider only the first-time dialog.
        /// </summary>
        private bool isWentToTimeAdjustment = false;
        /// <summary>
        /// Lets the background analytics state be sent at most once per card instance.
        /// </summary>
        private bool mIsFirstTime = true;
        /// <summary>
        /// Countdown of OnAppearingFinished calls before that state is sent. Starting at 2 it is
        /// sent on the third call, e.g. after the walkthrough; OneceCallTFPage lowers it to 0 when
        /// there is no walkthrough, so the first call sends it.
        /// </summary>
        private int mSendMessageAtCount = 2;
        /// <summary>
        /// Only a disconnect acts. It forces the final appeared state so no half-run animation
        /// stays on screen, then schedules a short delayed redraw of the totals.
        /// </summary>
        private void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            if (!isConnected)
            {
                OnTransitionAnimationFinished(true);
                DelayUpdataLayout();
            }
        }

        /// <summary>
        /// Recomputed in OnAppearingStarted. When true, resting opacities drop to 0.5 and the
        /// activity buttons are disabled.
        /// </summary>
        private bool IsNoData { get; set; }
        /// <summary>
        /// Target values for the count-up and for the final state. They are set only in UpdateData,
        /// even when the snapshot is Invalid.
        /// </summary>
        private int TotalSteps { get; set; }
        private int TotalKcal { get; set; }

        /// <summary>
        /// Redraws the totals shortly after the card content becomes visible. The null checks keep
        /// it from acting before InitContent has created the total views.
        /// </summary>
        public void IsVisibleCardContent(bool aIsVisiblePageContent)
        {
            if (aIsVisiblePageContent && mTotalStepView != null && mTotalKcalView != null)
            {
                DelayUpdataLayout();
            }
        }

        /// <summary>
        /// DisposeItem detaches the connection handler from CardNavigation.Owner, not from
        /// homePage. Both must be the same object for the handler to be removed.
        /// </summary>
        public HomeStepTrackerQXGY8(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;
            mHomePage = homePage;
            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;

            TabTitle = "cmn_st_navi_st";
            TabTitleOffImage = "cmn_st_navi_st_off";
            TabTitleWidth = 74;
            TabTitleHeight = 12;

            // ページ表示アニメーションの時間(msec)
            SwipeAnimDuration = 400;
            // The show duration of 700 is also the time base for the appear timeline. Slots
            // written in milliseconds are divided by it, e.g. 300 / 700 ≈ 0.43.
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            InitContent();
        }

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
        /// Returns null when there is no provider. The click handlers and OnAppearingFinished call
        /// mWatchProvider.GetWatch() directly instead of using this property.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                if(mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                return null;
            }
        }

        /// <summary>
        /// Creates every child view exactly once and registers each as a CardItemElement.
        /// LayoutContents later looks each view up with FindElement, so every view placed there
        /// must be added here first.
        /// </summary>
        private void InitContent()
        {
            Log.Debug("", "HomeStepTrackerQXGY8.InitContent()");

            DordarioTheme lTheme = App.Model.AppTheme();

            // Bar values are percentages of the goal, so 100 means goal reached. The maximum is
            // stretched so that 100 lands at GoalXRatio of the bar length; for a ratio of 0.8 it
            // would be 125, and the cast truncates any fraction.
            int lMax = (int)(100 / StepProgressViewQXSD9.ProgressTypeAParams.GoalXRatio);
            mTodayProgress = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeA)
            {
                AutomationId = "ATView_TodayProgress",
                MaxValue = lMax,
            };
            // The bar starts unswept. The appear animation drives Animate from 0 to 1.
            mTodayProgress.AnimationPosition = 0;
            Elements.Add(new CardItemElement { View = mTodayProgress });

            // These 72 by 38 dimensions must match lGoalImageSize in LayoutContents, which
            // positions the image from its size.
            mGoalImage = new DordarioAnimatableImage(72, 38)
            {
                Source = @"qx_sa8_goal_reft",
            };
            Elements.Add(new CardItemElement { View = mGoalImage });

            mWeekProgress = new StepProgressViewQXSD9[]
            {
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress1",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress2",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress3",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress4",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress5",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress6",
                },
                new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
                {
                    AutomationId = "ATView_OneDayProgress7",
                },
            };
            // The weekly bars share today's maximum so all eight bars use one scale.
            foreach(StepProgressViewQXSD9 item in mWeekProgress)
            {
                item.MaxValue = lMax;
                item.AnimationPosition = 0;
                Elements.Add(new CardItemElement { View = item });
            }

            mShareLogButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_ShareLog",
                Children =
                {
                    new DordarioImage
                    {
                        Source = @"qx_sa8_btn_sharelog"
                    },
                },
            };
            // Each button's handler is removed again in DisposeItem.
            mShareLogButton.Clicked += MShareLogButton_Clicked;
            Elements.Add(new CardItemElement { View = mShareLogButton, IsBehindWatch = false });

            mTodayActivityButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_TodayActivity",
                Children =
                {
                    new DordarioImage
                    {
                        Source = @"qx_sa8_btn_today_activity"
                    },
                },
            };
            mTodayActivityButton.Clicked += MTodayActivityButton_Clicked;
            Elements.Add(new CardItemElement { View = mTodayActivityButton, IsBehindWatch = false });

            // The unit text is passed in and drawn by the view next to its digit images.
            mTotalStepView = new STTotalView(Resx.AppResources.steps);
            Elements.Add(new CardItemElement { View = mTotalStepView, IsBehindWatch = false });

            mTotalKcalView = new STTotalView(Resx.AppResources.kcal);
            Elements.Add(new CardItemElement { View = mTotalKcalView, IsBehindWatch = false });

            mLastUpdateView = new LastUpdateView();
            // These setters subscribe with +=, so assigning a handler twice would subscribe it
            // twice.
            mLastUpdateView.PopupHander = MInfoPopupButton_Clicked;
            mLastUpdateView.TipPopupHander = MTipPopupButton_Clicked;
            Elements.Add(new CardItemElement { View = mLastUpdateView, IsBehindWatch = false });

            mAllActivityButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_AllActivity",
                Children =
                {
                    new DordarioImage
                    {
                        Source = @"qx_sa8_btn_all_activity"
                    },
                },
            };
            mAllActivityButton.Clicked += MAllActivityButton_Clicked;
            Elements.Add(new CardItemElement { View = mAllActivityButton, IsBehindWatch = false });

            // An invisible tap area over the today bar and totals. It uses the same handler as the
            // today-activity button.
            mTodayActTapButton = new DordarioCompoundControl
            {
                AutomationId = "ATButton_TodayActivityGraph",
            };
            mTodayActTapButton.Clicked += MTodayActivityButton_Clicked;
            Elements.Add(new CardItemElement { View = mTodayActTapButton, IsBehindWatch = false });

            // Layout counts as ready only after OnAppearingStarted has filled the views.
            mIsReadyLayout = false;

            // Kept as an element with zero bounds. DisplayStoreCommentMessage triggers it by
            // incrementing its ShowDialog value.
            mStoreCommentDialog = new StoreCommentDialog();
            Elements.Add(new CardItemElement { View = mStoreCommentDialog, IsBehindWatch = false });
        }

        /// <summary>
        /// Each navigation handler logs an analytics action, clears IsShouldReturnHomeFromTF, then
        /// opens a page for the current watch's Identifier. GetWatch() must return a watch here.
        /// </summary>
        private void MShareLogButton_Clicked(object sender, EventArgs e)
        {
            AdobeAnalytics.AdobeMobileAnalytics lAdobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            lAdobeAnalytics.ActionShareLog();

            App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowShareLogQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        /// <summary>
        /// Serves both mTodayActivityButton and mTodayActTapButton.
        /// </summary>
        private void MTodayActivityButton_Clicked(object sender, EventArgs e)
        {
            AdobeAnalytics.AdobeMobileAnalytics lAdobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            lAdobeAnalytics.ActionTodayActivity();

            App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowActivityCalendarDetailDataQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MAllActivityButton_Clicked(object sender, EventArgs e)
        {
            AdobeAnalytics.AdobeMobileAnalytics lAdobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
            lAdobeAnalytics.ActionAllActivity();

            App.Model.IsShouldReturnHomeFromTF = false;

            CardNavigation.Owner.ShowActivityCalendarDataQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        /// <summary>
        /// Shows the info popup with the same date text as the panel. It then hides the tip bubble,
        /// which also records that the bubble has been seen.
        /// </summary>
        private void MInfoPopupButton_Clicked(object sender, EventArgs e)
        {
            StepTrackerInfoPopup popup = new StepTrackerInfoPopup();
            popup.DateTimeText = mLastUpdateView.DateTimeText;
            popup.ShowEvent = BInfoPopupShowEvent;
            mHomePage.Navigation.ShowOverlay(popup);

            mLastUpdateView.hidePopup();
        }

        /// <summary>
        /// Behaves the same as the info handler, but is reached from the bubble's tap area.
        /// </summary>
        private void MTipPopupButton_Clicked(object sender, EventArgs e)
        {
            StepTrackerInfoPopup popup = new StepTrackerInfoPopup();
            popup.DateTimeText = mLastUpdateView.DateTimeText;
            popup.ShowEvent = BInfoPopupShowEvent;
            mHomePage.Navigation.ShowOverlay(popup);

            mLastUpdateView.hidePopup();
        }

        /// <summary>
        /// Passed as the popup's ShowEvent and does nothing when raised.
        /// </summary>
        public void BInfoPopupShowEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Places every element with fixed point coordinates. The top rows are shifted down by
        /// lDiffTop and the bottom row is anchored to parentHeight.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeStepTrackerQXGY8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // Extra status bar height beyond 20 points, e.g. 44 gives 24.
            double lDiffTop = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // The watch is centred horizontally, then moved one full parent width to the left,
            // e.g. width 375 and watch 200 give X = 87.5 - 375 = -287.5. Its vertical centre is at
            // 44 percent of the height.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2 - parentWidth, parentHeight * 0.44f - CardNavigation.WATCH_HEIGHT / 2, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            // With lDiffTop 0 the rows stack as share log at 61, today button at 113 (+52), and
            // step total at 309 (+196).
            double lTop = 61 + lDiffTop;
            Rectangle lShareLogButtonBounds = new Rectangle(15, lTop, 118 ,20);
            FindElement(mShareLogButton).Bounds = lShareLogButtonBounds;

            lTop += 52;
            Rectangle lTodayActivityButtonBounds = new Rectangle(15, lTop, 135, 60);
            FindElement(mTodayActivityButton).Bounds = lTodayActivityButtonBounds;

            lTop += 196;
            Rectangle lTotalStepViewBounds = new Rectangle(15, lTop, 300, 46);
            FindElement(mTotalStepView).Bounds = lTotalStepViewBounds;
            // The total view receives its size here so it can place its digit row and unit label.
            mTotalStepView.LayoutContent(lTotalStepViewBounds.Width, lTotalStepViewBounds.Height);
            lTop += 196;

            // The calorie row uses the step row's size, 54 points lower, e.g. 309 becomes 363.
            Rectangle lTotalCaloryViewBounds = lTotalStepViewBounds.Offset(0, 54);
            FindElement(mTotalKcalView).Bounds = lTotalCaloryViewBounds;
            mTotalKcalView.LayoutContent(lTotalCaloryViewBounds.Width, lTotalCaloryViewBounds.Height);

            //44の場合は位置調整
            lTop = parentHeight - 40 - 20 - 44;

            // The panel grows upward by the tip bubble height so its lower edge stays put. For
            // parentHeight 667 the row top is 563; with realHeight 50 the panel spans Y 518 with
            // height 85, ending at 603.
            double realHeight = mLastUpdateView.GetRealHeight();
            Rectangle lLastUpdateViewBounds = new Rectangle(15, lTop + 5 - realHeight, 180, 35 + realHeight);
            FindElement(mLastUpdateView).Bounds = lLastUpdateViewBounds;
            mLastUpdateView.LayoutContent(lLastUpdateViewBounds.Width, lLastUpdateViewBounds.Height);

            // The all-activity button is right-aligned 15 points from the edge, on the same row as
            // the last-update panel.
            Rectangle lAllActivityButtonBounds = new Rectangle(parentWidth - 15 - 100, lTop, 100, 44);
            FindElement(mAllActivityButton).Bounds = lAllActivityButtonBounds;

            Size lTodayProgressSize = StepProgressViewQXSD9.ProgressTypeAParams.DesiredSize;
            // The today bar's bottom edge sits at 338 + lDiffTop, flush with the left edge.
            Rectangle lTodayProgressBounds = new Rectangle(0, 338 - lTodayProgressSize.Height + lDiffTop, lTodayProgressSize.Width, lTodayProgressSize.Height);
            FindElement(mTodayProgress).Bounds = lTodayProgressBounds;

            FindElement(mStoreCommentDialog).Bounds = new Rectangle(0, 0, 0, 0);

            Size lGoalImageSize = new Size(72, 38);
            Point lTodayGoalCoord = mTodayProgress.GoalCoord;
            // The image's right edge falls 2 points right of the bar's goal coordinate, and its
            // bottom edge 1 point below it. The image therefore sits above and to the left of that
            // point.
            Rectangle lGoalImageBounds = new Rectangle(lTodayProgressBounds.X + lTodayGoalCoord.X - lGoalImageSize.Width + 2, lTodayProgressBounds.Y + lTodayGoalCoord.Y - lGoalImageSize.Height + 1, lGoalImageSize.Width, lGoalImageSize.Height);
            FindElement(mGoalImage).Bounds = lGoalImageBounds;

            Size lOneDayProgressSize = StepProgressViewQXSD9.ProgressTypeBParams.DesiredSize;
            // 20 degrees converted to radians.
            double lAngle = 20.0d / 180.0d * Math.PI;
            // The first weekly bar rises from the today bar's bottom by parentWidth × tan 20° plus
            // 55 points. For width 375 that is about 136.5 + 55 = 191.5 points.
            double lWeeklyProgressPos = lTodayProgressBounds.Y + lTodayProgressBounds.Height - parentWidth * Math.Tan(lAngle) - 21 - 13 - 21;
            // The weekly bars are right-aligned, and each is 34 points below the previous, so the
            // seven tops span 204 points.
            Rectangle lOneDayProgressBounds = new Rectangle(parentWidth - lOneDayProgressSize.Width, lWeeklyProgressPos, lOneDayProgressSize.Width, lOneDayProgressSize.Height);
            foreach (StepProgressViewQXSD9 item in mWeekProgress)
            {
                FindElement(item).Bounds = lOneDayProgressBounds;
                lOneDayProgressBounds = lOneDayProgressBounds.Offset(0, 34);
            }

            // The tap area starts at the goal image's top edge. It extends down to the bottom of
            // the calorie row and is 10 points wider than the today bar.
            double lBaseYForTodayActTapArea = lTodayProgressBounds.Y + lTodayGoalCoord.Y - lGoalImageSize.Height + 1;
            Rectangle lTodayActTapAreaRect = new Rectangle( 15, lBaseYForTodayActTapArea, lTodayProgressBounds.Width + 10, ( lTotalCaloryViewBounds.Y + lTotalCaloryViewBounds.Height ) - lBaseYForTodayActTapArea );
            FindElement( mTodayActTapButton ).Bounds = lTodayActTapAreaRect;
        }


        /// <summary>
        /// The order matters. The navigation background and watch are hidden first. Outside demo
        /// mode the one-time walkthrough check or the Bluetooth-off popup comes next. Then the
        /// views are filled, and only then is layout marked ready so a deferred UpdateDisplayed
        /// sees the new IsNoData.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeStepTrackerQXGY8.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            CardNavigationControlQXGY8 lQXGY8Navigation = CardNavigation as CardNavigationControlQXGY8;
            if (lQXGY8Navigation != null)
            {
                lQXGY8Navigation.IsVisibleNavigationBarBackground = false;
            }

            CardNavigation.WatchView.Opacity = 0;

            if (!App.Model.IsDemoMode)
            {
                // The flag stays false while OneceCallTFPage returns false, i.e. while the app or
                // main page is not in front. The check is therefore retried on the next
                // appearance.
                if (!App.Model.IsCalledTFPageForQXGY8)
                {
                    HideMapSettingMessage();
                    App.Model.IsCalledTFPageForQXGY8 = OneceCallTFPage();
                }
                else if (mHomePage.IsBtOffPopup())
                {
                    HideMapSettingMessage();
                    mHomePage.ShowBtOffPopup();
                }
            }

            // A missing snapshot and one flagged Invalid both fall back to the zero display.
            IsNoData = mStepTrackerDisplayData == null || mStepTrackerDisplayData.Invalid;
            if (!IsNoData)
            {
                UpdateDataAndLayout(isPageTransition);
            }
            else
            {
                UpdateDataForNoLog(isPageTransition);
            }

            // Set after filling so the replayed UpdateDisplayed uses the freshly computed
            // IsNoData.
            mIsReadyLayout = true;
            if (mIsUpdateView)
            {
                UpdateDisplayed(mIsDisplayed);
            }
        }

        /// <summary>
        /// Does nothing while a step-complete popup is already open. OK stores today's date and the
        /// goal, increments the shown count, closes the popup and continues to the store comment
        /// chain. If the popup is erased some other way, only the field is cleared and the chain is
        /// not started.
        /// </summary>
        private void DisplayStepCompleteMessage(int stepNum, int goalStepsForUse)
        {
            if (mStepCompletePopup == null)
            {
                mStepCompletePopup = new StepCompletePopup();

                mStepCompletePopup.StepNum = stepNum;
                mStepCompletePopup.Description = Resx.AppResources.complete;
                mStepCompletePopup.RightButtonMessage = Resx.AppResources.ok;

                AbsoluteLayout.SetLayoutFlags(mStepCompletePopup, AbsoluteLayoutFlags.None);
                // The popup is sized to the whole navigation area so it covers the page.
                AbsoluteLayout.SetLayoutBounds(mStepCompletePopup, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));

                mStepCompletePopup.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mStepCompletePopup);

                mStepCompletePopup.OnOK += delegate (object sender, EventArgs e)
                {
                    // A fresh en-US culture keeps the stored yyyy/MM/dd string independent of the
                    // device's calendar and digit settings.
                    AppSettings.Instance.ShowTodayDateStepTrackerForThai = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                    AppSettings.Instance.GoalStepStepTracker = goalStepsForUse;
                    int count = AppSettings.Instance.StepCompleteDialogShowCount;
                    AppSettings.Instance.StepCompleteDialogShowCount = count + 1;
                    if (mStepCompletePopup != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mStepCompletePopup);
                    }
                    mStepCompletePopup = null;

                    DisplayStoreCommentMessage();
                };

                mStepCompletePopup.OnErased += delegate (object sender, EventArgs e)
                {
                    mStepCompletePopup = null;
                };
            }
        }

        /// <summary>
        /// Both platform branches follow the same steps and differ only in which store predicate
        /// they ask. If a store comment is due, it is shown. Otherwise the time-adjustment dialog
        /// is tried, and if that shows nothing, the first-time dialog appears at most once per
        /// IsCalledDialogForQXGY8 flag.
        /// </summary>
        private void DisplayStoreCommentMessage()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                bool isDisplayStoreComment = StoreCommentDialog.IsShouldShowStoreCommentDiolagForIos(true);

                if (isDisplayStoreComment)
                {
                    // The dialog is triggered by raising its ShowDialog value, not by a method
                    // call.
                    mStoreCommentDialog.ShowDialog += 1;
                }
                else
                {
                    bool isCalledTimeAdjuestModelDisplayiOS;
                    // A pending forced display is consumed once: true is passed a single time and
                    // the setting is then cleared.
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow == true)
                    {
                        isCalledTimeAdjuestModelDisplayiOS = App.Model.ShowTimeAdjustmentDialog(true);
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        isCalledTimeAdjuestModelDisplayiOS = App.Model.ShowTimeAdjustmentDialog(false);
                    }
                    // A false result means no time-adjustment dialog appeared, so the first-time
                    // dialog may take its place.
                    if (!isCalledTimeAdjuestModelDisplayiOS && !App.Model.IsCalledDialogForQXGY8)
                    {
                        CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                        App.Model.IsCalledDialogForQXGY8 = true;
                    }
                }
            }
            else
            {
                bool isDisplayStoreComment = StoreCommentDialog.IsShouldShowStoreCommentDiolagForAndroid(true);

                if (isDisplayStoreComment)
                {
                    mStoreCommentDialog.ShowDialog += 1;
                }
                else
                {
                    bool isCalledTimeAdjuestModelDisplayAndroid;
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow == true)
                    {
                        isCalledTimeAdjuestModelDisplayAndroid = App.Model.ShowTimeAdjustmentDialog(true);
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        isCalledTimeAdjuestModelDisplayAndroid = App.Model.ShowTimeAdjustmentDialog(false);
                    }
                    if (!isCalledTimeAdjuestModelDisplayAndroid && !App.Model.IsCalledDialogForQXGY8)
                    {
                        CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                        App.Model.IsCalledDialogForQXGY8 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a single prompt about the activity map. OK turns IsShowMapOfActivity on, so
        /// UpdateDataForCompletePop stops offering it. The left button opens the map setting for
        /// the current watch and leaves the setting off, so the prompt may return on later updates.
        /// </summary>
        private void DisplayMapSettingMessage()
        {
            if (mAlertOverlay == null)
            {
                // The helper is captured when the prompt is built and used later by the cancel
                // handler.
                IDependencyUtils vUtils = DependencyService.Get<IDependencyUtils>();

                mAlertOverlay = new AlertOverlay();

                mAlertOverlay.Description = Resx.AppResources.when_show_map_of_activity_is_on_the_app_shows_the_location_of_your_activity;
                mAlertOverlay.RightButtonMessage = Resx.AppResources.ok;
                mAlertOverlay.LeftButtonMessage = Resx.AppResources.do_not_display_this_screen_later;

                AbsoluteLayout.SetLayoutFlags(mAlertOverlay, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mAlertOverlay, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));

                mAlertOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mAlertOverlay);

                // The field check skips the work when HideMapSettingMessage has already removed
                // the prompt. The field is cleared either way.
                mAlertOverlay.OnCancel += delegate (object sender, EventArgs e) {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        vUtils.ShowDisplayMapSetting(Watch.Identifier);
                    }
                    mAlertOverlay = null;
                };

                mAlertOverlay.OnOK += delegate (object sender, EventArgs e)
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        AppSettings.Instance.IsShowMapOfActivity = true;
                    }
                    mAlertOverlay = null;
                };

                // Clears the field when the overlay goes away by other means, so a later call can
                // build a new prompt.
                mAlertOverlay.OnErased += delegate (object sender, EventArgs e)
                {
                    mAlertOverlay = null;
                };
            }
        }

        /// <summary>
        /// Can be called repeatedly; it acts only when a prompt is open. It runs before the
        /// walkthrough or Bluetooth-off popup and on disappearing.
        /// </summary>
        private void HideMapSettingMessage()
        {
            if (mAlertOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                mAlertOverlay = null;
            }
        }

        /// <summary>
        /// Returns false, so the caller retries later, when the Android app is in the background or
        /// the main page is not in front. Otherwise it returns true, after either showing the
        /// first-time walkthrough for this watch or marking IsShouldReturnHomeFromTF.
        /// </summary>
        private bool OneceCallTFPage()
        {
            bool result = false;

            var vUtils = DependencyService.Get<IDependencyUtils>();

            // The app-foreground test applies only on Android. Other platforms check only the main
            // page.
            if (!vUtils.IsApplicationInForeground() && Device.RuntimePlatform == Device.Android)
            {
                return result;
            }

            if (!vUtils.IsMainPageInForeground())
            {
                return result;
            }

            bool isFirstTime = false;
            if (AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier))
            {
                isFirstTime = true;
            }

            if (isFirstTime)
            {
                // Pending alerts are dismissed so they do not sit above the walkthrough.
                mHomePage.DismissGlobalAlert();
                mHomePage.DismissAlert();

                App.Model.IsShouldReturnHomeFromTF = false;

                CardNavigation.Owner.ShowWalkThroughQXSA8(true, false);
                // The per-watch flag is cleared right away, so the walkthrough appears once per
                // watch.
                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);

                // Makes the next UpdateDataForCompletePop return without any popup.
                IsFirstShowTimeWalkThrough = true;
                result = true;
            }
            else
            {
                App.Model.IsShouldReturnHomeFromTF = true;

                result = true;
                // Takes the analytics countdown from 2 to 0, so the first OnAppearingFinished
                // sends the background state.
                mSendMessageAtCount -= 2;
            }

            return result;
        }

        /// <summary>
        /// Parks the watch view one content width to the left and keeps it transparent. It then
        /// runs the analytics countdown, which is skipped for demo connections and stops after one
        /// send.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeStepTrackerQXGY8.OnAppearingFinished()");

            base.OnAppearingFinished();

            CardNavigation.WatchView.TranslationX = -CardNavigation.Owner.Navigation.ContentsArea.Width;

            CardNavigation.WatchView.Opacity = 0;

            if (mIsFirstTime && App.Model.LastKindOfConnection != KindOfConnection.Demo)
            {
                if (mSendMessageAtCount == 0)
                {
                    AdobeAnalytics.AdobeMobileAnalytics lAdobeAnalytics = AdobeAnalytics.AdobeMobileAnalytics.Instance;
                    Dictionary<string, string> lStepDataBackgrounddic = null;

                    // A dictionary is passed only when the current watch is a ConnectingWatch;
                    // otherwise TrackState receives null.
                    if (mWatchProvider.GetWatch() is ConnectingWatch)
                    {
                        lStepDataBackgrounddic = new Dictionary<string, string>();
                        string stepString = "";
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                        {
                            stepString += "," + item.CurrentValue.ToString();
                        }
                    }
                    
                    lAdobeAnalytics.TrackState(AdobeAnalytics.AdobeTrackState.STEP_TRACKER_HOME_BACKGROUND, lStepDataBackgrounddic);
                    // Cleared after sending so the state goes out at most once for this card.
                    mIsFirstTime = false;
                }
                else
                {
                    mSendMessageAtCount--;
                }
            }
        }

        /// <summary>
        /// The ready flags are cleared first, so UpdateDisplayed calls made while hiding are only
        /// recorded. The count-up is aborted and the map prompt is hidden.
        /// </summary>
        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            mIsReadyLayout = false;
            mIsUpdateView = false;

            base.OnDisappearingStarted(isPageTransition);

            StopCountUpAnimation();
            HideMapSettingMessage();
        }

        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        /// <summary>
        /// Rebuilds the snapshot from the watch output. At most seven weekly entries are copied in
        /// order and any extras are dropped; with fewer than seven, the trailing slots stay null.
        /// Totals are also stored for the count-up.
        /// </summary>
        public void UpdateData(WatchIFReceptorOutput watchIFReceptorOutput)
        {
            StepTrackerTop lStepTrackerTop = watchIFReceptorOutput.StepTrackerTop;

            mStepTrackerDisplayData = new StepTrackerData();

            int lDisplayedCount = 0;
            foreach(SyvoVik.StepTracker.Native.WeeklyCalenderData item in lStepTrackerTop.WeeklyData)
            {
                WeeklyCalenderData lItem = new WeeklyCalenderData()
                {
                    Date = item.Date,
                    Steps = item.Steps,
                    KCal = item.KCal,
                };
                
                // The guard stops the index from going past the fixed seven-slot array.
                if(lDisplayedCount < StepTrackerData.WEEKLY_COUNT)
                {
                    mStepTrackerDisplayData.WeeklyData[lDisplayedCount++] = lItem;
                }
            }

            mStepTrackerDisplayData.Steps = lStepTrackerTop.Steps;
            mStepTrackerDisplayData.GoalSteps = lStepTrackerTop.GoalSteps;
            mStepTrackerDisplayData.KCal = lStepTrackerTop.KCal;
            mStepTrackerDisplayData.LastUpdate = lStepTrackerTop.LastUpdate;

            // The count-up and final-state code read these, not the snapshot.
            TotalSteps = mStepTrackerDisplayData.Steps;
            TotalKcal = mStepTrackerDisplayData.KCal;

            mStepTrackerDisplayData.Invalid = lStepTrackerTop.Invalid;
        }

        /// <summary>
        /// Chooses which popup follows a data update, and does nothing in demo mode. A walkthrough
        /// or time-adjustment notification causes an early return that leaves mOnceSkipAlert true.
        /// The first full pass then tries step-complete, or the time-adjustment and first-time
        /// dialogs. Every later pass only offers the map-location prompt.
        /// </summary>
        public void UpdateDataForCompletePop(WatchIFReceptorOutput watchIFReceptorOutput)
        {
            StepTrackerTop lStepTrackerTop = watchIFReceptorOutput.StepTrackerTop;
            var step = lStepTrackerTop.Steps;
            var goal = lStepTrackerTop.GoalSteps;
            var goalStepsForUse = goal / 1;
            if (!App.Model.IsDemoMode)
            {
                // The walkthrough was just shown, so this update is skipped and the first-pass
                // branch waits for the next update.
                if (IsFirstShowTimeWalkThrough)
                {
                    IsFirstShowTimeWalkThrough = false;
                    return;
                }
                else
                {
                    // A tapped time-adjustment notification opens settings, unless pages are being
                    // removed for that push. It marks the visit so the first pass later skips the
                    // time-adjustment dialog.
                    if (AppSettings.Instance.IsTimeAdjustmentNotificationClick)
                    {
                        if (!App.Model.IsRemovePagesWhenTimeAdjustmentPushClick)
                        {
                            App.Model.GotoSettingByClick();
                        }

                        AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
                        isWentToTimeAdjustment = true;
                        return;
                    }
                    else if (mOnceSkipAlert)
                    {
                        // The popup needs both the stored predicate and the goal reached, e.g.
                        // goal 8000 with 8123 steps qualifies and 7999 does not.
                        bool isShouldShowStepComplete = StoreCommentDialog.IsShowTodayAndChangeCompleteStepStepTracker(goalStepsForUse);
                        if (isShouldShowStepComplete && (step >= goalStepsForUse))
                        {
                            // The goal is shown in thousands using integer division, e.g. 8000
                            // gives 8 and 7500 gives 7.
                            int stepNum = goal / 1000;
                            DisplayStepCompleteMessage(stepNum, goalStepsForUse);
                        }
                        else if (!isWentToTimeAdjustment)
                        {
                            bool isCalledTimeAdjuestModelDisplay;
                            if (AppSettings.Instance.TimeAdjustmentDialogShouldShow == true)
                            {
                                isCalledTimeAdjuestModelDisplay = App.Model.ShowTimeAdjustmentDialog(true);
                                AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                            }
                            else
                            {
                                isCalledTimeAdjuestModelDisplay = App.Model.ShowTimeAdjustmentDialog(false);
                            }
                            if (!isCalledTimeAdjuestModelDisplay && !App.Model.IsCalledDialogForQXGY8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                                App.Model.IsCalledDialogForQXGY8 = true;
                            }

                        }
                        else
                        {
                            // After a time-adjustment visit only the first-time dialog is
                            // considered, and only if it has not been shown yet.
                            if (!App.Model.IsCalledDialogForQXGY8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                                App.Model.IsCalledDialogForQXGY8 = true;
                            }
                        }
                    }
                    else
                    {
                        //MapLocationの確認ダイアログの分岐処理
                        if (!AppSettings.Instance.IsShowMapOfActivity && mStepCompletePopup == null)
                        {
                            // Skipped while a step-complete popup is open, so the two overlays
                            // never stack.
                            DisplayMapSettingMessage();
                        }
                    }
                }
                // Reached only on paths without an early return, so every later call goes to the
                // map-setting branch.
                mOnceSkipAlert = false;
            }
        }

        /// <summary>
        /// Records visibility. When layout is ready, the share button is enabled only with data and
        /// visibility, and its opacity becomes 1, 0.5 (no data) or 0 (hidden) unless an animation
        /// owns it. Before then, the call is only remembered.
        /// </summary>
        public void UpdateDisplayed(bool isDisplayed)
        {
            mIsDisplayed = isDisplayed;

            if (mIsReadyLayout)
            {
                mShareLogButton.IsEnabled = !IsNoData && mIsDisplayed;

                if (!mIsAnimation)
                {
                    double lNormalOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
                    mShareLogButton.Opacity = lNormalOpacity;
                }
            }
            else
            {
                mIsUpdateView = true;
            }
        }

        /// <summary>
        /// Fills all views from the snapshot. The goal is floored at 1 so a zero goal cannot divide
        /// by zero. Percentages use integer division, e.g. 6500 steps against 8000 gives 650000 /
        /// 8000 = 81.
        /// </summary>
        private void UpdateDataAndLayout(bool isPageTransition)
        {
            int goal = Math.Max(1, mStepTrackerDisplayData.GoalSteps);

            mTodayProgress.CurrentValue = mStepTrackerDisplayData.Steps * 100 / goal;

            CityTimeInfo lHomeCityTimeInfo = mHomePage.HTCityTimeInfo();
            // The home city's offset in minutes is added to the stored times, or 0 when there is
            // no home city, e.g. 540 moves them forward nine hours.
            int currentTimeZone = lHomeCityTimeInfo == null ? 0 : lHomeCityTimeInfo.TimeZone;

            int lCount = 0;
            foreach(StepProgressViewQXSD9 item in mWeekProgress)
            {
                WeeklyCalenderData lItem = mStepTrackerDisplayData.WeeklyData[lCount];

                // Weekly bars use today's goal, so every bar shares the same 100-percent mark.
                item.CurrentValue = lItem.Steps * 100 / goal;
                item.Date = lItem.Date.AddMinutes(currentTimeZone);

                lCount++;
            }

            int oldValue = mTotalStepView.Score;
            // The Score setter redraws only when the value changes. The explicit UpdateLayout
            // redraws even when it did not.
            mTotalStepView.Score = mStepTrackerDisplayData.Steps;
            mTotalStepView.UpdateLayout();

            oldValue = mTotalKcalView.Score;
            mTotalKcalView.Score = mStepTrackerDisplayData.KCal;
            mTotalKcalView.UpdateLayout();

            // DateTime.MinValue marks a missing update time and is shown as "---".
            if (mStepTrackerDisplayData.LastUpdate != DateTime.MinValue)
            {
                DateTime convertedTime;
                // AddMinutes throws ArgumentOutOfRangeException when the result would fall outside
                // the DateTime range. The fallback adds a day first and then the offset.
                try
                {
                    convertedTime = mStepTrackerDisplayData.LastUpdate.AddMinutes(currentTimeZone);
                }
                catch (Exception)
                {
                    convertedTime = mStepTrackerDisplayData.LastUpdate.AddDays(1).AddMinutes(currentTimeZone);
                }
                // The text is an English month abbreviation, day, year, weekday and 24-hour time.
                mLastUpdateView.DateTimeText = convertedTime.ToString("MMM. dd, yyyy (ddd) HH:mm", CULTUREINFO_US);
            }
            else
            {
                mLastUpdateView.DateTimeText = @"---";
            }
            // The panel width follows the text width, so it is laid out again after the text
            // changes.
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);

            if (!isPageTransition)
            {
                mShareLogButton.IsEnabled = mIsDisplayed;
            }

            mTodayActivityButton.IsEnabled = true;
            mAllActivityButton.IsEnabled = true;
            mTodayActTapButton.IsEnabled = true;

            // During a page transition the resting opacities are applied at once. The enabled
            // buttons get 1, and the last-update panel follows its own IsEnabled.
            if (isPageTransition)
            {
                double lNormalOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
                mShareLogButton.Opacity = lNormalOpacity;
                mTodayActivityButton.Opacity = mTodayActivityButton.IsEnabled ? 1 : 0.5;
                mAllActivityButton.Opacity = mAllActivityButton.IsEnabled ? 1 : 0.5;
                mLastUpdateView.Opacity = mLastUpdateView.IsEnabled ? 1 : 0.5;
            }
        }

        /// <summary>
        /// The no-data display: all bars and totals are 0, the date is "---", and the activity
        /// buttons are disabled. The weekly dates count back from the day before mTime, so bar 0 is
        /// yesterday and bar 6 is seven days back.
        /// </summary>
        private void UpdateDataForNoLog(bool isPageTransition)
        {
            DateTime lWeekDate = mTime.AddDays(-1);
            mTodayProgress.CurrentValue = 0;
            foreach(StepProgressViewQXSD9 item in mWeekProgress)
            {
                item.CurrentValue = 0;
                item.Date = lWeekDate;

                lWeekDate = lWeekDate.AddDays(-1);
            }

            mTotalStepView.Score = 0;
            mTotalStepView.LayoutContent(mTotalStepView.Width, mTotalStepView.Height);

            mTotalKcalView.Score = 0;
            mTotalKcalView.LayoutContent(mTotalKcalView.Width, mTotalKcalView.Height);

            mLastUpdateView.DateTimeText = @"---";
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);

            if (!isPageTransition)
            {
                mShareLogButton.IsEnabled = false;
            }
            // With no data the activity pages cannot be opened. On a page transition these buttons
            // rest at 0.5 opacity.
            mTodayActivityButton.IsEnabled = false;
            mAllActivityButton.IsEnabled = false;
            mTodayActTapButton.IsEnabled = false;

            if (isPageTransition)
            {
                double lNormalOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;
                mShareLogButton.Opacity = lNormalOpacity;
                mTodayActivityButton.Opacity = mTodayActivityButton.IsEnabled ? 1 : 0.5;
                mAllActivityButton.Opacity = mAllActivityButton.IsEnabled ? 1 : 0.5;
                mLastUpdateView.Opacity = mLastUpdateView.IsEnabled ? 1 : 0.5;

            }
        }

        /// <summary>
        /// Only stores the date. It takes effect the next time the no-data fill runs.
        /// </summary>
        public void Update(DateTime aDateTime)
        {
            mTime = aDateTime;
        }

        /// <summary>
        /// Detaches the handlers and drops the view references before the base cleanup. It can run
        /// only once, because a second call would hit the nulled fields. The connection handler is
        /// removed from CardNavigation.Owner.
        /// </summary>
        protected override void DisposeItem()
        {
            HomePage lHomePage = CardNavigation.Owner as HomePage;
            lHomePage.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;

            mShareLogButton.Clicked -= MShareLogButton_Clicked;
            mShareLogButton = null;
            mTodayActivityButton.Clicked -= MTodayActivityButton_Clicked;
            mTodayActivityButton = null;
            mTotalStepView = null;
            mTotalKcalView = null;
            mLastUpdateView = null;
            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAllActivityButton = null;
            mTodayProgress = null;
            mGoalImage = null;
            mWeekProgress = null;
            mTodayActTapButton.Clicked -= MTodayActivityButton_Clicked;
            mTodayActTapButton = null;
            base.DisposeItem();
        }

        /// <summary>
        /// Sets the first frame of every appear animation: all views are transparent, totals are 0,
        /// bars are unswept, and the goal image is clipped to a 0.1-point sliver at its right edge.
        /// </summary>
        private void HideElementsForTransitionAnimation()
        {
            mTodayProgress.Opacity = 0;
            foreach (StepProgressViewQXSD9 item in mWeekProgress)
            {
                item.Opacity = 0;
            }

            mTotalStepView.Opacity = 0;
            mTotalStepView.Score = 0;
            mTotalStepView.UpdateLayout();

            mTotalKcalView.Opacity = 0;
            mTotalKcalView.Score = 0;
            mTotalKcalView.UpdateLayout();

            mGoalImage.Opacity = 0;
            mShareLogButton.Opacity = 0;
            mTodayActivityButton.Opacity = 0;
            mAllActivityButton.Opacity = 0;
            mLastUpdateView.Opacity = 0;

            mTodayProgress.Animate = 0;
            foreach (StepProgressViewQXSD9 item in mWeekProgress)
            {
                item.Animate = 0;
            }

            mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width, 0, 0.1, 0.1);
        }

        /// <summary>
        /// Builds the page timeline. On appearing, the slots run as fractions of 700 ms: fade-in
        /// 0–300, today bar 100–600, weekly bars 200–700, goal image and buttons 300–600, total
        /// reset at the start, count-up trigger at 600–610. On disappearing everything fades out
        /// together. In each CardAnimation the first closing delegate restores the start values and
        /// the second sets the final ones.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeStepTrackerQXGY8.TransitionAnimations({0})", willAppear);

            mIsAnimation = true;

            base.InitTransitionAnimations(willAppear, aAnimate);

            // Resting opacities are captured when the timeline is built. A later change to
            // IsNoData or mIsDisplayed does not reach these delegates.
            double lNormalOpacity = IsNoData ? 0.5 : 1;
            double lDisplayedOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;

            if (willAppear)
            {
                // Starts from a known blank frame so no old values flash before the fade.
                HideElementsForTransitionAnimation();

                double lDelta = PageShowAnimDuration;

                // 文字盤
                CardAnimation lWatchAnimation = new CardAnimation(
                    0 / lDelta, 300 / lDelta,
                    delegate (double o) {
                        mTodayProgress.Opacity = o;
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                        {
                            item.Opacity = o;
                        }

                        mTotalStepView.Opacity = o;
                        mTotalKcalView.Opacity = o;
                    },
                    0, 1, Easing.CubicOut,
                    delegate {
                        mTodayProgress.Opacity = 0;
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                        {
                            item.Opacity = 0;
                        }

                        mTotalStepView.Opacity = 0;
                        mTotalKcalView.Opacity = 0;
                    },
                    delegate {
                        mTodayProgress.Opacity = 1;
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                        {
                            item.Opacity = 1;
                        }

                        mTotalStepView.Opacity = 1;
                        mTotalKcalView.Opacity = 1;
                    },
                    false);
                AddPageCardAnimation(lWatchAnimation);

                // 本日
                CardAnimation lTodayAnimation = new CardAnimation(
                    100 / lDelta, 600 / lDelta,
                    delegate (double p) {
                        mTodayProgress.Animate = p;
                    },
                    0, 1, null,
                    delegate {
                        mTodayProgress.Animate = 0;
                    },
                    delegate {
                        mTodayProgress.Animate = 1;
                    },
                    false);
                AddPageCardAnimation(lTodayAnimation);

                // 一週間
                CardAnimation lWeeklyAnimation = new CardAnimation(
                    200 / lDelta, 700 / lDelta,
                    delegate (double p) {
                        foreach(StepProgressViewQXSD9 item in mWeekProgress)
                            item.Animate = p;
                    },
                    0, 1, Easing.CubicOut,
                    delegate {
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Animate = 0;
                    },
                    delegate {
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Animate = 1;
                    },
                    false);
                AddPageCardAnimation(lWeeklyAnimation);

                // ゴールアイコン
                CardAnimation lGoalIconAnimation = new CardAnimation(
                    300 / lDelta, 600 / lDelta,
                    delegate (double p) {
                        // Opacity is written only while it is still 0. It therefore keeps the
                        // value from the first frame with p above 0 until
                        // OnTransitionAnimationFinished sets it to 1.
                        if (mGoalImage.Opacity <= 0)
                        {
                            mGoalImage.Opacity = lNormalOpacity * p;
                        }
                        // The image is revealed from right to left, e.g. width 72 at p 0.5 clips
                        // from x 36 with width 36.
                        double lClipWidth = mGoalImage.Width * p;
                        mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width - lClipWidth, 0, lClipWidth, mGoalImage.Height);
                    },
                    0, 1, Easing.CubicOut,
                    delegate {
                        mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width, 0, 0.1, 0.1);
                    },
                    delegate {
                        mGoalImage.ClippingRect = new Rectangle(0, 0, mGoalImage.Width, mGoalImage.Height);
                    },
                    false);
                AddPageCardAnimation(lGoalIconAnimation);

                // 強調データ
                CardAnimation lImportantDataAnimation = new CardAnimation(
                    300 / lDelta, 600 / lDelta,
                    delegate (double o) {
                        mShareLogButton.Opacity = lDisplayedOpacity * o;
                        mTodayActivityButton.Opacity = lNormalOpacity * o;
                        mAllActivityButton.Opacity = lNormalOpacity * o;
                        mLastUpdateView.Opacity = lNormalOpacity * o;
                    },
                    0, 1, null,
                    delegate {
                        mShareLogButton.Opacity = 0;
                        mTodayActivityButton.Opacity = 0;
                        mAllActivityButton.Opacity = 0;
                        mLastUpdateView.Opacity = 0;
                    },
                    delegate {
                        mShareLogButton.Opacity = lDisplayedOpacity;
                        mTodayActivityButton.Opacity = lNormalOpacity;
                        mAllActivityButton.Opacity = lNormalOpacity;
                        mLastUpdateView.Opacity = lNormalOpacity;
                    },
                    false);
                AddPageCardAnimation(lImportantDataAnimation);

                // ★★移動する時に、歩数、カロリーを0にする
                bool isReverted = false;
                // The 0.1 end point is a raw fraction, i.e. 70 ms of 700. The isReverted flag
                // makes the reset happen only on the first frame, since the callback runs every
                // frame in the slot.
                CardAnimation lCountAnimation = new CardAnimation(
                    0 / lDelta, 0.1,
                    delegate (double p)
                    {
                        if (!isReverted)
                        {
                            isReverted = true;
                            mTotalStepView.Score = 0;
                            mTotalStepView.UpdateLayout();
                            mTotalKcalView.Score = 0;
                            mTotalKcalView.UpdateLayout();
                        }
                    });
                AddPageCardAnimation(lCountAnimation);

                // ★★歩数、カロリーのカウントアニメーション開始
                bool countAnimStarted = false;
                // Starts the count-up once, near the end of the timeline. Passing true stops the
                // count-up's own completion from calling OnTransitionAnimationFinished again.
                CardAnimation lCountStartAnimation = new CardAnimation(
                    600/lDelta, 610/lDelta,
                   delegate (double p) {
                       if (!countAnimStarted && mCountUpAnimName == null)
                       {
                           countAnimStarted = true;
                           StartCountUpAnimation(true);
                       }
                   });
                AddPageCardAnimation(lCountStartAnimation);
            }
            else
            {
                // For hiding, views fade toward 0 from their resting levels: full for these,
                // lNormalOpacity for the disabled-capable views, and lDisplayedOpacity for the
                // share button.
                View[] contentEnableViews = new View[]{
                    mTodayProgress,
                    mTotalStepView,
                    mTotalKcalView,
                    mGoalImage,
                };
                View[] contentDisableViews = new View[]{
                    mTodayActivityButton,
                    mAllActivityButton,
                    mLastUpdateView,
                };
                View[] contentDisplayedViews = new View[] {
                    mShareLogButton,
                };

                // The value runs from 1 down to 0 over the whole slot, so o multiplies each view's
                // resting opacity.
                CardAnimation lPageAnimation = new CardAnimation(
                    0, 1,
                    delegate (double o) {
                        foreach (View view in contentEnableViews)
                            view.Opacity = o;
                        foreach (View view in contentDisableViews)
                            view.Opacity = o * lNormalOpacity;
                        foreach (View view in contentDisplayedViews)
                            view.Opacity = o * lDisplayedOpacity;

                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Opacity = o;
                    },
                    1, 0, null,
                    delegate {
                        foreach (View view in contentEnableViews)
                            view.Opacity = 1;
                        foreach (View view in contentDisableViews)
                            view.Opacity = lNormalOpacity;
                        foreach (View view in contentDisplayedViews)
                            view.Opacity = lDisplayedOpacity;

                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Opacity = 1;

                        mShareLogButton.Opacity = lDisplayedOpacity;
                        mTodayActivityButton.Opacity = lNormalOpacity;
                        mAllActivityButton.Opacity = lNormalOpacity;
                    },
                    delegate {
                        foreach (View view in contentEnableViews)
                            view.Opacity = 0;
                        foreach (View view in contentDisableViews)
                            view.Opacity = 0;
                        foreach (View view in contentDisplayedViews)
                            view.Opacity = 0;

                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Opacity = 0;
                    },
                    false);
                AddPageCardAnimation(lPageAnimation);
            }
        }

        /// <summary>
        /// Puts every view into its final appeared state, whether the animation ended or was cut
        /// short. The bar values are recomputed from the snapshot, when there is one, so a skipped
        /// animation still shows correct data.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // Applies only when appearing. It sets resting opacities, the exact totals, fully
            // swept bars and the unclipped goal image, then schedules a delayed redraw of the
            // totals.
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                double lNormalOpacity = IsNoData ? 0.5 : 1;
                double lDisplayedOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;

                mTodayProgress.Opacity = 1;
                foreach (StepProgressViewQXSD9 item in mWeekProgress)
                {
                    item.Opacity = 1;
                }
                mTotalStepView.Opacity = 1;
                // The Score setters redraw at once, so the totals jump to their final values even
                // if the count-up never ran.
                mTotalStepView.Score = TotalSteps;
                mTotalKcalView.Opacity = 1;
                mTotalKcalView.Score = TotalKcal;
                mGoalImage.Opacity = 1;
                mShareLogButton.Opacity = lDisplayedOpacity;
                mTodayActivityButton.Opacity = lNormalOpacity;
                mAllActivityButton.Opacity = lNormalOpacity;
                mLastUpdateView.Opacity = lNormalOpacity;

                // Without a snapshot, e.g. after a disconnect before any UpdateData, the bar
                // values are left as they are.
                if (mStepTrackerDisplayData != null)
                {
                    int goal = Math.Max(1, mStepTrackerDisplayData.GoalSteps);
                    mTodayProgress.CurrentValue = mStepTrackerDisplayData.Steps * 100 / goal;
                    mTodayProgress.Animate = 1;
                    int lCount = 0;
                    foreach (StepProgressViewQXSD9 item in mWeekProgress)
                    {
                        WeeklyCalenderData lItem = mStepTrackerDisplayData.WeeklyData[lCount];

                        item.CurrentValue = lItem.Steps * 100 / goal;
                        item.Animate = 1;

                        lCount++;
                    }
                }
                mGoalImage.ClippingRect = new Rectangle(0, 0, mGoalImage.Width, mGoalImage.Height);

                DelayUpdataLayout();
            }

            // Cleared in both directions, so UpdateDisplayed controls the share button's opacity
            // again.
            mIsAnimation = false;
        }

        /// <summary>
        /// Waits 100 ms off the main thread, then redraws the visible totals on the main thread,
        /// and only if this card is still the current one.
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
                            mTotalStepView.UpdateLayout();
                        if (mTotalKcalView.Opacity > 0)
                            mTotalKcalView.UpdateLayout();
                    }
                });
            });
        }

        /// <summary>
        /// Adds the same appear timeline to a caller-owned Animation, with slots divided by the
        /// caller's duration in ms, e.g. 1000 puts the fade at 0–0.3. The duration must be at least
        /// 700 so every slot ends at or before 1.
        /// </summary>
        public void AddConnectedAnimation(Animation animations, uint duration)
        {
            mIsAnimation = true;

            HideElementsForTransitionAnimation();

            double lNormalOpacity = IsNoData ? 0.5 : 1;
            double lDisplayedOpacity = mIsDisplayed ? (IsNoData ? 0.5 : 1) : 0;

            // 文字盤
            Animation lWatchAnimation = new Animation( (o) => {
                        mTodayProgress.Opacity = o;
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Opacity = o;

                        mTotalStepView.Opacity = o;
                        mTotalKcalView.Opacity = o;
                    }, 0, 1);
            animations.Add(0d / duration, 300d / duration, lWatchAnimation);

            // 本日
            Animation lTodayAnimation = new Animation( (p) => {
                        mTodayProgress.Animate = p;
                    }, 0, 1);
            animations.Add(100d / duration, 600d / duration, lTodayAnimation);

            // 一週間
            Animation lWeeklyAnimation = new Animation( (p) => {
                        foreach (StepProgressViewQXSD9 item in mWeekProgress)
                            item.Animate = p;
                    }, 0, 1, Easing.CubicOut);
            animations.Add(200d / duration, 700d / duration, lWeeklyAnimation);

            // 目標
            Animation lGoalIconAnimation =  new Animation( (p) => {
                        if (mGoalImage.Opacity <= 0)
                        {
                            // Unlike the page version, the goal image goes straight to full
                            // opacity. Its clip width is floored at 0.1.
                            mGoalImage.Opacity = 1;
                        }
                        double lClipWidth = Math.Max(0.1, mGoalImage.Width * p);
                        mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width - lClipWidth, 0, lClipWidth, mGoalImage.Height);
                    }, 0, 1, Easing.CubicOut);
            animations.Add(300d / duration, 600d / duration, lGoalIconAnimation);

            // 重要データ
            Animation lImportantDataAnimation = new Animation( (o) => {
                        mShareLogButton.Opacity = lDisplayedOpacity * o;
                        mTodayActivityButton.Opacity = lNormalOpacity * o;
                        mAllActivityButton.Opacity = lNormalOpacity * o;
                        mLastUpdateView.Opacity = lNormalOpacity * o;
                    }, 0, 1);
            animations.Add(300d / duration, 600d / duration, lImportantDataAnimation);

            // 歩数・カロリー
            Animation lCountAnimation = new Animation( (p) => {
                        // Passing false makes the count-up's completion call
                        // OnTransitionAnimationFinished(true). That call finalizes the views after
                        // a connection animation.
                        if (mCountUpAnimName == null)
                        {
                            StartCountUpAnimation(false);
                        }
                    }, 0, 1);
            animations.Add(600d / duration, 610d / duration, lCountAnimation);
        }

        /// <summary>
        /// An aborted connection animation jumps straight to the final appeared state.
        /// </summary>
        public void OnConnectedAnimationAborted()
        {
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// Builds both total sequences and runs them as one animation over index space 0..count, at
        /// 30 ms per step and a 16 ms frame rate. With TotalSteps 5000 the steps might go 0, 1700,
        /// 3900, 5000. A zero total gives the list [0], and the shorter list holds its last value.
        /// </summary>
        private void StartCountUpAnimation(bool isPageTransition)
        {
            if (mCountUpAnimName == null)
            {
                Random lRandom = new Random();

                int lSum = 0;
                mStepAnimScores.Clear();
                mStepAnimScores.Add(0);
                while (lSum < TotalSteps)
                {
                    // NextDouble is in [0, 1), so step increments fall in 500–3499 after
                    // truncation. Calorie increments fall in 300–799, and both sums are capped at
                    // the total.
                    int lDelta = 500 + (int)(3000 * lRandom.NextDouble());
                    lSum = Math.Min(TotalSteps, lSum + lDelta);
                    mStepAnimScores.Add(lSum);
                }

                lSum = 0;
                mKcalAnimScores.Clear();
                mKcalAnimScores.Add(0);
                while (lSum < TotalKcal)
                {
                    int lDelta = 300 + (int)(500 * lRandom.NextDouble());
                    lSum = Math.Min(TotalKcal, lSum + lDelta);
                    mKcalAnimScores.Add(lSum);
                }

                // The longer list sets the length, e.g. 4 steps and 2 calorie values give count 4
                // and a duration of 120 ms.
                int count = Math.Max(mStepAnimScores.Count, mKcalAnimScores.Count);

                uint lDelta1 = 30;
                uint duration = lDelta1 * (uint)count;

                Animation lAnimation = new Animation(delegate (double p) {
                    // The cast floors p, and at p = count the index is clamped to the last entry.
                    int index = Math.Min((int)p, mStepAnimScores.Count - 1);
                    mTotalStepView.Score = mStepAnimScores[index];
                    index = Math.Min((int)p, mKcalAnimScores.Count - 1);
                    mTotalKcalView.Score = mKcalAnimScores[index];
                }, 0.0, count, null, delegate {
                    mTotalStepView.Score = TotalSteps;
                    mTotalStepView.UpdateLayout();
                    mTotalKcalView.Score = TotalKcal;
                    mTotalKcalView.UpdateLayout();
                });

                // The returned name is stored so the card can abort this animation and recognise
                // its abort. The completion clears the name first, so a new count-up can start
                // later.
                mCountUpAnimName = CardNavigation.Owner.StartAnimation(lAnimation, duration, null, delegate {
                    mCountUpAnimName = null;
                    if (!isPageTransition)
                    {
                        OnTransitionAnimationFinished(true);
                    }
                }, 16);
            }
        }

        /// <summary>
        /// Does not clear the name itself. OnAnimationAborted does that when the owner reports the
        /// abort.
        /// </summary>
        private void StopCountUpAnimation()
        {
            if (mCountUpAnimName != null)
            {
                CardNavigation.Owner.AbortAnimation(mCountUpAnimName);
            }
        }

        /// <summary>
        /// Reacts only to the count-up's own name. It clears it and shows the exact totals, so an
        /// interrupted count never leaves partial numbers.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeStepTrackerQXGY8.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            if (name == mCountUpAnimName)
            {
                mCountUpAnimName = null;

                mTotalStepView.Score = TotalSteps;
                mTotalStepView.UpdateLayout();
                mTotalKcalView.Score = TotalKcal;
                mTotalKcalView.UpdateLayout();
            }
        }

        /// <summary>
        /// 歩数、カロリー表示View
        /// </summary>
        private class STTotalView : AbsoluteLayout
        {
            /// <summary>
            /// Negative values are clamped to 0. A redraw happens only when the value changes, and
            /// the initial -1 means even a first assignment of 0 redraws.
            /// </summary>
            public int Score
            {
                get
                {
                    return mScore;
                }
                set
                {
                    int score = value;
                    if (score < 0)
                    {
                        score = 0;
                    }
                    if (mScore != score)
                    {
                        mScore = score;
                        UpdateLayout();
                    }
                }
            }

            /// <summary>
            /// Width of the digit row last built by CreateScore. The unit label is placed 10 points
            /// to its right.
            /// </summary>
            public double LayoutWidth { get; private set; }
            private int mScore = -1;
            private AbsoluteLayout mNumberLayout = new AbsoluteLayout();
            
            private DordarioLabel mUnitLabel = new DordarioLabel();
            private string mUnit = "";

            public STTotalView(string aUnit)
            {
                mUnit = aUnit;
            }

            /// <summary>
            /// Rebuilds all children on each call: a new digit row from images, then a freshly
            /// measured unit label at y 23.
            /// </summary>
            public void UpdateLayout()
            {
                Children.Clear();
                int digit = GetDigit(mScore);
                string[] lNumberList = CreateNumberList(mScore, digit);
                mNumberLayout = CreateScore(lNumberList);
                Children.Add(mNumberLayout);

                mUnitLabel = new DordarioLabel
                {
                    AutomationId = "ATLabel_" + mUnit,
                    Text = mUnit,
                    FontSize = 15,
                    TextColor = Color.FromRgb(81, 81, 84),
                    DesignFont = DordarioLabel.OSWALD_MEDIUM,
                };
                double lWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1;
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10, 23, lWidth, 20));
                Children.Add(mUnitLabel);
            }

            /// <summary>
            /// Only repositions existing children. It uses LayoutWidth from the last UpdateLayout,
            /// so UpdateLayout must have run first.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                SetLayoutBounds(mNumberLayout, new Rectangle(0, 0, LayoutWidth, height));

                double lWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1;
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10, 23, lWidth, 20));
            }


            /// <summary>
            /// Counts the characters including thousands commas, and 0 gives 1. For 12345 there are
            /// 5 digits and 1 comma, giving 6. For 123456 the count is a multiple of 3, so 6 + 2 −
            /// 1 = 7.
            /// </summary>
            private int GetDigit(int aScore)
            {
                if (aScore == 0)
                {
                    return 1;
                }
                int lDigit = (int)Math.Log10(aScore) + 1;
                if ((lDigit % 3) == 0)
                {
                    int lCommaCount = (lDigit / 3);
                    return lDigit + lCommaCount - 1;
                }
                else
                {
                    int lComma = (int)(lDigit / 3);
                    return lDigit + lComma;
                }
            }

            /// <summary>
            /// Fills the array from the right, and every fourth position from the right becomes a
            /// comma. For 12345 with 6 slots the result is 1, 2, ",", 3, 4, 5.
            /// </summary>
            private string[] CreateNumberList(int aScore, int aDigit)
            {
                string[] lIndexes = new string[aDigit];

                int lCurrent = 0;
                for (int i = aDigit; i > 0; i--)
                {
                    lCurrent++;
                    if ((lCurrent % 4) == 0)
                    {
                        lIndexes[i - 1] = ",";
                    }
                    else
                    {
                        lIndexes[i - 1] = (aScore % 10).ToString(CULTUREINFO_US);
                        aScore = aScore / 10;
                    }
                }

                return lIndexes;
            }

            /// <summary>
            /// Lays out one image per entry left to right. The digit 1 is 18 wide, other digits 23,
            /// and the comma 16 wide and lowered 6 points. "12,345" totals 18 + 23 + 16 + 23 + 23 +
            /// 23 = 126.
            /// </summary>
            private AbsoluteLayout CreateScore(string[] aNumberList)
            {
                AbsoluteLayout lLayout = new AbsoluteLayout();
                int lWidthTotal = 0;
                foreach (string buf in aNumberList)
                {
                    DordarioImage lImage;

                    if (buf != null)
                    {
                        switch (buf)
                        {
                            case @"0":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_00" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"1":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_01" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 18, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 18;
                                continue;

                            case @"2":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_02" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"3":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_03" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"4":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_04" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"5":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_05" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"6":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_06" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"7":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_07" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"8":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_08" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;

                            case @"9":
                                lImage = new DordarioImage { Source = @"qx_sa8_number_09" };
                                AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 0, 23, 40));
                                lLayout.Children.Add(lImage);
                                lWidthTotal += 23;
                                continue;
                        }
                    }
                    // Reached only when no digit case matched, so any entry that is not a digit,
                    // null included, is drawn as a comma.
                    lImage = new DordarioImage { Source = @"qx_sa8_number_comma" };
                    AbsoluteLayout.SetLayoutBounds(lImage, new Rectangle(lWidthTotal, 6, 16, 40));
                    lLayout.Children.Add(lImage);
                    lWidthTotal += 16;
                }

                // LayoutWidth is set here as a side effect, and the unit label and LayoutContent
                // depend on it.
                LayoutWidth = lWidthTotal;

                return lLayout;
            }
        }



        /// <summary>
        /// Snapshot of one watch update. WeeklyData has seven slots that start as null until
        /// UpdateData fills them.
        /// </summary>
        private class StepTrackerData
        {
            public const int WEEKLY_COUNT = 7;

            public int Steps;
            public int KCal;
            public int GoalSteps;
            public DateTime LastUpdate;
            public bool Invalid = false;
            public WeeklyCalenderData[] WeeklyData = new WeeklyCalenderData[WEEKLY_COUNT];
        }


        /// <summary>
        /// A local copy of the native weekly record with the same name. UpdateData therefore names
        /// the native type in full.
        /// </summary>
        private class WeeklyCalenderData
        {
            public DateTime Date;
            public int Steps;
            public int KCal;
        }


        /// <summary>
        /// The last-update panel: a caption, separator and date text, an info button, and a tip
        /// bubble above them. The bubble is built from top and bottom images, a middle box, side
        /// lines, a label and an arrow. Two transparent tap areas cover the whole panel and the
        /// bubble.
        /// </summary>
        private class LastUpdateView : AbsoluteLayout
        {
            private DordarioLabel mCaption;
            private DordarioSeparator mSeparator;
            private DordarioLabel mDateTime;
            private DordarioCompoundControl mInfoButton;
            private DordarioLabel mTipsLabel;
            private DordarioImage mTipsArrow;
            private DordarioImage mTipsBgTop;
            private DordarioImage mTipsBgUnder;
            private BoxView mTipsBgMiddle;
            private BoxView mTipsBgLineLeft;
            private BoxView mTipsBgLineRight;
            private DordarioCompoundControl mInfoTapArea;
            private DordarioCompoundControl mTipTapArea;
            private string mDateTimeText;
            /// <summary>
            /// The label text changes at once, but the panel's width depends on the text, so
            /// callers lay it out again afterwards.
            /// </summary>
            public string DateTimeText {
                get
                {
                    return mDateTimeText;
                }
                set
                {
                    mDateTimeText = value;
                    mDateTime.Text = mDateTimeText;
                }
            }

            /// <summary>
            /// Write-only. Each assignment adds another subscription to the tap area.
            /// </summary>
            public EventHandler PopupHander
            {
                set
                {
                    mInfoTapArea.Clicked += value;
                }
            }

            public EventHandler TipPopupHander
            {
                set
                {
                    mTipTapArea.Clicked += value;
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ObvaLix.HomeStepTrackerQXGY8.LastUpdateView"/> class.
            /// </summary>
            public LastUpdateView()
            {
                mCaption = new DordarioLabel
                {
                    AutomationId = "ATLabel_Caption",
                    Text = Resx.AppResources.last_update,
                    FontSize = 13,
                    TextColor = Color.FromRgb(81, 81, 84),
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                };
                Children.Add(mCaption);

                mSeparator = new DordarioSeparator
                {
                    Color = Color.FromRgb(81, 81, 84),
                };
                Children.Add(mSeparator);

                mDateTime = new DordarioLabel
                {
                    AutomationId = "ATLabel_UpdateDate",
                    Text = "",
                    FontSize = 11,
                    TextColor = Color.FromRgb(81, 81, 84),
                    DesignFont = DordarioLabel.ROBOTO_REGULAR,
                };
                Children.Add(mDateTime);

                mInfoButton = new DordarioCompoundControl
                {
                    AutomationId = "ATButton_IconInfo",
                    Children =
                    {
                        new DordarioImage
                        {
                            Source = @"qx_sa8_st_iconinfo",
                            Aspect = Aspect.Fill,
                        },
                    },
                };
                Children.Add(mInfoButton);

                mTipsBgTop = new DordarioImage { Source = @"qx_sa8_st_infobase_top", Aspect = Aspect.Fill };
                Children.Add(mTipsBgTop);
                mTipsBgUnder = new DordarioImage { Source = @"qx_sa8_st_infobase_under", Aspect = Aspect.Fill };
                Children.Add(mTipsBgUnder);

                // The middle fill and the side lines are plain boxes between the two cap images.
                mTipsBgMiddle = new BoxView { BackgroundColor = Color.FromHex(@"736e6e70") };
                Children.Add(mTipsBgMiddle);
                mTipsBgLineLeft = new BoxView { BackgroundColor = Color.FromHex(@"6e6e70") };
                Children.Add(mTipsBgLineLeft);
                mTipsBgLineRight = new BoxView { BackgroundColor = Color.FromHex(@"6e6e70") };
                Children.Add(mTipsBgLineRight);

                mTipsLabel = new DordarioLabel
                {
                    Text = Resx.AppResources.aggregation_of_step_count_data,
                    FontSize = 8,
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
                };
                Children.Add(mTipsLabel);
                mTipsArrow = new DordarioImage { Source = @"qx_sa8_st_arwinfo" };
                Children.Add(mTipsArrow);

                mInfoTapArea = new DordarioCompoundControl
                {
                    AutomationId = "ATInfo_TapArea"
                };
                Children.Add(mInfoTapArea);

                // Added after the info tap area so it sits above it where the two overlap.
                mTipTapArea = new DordarioCompoundControl
                {
                    AutomationId = "ATTip_TapArea"
                };
                Children.Add(mTipTapArea);

                // In demo mode, or once the bubble has been seen, the panel starts with the bubble
                // hidden.
                if (App.Model.IsDemoMode || AppSettings.Instance.IsShowStepTrackerDateTimePopup) {
                    hidePopup();
                }
            }

			/// <summary>
			/// The width is the wider of the caption and date text, plus 1. The bubble's caps scale
			/// with it by 30/390 and 45/390. For width 195 with a 30-point label: caps 15 and 22.5,
			/// lp 47.5. The bubble spans −2 to 45.5 (top −2..13, middle 13..23, bottom 23..45.5),
			/// and the caption sits at 47.5.
			/// </summary>
			public void LayoutContent(double width, double height)
            {
                double lCaptionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1;
                double lDateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1;
				double lWidth = Math.Max(lCaptionWidth, lDateWidth);
                double ld = lWidth * 30 / 390;
                double lf = lWidth * 45 / 390;
                double lh = lf - ld;
                double ll = lWidth - 20;
                // Height of the tip text when wrapped to the bubble width minus 20.
                double lo = DependencyService.Get<IDependencyUtils>().GetHeight2(mTipsLabel, ll);
                double lp = lo + 10 + lh;

                double lStep1Bottom = lp;
                double lStep2Bottom = lStep1Bottom - 2;
                double lStep3Bottom = lStep2Bottom - lf;
                //Step3
                AbsoluteLayout.SetLayoutBounds(mTipsBgUnder, new Rectangle(0, lStep3Bottom, lWidth, lf));

                // Equals −2 for any width, so the bubble starts just above the view's top edge.
                double lStep4 = lStep2Bottom - lp;
                //Step4
                AbsoluteLayout.SetLayoutBounds(mTipsBgTop, new Rectangle(0, lStep4, lWidth, ld));

                double lBgMiddleTop = lStep4 + ld;
                // Simplifies to the label height + 10 − 2 × the top cap, e.g. 30 + 10 − 30 = 10.
                double lBgMiddleHeight = lp - ld - lf;
                AbsoluteLayout.SetLayoutBounds(mTipsBgMiddle, new Rectangle(0, lBgMiddleTop, lWidth, lBgMiddleHeight));
                AbsoluteLayout.SetLayoutBounds(mTipsBgLineLeft, new Rectangle(0.5, lBgMiddleTop, 0.5, lBgMiddleHeight));
                AbsoluteLayout.SetLayoutBounds(mTipsBgLineRight, new Rectangle(lWidth - 0.5, lBgMiddleTop, 0.5, lBgMiddleHeight));

                double lTextLabelY = lStep2Bottom - lp + 5;
                AbsoluteLayout.SetLayoutBounds(mTipsLabel, new Rectangle(5, lTextLabelY, ll, AbsoluteLayout.AutoSize));

                double lArrowY = lStep1Bottom - 20;
                AbsoluteLayout.SetLayoutBounds(mTipsArrow, new Rectangle(lWidth - 12, lArrowY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

				AbsoluteLayout.SetLayoutBounds(mInfoTapArea, new Rectangle(0, 0, lWidth, height));
                // The tip tap area covers the bubble from its top, 5 points short of its full
                // height.
                AbsoluteLayout.SetLayoutBounds(mTipTapArea, new Rectangle(0, lStep4, lWidth, lp - 5));

				double lInfoBtnX = lWidth - 16;
				double lInfoBtnY = lStep1Bottom - 1;
				AbsoluteLayout.SetLayoutBounds(mInfoButton, new Rectangle(lInfoBtnX, lInfoBtnY, 20, 20));

				double lCaptionY = lStep1Bottom;
				AbsoluteLayout.SetLayoutBounds(mCaption, new Rectangle(0, lCaptionY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

				// The separator is 18 points below the caption and the date 24 points below, both
				// measured from the bubble's bottom.
				double lSeparatorY = lStep1Bottom + 18;
				AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(0, lSeparatorY, lWidth, 1));

				double lDateTimeY = lStep1Bottom + 24;
                AbsoluteLayout.SetLayoutBounds(mDateTime, new Rectangle(0, lDateTimeY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            }

            /// <summary>
            /// Repeats LayoutContent's computation up to lp, the space the bubble needs above the
            /// caption. Both must change together, because LayoutContents uses this value to grow
            /// the panel upward.
            /// </summary>
            public double GetRealHeight()
			{
				double lCaptionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1;
				double lDateWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1;
				double lWidth = Math.Max(lCaptionWidth, lDateWidth);
				double ld = lWidth * 30 / 390;
				double lf = lWidth * 45 / 390;
				double lh = lf - ld;
				double ll = lWidth - 20;
				double lo = DependencyService.Get<IDependencyUtils>().GetHeight2(mTipsLabel, ll);
				double lp = lo + 10 + lh;
                return lp;
			}

			/// <summary>
			/// Outside demo mode this stores that the bubble was seen, so later panels start
			/// hidden. It hides the bubble and its tap area by opacity only, and their layout space
			/// stays reserved.
			/// </summary>
			public void hidePopup() {
                if(!AppSettings.Instance.IsShowStepTrackerDateTimePopup && !App.Model.IsDemoMode)
                {
                    AppSettings.Instance.IsShowStepTrackerDateTimePopup = true;
                }

				mTipsLabel.Opacity = 0;
				mTipsArrow.Opacity = 0;
				mTipsBgTop.Opacity = 0;
				mTipsBgUnder.Opacity = 0;
				mTipsBgMiddle.Opacity = 0;
				mTipsBgLineLeft.Opacity = 0;
				mTipsBgLineRight.Opacity = 0;
				mTipTapArea.Opacity = 0;

			}
        }
    }
}
