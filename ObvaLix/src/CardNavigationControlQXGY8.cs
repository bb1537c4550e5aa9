/*
 * Drives a swipeable card view with a tab strip in which every card gets an opaque focus title
 * image and a transparent unfocused one, set between line borders and edge images.
 * InitializeLayout and InitializeTabLayout place the background, tabs, borders and watch view for
 * the current CardIndex, and they store the size in mWidth and mHeight for later relayouts. A
 * swipe runs through InitCardIndexAnimated, which builds animations for the background slide, the
 * tab shift and cross-fade, the border stretch and a spring-driven watch move stepped by a 16 ms
 * timer. A direct switch runs through SetCardIndexImplNoAnim, and mCardAnimationName tracks the
 * owner animation that either path starts.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class CardNavigationControlQXGY8 : CardNavigationControl
    {
        /// <summary>
        /// Horizontal shift applied to every tab during a swipe; it is negative when the next tab
        /// lies to the right of the previous one.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// One entry per border line or edge image: the view, the rectangle it starts from and the
        /// rectangle it ends at. The border animation interpolates between the two rectangles.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;
        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day in milliseconds at which the watch animation started, used to count elapsed
        /// 60 fps frames.
        /// </summary>
        private double mWatchAnimationTime;
        /// <summary>
        /// Number of spring steps already applied since mWatchAnimationTime; the start callback
        /// resets it to 1.
        /// </summary>
        private int mWatchAnimationCount;
        private double mWidth;
        private double mHeight;
        /// <summary>
        /// Kept apart from the view so that a value set before CreateTabs runs still applies when
        /// the view is created.
        /// </summary>
        private bool mIsVisibleNavigationBarBackground;
        private View NavigationBarBackground;

        public bool IsVisibleNavigationBarBackground
        {
            set
            {
                // Stored even when the view does not exist yet, because CreateTabs and
                // SetBackgroundOnly read this field.
                mIsVisibleNavigationBarBackground = value;
                if (NavigationBarBackground != null)
                {
                    NavigationBarBackground.IsVisible = value;
                }
            }
        }

        /// <summary>
        /// TabFocus[i] and TabUnfocus[i] belong to CardItems[i]; layout and fades index both lists
        /// by card index, so they must stay the same length as CardItems.
        /// </summary>
        private readonly IList<View> TabFocus = new List<View>();
        private readonly IList<View> TabUnfocus = new List<View>();

        /// <summary>
        /// Padding added on every side of a tab title to make its tap area, and used again as
        /// spacing when tabs are chained.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10d;
        /// <summary>
        /// Reference size that the background width, height and per-card offsets are scaled
        /// against.
        /// </summary>
        private static readonly Size BackgroundImageSize = new Size(1070d, 568d);
        /// <summary>
        /// Unscaled horizontal background offset for each card index. It has six entries, so any
        /// lookup by CardIndex needs an index below six.
        /// </summary>
        private static readonly double[] BackgroundOffsets = new double[] { 0d, -253d, -289d, -329d, -750d, -750d };

        public CardNavigationControlQXGY8(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0u)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }

        /// <summary>
        /// Must run before any layout call, since layout indexes TabFocus, TabUnfocus and
        /// NavigationBarBackground directly.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new ClippingLine { LineColor = Color.FromHex("#515154"), InputTransparent = false };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine { LineColor = Color.FromHex("#515154"), InputTransparent = false, LineAlignment = ClippingLine.Alignment.Left };
            Children.Add(RightBorder);
            CenterBorder = new ClippingLine { LineColor = Color.FromHex("#515154"), InputTransparent = false };
            Children.Add(CenterBorder);
            TabLeftEdge = new DordarioImage { Source = "cmn_st_naviline_left" };
            Children.Add(TabLeftEdge);
            TabRightEdge = new DordarioImage { Source = "cmn_st_naviline_right" };
            Children.Add(TabRightEdge);

            int index = 0;
            foreach (CardItem item in CardItems)
            {
                // An empty title fails the whole build with ArgumentException, so tabs and images
                // added for earlier cards remain in Children.
                if (string.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }

                // Focus image starts opaque and the unfocused one transparent; InitializeTabLayout
                // later sets the real opacities for the current card.
                DordarioImage focusImage = new DordarioImage
                {
                    AutomationId = string.Format("ATImage_TabFocus{0}", index),
                    BackgroundColor = Color.Transparent,
                    Source = item.TabTitle,
                    Opacity = 1d
                };
                DordarioImage unfocusImage = new DordarioImage
                {
                    AutomationId = string.Format("ATImage_TabUnfocus{0}", index),
                    BackgroundColor = Color.Transparent,
                    Source = item.TabTitleOffImage,
                    Opacity = 0d
                };
                // The index is the card's position, so the automation ids run 0, 1, 2 and so on,
                // matching the list slots used below.
                index++;

                Children.Add(focusImage);
                Children.Add(unfocusImage);
                TabFocus.Add(focusImage);
                TabUnfocus.Add(unfocusImage);
            }

            NavigationBarBackground = new BoxView
            {
                BackgroundColor = Color.FromRgb(255, 255, 255),
                IsVisible = mIsVisibleNavigationBarBackground
            };
            Children.Add(NavigationBarBackground);
        }

        /// <summary>
        /// Hides or shows everything except BackgroundView. The navigation bar background is shown
        /// only when the content flag and mIsVisibleNavigationBarBackground are both true, and only
        /// the card at CardIndex has its elements made visible.
        /// </summary>
        protected override void SetBackgroundOnly(bool isVisibleCardContent)
        {
            foreach (View child in Children)
            {
                if (child.Id == NavigationBarBackground.Id)
                {
                    child.IsVisible = isVisibleCardContent && mIsVisibleNavigationBarBackground;
                }
                else if (child.Id != BackgroundView.Id)
                {
                    child.IsVisible = isVisibleCardContent;
                }
            }

            for (int i = 0; i < CardItems.Count; i++)
            {
                CardItems[i].SetElementVisibilities(isVisibleCardContent && i == CardIndex, false);
            }
        }

        /// <summary>
        /// Sets up a swipe from aPrevCardIndex to aCardIndex. When animated, it aborts a running
        /// card animation and hides the next card's elements, registers the swipe animations, and
        /// then runs the previous card's hide animation. When not animated, the next card is simply
        /// made visible.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);
            CardItem prevCard = CardItems[(int)aPrevCardIndex];
            CardItem nextCard = CardItems[(int)aCardIndex];
            if (!aNotAnimate)
            {
                if (mCardAnimationName != null)
                {
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                nextCard.SetElementVisibilities(false, false);
            }
            prevCard.OnDisappearingStarted(false);
            ClockUpdater.UpdateClocks();
            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);

            View prevTab = TabUnfocus[(int)aPrevCardIndex];
            View nextTab = TabFocus[(int)aCardIndex];
            // The tabs move together so that the next tab's centre lands where the previous tab's
            // centre was. For example, with the previous centre at 160 and the next at 230, mTabDx
            // is -70.
            mTabDx = -(nextTab.Bounds.Center.X - prevTab.Bounds.Center.X);
            // Where the next tab will sit once the shift is done; the border targets below are
            // built around it.
            Rectangle targetTab = nextTab.Bounds.Offset(mTabDx, 0d);

            // Spacing grows in proportion to a width of 320, so at a width of 320 it is 15, and at
            // 640 it is 30.
            double tabSpacing = 15d * (App.Model.Navigation.ContentsArea.Width / 320d);
            // Target layout: the top borders stop 14 plus tabSpacing short of the target tab on
            // each side. The 14×30 edge images fill that gap, and the centre line at Height - 11
            // spans the tab plus tabSpacing on both sides, the same shapes that
            // InitializeTabLayout produces at rest.
            Rectangle leftBorderTo = new Rectangle(0d, Height - TAB_HEIGHT, targetTab.X - (tabSpacing + 14d), 1d);
            Rectangle rightBorderTo = new Rectangle(targetTab.Right + (tabSpacing + 14d), leftBorderTo.Y, Width - (targetTab.Right + (tabSpacing + 14d)), 1d);
            Rectangle leftEdgeTo = new Rectangle(targetTab.X - (tabSpacing + 14d), rightBorderTo.Y, 14d, 30d);
            Rectangle rightEdgeTo = new Rectangle(targetTab.Right + tabSpacing, leftEdgeTo.Y, 14d, 30d);
            Rectangle centerBorderTo = new Rectangle(targetTab.X - tabSpacing, Height - 11d, targetTab.Width + tabSpacing * 2d, 1d);

            // Starting rectangles come from the current edge image positions, so the borders start
            // flush against the edges where they are now.
            Rectangle leftBorderFrom = LeftBorder.Bounds;
            leftBorderFrom.X = 0d;
            leftBorderFrom.Right = TabLeftEdge.Bounds.X;
            Rectangle rightBorderFrom = RightBorder.Bounds;
            rightBorderFrom.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            rightBorderFrom.Right = App.Model.Navigation.ContentsArea.Width;
            Rectangle leftEdgeFrom = TabLeftEdge.Bounds;
            Rectangle rightEdgeFrom = TabRightEdge.Bounds;
            Rectangle centerBorderFrom = CenterBorder.Bounds;
            centerBorderFrom.X = TabLeftEdge.Bounds.Right;
            centerBorderFrom.Right = TabRightEdge.Bounds.X;

            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                Tuple.Create<View, Rectangle, Rectangle>(LeftBorder, leftBorderFrom, leftBorderTo),
                Tuple.Create<View, Rectangle, Rectangle>(RightBorder, rightBorderFrom, rightBorderTo),
                Tuple.Create<View, Rectangle, Rectangle>(TabLeftEdge, leftEdgeFrom, leftEdgeTo),
                Tuple.Create<View, Rectangle, Rectangle>(TabRightEdge, rightEdgeFrom, rightEdgeTo),
                Tuple.Create<View, Rectangle, Rectangle>(CenterBorder, centerBorderFrom, centerBorderTo)
            };

            // WatchView is laid out at CardItems[1]'s watch bounds and moved only by translation,
            // so at least two cards are required; every translation below adds the offset of
            // prevCard relative to that base.
            Rectangle watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
            double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            // A new spring per swipe, so no motion carries over from the previous swipe.
            mSpring = new Spring(0.06, 0.5, 0d, 0d);
            mWatchAnimation = new CardAnimation(0d, 400d / SwipeAnimDuration, p =>
            {
                // Counts 60 fps frames elapsed since the start and applies one spring step for
                // every frame not yet applied, so the spring advances at a fixed rate even when
                // the timer fires irregularly. For example, at 50 ms elapsedFrames is 3; with a
                // count of 1, two steps run.
                double elapsedFrames = (DateTime.Now.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60d / 1000d;
                double steps = elapsedFrames - mWatchAnimationCount;
                for (int i = 0; i < steps; i++)
                {
                    Point position = mSpring.Move(watchDx * p, watchDy * p);
                    WatchView.TranslationX = position.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = position.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                    mWatchAnimationCount++;
                }
            }, 0d, 1d, Easing.Linear, () =>
            {
                // Start callback: record the start time and apply the first spring step at zero
                // displacement, which is why the count begins at 1.
                mWatchAnimationTime = DateTime.Now.TimeOfDay.TotalMilliseconds;
                mWatchAnimationCount = 1;
                Point start = mSpring.Move(0d, 0d);
                WatchView.TranslationX = start.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = start.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            }, () =>
            {
                // End callback: one final spring step with the full displacement.
                Point end = mSpring.Move(watchDx, watchDy);
                WatchView.TranslationX = end.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = end.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            }, true);
            // The watch animation is not registered with AddSwipeCardAnimation; the timer handler
            // advances it from TransitionAnimPosition.
            StartWatchMoveAnimationTimer();

            // The offset is recomputed for the new CardIndex with the same clamping as
            // InitializeLayout. It is animated as TranslationX from 0 to the distance still left,
            // using BackgroundView's current X.
            double scale = BackgroundView.Width / BackgroundImageSize.Width;
            double backgroundOffset = BackgroundOffsets[(int)CardIndex] * scale;
            // A positive offset would show a gap at the left, so it is pinned to 0. An offset that
            // leaves the right edge short of Width is pulled back so the image ends exactly at
            // Width.
            if (backgroundOffset > 0d)
            {
                backgroundOffset = 0d;
            }
            else if (backgroundOffset + BackgroundView.Width < Width)
            {
                backgroundOffset = Width - BackgroundView.Width;
            }
            double backgroundDx = backgroundOffset - BackgroundView.X;
            CardAnimation backgroundAnimation = new CardAnimation(0d, 400d / SwipeAnimDuration, x =>
            {
                BackgroundView.TranslationX = x;
            }, 0d, backgroundDx, Easing.CubicOut, null, null, false);
            AddSwipeCardAnimation(backgroundAnimation);

            // Every tab, focused or not, shares one translation, so their spacing is kept while
            // the strip slides.
            CardAnimation tabMoveAnimation = new CardAnimation(0d, 400d / SwipeAnimDuration, x =>
            {
                foreach (View tab in TabFocus)
                {
                    tab.TranslationX = x;
                }
                foreach (View tab in TabUnfocus)
                {
                    tab.TranslationX = x;
                }
            }, 0d, mTabDx, Easing.CubicInOut, null, null, false);
            AddSwipeCardAnimation(tabMoveAnimation);

            // The previous tab swaps from focus to unfocused image while the next tab does the
            // reverse, with the opacities of each pair summing to 1 throughout.
            CardAnimation tabFadeAnimation = new CardAnimation(0d, 400d / SwipeAnimDuration, o =>
            {
                TabFocus[(int)aPrevCardIndex].Opacity = 1d - o;
                TabUnfocus[(int)aPrevCardIndex].Opacity = o;
                TabFocus[(int)aCardIndex].Opacity = o;
                TabUnfocus[(int)aCardIndex].Opacity = 1d - o;
            }, 0d, 1d, null, null, null, false);
            AddSwipeCardAnimation(tabFadeAnimation);

            // Line views change their drawn width. The centre border also moves, because its
            // TranslationX holds its on-screen X, while the left and right borders keep their
            // position. Edge images only translate by the change in X.
            CardAnimation borderAnimation = new CardAnimation(0d, 400d / SwipeAnimDuration, p =>
            {
                foreach (Tuple<View, Rectangle, Rectangle> element in mBorderElements)
                {
                    double dx = element.Item3.X - element.Item2.X;
                    double dWidth = element.Item3.Width - element.Item2.Width;
                    ClippingLine line = element.Item1 as ClippingLine;
                    if (line != null)
                    {
                        if (element.Item1 == CenterBorder)
                        {
                            line.TranslationX = element.Item2.X + dx * p;
                            line.LineWidth(element.Item2.Width + dWidth * p);
                        }
                        else
                        {
                            line.LineWidth(element.Item2.Width + dWidth * p);
                        }
                    }
                    else
                    {
                        element.Item1.TranslationX = dx * p;
                    }
                }
            }, 0d, 1d, Easing.Linear, null, null, true);
            AddSwipeCardAnimation(borderAnimation);

            // The previous card's hide animation runs on the owner under mCardAnimationName; its
            // finish callback hides and finalises the previous card and clears the name.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);
                uint hideDuration = prevCard.PageHideAnimDuration;
                Animation hideAnimation = new Animation();
                hideAnimation.Add(0d, 1d, new Animation(p =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0d, 1d, Easing.Linear, () =>
                {
                    prevCard.OnTransitionAnimationFinished(false);
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    mCardAnimationName = null;
                }));
                mCardAnimationName = Owner.StartAnimation(hideAnimation, hideDuration, Easing.Linear, null, 16u);
            }
            else
            {
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// The old timer is stopped first so only one timer stays referenced and drives
        /// AnimationTimerEventHandler.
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
        /// Translation is measured from CardItems[1]'s watch bounds, the bounds WatchView is laid
        /// out at. On card 1 it is therefore zero.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            Rectangle baseBounds = CardItems[1].WatchBounds;
            Rectangle currentBounds = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = currentBounds.X - baseBounds.X;
            WatchView.TranslationY = currentBounds.Y - baseBounds.Y;
        }

        /// <summary>
        /// Called on every 16 ms timer tick; it does nothing until a swipe has created
        /// mWatchAnimation.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// When the card's own show or hide animation is aborted, the current card is told its
        /// transition finished and the base handler is skipped; every other name goes to the base.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                CardItems[(int)CardIndex].OnTransitionAnimationFinished(true);
                return;
            }
            base.OnAnimationAborted(name);
        }

        /// <summary>
        /// Switches cards without a swipe. A running card animation is aborted and the index is
        /// clamped down to the last card. With force, the old card is finalised, the new one
        /// appears, and the layout is rebuilt at once. Otherwise the new card is shown with its
        /// page show animation, and a full relayout runs at the end.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            if (mCardAnimationName != null)
            {
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }
            uint clampedIndex = Math.Max(0u, Math.Min(index, (uint)(CardItems.Count - 1)));
            uint previousIndex = CardIndex;
            CardIndex = clampedIndex;

            if (force)
            {
                CardItem currentCard = CardItems[(int)CardIndex];
                CardItem previousCard = CardItems[(int)previousIndex];
                // Disappearing callbacks fire only when the index actually changed, so forcing the
                // same card does not make it disappear.
                if (CardIndex != previousIndex)
                {
                    previousCard.OnDisappearingStarted(false);
                    previousCard.OnDisappearingFinished();
                }
                currentCard.SetElementEnabled(true);
                currentCard.OnAppearingStarted(force);
                // Passing true makes InitializeLayout also lay out card contents and reset the
                // watch position.
                InitializeLayout(mWidth, mHeight, true);
                currentCard.OnAppearingFinished();
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
                return;
            }

            // If the index did not change, the card hidden is PrevCardIndex instead of the current
            // one.
            uint hiddenIndex = CardIndex == previousIndex ? PrevCardIndex : previousIndex;
            CardItem nextCard = CardItems[(int)CardIndex];
            CardItem hiddenCard = CardItems[(int)hiddenIndex];
            nextCard.SetElementEnabled(true);
            nextCard.OnAppearingStarted(false);
            InitTransitionAnimations(CardIndex, hiddenIndex, true);
            // Puts the new card at the start of its page animation before it becomes visible, so
            // the first frame does not jump.
            nextCard.AnimatePageCard(0d);
            InitializeTabLayout(mWidth, mHeight, false);
            nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            hiddenCard.SetElementVisibilities(false, false);
            uint showDuration = nextCard.PageShowAnimDuration;
            ClockUpdater.UpdateClocks();
            Animation showAnimation = new Animation();
            showAnimation.Add(0d, 1d, new Animation(p =>
            {
                nextCard.AnimatePageCard(p);
            }, 0d, 1d, Easing.Linear, () =>
            {
                InitializeLayout(mWidth, mHeight, false);
                nextCard.OnTransitionAnimationFinished(true);
                nextCard.OnAppearingFinished();
                mCardAnimationName = null;
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }));
            mCardAnimationName = Owner.StartAnimation(showAnimation, showDuration, Easing.Linear, null, 16u);
        }

        /// <summary>
        /// Hit test over tap areas that extend TAB_TAP_MARGIN beyond each title. For example, a
        /// title at X 100 and width 40 accepts X from 90 to 150. The first match in index order
        /// wins, and -1 means no tab was hit.
        /// </summary>
        protected override int FindTab(Point point)
        {
            int found = -1;
            for (int i = 0; i < TabFocus.Count; i++)
            {
                Rectangle bounds = TabFocus[i].Bounds;
                bounds.X -= TAB_TAP_MARGIN;
                bounds.Y -= TAB_TAP_MARGIN;
                bounds.Width += TAB_TAP_MARGIN * 2d;
                bounds.Height += TAB_TAP_MARGIN * 2d;
                if (bounds.Contains(point))
                {
                    found = i;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Fades the whole strip. At aOpacity 1 or 0 the cross term (1 - a) * a is 0, so only one
        /// image of each pair shows. At 0.5 the term peaks at 0.25, so the hidden image shows
        /// faintly mid-fade.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < TabFocus.Count; i++)
            {
                View focusTab = TabFocus[i];
                View unfocusTab = TabUnfocus[i];
                if (i == CardIndex)
                {
                    focusTab.Opacity = aOpacity;
                    unfocusTab.Opacity = (1d - aOpacity) * aOpacity;
                }
                else
                {
                    focusTab.Opacity = (1d - aOpacity) * aOpacity;
                    unfocusTab.Opacity = aOpacity;
                }
            }
        }

        /// <summary>
        /// Stores the size for later relayouts and sets the flick threshold to half the width. It
        /// then sizes the background, lays out the tabs and, when init is true, the navigation bar,
        /// the card contents and the watch.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            FlickThreshold = (float)(width / 2d);

            // The background is scaled so that a width of 320 maps to the full reference width. At
            // width 320, scale is 1 and the background is 1070×568. If that is shorter than the
            // height, such as 640, the height wins: the scale becomes 640/568 and the width
            // becomes about 1205.6.
            double widthRatio = BackgroundImageSize.Width / 320d;
            double backgroundWidth = width * widthRatio;
            double scale = backgroundWidth / BackgroundImageSize.Width;
            double backgroundHeight = BackgroundImageSize.Height * scale;
            if (backgroundHeight < height)
            {
                backgroundHeight = height;
                scale = backgroundHeight / BackgroundImageSize.Height;
                backgroundWidth = BackgroundImageSize.Width * scale;
            }
            // Per-card offset, clamped so the image always covers the view. At scale 1 and width
            // 320, -750 gives a right edge at 320, which is not short of the width, so it is kept.
            double backgroundOffset = BackgroundOffsets[(int)CardIndex] * scale;
            if (backgroundOffset > 0d)
            {
                backgroundOffset = 0d;
            }
            else if (backgroundOffset + backgroundWidth < width)
            {
                backgroundOffset = width - backgroundWidth;
            }
            Rectangle backgroundBounds = new Rectangle(backgroundOffset, (height - backgroundHeight) / 2d, backgroundWidth, backgroundHeight);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, backgroundBounds);
            // A swipe leaves a TranslationX on BackgroundView; it is cleared here because the new
            // bounds already include the offset.
            BackgroundView.TranslationX = 0d;

            InitializeTabLayout(width, height, init);

            if (init)
            {
                double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;
                Rectangle navigationBarBounds = new Rectangle(0d, 0d, App.Model.Navigation.ContentsArea.Width, statusBarHeight + 40d);
                AbsoluteLayout.SetLayoutBounds(NavigationBarBackground, navigationBarBounds);
                for (int i = 0; i < CardItems.Count; i++)
                {
                    CardItem item = CardItems[i];
                    LayoutContents(item);
                    item.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }
                // Stops any swipe-driven watch motion before the watch is placed directly for the
                // current card.
                StopWatchMoveAnimationTimer();
                Rectangle watchBounds = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchBounds);
                UpdateWatchPosition();
            }
        }

        /// <summary>
        /// Centres the current tab, chains the other tabs left and right of it, and then places the
        /// edge images and border lines around the current tab.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical midpoint between the top border at height - TAB_HEIGHT and the centre
            // border at height - 11.
            double tabCenterY = height - 11d - (TAB_HEIGHT - 11d) / 2d;
            CardItem currentCard = CardItems[(int)CardIndex];
            double tapWidth = currentCard.TabTitleWidth + TAB_TAP_MARGIN * 2d;
            double tapHeight = currentCard.TabTitleHeight + TAB_TAP_MARGIN * 2d;
            Rectangle tapBounds = new Rectangle((width - tapWidth) / 2d, tabCenterY - tapHeight / 2d, tapWidth, tapHeight);
            Rectangle currentTapBounds = tapBounds;
            double tabSpacing = 15d * (width / 320d);
            // Visible gap between adjacent titles: twice tabSpacing plus the 14-wide edge image,
            // which comes to 44 at width 320.
            double tabGap = tabSpacing * 2d + 14d;

            DordarioImage currentFocus = TabFocus[(int)CardIndex] as DordarioImage;
            currentFocus.Opacity = 1d;
            DordarioImage currentUnfocus = TabUnfocus[(int)CardIndex] as DordarioImage;
            currentUnfocus.Opacity = 0d;
            Rectangle titleBounds = new Rectangle((width - currentCard.TabTitleWidth) / 2d, tabCenterY - currentCard.TabTitleHeight / 2d, currentCard.TabTitleWidth, currentCard.TabTitleHeight);
            AbsoluteLayout.SetLayoutBounds(currentFocus, titleBounds);
            currentFocus.TranslationX = 0d;
            AbsoluteLayout.SetLayoutBounds(currentUnfocus, titleBounds);
            currentUnfocus.TranslationX = 0d;

            // Walks leftward from the current tab. Each tap rectangle ends tabGap minus twice the
            // margin before the previous tap rectangle's left side, and the title sits one margin
            // inside it. The titles are therefore exactly tabGap apart.
            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                CardItem item = CardItems[i];
                DordarioImage focusImage = TabFocus[i] as DordarioImage;
                focusImage.Opacity = 0d;
                DordarioImage unfocusImage = TabUnfocus[i] as DordarioImage;
                unfocusImage.Opacity = 1d;
                double itemTapWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2d;
                double itemTapHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2d;
                double left = tapBounds.Left;
                tapBounds = new Rectangle(left - (tabGap - TAB_TAP_MARGIN * 2d) - itemTapWidth, tabCenterY - itemTapHeight / 2d, itemTapWidth, itemTapHeight);
                titleBounds = new Rectangle(left - (tabGap - TAB_TAP_MARGIN) - item.TabTitleWidth, tabCenterY - item.TabTitleHeight / 2d, item.TabTitleWidth, item.TabTitleHeight);
                AbsoluteLayout.SetLayoutBounds(focusImage, titleBounds);
                focusImage.TranslationX = 0d;
                AbsoluteLayout.SetLayoutBounds(unfocusImage, titleBounds);
                unfocusImage.TranslationX = 0d;
            }

            // The right-hand chain starts again from the current tab's tap rectangle, not from the
            // last left-side one.
            tapBounds = currentTapBounds;
            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                CardItem item = CardItems[i];
                DordarioImage focusImage = TabFocus[i] as DordarioImage;
                focusImage.Opacity = 0d;
                DordarioImage unfocusImage = TabUnfocus[i] as DordarioImage;
                unfocusImage.Opacity = 1d;
                double itemTapWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2d;
                double itemTapHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2d;
                double right = tapBounds.Right;
                tapBounds = new Rectangle(right + (tabGap - TAB_TAP_MARGIN * 2d), tabCenterY - itemTapHeight / 2d, itemTapWidth, itemTapHeight);
                titleBounds = new Rectangle(right + (tabGap - TAB_TAP_MARGIN), tabCenterY - item.TabTitleHeight / 2d, item.TabTitleWidth, item.TabTitleHeight);
                AbsoluteLayout.SetLayoutBounds(focusImage, titleBounds);
                focusImage.TranslationX = 0d;
                AbsoluteLayout.SetLayoutBounds(unfocusImage, titleBounds);
                unfocusImage.TranslationX = 0d;
            }

            // Shrinks the tap rectangle back to the current title's rectangle, so the edges are
            // placed relative to the visible title.
            Rectangle currentTab = new Rectangle(currentTapBounds.X + TAB_TAP_MARGIN, currentTapBounds.Y + TAB_TAP_MARGIN, currentTapBounds.Width - TAB_TAP_MARGIN * 2d, currentTapBounds.Height - TAB_TAP_MARGIN * 2d);
            Rectangle leftEdgeBounds = new Rectangle(currentTab.X - (tabSpacing + 14d), height - TAB_HEIGHT, 14d, 30d);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeBounds);
            TabLeftEdge.TranslationX = 0d;
            Rectangle rightEdgeBounds = new Rectangle(currentTab.Right + tabSpacing, leftEdgeBounds.Y, 14d, 30d);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeBounds);
            TabRightEdge.TranslationX = 0d;

            double contentsWidth = App.Model.Navigation.ContentsArea.Width;
            // Left and right borders are laid out at half of the contents width each; LineWidth
            // then sets how much of each is drawn. The left one is drawn up to the left edge
            // image, and the right one fills from the right edge image to the contents width.
            Rectangle leftBorderBounds = new Rectangle(0d, height - TAB_HEIGHT, contentsWidth / 2d, 1d);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftBorderBounds);
            ClippingLine leftLine = LeftBorder as ClippingLine;
            leftLine.LineWidth(leftEdgeBounds.X);

            Rectangle rightBorderBounds = new Rectangle(contentsWidth / 2d, height - TAB_HEIGHT, contentsWidth / 2d, 1d);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightBorderBounds);
            ClippingLine rightLine = RightBorder as ClippingLine;
            rightLine.LineWidth(contentsWidth - rightEdgeBounds.Right);

            // The centre border is laid out at X 0 and moved by TranslationX to tabSpacing before
            // the tab. The border animation drives this same property, which is why it sets
            // TranslationX rather than the bounds.
            Rectangle centerBorderBounds = new Rectangle(0d, height - 11d, contentsWidth / 2d, 1d);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerBorderBounds);
            CenterBorder.TranslationX = currentTab.X - tabSpacing;
            ClippingLine centerLine = CenterBorder as ClippingLine;
            centerLine.LineWidth(currentTab.Width + tabSpacing * 2d);
        }
    }
}
