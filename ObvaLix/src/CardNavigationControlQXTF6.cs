/*
 * Lays out and animates a navigation strip of text tabs, one per card, over a wide background and
 * a watch view. CreateTabs builds the labels and border pieces once. InitializeLayout and
 * InitializeTabLayout then place the background, tabs, edge images and lines around the active
 * card, and remember the size in mWidth and mHeight for later relayouts. InitCardIndexAnimated
 * prepares a swipe by computing start and end rectangles and registering background, tab, fade and
 * border animations, plus a spring watch move stepped by the timer from
 * StartWatchMoveAnimationTimer. SetCardIndexImplNoAnim clamps the index and either relays out at
 * once or plays the next card's page-show animation and relays out when it ends, with
 * mCardAnimationName naming that running animation so it can be aborted or matched in
 * OnAnimationAborted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORDARIO_Lib;
using Xamarin.Forms;
namespace ObvaLix
{
    /// <summary>
    /// Tabs are kept in the same order as CardItems, so an index into one is an index into the
    /// other throughout this class.
    /// </summary>
    internal class CardNavigationControlQXTF6 : CardNavigationControl
    {
        /// <summary>
        /// Tab labels in CardItems order, filled once by CreateTabs and looked up by card index
        /// everywhere else.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();
        /// <summary>
        /// Padding added on each side of a title's measured size to form its tap rectangle; the
        /// highlight rectangles take it off again to get back to the text box.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10.0;
        /// <summary>
        /// Horizontal shift that carries the next tab's center onto the previous tab's center
        /// during a swipe; it is negative when moving to a tab on the right.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// One entry per border element: the view, its rectangle at the start of the swipe and its
        /// rectangle at the end, read by the border animation callback.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;
        /// <summary>
        /// Timer whose ticks step mWatchAnimation; it is replaced on each start and cleared on
        /// stop.
        /// </summary>
        private AnimationTimer mAnimationTimer;
        private Spring mSpring;
        /// <summary>
        /// Spring-driven watch move built for each swipe; it stays null until the first
        /// InitCardIndexAnimated.
        /// </summary>
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Milliseconds since midnight when the watch animation started, used to count elapsed 60
        /// Hz frames.
        /// </summary>
        private double mWatchAnimationTime;
        /// <summary>
        /// Number of spring steps already taken in the current watch animation; it is set to 1
        /// after the start callback's step.
        /// </summary>
        private int mWatchAnimationCount;
        /// <summary>
        /// Last size given to InitializeLayout, reused by SetCardIndexImplNoAnim when it relays
        /// out.
        /// </summary>
        private double mWidth;
        private double mHeight;
        public CardNavigationControlQXTF6(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0) 
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }
        /// <summary>
        /// Builds the fixed border pieces and then one label per card, adding each to Children;
        /// each card's title size is measured here and stored on the card for later layout.
        /// </summary>
        protected override void CreateTabs()
        {
            // All three lines share a color and take input; only RightBorder sets LineAlignment to
            // Left.
            LeftBorder = new ClippingLine
            {
                LineColor = Color.FromHex(  "#757b87"),
                InputTransparent = false,
            };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine
            {
                LineColor = Color.FromHex(  "#757b87"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left,
            };
            Children.Add(RightBorder);
            CenterBorder = new ClippingLine
            {
                LineColor = Color.FromHex(  "#757b87"),
                InputTransparent = false,
            };
            Children.Add(CenterBorder);
            TabLeftEdge = new BraroVex.DordarioImage() { Source = "cmn_naviline_left" };
            Children.Add(TabLeftEdge);
            TabRightEdge = new BraroVex.DordarioImage() { Source = "cmn_naviline_right" };
            Children.Add(TabRightEdge);
            // Counter that numbers the AutomationId values ATLabel_Tab0, ATLabel_Tab1 and so on in
            // card order.
            var i = 0;
            
            foreach (var cardItem in CardItems)
            {
                // An empty or null title throws ArgumentException before that card's label is
                // added, leaving the tabs of earlier cards already in Children.
                if (string.IsNullOrEmpty(cardItem.TabTitle))
                    throw new ArgumentException("Tab title must not be empty");
                
                var tab = new BraroVex.DordarioLabel
                {
                    AutomationId = string.Format("ATLabel_Tab{0}", i++),
                    BackgroundColor = Color.Transparent, 
                    Text = cardItem.TabTitle,
                    DesignFont = BraroVex.DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE
                };

                    
                // The measured width and the font size serve as the title's box;
                // InitializeTabLayout adds TAB_TAP_MARGIN to both to size the tap rectangle.
                cardItem.TabTitleWidth = MeasureLabelWidth(tab);
                cardItem.TabTitleHeight = tab.FontSize;
                Children.Add(tab);
                Tabs.Add(tab);
            }
        }
        /// <summary>
        /// Sets up a swipe from aPrevCardIndex to aCardIndex. It computes where the tabs, border
        /// pieces, background and watch start and end, registers their animations through
        /// AddSwipeCardAnimation, and when animating also plays the previous card's page-hide
        /// animation.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate )
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            var prevCard = CardItems[(int) aPrevCardIndex];
            var nextCard = CardItems[(int) aCardIndex];

            if (!aNotAnimate)
            {
                // Any card animation still running under mCardAnimationName is aborted and
                // forgotten before a new one is started and its name stored.
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                // The incoming card stays hidden while the swipe plays.
                nextCard.SetElementVisibilities(false, false);
            }
            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):"  + aPrevCardIndex);
            ClockUpdater.UpdateClocks();

            nextCard.SetElementEnabled(false); // 進む方と戻る方でどちらに回転しているかわかるように。
            prevCard.SetElementEnabled(false);

            // アニメーションなし、アニメーションありで処理を変える
            var prevTab = Tabs[(int)aPrevCardIndex];
            var nextTab = Tabs[(int)aCardIndex];

            // 左右のタブの空白部分の中心が一致するようにスタート位置を調整する
            var prevTabBounds=((VisualElement)prevTab).Bounds;
            var nextTabBounds=((VisualElement)nextTab).Bounds;
            // Example: a previous tab centered at 160 and a next tab at 260 give mTabDx = -100, so
            // every tab slides 100 left and the next tab lands where the previous one was.
            mTabDx = -(nextTabBounds.Center.X - prevTabBounds.Center.X);

            // アニメーション後の位置をずらす
            var nextTabPostBounds=((VisualElement)nextTab).Bounds.Offset(mTabDx, 0);
            // Removing TAB_TAP_MARGIN on each side turns the shifted tap rectangle back into the
            // text box that the edge images and center line frame.
            var nextTabHighlightBounds=new Rectangle(nextTabPostBounds.X + TAB_TAP_MARGIN, nextTabPostBounds.Y + TAB_TAP_MARGIN,
                                                     nextTabPostBounds.Width - TAB_TAP_MARGIN * 2,
                                                     nextTabPostBounds.Height - TAB_TAP_MARGIN * 2);
            // Gap between the title and each edge image: 15 at a content width of 320, scaled in
            // proportion.
            var lineMargin = 15 * (App.Model.Navigation.ContentsArea.Width / 320.0);

            // End rectangles (suffix 0): the left line runs up to the left edge image, the right
            // line runs from past the right edge image to the full width, the edge images are 14
            // by 30 beside the title, and the center line spans between the edge images 11 above
            // the bottom.
            var leftBorderBounds0 = new Rectangle(0, Height - TAB_HEIGHT , nextTabHighlightBounds.X - (lineMargin + 14.0), 1);
            var rightBorderBounds0 = new Rectangle(nextTabHighlightBounds.Right + (lineMargin + 14.0), leftBorderBounds0.Y,
                                                   Width - (nextTabHighlightBounds.Right + (lineMargin + 14.0)), 1);
            var leftEdgeBounds0 = new Rectangle(nextTabHighlightBounds.X - (lineMargin + 14.0), rightBorderBounds0.Y, 14, 30);
            var rightEdgeBounds0 = new Rectangle(nextTabHighlightBounds.Right + (lineMargin), leftEdgeBounds0.Y, 14, 30);
            var centerBorderBounds0 = new Rectangle(nextTabHighlightBounds.X - (lineMargin), Height - 11, nextTabHighlightBounds.Width + (lineMargin * 2), 1);

            // アニメーション前の画面外の位置
            var leftBorderBounds1 = ((VisualElement)LeftBorder).Bounds;
            // Start rectangles (suffix 1) come from the current layout, with the lines cut to end
            // at the current edge images so the stretch or shrink begins from the current frame.
            leftBorderBounds1.X = 0;
            leftBorderBounds1.Right = ((VisualElement) TabLeftEdge).Bounds.X;  // 中央部分を狭くしておく
            var rightBorderBounds1 = ((VisualElement)RightBorder).Bounds;  // 中央部分を狭くしておく
            rightBorderBounds1.X = ((VisualElement)TabRightEdge).Bounds.X + ((VisualElement)TabRightEdge).Bounds.Width;
            rightBorderBounds1.Right = App.Model.Navigation.ContentsArea.Width;
            var leftEdgeBounds1 = ((VisualElement)TabLeftEdge).Bounds;
            var rightEdgeBounds1 = ((VisualElement)TabRightEdge).Bounds;
            var centerBorderBounds1 = ((VisualElement)CenterBorder).Bounds;  // 中央部分を狭くしておく
            centerBorderBounds1.X = ((VisualElement) TabLeftEdge).Bounds.Right;  // 中央部分を狭くしておく
            centerBorderBounds1.Right = ((VisualElement) TabRightEdge).Bounds.X;  // 中央部分を狭くしておく

            // Item2 is the start rectangle and Item3 the end rectangle; the border animation
            // interpolates between them.
            mBorderElements = new[]
            {
                new Tuple<View, Rectangle, Rectangle>(LeftBorder, leftBorderBounds1, leftBorderBounds0),
                new Tuple<View, Rectangle, Rectangle>(RightBorder, rightBorderBounds1, rightBorderBounds0),
                new Tuple<View, Rectangle, Rectangle>(TabLeftEdge, leftEdgeBounds1, leftEdgeBounds0),
                new Tuple<View, Rectangle, Rectangle>(TabRightEdge, rightEdgeBounds1, rightEdgeBounds0),
                new Tuple<View, Rectangle, Rectangle>(CenterBorder, centerBorderBounds1, centerBorderBounds0),
            };

            // ウォッチの移動アニメーション
            var watchRect = CardItems[1].WatchBounds;
            // WatchView is laid out at card 1's watch bounds, and each card's position is reached
            // by translation from there, as in UpdateWatchPosition and InitializeLayout.
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

            // Displacement of the watch from the previous card's bounds to the next card's.
            var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            mSpring = new Spring(0.06, 0.5);
            // The progress callback steps mSpring toward the displacement scaled by progress. The
            // start callback resets the timing and places the watch at the previous card, and the
            // end callback steps once toward the full displacement.
            mWatchAnimation = new CardAnimation(0, 400 / SwipeAnimDuration,
                                                progress =>
                                                {
                                                    var currentTime = DateTime.Now;
                                                    // Frames at 60 per second since the start; the loop
                                                    // takes one spring step for each frame not yet
                                                    // taken. Example: 50 ms after start gives newCount
                                                    // 3, and with mWatchAnimationCount at 1 the loop
                                                    // runs twice and leaves the count at 3, so stepping
                                                    // follows elapsed time rather than how often the
                                                    // callback runs.
                                                    var newCount = (currentTime.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60.0 / 1000.0;
                                                    var count = newCount - mWatchAnimationCount;
                                                    for (int i = 0; i < count; i++)
                                                    {
                                                        var dist = mSpring.Move(watchDx * progress, watchDy * progress);
                                                        // Spring output is relative to the previous card, so
                                                        // the previous card's offset from card 1 is added to
                                                        // get the translation from WatchView's layout
                                                        // position.
                                                        WatchView.TranslationX = dist.X + (prevCard.WatchBounds.X - watchRect.X);
                                                        WatchView.TranslationY = dist.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                                                        mWatchAnimationCount++;
                                                    }
                                                }, 
                                                0, 1, Easing.Linear,
                                                () =>
                                                        {
                                                            // Records the start time and counts this step as the
                                                            // first, so the progress callback's frame count
                                                            // begins from here.
                                                            var currentTime = DateTime.Now;
                                                            mWatchAnimationTime = currentTime.TimeOfDay.TotalMilliseconds;
                                                            mWatchAnimationCount = 1;

                                                            var dist = mSpring.Move(0, 0);
                                                            WatchView.TranslationX = dist.X + (prevCard.WatchBounds.X - watchRect.X);
                                                            WatchView.TranslationY = dist.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                                                        },
                                                () =>
                                                        {
                                                            // One final step toward the full displacement when
                                                            // the animation ends.
                                                            var dist = mSpring.Move(watchDx, watchDy);
                                                            WatchView.TranslationX = dist.X + (prevCard.WatchBounds.X - watchRect.X);
                                                            WatchView.TranslationY = dist.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                                                        },
                                                true);
            // The timer's ticks call mWatchAnimation.Animate with TransitionAnimPosition, which
            // drives the callbacks above.
            StartWatchMoveAnimationTimer();

            // 背景の移動アニメーション
            var backgroundMargin = 15 * (Owner.Navigation.ContentsArea.Width / 320.0);
            // The background's width is its height times this factor, the same constant
            // InitializeLayout uses, so the target computed here matches where InitializeLayout
            // places it.
            var backgroundScale = 1.1443661451339722;
            var backgroundScaleH = (Owner.Navigation.ContentsArea.Height) * backgroundScale;
            double targetBackgroundX;
            if (CardItems.Count > 1)
            {
                // The background pans in equal steps, so card 0 shows its left edge and the last
                // card its right edge. Example: width 320 and height 500 give a scaled width of
                // about 572.18; with 3 cards each step is about 126.09, and card 2 sits at about
                // -252.18, whose right edge is 320.
                targetBackgroundX = -((backgroundScaleH - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                // A single card centers the wider background: (320 - 572.18) / 2 is about -126.09
                // in the example above.
                targetBackgroundX = (Owner.Navigation.ContentsArea.Width - backgroundScaleH) / 2;
            }
            // prevCardで設定したものを使っているため、補正を加える
            var dx = targetBackgroundX - BackgroundView.X;
            
            // BackgroundView.X still holds the previous card's layout position, so TranslationX
            // moves from 0 to the remaining difference; InitializeLayout later sets the new bounds
            // and resets TranslationX to 0.
            var backgroundAnimation = new CardAnimation(0, 400 / SwipeAnimDuration,
                                                         x => BackgroundView.TranslationX = x, 
                                                         0, dx, Easing.CubicOut);
            AddSwipeCardAnimation(backgroundAnimation);

            // タブの移動アニメーション
            var tabAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, x =>
                                                                             {
                                                                                 foreach (var tabView in Tabs)
                                                                                     tabView.TranslationX = x;
                                                                             }, 0, mTabDx, Easing.CubicInOut);
            AddSwipeCardAnimation(tabAnimation);

            // タブのフェードアニメーション
            var tabOpacityAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, 
                                                         x =>
                                                         {
                                                             nextTab.Opacity = UNFOCUS_ALPHA + x;
                                                             prevTab.Opacity = 1 - x;
                                                         }, 0, 0.6);
            AddSwipeCardAnimation(tabOpacityAnimation);

            // 枠線等の移動アニメーション
            var borderAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, 
                                                    p =>
                                                            {
                                                                foreach (var item in mBorderElements)
                                                                {
                                                                    // dx0 and dw are the change in X and in width from
                                                                    // start to end, each scaled by progress p below.
                                                                    var dx0 = item.Item3.X - item.Item2.X;
                                                                    var dw = item.Item3.Width - item.Item2.Width;

                                                                    // Edge images are not ClippingLine, so they only
                                                                    // translate by dx0 * p from their laid-out position.
                                                                    if(item.Item1 is ClippingLine clippingLine)
                                                                    {
                                                                        // CenterBorder's TranslationX is set to an absolute
                                                                        // X because its layout bounds start at 0, as
                                                                        // InitializeTabLayout places them.
                                                                        if(item.Item1 == CenterBorder)
                                                                        {
                                                                            clippingLine.TranslationX = item.Item2.X + dx0 * p;
                                                                            clippingLine.LineWidth(item.Item2.Width + dw * p);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Side lines only change the length passed to
                                                                            // LineWidth; their position stays as laid out.
                                                                            clippingLine.LineWidth(item.Item2.Width + dw * p);
                                                                        }
                                                                    }
                                                                    else
                                                                        item.Item1.TranslationX = dx0 * p;
                                                                }
                                                            }, 0, 1, Easing.Linear, null, null, true);
            AddSwipeCardAnimation(borderAnimation);

            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                //TransitionCard は回転のみ
                var duration = prevCard.PageHideAnimDuration;

                // Plays the previous card's page-hide animation over its PageHideAnimDuration.
                // When it finishes, the card is told its transition is over, hidden, told its
                // disappearance is finished, and mCardAnimationName is cleared.
                var animation = new Animation();
                animation.Add(0, 1,new Animation(p =>
                                  {// アニメーションする
                                      prevCard.AnimatePageCard(p);
                                  }, 0, 1, Easing.Linear,
                                   () =>
                                   {
                                       // アニメーション終了時に画面の横方向移動を解除して再配置
                                       prevCard.OnTransitionAnimationFinished(false);
                                       Log.Debug("",
                                                 "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " +
                                                 aPrevCardIndex);

                                       prevCard.SetElementVisibilities(false, false);

                                       prevCard.OnDisappearingFinished();
                                       Log.Debug("",
                                                 "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" +
                                                 aPrevCardIndex);

                                       mCardAnimationName = null;
                                   }
                                   ));
                
                // The name returned by StartAnimation is kept so that a later change or
                // OnAnimationAborted can recognise this animation.
                mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
            }
            else
            {
                // Without animation the next card is shown right away, subject to
                // IsVisibleCardContent.
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Only one timer runs at a time: any previous one is stopped before a new
        /// AnimationTimer(16) is wired to AnimationTimerEventHandler and started.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();
            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += new EventHandler(AnimationTimerEventHandler);
            mAnimationTimer.Start();
        }
        /// <summary>
        /// Does nothing when no timer exists; otherwise it stops the timer and drops the reference,
        /// so a later start creates a fresh one.
        /// </summary>
        public override void StopWatchMoveAnimationTimer()
        {
            if(mAnimationTimer != null)
            {
                mAnimationTimer.Stop();
                mAnimationTimer = null;
            }
        }
        /// <summary>
        /// Places the watch at the current card without animation, as a translation from card 1's
        /// bounds, where WatchView is laid out.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            var watchRect0 = CardItems[1].WatchBounds;
            var watchRect = CardItems[(int)CardIndex].WatchBounds;
            WatchView.TranslationX = watchRect.X - watchRect0.X;
            WatchView.TranslationY = watchRect.Y - watchRect0.Y;
        }

        /// <summary>
        /// Ticks that arrive before the first swipe find mWatchAnimation null and do nothing.
        /// </summary>
        public void AnimationTimerEventHandler( object source, EventArgs e)
        {
            if (mWatchAnimation != null)
                mWatchAnimation.Animate(TransitionAnimPosition);
        }

        /// <summary>
        /// When the aborted animation is this control's card animation, the current card is told
        /// its transition ended; other names go to the base class.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                var cardItem = CardItems[(int)CardIndex];
                cardItem.OnTransitionAnimationFinished(true);
            }
            else
                base.OnAnimationAborted(name);
        }
        /// <summary>
        /// Jumps to a card by index. It clamps the index and stops any running card animation, then
        /// either relays out at once (force) or plays the next card's page-show animation and
        /// relays out when that finishes.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false )
        {
            // 遷移アニメーション中はまずそのアニメーションを中断する
            if( mCardAnimationName != null )
            {
                Log.Debug( "", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2" );
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            // 有効な index であることを保証する
            var validIndex = Math.Max(0u, Math.Min(index, (uint)(CardItems.Count - 1)));

            var prevCardIndex = CardIndex;  // 同一カードでも呼ばれる可能性がある
            CardIndex = validIndex;
            // With force there is no animation: the old card's disappearing callbacks run only if
            // the index changed, then the new card is enabled, laid out with init true and
            // finished in one pass.
            if( force )
            {
                var nextCard   = CardItems[(int) CardIndex];
                var prevCard   = CardItems[(int) prevCardIndex];
                if( CardIndex != prevCardIndex )
                {
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }
                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex );

                InitializeLayout(mWidth, mHeight, true );
                nextCard.OnAppearingFinished();

                // ClockUpdater is refreshed and started only when it is not already running, so
                // repeated calls do not restart it.
                if( !ClockUpdater.IsRunning )
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            if (CardIndex == prevCardIndex)
            {
                // Same index without force: the card replays its show animation, and the card
                // hidden here is the one at the PrevCardIndex property, not the local
                // prevCardIndex.
                var nextCard   = CardItems[(int) CardIndex];
                var prevCard = CardItems[(int) PrevCardIndex];

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex );

                // アニメーションのためのトランジション処理。最終位置へ遷移させる。
                InitTransitionAnimations    (CardIndex, PrevCardIndex, true );

                // 遷移する際に Card 内を初期化する。これは遷移アニメーション前に表示される一瞬の画面の整合性のため。
                nextCard.AnimatePageCard    (0.0);
                // Tabs are laid out for the new index before the animation, while the full layout
                // with the background waits for the animation to end.
                InitializeTabLayout         (mWidth, mHeight, false);
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                prevCard.SetElementVisibilities(false, false);

                //TransitionCard は回転のみ
                var duration = nextCard.PageShowAnimDuration;

                ClockUpdater.UpdateClocks();

                var animation = new Animation();
                animation.Add(0, 1,new Animation(p =>
                              {// アニメーションする
                                  nextCard.AnimatePageCard( p );
                              }, 0, 1, Easing.Linear,
                              () =>
                              {
                                  // The full layout runs only once the page-show animation
                                  // finishes, with init false so card contents and the watch are
                                  // not reset.
                                  InitializeLayout(mWidth, mHeight, false);

                                  // アニメーション終了時に画面の横方向移動を解除して再配置
                                  Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex );
                                  nextCard.OnTransitionAnimationFinished(true);

                                  Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex );
                                  nextCard.OnAppearingFinished();
                                  
                                  mCardAnimationName = null;

                                  if (!ClockUpdater.IsRunning)
                                  {
                                      ClockUpdater.UpdateClocks();
                                      ClockUpdater.Start();
                                  }
                              }
                              ));
                // Storing the name lets the next call or OnAnimationAborted match this animation
                // and stop it.
                mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
            }
            else
            {
                // Different index: the same sequence as above, but the card hidden is the one at
                // the local prevCardIndex captured before CardIndex changed.
                var nextCard   = CardItems[(int) CardIndex];
                var prevCard = CardItems[(int) prevCardIndex];

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(false);
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex );

                // アニメーションのためのトランジション処理。最終位置へ遷移させる。
                InitTransitionAnimations    (CardIndex, prevCardIndex, true );

                // 遷移する際に Card 内を初期化する。これは遷移アニメーション前に表示される一瞬の画面の整合性のため。
                nextCard.AnimatePageCard    (0.0);
                InitializeTabLayout         (mWidth, mHeight, false);
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                prevCard.SetElementVisibilities(false, false);

                //TransitionCard は回転のみ
                var duration = nextCard.PageShowAnimDuration;

                ClockUpdater.UpdateClocks();

                var animation = new Animation();
                animation.Add(0, 1,new Animation(p =>
                              {// アニメーションする
                                  nextCard.AnimatePageCard( p );
                              }, 0, 1, Easing.Linear,
                              () =>
                              {
                                  InitializeLayout(mWidth, mHeight, false);

                                  // アニメーション終了時に画面の横方向移動を解除して再配置
                                  Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex );
                                  nextCard.OnTransitionAnimationFinished(true);

                                  Log.Debug("", "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex );
                                  nextCard.OnAppearingFinished();

                                  mCardAnimationName = null;
                                  
                                  if (!ClockUpdater.IsRunning)
                                  {
                                      ClockUpdater.UpdateClocks();
                                      ClockUpdater.Start();
                                  }
                              }
                              ));
                mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
            }
        }
        /// <summary>
        /// Returns the index of the first tab whose Bounds contain point, or -1 when none does;
        /// because Tabs follow card order, this is also a card index.
        /// </summary>
        protected override int FindTab(Point point)
        {
            var i = -1;
            for (var tabIndex = 0; tabIndex < Tabs.Count; tabIndex++)
            {
                if(Tabs[tabIndex].Bounds.Contains(point))
                {
                    i = tabIndex;
                    break;
                }
            }

            return i;
        }
        /// <summary>
        /// The active tab gets aOpacity and the others are capped at UNFOCUS_ALPHA. For example,
        /// aOpacity 1 leaves the others at UNFOCUS_ALPHA, while aOpacity 0 sets every tab to 0.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (var tabIndex = 0; tabIndex < Tabs.Count; tabIndex++)
            {
                var view = Tabs[tabIndex];
                if (tabIndex == CardIndex)
                    view.Opacity = aOpacity;
                else
                    view.Opacity = Math.Min(UNFOCUS_ALPHA, aOpacity);
            }
        }
        /// <summary>
        /// Lays out the background and tabs for CardIndex and remembers width and height for later
        /// relayouts. With init true it also lays out every card's contents, shows only the current
        /// card, stops the watch timer and resets the watch to card 1's bounds.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            FlickThreshold = (float)(width / 2);
            var scale = 1.1443661451339722;
            var scaledHeight = height * scale;
            double x;
            if (CardItems.Count > 1)
            {
                // Same panning rule as the swipe target in InitCardIndexAnimated, so the
                // background ends where the swipe animation left it; see the worked example there.
                x = -((scaledHeight - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                x = (width - scaledHeight) / 2;
            }

            var backgroundBounds = new Rectangle(x, 0, scaledHeight, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, backgroundBounds);
            // Translation left by the swipe animation is cleared now that the bounds carry the new
            // position.
            BackgroundView.TranslationX = 0;

            InitializeTabLayout(width, height, init);

            if (init)
            {
                for (int i = 0; i < CardItems.Count; i++)
                {
                    var cardItem = CardItems[i];

                    LayoutContents(cardItem);
                    // Only the current card can be visible, and only when IsVisibleCardContent is
                    // true.
                    cardItem.SetElementVisibilities(i == (int)CardIndex && IsVisibleCardContent, false);
                }
                StopWatchMoveAnimationTimer();
                var watchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
                WatchView.TranslationX = 0;
                WatchView.TranslationY = 0;
            }
        }

        /// <summary>
        /// Centers the active tab and places the others outward on each side, sets focus color and
        /// opacity, then fits the edge images and the three lines around the active title. Every
        /// translation set here is 0, which undoes the swipe animations.
        /// </summary>
        void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical center between the top of the tab band at height - TAB_HEIGHT and the
            // center line at height - 11.
            var tabLabelCenterY = height - 11 - (TAB_HEIGHT - 11.0) / 2;

            var tabLabelRect = Rectangle.Zero;
            var centerTabRect = Rectangle.Zero;
            {
                var activeCardItem = CardItems[(int)CardIndex];
                var tapWidth = activeCardItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tapHeight = activeCardItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // The active tap rectangle is centered horizontally: a 60-wide title at width 320
                // gives tapWidth 80 and X 120.
                tabLabelRect = new Rectangle((width - tapWidth) / 2, tabLabelCenterY - tapHeight / 2, tapWidth, tapHeight);
                centerTabRect = tabLabelRect;
            }

            var singleLineMargin = 15 * (width / 320.0);
            // Room taken by one edge image plus its margin on both sides: 44 at width 320.
            var tabWidth = singleLineMargin * 2 + 14;
            {
                var cardItem = CardItems[(int)CardIndex];
                var label = Tabs[(int)CardIndex] as BraroVex.DordarioLabel;
                label.TextColor = FOCUS_COLOR;
                label.Opacity = 1.0;
                AbsoluteLayout.SetLayoutBounds(label, tabLabelRect);
                label.TranslationX = 0;
            }
            // Tabs left of the active one are placed from right to left. Each new rectangle ends
            // tabWidth - 2 * TAB_TAP_MARGIN before the previous one starts, so at width 320 there
            // is a gap of 24 between tap rectangles and 44 between text boxes, equal to tabWidth.
            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                var cardItem = CardItems[i];
                var label = Tabs[i] as BraroVex.DordarioLabel;
                label.TextColor = UNFOCUS_COLOR;
                label.Opacity = UNFOCUS_ALPHA;
                var tapWidth = cardItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tapHeight = cardItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                tabLabelRect = new Rectangle(tabLabelRect.Left - (tabWidth - TAB_TAP_MARGIN * 2) - tapWidth, tabLabelCenterY - tapHeight / 2, tapWidth, tapHeight);
                AbsoluteLayout.SetLayoutBounds(label, tabLabelRect);
                label.TranslationX = 0;
            }
            tabLabelRect = centerTabRect;
            // Tabs to the right mirror this, starting again from the active rectangle.
            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                var cardItem = CardItems[i];
                var label = Tabs[i] as BraroVex.DordarioLabel;
                label.TextColor = UNFOCUS_COLOR;
                label.Opacity = UNFOCUS_ALPHA;
                var tapWidth = cardItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tapHeight = cardItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                tabLabelRect = new Rectangle(tabLabelRect.Right + (tabWidth - TAB_TAP_MARGIN * 2), tabLabelCenterY - tapHeight / 2, tapWidth, tapHeight);
                AbsoluteLayout.SetLayoutBounds(label, tabLabelRect);
                label.TranslationX = 0;
            }

            // タブの位置表示の調整
            centerTabRect = new Rectangle(centerTabRect.X + TAB_TAP_MARGIN, centerTabRect.Y + TAB_TAP_MARGIN,
                                          centerTabRect.Width - TAB_TAP_MARGIN * 2,
                                          centerTabRect.Height - TAB_TAP_MARGIN * 2);

            // Edge images sit singleLineMargin outside the text box, 14 wide and 30 tall, starting
            // at the top of the tab band.
            var leftBorderBounds = new Rectangle(centerTabRect.X - (singleLineMargin + 14), height - TAB_HEIGHT, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftBorderBounds);
            TabLeftEdge.TranslationX = 0;
            var rightBorderBounds = new Rectangle(centerTabRect.Right + singleLineMargin, leftBorderBounds.Y, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightBorderBounds);
            TabRightEdge.TranslationX = 0;
            // Each side line is laid out over half the contents width, and its visible length is
            // then set through LineWidth: the left line reaches the left edge image, and the right
            // line gets the width from the right edge image to the full contents width.
            var leftLineBounds = new Rectangle(0, height - TAB_HEIGHT,
                                               App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftLineBounds);
            var leftLine = LeftBorder as ClippingLine;
            leftLine.LineWidth(leftBorderBounds.X);

            var rightLineBounds = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT,
                                               App.Model.Navigation.ContentsArea.Width/2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightLineBounds);
            var rightLine = RightBorder as ClippingLine;
            rightLine.LineWidth(App.Model.Navigation.ContentsArea.Width - rightBorderBounds.Right);

            var centerLineBounds = new Rectangle(0, height - 11,
                                               App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerLineBounds);
            // The center line's layout X is 0, so its TranslationX is its absolute start at the
            // left edge image's right side, and its length reaches the right edge image.
            CenterBorder.TranslationX = centerTabRect.X - singleLineMargin;
            var centerLine = CenterBorder as ClippingLine;
            centerLine.LineWidth(centerTabRect.Width + singleLineMargin * 2);
        }
    }
}
