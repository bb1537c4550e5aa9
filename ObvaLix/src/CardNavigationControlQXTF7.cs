/*
 * Runs a swipeable card carousel with a row of title tabs, a shared watch view and a panning
 * background image. CreateTabs builds the border lines, the edge images and one label per card.
 * InitializeLayout and InitializeTabLayout place the background, center the current card's tab,
 * and draw the decoration around it. InitCardIndexAnimated registers swipe animations that move
 * tabs, borders and background toward their new layout, while a timer-driven spring moves the
 * watch and a page animation hides the previous card. mCardAnimationName holds the running page
 * animation's name so later calls can abort it or recognize it when it is aborted.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using SkiaSharp;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Lays out and animates cards whose tabs sit in a strip along the bottom edge; the tab for
    /// CardIndex is centered and the others run outward from it in card order.
    /// </summary>
    class CardNavigationControlQXTF7 : CardNavigationControl
    {
        /// <summary>
        /// Passes every argument straight to the base control and adds no state of its own.
        /// </summary>
        public CardNavigationControlQXTF7(GarrezoAppPage owner, IWatchProvider watchProvider,
            string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {

        }

        /// <summary>
        /// Creates the three border lines and two edge images first and the tab labels after them,
        /// so the labels are added later to Children.
        /// </summary>
        protected override void CreateTabs()
        {
            // LeftBorder, RightBorder and CenterBorder share one line color and keep
            // InputTransparent off, so they take touches instead of passing them through.
            LeftBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false
            };
            Children.Add(LeftBorder);

            // RightBorder alone uses left line alignment. It is laid out starting at mid-screen,
            // and InitializeTabLayout sets its visible width from the right edge image to the
            // screen edge.
            RightBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left,
            };
            Children.Add(RightBorder);

            CenterBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false
            };
            Children.Add(CenterBorder);

            // The two edge images frame the focused tab; InitializeTabLayout sizes both to 14 by
            // 30.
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

            // tabIndex is the label's position in CardItems, so the automation ids run
            // ATLabel_Tab0, ATLabel_Tab1 and so on in card order.
            int tabIndex = 0;
            foreach (CardItem item in CardItems)
            {
                // An empty or null title throws here, partway through the loop; labels for the
                // earlier cards have already been added to Children and Tabs by then.
                if (String.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }

                DordarioLabel tab = new DordarioLabel
                {
                    AutomationId = $"ATLabel_Tab{tabIndex}",
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE,
                };
                tabIndex++;
                // The measured text width and the font size are stored on the card.
                // InitializeTabLayout later pads both by TAB_TAP_MARGIN on each side to size every
                // tab's rectangle.
                item.TabTitleWidth = MeasureLabelWidth(tab);
                item.TabTitleHeight = tab.FontSize;
                Children.Add(tab);
                // Tabs is filled in the same order as CardItems, so Tabs[i] always belongs to
                // CardItems[i]; the layout, animation and hit-test code all index both lists the
                // same way.
                Tabs.Add(tab);
            }
        }

        /// <summary>
        /// Builds the animations for a swipe from aPrevCardIndex to aCardIndex. Each target
        /// rectangle comes from the current bounds, shifted by the tab offset, then stored in
        /// fields that the animation callbacks read. When aNotAnimate is false, it also starts a
        /// page animation that hides the previous card.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            CardItem prevCard = CardItems[(int)aPrevCardIndex];
            CardItem nextCard = CardItems[(int)aCardIndex];

            if (!aNotAnimate)
            {
                // A page animation still running from an earlier switch is aborted and forgotten
                // first, so its completion callback cannot hide or finish the wrong card later.
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }

                // The incoming card is hidden while the outgoing one plays its hide animation.
                nextCard.SetElementVisibilities(false, false);
            }

            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex.ToString());

            ClockUpdater.UpdateClocks();

            // Both cards are disabled for the length of the transition; they are disabled again
            // below when the page animation starts.
            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);

            View prevTab = Tabs[(int)aPrevCardIndex];
            View nextTab = Tabs[(int)aCardIndex];

            Rectangle prevTabBounds = prevTab.Bounds;
            Rectangle nextTabBounds = nextTab.Bounds;

            // mTabDx is how far the whole tab row must slide to put the next tab's center where
            // the previous tab's center is. For example, a previous center at x 160 and a next
            // center at x 260 give -100, so every tab moves 100 to the left.
            mTabDx = -(nextTabBounds.Center.X - prevTabBounds.Center.X);

            // tabRect is where the next tab will land after the slide. rectTapArea removes the
            // 10-unit padding on each side, which leaves just the title text rectangle.
            Rectangle tabRect = nextTab.Bounds.Offset(mTabDx, 0);
            Rectangle rectTapArea = new Rectangle(
                tabRect.X + TAB_TAP_MARGIN,
                tabRect.Y + TAB_TAP_MARGIN,
                tabRect.Width - TAB_TAP_MARGIN * 2,
                tabRect.Height - TAB_TAP_MARGIN * 2
            );
            // These target rectangles use the same formulas as InitializeTabLayout. At the end of
            // the swipe, the animated decoration matches what a fresh layout around the new
            // focused tab would draw. tabMargin scales 15 by screen width over 320, so a 320-wide
            // screen gives 15.
            double tabMargin = 15.0 * (App.Model.Navigation.ContentsArea.Width / 320.0);
            Rectangle borderLeft = new Rectangle(0, Height - TAB_HEIGHT, rectTapArea.X - (tabMargin + 14), 1);
            Rectangle borderRight = new Rectangle(rectTapArea.Right + (tabMargin + 14), borderLeft.Y, Width - (rectTapArea.Right + (tabMargin + 14)), 1);
            Rectangle leftEdge = new Rectangle(rectTapArea.X - (tabMargin + 14), borderLeft.Y, 14, 30);
            Rectangle rightEdge = new Rectangle(rectTapArea.Right + tabMargin, leftEdge.Y, 14, 30);
            Rectangle tabBorder = new Rectangle(rectTapArea.X - tabMargin, Height - 11, rectTapArea.Width + tabMargin * 2, 1);

            Rectangle rcRightBorder = RightBorder.Bounds;
            Rectangle rcLeftBorder = LeftBorder.Bounds;

            // X is set before Right because setting Right recomputes Width from the current X. The
            // start rectangle for LeftBorder runs from 0 to the left edge image.
            rcLeftBorder.X = 0.0;
            rcLeftBorder.Right = TabLeftEdge.Bounds.X;

            // The start rectangle for RightBorder runs from the right edge image's right side to
            // the full content width.
            rcRightBorder.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            rcRightBorder.Right = App.Model.Navigation.ContentsArea.Width;

            Rectangle rcLeftEdge = TabLeftEdge.Bounds;
            Rectangle rcRightEdge =  TabRightEdge.Bounds;
            Rectangle rcCenter = CenterBorder.Bounds;
            // The start span of CenterBorder is the gap between the two edge images, which matches
            // the width InitializeTabLayout gave it.
            rcCenter.X = TabLeftEdge.Bounds.Right;
            rcCenter.Right = TabRightEdge.Bounds.X;

            // Each tuple holds a view, its current rectangle and its target rectangle.
            // tabBorderAnimation interpolates between the second and third items using progress
            // from 0 to 1.
            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                Tuple.Create(LeftBorder as View, rcLeftBorder, borderLeft),
                Tuple.Create(RightBorder as View, rcRightBorder, borderRight),
                Tuple.Create(TabLeftEdge as View, rcLeftEdge, leftEdge),
                Tuple.Create(TabRightEdge as View, rcRightEdge, rightEdge),
                Tuple.Create(CenterBorder as View, rcCenter, tabBorder),
            };

            // The watch is always laid out at card 1's watch bounds and moved only by translation,
            // so CardItems must hold at least two items. Each TranslationX and TranslationY below
            // adds the previous card's offset from that rectangle.
            Rectangle watchRect = CardItems[1].WatchBounds;

            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

            // watchDx and watchDy are the full move from the previous card's watch position to the
            // next card's.
            double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

            mSpring = new Spring(0.06, 0.5, default(double), default(double));
            mWatchAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                progress =>
                {
                    DateTime nowTime = DateTime.Now;

                    // Converts the time since the start callback into 60 Hz frames, then calls
                    // mSpring.Move once per frame not yet taken. For example, 50 ms gives 3
                    // frames, and with the count starting at 1 that means 2 calls. The number of
                    // Move calls follows wall time rather than how often the callback runs.
                    double currentTime = (nowTime.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60.0f / 1000.0f;
                    double diffTime = currentTime - mWatchAnimationCount;

                    for (int i = 0; i < diffTime; i++)
                    {
                        Point point = mSpring.Move(watchDx * progress, watchDy * progress);

                        WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                        WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                        mWatchAnimationCount++;
                    }
                },
                0.0, 1.0, Easing.Linear, () =>
                {
                    // Records the start time and sets the frame count to 1 to match the single
                    // Move call made here. The watch starts at the previous card's position plus
                    // whatever point the spring returns.
                    DateTime startTime = DateTime.Now;
                    mWatchAnimationTime = startTime.TimeOfDay.TotalMilliseconds;
                    mWatchAnimationCount = 1;

                    Point point = mSpring.Move(0.0, 0.0);

                    WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, () =>
                {
                    // The end callback calls Move once more with the full, unscaled target and
                    // places the watch from its result.
                    Point point = mSpring.Move(watchDx, watchDy);

                    WatchView.TranslationX = point.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = point.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }, true
            );

            // A watch animation timer from an earlier swipe is stopped before a new one starts,
            // because the timer drives mWatchAnimation.
            StartWatchMoveAnimationTimer();

            // This is the same height-to-width ratio that InitializeLayout uses. The offset
            // computed below for the current CardIndex is where InitializeLayout will place the
            // background.
            double scale = 1.1443661451339722;
            double backgroundWidth = Owner.Navigation.ContentsArea.Height * scale;

            double offset;
            if (CardItems.Count > 1)
            {
                // With several cards, the surplus background width is split into equal steps, one
                // per card after the first. For example, a width of 320 and a background of 549.3
                // across 3 cards give steps of -114.6, so card 2 sits at -229.3 and the
                // background's right edge lands on the screen edge.
                offset = -((backgroundWidth - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                offset = (Owner.Navigation.ContentsArea.Width - backgroundWidth) / 2;
            }

            // Only the translation is animated, from 0 to the distance between the current X and
            // the new offset. InitializeLayout later sets the layout bounds to that offset and
            // resets TranslationX to 0, so the view does not jump.
            double backgroundOffset =  offset - BackgroundView.X;
            CardAnimation backgroundMoveAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                x =>
                {
                    BackgroundView.TranslationX = x;
                },
                0, backgroundOffset, Easing.CubicOut);
            AddSwipeCardAnimation(backgroundMoveAnimation);

            // Swiping onto this card type fades the background from opacity 1.0 down to 0.3.
            if (nextCard is HomeTimePlaceCardQXTF7)
            {
                CardAnimation backgroundOpacityAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                    x =>
                    {
                        BackgroundView.Opacity = 1.0 - 0.7f * x;
                    },
                    0, 1, Easing.CubicOut);
                AddSwipeCardAnimation(backgroundOpacityAnimation);
            }

            // Every tab gets the same translation, so the whole row slides by mTabDx.
            CardAnimation tabMoveAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                x =>
                {
                    foreach (View tab in Tabs)
                    {
                        tab.TranslationX = x;
                    }
                },
                0, mTabDx, Easing.CubicInOut);
            AddSwipeCardAnimation(tabMoveAnimation);

            // x runs from 0 to 0.6, so the next tab fades in from 0.4 to 1.0 while the previous
            // tab fades out from 1.0 to 0.4. This matches the unfocused cap used in
            // ChangeTabOpacity.
            CardAnimation tabFocusAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                x =>
                {
                    nextTab.Opacity = 0.4f + x;
                    prevTab.Opacity = 1.0 - x;
                },
                0, 0.6, null as Easing);
            AddSwipeCardAnimation(tabFocusAnimation);

            CardAnimation tabBorderAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration,
                progress =>
                {
                    foreach (Tuple<View, Rectangle, Rectangle> item in mBorderElements)
                    {
                        // For lines, only the visible width is interpolated, and CenterBorder also
                        // has its translation moved from the start X to the target X. The edge
                        // images keep their size and are only translated by the X difference,
                        // which works because InitializeTabLayout left their TranslationX at 0.
                        double dx = item.Item3.X - item.Item2.X;
                        double width = item.Item3.Width - item.Item2.Width;
                        if (item.Item1 is ClippingLine line)
                        {
                            if (item.Item1 == CenterBorder)
                            {
                                line.TranslationX = item.Item2.X + dx * progress;
                                line.LineWidth(item.Item2.Width + width * progress);
                            }
                            else
                            {
                                line.LineWidth(item.Item2.Width + width * progress);
                            }
                        }
                        else
                        {
                            item.Item1.TranslationX = dx * progress;
                        }
                    }
                },
                0, 1, Easing.Linear, null, null, true);
            AddSwipeCardAnimation(tabBorderAnimation);

            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                // The hide animation runs on Owner for the previous card's own
                // PageHideAnimDuration, reporting progress from 0 to 1 through AnimatePageCard.
                uint duration = prevCard.PageHideAnimDuration;

                Animation pageAnimation = new Animation();
                pageAnimation.Add(0, 1,
                    new Animation(p =>
                    {
                        prevCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, delegate
                    {
                        // When the animation completes, the previous card is marked finished,
                        // hidden and told it has disappeared. The name is then cleared so that
                        // later calls do not try to abort an animation that has already ended.
                        prevCard.OnTransitionAnimationFinished(false);
                        Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex.ToString());

                        prevCard.SetElementVisibilities(false, false);
                        prevCard.OnDisappearingFinished();
                        Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex.ToString());
                        mCardAnimationName = null;
                    })
                );
                // The returned name is stored so that the next switch can abort this animation and
                // OnAnimationAborted can recognize it.
                mCardAnimationName = Owner.StartAnimation(pageAnimation, duration, Easing.Linear, null);
            }
            else
            {
                // Without animation there is no hide phase, so the next card is shown at once if
                // card content is visible.
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Polls the watch animation on a new AnimationTimer built with 16, after stopping any
        /// existing timer so that only one handler fires.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();

            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Setting the field to null lets the other methods tell whether a timer is running;
        /// calling this twice does nothing the second time.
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
        /// Places the watch at the current card's position by translating it from card 1's bounds,
        /// where the layout keeps it. For example, a target X of 40 against a center X of 100 gives
        /// TranslationX = -60.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            Rectangle watchCenterRect = CardItems[1].WatchBounds;
            Rectangle watchTargetRect = CardItems[(int)CardIndex].WatchBounds;

            double watchDx = watchTargetRect.X - watchCenterRect.X;
            double watchDy = watchTargetRect.Y - watchCenterRect.Y;

            WatchView.TranslationX = watchDx;
            WatchView.TranslationY = watchDy;
        }

        /// <summary>
        /// On each timer tick, the watch animation is advanced to the base control's
        /// TransitionAnimPosition, so the watch follows the swipe position rather than running on
        /// its own clock.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// An abort of this control's page animation is reported to the current card as a finished
        /// transition; any other animation name goes to the base handler.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                CardItem currentCard = CardItems[(int)CardIndex];
                currentCard.OnTransitionAnimationFinished(true);
            }
            else
            {
                base.OnAnimationAborted(name);
            }
        }

        /// <summary>
        /// Switches cards without a swipe. Any running page animation is aborted first, and
        /// CardIndex is updated before a branch is chosen. With force set, the switch happens
        /// synchronously with a full layout; otherwise the next card's show animation is played and
        /// the page is finished when it completes.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            if (mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            uint prevIndex = CardIndex;
            CardIndex = index;

            // In the forced path, the previous card gets both disappearing calls back to back, and
            // only when the index really changed. InitializeLayout with init set then lays out
            // every card again and returns the watch to its resting place.
            if (force)
            {
                CardItem nextCard = CardItems[(int)CardIndex];
                CardItem prevCard = CardItems[(int)prevIndex];

                if (CardIndex != prevIndex)
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex.ToString());
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();

                // The clock updater is started only if it is not already running, and the clocks
                // are refreshed just before it starts.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // When the index is unchanged, the previous card is taken from the base
                // PrevCardIndex property rather than from prevIndex, which here equals CardIndex.
                if (CardIndex == prevIndex)
                {
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem prevCard = CardItems[(int)PrevCardIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex.ToString());
                    // Transition animations are set up with aNotAnimate true, so no hide animation
                    // starts. AnimatePageCard(0) then puts the card at the start of its show
                    // animation.
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    nextCard.AnimatePageCard(0);

                    // On iOS the tab layout is queued on the main thread instead of running
                    // inline, so it happens after this call returns.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.BeginInvokeOnMainThread(() => InitializeTabLayout(mWidth, mHeight, false));
                    }
                    else
                    {
                        InitializeTabLayout(mWidth, mHeight, false);
                    }

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);
                    uint duration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    Animation pageAnimation = new Animation();
                    pageAnimation.Add(0, 1,
                        new Animation(p =>
                        {
                            nextCard.AnimatePageCard(p);

                        }, 0, 1, Easing.Linear, delegate
                        {
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                // When the show animation ends in this branch, the full layout is
                                // redone before the card is told the transition and its appearance
                                // are finished. That also resets the background position for
                                // CardIndex.
                                Device.BeginInvokeOnMainThread(() => InitializeLayout(mWidth, mHeight, false));
                            }
                            else
                            {
                                InitializeLayout(mWidth, mHeight, false);
                            }

                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString());
                            nextCard.OnTransitionAnimationFinished(true);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString());
                            nextCard.OnAppearingFinished();
                            mCardAnimationName = null;

                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(pageAnimation, duration, Easing.Linear, null);
                }
                else
                {
                    // When the index changed without force, the steps are the same as in the
                    // unchanged-index branch, except the previous card comes from prevIndex. On
                    // completion only the tab layout is redone, not the full layout.
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem prevCard = CardItems[(int)prevIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(false);
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex.ToString());
                    InitTransitionAnimations(CardIndex, prevIndex, true);
                    nextCard.AnimatePageCard(0);

                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        Device.BeginInvokeOnMainThread(() => InitializeTabLayout(mWidth, mHeight, false));
                    }
                    else
                    {
                        InitializeTabLayout(mWidth, mHeight, false);
                    }

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    uint duration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    Animation pageAnimation = new Animation();
                    pageAnimation.Add(0, 1,
                        new Animation(p =>
                        {
                            nextCard.AnimatePageCard(p);

                        }, 0, 1, Easing.Linear, delegate
                        {
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                Device.BeginInvokeOnMainThread(() => InitializeTabLayout(mWidth, mHeight, false));
                            }
                            else
                            {
                                InitializeTabLayout(mWidth, mHeight, false);
                            }

                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString());
                            nextCard.OnTransitionAnimationFinished(true);
                            Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString());
                            nextCard.OnAppearingFinished();
                            // Clearing the name marks that no page animation is running, so a
                            // later switch skips the abort step.
                            mCardAnimationName = null;

                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(pageAnimation, duration, Easing.Linear, null);
                }
            }
        }

        /// <summary>
        /// Returns the first tab whose layout bounds contain the point, or -1 when none does.
        /// </summary>
        protected override int FindTab(Point point)
        {
            int tabIndex = -1;
            for (int i = 0; i < Tabs.Count; ++i)
            {
                if (Tabs[i].Bounds.Contains(point))
                {
                    tabIndex = i;
                    break;
                }
            }
            return tabIndex;
        }

        /// <summary>
        /// The current tab gets aOpacity, and every other tab is capped at 0.4. For example, 1.0
        /// gives 1.0 and 0.4, while 0.2 gives 0.2 for every tab.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                View tab = Tabs[i];
                if (i == CardIndex)
                {
                    tab.Opacity = aOpacity;
                }
                else
                {
                    tab.Opacity = Math.Min(0.4f, aOpacity);
                }
            }
        }

        /// <summary>
        /// Stores the size for later re-layouts from SetCardIndexImplNoAnim. A flick is recognized
        /// at half the width.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            FlickThreshold = (float)(width / 2);

            // Calc background width from height
            //
            double scale = 1.1443661451339722;
            double backgroundWidth = height * scale;

            // Calc background offset
            //
            double offset;
            if (CardItems.Count > 1)
            {
                offset = -((backgroundWidth - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                offset = (width - backgroundWidth) / 2;
            }

            // Set background rect
            //
            Rectangle backgroundRect = new Rectangle(offset, 0, backgroundWidth, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, backgroundRect);
            // Resetting the translation cancels any offset left by the swipe animation, because
            // the layout bounds now hold the final position.
            BackgroundView.TranslationX = 0;

            InitializeTabLayout(width, height, init);

            // Set card layout
            //
            if (init)
            {
                // Only when init is set are all cards laid out again and every card except
                // CardIndex hidden. The watch timer is also stopped and the watch returned to card
                // 1's bounds with no translation.
                for (int i = 0; i < CardItems.Count; i++)
                {
                    CardItem card = CardItems[i];
                    LayoutContents(card);
                    card.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }

                StopWatchMoveAnimationTimer();
                Rectangle watchCenterRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchCenterRect);
                WatchView.TranslationX = 0;
                WatchView.TranslationY = 0;
            }
        }

        /// <summary>
        /// Centers the tab for CardIndex, places the other tabs outward from it, and draws the edge
        /// images and lines around the focused title.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {

            // yCenter is the midpoint of the tab band, which runs from height minus TAB_HEIGHT
            // down to height minus 11.
            double yCenter = height - 11 - (TAB_HEIGHT - 11) / 2;
            Rectangle rectCenterTab = Rectangle.Zero;
            {
                // Initialize tab layout
                //
                double tabWidth = CardItems[(int)CardIndex].TabTitleWidth + TAB_TAP_MARGIN * 2;
                double tabHeight = CardItems[(int)CardIndex].TabTitleHeight + TAB_TAP_MARGIN * 2;
                rectCenterTab = new Rectangle((width - tabWidth) / 2, yCenter - tabHeight / 2, tabWidth, tabHeight);

                Rectangle tabRect = rectCenterTab;
                double tabMargin = 15.0 * (width / 320.0);
                // Neighboring padded tab rectangles are separated by space minus twice the
                // padding. At a width of 320 that is 44 - 20 = 24, so title texts end up 44 apart.
                double space = tabMargin * 2 + 14;

                {
                    // Layout center tab
                    //
                    DordarioLabel tabCenter = Tabs[(int)CardIndex] as DordarioLabel;
                    tabCenter.TextColor = FOCUS_COLOR;
                    tabCenter.Opacity = 1.0;
                    AbsoluteLayout.SetLayoutBounds(tabCenter, rectCenterTab);
                    tabCenter.TranslationX = 0;

                    // Layout left tabs
                    //
                    for (int i = (int)CardIndex - 1; i >= 0; i--)
                    {
                        CardItem item = CardItems[i];

                        DordarioLabel tab = Tabs[i] as DordarioLabel;
                        tab.TextColor = UNFOCUS_COLOR;
                        tab.Opacity = UNFOCUS_ALPHA;

                        double tabWidth2 = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                        double tabHeight2 = item.TabTitleHeight + TAB_TAP_MARGIN * 2;

                        tabRect = new Rectangle(tabRect.Left - (space - TAB_TAP_MARGIN * 2) - tabWidth2, yCenter - tabHeight2 / 2, tabWidth2, tabHeight2);

                        AbsoluteLayout.SetLayoutBounds(tab, tabRect);
                        tab.TranslationX = 0;
                    }

                    // tabRect is reset to the center tab so that the right-hand run starts from
                    // the center and not from the leftmost tab.
                    tabRect = rectCenterTab;

                    // Layout right tabs
                    //
                    for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
                    {
                        CardItem item = CardItems[i];

                        DordarioLabel tab = Tabs[i] as DordarioLabel;
                        tab.TextColor = UNFOCUS_COLOR;
                        tab.Opacity = UNFOCUS_ALPHA;

                        double tabWidth2 = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
                        double tabHeight2 = item.TabTitleHeight + TAB_TAP_MARGIN * 2;

                        tabRect = new Rectangle(tabRect.Right + (space - TAB_TAP_MARGIN * 2), yCenter - tabHeight2 / 2, tabWidth2, tabHeight2);

                        AbsoluteLayout.SetLayoutBounds(tab, tabRect);
                        tab.TranslationX = 0;
                    }
                }
            }

            // Rect Tap
            {
                // rectTab removes the padding from the center tab, leaving the title text
                // rectangle that the decoration is measured from.
                Rectangle rectTab = new Rectangle(
                    rectCenterTab.X + TAB_TAP_MARGIN,
                    rectCenterTab.Y + TAB_TAP_MARGIN,
                    rectCenterTab.Width - TAB_TAP_MARGIN * 2,
                    rectCenterTab.Height - TAB_TAP_MARGIN * 2);


                // Layout tab bg mask
                //
                double tabMargin = 15.0 * (width / 320.0);

                // The edge images sit tabMargin away from the text on each side. At a width of
                // 320, with 60-wide text centered at x 130 to 190, the left image covers 101 to
                // 115 and the right image covers 205 to 219.
                Rectangle rectTap = new Rectangle(rectTab.X - (tabMargin + 14), height - TAB_HEIGHT, 14, 30);
                AbsoluteLayout.SetLayoutBounds(TabLeftEdge, rectTap);
                TabLeftEdge.TranslationX = 0;

                Rectangle rectRightTap = new Rectangle(rectTab.Right + tabMargin, rectTap.Y, 14, 30);
                AbsoluteLayout.SetLayoutBounds(TabRightEdge, rectRightTap);
                TabRightEdge.TranslationX = 0;

                Rectangle rectLeft = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);

                AbsoluteLayout.SetLayoutBounds(LeftBorder, rectLeft);
                ClippingLine leftBorderLine = LeftBorder as ClippingLine;
                // LeftBorder is laid out across the left half of the screen, but only the part up
                // to the left edge image is visible.
                leftBorderLine.LineWidth(rectTap.X);

                Rectangle rectRight = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);

                AbsoluteLayout.SetLayoutBounds(RightBorder, rectRight);
                ClippingLine rightBorderLine = RightBorder as ClippingLine;
                // The visible length of RightBorder is the remaining width to the right of the
                // right edge image.
                rightBorderLine.LineWidth(App.Model.Navigation.ContentsArea.Width - rectRightTap.Right);

                Rectangle centerBorderRect = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);

                AbsoluteLayout.SetLayoutBounds(CenterBorder, centerBorderRect);
                // CenterBorder is laid out from x 0 and moved by translation to begin at the inner
                // side of the left edge image. Its width spans the text plus both margins, so in
                // the 320 example it runs from 115 to 205.
                CenterBorder.TranslationX = rectTab.X - tabMargin;
                ClippingLine centerBorderLine = CenterBorder as ClippingLine;
                centerBorderLine.LineWidth(rectTab.Width + tabMargin * 2);
            }
        }

        /// <summary>
        /// The padding added on every side of a tab title to form its layout and tap rectangle.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10.0;

        #region Swipe animation
        /// <summary>
        /// The slide distance for the tab row during the current swipe. InitCardIndexAnimated sets
        /// it, and the tab move animation reads it.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// Holds each decoration view with its start and target rectangles for the running swipe,
        /// and is replaced on every swipe.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// The time of day in milliseconds when the watch animation started, used to count elapsed
        /// 60 Hz frames.
        /// </summary>
        private double mWatchAnimationTime;
        /// <summary>
        /// The number of spring moves made so far; the frame loop compares it with elapsed frames
        /// to decide how many more to make.
        /// </summary>
        private int mWatchAnimationCount;
        #endregion Swipe animation

        /// <summary>
        /// The tab labels in card order, parallel to CardItems.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// The last size given to InitializeLayout, reused by the re-layouts that
        /// SetCardIndexImplNoAnim triggers.
        /// </summary>
        private double mWidth;
        private double mHeight;

    }
}
