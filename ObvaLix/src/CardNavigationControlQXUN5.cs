/*
 * Runs a swipe-style card navigator whose tab strip keeps the selected card's title centred,
 * framed by a selector made of two edge images and left, centre and right lines. CreateTabs builds
 * the selector pieces and one label per card, and stores each title's measured size on its
 * CardItem. InitializeTabLayout lays out every tab from those sizes, working outward from the
 * centred current tab. InitCardIndexAnimated registers swipe animations that shift the tabs, pan
 * the background and move the selector onto the next tab, and SetCardIndexImplNoAnim then commits
 * the index and lays everything out again. The card hide/show animation started through Owner is
 * tracked by name in mCardAnimationName, so a new transition or an abort can find and cancel it.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix
{
    public class CardNavigationControlQXUN5 : CardNavigationControl
    {
        public CardNavigationControlQXUN5(GarrezoAppPage owner, IWatchProvider watchProvider, String backgroundImage, IList<CardItem> cardItems, UInt32 defaultItemIndex = 0)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }



        /// <summary>
        /// Must run before any layout, because InitializeTabLayout indexes Tabs by card index and
        /// reads TabTitleWidth/TabTitleHeight, which are filled only here. Labels are added in
        /// CardItems order, so Tabs[i] belongs to CardItems[i].
        /// </summary>
        protected override void CreateTabs()
        {
            // 非アクティブタブ罫線
            LeftBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false, // clipで発生したviewで取りこぼしが起こるのは防いでおく
            };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false, // clipで発生したviewで取りこぼしが起こるのは防いでおく
                LineAlignment = ClippingLine.Alignment.Left,
            };

            Children.Add(RightBorder);
            CenterBorder = new ClippingLine()
            {
                LineColor = Color.FromHex("#757b87"),
                InputTransparent = false, // clipで発生したviewで取りこぼしが起こるのは防いでおく
            };
            Children.Add(CenterBorder);


            // アクティブタブ両端画像
            TabLeftEdge = new DordarioImage()
            {
                Source = "cmn_naviline_left",
            };

            Children.Add(TabLeftEdge);
            TabRightEdge = new DordarioImage()
            {
                Source = "cmn_naviline_right",
            };
            Children.Add(TabRightEdge);

            // Counts the tabs so each label gets the AutomationId ATLabel_Tab0, ATLabel_Tab1 and
            // so on, matching its card position.
            Int32 index = 0;
            foreach (CardItem item in CardItems)
            {
                // A null or empty title stops tab creation with ArgumentException; the pieces and
                // labels added before the failing item stay in Children and Tabs.
                if (String.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }

                // ラベル
                DordarioLabel tabLabel = new DordarioLabel()
                {
                    AutomationId = string.Format("ATLabel_Tab{0}", index),
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE,

                };
                ++index;
                // Width is measured once here, and height is taken as the font size rather than a
                // measured height. The layout code adds TAB_TAP_MARGIN to both on each side to get
                // the tab's rectangle.
                item.TabTitleWidth = MeasureLabelWidth(tabLabel);
                item.TabTitleHeight = tabLabel.FontSize;
                Children.Add(tabLabel);
                Tabs.Add(tabLabel);
            }
        }

        /// <summary>
        /// Prepares a swipe from aPrevCardIndex to aCardIndex. It sends the previous card its
        /// disappearing notice, disables taps on both cards, and registers four swipe animations
        /// (background pan, tab shift, tab fade, selector move) through AddSwipeCardAnimation. When
        /// aNotAnimate is false it also starts the previous card's hide animation. Neither index is
        /// range-checked before CardItems and Tabs are indexed.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, Boolean aNotAnimate)
        {
            // 最適化を効かせる状態にしても、animateが渡らなかった時はアニメーションなしにする
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);
            CardItem prevCard = CardItems[(int)aPrevCardIndex];
            CardItem nextCard = CardItems[(int)aCardIndex];
            if (!aNotAnimate)
            {
                // Only one card hide/show animation is tracked at a time, so one still running is
                // cancelled and its name cleared before a new one is started further down.
                if (mCardAnimationName != null)
                {
                    Log.Debug("", "***** CardNavigationControlQXUN5.InitCardIndexAnimated: AbortAnimation - 1");
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                // 次のページの非表示
                nextCard.SetElementVisibilities(false, false);
            }


            // 次のページの予告
            prevCard.OnDisappearingStarted(false);
            Log.Debug("", "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex.ToString());

            ClockUpdater.UpdateClocks();

            // TapGesture無効
            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);


            // デフォルト座標
            View prevTab = Tabs[(int)aPrevCardIndex];
            View nextTab = Tabs[(int)aCardIndex];
            Rectangle prevBounds = prevTab.Bounds;
            Rectangle nextBounds = nextTab.Bounds;

            // Shifting every tab by mTabDx moves the next tab's centre onto the previous tab's
            // centre. For example, a previous centre of 160 and a next centre of 240 give mTabDx =
            // -80, so the whole strip slides 80 to the left.
            mTabDx = -(nextBounds.Center.X - prevBounds.Center.X);
            Rectangle nextMovedBounds = nextTab.Bounds.Offset(mTabDx, 0);
            // Shrinks the shifted tab by TAB_TAP_MARGIN on every side, back to the title's own
            // area; all the selector targets below are placed around this rectangle.
            Rectangle nextTapGestureRect = new Rectangle(nextMovedBounds.X + TAB_TAP_MARGIN, nextMovedBounds.Y + TAB_TAP_MARGIN
                                             , nextMovedBounds.Width - TAB_TAP_MARGIN * 2, nextMovedBounds.Height - TAB_TAP_MARGIN * 2);
            // space scales with content width against a base width of 320: it is 15 at width 320
            // and 18.75 at width 400. Each edge image is 14 wide and sits space away from the
            // title.
            Double space = 15 * (App.Model.Navigation.ContentsArea.Width / 320.0);
            // The left line runs from 0 to the left edge image. The right line starts where the
            // right edge image ends (Right + space + 14) and runs to Width. The centre line spans
            // the gap between the two edge images.
            Rectangle leftBorderRect = new Rectangle(0, Height - TAB_HEIGHT, nextTapGestureRect.X - (space + 14), 1);
            Rectangle rightBorderRect = new Rectangle(nextTapGestureRect.Right + (space + 14), leftBorderRect.Y, Width - (nextTapGestureRect.Right + (space + 14)), 1);
            Rectangle leftEdgeRect = new Rectangle(nextTapGestureRect.X - (space + 14), rightBorderRect.Y, 14, 30);
            Rectangle rightEdgeRect = new Rectangle(nextTapGestureRect.Right + space, leftEdgeRect.Y, 14, 30);
            Rectangle centerBorderRect = new Rectangle(nextTapGestureRect.X - space, Height - BORDER_OFFSET, nextTapGestureRect.Width + space * 2, 1);

            // Start rectangles come from the current bounds, with X and Right adjusted. The left
            // line then runs from 0 to the left edge image, and the right line from the right edge
            // image to the content width. Setting Right on a Rectangle changes its Width, not its
            // X.
            Rectangle leftBorderFrom = LeftBorder.Bounds;
            leftBorderFrom.X = 0;
            leftBorderFrom.Right = TabLeftEdge.Bounds.X;

            Rectangle rightBorderFrom = RightBorder.Bounds;
            rightBorderFrom.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width; ;
            rightBorderFrom.Right = App.Model.Navigation.ContentsArea.Width;

            Rectangle tabLeftEdgeFrom = TabLeftEdge.Bounds;
            Rectangle tabRightEdgeFrom = TabRightEdge.Bounds;
            Rectangle centerBorderFrom = CenterBorder.Bounds;
            centerBorderFrom.X = TabLeftEdge.Bounds.Right;
            centerBorderFrom.Right = TabRightEdge.Bounds.X;

            // Each entry pairs a view with its start and target rectangles. borderAnimation reads
            // this array on every frame, so it must be assigned before that animation is added.
            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                new Tuple<View, Rectangle, Rectangle>(LeftBorder, leftBorderFrom, leftBorderRect),
                new Tuple<View, Rectangle, Rectangle>(RightBorder, rightBorderFrom, rightBorderRect),
                new Tuple<View, Rectangle, Rectangle>(TabLeftEdge, tabLeftEdgeFrom, leftEdgeRect),
                new Tuple<View, Rectangle, Rectangle>(TabRightEdge, tabRightEdgeFrom, rightEdgeRect),
                new Tuple<View, Rectangle, Rectangle>(CenterBorder, centerBorderFrom, centerBorderRect),
            };


            // This call does nothing in this class (see the override below).
            StartWatchMoveAnimationTimer();

            //背景
             
               Double space2 = 15 * (Owner.Navigation.ContentsArea.Width / 320.0);
                    // The background is height times this factor wide. With more than one card it
                    // pans linearly, so card 0 shows its left end and the last card its right end;
                    // with one card it is centred. Example: height 500 gives a width of about
                    // 572.18; at width 320 with three cards each step is 126.09, so CardIndex 2
                    // gives -252.18. InitializeLayout uses the same formula.
                    Double scaleBg2 = 1.1443661451339722;
                    Double bgHeight2 = Owner.Navigation.ContentsArea.Height * scaleBg2;
                    Double nextBgOffsetX2;
                    if (CardItems.Count > 1)
                    {
                        nextBgOffsetX2 = -((bgHeight2 - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
                    }
                    else
                    {
                        nextBgOffsetX2 = (Owner.Navigation.ContentsArea.Width - bgHeight2) / 2;
                    }

                    // The pan is animated as TranslationX from 0 to the difference between the
                    // target and the current X. InitializeLayout later moves the layout X to the
                    // target and resets TranslationX to 0, so the two offsets are not added
                    // together.
                    Double bgDeltaXTo = nextBgOffsetX2 - BackgroundView.X;
                
           
            // All four swipe animations get the same 0 to 400 / SwipeAnimDuration arguments, so
            // they share one span of the swipe.
            CardAnimation cardAnimationBg = new CardAnimation(0.0, 400.0 / SwipeAnimDuration, x =>
                    {
                        BackgroundView.TranslationX = x;
                    }, 0.0, bgDeltaXTo, Easing.CubicOut);
            
            AddSwipeCardAnimation(cardAnimationBg);
                    // Every tab is translated by the same amount, not only the two involved, so
                    // the whole strip slides as one.
                    CardAnimation tabMoveAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration, x =>
                    {
                        foreach (Xamarin.Forms.View view in Tabs)
                        {
                            view.TranslationX = x;
                        }
                    }, 0.0, mTabDx, Easing.CubicInOut);
                    AddSwipeCardAnimation(tabMoveAnimation);
            // o goes from 0 to 0.6, fading the next tab from 0.4 to 1.0 and the previous tab from
            // 1.0 to 0.4.
            CardAnimation animation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration, o =>
            {
                        // タブ
                        nextTab.Opacity = 0.4f + o;
                        prevTab.Opacity = 1 - o;

            }, 0, 0.6);
            AddSwipeCardAnimation(animation);


            // p goes from 0 to 1 linearly. Lines keep their layout position and interpolate
            // LineWidth from the start width to the target width; the centre line also moves its
            // TranslationX from start X to target X. The edge images keep layout bounds equal to
            // their start rectangles, so TranslationX = dx * p lands them exactly on the target X
            // at p = 1.
            CardAnimation borderAnimation = new CardAnimation(0.0, 400.0 / SwipeAnimDuration, p =>
            {
                // around
                foreach (Tuple<View, Rectangle, Rectangle> borderElement in mBorderElements)
                {
                    Double dx = borderElement.Item3.X - borderElement.Item2.X;
                    Double dw = borderElement.Item3.Width - borderElement.Item2.Width;
                    ClippingLine line = borderElement.Item1 as ClippingLine;
                    if (line != null)
                    {
                        if (borderElement.Item1 == CenterBorder)
                        {
                            line.TranslationX = borderElement.Item2.X + dx * p;
                            line.LineWidth(borderElement.Item2.Width + dw * p);
                        }
                        else
                        {
                            line.LineWidth(borderElement.Item2.Width + dw * p);
                        }
                    }
                    else
                    {
                        //TranslartionXを使った方
                        borderElement.Item1.TranslationX = dx * p;
                    }
                }
            }, 0, 1.0, Easing.Linear, null, null, true);
            AddSwipeCardAnimation(borderAnimation);
            


            // The previous card's page animation runs for its PageHideAnimDuration. On completion
            // the card is reported finished, hidden and told it has disappeared, and the tracked
            // name is cleared so later aborts and transitions no longer target it.
            if (!aNotAnimate)
            {
                // アニメーション再生中は D&U を受け付けない
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                UInt32 duration = prevCard.PageHideAnimDuration;
                Animation anime = new Animation();
                anime.Add(0.0, 1.0, new Animation(p =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, () =>
                {
                    prevCard.OnTransitionAnimationFinished(false);
                    Log.Debug("", "***** CardNavigationControlQXUN5.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex.ToString());
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    Log.Debug("", "***** CardNavigationControlQXUN5.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex.ToString());

                    mCardAnimationName = null;
                }));
                // The returned name is stored so SetCardIndexImplNoAnim, a later
                // InitCardIndexAnimated, or OnAnimationAborted can recognise this animation.
                mCardAnimationName = Owner.StartAnimation(anime, duration, Easing.Linear);
            }
            else
            {
                // Without animation, the next card is shown straight away, subject to
                // IsVisibleCardContent.
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// The watch-move timer, its stop method and the watch position update do nothing here.
        /// WatchView is placed only by setting its layout bounds from the card's WatchBounds.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            // Do nothing : この処理は不要
        }

        public override void StopWatchMoveAnimationTimer()
        {
            // Do nothing : この処理は不要
        }

        public override void UpdateWatchPosition()
        {
            // Do nothing : この処理は不要
        }

        /// <summary>
        /// When this class's tracked card animation is aborted, the card at CardIndex is told its
        /// transition finished. Any other animation name goes to the base handler.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == mCardAnimationName)
            {
                CardItem nextCard = CardItems[(int)CardIndex];
                nextCard.OnTransitionAnimationFinished(true);
            }
            else
            {
                base.OnAnimationAborted(name);
            }
        }

        /// <summary>
        /// Cancels any tracked card animation, moves WatchView to the card's WatchBounds with its
        /// translation reset, and commits index as CardIndex. With force, the change applies at
        /// once: a different previous card is told it started and finished disappearing, and the
        /// new card appears with a full InitializeLayout. Without force, the new card's show
        /// animation runs for PageShowAnimDuration, and InitializeLayout happens only in its
        /// completion callback.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(UInt32 index, Boolean force = false)
        {


            if (mCardAnimationName != null)
            {
                Log.Debug("", "***** CardNavigationControlQXUN5.SetCardIndexImplNoAnim: AbortAnimation - 2");
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            UInt32 cardIndex = Math.Max(0, Math.Min(index, (uint)CardItems.Count - 1));
            // Read before CardIndex is overwritten below, so it still holds the card being left.
            UInt32 prevCardIndex = CardIndex;

            // WatchView 設置

            // Layout
            Rectangle watchBounds = CardItems[(int)index].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchBounds);
            WatchView.TranslationX = 0.0;
            WatchView.TranslationY = 0.0;

            CardIndex = index;

            if (force)
            {
                CardItem nextCard = CardItems[(int)CardIndex];
                CardItem prevCard = CardItems[(int)prevCardIndex];

                if (CardIndex != prevCardIndex)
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
                // are refreshed first.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // ・Camera画面からCamera画面への遷移
                // ・Stopwatch画面からStopwatch画面への遷移
                // ・Timer画面からTimer画面への遷移
                // ・BradditionのEventからBradditionのEventへの遷移
                // の４つの処理を1つにまとめる
                if (CardIndex == prevCardIndex)
                {
                    CardItem nextCard = CardItems[(int)CardIndex];
                    // In this branch the previous card comes from the PrevCardIndex property, not
                    // the local prevCardIndex, which equals CardIndex here.
                    CardItem prevCard = CardItems[(int)PrevCardIndex];
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted():" + CardIndex.ToString());
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    // Puts the card at the start of its show animation before it is made visible,
                    // so the first visible frame matches p = 0.
                    nextCard.AnimatePageCard(0);

                    // Only the tab positions and the selector are reset here; the full
                    // InitializeLayout waits until the animation ends.
                    InitializeTabLayout(mWidth, mHeight, false);
                    //矢印ラインでCardIndex特異的なところだけ、初期化する
                    // 現在と次のページのwatchView表示
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    // 前のページの非表示
                    prevCard.SetElementVisibilities(false, false);
                    // 更新処理

                    UInt32 duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    Animation anime = new Animation();
                    anime.Add(0.0, 1.0, new Animation(p =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, () =>
                    {
                        // Runs a full layout with init false after the show animation. This covers
                        // the background and tabs, but not card contents or the watch.
                        InitializeLayout(mWidth, mHeight, false);
                        Log.Debug("", "***** CardNavigationControlQXUN5.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString());
                        nextCard.OnTransitionAnimationFinished(true);
                        Log.Debug("", "***** CardNavigationControlQXUN5.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString());
                        nextCard.OnAppearingFinished();

                        mCardAnimationName = null;


                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    }));
                    mCardAnimationName = Owner.StartAnimation(anime, duration, Easing.Linear);
                }
                else
                {
                    // Follows the same sequence as the branch above, except that the previous card
                    // is the one at the index held before this call.
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem prevCard = CardItems[(int)prevCardIndex];
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);
                    Log.Debug("", "***** nextCard.OnAppearingStarted() :" + CardIndex.ToString());
                    InitTransitionAnimations(CardIndex, prevCardIndex, true);
                    nextCard.AnimatePageCard(0);

                    InitializeTabLayout(mWidth, mHeight, false);
                    //矢印ラインでCardIndex特異的なところだけ、初期化する
                    // 現在と次のページのwatchView表示
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    // 前のページの非表示
                    prevCard.SetElementVisibilities(false, false);
                    // 更新処理

                    UInt32 duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    Animation anime = new Animation();
                    anime.Add(0.0, 1.0, new Animation(p =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, () =>
                    {
                        InitializeLayout(mWidth, mHeight, false);
                        Log.Debug("", "***** CardNavigationControlQXUN5.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" + CardIndex.ToString());
                        nextCard.OnTransitionAnimationFinished(true);
                        Log.Debug("", "***** CardNavigationControlQXUN5.SetCardIndexImplNoAnim OnAppearingFinished():" + CardIndex.ToString());
                        nextCard.OnAppearingFinished();

                        mCardAnimationName = null;


                        if (!ClockUpdater.IsRunning)
                        {
                            ClockUpdater.UpdateClocks();
                            ClockUpdater.Start();
                        }
                    }));
                    mCardAnimationName = Owner.StartAnimation(anime, duration, Easing.Linear);
                }
            }
        }

        /// <summary>
        /// Only the non-animated path exists. animate defaults to true and then throws
        /// NotImplementedException, so callers must pass false. The lock on this instance
        /// serialises concurrent calls, and the index is always applied with force.
        /// </summary>
        public override void SetCardIndex(UInt32 index, Boolean animate = true)
        {
            lock (this)
            {
                if (animate)
                {
                    throw new NotImplementedException();
                }
                // Watch位置
                Rectangle watchBounds = CardItems[(int)index].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(this.WatchView, watchBounds);


                SetCardIndexImplNoAnim(index, true);
            }
        }

        /// <summary>
        /// Returns the first tab whose layout Bounds contain the point, or -1. In Xamarin.Forms,
        /// Bounds exclude TranslationX, so during a swipe the hit test uses the positions from the
        /// last InitializeTabLayout.
        /// </summary>
        protected override int FindTab(Point point)
        {
            Int32 index = -1;
            for (int i = 0; i < Tabs.Count; ++i)
            {
                if (Tabs[i].Bounds.Contains(point))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// The current tab gets aOpacity, and the others are capped at UNFOCUS_ALPHA. So aOpacity 1
        /// leaves them at UNFOCUS_ALPHA, and aOpacity 0 hides every tab.
        /// </summary>
        public override void ChangeTabOpacity(Double aOpacity)
        {
            for (Int32 i = 0; i < Tabs.Count; ++i)
            {
                View tab = Tabs[i];
                if (i == (Int32)CardIndex)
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
        /// Lays out the background and tab strip for the given size. With init true it also lays
        /// out every card's content, shows only the current card (when IsVisibleCardContent), and
        /// places WatchView.
        /// </summary>
        public override void InitializeLayout(Double width, Double height, Boolean init)
        {
            mWidth = width;
            mHeight = height;

            // The flick threshold is half the width, e.g. 160 at width 320.
            FlickThreshold = (float)(width / 2);


            Double scaleBg = 1.1443661451339722;
            Double bgHeight = height * scaleBg;
            Double nextBgOffsetX;
            if (CardItems.Count > 1)
            {
                nextBgOffsetX = -((bgHeight - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                nextBgOffsetX = (width - bgHeight) / 2;
            }

            Rectangle bgLayoutBounds = new Rectangle(nextBgOffsetX, 0, bgHeight, height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, bgLayoutBounds);
            // The translation left by the swipe's background animation is cleared, because the new
            // layout bounds already contain the target offset.
            BackgroundView.TranslationX = 0;

            InitializeTabLayout(width, height, init);


            if (init)
            {
                for (Int32 i = 0; i < CardItems.Count; ++i)
                {
                    CardItem card = CardItems[i];
                    LayoutContents(card);
                    card.SetElementVisibilities(i == (Int32)CardIndex && IsVisibleCardContent, false);
                }

                StopWatchMoveAnimationTimer();

                Rectangle watchBounds = CardItems[(int)CardIndex].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchBounds);
                UpdateWatchPosition();
            }
        }

        /// <summary>
        /// Centres the current tab horizontally and chains the others outward from it: earlier tabs
        /// right to left, later tabs left to right. Only the current tab's position is fixed, so
        /// the strip can run off either side. It then places the selector pieces around the current
        /// title.
        /// </summary>
        private void InitializeTabLayout(Double width, Double height, Boolean init)
        {
            // This is the vertical centre of the band from height - TAB_HEIGHT to height - 11;
            // every tab is centred on this line.
            Double tabY = height - 11 - (TAB_HEIGHT - 11) / 2;
            Rectangle tabTitleLayoutBounds = Rectangle.Zero;
            Rectangle centerTabRect;

            CardItem card = CardItems[(int)CardIndex];

            Double tabSize = card.TabTitleWidth + TAB_TAP_MARGIN * 2;
            Double tabHeight = card.TabTitleHeight + TAB_TAP_MARGIN * 2;

            // Example: width 320, title width 60 and margin 10 give a tab 80 wide at X 120.
            tabTitleLayoutBounds = new Rectangle((width - tabSize) / 2, tabY - tabHeight / 2, tabSize, tabHeight);

            centerTabRect = tabTitleLayoutBounds;

            Double space = 15 * (width / 320.0);
            // Neighbouring padded tabs are separated by totalSpace minus both margins. At width
            // 320 that is 44 - 20 = 24, so with the example above the next tab starts at 224.
            Double totalSpace = space * 2 + 14;

            // いま
            CardItem nowCard = CardItems[(int)CardIndex];
            View nowTab = Tabs[(int)CardIndex];

            // The cast relies on each tab being a DordarioLabel, which is the only type CreateTabs
            // adds to Tabs.
            Label nowLabel = nowTab as DordarioLabel;
            nowLabel.TextColor = FOCUS_COLOR;
            nowLabel.Opacity = 1;
            AbsoluteLayout.SetLayoutBounds(nowLabel, tabTitleLayoutBounds);
            nowLabel.TranslationX = 0;

            // 前
            for (Int32 i = (Int32)CardIndex - 1; i >= 0; --i)
            {
                CardItem card2 = CardItems[i];
                View prevTab = Tabs[i];

                Label prevLabel = prevTab as DordarioLabel;
                prevLabel.TextColor = UNFOCUS_COLOR;
                prevLabel.Opacity = UNFOCUS_ALPHA;

                Double tabSize2 = card2.TabTitleWidth + TAB_TAP_MARGIN * 2;
                Double tabHeight2 = card2.TabTitleHeight + TAB_TAP_MARGIN * 2; ;
                // Each earlier tab's right side is placed one gap before the left side of the tab
                // placed just before it; tabTitleLayoutBounds carries that neighbour from one
                // iteration to the next.
                tabTitleLayoutBounds = new Rectangle(tabTitleLayoutBounds.Left - (totalSpace - TAB_TAP_MARGIN * 2) - tabSize2
                                                    , tabY - tabHeight2 / 2, tabSize2, tabHeight2);
                AbsoluteLayout.SetLayoutBounds(prevLabel, tabTitleLayoutBounds);
                prevLabel.TranslationX = 0;
            }

            // 次
            tabTitleLayoutBounds = centerTabRect;
            // The chain restarts from the centre rectangle, so later tabs extend rightward from
            // the current tab.
            for (Int32 i = (Int32)CardIndex + 1; i < CardItems.Count; ++i)
            {
                CardItem card2 = CardItems[i];
                View nextTab = Tabs[i];

                Label nextLabel = nextTab as DordarioLabel;
                nextLabel.TextColor = UNFOCUS_COLOR;
                nextLabel.Opacity = UNFOCUS_ALPHA;

                Double tabSize2 = card2.TabTitleWidth + TAB_TAP_MARGIN * 2;
                Double tabHeight2 = card2.TabTitleHeight + TAB_TAP_MARGIN * 2; ;
                tabTitleLayoutBounds = new Rectangle(tabTitleLayoutBounds.Right + (totalSpace - TAB_TAP_MARGIN * 2)
                                                    , tabY - tabHeight2 / 2, tabSize2, tabHeight2);

                AbsoluteLayout.SetLayoutBounds(nextLabel, tabTitleLayoutBounds);
                nextLabel.TranslationX = 0;
            }

            // ActiveTabSelector
            centerTabRect = new Rectangle(centerTabRect.X + TAB_TAP_MARGIN, centerTabRect.Y + TAB_TAP_MARGIN
                                             , centerTabRect.Width - TAB_TAP_MARGIN * 2, centerTabRect.Height - TAB_TAP_MARGIN * 2);

            // Edge images are 14 by 30 at height - TAB_HEIGHT, each space away from the title's
            // own area. InitCardIndexAnimated uses the same formulas for its targets.
            Rectangle leftEdgeLayoutBounds = new Rectangle(
                centerTabRect.X - (space + 14)
                , height - TAB_HEIGHT, 14, 30
            );
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeLayoutBounds);
            TabLeftEdge.TranslationX = 0;

            Rectangle rightEdgeLayoutBounds = new Rectangle(
                (centerTabRect.Right) + space
                , leftEdgeLayoutBounds.Y, 14, 30
            );
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeLayoutBounds);
            TabRightEdge.TranslationX = 0;

            // The line views get fixed layout bounds half the content width wide, and their
            // visible length is set with LineWidth. The left line runs from 0 to the left edge
            // image; the right line's length is the content width minus the right edge image's
            // right side.
            Rectangle leftLayoutBounds = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftLayoutBounds);
            ClippingLine leftLine = LeftBorder as ClippingLine;
            leftLine.LineWidth(leftEdgeLayoutBounds.X);


            Rectangle rightLayoutBounds = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightLayoutBounds);
            ClippingLine rightLine = RightBorder as ClippingLine;
            rightLine.LineWidth(App.Model.Navigation.ContentsArea.Width - rightEdgeLayoutBounds.Right);

            Rectangle centerLayoutBounds = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerLayoutBounds);

            // The centre line has layout X 0 and is positioned by TranslationX, which is why
            // borderAnimation can set its TranslationX to an absolute X.
            CenterBorder.TranslationX = centerTabRect.X - space;
            ClippingLine cLine = CenterBorder as ClippingLine;
            cLine.LineWidth(centerTabRect.Width + space * 2);

        }

        /// <summary>
        /// Padding added to each title on every side to form the tab rectangle; it is removed again
        /// when placing the selector.
        /// </summary>
        private static readonly Double TAB_TAP_MARGIN = 10;

        /// <summary>
        /// The horizontal shift applied to every tab by the current swipe, set in
        /// InitCardIndexAnimated.
        /// </summary>
        private Double mTabDx;
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        /// <summary>
        /// Holds one label per card in CardItems order, filled by CreateTabs.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();
        // View.Widthがnoneの場合、0が返ってくるので、サイズをキャッシュしておく
        private Double mWidth;
        private Double mHeight;
    }
}
