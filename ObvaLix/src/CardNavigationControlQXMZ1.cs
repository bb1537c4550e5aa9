/*
 * Lays out and animates one model's card home page: a row of text tabs under a band of divider
 * lines, a background wider than the screen, and one watch shared by all cards. CreateTabs runs
 * from the base constructor and builds the labels, lines and edge images; InitializeLayout and
 * InitializeTabLayout place them for the current card and clear every translation. A swipe begins
 * in InitCardIndexAnimated, which records start and end bounds and registers background, tab, fade
 * and border animations that the base class drives with the swipe position, while a 16 ms timer
 * steps a spring that carries the watch. SetCardIndexImplNoAnim ends the switch, plays the new
 * card's show animation on Owner and lays out again with the size saved in mWidth and mHeight.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The watch keeps CardItems[1].WatchBounds as its layout bounds and reaches each card's spot
    /// by translation, so this control needs at least two cards.
    /// </summary>
    class CardNavigationControlQXMZ1 : CardNavigationControl
    {
        /// <summary>
        /// Size of the background image passed to the constructor; it is stored only after the base
        /// constructor has already run CreateTabs.
        /// </summary>
        private new Size BackgroundViewSize { get; set; } = Size.Zero;
        /// <summary>
        /// The base constructor wraps backgroundImage in a filled DordarioImage and calls
        /// CreateTabs before this body runs; field initializers such as Tabs run before the base
        /// constructor, so the tab list exists in time.
        /// </summary>
        public CardNavigationControlQXMZ1(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, Size backgroundImageSize, IList<CardItem> cardItems, uint defaultItemIndex = 0) : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
            BackgroundViewSize = backgroundImageSize;
        }

        /// <summary>
        /// Adds the left and right lines, the centre line, the two edge images, then one label per
        /// card in card order, so Tabs[i] is card i's tab. The base constructor gives each of these
        /// views a tap handler that resolves the tab through FindTab. A card with a null or empty
        /// TabTitle throws ArgumentException while the page is built.
        /// </summary>
        override protected void CreateTabs()
        {
            LeftBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false };
            Children.Add(LeftBorder);
            // Left alignment keeps the right end of this line, so a smaller LineWidth shortens it
            // from the left and it stays flush with the right side.
            RightBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false, LineAlignment = ClippingLine.Alignment.Left };
            Children.Add(RightBorder);
            CenterBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false };
            Children.Add(CenterBorder);

            TabLeftEdge = new DordarioImage() { Source = "cmn_naviline_left" };
            Children.Add(TabLeftEdge);
            TabRightEdge = new DordarioImage() { Source = "cmn_naviline_right" };
            Children.Add(TabRightEdge);

            // Numbers each label's AutomationId by its card position.
            int i = 0;
            foreach (CardItem item in CardItems)
            {
                if (string.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }
                var label = new DordarioLabel()
                {
                    AutomationId = $"ATLabel_Tab{i}",
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE,
                };
                ++i;

                // InitializeTabLayout sizes each tab from these values; the height stored is the
                // font size, 13, not a measured height.
                item.TabTitleWidth = MeasureLabelWidth(label);
                item.TabTitleHeight = label.FontSize;
                Children.Add(label);
                Tabs.Add(label);
            }
        }

        /// <summary>
        /// Horizontal shift that brings the new tab's centre to where the old tab's centre was: old
        /// centre 160 and new centre 240 give -80, moving every tab left by 80.
        /// </summary>
        private double mTabDx = 0;

        // border decoration animation
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements = null;

        /// <summary>
        /// Ticks every 16 ms to drive mWatchAnimation from TransitionAnimPosition;
        /// StartWatchMoveAnimationTimer replaces it, so at most one runs.
        /// </summary>
        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day in ms when the watch animation began, and the number of 60 Hz spring steps
        /// taken since; together they hold the spring at 60 steps per second whatever the timer's
        /// jitter.
        /// </summary>
        private double mWatchAnimationTime;
        private int mWatchAnimationCount;
        /// <summary>
        /// Size from the last InitializeLayout call, reused when SetCardIndexImplNoAnim lays out
        /// again; both stay 0 until InitializeLayout has run.
        /// </summary>
        private double mWidth;
        private double mHeight;
        private readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// After the base sets the indexes and clears old swipe animations, computes where the
        /// tabs, lines and edge images must end and registers the animations the swipe position
        /// drives. With aNotAnimate false it also stops a running card animation, hides the new
        /// card for now and plays the old card's hide animation on Owner.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            var prevCard = CardItems[(int)aPrevCardIndex];
            var nextCard = CardItems[(int)aCardIndex];

            if (!aNotAnimate)
            {
                // Stops a card show or hide animation still running from an earlier switch.
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXMZ1.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                nextCard.SetElementVisibilities(false, false);
            }
            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex);

            ClockUpdater.UpdateClocks();
            // Both cards' elements stay disabled until SetCardIndexImplNoAnim enables the card
            // shown.
            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);

            var prevTab = (View)Tabs[(int)aPrevCardIndex];
            var nextTab = (View)Tabs[(int)aCardIndex];

            Rectangle prevTabBounds = prevTab.Bounds;
            Rectangle nextTabBounds = nextTab.Bounds;
            mTabDx = -(nextTabBounds.Center.X - prevTabBounds.Center.X);
            // rect is the new tab's final bounds; insetting by 10 per side removes the 20 of
            // padding InitializeTabLayout adds around the title.
            Rectangle rect = nextTab.Bounds.Offset(mTabDx, 0);
            Rectangle focusedTabRect = new Rectangle(rect.X + 10, rect.Y + 10, rect.Width - 20, rect.Height - 20);
            // dx is the gap between the text and each edge image, scaled from 15 at a content
            // width of 320: at 375 it is about 17.6.
            double dx = 15 * (App.Model.Navigation.ContentsArea.Width / 320.0);
            // End bounds: the left line runs from 0 to the left edge image, the right line from
            // the right edge image's end to Width, the 14 by 30 edge images sit dx outside the
            // text, and the centre line at Height - 11 spans the text plus dx on each side.
            Rectangle leftBorderRect = new Rectangle(0, Height - TAB_HEIGHT, focusedTabRect.X - (dx + 14), 1);
            Rectangle rightBorderRect = new Rectangle(focusedTabRect.Right + (dx + 14), leftBorderRect.Y, Width - (focusedTabRect.Right + (dx + 14)), 1);
            Rectangle tabLeftEdgeRect = new Rectangle(focusedTabRect.X - (dx + 14), rightBorderRect.Y, 14, 30);
            Rectangle tabRightEdgeRect = new Rectangle(focusedTabRect.Right + dx, tabLeftEdgeRect.Y, 14, 30);
            Rectangle centerBorderRect = new Rectangle(focusedTabRect.X - dx, Height - 11, focusedTabRect.Width + dx * 2, 1);

            //switch border decoration
            Rectangle lbr0 = LeftBorder.Bounds;
            // Start bounds come from the views' current bounds, with each line cut to the space
            // beside or between the current edge images.
            lbr0.X = 0;
            lbr0.Right = TabLeftEdge.Bounds.X;
            Rectangle rbr1 = RightBorder.Bounds;
            rbr1.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            rbr1.Right = App.Model.Navigation.ContentsArea.Width;
            Rectangle tl0 = TabLeftEdge.Bounds;
            Rectangle tr0 = TabRightEdge.Bounds;
            Rectangle cbr0 = CenterBorder.Bounds;
            cbr0.X = TabLeftEdge.Bounds.Right;
            cbr0.Right = TabRightEdge.Bounds.X;

            // Each entry holds the view, its start bounds and its end bounds; animBorder
            // interpolates between them.
            mBorderElements = new []{
                Tuple.Create((View)LeftBorder, lbr0, leftBorderRect),
                Tuple.Create((View)RightBorder, rbr1, rightBorderRect),
                Tuple.Create((View)TabLeftEdge, tl0, tabLeftEdgeRect),
                Tuple.Create((View)TabRightEdge, tr0, tabRightEdgeRect),
                Tuple.Create((View)CenterBorder, cbr0, centerBorderRect)
            };

            // The watch is anchored at card 1's bounds; each card's spot is reached by translation
            // from it.
            var watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(this.WatchView, watchRect);

            // Offset between the two cards' watch spots, the point the spring moves towards.
            double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

            mSpring = new Spring(0.06, 0.5, 0, 0);

            // Not added to the swipe animations: the 16 ms timer calls it with
            // TransitionAnimPosition, so the watch keeps settling even while the position stands
            // still.
            mWatchAnimation = new CardAnimation(
                0, 400.0 / SwipeAnimDuration,
                (p) =>
                {
                    DateTime dtime = DateTime.Now;
                    // relTime counts 60 Hz frames since the start and the loop steps the spring
                    // until mWatchAnimationCount catches up: 50 ms after start gives relTime 3, so
                    // with the count at 1 it steps twice.
                    double relTime = (dtime.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60 / 1000;
                    double frameRate = relTime - mWatchAnimationCount;
                    for(int i = 0; i < frameRate; i++) {
                        Point point = mSpring.Move(watchDx, watchDy);
                        // Adding the old card's spot minus card 1's spot makes spring point (0, 0)
                        // the old card's watch position.
                        WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                        WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                        mWatchAnimationCount++;
                    }
                },
                0, 1,
                Easing.Linear,
                () =>
                {
                    // Resets the time origin and step count and moves the spring towards (0, 0),
                    // the old card's spot.
                    DateTime stime = DateTime.Now;
                    mWatchAnimationTime = stime.TimeOfDay.TotalMilliseconds;
                    mWatchAnimationCount = 1;
                    Point point = mSpring.Move(0, 0);
                    WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);

                },
                () =>
                {
                    // Takes one spring step towards the new card's spot.
                    Point point = mSpring.Move(watchDx, watchDy);
                    WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                },
                true
            );

            // Replaces any timer left from an earlier swipe.
            StartWatchMoveAnimationTimer();

            var focusedTabWidth = 15 * (Owner.Navigation.ContentsArea.Width / 320.0); // Width of tab includes in edge
            var backgroundImageRatio = BackgroundViewSize.Width / BackgroundViewSize.Height;
            // The background is 1.216 times the content width and steps left by an equal share per
            // card, so the last card meets its right edge: width 320 and 3 cards give 389.12 wide,
            // steps of 34.56, card 2 at -69.12. With one card it is centred.
            var backgroundImageWidth = Owner.Navigation.ContentsArea.Width * 1.216;
            double backgroundX;
            if (CardItems.Count > 1)
            {
                backgroundX = -((backgroundImageWidth - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                backgroundX = (Owner.Navigation.ContentsArea.Width - backgroundImageWidth) / 2;
            }
            // Translation from the current layout X to the new card's X; InitializeLayout later
            // sets that X and clears the translation.
            var translationX = backgroundX - BackgroundView.X;

            var bgAnim = new CardAnimation(
                0, 400.0 / SwipeAnimDuration,
                (x) =>
                {
                    BackgroundView.TranslationX = x;
                    BackgroundView.TranslationY = x;
                },
                0, translationX,
                Easing.CubicOut
            );
            AddSwipeCardAnimation(bgAnim);

            // Slides every tab by mTabDx, so the new tab arrives at the old tab's centre.
            var tabAnim = new CardAnimation(
                0, 400.0 / SwipeAnimDuration,
                (x) =>
                {
                    foreach (View tab in Tabs)
                        tab.TranslationX = x;
                },
                0, mTabDx,
                Easing.CubicInOut
            );
            AddSwipeCardAnimation(tabAnim);

            // x runs 0 to 0.6: the new tab goes from 0.4 to 1 and the old one from 1 to 0.4, the
            // focused and unfocused opacities.
            var fadeAnim = new CardAnimation(
                0, 400.0 / SwipeAnimDuration,
                (x) =>
                {
                    nextTab.Opacity = (0.4f + x);
                    prevTab.Opacity = (1 - x);
                },
                0, 0.6
            );
            AddSwipeCardAnimation(fadeAnim);

            // Lines change only their LineWidth, except the centre line, whose layout X is 0 so
            // its TranslationX is its absolute position; edge images shift by the same fraction of
            // their X change.
            var animBorder = new CardAnimation(
                0, 400.0 / SwipeAnimDuration,
                (p) => {
                    foreach(var elem in mBorderElements)
                    {
                        double dtx = elem.Item3.X - elem.Item2.X; //destn.x - prev.x
                        double dtw = elem.Item3.Width - elem.Item2.Width; //destn.width - prev.width
                        var elem2 = elem.Item1 as ClippingLine;
                        if(elem2 != null) {
                            if(elem.Item1 == CenterBorder) {
                                elem.Item1.TranslationX = elem.Item2.X + dtx * p;
                                elem2.LineWidth(elem.Item2.Width + dtw * p);
                            } else {
                                elem2.LineWidth(elem.Item2.Width + dtw * p);
                            }

                        } else {
                            elem.Item1.TranslationX = dtx * p;
                        }
                    }
                },
                0, 1,
                Easing.Linear, null, null, true
            );
            AddSwipeCardAnimation(animBorder);

            // The old card's hide runs on Owner over its PageHideAnimDuration; keeping its name
            // lets a later switch or OnAnimationAborted recognise it. Without animation the new
            // card's elements show at once.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                uint duration = prevCard.PageHideAnimDuration;
                Animation anim = new Animation();
                anim.Add(0, 1, new Animation(p =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, () =>
                {
                    // On completion the old card is hidden, told it has disappeared, and the
                    // stored name is cleared.
                    prevCard.OnTransitionAnimationFinished(false);
                    Log.Debug("", "***** CardNavigationControlQXMZ1.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    Log.Debug("", "***** CardNavigationControlQXMZ1.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);
                    mCardAnimationName = null;
                }));

                mCardAnimationName = Owner.StartAnimation(anim, duration, Easing.Linear, rate: 16);
            }
            else
            {
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Stops any running timer first, so only one drives the watch.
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
        /// Leaves the layout bounds at card 1's spot and translates to the current card's: card 1
        /// at X 100 and the current card at X 40 give TranslationX -60.
        /// </summary>
        override public void UpdateWatchPosition()
        {
            var watchRect = CardItems[1].WatchBounds;
            var newRect = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = newRect.X - watchRect.X;
            WatchView.TranslationY = newRect.Y - watchRect.Y;
        }

        /// <summary>
        /// Runs on each 16 ms tick; does nothing until a swipe has built mWatchAnimation.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            mWatchAnimation?.Animate(TransitionAnimPosition);
        }

        /// <summary>
        /// An abort of this control's own card animation tells the current card its show ended;
        /// that name is not passed to the base, so mCardAnimationName and the other cards are left
        /// as they are. Any other name goes to the base, which forwards it to every card.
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
        /// force lays the new card out at once. Otherwise comparing index with the old CardIndex
        /// tells the swipe ends apart: equal means a completed swipe, where InitCardIndexAnimated
        /// already set CardIndex and the old card is PrevCardIndex; different means the swipe ran
        /// back to mSwipeFromIndex and the card hidden is the one CardIndex held. Both non-forced
        /// paths play the new card's show animation on Owner and lay out again when it ends.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            if (mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXMZ1.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            var nIndex = Math.Max(0, Math.Min(index, CardItems.Count - 1));
            var prevCardIndex = CardIndex;
            CardIndex = index;

            if (force)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevCardIndex];
                if (CardIndex != prevCardIndex)
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);

                // Lays out with the size saved by the last InitializeLayout, which also sets each
                // card's element visibility.
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();

                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else if (CardIndex == prevCardIndex)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)PrevCardIndex];

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);
                // The tabs are laid out for the new focus before the card is revealed, which
                // clears the swipe's tab translations.
                InitTransitionAnimations(CardIndex, PrevCardIndex, true);

                // The card starts its show at position 0 and is run to 1 over its
                // PageShowAnimDuration.
                nextCard.AnimatePageCard(0);
                InitializeTabLayout(mWidth, mHeight, false);
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                prevCard.SetElementVisibilities(false, false);

                uint duration = nextCard.PageShowAnimDuration;
                ClockUpdater.UpdateClocks();
                Animation anim = new Animation();
                anim.Add(0, 1, new Animation(p =>
                {
                    nextCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, () =>
                {
                    // The non-init layout resets the background and tab translations for the new
                    // card without touching the cards' elements.
                    InitializeLayout(mWidth, mHeight, false);
                    Log.Debug("", "***** CardNavigationControlQXMZ1.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                    nextCard.OnTransitionAnimationFinished(true);
                    Log.Debug("", "***** CardNavigationControlQXMZ1.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                    nextCard.OnAppearingFinished();
                    mCardAnimationName = null;
                    // The clocks start only once the card has fully appeared.
                    if (!ClockUpdater.IsRunning)
                    {
                        ClockUpdater.UpdateClocks();
                        ClockUpdater.Start();
                    }
                }));

                mCardAnimationName = Owner.StartAnimation(anim, duration, Easing.Linear, rate: 16);
            }
            else
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevCardIndex];

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex);
                InitTransitionAnimations(CardIndex, prevCardIndex, true);

                nextCard.AnimatePageCard(0);
                InitializeTabLayout(mWidth, mHeight, false);
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                prevCard.SetElementVisibilities(false, false);

                // The watch snaps back to the card the swipe returned to.
                UpdateWatchPosition();

                uint duration = nextCard.PageShowAnimDuration;
                ClockUpdater.UpdateClocks();
                Animation anim = new Animation();
                anim.Add(0, 1, new Animation(p =>
                {
                    nextCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, () =>
                {
                    InitializeLayout(mWidth, mHeight, false);
                    Log.Debug("", "***** CardNavigationControlQXMZ1.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                    nextCard.OnTransitionAnimationFinished(true);
                    Log.Debug("", "***** CardNavigationControlQXMZ1.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                    nextCard.OnAppearingFinished();
                    mCardAnimationName = null;
                    if (!ClockUpdater.IsRunning)
                    {
                        ClockUpdater.UpdateClocks();
                        ClockUpdater.Start();
                    }
                }));

                mCardAnimationName = Owner.StartAnimation(anim, duration, Easing.Linear, rate: 16);
            }
        }

        /// <summary>
        /// Returns the first tab whose layout bounds contain point, so a tap on a line or edge
        /// image counts only if its centre lies inside a label; -1 otherwise.
        /// </summary>
        override protected int FindTab(Point point)
        {
            int tabIndex = -1;
            for (int i = 0; i < Tabs.Count; ++i)
            {
                var item = Tabs[i];
                if (item.Bounds.Contains(point))
                {
                    tabIndex = i;
                    break;
                }
            }
            return tabIndex;
        }

        /// <summary>
        /// The focused tab takes aOpacity and every other is capped at 0.4: 1 gives 1 and 0.4,
        /// while 0.2 gives 0.2 for all.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                var item = (View)Tabs[i];
                if (i == CardIndex)
                {
                    item.Opacity = aOpacity;
                    continue;
                }

                item.Opacity = Math.Min(0.4f, aOpacity);
            }
        }

        /// <summary>
        /// Scales the background by 1.5 and places it for the current card by the same step formula
        /// the swipe uses, clears the translations the swipe animations left, and lays out the
        /// tabs. With init it also lays out every card, shows only the current one, stops the watch
        /// timer and places the watch.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            // A swipe that is no flick must cover half the width to change the card.
            FlickThreshold = (float)(width / 2);

            BackgroundView.Scale = 1.5;
            var backgroundImageRatio = BackgroundViewSize.Width / BackgroundViewSize.Height;
            var backgroundImageWidth = Owner.Navigation.ContentsArea.Width * 1.216;
            double backgroundX;
            if (CardItems.Count > 1)
                backgroundX = -((backgroundImageWidth - width) / (CardItems.Count - 1)) * CardIndex;
            else
                backgroundX = (width - backgroundImageWidth) / 2;
            var background = new Rectangle(backgroundX, backgroundX, backgroundImageWidth, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, background);
            // The new position is now in the layout bounds, so the swipe's translation is removed.
            BackgroundView.TranslationX = 0;
            BackgroundView.TranslationY = 0;
            InitializeTabLayout(width, height, init);

            if (init)
            {
                for (int i = 0; i < CardItems.Count; ++i)
                {
                    var item = CardItems[i];
                    LayoutContents(item);
                    item.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }

                StopWatchMoveAnimationTimer();
                // Anchors the watch at card 1's bounds; UpdateWatchPosition then adds the
                // translation to the current card.
                var watchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(this.WatchView, watchRect);

                UpdateWatchPosition();
            }
        }

        /// <summary>
        /// Centres the focused tab, places the others outward from it, then frames the focused text
        /// with the edge images and lines. init is not read.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // y is the middle of the tab band between its top line at height - 41 and the centre
            // line at height - 11, that is height - 26.
            var y = height - 11 - (TAB_HEIGHT - 11) / 2;
            var rect = Rectangle.Zero;

            var focusedTab = Rectangle.Zero;
            var focusedTabWidth = 15 * (width / 320.0); // Width of tab includes in edge
            var cardItem = CardItems[(int)CardIndex];
            // A tab is 20 wider and higher than its text, 10 of padding per side.
            var focusedTabTitleWidth = cardItem.TabTitleWidth + 20;
            var focusedTabTitleHeight = cardItem.TabTitleHeight + 20;
            {
                focusedTab = new Rectangle((width - focusedTabTitleWidth) / 2, y - (focusedTabTitleHeight) / 2,
                    focusedTabTitleWidth, focusedTabTitleHeight);
            }

            rect = focusedTab;

            // Tabs stand anotherTabWidth - 20 = 2 * dx - 6 apart: 24 at width 320.
            var anotherTabWidth = focusedTabWidth * 2 + 14;

            var focusedLabel = Tabs[(int)CardIndex] as DordarioLabel;
            focusedLabel.TextColor = FOCUS_COLOR;
            focusedLabel.Opacity = 1;
            AbsoluteLayout.SetLayoutBounds(focusedLabel, rect);
            focusedLabel.TranslationX = 0;
            // Tabs before the focused one are placed right to left, each ending that gap before
            // the previous rectangle; those after go left to right.
            for (int i = (int)CardIndex - 1; i >= 0; --i)
            {
                var cd = CardItems[i];
                var label = Tabs[i] as DordarioLabel;
                label.TextColor = UNFOCUS_COLOR;
                label.Opacity = UNFOCUS_ALPHA;
                var tabTitleWidth = cd.TabTitleWidth + 20;
                var tabTitleHeight = cd.TabTitleHeight + 20;
                rect = new Rectangle(rect.Left - (anotherTabWidth - 20) - tabTitleWidth,
                    y - (tabTitleHeight) / 2, tabTitleWidth, tabTitleHeight);
                AbsoluteLayout.SetLayoutBounds(label, rect);
                label.TranslationX = 0;
            }

            rect = focusedTab;

            for (int i = (int)CardIndex + 1; i < CardItems.Count; ++i)
            {
                var cd = CardItems[i];
                var label = Tabs[i] as DordarioLabel;
                label.TextColor = UNFOCUS_COLOR;
                label.Opacity = UNFOCUS_ALPHA;
                var tabTitleWidth = cd.TabTitleWidth + 20;
                var tabTitleHeight = cd.TabTitleHeight + 20;
                rect = new Rectangle(rect.Right + (anotherTabWidth - 20), y - (tabTitleHeight) / 2,
                    tabTitleWidth,
                    tabTitleHeight);
                AbsoluteLayout.SetLayoutBounds(label, rect);
                label.TranslationX = 0;
            }

            focusedTab = new Rectangle(focusedTab.X + 10, focusedTab.Y + 10, focusedTab.Width - 20,
                focusedTab.Height - 20);
            var tabLeftEdge = new Rectangle(focusedTab.X - (focusedTabWidth + 14),
                height - TAB_HEIGHT, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, tabLeftEdge);
            TabLeftEdge.TranslationX = 0;
            var tabRightEdge = new Rectangle(focusedTab.Right + focusedTabWidth, tabLeftEdge.Y, 14,
                30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, tabRightEdge);
            TabRightEdge.TranslationX = 0;
            // Each side line covers half the content width and ClippingLine clamps LineWidth to
            // that; the right one, cut from its left, ends at the right side.
            var leftLineRect = new Rectangle(0, height - TAB_HEIGHT,
                App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftLineRect);
            var leftClippingLine = LeftBorder as ClippingLine;
            leftClippingLine.LineWidth(tabLeftEdge.X);

            var rightLineRect = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT,
                App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightLineRect);
            var rightClippingLine = RightBorder as ClippingLine;
            rightClippingLine.LineWidth(App.Model.Navigation.ContentsArea.Width - tabRightEdge.Right);

            var centerLineRect = new Rectangle(0, height - 11,
                App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerLineRect);
            // The centre line's layout X is 0, so TranslationX alone places it, as animBorder
            // expects.
            CenterBorder.TranslationX = focusedTab.X - focusedTabWidth;
            var centerClippingLine = CenterBorder as ClippingLine;
            centerClippingLine.LineWidth(focusedTab.Width + focusedTabWidth * 2);
        }
    }
}
