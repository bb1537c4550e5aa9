/*
 * Lays out and animates the tab strip, framing lines, background and watch view of a card
 * navigation control, with one tab label per card. CreateTabs builds the views once.
 * InitializeLayout and InitializeTabLayout place them for the current CardIndex and store the size
 * that SetCardIndexImplNoAnim later reuses. InitCardIndexAnimated prepares a swipe: it captures
 * start and target rectangles for the frame, queues background, tab and frame CardAnimations
 * through AddSwipeCardAnimation, and starts a spring-driven watch animation stepped by a 16 ms
 * timer. The page animation it starts is tracked in mCardAnimationName, which later transitions
 * use to abort it and OnAnimationAborted checks against.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class CardNavigationControlQXSL9 : CardNavigationControl
    {
        // Tab兄弟の距離
        private double mTabDx;

        // アニメーション中のボーダーの移動先リスト
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements = null;

        /// <summary>
        /// Filled in CardItems order by CardCreateTabs, so an index into CardItems is used
        /// unchanged on Tabs throughout.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// Periodic 16 ms timer driving mWatchAnimation; at most one is alive, because
        /// StartWatchMoveAnimationTimer stops the previous one first.
        /// </summary>
        private AnimationTimer mAnimationTimer = null;

        /// <summary>
        /// Recreated on every animated transition, so each swipe uses a fresh spring whose state
        /// carries over between that swipe's frames.
        /// </summary>
        private Spring mSpring = null;
        private CardAnimation mWatchAnimation = null;
        /// <summary>
        /// Time of day in milliseconds when the watch animation began, set by its start callback.
        /// </summary>
        private double mWatchAnimationTime = 0d;
        /// <summary>
        /// Number of 60 Hz spring steps already applied; together with mWatchAnimationTime it lets
        /// the frame callback catch up on missed steps.
        /// </summary>
        private int mWatchAnimationCount = 0;

        /// <summary>
        /// Last size passed to InitializeLayout, reused by SetCardIndexImplNoAnim, which receives
        /// no size of its own; both stay 0 until InitializeLayout runs.
        /// </summary>
        private double mWidth = 0d;
        private double mHeight = 0d;

        private static readonly double TAB_TAP_MARGIN = 10.0d;    // タブ文字列をタップするときの幅の増減値

        public CardNavigationControlQXSL9(
            GarrezoAppPage owner,
            IWatchProvider watchProvider,
            string backgroundImage,
            IList<CardItem> cardItems,
            uint defaultItemIndex = 0)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }

        /// <summary>
        /// The frame lines and edge images are added before the labels, so the labels sit above
        /// them in drawing order.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false
            };
            Children.Add(LeftBorder);

            RightBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left
            };
            Children.Add(RightBorder);

            CenterBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false
            };
            Children.Add(CenterBorder);

            TabLeftEdge = new DordarioImage
            {
                Source = "cmn_naviline_left"
            };
            Children.Add(TabLeftEdge);

            TabRightEdge = new DordarioImage
            {
                Source = "cmn_naviline_right"
            };
            Children.Add(TabRightEdge);

            // ti numbers the automation ids, so tab i gets ATLabel_Tab followed by i, in CardItems
            // order.
            var ti = 0;
            foreach (var item in CardItems)
            {
                if (String.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }
                var tab = new DordarioLabel
                {
                    AutomationId = $"ATLabel_Tab{ti}",
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE
                };
                ti++;

                // The measured text width, and the font size standing in as height, are stored on
                // the card; InitializeTabLayout adds TAB_TAP_MARGIN on each side to size the tab.
                item.TabTitleWidth = MeasureLabelWidth(tab);
                item.TabTitleHeight = tab.FontSize;

                Children.Add(tab);
                Tabs.Add(tab);
            }
        }

        /// <summary>
        /// Prepares a swipe from aPrevCardIndex to aCardIndex. Most views get CardAnimations
        /// registered with AddSwipeCardAnimation, while the watch is stepped by its own timer; when
        /// aNotAnimate is false, the previous card's hide animation also starts here.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            var prevCard = CardItems[(int)aPrevCardIndex];
            var nextCard = CardItems[(int)aCardIndex];

            // アニメーション中断
            if (!aNotAnimate)
            {
                // A running page animation is aborted so two cards' animations do not overlap;
                // clearing the name stops later calls from matching a stale animation.
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }

                // 画面が見えないようにタスク追加（Accept設定で見えていたり、押してる最中に見えたり。）
                nextCard.SetElementVisibilities(false, false);
            }

            // 戻るモードや遷移状態の設定
            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex);

            // 時計更新
            ClockUpdater.UpdateClocks();

            // 操作不能に
            nextCard.SetElementEnabled(false);
            // Both cards stay disabled during the transition; SetCardIndexImplNoAnim re-enables
            // the card it switches to.
            prevCard.SetElementEnabled(false);

            // Tabの切り替え
            var prevTab = Tabs[(int)aPrevCardIndex];
            var nextTab = Tabs[(int)aCardIndex];

            var prevTabRect = prevTab.Bounds;
            var nextTabRect = nextTab.Bounds;
            // This shift moves the next tab's center onto the previous tab's center. E.g. a
            // previous center of 160 and a next center of 250 give -90, which slides every tab 90
            // to the left.
            mTabDx = -(nextTabRect.Center.X - prevTabRect.Center.X);

            // タブ位置
            var tabBounds = nextTab.Bounds.Offset(mTabDx, 0d);
            // This is where the next tab ends up after the slide, shrunk by TAB_TAP_MARGIN on each
            // side to its text area, because the label bounds include that padding.
            var tabRect = new Rectangle(tabBounds.X + TAB_TAP_MARGIN, tabBounds.Y + TAB_TAP_MARGIN, tabBounds.Width - TAB_TAP_MARGIN * 2d, tabBounds.Height - TAB_TAP_MARGIN * 2d);

            // タブ周りの枠の位置
            var tabSpace = 15.0d * (App.Model.Navigation.ContentsArea.Width / 320d);
            // Target frame around the centered tab, built with the same offsets
            // InitializeTabLayout uses. The edges sit tabSpace+14 left and tabSpace right of the
            // text, 14 wide and 30 tall, and the lower line spans tabSpace past the text on each
            // side; tabSpace is 15 at a 320-wide content area and 30 at 640.
            var topLeft = new Rectangle(0.0d, Height - TAB_HEIGHT, tabRect.X - (tabSpace + 14.0d), 1.0d);
            var topRight = new Rectangle(tabRect.Right + (tabSpace + 14.0d), topLeft.Y, Width - (tabRect.Right + (tabSpace + 14.0d)), 1.0d);
            var edgeLeft = new Rectangle(tabRect.X - (tabSpace + 14.0d), topRight.Y, 14.0d, 30.0d);
            var edgeRight = new Rectangle(tabRect.Right + tabSpace, edgeLeft.Y, 14.0d, 30.0d);
            var bottomLeft = new Rectangle(tabRect.X - tabSpace, Height - 11.0d, tabRect.Width + tabSpace * 2.0d, 1.0d);

            // Start rectangles are each line's current bounds narrowed to its visible span, with
            // Right set after X so the width becomes Right minus X. The left line runs from 0 to
            // the left edge image, the right line from the right edge image to the content width,
            // and the center line between the two edges.
            var leftBorderBounds = LeftBorder.Bounds;
            leftBorderBounds.X = 0d;
            leftBorderBounds.Right = TabLeftEdge.Bounds.X;

            var rightBorderBounds = RightBorder.Bounds;
            rightBorderBounds.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            rightBorderBounds.Right = App.Model.Navigation.ContentsArea.Width;

            var leftEdgeBounds = TabLeftEdge.Bounds;
            var rightEdgeBounds = TabRightEdge.Bounds;
            var centerBorderBounds = CenterBorder.Bounds;
            centerBorderBounds.X = TabLeftEdge.Bounds.Right;
            centerBorderBounds.Right = TabRightEdge.Bounds.X;

            // Each tuple pairs a view with its start and target rectangle; the ll2 animation
            // interpolates between them.
            mBorderElements = new []
            {
                Tuple.Create<View, Rectangle, Rectangle>
                (
                    LeftBorder, leftBorderBounds, topLeft
                ),
                Tuple.Create<View, Rectangle, Rectangle>
                (
                    RightBorder, rightBorderBounds, topRight
                ),
                Tuple.Create<View, Rectangle, Rectangle>
                (
                    TabLeftEdge, leftEdgeBounds, edgeLeft
                ),
                Tuple.Create<View, Rectangle, Rectangle>
                (
                    TabRightEdge, rightEdgeBounds, edgeRight
                ),
                Tuple.Create<View, Rectangle, Rectangle>
                (
                    CenterBorder, centerBorderBounds, bottomLeft
                ),
            };

            // Card 1's watch bounds are the fixed layout slot; every card's watch position is
            // applied as a translation relative to that slot.
            var watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
            // Full displacement from the previous card's watch to the next card's; the spring
            // chases a growing fraction of it.
            var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            mSpring = new Spring(0.06, 0.5, 0, 0);
            // This animation is not registered as a swipe animation; AnimationTimerEventHandler
            // feeds it TransitionAnimPosition on each timer tick.
            mWatchAnimation = new CardAnimation(
                0.0d,
                400d / SwipeAnimDuration,
                p =>
                {
                    var time = DateTime.Now;
                    // Elapsed time is converted into 60 Hz ticks, and the loop steps the spring
                    // once for each tick not yet applied, so its speed does not depend on how
                    // often this callback runs. E.g. 50 ms after the start, time2 is 3; with the
                    // count starting at 1, two steps run.
                    var time2 = (time.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60d / 1000d;
                    var wat = time2 - mWatchAnimationCount;
                    for (int i = 0; i < wat; i++)
                    {
                        var dxy = mSpring.Move(watchDx * p, watchDy * p);
                        // Adding the previous-minus-slot offset makes a spring output of 0
                        // correspond to the previous card's watch position.
                        WatchView.TranslationX = dxy.X + (prevCard.WatchBounds.X - watchRect.X);
                        WatchView.TranslationY = dxy.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                        mWatchAnimationCount++;
                    }
                },
                0.0d,
                1.0d,
                Easing.Linear,
                () =>
                {
                    // The start callback records the start time, counts one step and applies one
                    // spring step toward zero.
                    var time = DateTime.Now;
                    mWatchAnimationTime = time.TimeOfDay.TotalMilliseconds;
                    mWatchAnimationCount = 1;
                    var dxy = mSpring.Move(0, 0);
                    WatchView.TranslationX = dxy.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = dxy.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                },
                () =>
                {
                    // The end callback applies a final step toward the full displacement.
                    var dxy = mSpring.Move(watchDx, watchDy);
                    WatchView.TranslationX = dxy.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = dxy.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                },
                true);
            // The timer starts only after mWatchAnimation is assigned, so its first tick already
            // has an animation to drive.
            StartWatchMoveAnimationTimer();

            var maxy = 1.1443661451339722;
            // The background width is this factor times the content height.
            var maxRight = Owner.Navigation.ContentsArea.Height * maxy;
            double endX;
            if (CardItems.Count > 1)
            {
                // Each card index slides the background left by an equal share of its overflow, so
                // the last card shows its right end. E.g. a height of 500 gives a width of about
                // 572.2; with a width of 320 and three cards, card 2 gets about -252.2. A single
                // card is centered instead, at about -126.1.
                endX = ((maxRight - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * -CardIndex;
            }
            else
            {
                endX = ((Owner.Navigation.ContentsArea.Width - maxRight) / 2);
            }
            // The move is animated as a translation from the current X to endX; InitializeLayout
            // later writes the offset into the layout bounds and resets the translation.
            var v = endX - BackgroundView.X;
            var la = new CardAnimation(
                0.0d,
                400d / SwipeAnimDuration,
                x => { BackgroundView.TranslationX = x; },
                0,
                v,
                Easing.CubicOut
                );
            AddSwipeCardAnimation(la);

            // Slides all tabs together by mTabDx; InitializeTabLayout resets this translation when
            // it lays the tabs out again.
            var ll = new CardAnimation(
                0.0d,
                400d / SwipeAnimDuration,
                x =>
                {
                    foreach (var tab in Tabs)
                    {
                        tab.TranslationX = x;
                    }
                },
                0,
                mTabDx,
                Easing.CubicInOut
                );
            AddSwipeCardAnimation(ll);

            // The previous tab fades from 1 to 0.4, while the next tab rises 0.6 above
            // UNFOCUS_ALPHA.
            var l = new CardAnimation(
                0.0d,
                400d / SwipeAnimDuration,
                o =>
                {
                    nextTab.Opacity = UNFOCUS_ALPHA + o;
                    prevTab.Opacity = 1 - o;
                },
                0,
                0.6d
                );
            AddSwipeCardAnimation(l);

            var ll2 = new CardAnimation(
                0.0d,
                400d / SwipeAnimDuration,
                p =>
                {
                    foreach (var tuple in mBorderElements)
                    {
                        var deltaX = tuple.Item3.X - tuple.Item2.X;
                        var deltaWidth = tuple.Item3.Width - tuple.Item2.Width;
                        var clippingLine = tuple.Item1 as ClippingLine;
                        if (clippingLine != null)
                        {
                            // CenterBorder is laid out at X 0, so its translation holds its
                            // absolute X, interpolated from the start X to the target X.
                            if (tuple.Item1 == CenterBorder)
                            {
                                clippingLine.TranslationX = tuple.Item2.X + deltaX * p;
                                clippingLine.LineWidth(tuple.Item2.Width + deltaWidth * p);
                            }
                            else
                            {
                                // The left and right lines keep their position and only change
                                // their clipped width.
                                clippingLine.LineWidth(tuple.Item2.Width + deltaWidth * p);
                            }
                        }
                        else
                        {
                            // The edge images keep their layout bounds and width, and move by the
                            // X difference only.
                            tuple.Item1.TranslationX = deltaX * p;
                        }
                    }
                },
                0,
                1.0d,
                Easing.Linear,
                null,
                null,
                true
                );
            AddSwipeCardAnimation(ll2);

            // Runs only when animating. The previous card's hide animation lasts
            // PageHideAnimDuration, and its finish callback hides that card and finishes its
            // disappearing.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                var prevAnim = prevCard.PageHideAnimDuration;

                Animation pageAnim = new Animation();
                pageAnim.Add(
                    0.0d, 1.0d, new Animation(p =>
                    {
                        prevCard.AnimatePageCard(p);
                    },
                    0.0d,
                    1.0d,
                    Easing.Linear,
                    () =>
                    {
                        prevCard.OnTransitionAnimationFinished(false);
                        Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                        prevCard.SetElementVisibilities(false, false);
                        prevCard.OnDisappearingFinished();  //後片付け
                        Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);
                        mCardAnimationName = null;
                    })
                );
                // The returned name is kept so a later transition can abort the animation and
                // OnAnimationAborted can recognise it; the finish callback clears it.
                mCardAnimationName = Owner.StartAnimation(
                    pageAnim,
                    prevAnim,
                    Easing.Linear,
                    null,
                    16u);
            }
            else
            {
                // Without animation, the next card is shown at once, subject to
                // IsVisibleCardContent.
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Any previous timer is stopped before a new 16 ms timer is started, so only one drives
        /// the watch.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();

            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        public override void StopWatchMoveAnimationTimer()
        {
            if (mAnimationTimer != null)
            {
                mAnimationTimer.Stop();
                mAnimationTimer = null;
            }
        }

        /// <summary>
        /// Places the watch for CardIndex as an offset from card 1's watch bounds, which
        /// InitializeLayout uses as the watch layout slot.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            // 時計の位置
            var firstWatchRect = CardItems[1].WatchBounds;
            var nextWatchRect = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = nextWatchRect.X - firstWatchRect.X;
            WatchView.TranslationY = nextWatchRect.Y - firstWatchRect.Y;
        }

        /// <summary>
        /// Drives the watch animation with the control's TransitionAnimPosition on each tick; ticks
        /// that arrive before an animation exists do nothing.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }
        /// <summary>
        /// Aborting the tracked page animation reports the current card's transition as finished
        /// with true; any other name goes to the base class.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                var nextCard = CardItems[(int)CardIndex];
                nextCard.OnTransitionAnimationFinished(true);
            }
            else
            {
                base.OnAnimationAborted(name);
            }
        }

        /// <summary>
        /// Switches to index without a swipe. With force, the switch completes synchronously;
        /// otherwise the new card plays its page-show animation and is finished in that animation's
        /// end callback.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // アニメーション中断
            if (mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            // Captured before CardIndex changes, so the previous card can still be reached.
            var prevIndex = CardIndex;

            // CardIndexを変更
            CardIndex = index;

            if (force)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevIndex];

                // 前の項目をすべて隠す
                if (CardIndex != prevIndex)
                {
                    // Disappearing is started and finished back to back, so no hide animation
                    // runs; this is skipped for an unchanged index so the card being shown is not
                    // torn down.
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                // 次の項目の表示
                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);

                // A full layout with init true lays out every card again, shows only the current
                // one and resets the watch.
                InitializeLayout(mWidth, mHeight, true);

                // 表示完了
                nextCard.OnAppearingFinished();

                // 時計更新
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    // The clock is started only if it is not already running, so repeated switches
                    // do not start it twice.
                    ClockUpdater.Start();
                }
            }
            else
            {
                // For an unchanged index, the previous card and transition start come from
                // PrevCardIndex; the steps are otherwise the same as in the branch below.
                if (CardIndex == prevIndex)
                {
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)PrevCardIndex];

                    // 次の項目の表示
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);

                    // 移動用アニメーション
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);

                    // アニメーション１ーーーーーーーーーーー
                    nextCard.AnimatePageCard(0.0d);

                    // Only the tabs and frame are laid out here; the full layout waits for the
                    // animation's end callback.
                    InitializeTabLayout(mWidth, mHeight, false);

                    // The next card was put at animation position 0 just before, so it becomes
                    // visible in its starting state; the previous card is hidden.
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    // The show duration comes from the next card. The end callback does the full
                    // layout, finishes appearing, clears mCardAnimationName and starts the clock
                    // if it is stopped.
                    var nextAnim = nextCard.PageShowAnimDuration;

                    // アニメーション２ーーーーーーーーーー
                    // 次の項目のアニメーション
                    ClockUpdater.UpdateClocks();
                    Animation pageAnim = new Animation();
                    pageAnim.Add(
                        0.0d, 1.0d, new Animation(p =>
                        {
                            nextCard.AnimatePageCard(p);
                        },
                        0.0d,
                        1.0d,
                        Easing.Linear,
                        () =>
                        {
                            InitializeLayout(mWidth, mHeight, false);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                            nextCard.OnTransitionAnimationFinished(true);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                            nextCard.OnAppearingFinished();
                            mCardAnimationName = null;

                            //時計更新
                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(
                        pageAnim,
                        nextAnim,
                        Easing.Linear,
                        null,
                        16u);
                }
                else
                {
                    // For a different index, the previous card and transition start come from the
                    // captured prevIndex.
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)prevIndex];

                    // 次の項目の表示
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(false);
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex);

                    // 移動用アニメーション
                    InitTransitionAnimations(CardIndex, prevIndex, true);

                    // アニメーション１ーーーーーーーーーーー
                    nextCard.AnimatePageCard(0.0d);

                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    var nextAnim = nextCard.PageShowAnimDuration;

                    // アニメーション２ーーーーーーーーーー
                    // 次の項目のアニメーション
                    ClockUpdater.UpdateClocks();
                    Animation pageAnim = new Animation();
                    pageAnim.Add(
                        0.0d, 1.0d, new Animation(p =>
                        {
                            nextCard.AnimatePageCard(p);
                        },
                        0.0d,
                        1.0d,
                        Easing.Linear,
                        () =>
                        {
                            InitializeLayout(mWidth, mHeight, false);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                            nextCard.OnTransitionAnimationFinished(true);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                            nextCard.OnAppearingFinished();
                            mCardAnimationName = null;

                            //時計更新
                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(
                        pageAnim,
                        nextAnim,
                        Easing.Linear,
                        null,
                        16u);
                }
            }
        }

        /// <summary>
        /// Returns the first tab whose bounds contain point, or -1 if none does. The bounds include
        /// TAB_TAP_MARGIN on each side, so the hit area is 20 wider and taller than the text.
        /// </summary>
        protected override int FindTab(Point point)
        {
            var tabIndex = -1;
            for (var i = 0; i < Tabs.Count; i++)
            {
                var t = Tabs[i];
                if (t.Bounds.Contains(point))
                {
                    tabIndex = i;
                    break;
                }
            }

            return tabIndex;
        }

        /// <summary>
        /// The current tab takes aOpacity. The others are capped at UNFOCUS_ALPHA, so they never
        /// look brighter than unfocused but still fade when aOpacity drops below that value.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (var i = 0; i < Tabs.Count; i++)
            {
                var tab = Tabs[i];
                if (i == (int) CardIndex)
                {
                    tab.Opacity = aOpacity;
                }
                else
                {
                    tab.Opacity = Math.Min(UNFOCUS_ALPHA, aOpacity);
                }
            }
        }

        /// <summary>
        /// Stores the size for later no-animation switches, then places the background and tabs for
        /// CardIndex; init additionally lays out every card and resets the watch.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;

            // A flick must travel half the width, e.g. 160 on a 320-wide control.
            FlickThreshold = (float)(width / 2);

            //背景の幅や位置を変える        
            var iiii = 1.1443661451339722;
            // Uses the same background formula as the swipe target in InitCardIndexAnimated, but
            // the offset now goes into the layout bounds, so the translation returns to 0.
            var v = height * iiii;
            double value;
            if (CardItems.Count > 1)
            {
                value = ((v - width) / (CardItems.Count - 1)) * -CardIndex;
            }
            else
            {
                value = ((width - v) / 2);
            }
            var from = new Rectangle(value, 0, v, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, from);
            BackgroundView.TranslationX = 0.0d;

            InitializeTabLayout(width, height, init);

            if (init)
            {
                // 画面をクリア
                for (var i = 0; i < CardItems.Count; i++)
                {
                    var card = CardItems[i];
                    LayoutContents(card);
                    // Only the current card can be visible, and only when IsVisibleCardContent is
                    // true.
                    card.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }

                // The watch timer is stopped, and the watch returns to card 1's slot with no
                // translation.
                StopWatchMoveAnimationTimer();

                // 時計の位置
                var firstWatchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, firstWatchRect);
                WatchView.TranslationX = 0.0d;
                WatchView.TranslationY = 0.0d;
            }
        }

        /// <summary>
        /// Lays the tabs out outward from a centered current tab, restyles them, and places the
        /// frame lines and edges around the current tab. Translations left over from a swipe are
        /// reset, because the new positions already include the shift.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical center of the strip, between its top line at height - TAB_HEIGHT and its
            // bottom line at height - 11.
            var tabTopMargin = height - 11.0d - (TAB_HEIGHT - 11.0d) / 2;
            var nextTabRect = Rectangle.Zero;
            var baseTabRect = Rectangle.Zero;

            // タブの配置
            {
                // 正面中央のタブ
                var card = CardItems[(int)CardIndex];
                var baseTabWidth = card.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var baseTabHeight = card.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // The current tab is centered horizontally; its size is the text size plus
                // TAB_TAP_MARGIN on each side.
                nextTabRect = new Rectangle((width - baseTabWidth) / 2, tabTopMargin - (baseTabHeight / 2), baseTabWidth, baseTabHeight);
                baseTabRect = nextTabRect;
                var tab = Tabs[(int)CardIndex] as DordarioLabel;
                tab.TextColor = FOCUS_COLOR;               // 選択中のスタイルにしておく
                tab.Opacity = 1.0d;
                AbsoluteLayout.SetLayoutBounds(tab, nextTabRect);
                tab.TranslationX = 0;

                // 中心より左側のタブ
                var tabSpace = 15.0d * (width / 320d) * 2.0d + 14.0d;
                // Tabs left of the current one are chained leftward. The gap between rectangles is
                // tabSpace minus both margins, so the texts are tabSpace apart; at width 320,
                // tabSpace is 44 and the rectangles are 24 apart.
                for (var index = (int)CardIndex - 1; index >= 0; index--)
                {
                    // 一度も選択しない場合のスタイルにしておく
                    var backItem = CardItems[index];
                    var backTab = Tabs[index] as DordarioLabel;
                    backTab.TextColor = UNFOCUS_COLOR;
                    backTab.Opacity = UNFOCUS_ALPHA;

                    var backtabWidth = backItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                    var backtabHeight = backItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                    nextTabRect = new Rectangle(nextTabRect.Left - (tabSpace - TAB_TAP_MARGIN * 2) - backtabWidth, tabTopMargin - (backtabHeight / 2), backtabWidth, backtabHeight);
                    AbsoluteLayout.SetLayoutBounds(backTab, nextTabRect);
                    backTab.TranslationX = 0;
                }

                // 中心より右側のタブ
                nextTabRect = baseTabRect;
                // Starting again from the current tab's rectangle, the tabs to the right are
                // chained the same way.
                for (var index = (int)CardIndex + 1; index < CardItems.Count; index++)
                {
                    // 一度も選択しない場合のスタイルにしておく
                    var nextItem = CardItems[index];
                    var nextTab = Tabs[index] as DordarioLabel;
                    nextTab.TextColor = UNFOCUS_COLOR;
                    nextTab.Opacity = UNFOCUS_ALPHA;

                    var nexttabWidth = nextItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                    var nexttabHeight = nextItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                    nextTabRect = new Rectangle(nextTabRect.Right + (tabSpace - TAB_TAP_MARGIN * 2), tabTopMargin - (nexttabHeight / 2), nexttabWidth, nexttabHeight);
                    AbsoluteLayout.SetLayoutBounds(nextTab, nextTabRect);
                    nextTab.TranslationX = 0;
                }
            }

            // タブ位置
            var tabBounds = baseTabRect;
            // Text area of the current tab, the reference for the frame below.
            var tabRect = new Rectangle(tabBounds.X + TAB_TAP_MARGIN, tabBounds.Y + TAB_TAP_MARGIN, tabBounds.Width - TAB_TAP_MARGIN * 2d, tabBounds.Height - TAB_TAP_MARGIN * 2d);

            // 枠の配置
            var space = 15.0d * (width / 320d);
            // The edge images sit space+14 left and space right of the text, matching the swipe
            // targets in InitCardIndexAnimated.
            var leftEdgeRect = new Rectangle(tabRect.X - (space + 14.0d), height - TAB_HEIGHT, 14.0d, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeRect);
            TabLeftEdge.TranslationX = 0;

            var rightEdgeRect = new Rectangle(tabRect.Right + space, leftEdgeRect.Y, 14.0d, 30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeRect);
            TabRightEdge.TranslationX = 0;

            // Each side line is laid out half the content width wide and then clipped: the left
            // one to end at the left edge image, the right one to run from the right edge image to
            // the content width.
            var leftBorderRect = new Rectangle(0.0d, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1.0d);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftBorderRect);
            var clippingLineB = LeftBorder as ClippingLine;
            clippingLineB.LineWidth(leftEdgeRect.X);

            var rightBorderRect = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1.0d);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightBorderRect);
            var clippingLineC = RightBorder as ClippingLine;
            clippingLineC.LineWidth(App.Model.Navigation.ContentsArea.Width - rightEdgeRect.Right);

            var centerBorderRect = new Rectangle(0.0d, height - 11.0d, App.Model.Navigation.ContentsArea.Width / 2, 1.0d);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerBorderRect);
            // The lower line is laid out at X 0 and positioned by translation, which the swipe
            // animation interpolates; it extends space beyond the text on each side.
            CenterBorder.TranslationX = tabRect.X - space;
            var clippingLine = CenterBorder as ClippingLine;
            clippingLine.LineWidth(tabRect.Width + space * 2.0d);
        }
    }
}
