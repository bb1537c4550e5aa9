/*
 * Lays out and animates the tab strip, the navigation lines, the edge images, the scrolling
 * background and the watch view of a card-swiping control. CreateTabs creates the three lines, the
 * two edge images and one label per card. InitializeLayout places the background and calls
 * InitializeTabLayout, which centres the current tab and packs the other tabs outward.
 * InitCardIndexAnimated builds start and end geometry and registers swipe-driven CardAnimations,
 * plus a spring-driven watch animation that a 16 ms AnimationTimer advances.
 * SetCardIndexImplNoAnim jumps straight to an index; it reuses the size that InitializeLayout
 * stored and aborts any card animation whose name is held in mCardAnimationName.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

using BraroVex;

namespace ObvaLix
{
	/// <summary>
	/// CardNavigationControlQXSQ9.
    /// Page Transition Control Class for QXSQ9 project.
	/// Inherits from CardNavigationControl.
	/// </summary>
	public class CardNavigationControlQXSQ9 : CardNavigationControl
	{
		/// <summary>
		/// Tab label bounds are the title size grown by this margin on every side, so the tap area
		/// extends 10 units past the text; for example, a 60-wide title gets an 80-wide tab.
		/// InitCardIndexAnimated shrinks tab bounds by the same margin to recover the title
		/// rectangle.
		/// </summary>
		static readonly double TAB_TAP_MARGIN = 10.0;	// Tap area expand

        ///<summary>
        /// Tab animation offset.
        ///</summary>
		double mTabDx = 0.0;

        ///<summary>
        /// Pair List for each borders.
        /// Tuple Item1:Xamarin.Forms.View, Item2:Start Rectangle, Item3:End Rectangle
        ///</summary>
		Tuple<View, Rectangle, Rectangle>[] mBorderElements = null;

        /// <summary>
        /// Animation timer for Page Watch move animation.
        /// </summary>
        AnimationTimer mAnimationTimer;

        /// <summary>
        /// Spring for Page Watch move easing. 
        /// </summary>
        Spring mSpring;

        /// <summary>
        /// Animation for Page Watch move animation timer.
        /// </summary>
        CardAnimation mWatchAnimation;

        // WorldTime at previous animation event:milli second.
        private double mWatchAnimationTime = 0;

        // Frame count at previous animation event
        private int mWatchAnimationCount = 0;

		/// <summary>
		/// List of tabs.
		/// </summary>
		readonly IList<View> Tabs = new List<View>();

        // View width
        private double mWidth;

        // View height
        private double mHeight;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">Owner Page.</param>
        /// <param name="watchProvider">Watch Provider.</param>
        /// <param name="backgroundImage">Background image.</param>
        /// <param name="cardItems">Card category list.</param>
        /// <param name="defaultItemIndex">Default item index.</param>
        public CardNavigationControlQXSQ9(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
			:base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
		{
		}

        /// <summary>
        /// Create tabs.
        /// </summary>
        protected override void CreateTabs()
		{
			// Children.Add appends, so the lines and edge images are added before the tab labels
			// and the labels draw above them. The visible length of each ClippingLine is set later
			// through LineWidth, while its layout bounds stay fixed.
			LeftBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false
            };
			Children.Add(LeftBorder);

			RightBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left
            };
			Children.Add(RightBorder);

			CenterBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };
			Children.Add(CenterBorder);

			// Edge images are laid out at 14 by 30 in InitializeTabLayout and
			// InitCardIndexAnimated; their bitmap comes from the named resource.
			TabLeftEdge = new DordarioImage()
            {
                Source = "cmn_naviline_left"
            };
			Children.Add(TabLeftEdge);

			TabRightEdge = new DordarioImage()
            {
                Source = "cmn_naviline_right"
            };
			Children.Add(TabRightEdge);

			// i builds the AutomationIds ATLabel_Tab0, ATLabel_Tab1 and so on. Tabs is filled in
			// CardItems order, so a tab index equals its card index, which FindTab,
			// ChangeTabOpacity and both layout paths rely on.
			int i = 0;
			foreach (var cardItem in CardItems)
			{
				// A card with a null or empty title stops creation with an ArgumentException;
				// labels created for earlier cards have already been added to Children.
				if (string.IsNullOrEmpty(cardItem.TabTitle))
				{
					throw new System.ArgumentException("Tab title must not be empty");
				}
				var tab = new DordarioLabel()
				{
					AutomationId = string.Format("ATLabel_Tab{0}", i),
					BackgroundColor = Color.Transparent,
					Text = cardItem.TabTitle,
					DesignFont = DordarioLabel.CO2_REGULAR,
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = TAB_TEXT_SIZE,
				};
				i++;
				// The measured width, and the font size used as the title height, are stored on
				// the CardItem so InitializeTabLayout can size every tab without measuring again.
				cardItem.TabTitleWidth = MeasureLabelWidth(tab);
                cardItem.TabTitleHeight = tab.FontSize;
                Children.Add(tab);
				Tabs.Add(tab);
			}
		}


        /// <summary>
        /// Run animation from swipe start.
        /// </summary>
        /// <param name="aCardIndex">The page index after the transition.</param>
        /// <param name="aPrevCardIndex">The page index before the transition.</param>
        /// <param name="aNotAnimate">true: Run no animation.</param>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
		{
			base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

			// The uint indexes are cast to int for list access, so both must be below
			// CardItems.Count.
			var prevCard = CardItems[(int)aPrevCardIndex];
			var card = CardItems[(int)aCardIndex];

			// When animating, an unfinished card animation is aborted and its name cleared before
			// a new one starts. The incoming card is hidden until its page animation makes it
			// visible.
			if (!aNotAnimate)
			{
				// Abort animation if page transition not finished.
				if(mCardAnimationName != null)
				{
                    DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
					mCardAnimationName = null;
				}
				card.SetElementVisibilities(false, false);
			}

            // Run previous page disappearing start
            prevCard.OnDisappearingStarted(false);
            DORDARIO_Lib.Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex);

            // Update watch time.
			ClockUpdater.UpdateClocks();

            // Next page controls (input disabled)
            card.SetElementEnabled(false);
			
			// In the same reason, dispose prev touchable
			prevCard.SetElementEnabled(false);

            // TAB-LABELS
            View prevTab = Tabs[(int)aPrevCardIndex];
			// Bounds are layout bounds and ignore TranslationX, so these rectangles are the tab
			// positions from the last InitializeTabLayout.
			View nextTab = Tabs[(int)aCardIndex];
			Rectangle prevTabRect = prevTab.Bounds;
			Rectangle nextTabRect = nextTab.Bounds;

            // animate the tab label horizontoal position 
            mTabDx = -(nextTabRect.Center.X - prevTabRect.Center.X);
            // mTabDx shifts the next tab's centre onto the previous tab's centre; for example,
            // centres at 160 and 260 give -100, so every tab slides 100 to the left. tapTabRect is
            // the next tab at that shifted spot, and the inset removes TAB_TAP_MARGIN to leave the
            // bare title rectangle, so an 80-wide tab gives 60.
            Rectangle tapTabRect = nextTab.Bounds.Offset(mTabDx, 0);
            Rectangle nextTabRectRight = new Rectangle(tapTabRect.X + TAB_TAP_MARGIN,
                                                       tapTabRect.Y + TAB_TAP_MARGIN,
                                                       tapTabRect.Width - TAB_TAP_MARGIN * 2,
                                                       tapTabRect.Height - TAB_TAP_MARGIN * 2);
            // The 15 margin scales with contents width relative to 320, so it is 15 at width 320
            // and 30 at width 640. Adding the 14-wide edge image gives the distance from the title
            // to the outer end of an edge.
            double tabMargin = 15 * (App.Model.Navigation.ContentsArea.Width / 320.0); // Margin 15dp
            double tabWidthAndMargin = tabMargin + 14; // 15dp+14dp(width of left/right edge)
            
            // NAVI-LINES
            Rectangle leftBorderFrom = new Rectangle(0,
                                                     Height - TAB_HEIGHT,
                                                     nextTabRectRight.X - tabWidthAndMargin,
                                                     1.0);
            // The From rectangles describe the geometry once the next tab sits centred: the left
            // line runs from 0 to the left edge, and the right line runs from beyond the right
            // edge to the full width.
            Rectangle rightBorderFrom = new Rectangle(nextTabRectRight.Right + tabWidthAndMargin,
                                                      leftBorderFrom.Y,
                                                      Width - (nextTabRectRight.Right + tabWidthAndMargin),
                                                      1.0);
            
            // TAB-EDGEs
            Rectangle tabLeftEdgeFrom = new Rectangle(nextTabRectRight.X - tabWidthAndMargin,
                                                       rightBorderFrom.Y,
                                                       14,
                                                       30);
            // The edges sit tabMargin outside the title rectangle on each side. The left edge is
            // offset by a further 14 so that its right side, not its left, lies at the margin.
            Rectangle tabRightEdgeFrom = new Rectangle(nextTabRectRight.Right + tabMargin,
                                                       tabLeftEdgeFrom.Y,
                                                       14,
                                                       30);

            // UNDER-LINE(CENTER)
            Rectangle centerBorderFrom = new Rectangle(nextTabRectRight.X - tabMargin,
                                                       Height - 11,
                                                       nextTabRectRight.Width + tabMargin * 2,
                                                       1.0);

			// Rectangle is a struct, so editing these copies does not move any view. Setting X
			// first and then Right gives a width of Right minus the new X, so this width equals
			// the left edge's X, which is the length InitializeTabLayout gave the left line.
			Rectangle leftBorderTo = LeftBorder.Bounds;
			leftBorderTo.X = 0.0;
			leftBorderTo.Right = TabLeftEdge.Bounds.X;

			Rectangle rightBorderTo = RightBorder.Bounds;
			rightBorderTo.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            // The current right line spans from the end of the right edge image to the contents
            // width.
            rightBorderTo.Right = App.Model.Navigation.ContentsArea.Width;

			Rectangle leftEdgeTo = TabLeftEdge.Bounds;
			Rectangle rightEdgeTo = TabRightEdge.Bounds;

			Rectangle centerBorderTo = CenterBorder.Bounds;
			// The current centre line spans the gap between the two edge images.
			centerBorderTo.X = TabLeftEdge.Bounds.Right;
			centerBorderTo.Right = TabRightEdge.Bounds.X;

			// Item2 holds the current geometry, reached at progress 0, and Item3 holds the
			// computed target, reached at progress 1; bordersAnimation interpolates between them
			// each frame.
			mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
			{
				Tuple.Create(LeftBorder, leftBorderTo, leftBorderFrom),
				Tuple.Create(RightBorder, rightBorderTo, rightBorderFrom),
				Tuple.Create(TabLeftEdge, leftEdgeTo, tabLeftEdgeFrom),
				Tuple.Create(TabRightEdge, rightEdgeTo, tabRightEdgeFrom),
				Tuple.Create(CenterBorder, centerBorderTo, centerBorderFrom),
			};

            // Page Watch 
            // Move animation of page watch. (See QX-SQ9 UIdesign.)
			// Start position(0,0)
			// End position(from clock-center of preview index to clock-center of next index)
			Rectangle watchRect = CardItems[1].WatchBounds;
			// The watch view is always laid out at the watch bounds of card 1 and moved only by
			// translation, so CardItems needs at least two entries. Adding prevCard.WatchBounds
			// minus this rectangle puts the view at the previous card's watch spot when the spring
			// value is zero.
			AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
			// watchDx and watchDy are the full move from the previous card's watch position to the
			// new card's, and they are the spring target at progress 1.
			double watchDx = card.WatchBounds.X - prevCard.WatchBounds.X;
			double watchDy = card.WatchBounds.Y - prevCard.WatchBounds.Y;

            // Initialize spring
            mSpring = new Spring(K: 0.06, friction: 0.5, X: 0.0, Y: 0.0);

            // This animation is not registered with AddSwipeCardAnimation;
            // AnimationTimerEventHandler drives it from TransitionAnimPosition on every timer
            // tick. Its end is 400 divided by SwipeAnimDuration, so with 800 it ends at 0.5.
            mWatchAnimation = new CardAnimation(
				start: 0,
				end: 400.0 / SwipeAnimDuration,
				callBack: (double p) =>
				{
                    // Convert Amino format from QX-SQ9 UIdesign specification
                    double nowtime = System.DateTime.Now.TimeOfDay.TotalMilliseconds;
                    // Elapsed milliseconds since originAction are converted to 60 fps frames, and
                    // Loopcount is the number of frames not yet stepped. For example, 50 ms gives
                    // frame 3; with the count at 1 the loop steps twice. Because loop is an int
                    // compared with a double, a Loopcount of 2.5 steps three times.
                    double frame = (nowtime - mWatchAnimationTime) * 60 / 1000;
                    double Loopcount = frame - mWatchAnimationCount;

                    // Conversion comma fraction of frame count
                    for (int loop = 0; loop < Loopcount; loop++)
                    {
                        // Calculate Spring value
                        Point val = mSpring.Move(watchDx * p, watchDy * p);

                        // Set Spring value
                        WatchView.TranslationX = val.X + (prevCard.WatchBounds.X - watchRect.X);
                        // Each spring step is applied at once and counted, so the number of spring
                        // steps follows elapsed time rather than how often the timer fires.
                        WatchView.TranslationY = val.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                        mWatchAnimationCount++;
                    }
				},
				from: 0,
				to: 1,
				easing: Easing.Linear,
                originAction: () =>
                {
                    // Pre-process

                    // Get shared TimeValue
                    System.DateTime nowtime = System.DateTime.Now;

                    // Convert mSec
                    mWatchAnimationTime = nowtime.TimeOfDay.TotalMilliseconds;
                    
                    // Initialize now Spring COunt
                    mWatchAnimationCount = 1;

                    // Calculate Spring value
                    Point val;
                    // originAction resets the time base and sets the step count to 1, then takes
                    // one spring step toward zero so the watch starts at the previous card's
                    // position.
                    val = mSpring.Move(0, 0);

                    // Set Spring value
                    WatchView.TranslationX = val.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = val.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                },
				finishAction: () =>
                {
                    // Post-process

                    // It exists for the stop not to move.
                    Point val = mSpring.Move(watchDx, watchDy);

                    // Adjust end value
			        WatchView.TranslationX = val.X + (prevCard.WatchBounds.X - watchRect.X);
			        // The final spring step targets the full displacement, and its result is
			        // written as the end position.
			        WatchView.TranslationY = val.Y + (prevCard.WatchBounds.Y - watchRect.Y);
			    },
				rapidlyChangedOutsideOfDurationRange: true);
            // The timer is restarted here because mWatchAnimation only moves while the timer is
            // running.
            StartWatchMoveAnimationTimer();

            // Background image (See QX-SQ9 UIdesign.)
            // Kinetic motions adapting to display
            double scale = 1.1443661451339722;
			// The background is contents height times the scale, which is wider than the screen,
			// and its overflow is divided evenly across the cards. For example, height 560 gives
			// about 640.8; with width 320 and five cards each card shifts about 80.2, so card 2
			// targets about -160.4.
			double desiredWidth = Owner.Navigation.ContentsArea.Height * scale;
			double to;
			if (CardItems.Count > 1)
			{
                to = -((desiredWidth - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * (double)CardIndex;
			}
			else
			{
				// With a single card there is nothing to divide, so the background is centred;
				// width 320 against 640.8 gives about -160.4.
				to = (Owner.Navigation.ContentsArea.Width - desiredWidth) / (double)2.0;
			}

			// The target is turned into an offset from the background's laid-out X, because the
			// animation drives TranslationX starting from 0.
			double scrollDx = to - BackgroundView.X;
            // Animation starts at 0 second. It's speed ends at 60% of total motion duration,
            // and it's continued to the end with the speed.
			var animation = new CardAnimation(
				start: 0,
				end: 400.0 / SwipeAnimDuration,
                callBack: x => BackgroundView.TranslationX = x,
				from: 0,
                to: scrollDx,
                easing: Easing.CubicOut,
                originAction: null,
                finishAction: null,
                rapidlyChangedOutsideOfDurationRange: false);
			// Registered with the base control so it runs in step with the swipe position.
			AddSwipeCardAnimation(animation);

			var tabanimation = new CardAnimation(
				start: 0,
				end: 400.0 / SwipeAnimDuration,
				callBack: (double x) =>
				{
					foreach (var tab in Tabs)
					{
						// Every tab gets the same translation, so the whole strip slides as one by
						// mTabDx.
						tab.TranslationX = x;
					}
				},
				from: 0,
                to: mTabDx,
                easing: Easing.CubicInOut,
                originAction: null,
                finishAction: null,
                rapidlyChangedOutsideOfDurationRange: false);
			AddSwipeCardAnimation(tabanimation);

			var tabAlphaAnimation = new CardAnimation(
				start: 0,
				end: 400.0 / SwipeAnimDuration,
				callBack: (double p) =>
				{
					// Progress runs from 0 to 0.6, so the next tab goes from UNFOCUS_ALPHA to
					// UNFOCUS_ALPHA plus 0.6 and the previous tab goes from 1 to 0.4.
					nextTab.Opacity = CardNavigationControl.UNFOCUS_ALPHA + p;
					prevTab.Opacity = 1 - p;
				},
				from: 0,
                to: 0.6,
                easing: null,
                originAction: null,
                finishAction: null,
                rapidlyChangedOutsideOfDurationRange: false);
			AddSwipeCardAnimation(tabAlphaAnimation);

			// Tab and border surface animation
			var bordersAnimation = new CardAnimation(
				start: 0,
                end: 400.0 / SwipeAnimDuration,
				callBack: (double p) =>
				{
					foreach (var border in mBorderElements)
					{
						// dx and dWidth are the change between the current and target geometry,
						// scaled by progress p each frame.
						double dx = border.Item3.X - border.Item2.X;
						double dWidth = border.Item3.Width - border.Item2.Width;
						var clippingline = border.Item1 as ClippingLine;
						if (clippingline != null)
						{
							if (border.Item1 == CenterBorder)
							{
								// The centre line is laid out at X 0, so its TranslationX works as
								// an absolute X and is interpolated along with its width.
								clippingline.TranslationX = border.Item2.X + dx * p;
								clippingline.LineWidth(border.Item2.Width + dWidth * p);
							}
							else
							{
								// The left and right lines change only their visible length; their
								// position is not animated.
								clippingline.LineWidth(border.Item2.Width + dWidth * p);
							}
						}
						else
						{
							// The edge images are plain views, so only their translation moves,
							// from 0 to the offset between their current and target X.
							border.Item1.TranslationX = dx * p;
						}
					}
				},
				from: 0,
                to: 1,
                easing: Easing.Linear,
                originAction: null,
                finishAction: null,
                rapidlyChangedOutsideOfDurationRange: true);
			AddSwipeCardAnimation(bordersAnimation);

			// Page new/old PageCard Animation
			if (!aNotAnimate)
			{
				// In no swipe animation, invisible current PageCard.
				// Card animation call OnAppearingFinished().
				card.SetElementEnabled(false);
				// Input stays disabled on both cards while the outgoing card plays its hide
				// animation.
				prevCard.SetElementEnabled(false);
				uint duration = prevCard.PageHideAnimDuration;
				var animationForCard = new Animation();
				// The child animation covers the whole 0 to 1 range of the parent, and the
				// parent's duration is the previous card's PageHideAnimDuration.
				animationForCard.Add(0.0, 1.0, new Animation(
					callback: (double p) =>
					{
						prevCard.AnimatePageCard(p);
					},
					start: 0,
					end: 1,
                    easing: Easing.Linear,
                    finished: () =>
					{
						// When the hide animation finishes, the previous card is told in order
						// that its transition ended, it is hidden, and its disappearing has
						// finished; the stored name is then cleared so nothing tries to abort a
						// finished animation.
						prevCard.OnTransitionAnimationFinished(false);
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                        prevCard.SetElementVisibilities(false, false);
						prevCard.OnDisappearingFinished();
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);
                        mCardAnimationName = null;
					}));
				// The returned name is kept so that a later InitCardIndexAnimated or
				// SetCardIndexImplNoAnim can abort this animation, and so OnAnimationAborted can
				// recognise it. The rate of 16 ms is about 60 updates per second.
				mCardAnimationName = Owner.StartAnimation(animationForCard, duration, Easing.Linear, rate: 16);
			}
			else
			{
				// With no animation, the new card is shown at once, subject to
				// IsVisibleCardContent.
				card.SetElementVisibilities(IsVisibleCardContent, false);
			}
		}

        /// <summary>
        /// Start watch move animation timer.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            // Destroy preexisting object
            StopWatchMoveAnimationTimer();

            // Any earlier timer is stopped first, so only the new timer drives the watch
            // animation; 16 ms is about 60 ticks per second.
            mAnimationTimer = new AnimationTimer(msec: 16);

            // event behavior
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;

            // delegation
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Stop watch move animation timer.
        /// </summary>
        public override void StopWatchMoveAnimationTimer()
        {
            // The null check lets Stop be called repeatedly, including before any timer exists.
            if (null != mAnimationTimer)
            {
                mAnimationTimer.Stop();
                mAnimationTimer = null;
            }
        }

        /// <summary>
        /// Update watch position.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            Rectangle fromRect = CardItems[1].WatchBounds;
            Rectangle toRect = CardItems[(int)CardIndex].WatchBounds;
            // The translation is measured from the card 1 layout spot the watch view sits at, so
            // for card 1 itself it is 0 in both directions.
            WatchView.TranslationX = toRect.X - fromRect.X;
            WatchView.TranslationY = toRect.Y - fromRect.Y;
        }
        
        /// <summary>
        /// Animation timer event handler.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            // mWatchAnimation stays null until the first InitCardIndexAnimated, so ticks before
            // then do nothing.
            if (null != mWatchAnimation)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// Abort animation.
        /// </summary>
        /// <param name="name">animation name</param>
        public override void OnAnimationAborted(string name)
        {
            // Only the card-page animation gets special handling: the current card is told its
            // transition finished, with true. Any other name goes to the base handler.
            if (name == mCardAnimationName)
            {
                CardItem card = CardItems[(int)CardIndex];
                card.OnTransitionAnimationFinished(true);
            }
            else
            {
                base.OnAnimationAborted(name);
            }
        }

        /// <summary>
        /// Set card page index without animation.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // Abort animation if page transition not finished.
            if (mCardAnimationName != null)
            {
                DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            uint nextIndex = (uint)Math.Max(0, Math.Min(index, CardItems.Count - 1));
            // The previous index is saved before CardIndex is overwritten, so the outgoing card
            // can still be notified.
            uint oldIndex  = CardIndex;

            CardIndex = index;

            // The force path skips all animation: the old card disappears at once if the index
            // changed, and the new card appears with a full layout.
            if (force)
            {
                CardItem nextCard = CardItems[(int)CardIndex];
                CardItem currentCard = CardItems[(int)oldIndex];

                if (CardIndex != oldIndex)
                {
                    currentCard.OnDisappearingStarted(false);
                    currentCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);

                nextCard.OnAppearingStarted(force);
                DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);
                // init is true, so every card's contents are laid out again and the watch is
                // snapped into place, using the size stored by the last InitializeLayout.
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();

                // The clock updater is started only if it is not already running, and the clocks
                // are refreshed first so the display is current on the first frame.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {	
                // Animation without swiping
                if (CardIndex == oldIndex)
                {
                    CardItem nextCard = CardItems[(int)CardIndex];
                    // When the index is unchanged, the outgoing card is taken from PrevCardIndex,
                    // because oldIndex equals the new index here.
                    CardItem currentCard = CardItems[(int)PrevCardIndex];

                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(force);
                    DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    // Setting progress 0 puts the card in its starting animation state before it
                    // becomes visible.
                    nextCard.AnimatePageCard(0.0);

                    // Tabs are laid out again around the new current index, but card contents and
                    // the watch are not rebuilt.
                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    currentCard.SetElementVisibilities(false, false);

                    // Card animation call OnAppearingFinished().
                    uint duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    Animation animation = new Animation();
                    animation.Add(0.0, 1.0, new Animation(
                    callback: (double p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    },
                    start: 0,
                    end: 1,
                    easing: Easing.Linear,
                    finished: () =>
                    {
                        // When the show animation finishes, a non-init layout runs and the card is
                        // told in order that its transition and its appearing have finished. The
                        // name is then cleared and the clock updater is started if needed.
                        InitializeLayout(mWidth, mHeight, false);
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                        nextCard.OnTransitionAnimationFinished(true);
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                        nextCard.OnAppearingFinished();
                        mCardAnimationName = null;

                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    }));
                    // The returned name is stored so a later call can abort this show animation.
                    mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, rate: 16);
                }
                // Animation with swiping
                else
                {
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem currentCard = CardItems[(int)oldIndex];

                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(force);
                    DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex);
                    InitTransitionAnimations(CardIndex, oldIndex, true);
                    nextCard.AnimatePageCard(0.0);

                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    currentCard.SetElementVisibilities(false, false);

                    // Unlike the unchanged-index branch, the watch moves here straight to the new
                    // card's position, because no swipe animation moved it.
                    UpdateWatchPosition();

                    // Card animation call OnAppearingFinished().
                    uint duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    Animation animation = new Animation();
                    animation.Add(0.0, 1.0, new Animation(
                    callback: (double p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    },
                    start: 0,
                    end: 1,
                    easing: Easing.Linear,
                    finished: () =>
                    {
                        InitializeLayout(mWidth, mHeight, false);
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                        nextCard.OnTransitionAnimationFinished(true);
                        DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXSQ9.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                        nextCard.OnAppearingFinished();

                        mCardAnimationName = null;

                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    }));
                    mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, rate: 16);
                }
            }
        }

        /// <summary>
        /// Check if the point is within the tab.
        /// </summary>
        /// <returns>tab index</returns>
        protected override int FindTab(Point point)
		{
			// The result is -1 when no tab contains the point, and the first matching tab wins.
			// Bounds are layout bounds that include TAB_TAP_MARGIN and ignore any translation.
			int tabIndex = -1;
			for (int index = 0; index < Tabs.Count; index++)
			{
				if (Tabs[index].Bounds.Contains(point))
				{
					tabIndex = index;
					break;
				}
			}

			return tabIndex;
		}

        /// <summary>
        /// Change tab surface opacity
        /// </summary>
        /// <param name="aOpacity">Tab's opacity.</param>
        public override void ChangeTabOpacity(double aOpacity)
		{
			for (int i = 0; i < Tabs.Count; i++)
			{
				var tab = Tabs[i];
				// The current tab gets aOpacity and every other tab gets the smaller of
				// UNFOCUS_ALPHA and aOpacity, so an opacity below UNFOCUS_ALPHA applies to all
				// tabs equally.
				tab.Opacity = ((i == CardIndex) ? aOpacity : System.Math.Min(UNFOCUS_ALPHA, aOpacity));
			}
		}

        /// <summary>
        /// Bounds setting
        /// </summary>
        /// <param name="width">View width.</param>
        /// <param name="height">View height.</param>
        /// <param name="init">true:Initialize page.</param>
        public override void InitializeLayout(double width, double height, bool init)
		{
            // Store view size
            mWidth = width;
            // The size is stored so SetCardIndexImplNoAnim can lay out again without being given
            // dimensions.
            mHeight = height;


            // Flick determination threshold
            FlickThreshold = (float)(width / 2.0);

            // Background image (See QX-SQ9 UIdesign.)
            // Kinetic motions adapting to display
            double scale = 1.1443661451339722;
			// The same formula as in InitCardIndexAnimated, so a finished swipe and a fresh layout
			// agree; height 560, width 320, five cards and index 2 give about -160.4.
			double desiredWidth = height * scale;
			double x;
			if (CardItems.Count > 1)
			{
				x = -((desiredWidth - width) / (CardItems.Count - 1)) * (double)CardIndex;
			}
			else
			{
				x = (width - desiredWidth) / (double)2.0;
			}

			Rectangle backgroundRect = new Rectangle(x, 0.0, desiredWidth, height);
			AbsoluteLayout.SetLayoutBounds(BackgroundView, backgroundRect);
			// The laid-out X now holds the final position, so the translation left by the
			// background swipe animation is cleared.
			BackgroundView.TranslationX = 0.0;

			InitializeTabLayout(width, height, init);

			if (init)
			{
				for (int i = 0; i < CardItems.Count; i++)
				{
					var card = CardItems[i];
					LayoutContents(card);
					// Only the current card's contents are shown, and only when
					// IsVisibleCardContent is true.
					card.SetElementVisibilities(i == (int)CardIndex && IsVisibleCardContent, false);
				}

				// Immediately update watch
				StopWatchMoveAnimationTimer();
				// Stopping the timer keeps the spring animation from moving the watch after it has
				// been placed directly.
				Rectangle watchRect = CardItems[1].WatchBounds;
				AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
				UpdateWatchPosition();
			}
		}

		/// <summary>
		/// Layout for tabs.
		/// </summary>
		private void InitializeTabLayout(double width, double height, bool init)
		{
            // Center Y position
			double centerY = height - 11 - ((TAB_HEIGHT - 11) / 2);

            // Variables for next height and width
			Rectangle tabRect = Rectangle.Zero;

            // Get tab position of current index
            double tabMargin = 15 * (width / 320.0);                // Margin 15dp
            // Adjacent tab rectangles are separated by this value minus two tap margins, so the
            // gap between titles is two margins plus the 14-wide edge; at width 320 that is 44
            // between titles and 24 between rectangles. centerY is midway between the top line at
            // height minus TAB_HEIGHT and the bottom line at height minus 11.
            double tabWidthAndMargin = (tabMargin * 2) + 14;		// 15dp+15dp+14dp(width of left/right edge)
			CardItem item = CardItems[(int)CardIndex];
			double tabWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
            double tabHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
            // The current tab is centred horizontally; width 320 and a 60-wide title give an
            // 80-wide rectangle at X 120.
            tabRect = new Rectangle((width - tabWidth) / 2, centerY - tabHeight / 2, tabWidth, tabHeight);
			Rectangle center = tabRect;

            // Position settings for current tab labels.
            DordarioLabel tab = Tabs[(int)CardIndex] as DordarioLabel;
			tab.TextColor = FOCUS_COLOR;
			tab.Opacity = 1;
			AbsoluteLayout.SetLayoutBounds(tab, tabRect);
			// Translations from a previous swipe are cleared here and on every other tab, edge and
			// line, so the layout bounds alone set the positions.
			tab.TranslationX = 0;

            // Position settings for left tab labels.
            for (int index = (int)CardIndex - 1; index >= 0; index--)
			{
                // Get info
				CardItem leftitem = CardItems[index];
				DordarioLabel lefttab = Tabs[index] as DordarioLabel;
				lefttab.TextColor = UNFOCUS_COLOR;
				lefttab.Opacity = UNFOCUS_ALPHA;

                // Calculate label width
                double filetabwidth = leftitem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                double filetabheight = leftitem.TabTitleHeight + TAB_TAP_MARGIN * 2;
				// Tabs to the left are placed from right to left, each ending 24 before the
				// previous rectangle at width 320; an 80-wide centre tab at X 120 followed by a
				// 40-wide title gives a 60-wide rectangle at X 36.
				tabRect = new Rectangle(tabRect.Left - (tabWidthAndMargin - TAB_TAP_MARGIN * 2) - filetabwidth,
                                        centerY - filetabheight / 2, 
                                        filetabwidth, filetabheight);

                // Update tab position for next loop
                AbsoluteLayout.SetLayoutBounds(lefttab, tabRect);
                lefttab.TranslationX = 0;
			}

            // Position settings for right tab labels.
            tabRect = center;
			for (int index = (int)CardIndex + 1; index < CardItems.Count; index++)
			{
                // Get info
                CardItem rightitem = CardItems[index];
				DordarioLabel righttab = Tabs[index] as DordarioLabel;
				righttab.TextColor = UNFOCUS_COLOR;
				righttab.Opacity = UNFOCUS_ALPHA;

                // Calculate label width
                double righttabwidth = rightitem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                double righttabheight = rightitem.TabTitleHeight + TAB_TAP_MARGIN * 2;
				// Tabs to the right are placed the same way, each starting one gap after the
				// previous rectangle's right side.
				tabRect = new Rectangle(tabRect.Right + (tabWidthAndMargin - TAB_TAP_MARGIN * 2), 
                                        centerY - righttabheight / 2,
                                        righttabwidth, righttabheight);

				// Update tab position for next loop
                AbsoluteLayout.SetLayoutBounds(righttab, tabRect);
                righttab.TranslationX = 0;
			}

			// Clickable area will be expanded
			center = new Rectangle(center.X + TAB_TAP_MARGIN, center.Y + TAB_TAP_MARGIN,
				center.Width - TAB_TAP_MARGIN * 2, center.Height - TAB_TAP_MARGIN * 2);

            // LeftEdge
            Rectangle leftEdgeRect = new Rectangle(center.X - (tabMargin + 14), height - TAB_HEIGHT, 14, 30);//14 : eachleftedgewidth
            // The left edge image ends tabMargin before the title; with a title at X 130 and
            // margin 15, it spans 101 to 115.
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeRect);
			TabLeftEdge.TranslationX = 0;

            // RightEdge
            Rectangle rightEdgeRect = new Rectangle(center.Right + tabMargin, leftEdgeRect.Y, 14, 30);
            // The right edge image starts tabMargin after the title's right side; for a title
            // ending at 190 it starts at 205.
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeRect);
			TabRightEdge.TranslationX = 0;

            // LeftBorder
            Rectangle leftBorderRect = new Rectangle(0, height - TAB_HEIGHT, 
                App.Model.Navigation.ContentsArea.Width / 2, 1); 
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftBorderRect);
			var leftBorderClippingLine = LeftBorder as ClippingLine;
			// The line is laid out over half the contents width, but its visible length is set to
			// the left edge's X, so it stops where the edge image begins.
			leftBorderClippingLine.LineWidth(leftEdgeRect.X);

            // RightBorder
            Rectangle rightBorderRect = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2,
                height - TAB_HEIGHT,
                App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightBorderRect);
			var rightBorderClippingLine = RightBorder as ClippingLine;
			// The visible length is the distance from the end of the right edge image to the
			// contents width.
			rightBorderClippingLine.LineWidth(App.Model.Navigation.ContentsArea.Width - rightEdgeRect.Right);

            // CenterBorder
            Rectangle centerBorderRect = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerBorderRect);
			CenterBorder.TranslationX = center.X - tabMargin;
			var centerBorderClippingLine = CenterBorder as ClippingLine;
			// The centre line is moved by translation to tabMargin before the title and drawn two
			// margins wider than the title, so it spans the two edges; in the example above it
			// runs from 115 to 205.
			centerBorderClippingLine.LineWidth(center.Width + tabMargin * 2);
        }
    }
}
