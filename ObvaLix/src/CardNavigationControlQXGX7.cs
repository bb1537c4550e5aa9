/*
 * Drives a card carousel with a row of text tabs along the bottom. The selected tab is centered,
 * its neighbours are chained to either side, and three border lines plus two edge images frame it.
 * An animated switch first computes where things start and end: a tab slide distance, start and
 * end rectangles for every border element, and spring-driven watch motion. It then registers
 * CardAnimations that run on swipe progress, while a 16 ms timer feeds that same progress into the
 * watch animation. A non-animated switch aborts any running page animation and either re-lays
 * everything out at once or plays the next card's show animation, reusing the size cached by
 * InitializeLayout.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using System.Linq;

namespace ObvaLix
{
    /// <summary>
    /// Tabs holds one label per card in CardItems order, so a tab index is always the matching card
    /// index.
    /// </summary>
    public class CardNavigationControlQXGX7 : CardNavigationControl
    {
        private readonly IList<View> Tabs = new List<View>();
        /// <summary>
        /// Padding added on each side of a tab's measured text to form its layout rectangle; for
        /// example, a title 60 wide gives a tab 80 wide, and shrinking by the same margin recovers
        /// the text area.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;

        /// <summary>
        /// Distance the whole tab row slides during an animated switch: the negated gap between the
        /// centers of the new and old tabs, so the new tab ends where the old one was centered.
        /// </summary>
        double mTabDx;
        /// <summary>
        /// One entry per border element: the view, its rectangle at the start of the switch, and
        /// its rectangle once the new tab is centered; borderAnim interpolates between the two.
        /// </summary>
        Tuple<View, Rectangle, Rectangle>[] mBorderElements = null;
        /// <summary>
        /// Timer that ticks about every 16 ms while the watch follows swipe progress.
        /// </summary>
        AnimationTimer mAnimationTimer = null;
        /// <summary>
        /// A fresh spring is created for every animated switch.
        /// </summary>
        Spring mSpring = null;
        CardAnimation mWatchAnimation = null;
        /// <summary>
        /// Start time of the watch animation in milliseconds since midnight, and the number of 60
        /// Hz spring steps already applied; together they let each tick catch up on frames the
        /// timer skipped.
        /// </summary>
        double mWatchAnimationTime = 0;
        int mWatchAnimationCount = 0;

        /// <summary>
        /// Last size passed to InitializeLayout, reused by SetCardIndexImplNoAnim, which receives
        /// no size of its own.
        /// </summary>
        double mWidth;
        double mHeight;

		/// <summary>
		/// Uses its own background view and sets its position to the card index plus one, the same
		/// one-based mapping applied after every switch.
		/// </summary>
		public CardNavigationControlQXGX7(GarrezoAppPage owner, IWatchProvider watchProvider, IList<CardItem> cardItems, uint defaultItemIndex = 0)
			: base(owner, watchProvider, new HomeBackgroundViewQXGX7(), cardItems, defaultItemIndex)
        {
            HomeBackgroundViewQXGX7 backgroundView = BackgroundView as HomeBackgroundViewQXGX7;
            backgroundView.Position = (int)CardIndex + 1;
        }

        /// <summary>
        /// Adds the three lines, two edge images and one label per card to Children, in that order.
        /// It throws ArgumentException at the first card with no tab title, and labels already made
        /// stay in Children. Each card's measured text width and font size are stored back on the
        /// card.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };
            Children.Add(LeftBorder);

            RightBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left,
            };
            Children.Add(RightBorder);

            CenterBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };
            Children.Add(CenterBorder);

            TabLeftEdge = new DordarioImage() { Source = (FileImageSource)"cmn_naviline_left" };
            Children.Add(TabLeftEdge);

            TabRightEdge = new DordarioImage() { Source = (FileImageSource)"cmn_naviline_right" };
            Children.Add(TabRightEdge);

            // The counter only feeds the automation id: ATLabel_Tab0, ATLabel_Tab1, and so on.
            int i = 0;
            foreach (CardItem cardItem in CardItems)
            {
                if (String.IsNullOrEmpty(cardItem.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }
                var label = new DordarioLabel() {
                    AutomationId = string.Format("ATLabel_Tab{0}", i)
                };

                label.BackgroundColor = Color.Transparent;
                label.Text = cardItem.TabTitle;
                label.DesignFont = DordarioLabel.CO2_REGULAR;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.FontSize = TAB_TEXT_SIZE;
                i++;
                // Measured after text, font and size are set, because InitializeTabLayout sizes
                // every tab from this width without measuring again.
                cardItem.TabTitleWidth = MeasureLabelWidth(label);
                // Height is taken as the font size; the tab height becomes that plus twice
                // TAB_TAP_MARGIN.
                cardItem.TabTitleHeight = label.FontSize;
                Children.Add(label);
                Tabs.Add(label);
            }
        }

        /// <summary>
        /// Prepares an animated switch from aPrevCardIndex to aCardIndex. Both cards are disabled,
        /// the end positions of the tabs, borders, background and watch are computed, and a swipe
        /// animation for each is registered. When aNotAnimate is false, the previous card's hide
        /// animation also starts on Owner; otherwise the next card's content is simply shown.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            var prevCard = CardItems[(int)aPrevCardIndex];
            var nextCard = CardItems[(int)aCardIndex];
            if (!aNotAnimate)
            {
                // 次のカードもまだアニメーション中の場合にはキャンセルし、表示を明示的に初期化
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1", new object[0]);
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                // The next card starts hidden while the switch is prepared.
                nextCard.SetElementVisibilities(false, false);
            }

            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex , new object[0]);
            ClockUpdater.UpdateClocks();

            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);

            var prevTab = Tabs[(int)aPrevCardIndex];
            var nextTab = Tabs[(int)aCardIndex];
            var prevTabBounds = prevTab.Bounds;
            var nextTabBounds = nextTab.Bounds;

            // Example: an old tab centered at 160 and a new tab centered at 250 give -90, moving
            // every tab left so the new tab lands at 160.
            mTabDx = -(nextTabBounds.Center.X - prevTabBounds.Center.X);
            var tabTargetRect = nextTab.Bounds.Offset(mTabDx, 0);
            // The new tab's text area after the slide: its bounds shifted by mTabDx and shrunk by
            // TAB_TAP_MARGIN on each side, matching the rectangle InitializeTabLayout builds for
            // the current tab.
            var tapRect = new Rectangle(tabTargetRect.X + TAB_TAP_MARGIN, tabTargetRect.Y + TAB_TAP_MARGIN, tabTargetRect.Width - TAB_TAP_MARGIN * 2, tabTargetRect.Height - TAB_TAP_MARGIN * 2);

            // Gap between the text and each edge image, scaled by contents width over 320: a width
            // of 320 gives 15, and 640 gives 30.
            var borderOffsetX = 15 * (App.Model.Navigation.ContentsArea.Width / 320);

            // Target rectangles use the same geometry as InitializeTabLayout. Each edge image is
            // 14 wide and 30 high, sitting borderOffsetX plus 14 left of the text or borderOffsetX
            // right of it. The side lines run between the screen edges and the edge images, and
            // the center line spans the text plus borderOffsetX on each side, 11 above the bottom.
            var displacedLeftLine = new Rectangle(0, Height - TAB_HEIGHT, tapRect.X - (borderOffsetX + 14), 1);
            var displacedRightLine = new Rectangle(tapRect.Right + (borderOffsetX + 14), displacedLeftLine.Y, Width - (tapRect.Right + (borderOffsetX + 14)), 1);
            var displacedLeftEdge = new Rectangle(tapRect.X - (borderOffsetX + 14), displacedRightLine.Y, 14, 30);
            var displacedRightEdge = new Rectangle(tapRect.Right + borderOffsetX, displacedLeftEdge.Y, 14, 30);
            var displacedCenterLine = new Rectangle(tapRect.X - borderOffsetX, Height - 11, tapRect.Width + borderOffsetX * 2, 1);

            // Start rectangles come from the current edge image bounds: the side lines begin where
            // they meet the edges, and the center line begins between the two edges.
            var displacedLeftLineOrg = ((VisualElement)LeftBorder).Bounds;
            displacedLeftLineOrg.X = 0;
            displacedLeftLineOrg.Right = TabLeftEdge.Bounds.X;

            var displacedRightLineOrg = ((VisualElement)RightBorder).Bounds;
            displacedRightLineOrg.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            displacedRightLineOrg.Right = App.Model.Navigation.ContentsArea.Width;

            var displacedLeftEdgeOrg = TabLeftEdge.Bounds;
            var displacedRightEdgeOrg = TabRightEdge.Bounds;

            var displacedCenterLineOrg = ((VisualElement)(CenterBorder)).Bounds;
            displacedCenterLineOrg.X = TabLeftEdge.Bounds.Right;
            displacedCenterLineOrg.Right = TabRightEdge.Bounds.X;

            // Each entry is handled on its own in borderAnim, so the order only sets the update
            // sequence.
            mBorderElements = new Tuple<View, Rectangle, Rectangle>[] {
                Tuple.Create(LeftBorder as View, displacedLeftLineOrg, displacedLeftLine),
                Tuple.Create(RightBorder as View, displacedRightLineOrg, displacedRightLine),
                Tuple.Create(TabLeftEdge as View, displacedLeftEdgeOrg, displacedLeftEdge),
                Tuple.Create(TabRightEdge as View, displacedRightEdgeOrg, displacedRightEdge),
                Tuple.Create(CenterBorder as View, displacedCenterLineOrg, displacedCenterLine),
            };

            // The watch is laid out once at the second card's watch rectangle and is then moved
            // only by translation, so all offsets below are relative to that base.
            var watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
            double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            mSpring = new Spring(0.06, 0.5);
            // Driven from the timer with swipe progress p rather than through
            // AddSwipeCardAnimation. Each tick turns elapsed time into 60 Hz steps and applies
            // only the steps not yet taken; for example, 50 ms after start pres is 3, so with a
            // count of 1, two steps run. The spring target is the travel scaled by p, offset by
            // where the previous card's watch sat relative to the base.
            mWatchAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, p => {
                DateTime cur = DateTime.Now;
                double pres = (cur.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60 / 1000;
                double steps = pres - mWatchAnimationCount;
                for (int i=0; i<steps;i++){
                    Point p1 = mSpring.Move(watchDx * p, watchDy * p);
                    WatchView.TranslationX = p1.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = p1.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                    mWatchAnimationCount++;
                }
                }, 0, 1, Easing.Linear,() => {
                    // The first callback records the start time, counts the first step as done and
                    // applies one spring step toward zero travel.
                    DateTime cur = DateTime.Now;
                    mWatchAnimationTime = cur.TimeOfDay.TotalMilliseconds;
                    mWatchAnimationCount = 1;
                    Point p = mSpring.Move(0, 0);
                    WatchView.TranslationX = p.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = p.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, () => {
                    // The second callback steps the spring once toward the full travel.
                    Point p = mSpring.Move(watchDx, watchDy);
                    WatchView.TranslationX = p.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = p.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, true);
            // Started after mWatchAnimation is assigned, because each tick reads that field.
            StartWatchMoveAnimationTimer();

            var backgroundPitch = 15 * (Owner.Navigation.ContentsArea.Width / 320);
            var rateY = 1.1443661451339722;
            var scaledBackgroundHeight = Owner.Navigation.ContentsArea.Height * rateY;
            double backgroundTargetY;

            if (CardItems.Count > 1)
            {

                backgroundTargetY = -((scaledBackgroundHeight - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                backgroundTargetY = (Owner.Navigation.ContentsArea.Width - scaledBackgroundHeight)/2;
            }
            
            HomeBackgroundViewQXGX7 bgView = BackgroundView as HomeBackgroundViewQXGX7;
            // The background animates toward the one-based position of CardIndex with CubicOut
            // easing.
            var bgCardPos = (int)CardIndex + 1;
            var backgroundAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (x) => {
                bgView.AnimateTo(bgCardPos, x);
            },
                0,
                1,
                Easing.CubicOut);

            AddSwipeCardAnimation(backgroundAnim);

            // Every tab gets the same translation, from 0 to mTabDx, so the row slides as one;
            // InitializeTabLayout later resets each TranslationX to 0 when it lays the row out
            // around the new card.
            var tabAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (x) => {
                foreach (var t in Tabs)
                {
                    t.TranslationX = x;
                }
            },
                0,
                mTabDx,
                Easing.CubicInOut);

            AddSwipeCardAnimation(tabAnim);

            // x runs from 0 to 0.6, so the new tab goes from 0.4 to 1.0 opacity and the old tab
            // from 1.0 to 0.4.
            var tabAlphaAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (x) => {
                nextTab.Opacity = 0.4f + x;
                prevTab.Opacity = 1.0 - x;
            },
                0,
                0.6);

            AddSwipeCardAnimation(tabAlphaAnim);

            // Interpolates each border element linearly from Item2 to Item3 by p. The center line
            // is both moved and resized; its layout X is 0, so its TranslationX is its absolute X.
            // The side lines only change drawn width, and the edge images only translate by dx
            // times p from their laid-out position.
            var borderAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (p) =>
            {
                foreach (Tuple<View, Rectangle, Rectangle> mi in mBorderElements)
                {
                    double dx = mi.Item3.X - mi.Item2.X;
                    double dWidth = mi.Item3.Width - mi.Item2.Width;
                    if (mi.Item1 is ClippingLine)
                    {
                        if (mi.Item1 == CenterBorder)
                        {
                            ((ClippingLine)mi.Item1).TranslationX = mi.Item2.X + dx * p;
                            ((ClippingLine)mi.Item1).LineWidth((mi.Item2.Width + dWidth * p));
                        }
                        else
                        {
                            ((ClippingLine)mi.Item1).LineWidth((mi.Item2.Width + dWidth * p));
                        }
                    }
                    else
                    {
                        mi.Item1.TranslationX = dx * p;
                    }
                }
            }, 0, 1, Easing.Linear,null,null,true);

            AddSwipeCardAnimation(borderAnim);

            // The hide animation runs on Owner for PageHideAnimDuration with 16 ms frames. Its
            // name is kept in mCardAnimationName so a later switch or OnAnimationAborted can
            // recognize it, and the finish action clears it.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                uint animDuration = prevCard.PageHideAnimDuration;
                var animation = new Animation();

                animation.Add(0, 1, new Animation(p =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, new Action(() =>
                {
                    // On finish, the previous card is notified that its transition ended, hidden,
                    // and told it has disappeared, in that order.
                    prevCard.OnTransitionAnimationFinished(false);
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex.ToString(), new object[0]);
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex.ToString(), new object[0]);
                    mCardAnimationName = null;
                })));

                mCardAnimationName = Owner.StartAnimation(animation, animDuration, Easing.Linear, null, 16);
            }
            else
            {
                // Without animation, the next card's content is shown at once, gated by
                // IsVisibleCardContent.
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Stops any existing timer first, so repeated calls replace the timer rather than adding
        /// another handler source.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();
            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Clearing the field lets Start and Stop be called in any order without touching a stopped
        /// timer.
        /// </summary>
        public override void StopWatchMoveAnimationTimer()
        {
            if (mAnimationTimer != null)
            {
                mAnimationTimer.Stop();
                mAnimationTimer = null;
            }
        }

        /// <summary>
        /// Places the watch for the current card without animation, as that card's watch position
        /// minus the second card's; for example, base X 20 and card X 50 give TranslationX 30.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            Rectangle watchBaseRect = CardItems[1].WatchBounds;
            Rectangle watchRect = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = watchRect.X - watchBaseRect.X;
            WatchView.TranslationY = watchRect.Y - watchBaseRect.Y;
        }

        /// <summary>
        /// Each tick pushes the base class's current TransitionAnimPosition into the watch
        /// animation; ticks before any animated switch do nothing.
        /// </summary>
        public void AnimationTimerEventHandler(Object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// An abort of this class's page animation is reported to the current card as a finished
        /// transition; any other name goes to the base class.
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
        /// Switches to index without a swipe. With force, everything is re-laid out immediately and
        /// the appearance callbacks run in sequence. Otherwise the next card's show animation plays
        /// on Owner and the full layout happens when it ends. Each path starts the clock updater if
        /// it is not running.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // アニメーション中の場合にはキャンセルし、表示を明示的に初期化
            if (mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2", new object[0]);
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            // Captured before CardIndex changes, so the outgoing card can still be found.
            uint prevIndex = CardIndex;
            CardIndex = index;

            HomeBackgroundViewQXGX7 bgView = BackgroundView as HomeBackgroundViewQXGX7;
            bgView.Position = (int)CardIndex + 1;

            if (force)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevIndex];
                // Disappearance callbacks run only when the card actually changes, so forcing the
                // same index does not tell it that it is disappearing.
                if (CardIndex != prevIndex)
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);

                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex.ToString(), new object[0]);
                // With init true, this lays out every card, sets their visibilities and snaps the
                // watch, using the size cached by the last InitializeLayout call.
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // Same index: the base class's PrevCardIndex is treated as the outgoing card, and
                // the transition animations are initialized from it.
                if (CardIndex == prevIndex)
                {
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)PrevCardIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);                    
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex.ToString(), new object[0]);

                    // AnimatePageCard(0) puts the next card in its start pose before it is made
                    // visible.
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    nextCard.AnimatePageCard(0);

                    // Only tabs and borders are laid out now; the full content layout waits for
                    // the finish action.
                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    uint animDuration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();

                    animation.Add(0, 1, new Animation(p=>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, new Action(()=>
                    {
                        InitializeLayout(mWidth, mHeight, false);
                        Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString(), new object[0]);
                        nextCard.OnTransitionAnimationFinished(true);
                        Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString(), new object[0]);
                        nextCard.OnAppearingFinished();
                        mCardAnimationName = null;
                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    })));

                    // The name is stored so that OnAnimationAborted and the next switch can
                    // recognize and abort this animation.
                    mCardAnimationName = Owner.StartAnimation(animation, animDuration, Easing.Linear, null, 16);

                }
                else
                {
                    // Different index: the same sequence, but the outgoing card is the one
                    // captured in prevIndex.
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)prevIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);                    
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex.ToString(), new object[0]);

                    InitTransitionAnimations(CardIndex, prevIndex, true);
                    nextCard.AnimatePageCard(0);

                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    uint animDuration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();

                    animation.Add(0, 1, new Animation(p=>{
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, new Action(()=>
                    {
                        InitializeLayout(mWidth, mHeight, false);
                        Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString(), new object[0]);
                        nextCard.OnTransitionAnimationFinished(true);
                        Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString(), new object[0]);
                        nextCard.OnAppearingFinished();
                        mCardAnimationName = null;
                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    })));

                    mCardAnimationName = Owner.StartAnimation(animation, animDuration, Easing.Linear, null, 16);
                }
            }
        }

        /// <summary>
        /// Returns the index of the first tab whose layout bounds contain point, or -1. Bounds
        /// exclude TranslationX, so during a slide the hit test uses the positions before the
        /// slide.
        /// </summary>
        protected override int FindTab(Point point)
        {
            int cardIndex = -1;
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i].Bounds.Contains(point))
                {
                    cardIndex = i;
                    break;
                }
            }
            return cardIndex;
        }
   
        /// <summary>
        /// The current tab gets aOpacity and the others get the lower of 0.4 and aOpacity, so
        /// fading below 0.4 dims every tab equally.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity){
            for (int i=0;i<Tabs.Count;i++){
                View tab = Tabs[i];
                if (i == (long)CardIndex){
                    tab.Opacity = aOpacity;
                }else{
                    tab.Opacity = Math.Min(0.4f, aOpacity);
                }
            }
        }
                       
        /// <summary>
        /// Caches the size, sets the flick threshold, fills the background and lays out the tabs.
        /// With init true, it also lays out each card's content, shows only the current card, stops
        /// the watch timer and places the watch without animation.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;

            // The flick threshold is half the width; for example, 360 gives 180.
            FlickThreshold = (float)(width / 2);
            var rateY = 1.1443661451339722;
            var scaledBackgroundHeight = height * rateY;

            double backgroundTargetY;

            if (CardItems.Count > 1)
            {
                backgroundTargetY = -((scaledBackgroundHeight - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                backgroundTargetY = (width - scaledBackgroundHeight)/2;
            }

            var bounds = new Rectangle(0, 0, width, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, bounds);
            var bgView = BackgroundView as HomeBackgroundViewQXGX7;
            bgView.LayoutBackground();
            InitializeTabLayout(width, height, init);

            // Content
            if (init)
            {
                for (int i = 0; i < CardItems.Count; i++)
                {
                    var cardItem = CardItems[i];

                    LayoutContents(cardItem);
                    cardItem.SetElementVisibilities(i == (long)CardIndex && IsVisibleCardContent, false);
                }

                // Stopped before snapping the watch, so a pending tick cannot overwrite the
                // translation set by UpdateWatchPosition.
                StopWatchMoveAnimationTimer();

                Rectangle watchBaseRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchBaseRect);
                this.UpdateWatchPosition();
            }
        }

        /// <summary>
        /// Centers the current tab, chains the others outward so neighbouring text areas are
        /// tabOffset apart, then places the edge images and lines around the current tab's text. It
        /// also sets focus and unfocus colors and opacity, and clears every translation left by a
        /// slide.
        /// </summary>
        void InitializeTabLayout(double width, double height, bool init){
            // Vertical center of the tab band; for example, if TAB_HEIGHT were 41, a height of 600
            // gives 600 - 11 - 15 = 574.
            var y = height - 11 - (TAB_HEIGHT - 11)/2;

            var rect = Rectangle.Zero;
            var currentCard = CardItems[(int)CardIndex];
            var currentTabWidth = currentCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
            var currentTabHeight = currentCard.TabTitleHeight + TAB_TAP_MARGIN * 2;
            // The current tab is centered; for example, width 360 and a text width of 60 give a
            // tab 80 wide at X 140.
            rect = new Rectangle((width - currentTabWidth) / 2, y - currentTabHeight / 2, currentTabWidth, currentTabHeight);
            var tapRect = rect;

            var borderOffsetX = 15 * (width / 320);
            // Gap between neighbouring text areas; a width of 320 gives borderOffsetX 15 and
            // tabOffset 44.
            var tabOffset = borderOffsetX * 2 + 14;

            var card = CardItems[(int)CardIndex];
            var tab = Tabs[(int)CardIndex] as DordarioLabel;
            tab.TextColor = FOCUS_COLOR;
            tab.Opacity = 1;

            AbsoluteLayout.SetLayoutBounds(tab, rect);
            tab.TranslationX = 0;

            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                var c = CardItems[i];
                var t = Tabs[i] as DordarioLabel;
                t.TextColor = UNFOCUS_COLOR;
                t.Opacity = CardNavigationControl.UNFOCUS_ALPHA;
                var tabWidth = c.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabHeight = c.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Each left neighbour ends tabOffset minus twice the margin left of the tab to its
                // right, which makes the text-to-text gap exactly tabOffset; for example, 140 - 44
                // + 20 - 80 puts an 80-wide tab at X 36.
                rect = new Rectangle(rect.Left - tabOffset + TAB_TAP_MARGIN * 2 - tabWidth, y - tabHeight / 2, tabWidth, tabHeight);
                AbsoluteLayout.SetLayoutBounds(t, rect);
                t.TranslationX = 0;
            }

            rect = tapRect;

            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                var c = CardItems[i];
                var t = Tabs[i] as DordarioLabel;
                t.TextColor = UNFOCUS_COLOR;
                t.Opacity = CardNavigationControl.UNFOCUS_ALPHA;
                var tabWidth = c.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabHeight = c.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // Mirrors the left chain; for example, a current tab ending at 220 puts the next
                // one at 220 + 44 - 20 = 244.
                rect = new Rectangle(rect.Right + tabOffset - TAB_TAP_MARGIN * 2, y - tabHeight / 2, tabWidth, tabHeight);
                AbsoluteLayout.SetLayoutBounds(t, rect);
                t.TranslationX = 0;
            }

            // Shrinks back to the text area, the same rectangle InitCardIndexAnimated targets, so
            // the borders end where the swipe left them.
            tapRect = new Rectangle(tapRect.X + TAB_TAP_MARGIN, tapRect.Y + TAB_TAP_MARGIN, tapRect.Width - TAB_TAP_MARGIN * 2, tapRect.Height - TAB_TAP_MARGIN * 2);

            var edgeLeftRect = new Rectangle(tapRect.X - (borderOffsetX + 14), height - TAB_HEIGHT, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, edgeLeftRect);
            TabLeftEdge.TranslationX = 0;

            var edgeRightRect = new Rectangle(tapRect.Right + borderOffsetX, edgeLeftRect.Y, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, edgeRightRect);
            TabRightEdge.TranslationX = 0;

            // Side lines keep half-width layout bounds, and LineWidth sets what is drawn: the left
            // line reaches the left edge image, and the right line covers from the right edge
            // image to the contents edge.
            var leftLineRect = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftLineRect);
            var lb = LeftBorder as ClippingLine;
            lb.LineWidth(edgeLeftRect.X);

            var rightLineRect = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightLineRect);
            var rb = RightBorder as ClippingLine;
            rb.LineWidth(App.Model.Navigation.ContentsArea.Width - edgeRightRect.Right);

            // The center line's layout X is 0, so this TranslationX is its absolute X, which
            // borderAnim relies on for its start value.
            var centerLineRect = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width/2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerLineRect);
            CenterBorder.TranslationX = tapRect.X - borderOffsetX;
            var cb = CenterBorder as ClippingLine;
            cb.LineWidth(tapRect.Width + borderOffsetX * 2);
        }
    }
}
