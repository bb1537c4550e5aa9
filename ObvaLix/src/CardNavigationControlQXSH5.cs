/*
 * Lays out and animates a row of tab titles along the bottom of a card navigator, together with
 * the border lines and edge images that frame the focused tab, a panning background, and a watch
 * view that moves between per-card positions. CreateTabs builds one label per card item in the
 * same order, so Tabs[i] pairs with CardItems[i]. InitializeLayout and InitializeTabLayout place
 * everything at rest for the current CardIndex. InitCardIndexAnimated records start and end
 * geometry and registers swipe animations that slide the tabs, borders and background toward the
 * next card. The watch view is driven separately by a timer and a spring, and mCardAnimationName
 * tracks the running page show or hide animation so it can be aborted before another one starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
   public class CardNavigationControlQXSH5 : CardNavigationControl
    {
        /// <summary>
        /// Padding added on every side of a tab's text to form its layout rectangle, which is also
        /// its touch area in FindTab; it is subtracted again wherever only the text extent is
        /// needed.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;

        /// <summary>
        /// One label per card, filled in CreateTabs in CardItems order; every index into this list
        /// is a card index.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// Horizontal shift that slides the whole tab row so the next tab's center lands where the
        /// previous tab's center was; it is negative when moving to a tab on the right.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// Each entry is a framing view, its geometry at the start of a swipe and its geometry once
        /// the next tab is centered; animation4 interpolates between the two.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        /// <summary>
        /// Fires the watch animation step on each Elapsed event; it is replaced on every start and
        /// set to null on stop.
        /// </summary>
        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        /// <summary>
        /// The watch's spring-driven move, which is advanced from the timer rather than by the
        /// swipe animations.
        /// </summary>
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day in milliseconds when the watch animation started; it is used to work out how
        /// many 60-per-second spring steps are due.
        /// </summary>
        private double mWatchAnimationTime;
        /// <summary>
        /// Number of spring steps already applied since the watch animation started.
        /// </summary>
        private int mWatchAnimationCount;


        /// <summary>
        /// Size from the last InitializeLayout call, kept so that SetCardIndexImplNoAnim can lay
        /// out again at the same size.
        /// </summary>
        private double mWidth;
        private double mHeight;

        public CardNavigationControlQXSH5(
          ObvaLix.GarrezoAppPage owner,
          IWatchProvider watchProvider,
          string backgroundImage, IList<CardItem> cardItems,
          uint defaultItemIndex = 0)
          : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        { }

        /// <summary>
        /// Children are added in this order: the three border lines, the two edge images, then the
        /// tab labels, so the labels are drawn above the borders.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new CardNavigationControl.ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };

            Children.Add(LeftBorder);

            RightBorder = new CardNavigationControl.ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
                LineAlignment = CardNavigationControl.ClippingLine.Alignment.Left
            };

            Children.Add(RightBorder);

            CenterBorder = new CardNavigationControl.ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false,
            };

            Children.Add(CenterBorder);

            // Edge images that bracket the focused tab's title; InitializeTabLayout sizes them 14
            // wide and 30 tall.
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

            var num = 0;

            foreach (var cardItem in CardItems)
            {
                // An empty title throws, because a title's measured width drives all tab spacing.
                if (string.IsNullOrEmpty(cardItem.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }

                // The AutomationId uses the running card index, for example ATLabel_Tab0 for the
                // first card.
                var label = new DordarioLabel()
                {
                    AutomationId = string.Format("ATLabel_Tab{0}", num),
                    BackgroundColor = Color.Transparent,
                    Text = cardItem.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,

                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE,
                };

                num++;
                // The measured width and the font size, used as the height, are stored on the card
                // so that the layout code can size tabs without measuring again.
                cardItem.TabTitleWidth = MeasureLabelWidth(label);
                cardItem.TabTitleHeight = label.FontSize;
                Children.Add(label);
                Tabs.Add(label);
            }
        }

        /// <summary>
        /// Prepares a swipe from aPrevCardIndex to aCardIndex: it takes the current geometry as the
        /// starting point, computes where each element must end up, and registers swipe animations
        /// for the tabs, borders and background. The watch and the previous card's hide animation
        /// run alongside them.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            var prevCard = CardItems[(int)aPrevCardIndex];
            var nextCard = CardItems[(int)aCardIndex];
            if (!aNotAnimate)
            {
                // A page animation that is still running is aborted first, so that its completion
                // callback cannot act on cards during this transition.
                if (mCardAnimationName != null)
                {
                    DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                nextCard.SetElementVisibilities(false, false);
            }
            
            // Both cards are disabled for the duration of the transition; the next card is enabled
            // again by SetCardIndexImplNoAnim.
            prevCard.OnDisappearingStarted(false);
            DORDARIO_Lib.Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex);

            ClockUpdater.UpdateClocks();

            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);

            var prevTab = Tabs[(int)aPrevCardIndex];
            
            var nextTab = Tabs[(int)aCardIndex];

            var prevRect = prevTab.Bounds;
            var nextRect = nextTab.Bounds;

            // Example: if the previous tab's center is at 160 and the next tab's center is at 220,
            // mTabDx is -60, so the row slides 60 to the left.
            mTabDx = -(nextRect.Center.X - prevRect.Center.X);

            // This is where the next tab will sit once the row has slid; removing the tap margin
            // gives its text rectangle, the counterpart of centerTabRect in InitializeTabLayout.
            var baseNextRect = nextTab.Bounds.Offset(mTabDx, 0);
            var bounds = new Rectangle(baseNextRect.X + TAB_TAP_MARGIN, baseNextRect.Y + TAB_TAP_MARGIN, baseNextRect.Width - TAB_TAP_MARGIN * 2, baseNextRect.Height - TAB_TAP_MARGIN * 2);

            // The gap between the text and the framing edges scales with the content width: 15 at
            // a width of 320 and 30 at a width of 640.
            var interval = 15 * (App.Model.Navigation.ContentsArea.Width / 320d);

            // The x1 to x5 values are the end geometries and mirror InitializeTabLayout. x1 is the
            // left line up to the left edge image, x2 is the right line from the right edge image,
            // x3 and x4 are the edge images placed interval plus 14 and interval beyond the text,
            // and x5 is the lower center line that spans the text plus interval on each side.
            var x1 = new Rectangle(0, Height - TAB_HEIGHT, bounds.X - (interval + 14), 1);
            var x2 = new Rectangle(bounds.Right + (interval + 14), x1.Y, Width - (bounds.Right + (interval + 14)), 1);

            var x3 = new Rectangle(bounds.X - (interval + 14), x2.Y, 14, 30);
            var x4 = new Rectangle(bounds.Right + interval, x3.Y, 14, 30);

            var x5 = new Rectangle(bounds.X - interval, Height - 11, bounds.Width + interval * 2, 1);

            // The xn values are the start geometries taken from the current bounds. Setting X and
            // then Right makes each line span exactly the gap between the screen edge or edge
            // image and the next element.
            var xn1 = LeftBorder.Bounds;
            xn1.X = 0;
            xn1.Right = TabLeftEdge.Bounds.X;
            var xn2 = RightBorder.Bounds;
            xn2.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            xn2.Right = App.Model.Navigation.ContentsArea.Width;
            var xn3 = TabLeftEdge.Bounds;
            var xn4 = TabRightEdge.Bounds;
            var xn5 = CenterBorder.Bounds;
            xn5.X = TabLeftEdge.Bounds.Right;
            xn5.Right = TabRightEdge.Bounds.X;

            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                Tuple.Create<View, Rectangle, Rectangle>(LeftBorder,  xn1, x1),
                Tuple.Create<View, Rectangle, Rectangle>(RightBorder,  xn2, x2),
                Tuple.Create<View, Rectangle, Rectangle>(TabLeftEdge,  xn3, x3),
                Tuple.Create<View, Rectangle, Rectangle>(TabRightEdge,  xn4, x4),
                Tuple.Create<View, Rectangle, Rectangle>(CenterBorder,  xn5, x5),
            };

            // The watch's layout bounds are pinned to card 1's watch rectangle, and each position
            // is expressed as a translation from there, the same origin that UpdateWatchPosition
            // and InitializeLayout use.
            var watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

            // Full displacement of the watch from the previous card's position to the next card's
            // position.
            var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

            mSpring = new Spring(0.06, 0.5, 0, 0);

            mWatchAnimation = new CardAnimation(0.0, 400d / SwipeAnimDuration, (System.Action<double>)(p =>
            {
                // Steps the spring once per due 1/60 s frame so that its motion does not depend on
                // how often the timer fires. Example: 50 ms after the start, animZTh is 3, so with
                // a count of 1 two more steps run. The offset added to the spring output makes its
                // zero point equal the previous card's watch position.
                var currentTime = System.DateTime.Now;
                var animZTh = (currentTime.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60d / 1000d;
                var updateCount = animZTh - mWatchAnimationCount;
                for (var i = 0; i < updateCount; ++i)
                {
                    var value = mSpring.Move(watchDx * p, watchDy * p);
                    WatchView.TranslationX = value.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = value.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                    ++mWatchAnimationCount;
                }
            }), 0.0, 1.0, Easing.Linear,
               (System.Action)(() =>
               {
                   // The start callback records the start time and counts the first spring step,
                   // which is taken at zero displacement so that the watch begins at the previous
                   // card's position.
                   var currentTime = System.DateTime.Now;
                   mWatchAnimationTime = currentTime.TimeOfDay.TotalMilliseconds;
                   mWatchAnimationCount = 1;
                   var value = mSpring.Move(0f, 0f);
                   WatchView.TranslationX = value.X + (prevCard.WatchBounds.X - watchRect.X);
                   WatchView.TranslationY = value.Y + (prevCard.WatchBounds.Y - watchRect.Y);
               }),
               (System.Action)(() =>
                {
                    // The final callback pulls the spring toward the full displacement so that the
                    // watch settles at the next card's position.
                    var value = mSpring.Move(watchDx, watchDy);
                    WatchView.TranslationX = value.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = value.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                }), true
            );

            // Restarts the timer that advances mWatchAnimation to TransitionAnimPosition on each
            // tick.
            StartWatchMoveAnimationTimer();

            // The background is the content height multiplied by this fixed ratio in width, and it
            // pans in equal steps per card. Example: with a height of 300 and a width of 320, w is
            // about 343.3; with 3 cards each step is about 11.65, so card 2 sits at about -23.3. A
            // single card is centered instead.
            var ratio = 1.1443661451339722;
            var w = Owner.Navigation.ContentsArea.Height * ratio;

            double x = 0;

            if (CardItems.Count > 1)
            {
                x = -((w - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                x = (Owner.Navigation.ContentsArea.Width - w) / 2;
            }

            // The difference is taken from the background's current layout X, so the translation
            // lands it on the pan position that InitializeLayout later sets as bounds with the
            // translation reset to 0.
            var targetDx = x - BackgroundView.X;

            CardAnimation animation1 = new CardAnimation(0.0, 400d / SwipeAnimDuration, (System.Action<double>)(p =>
            {
                BackgroundView.TranslationX = p;
            }), 0.0, targetDx, Easing.CubicOut, (System.Action)null, (System.Action)null, false);

            AddSwipeCardAnimation(animation1);

            CardAnimation animation2 = new CardAnimation(0.0, 400d / SwipeAnimDuration, (System.Action<double>)(p =>
            {
                foreach (var tab in Tabs)
                {
                    tab.TranslationX = p;
                }
            }), 0.0, mTabDx, Easing.CubicInOut, (System.Action)null, (System.Action)null, false);

            AddSwipeCardAnimation(animation2);

            CardAnimation animation3 = new CardAnimation(0.0, 400d / SwipeAnimDuration, (System.Action<double>)(p =>
            {
                // Fades the focus across the tabs: the next tab rises 0.6 above UNFOCUS_ALPHA
                // while the previous tab falls from 1.0 to 0.4.
                nextTab.Opacity = UNFOCUS_ALPHA + p;
                prevTab.Opacity = 1.0 - p;
            }), 0.0, 0.6, null, (System.Action)null, (System.Action)null, false);

            AddSwipeCardAnimation(animation3);

            CardAnimation animation4 = new CardAnimation(0.0, 400d / SwipeAnimDuration, (System.Action<double>)(p =>
            {
                // Interpolates each framing element from start to end geometry. The side lines
                // only change their clipped width, the center line both moves and changes width,
                // and the edge images only translate by the change in X.
                foreach(var item in mBorderElements)
                {
                    var w1 = item.Item3.X - item.Item2.X;
                    var w2 = item.Item3.Width - item.Item2.Width;
                    var line = item.Item1 as ClippingLine;
                    if (line != null)
                    {
                        if (item.Item1 == CenterBorder)
                        {
                            line.TranslationX = item.Item2.X + w1 * p;
                            line.LineWidth(item.Item2.Width + w2 * p);
                        }
                        else
                        {
                            line.LineWidth(item.Item2.Width + w2 * p);
                        }
                    }
                    else
                    {
                        item.Item1.TranslationX = w1 * p;
                    }
                }
            }), 0.0, 1.0, Easing.Linear, (System.Action)null, (System.Action)null, true);

            AddSwipeCardAnimation(animation4);

            // When animated, the previous card runs its hide animation over PageHideAnimDuration,
            // and its completion tells it that disappearing has finished and clears the tracked
            // animation name. Without animation, only the next card's visibility is set.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);
                var prevPageHide = prevCard.PageHideAnimDuration;

                var anim = new Animation();
                anim.Add(0, 1,
                         new Animation((p) =>
                         {
                             prevCard.AnimatePageCard(p);
                         }, 0, 1, Easing.Linear, () =>
                         {
                             prevCard.OnTransitionAnimationFinished(false);
                             DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex);
                             prevCard.SetElementVisibilities(false, false);
                             prevCard.OnDisappearingFinished();
                             DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex);

                             mCardAnimationName = null;
                         }));

                mCardAnimationName = Owner.StartAnimation(anim, prevPageHide);
            }
            else
            {
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }
       
        /// <summary>
        /// Stopping first ensures that only one timer drives the watch animation at a time.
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
        /// Snaps the watch to the current card's position as a translation from card 1's watch
        /// rectangle, the origin on which the layout bounds are pinned.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            var origin = CardItems[1].WatchBounds;
            var watchRect = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = watchRect.X - origin.X;
            WatchView.TranslationY = watchRect.Y - origin.Y;
        }

        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// When the aborted animation is the tracked page animation, the card at the current index
        /// is told that its transition has finished; all other names go to the base class.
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

        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // A running page animation is aborted first, so that only one page show or hide
            // callback is ever pending.
            if (mCardAnimationName != null)
            {
                DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }
            // Clamps the index to the last card. Example: with 3 cards, an index of 7 becomes 2.
            var newIndex = Math.Max(0, Math.Min(index, (uint)(CardItems.Count - 1)));

            var prevIndex = CardIndex;

            CardIndex = newIndex;

            // A forced change lays everything out again immediately with init set to true and
            // completes the appearing callbacks without animating. The other two branches play the
            // next card's show animation over PageShowAnimDuration and finish in its completion
            // callback.
            if (force)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevIndex];
                if (CardIndex != prevIndex)
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);

                InitializeLayout(mWidth, mHeight, true);

                nextCard.OnAppearingFinished();

                // The clock updater is started only if it is not already running, so the clocks
                // are refreshed once rather than restarted.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // When the index is unchanged, the card to hide is taken from PrevCardIndex rather
                // than from the index just replaced.
                if (CardIndex == prevIndex)
                {
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)PrevCardIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex);

                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    var animDuration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var anim = new Animation();
                    anim.Add(0, 1,
                        new Animation((p) =>
                        {
                            nextCard.AnimatePageCard(p);
                        }, 0, 1, Easing.Linear, () =>
                        {
                                // After the show animation, the layout is refreshed with init set
                                // to false, so card contents and the watch's base bounds are not
                                // laid out again.
                                InitializeLayout(mWidth, mHeight, false);
                                DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                                nextCard.OnTransitionAnimationFinished(true);
                                DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                                nextCard.OnAppearingFinished();
                                mCardAnimationName = null;

                                if (!ClockUpdater.IsRunning)
                                {
                                    ClockUpdater.UpdateClocks();
                                    ClockUpdater.Start();
                                }

                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(anim, animDuration);
                }
                else
                {
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)prevIndex];

                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    DORDARIO_Lib.Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex);

                    InitTransitionAnimations(CardIndex, prevIndex, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);
                    // On a real index change the watch is moved to the new card's position at
                    // once, since no swipe has moved it.
                    UpdateWatchPosition();

                    var animDuration = nextCard.PageShowAnimDuration;

                    ClockUpdater.UpdateClocks();

                    var anim = new Animation();
                    anim.Add(0, 1,
                        new Animation((p) =>
                        {
                            nextCard.AnimatePageCard(p);
                        }, 0, 1, Easing.Linear, () =>
                        {
                            InitializeLayout(mWidth, mHeight, false);
                            DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex);
                            nextCard.OnTransitionAnimationFinished(true);
                            DORDARIO_Lib.Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex);
                            nextCard.OnAppearingFinished();
                            mCardAnimationName = null;

                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        })
                    );
                    mCardAnimationName = Owner.StartAnimation(anim, animDuration);
                }
            }
        }
        
        /// <summary>
        /// Returns the index of the first tab whose padded rectangle contains the point, or -1 if
        /// no tab contains it; the hit area includes TAB_TAP_MARGIN on each side of the text.
        /// </summary>
        protected override int FindTab(Point point)
        {
            var tab = -1;

            for (var i = 0; i < Tabs.Count; ++i)
            {
                if (Tabs[i].Bounds.Contains(point))
                {
                    tab = i;
                    break;
                }
            }

            return tab;
        }

        /// <summary>
        /// The current tab takes the given opacity, and the other tabs take it capped at
        /// UNFOCUS_ALPHA, so they are never brighter than an unfocused tab.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (var i = 0; i < Tabs.Count; ++i)
            {
                var tab = Tabs[i];


                if (i == CardIndex)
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
        /// Sets the at-rest layout for the current card. The init flag additionally lays out every
        /// card's contents, shows only the current card, and stops the watch timer and resets the
        /// watch to its base position.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            // A flick must travel half the width to count.
            FlickThreshold = (float)width / 2;

            var ratio = 1.1443661451339722;
            var w = height * ratio;

            double x;

            if (CardItems.Count > 1)
            {
                x = -((w - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                x = (width - w) / 2;
            }

            var bkgBounds = new Rectangle(x, 0, w, height);
            // The translation left by a swipe animation is cleared, because the new bounds already
            // include the pan.
            BackgroundView.TranslationX = 0;

            AbsoluteLayout.SetLayoutBounds(BackgroundView, bkgBounds);

            InitializeTabLayout(width, height, init);

            if (init)
            {

                for (var i = 0; i < CardItems.Count; ++i)
                {
                    var card = CardItems[i];
                    LayoutContents(card);
                    card.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }

                StopWatchMoveAnimationTimer();
                var watchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
                WatchView.TranslationX = 0;
                WatchView.TranslationY = 0;
            }
        }

        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical center of the tab band, halfway between the top line at height minus
            // TAB_HEIGHT and the center line at height minus 11.
            var y = height - (11 + (TAB_HEIGHT - 11d) / 2);

            var centerTabRect = Rectangle.Zero;

            var card = CardItems[(int)CardIndex];

            var wt = card.TabTitleWidth + TAB_TAP_MARGIN * 2;
            var ht = card.TabTitleHeight + TAB_TAP_MARGIN * 2;

            // The focused tab is centered horizontally; the tabs before it are then chained to the
            // left and the tabs after it to the right.
            var baseCenterTab = new Rectangle((width - wt) / 2, y - ht / 2, wt, ht);

            centerTabRect = baseCenterTab;
            var interval = 15 * (width / 320d);
            // Example: at a width of 320, interval is 15 and horizontalSpace is 44; padded
            // rectangles are placed 24 apart, so the gap between the texts of neighboring tabs is
            // 44.
            var horizontalSpace = interval * 2 + 14;

            {
                var control = Tabs[(int)CardIndex] as DordarioLabel;
                control.TextColor = FOCUS_COLOR;
                control.Opacity = 1.0;
                AbsoluteLayout.SetLayoutBounds(control, baseCenterTab);
                control.TranslationX = 0;
            }

            for (var i = (int)CardIndex - 1; i >= 0; --i)
            {
                var prevCard = CardItems[i];
                var prevControl = Tabs[i] as DordarioLabel;
                prevControl.TextColor = UNFOCUS_COLOR;
                prevControl.Opacity = UNFOCUS_ALPHA;

                wt = prevCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
                ht = prevCard.TabTitleHeight + TAB_TAP_MARGIN * 2;

                baseCenterTab = new Rectangle(baseCenterTab.Left - (horizontalSpace - TAB_TAP_MARGIN * 2) - wt, y - ht / 2, wt, ht);
                AbsoluteLayout.SetLayoutBounds(prevControl, baseCenterTab);
                prevControl.TranslationX = 0;
            }

            // The right-hand chain starts again from the focused tab's rectangle.
            baseCenterTab = centerTabRect;

            for (var i = (int)CardIndex + 1; i < CardItems.Count; ++i)
            {
                var nextCard = CardItems[i];
                var nextControl = Tabs[i] as DordarioLabel;
                nextControl.TextColor = UNFOCUS_COLOR;
                nextControl.Opacity = UNFOCUS_ALPHA;

                wt = nextCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
                ht = nextCard.TabTitleHeight + TAB_TAP_MARGIN * 2;

                baseCenterTab = new Rectangle(baseCenterTab.Right + (horizontalSpace - TAB_TAP_MARGIN * 2), y - ht / 2, wt, ht);
                AbsoluteLayout.SetLayoutBounds(nextControl, baseCenterTab);
                nextControl.TranslationX = 0;
            }

            // The padded rectangle is shrunk back to the text extent so that the framing elements
            // can be measured from the text.
            centerTabRect = new Rectangle(centerTabRect.X + TAB_TAP_MARGIN, centerTabRect.Y + TAB_TAP_MARGIN,
                                          centerTabRect.Width - TAB_TAP_MARGIN * 2, centerTabRect.Height - TAB_TAP_MARGIN * 2);

            // The left edge image ends interval before the text, and the right edge image starts
            // interval after it.
            var tabLeftEdgeRect = new Rectangle(centerTabRect.X - (interval + 14), height - TAB_HEIGHT, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, tabLeftEdgeRect);
            TabLeftEdge.TranslationX = 0;

            var tabRightEdgeRect = new Rectangle(centerTabRect.Right + interval, tabLeftEdgeRect.Y, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, tabRightEdgeRect);
            TabRightEdge.TranslationX = 0;

            // Both side lines are laid out at half the content width and then clipped with
            // LineWidth, so the visible lines stop at the edge images.
            var leftBorderRect = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftBorderRect);
            var leftBorderView = LeftBorder as CardNavigationControl.ClippingLine;
            leftBorderView.LineWidth(tabLeftEdgeRect.X);

            var rightBorderRect = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightBorderRect);
            var rightBorderView = RightBorder as CardNavigationControl.ClippingLine;
            rightBorderView.LineWidth(App.Model.Navigation.ContentsArea.Width - tabRightEdgeRect.Right);

            var centerBorderRect = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerBorderRect);
            // The center line spans the full width but is shifted and clipped, so it runs from the
            // right side of the left edge image to the left side of the right edge image.
            CenterBorder.TranslationX = centerTabRect.X - interval;
            var centerBorderView = CenterBorder as CardNavigationControl.ClippingLine;
            centerBorderView.LineWidth(centerTabRect.Width + interval * 2);
        }
    }
   }
