/*
 * Lays out and animates a row of text tabs with border lines under a card carousel, plus a sliding
 * background image and a watch view that follows the selected card. CreateTabs builds the border
 * lines, two edge images and one label per card item, and stores each title's measured size on its
 * item. InitializeLayout and InitializeTabLayout later place everything around the focused tab,
 * using those sizes and the width and height they cache. InitCardIndexAnimated builds swipe
 * animations that move tabs, background and border pieces toward the new card, and moves the watch
 * through a spring stepped by a timer. SetCardIndexImplNoAnim switches cards directly and plays
 * only the page-show animation, while mCardAnimationName names the running page animation so that
 * a later switch or an abort can find it.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
namespace ObvaLix
{
    public class CardNavigationControlQXSB1 : CardNavigationControl
    {
        /// <summary>
        /// Padding added on all four sides of each title to form its tap rectangle; taking it away
        /// again gives the text rectangle that the edge images and the center line are placed
        /// around.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;

        /// <summary>
        /// One label per card item, in the same order, so a card index also indexes this list; only
        /// CreateTabs fills it.
        /// </summary>
        readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// Horizontal shift that moves the next tab's center onto the previous tab's center;
        /// InitCardIndexAnimated writes it and uses it as the end value of the tab slide.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// Each tuple holds a border view, its rectangle before the swipe and its target rectangle
        /// after it; the line animation interpolates X and width between the two.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Start time in milliseconds of the day and the number of spring steps taken so far;
        /// together they turn elapsed time into a step count of sixty per second.
        /// </summary>
        private double mWatchAnimationTime;
        private int mWatchAnimationCount;

        /// <summary>
        /// Size from the last InitializeLayout call, reused when a card switch has to lay out
        /// again.
        /// </summary>
        private double mWidth;
        private double mHeight;
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="T:ObvaLix.CardNavigationControlQXSB1"/> class.
        /// </summary>
        /// <param name="owner">Owner.</param>
        /// <param name="watchProvider">Watch provider.</param>
        /// <param name="backgroundImage">Background image.</param>
        /// <param name="cardItems">Card items.</param>
        /// <param name="defaultItemIndex">Default item index.</param>
        public CardNavigationControlQXSB1(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0U)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
            {
            }
            
        
        /// <summary>
        /// Creates the tabs.
        /// </summary>
        protected override void CreateTabs()
        {
            // Left side line; InitializeTabLayout later clips it so that it ends where the left
            // edge image starts.
            LeftBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left,
            };
            Children.Add(RightBorder);

            // Line under the focused title between the two edge images, placed by
            // InitializeTabLayout and moved by the swipe animation.
            CenterBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };
            Children.Add(CenterBorder);

            // Edge images that frame the focused tab; InitializeTabLayout gives each one a
            // 14-wide, 30-high rectangle.
            TabLeftEdge = new DordarioImage
            {
                Source = "cmn_naviline_left",
            };
            Children.Add(TabLeftEdge);

            TabRightEdge = new DordarioImage
            {
                Source = "cmn_naviline_right",
            };
            Children.Add(TabRightEdge);

            int index = 0;
            foreach (var item in this.CardItems)
            {
                // Every item needs a title; the first empty one stops tab creation with
                // ArgumentException, after the border views and any earlier tabs have already been
                // added.
                if (string.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }
                var tab = new DordarioLabel
                {
                    AutomationId = string.Format("ATLabel_Tab{0}", index),
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE,
                };
                // The index advances once per created label, so AutomationIds run ATLabel_Tab0,
                // ATLabel_Tab1 and so on in card order.
                index++;

                // InitializeTabLayout sizes each tab's tap rectangle from these values, so tabs
                // must be created before layout; the height comes from the font size, not from a
                // measurement.
                item.TabTitleWidth = this.MeasureLabelWidth(tab);
                item.TabTitleHeight = tab.FontSize;

                this.Children.Add(tab);
                this.Tabs.Add(tab);
            }
        }

        /// <summary>
        /// Initializes the card index animated.
        /// </summary>
        /// <param name="aCardIndex">A card index.</param>
        /// <param name="aPrevCardIndex">A previous card index.</param>
        /// <param name="aNotAnimate">A not animate.</param>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            {
                // Both indices are cast to int and used for CardItems and Tabs, so they must be in
                // range for both lists.
                var prevCard = this.CardItems[(int)aPrevCardIndex];
                var nextCard = this.CardItems[(int)aCardIndex];

                // When animating, any page animation still running from the last switch is aborted
                // and its name cleared, and the incoming card is hidden until its own show
                // animation runs.
                if (!aNotAnimate)
                {
                    if (this.mCardAnimationName != null)
                    {
                        Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                        this.Owner.AbortAnimation(mCardAnimationName);
                        this.mCardAnimationName = null;
                    }
                    nextCard.SetElementVisibilities(false, false);
                }
                prevCard.OnDisappearingStarted(false);
                Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex);

                ClockUpdater.UpdateClocks();

                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                var prevTab = this.Tabs[(int)aPrevCardIndex];
                var nextTab = this.Tabs[(int)aCardIndex];

                var tabRect0 = prevTab.Bounds;
                var tabRect1 = nextTab.Bounds;
                // Example: previous tab center 160, next tab center 260 gives mTabDx = -100;
                // sliding every tab by that amount brings the next tab to 160, where the focused
                // tab was.
                this.mTabDx = -(tabRect1.Center.X - tabRect0.Center.X);

                // Next tab's final position after the slide; taking away TAB_TAP_MARGIN gives its
                // text rectangle, the same shape InitializeTabLayout gets from its centered tab,
                // so the target rectangles below match that layout around the new focused tab.
                var tabRect1s = nextTab.Bounds.Offset(this.mTabDx, 0);
                var tabRect1Margin = new Rectangle(
                    tabRect1s.X + TAB_TAP_MARGIN,
                    tabRect1s.Y + TAB_TAP_MARGIN,
                    tabRect1s.Width - TAB_TAP_MARGIN * 2,
                    tabRect1s.Height - TAB_TAP_MARGIN * 2);

                // Gap between the text and an edge image, scaled with the content width: 15 at 320
                // wide, 18.75 at 400 wide.
                var lineSpace = 15 * (App.Model.Navigation.ContentsArea.Width / 320);
                // Left line target ends where the left edge image will start (text X minus the gap
                // minus the 14-wide image); the right line target starts after the right edge
                // image and runs to the control's width.
                var lineRect0 = new Rectangle(
                    0,
                    this.Height - TAB_HEIGHT,
                    tabRect1Margin.X - (lineSpace + 14),
                    1);
                var lineRect1 = new Rectangle(
                    tabRect1Margin.Right + (lineSpace + 14),
                    lineRect0.Y,
                    this.Width - (tabRect1Margin.Right + (lineSpace + 14)),
                    1);

                var edgeRect0 = new Rectangle(
                    tabRect1Margin.X - (lineSpace + 14),
                    lineRect1.Y,
                    14,
                    30);
                var edgeRect1 = new Rectangle(
                    tabRect1Margin.Right + lineSpace,
                    edgeRect0.Y,
                    14,
                    30);

                // Center line target covers the text plus one gap on each side, so it reaches the
                // inner side of both edge images.
                var centerRect = new Rectangle(
                    tabRect1Margin.X - lineSpace,
                    this.Height - 11,
                    tabRect1Margin.Width + lineSpace * 2,
                    1);
                // Start rectangles taken from the current layout: the left line from 0 to the left
                // edge image, the right line from the right edge image's end to the content width,
                // and the center line between the two images.
                var leftRect0 = this.LeftBorder.Bounds;
                leftRect0.X = 0;
                leftRect0.Right = this.TabLeftEdge.Bounds.X;
                var rightRect0 = this.RightBorder.Bounds;
                rightRect0.X = this.TabRightEdge.Bounds.X + this.TabRightEdge.Bounds.Width;
                rightRect0.Right = App.Model.Navigation.ContentsArea.Width;

                var tabLeft0 = this.TabLeftEdge.Bounds;
                var tabRight0 = this.TabRightEdge.Bounds;
                var centerRect0 = this.CenterBorder.Bounds;
                centerRect0.X = this.TabLeftEdge.Bounds.Right;
                centerRect0.Right = this.TabRightEdge.Bounds.X;

                mBorderElements = new[]
                {
                    Tuple.Create(this.LeftBorder as View, leftRect0, lineRect0),
                    Tuple.Create(this.RightBorder as View, rightRect0, lineRect1),
                    Tuple.Create(this.TabLeftEdge as View, tabLeft0, edgeRect0),
                    Tuple.Create(this.TabRightEdge as View, tabRight0, edgeRect1),
                    Tuple.Create(this.CenterBorder as View, centerRect0, centerRect),
                };

                // The watch view keeps CardItems[1]'s watch frame as its layout and moves only by
                // translation; this indexing needs at least two card items.
                var watchRect = this.CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(this.WatchView, watchRect);
                // Full move from the previous card's watch position to the next card's.
                var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
                var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
                this.mSpring = new Spring(0.06, 0.5, 0, 0);
                // Each timer tick calls this with TransitionAnimPosition. It works out how many
                // 1/60 s steps have passed since the start and advances the spring that many times
                // toward fraction p of the full move, so the motion follows clock time and not the
                // tick count. Example: 100 ms after the start, t = 6 and the counter is 1, so five
                // steps run and the counter ends at 6.
                this.mWatchAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, p =>
                {
                    var now = DateTime.Now;
                    var t = (now.TimeOfDay.TotalMilliseconds - this.mWatchAnimationTime) * 60 / 1000;
                    var count = t - this.mWatchAnimationCount;
                    for (var i = 0; i < count; ++i)
                    {
                        var point = this.mSpring.Move(watchDx * p, watchDy * p);
                        // Adding (previous position − frame) to the spring point keeps the watch
                        // at the previous card's spot when the point is zero; at (watchDx,
                        // watchDy) the result is next.X − frame.X, the same value
                        // UpdateWatchPosition sets.
                        this.WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                        this.WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                        ++this.mWatchAnimationCount;
                    }
                }, 0, 1, Easing.Linear, () =>
                {
                    // Resets the clock and the step counter to 1, and puts the watch at the
                    // previous card's position.
                    var now = DateTime.Now;
                    this.mWatchAnimationTime = now.TimeOfDay.TotalMilliseconds;
                    this.mWatchAnimationCount = 1;
                    var point = this.mSpring.Move(0, 0);
                    this.WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    this.WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, () =>
                {
                    // Moves the spring toward the full distance, so the watch heads for the next
                    // card's position.
                    var point = this.mSpring.Move(watchDx, watchDy);
                    this.WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    this.WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, true);
                // Restarts the timer so that its handler drives this new watch animation.
                this.StartWatchMoveAnimationTimer();

                var cardScale = 1.1443661451339722; // (ic_bg_b_body_image_h + ic_navi_b_h) / ic_navi_b_h
                // Same background offset formula as InitializeLayout, using the owner's
                // contents-area size. Subtracting the current layout X gives the translation that
                // brings the background there.
                var cardLength = Owner.Navigation.ContentsArea.Height * cardScale;
                var offset = CardItems.Count > 1
                    ? -((cardLength - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex
                    : (Owner.Navigation.ContentsArea.Width - cardLength) / 2;
                var cardOffset = offset - BackgroundView.X;

                var cardMoveAnim = new CardAnimation(
                    0, 400 / SwipeAnimDuration,
                    x => BackgroundView.TranslationX = x,
                    0, cardOffset,
                    Easing.CubicOut);
                this.AddSwipeCardAnimation(cardMoveAnim);

                // All tabs slide together from 0 to mTabDx.
                var tabOffsetAnim = new CardAnimation(
                    0, 400 / SwipeAnimDuration,
                    x =>
                    {
                        foreach (var tab in this.Tabs)
                        {
                            tab.TranslationX = x;
                        }
                    },
                    0, this.mTabDx,
                    Easing.CubicInOut);
                this.AddSwipeCardAnimation(tabOffsetAnim);

                // o runs from 0 to 0.6, so the next tab goes from UNFOCUS_ALPHA to UNFOCUS_ALPHA +
                // 0.6 and the previous tab from 1 to 0.4.
                var tabAlphaAnim = new CardAnimation(
                    0, 400 / SwipeAnimDuration,
                    o =>
                    {
                        nextTab.Opacity = CardNavigationControl.UNFOCUS_ALPHA + o;
                        prevTab.Opacity = 1 - o;
                    },
                    0, 0.6);
                this.AddSwipeCardAnimation(tabAlphaAnim);

                var lineMoveAnim = new CardAnimation(
                    0, 400 / SwipeAnimDuration,
                    p =>
                    {
                        foreach (var item in this.mBorderElements)
                        {
                            // Distances in X and width between each element's start and target
                            // rectangles.
                            var d0 = item.Item3.X - item.Item2.X;
                            var dw = item.Item3.Width - item.Item2.Width;
                            if (item.Item1 is ClippingLine borderNavi)
                            {
                                // The center line is laid out at X 0, so its TranslationX is set
                                // to an absolute X and it also changes width. The side lines keep
                                // a fixed start and only change their clipped width. The edge
                                // images move by the X distance from where they are laid out.
                                if (item.Item1 == CenterBorder)
                                {
                                    borderNavi.TranslationX = item.Item2.X + d0 * p;
                                    borderNavi.LineWidth(item.Item2.Width + dw * p);
                                }
                                else
                                {
                                    borderNavi.LineWidth(item.Item2.Width + dw * p);
                                }
                            }
                            else
                            {
                                item.Item1.TranslationX = d0 * p;
                            }
                        }
                    },
                    0, 1,
                    Easing.Linear,
                    null,
                    null,
                    true);
                this.AddSwipeCardAnimation(lineMoveAnim);

                if (!aNotAnimate)
                {
                    nextCard.SetElementEnabled(false);
                    prevCard.SetElementEnabled(false);

                    // The previous card's hide animation runs over its own duration; its finish
                    // handler reports the end, hides the card, finishes disappearing and clears
                    // mCardAnimationName.
                    uint duration = prevCard.PageHideAnimDuration;

                    var animation = new Animation();
                    animation.Add(
                        0,
                        1,
                        new Animation(
                            p =>
                            {
                                prevCard.AnimatePageCard(p);
                            },
                            0, 1,
                            Easing.Linear,
                            () =>
                            {
                                prevCard.OnTransitionAnimationFinished(false);
                                Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                                prevCard.SetElementVisibilities(false, false);
                                prevCard.OnDisappearingFinished();
                                Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);
                                this.mCardAnimationName = null;

                            }));
                    this.mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, rate: 16);
                }
                else
                {
                    // Without animation the next card's content is shown at once, depending on
                    // IsVisibleCardContent.
                    nextCard.SetElementVisibilities(this.IsVisibleCardContent, false);
                }
            }
        }

        /// <summary>
        /// Starts the watch move animation timer.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            // Stopping any existing timer first means only the new timer drives the handler.
            this.StopWatchMoveAnimationTimer();
            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += this.AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Stops the watch move animation timer.
        /// </summary>
        public override void StopWatchMoveAnimationTimer()
        {
            // Does nothing when no timer exists, so it can be called repeatedly.
            if (this.mAnimationTimer != null)
            {
                this.mAnimationTimer.Stop();
                this.mAnimationTimer = null;
            }
        }

        /// <summary>
        /// Updates the watch position.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            var watchRect = this.CardItems[1].WatchBounds;
            var nextWatchRect = this.CardItems[(int)this.CardIndex].WatchBounds;
            // Example: frame X 100 and current card's watch X 140 give TranslationX 40; for card 1
            // itself both offsets are 0.
            this.WatchView.TranslationX = nextWatchRect.X - watchRect.X;
            this.WatchView.TranslationY = nextWatchRect.Y - watchRect.Y;
        }

        /// <summary>
        /// Animations the timer event handler.
        /// </summary>
        /// <param name="source">Source.</param>
        /// <param name="e">E.</param>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            // Does nothing until InitCardIndexAnimated has built a watch animation; after that,
            // each tick evaluates it at the current swipe position.
            if (this.mWatchAnimation != null)
            {
                this.mWatchAnimation.Animate(this.TransitionAnimPosition);
            }
        }

        /// <param name="name">Name.</param>
        public override void OnAnimationAborted(string name)
        {
            // Only the page animation started by this class is handled here: the current card is
            // told its transition finished with true, and the base handler is skipped. Any other
            // name goes to the base.
            if (name == this.mCardAnimationName)
            {
                var card = this.CardItems[(int)this.CardIndex];
                card.OnTransitionAnimationFinished(true);
                return;
            }

            base.OnAnimationAborted(name);
        }

        /// <summary>
        /// Sets the index of the card index impl no animation.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="force">If set to <c>true</c> force.</param>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // Any running page animation is aborted and its name cleared before CardIndex changes.
            if (this.mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2");
                this.Owner.AbortAnimation(mCardAnimationName);
                this.mCardAnimationName = null;
            }

            // Taken before CardIndex is overwritten, so the card being left can still be reached.
            var prevCardIndex = this.CardIndex;
            this.CardIndex = index;
            // Forced switch: no page animation. The previous card disappears only if the index
            // really changed. A full layout with init true then lays out contents, visibilities
            // and the watch, and the clock updater is started if it is idle.
            if (force)
            {
                var nextCard = this.CardItems[(int)this.CardIndex];
                var prevCard = this.CardItems[(int)prevCardIndex];
                if (this.CardIndex != prevCardIndex)
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }
                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);
                this.InitializeLayout(this.mWidth, this.mHeight, true);
                nextCard.OnAppearingFinished();
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                if (this.CardIndex == prevCardIndex)
                {
                    var nextCard = this.CardItems[(int)this.CardIndex];
                    // In the same-index case the previous card comes from the PrevCardIndex
                    // property, not from the local prevCardIndex, and that card is hidden below.
                    var prevCard = this.CardItems[(int)this.PrevCardIndex];

                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);
                    this.InitTransitionAnimations(CardIndex, this.PrevCardIndex, true);
                    // Puts the card at the start of its show animation before the layout and
                    // visibility changes below.
                    nextCard.AnimatePageCard(0);
                    {
                        this.InitializeTabLayout(mWidth, mHeight, false);

                        nextCard.SetElementVisibilities(this.IsVisibleCardContent, false);
                        prevCard.SetElementVisibilities(false, false);

                        var animDuration = nextCard.PageShowAnimDuration;

                        ClockUpdater.UpdateClocks();
                        var animation = new Animation();
                        animation.Add(
                            0,
                            1,
                            new Animation(
                                p => nextCard.AnimatePageCard(p),
                                0, 1,
                                Easing.Linear,
                                () =>
                                {
                                    //**WE NOTIFY THE CURRENT CARD FIRST OF THE CARD PAGE SWITCH COMPLETION*****
                                    this.InitializeLayout(mWidth, mHeight, false);
                                    Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                                    nextCard.OnTransitionAnimationFinished(true);
                                    Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                                    nextCard.OnAppearingFinished();

                                    this.mCardAnimationName = null;

                                    if (!ClockUpdater.IsRunning)
                                    {
                                        ClockUpdater.UpdateClocks();
                                        ClockUpdater.Start();
                                    }
                                }));

                        // The name is stored so that an abort or the next switch can find this
                        // animation; the finish handler clears it after a layout with init false,
                        // which redoes the background and tabs but not the contents or the watch.
                        this.mCardAnimationName = this.Owner.StartAnimation(animation, animDuration, Easing.Linear, rate: 16);
                    }
                }
                else
                {
                    // A different index follows the same sequence, and also calls
                    // UpdateWatchPosition to jump the watch to the new card without the spring.
                    var nextCard = this.CardItems[(int)this.CardIndex];
                    var prevCard = this.CardItems[(int)prevCardIndex];

                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex);
                    this.InitTransitionAnimations(CardIndex, prevCardIndex, true);
                    nextCard.AnimatePageCard(0);

                    this.InitializeTabLayout(this.mWidth, this.mHeight, false);

                    nextCard.SetElementVisibilities(this.IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    this.UpdateWatchPosition();

                    var animDuration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();
                    var animation = new Animation();
                    animation.Add(
                        0,
                        1,
                        new Animation(
                            p => nextCard.AnimatePageCard(p),
                            0, 1,
                            Easing.Linear,
                            () =>
                            {
                                //**WE NOTIFY THE CURRENT CARD FIRST OF THE CARD PAGE SWITCH COMPLETION*****
                                this.InitializeLayout(mWidth, mHeight, false);
                                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                                nextCard.OnTransitionAnimationFinished(true);
                                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                                nextCard.OnAppearingFinished();

                                this.mCardAnimationName = null;

                                if (!ClockUpdater.IsRunning)
                                {
                                    ClockUpdater.UpdateClocks();
                                    ClockUpdater.Start();
                                }
                            }));

                    this.mCardAnimationName = this.Owner.StartAnimation(animation, animDuration, Easing.Linear, rate: 16);
                
                }
            }

        }

        /// <summary>
        /// Finds the tab.
        /// </summary>
        /// <returns>The tab.</returns>
        /// <param name="point">Point.</param>
        protected override int FindTab(Point point)
        {
            // Returns the first tab whose layout bounds contain the point, or -1 if none does;
            // Bounds leaves out TranslationX.
            var index = -1;
            for (var i = 0; i < this.Tabs.Count; i++)
            {
                if (this.Tabs[i].Bounds.Contains(point))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Changes the tab opacity.
        /// </summary>
        /// <param name="aOpacity">A opacity.</param>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (var i = 0; i < this.Tabs.Count; i++)
            {
                var tab = this.Tabs[i];
                // Example: with aOpacity 0.2 below UNFOCUS_ALPHA every tab gets 0.2; with a higher
                // value only the focused tab goes above UNFOCUS_ALPHA.
                if (i == this.CardIndex)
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
        /// Initializes the layout.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        /// <param name="init">If set to <c>true</c> init.</param>
        public override void InitializeLayout(
            double width, double height, bool init)
        {
            // Cached for SetCardIndexImplNoAnim, which lays out again without being given a size.
            this.mWidth = width;
            this.mHeight = height;          

            // A flick must travel half the width, for example 160 at width 320.
            this.FlickThreshold = (float)width / 2f;            

            //ここから背景レイアウトの設定
            //背景画像の横幅に合うような画像高さの割合を出しています。ここで使う定数は画像から見た数値です。
            var cardScale = 1.1443661451339722; // (ic_bg_b_body_image_h + ic_navi_b_h) / ic_navi_b_h
            var cardLength = height * cardScale;

            // Example: cardLength 600, width 320 and three cards give a step of 140, so CardIndex
            // 2 gives offset −280 and the background's right edge lands at 320. A single card is
            // centered instead.
            var offset = CardItems.Count > 1
                ? -((cardLength - width) / (CardItems.Count - 1)) * CardIndex
                : (width - cardLength) / 2;

            //x座標をCardItemのIndexの数に合わせて表示を左右に動かします。
            var backRect = new Rectangle(
                offset,
                0,
                cardLength,
                height);
            // TranslationX is reset to 0 so that the offset lives only in the layout bounds,
            // removing any translation left by a swipe.
            AbsoluteLayout.SetLayoutBounds(this.BackgroundView, backRect);
            this.BackgroundView.TranslationX = 0;

            //ここまでで背景レイアウトの設定は完了です。
            
            //ここからボーダーロックの設定
            this.InitializeTabLayout(width, height, init);
            //ここまででボーダーロックの設定は完了です。

            //ここから初期化処理
            //Init == false の時 以下の処理をスキップする
            if (init)
            {
                // Init only: contents are laid out for every card and only the current one is
                // shown. The watch timer is stopped and the watch goes back to its frame, then to
                // the current card.
                for (var i = 0; i < this.CardItems.Count; i++)
                {
                    var item = this.CardItems[i];
                    this.LayoutContents(item);
                    item.SetElementVisibilities(i == this.CardIndex && this.IsVisibleCardContent, false);
                }

                this.StopWatchMoveAnimationTimer();

                var watchRect = this.CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(this.WatchView, watchRect);

                this.UpdateWatchPosition();
            }

        }

        private void InitializeTabLayout(double width,
            double height,
            bool init)
        {
            // Vertical center of the band from height − TAB_HEIGHT to height − 11, where each tab
            // is centered.
            var baseY = height - 11 - (TAB_HEIGHT - 11) / 2;
            var tabRect = Rectangle.Zero;

            Rectangle rect;
            {
                var item = this.CardItems[(int)this.CardIndex];
                // The focused tab is centered horizontally; example: a 60-wide title gives w = 80
                // and, at width 320, X = 120.
                var w = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var h = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
                tabRect = new Rectangle(
                    (width - w) / 2,
                    baseY - h / 2,
                    w,
                    h);

                rect = tabRect;

                // Every tab is created as a DordarioLabel, so the cast gives a label.
                var tab = this.Tabs[(int)this.CardIndex] as DordarioLabel;
                //ATで使われるため消してはいけない line
                tab.TextColor = FOCUS_COLOR;  
                tab.Opacity = 1.0f;              
                AbsoluteLayout.SetLayoutBounds(tab, tabRect);
                tab.TranslationX = 0;

            }

            // adjustWidth is the gap between neighbouring titles' text; at width 320 it is 15·2 +
            // 14 = 44, which leaves 24 between tap rectangles.
            var space = 15 * (width / 320);
            var adjustWidth = space * 2 + 14;

            for (int i = (int)this.CardIndex - 1; i >= 0; --i)
            {
                var item = this.CardItems[i];
                var tab = this.Tabs[i] as DordarioLabel;
                tab.TextColor = UNFOCUS_COLOR;
                tab.Opacity = UNFOCUS_ALPHA;

                var w = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var h = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Each earlier tab is placed to the left of the one after it; example: after a tab
                // at X 120, an 80-wide tab goes at 120 − 24 − 80 = 16.
                tabRect = new Rectangle(
                    tabRect.Left - (adjustWidth - TAB_TAP_MARGIN * 2) - w,
                    baseY - h / 2,
                    w,
                    h);
                AbsoluteLayout.SetLayoutBounds(tab, tabRect);
                tab.TranslationX = 0;
            }

            tabRect = rect;
            for (int i = (int)this.CardIndex + 1; i < (int)this.CardItems.Count; ++i)
            {
                var item = this.CardItems[i];
                var tab = this.Tabs[i] as DordarioLabel;
                tab.TextColor = UNFOCUS_COLOR;
                tab.Opacity = UNFOCUS_ALPHA;

                var w = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var h = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Later tabs go to the right of the one before them with the same gap.
                tabRect = new Rectangle(
                    tabRect.Right + (adjustWidth - TAB_TAP_MARGIN * 2),
                    baseY - h / 2,
                    w,
                    h);
                AbsoluteLayout.SetLayoutBounds(tab, tabRect);
                tab.TranslationX = 0;
            }

            // Focused tab's text rectangle, with the tap margin removed.
            rect = new Rectangle(
                rect.X + TAB_TAP_MARGIN,
                rect.Y + TAB_TAP_MARGIN,
                rect.Width - TAB_TAP_MARGIN * 2,
                rect.Height - TAB_TAP_MARGIN * 2);

            // Example: text X 130, width 60, space 15 gives the left edge image from 101 to 115
            // and the right one from 205 to 219.
            var edgeRect = new Rectangle(
                rect.X - (space + 14),
                height - TAB_HEIGHT,
                14,
                30);
            AbsoluteLayout.SetLayoutBounds(this.TabLeftEdge, edgeRect);
            this.TabLeftEdge.TranslationX = 0;


            edgeRect = new Rectangle(
                   rect.Right + space,
                   edgeRect.Y,
                   14,
                   30);
            AbsoluteLayout.SetLayoutBounds(this.TabRightEdge, edgeRect);
            this.TabRightEdge.TranslationX = 0;

            var boaderRect = new Rectangle(
                0,
                height - TAB_HEIGHT,
                App.Model.Navigation.ContentsArea.Width / 2,
                1);
            // Both side lines are half-width rects clipped by LineWidth: the left one ends at the
            // left edge image, and the right one starts after the right edge image.
            AbsoluteLayout.SetLayoutBounds(this.LeftBorder, boaderRect);
            var borderNavi = LeftBorder as ClippingLine;
            borderNavi.LineWidth(rect.X - (space + 14));

            boaderRect = new Rectangle(
                App.Model.Navigation.ContentsArea.Width / 2,
                height - TAB_HEIGHT,
                App.Model.Navigation.ContentsArea.Width / 2,
                1);
            AbsoluteLayout.SetLayoutBounds(this.RightBorder, boaderRect);
            borderNavi = RightBorder as ClippingLine;
            // The right line's clipped width runs from the right edge image's end to the content
            // width.
            borderNavi.LineWidth(App.Model.Navigation.ContentsArea.Width - edgeRect.Right);

            boaderRect = new Rectangle(
                0,
                height - 11,
                App.Model.Navigation.ContentsArea.Width / 2,
                1);
            AbsoluteLayout.SetLayoutBounds(this.CenterBorder, boaderRect);
            // The center line is laid out at X 0 and moved by translation to one gap left of the
            // text, with a width covering the text plus both gaps.
            this.CenterBorder.TranslationX = rect.X - space;
            borderNavi = CenterBorder as ClippingLine;
            borderNavi.LineWidth(rect.Width + space * 2);


        }
    }
}
