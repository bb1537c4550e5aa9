/*
 * Lays out and animates a card carousel with a strip of tab titles, border lines, a scrolling
 * background image and a floating watch view, on top of the CardNavigationControl base. CreateTabs
 * builds every child view once, and InitializeLayout and InitializeTabLayout then place them for
 * the current CardIndex. InitCardIndexAnimated prepares a swipe from one card to another: it
 * records start and end bounds, registers the tab, line and background animations through
 * AddSwipeCardAnimation, and starts a 16 ms timer that drives a spring-based watch animation.
 * SetCardIndexImplNoAnim jumps to a card and runs the card's page-show animation;
 * mCardAnimationName tracks that animation so it can be aborted.
 */
using System;
using System.Collections.Generic;

using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class CardNavigationControlQXSA8 : CardNavigationControl
    {
        /// <summary>
        /// Horizontal shift that moves the newly selected tab onto the old selected tab's centre;
        /// the tab slide animation runs TranslationX from 0 to this value.
        /// </summary>
        private double mTabDx;
        /// <summary>
        /// One entry per border view: the view, its bounds in the current layout (Item2), and its
        /// bounds around the new tab (Item3). The border animation interpolates from Item2 at p = 0
        /// to Item3 at p = 1.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;
        private AnimationTimer mAnimationTimer;
        /// <summary>
        /// Spring that smooths the watch movement; InitCardIndexAnimated replaces it for each
        /// swipe.
        /// </summary>
        private Spring mSpring = null;
        /// <summary>
        /// Watch movement animation for the current swipe; the timer handler advances it with
        /// TransitionAnimPosition.
        /// </summary>
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day in milliseconds when the watch animation was reset; frame counts are
        /// measured from here.
        /// </summary>
        private double mWatchAnimationTime = 0;
        /// <summary>
        /// Number of 60 fps spring steps already applied since mWatchAnimationTime.
        /// </summary>
        private int mWatchAnimationCount = 0;
        /// <summary>
        /// Last size passed to InitializeLayout, reused when SetCardIndexImplNoAnim relays out
        /// without being given a size.
        /// </summary>
        private double mWidth;
        private double mHeight;
        /// <summary>
        /// Kept so the flag can be applied when NavigationBarBackground is created later, and when
        /// SetBackgroundOnly shows content again.
        /// </summary>
        private bool mIsVisibleNavigationBarBackground;

        /// <summary>
        /// Focused and unfocused title images, both indexed by card index; the two lists always
        /// grow together in CreateTabs, so index i in each refers to the same card.
        /// </summary>
        readonly IList<View> TabFocus = new List<View>();
        readonly IList<View> TabUnfocus = new List<View>();

        /// <summary>
        /// Padding added around each tab title, both to widen the tap area in FindTab and to size
        /// tab hit rectangles in InitializeTabLayout.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;
        /// <summary>
        /// Reference size of the background image; layout scales it to the screen and scales
        /// BackgroundOffsets by the same factor.
        /// </summary>
        private static readonly Size BackgroundImageSize = new Size(1070, 568);
        /// <summary>
        /// Horizontal background offset for each card index, in reference-image units. There are
        /// six entries, so CardIndex must stay below 6 wherever these are read.
        /// </summary>
        private static readonly double[] BackgroundOffsets = { 0, -253, -289, -329, -750, -750 };

        #region UI elements
        private View NavigationBarBackground;
        /// <summary>
        /// Write-only; the null check covers calls made before CreateTabs has created the view, in
        /// which case only the stored flag takes effect.
        /// </summary>
        public bool IsVisibleNavigationBarBackground {
            set {
                mIsVisibleNavigationBarBackground = value;
                if( NavigationBarBackground != null ){
                    NavigationBarBackground.IsVisible = value;
                }
            }
        }
        #endregion

        public CardNavigationControlQXSA8(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }

        /// <summary>
        /// Creates the three border lines, the two edge images, a focus/unfocus image pair for each
        /// card, and the navigation bar background, and adds them to Children in that order.
        /// </summary>
        protected override void CreateTabs()
        {
            LeftBorder = new ClippingLine() { LineColor = Color.FromHex( "#515154" ), InputTransparent = false };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine() { LineColor = Color.FromHex( "#515154" ), InputTransparent = false, LineAlignment = ClippingLine.Alignment.Left };
            Children.Add(RightBorder);
            CenterBorder = new ClippingLine() { LineColor = Color.FromHex( "#515154" ), InputTransparent = false };
            Children.Add(CenterBorder);
            TabLeftEdge = new DordarioImage() { Source = "cmn_st_naviline_left" };
            Children.Add(TabLeftEdge);
            TabRightEdge = new DordarioImage() { Source = "cmn_st_naviline_right" };
            Children.Add(TabRightEdge);

            // Running card index, used only to make each image's AutomationId unique, e.g.
            // ATImage_TabFocus0 and ATImage_TabUnfocus0 for the first card.
            int index = 0;
            foreach (CardItem item in CardItems)
            {
                // A card without a tab title aborts tab creation; any views added before that
                // point stay in Children.
                if (string.IsNullOrEmpty(item.TabTitle))
                {
                    throw new ArgumentException("Tab title must not be empty");
                }

                var focusTab = new DordarioImage
                {
                    AutomationId = string.Format("ATImage_TabFocus{0}", index),
                    BackgroundColor = Color.Transparent,
                    Source = item.TabTitle,
                    Opacity = 1.0
                };

                // Starts fully transparent; InitializeTabLayout and the crossfade animations later
                // set each pair's opacities so that one image of the pair is visible.
                var unfocusTab = new DordarioImage
                {
                    AutomationId = string.Format("ATImage_TabUnfocus{0}", index),
                    BackgroundColor = Color.Transparent,
                    Source = item.TabTitleOffImage,
                    Opacity = 0.0
                };
                index++;
                Children.Add(focusTab);
                Children.Add(unfocusTab);
                TabFocus.Add(focusTab);
                TabUnfocus.Add(unfocusTab);
            }

            // Its visibility comes from the stored flag, because the public setter may have run
            // before this view existed.
            NavigationBarBackground = new BoxView { BackgroundColor = Color.FromRgb( 255,255,255 ), IsVisible = mIsVisibleNavigationBarBackground  };
            Children.Add(NavigationBarBackground);
        }

        /// <summary>
        /// Hides or shows every child except the background view. The navigation bar background
        /// shows only if its flag is also set, and only the card at CardIndex gets its elements
        /// shown.
        /// </summary>
        protected override void SetBackgroundOnly( bool isVisibleCardContent)
        {
            foreach (View child in Children)
            {
                // Children are compared by Id, so views are matched by identity rather than by
                // value.
                if (child.Id == NavigationBarBackground.Id)
                {
                    child.IsVisible = isVisibleCardContent? mIsVisibleNavigationBarBackground : false;
                }
                else if (child.Id != BackgroundView.Id )
                {
                    child.IsVisible = isVisibleCardContent;
                }
            }

            // Element visibility is handled by each card item, separate from the child-view
            // visibility set above.
            for (int i = 0; i < CardItems.Count; i++)
            {
                var cardItem = CardItems[i];
                cardItem.SetElementVisibilities( isVisibleCardContent && i == CardIndex, false );
            }
        }

        /// <summary>
        /// Prepares a swipe transition from aPrevCardIndex to aCardIndex. It captures start and end
        /// bounds for tabs, lines and edges, sets up the watch spring and the background offset,
        /// and registers each animation with AddSwipeCardAnimation. When aNotAnimate is false it
        /// also starts the previous card's page-hide animation; otherwise it simply shows the next
        /// card.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated( aCardIndex, aPrevCardIndex, aNotAnimate );

            var prevCard = CardItems[(int)aPrevCardIndex];
            var nextCard = CardItems[(int)aCardIndex];

            // The next card stays hidden here and is shown only when the tab switch completes, as
            // the existing note explains.
            if( !aNotAnimate ){
                // InitCardIndexAnimated中のアニメーションとInitialNormalPosition内でのprevCard.SetElementVisibilitiesが
                // 競合して不正な表示状態になることがあるため
                if (mCardAnimationName != null)
                {
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                nextCard.SetElementVisibilities( false, false );  // タブ切替時にカードを非表示にするとwatchMoveAnimationが開始されてしまうので、nextCardの表示状態移行はタブ切替完了時に変更する
            }

            // Both cards have their element animations disabled before any transition animation is
            // built, so neither card's component animations run during setup.
            prevCard.OnDisappearingStarted( false );
            // コンポーネントアニメ実行前に表示を更新
            ClockUpdater.UpdateClocks();
            // 初期状態ではnextCard,prevCardのコンポーネントアニメは実行されないので、実行されないようにしておきます
            nextCard.SetElementEnabled( false );
            prevCard.SetElementEnabled( false );

            // The old tab is read from the unfocused list and the new one from the focused list;
            // InitializeTabLayout gives both images of a pair the same bounds, so either list
            // yields the same geometry.
            var oldTab = TabUnfocus[(int)aPrevCardIndex];
            var newTab = TabFocus[(int)aCardIndex];

            var oldTabBounds = oldTab.Bounds;
            var newTabBounds = newTab.Bounds;

            // The base delta according to which all other items are offset
            mTabDx = -(newTabBounds.Center.X - oldTabBounds.Center.X);
            var newTabTranslatedBounds = newTab.Bounds.Offset(mTabDx, 0);
            var newSelectedTabBounds = new Rectangle(
                newTabTranslatedBounds.X,
                newTabTranslatedBounds.Y,
                newTabTranslatedBounds.Width,
                newTabTranslatedBounds.Height
            );
            // Gap between a tab and its edge image, scaled from 15 at a content width of 320; a
            // width of 640 gives 30.
            var tabMargin = 15 * (App.Model.Navigation.ContentsArea.Width / 320d);
            // The left line ends where the left edge image begins, tabMargin plus the 14-wide edge
            // to the left of the new tab's final position; the right line starts the same distance
            // past its right side.
            var fromLeftLineBounds = new Rectangle( 0, Height - TAB_HEIGHT, newSelectedTabBounds.X - (tabMargin + 14), 1);
            var fromRightLineBounds =  new Rectangle( newSelectedTabBounds.Right + (tabMargin + 14), fromLeftLineBounds.Y, Width - (newSelectedTabBounds.Right + (tabMargin + 14)), 1);

            var fromLeftEdgeBounds = new Rectangle( newSelectedTabBounds.X - (tabMargin + 14), fromRightLineBounds.Y, 14, 30);
            var fromRightEdgeBounds = new Rectangle( newSelectedTabBounds.Right + tabMargin, fromLeftEdgeBounds.Y, 14, 30);

            // The centre line spans the new tab plus tabMargin on each side, so it runs exactly
            // between the two edge images.
            var fromCenterLineBounds = new Rectangle( newSelectedTabBounds.X - tabMargin, Height - 11, newSelectedTabBounds.Width + tabMargin * 2, 1);

            // 画面２タブ側線
            var toLeftLineBounds = LeftBorder.Bounds;
            // Xamarin.Forms Rectangle.Right sets Width to the value minus X, so X must be set
            // first; this makes the width equal to the left edge image's X.
            toLeftLineBounds.X = 0;
            toLeftLineBounds.Right = TabLeftEdge.Bounds.X;

            // 画面３タブ側線
            var toRightLineBounds = RightBorder.Bounds;
            toRightLineBounds.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            toRightLineBounds.Right = App.Model.Navigation.ContentsArea.Width;

            // 画面２、画面３タブ側端
            var toLeftEdgeBounds = TabLeftEdge.Bounds;
            var toRightEdgeBounds = TabRightEdge.Bounds;

            // 画面２と画面３の間
            var toCenterLineBounds = CenterBorder.Bounds;
            toCenterLineBounds.X = TabLeftEdge.Bounds.Right;
            toCenterLineBounds.Right = TabRightEdge.Bounds.X;


            // Tuple order is (view, current bounds, bounds around the new tab); the border
            // animation below depends on this order.
            mBorderElements = new[] {
                new Tuple<View, Rectangle, Rectangle>( LeftBorder, toLeftLineBounds , fromLeftLineBounds ),
                new Tuple<View, Rectangle, Rectangle>( RightBorder, toRightLineBounds , fromRightLineBounds ),
                new Tuple<View, Rectangle, Rectangle>( TabLeftEdge, toLeftEdgeBounds , fromLeftEdgeBounds ),
                new Tuple<View, Rectangle, Rectangle>( TabRightEdge, toRightEdgeBounds , fromRightEdgeBounds ),
                new Tuple<View, Rectangle, Rectangle>( CenterBorder, toCenterLineBounds , fromCenterLineBounds )
            };

            // The watch is always laid out at the second card's watch bounds and positioned with
            // translations, so at least two cards are required.
            var watchRect = CardItems[1].WatchBounds;
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

            // Total watch travel from the previous card's watch position to the next card's.
            var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            mSpring = new Spring(0.06, 0.5, 0, 0);
            mWatchAnimation = new CardAnimation(0, 400d / SwipeAnimDuration, (double p) => {
                var now = DateTime.Now;
                // Converts elapsed wall-clock time into 60 fps frames. For example, 50 ms after
                // the reset gives t = 3, and with a count of 1 the loop runs 2 spring steps, so
                // the spring advances at a fixed rate whatever the timer cadence.
                var t = (now.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60 / 1000; // 現在時刻から計算される値
                var insert = t - mWatchAnimationCount;
                for (int i = 0; i < insert; i++)
                {
                    // 60fpsの値でアニメーションさせる
                    var pos = mSpring.Move(watchDx * p, watchDy * p);
                    // The spring returns an offset from the previous card's position; adding
                    // prevCard minus watchRect converts it into a translation from the watch's
                    // layout position.
                    WatchView.TranslationX = pos.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = pos.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                    mWatchAnimationCount++;
                }
            }, 0, 1, Easing.Linear, () => {
                // 前のカードが表示中に設定していた値をリセットする
                var now = DateTime.Now;
                // Resets the frame clock and counts one step, which is the spring move to (0, 0)
                // applied right below.
                mWatchAnimationTime = now.TimeOfDay.TotalMilliseconds;
                mWatchAnimationCount = 1;
                
                var start = mSpring.Move( 0, 0 );
                WatchView.TranslationX = start.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = start.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            }, () => {
                // One final spring step toward the full travel distance; depending on the spring's
                // state, this may not land exactly on the target.
                var end = mSpring.Move(watchDx, watchDy);
                WatchView.TranslationX = end.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = end.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            }, true);

            // Restarting the timer replaces any earlier one, so only a single timer drives the
            // watch animation.
            StartWatchMoveAnimationTimer();

            // Same offset rule as InitializeLayout, using the current rendered background width
            // rather than recomputing it from the screen size.
            var scaleFactor = BackgroundView.Width / BackgroundImageSize.Width;
            var backgroundX = BackgroundOffsets[(int)CardIndex] * scaleFactor;
            // Clamps the offset to the range [Width - BackgroundView.Width, 0] so the image always
            // covers the control horizontally.
            if (backgroundX > 0)
            {
                backgroundX = 0;
            }
            else if (backgroundX + BackgroundView.Width < Width)
            {
                backgroundX = Width - BackgroundView.Width;
            }
            // Translation needed to move the background from its laid-out X to the offset for
            // CardIndex.
            var dx = backgroundX - BackgroundView.X; // 次のcardのoffset

            var prevBackgroundAnimation = new CardAnimation(0, 400d / SwipeAnimDuration, (double x) => {
                BackgroundView.TranslationX = x;
            }, 0, dx, Easing.CubicOut, null, null, false);
            AddSwipeCardAnimation(prevBackgroundAnimation);

            // Every tab image, focused or not, slides together by mTabDx.
            var prevTabAnimation = new CardAnimation(0, 400d / SwipeAnimDuration, (double x) => {
                foreach (var tab in TabFocus) tab.TranslationX = x;
                foreach (var tab in TabUnfocus) tab.TranslationX = x;
            }, 0, mTabDx, Easing.CubicInOut, null, null, false);
            AddSwipeCardAnimation(prevTabAnimation);

            // Crossfades the two tab pairs: the previous tab's focused image fades out while its
            // unfocused image fades in, and the reverse happens for the new tab.
            var changeTabAnimation = new CardAnimation(0, 400d / SwipeAnimDuration, (double o) => {

                        var lastTabFocus = TabFocus[(int)aPrevCardIndex];
                        var lastTabUnfocus = TabUnfocus[(int)aPrevCardIndex];
                        lastTabFocus.Opacity = 1 - o;
                        lastTabUnfocus.Opacity = o;

                        var nextTabFocus = TabFocus[(int)aCardIndex];
                        var nextTabUnfocus = TabUnfocus[(int)aCardIndex];
                        nextTabFocus.Opacity = o;
                        nextTabUnfocus.Opacity = 1 - o;
                }, 0, 1, null, null, null, false);                 // タブのアニメーション
            AddSwipeCardAnimation(changeTabAnimation);

            // Interpolates each border element from Item2 to Item3; lines change width, while the
            // edge images only move.
            var borderElementAnimation = new CardAnimation(0, 400d / SwipeAnimDuration, (double p) => {
                foreach (var t in mBorderElements)
                {
                    var diffX = t.Item3.X - t.Item2.X;
                    var diffW = t.Item3.Width - t.Item2.Width;

                    var clippingLine = t.Item1 as ClippingLine;
                    if (clippingLine != null)
                    {
                        // The centre line is laid out at X 0 (see InitializeTabLayout), so its
                        // TranslationX holds its absolute X and is interpolated directly from
                        // Item2.X.
                        if (t.Item1 == CenterBorder)
                        {
                            clippingLine.TranslationX = t.Item2.X + (diffX) * p;
                            clippingLine.LineWidth( t.Item2.Width + diffW * p );
                        }
                        else
                        {
                            clippingLine.LineWidth( t.Item2.Width + diffW * p );
                        }
                    }
                    else
                    {
                        // Edge images are laid out at their Item2 position, so the translation is
                        // only the difference, from 0 to diffX.
                        t.Item1.TranslationX = diffX * p;
                    }
                }
            }, 0, 1, Easing.Linear, null, null, true);                               // 線のアニメーション
            AddSwipeCardAnimation(borderElementAnimation);

            // Runs the previous card's page-hide animation over its PageHideAnimDuration. On
            // completion the previous card is hidden and finalised, and mCardAnimationName is
            // cleared.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled( false );                 // コンポーネントアニメを止める
                prevCard.SetElementEnabled( false );                 // コンポーネントアニメを止める

                var duration = prevCard.PageHideAnimDuration;
                var animation = new Animation();
                animation.Add(0, 1.0, new Animation((double p) => {
                    prevCard.AnimatePageCard(p);
                }, 0, 1.0, Easing.Linear, () => {
                    prevCard.OnTransitionAnimationFinished(false);
                    prevCard.SetElementVisibilities( false, false );
                    prevCard.OnDisappearingFinished();
                    mCardAnimationName = null;
                }));
                // The returned name is stored so SetCardIndexImplNoAnim, this method and
                // OnAnimationAborted can recognise or abort this animation.
                mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
            }
            else
            {
                // When not animating there is no hide animation to wait for, so the next card is
                // shown immediately, subject to IsVisibleCardContent.
                nextCard.SetElementVisibilities( IsVisibleCardContent, false );                 // カードが変わらないので表示を開始する
            }

        }

        /// <summary>
        /// Stops any running timer first so two timers never feed the same watch animation; the 16
        /// ms interval gives about 60 ticks per second.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();
            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Safe to call repeatedly; the field is cleared so a later Start creates a new timer.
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
        /// Positions the watch at the selected card's watch bounds by translating from the second
        /// card's bounds, where it is laid out. For CardIndex 1 both translations are 0.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            var secCard = CardItems[1];
            var selectedCard = CardItems[(int)CardIndex];

            WatchView.TranslationX = selectedCard.WatchBounds.X - secCard.WatchBounds.X;
            WatchView.TranslationY = selectedCard.WatchBounds.Y - secCard.WatchBounds.Y;
        }

        #region 内部メソッド

        /// <summary>
        /// Timer tick: advances the watch animation to the base class's current transition
        /// position; it does nothing until InitCardIndexAnimated has created an animation.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// An abort of this control's own page animation is reported to the card at CardIndex as a
        /// finished transition and is not passed to the base class; all other names go to the base.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            if (name == this.mCardAnimationName)
            {
                var nextCard = CardItems[(int)CardIndex];
                nextCard.OnTransitionAnimationFinished(true);
                return;
            }

            base.OnAnimationAborted(name);
        }

        /// <summary>
        /// Switches to a card without the swipe. Any running page animation is aborted first, the
        /// index is clamped, and then either a forced full relayout or the next card's page-show
        /// animation follows.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            if (mCardAnimationName != null)
            {
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            // Clamps the request to the last card, e.g. index 9 with 4 cards becomes 3.
            var newIndex = Math.Max(0, Math.Min(index, (uint)CardItems.Count - 1));
            var prevIndex = CardIndex;
            CardIndex = newIndex;

            // Forced path: no page animation. The previous card's disappearing callbacks run back
            // to back, the next card appears, and a full layout with init = true repositions every
            // card and the watch.
            if (force)
            {
                var nextCard = CardItems[(int)CardIndex];
                var prevCard = CardItems[(int)prevIndex];

                if (CardIndex != prevIndex)
                {
                    // 表示状態は更新されないので直前の状態でリセットしておく
                    prevCard.OnDisappearingStarted(false);
                    prevCard.OnDisappearingFinished();
                }

                // prevCardの状態をリセットしてからnextCardを制御する
                nextCard.SetElementEnabled( true );
                nextCard.OnAppearingStarted(force);

                // Needs the size stored by an earlier InitializeLayout call.
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();

                // Starts the clock updater only if it is not already running, refreshing the
                // clocks once before starting.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // Index changed: the transition animations are prepared without animating, the
                // next card starts at page progress 0, only the tab strip is relaid out, and then
                // the next card's page-show animation runs.
                if (CardIndex != prevIndex)
                {
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)prevIndex];

                    nextCard.SetElementEnabled( true );
                    nextCard.OnAppearingStarted(force);

                    // Passes true as the last argument, the same flag InitCardIndexAnimated takes
                    // as aNotAnimate.
                    InitTransitionAnimations(CardIndex, prevIndex, true);
                    nextCard.AnimatePageCard(0);

                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities( IsVisibleCardContent, false );
                    prevCard.SetElementVisibilities( false, false );

                    var duration = nextCard.PageShowAnimDuration;

                    // コンポーネントアニメ実行前に表示を更新
                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add(0, 1, new Animation((double p) => {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, () => {
                        // When the show animation ends, a full layout without init resets the
                        // background and tabs for the new index before the card is notified.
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
                    mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
                }
                else
                {
                    // Same sequence when the index did not change, except that the card to hide
                    // comes from the base class's PrevCardIndex instead of the saved previous
                    // index.
                    var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)PrevCardIndex];

                    nextCard.SetElementEnabled( true );
                    nextCard.OnAppearingStarted(force);

                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    nextCard.AnimatePageCard(0);

                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities( IsVisibleCardContent, false );
                    prevCard.SetElementVisibilities( false, false );

                    var duration = nextCard.PageShowAnimDuration;

                    // コンポーネントアニメ実行前に表示を更新
                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add(0, 1, new Animation((double p) => {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, () => {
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
                    mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
                }
            }
        }

        // クリックされたqxsa指針のタブのidを返す
        protected override int FindTab(Point point)
        {
            // Returns the index of the first tab whose focused image, padded by TAB_TAP_MARGIN on
            // every side, contains the point, or -1 when none does.
            var found = -1;
            for (int i = 0; i < TabFocus.Count; i++)
            {
                var tabTitle = TabFocus[i];
                var rect = tabTitle.Bounds;
                // Example: a title image at (130, 480) sized 60 x 20 gets a hit rectangle of (120,
                // 470) sized 80 x 40.
                rect.X -= TAB_TAP_MARGIN;
                rect.Y -= TAB_TAP_MARGIN;
                rect.Width += TAB_TAP_MARGIN * 2;
                rect.Height += TAB_TAP_MARGIN * 2;
                if (rect.Contains(point))
                {
                    found = i;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Sets tab opacities from one fade value: the selected tab shows its focused image at
        /// aOpacity, and the other tabs show their unfocused images at aOpacity.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < TabFocus.Count; i++)
            {
                var tabFocus = TabFocus[i];
                var tabUnfocus = TabUnfocus[i];

                if (i == CardIndex)
                {
                    tabFocus.Opacity = aOpacity;
                    // The opposite image of each pair gets (1 - a) * a: 0.25 at a = 0.5, and 0 at
                    // both a = 1 and a = 0, so at 0 every tab is hidden.
                    tabUnfocus.Opacity = (1 - aOpacity) * aOpacity;
                }
                else
                {
                    tabFocus.Opacity = (1 - aOpacity) * aOpacity;
                    tabUnfocus.Opacity = aOpacity;
                }
            }
        }

        /// <summary>
        /// Lays out the background for the current card and the tab strip. When init is true it
        /// also places the navigation bar background, every card and the watch.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            // Stored for SetCardIndexImplNoAnim, which relays out without being given a size.
            mWidth = width;
            mHeight = height;
            // A flick must cover half the control's width.
            FlickThreshold = (float)(width / 2);

            // 背景画像位置
            var scaleFactor = BackgroundImageSize.Width / 320;
            var backgroundWidth = width * scaleFactor;
            var backgroundScaleFactor = (backgroundWidth / BackgroundImageSize.Width);
            var backgroundHeight = BackgroundImageSize.Height * backgroundScaleFactor;

            // If the scaled image is shorter than the control, it is scaled up to fill the height.
            // For example, height 600 gives scale 600 / 568, about 1.056, and width about 1130.
            if (backgroundHeight < height)
            {
                backgroundHeight = height;
                backgroundScaleFactor = backgroundHeight / BackgroundImageSize.Height;
                backgroundWidth = BackgroundImageSize.Width * backgroundScaleFactor;
            }

            // Example at scale 1 and width 320: card 1 gives -253; card 4 gives -750, and -750 +
            // 1070 = 320 is not below 320, so no clamp is applied.
            var backgroundX = BackgroundOffsets[(int)CardIndex] * backgroundScaleFactor;
            if (backgroundX > 0)
            {
                backgroundX = 0;
            }
            else if (backgroundX + backgroundWidth < width)
            {
                backgroundX = width - backgroundWidth;
            }

            // Vertically centred, so a taller image overhangs evenly: height 500 with image height
            // 568 gives Y = -34.
            var backgroundBounds = new Rectangle(backgroundX, (height - backgroundHeight) / 2, backgroundWidth, backgroundHeight);
            AbsoluteLayout.SetLayoutBounds( BackgroundView, backgroundBounds );

            // Clears any translation left by the swipe background animation, since the new layout
            // bounds already include the offset.
            BackgroundView.TranslationX = 0;

            InitializeTabLayout(width, height, init);

            // Init-only work: navigation bar background, card placement and visibility, and the
            // static watch position.
            if (init)
            {
                var statusbarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;
                // Covers the full content width, from the top down to the status bar height plus
                // 40.
                var navBgBounds = new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width, statusbarHeight + 40);

                AbsoluteLayout.SetLayoutBounds( NavigationBarBackground, navBgBounds );

                // 各カードの配置
                for (int i = 0; i < CardItems.Count; i++)
                {
                    var cardItem = CardItems[i];
                    LayoutContents( cardItem );

                    cardItem.SetElementVisibilities( i == CardIndex && IsVisibleCardContent, false );
                }

                // The watch spring timer is stopped here, because UpdateWatchPosition below sets
                // the watch directly.
                StopWatchMoveAnimationTimer();

                var watchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

                UpdateWatchPosition();
            }
        }
        /// <summary>
        /// Centres the selected tab, chains the other tabs outward to each side, and places the
        /// edge images and lines around the selected tab; it also resets tab opacities and
        /// translations left by swipe animations.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical midpoint between the top of the tab strip (height - TAB_HEIGHT) and the
            // centre line at height - 11.
            var navBarCenterY = height - 11 - (TAB_HEIGHT - 11) / 2.0;

            var currentTabBounds = Rectangle.Zero;
            var centeredCurrentTabUnfocusBounds = Rectangle.Zero;

            // 選択中のtab
            {
                // Hit rectangle for the selected tab: its title size plus TAB_TAP_MARGIN on each
                // side, centred horizontally.
                var width2 = CardItems[(int)CardIndex].TabTitleWidth + TAB_TAP_MARGIN * 2;
                var height2 = CardItems[(int)CardIndex].TabTitleHeight + TAB_TAP_MARGIN * 2;
                currentTabBounds = new Rectangle((width - width2) / 2, navBarCenterY - height2 / 2, width2, height2);
            }

            var currentSelectedTabBounds = currentTabBounds;

            var tabMargin = 15 * (width / 320d);
            // Gap between neighbouring title images: tabMargin, a 14-wide edge, then tabMargin
            // again, e.g. 44 at width 320.
            var selectedTabMargin = tabMargin * 2 + 14;

            {
                var selectedTabItem = CardItems[(int)CardIndex];

                var selectedTabFocus = TabFocus[(int)CardIndex] as DordarioImage;
                selectedTabFocus.Opacity = 1;

                var selectedTabUnfocus = TabUnfocus[(int)CardIndex] as DordarioImage;
                selectedTabUnfocus.Opacity = 0;

                // Both images of the selected pair share the unpadded, centred title bounds; only
                // their opacities differ.
                centeredCurrentTabUnfocusBounds = new Rectangle((width - selectedTabItem.TabTitleWidth) / 2, navBarCenterY - selectedTabItem.TabTitleHeight / 2,
                    selectedTabItem.TabTitleWidth, selectedTabItem.TabTitleHeight);
                AbsoluteLayout.SetLayoutBounds( selectedTabFocus, centeredCurrentTabUnfocusBounds );
                ((DordarioImage)selectedTabFocus).TranslationX = 0;

                AbsoluteLayout.SetLayoutBounds( selectedTabUnfocus, centeredCurrentTabUnfocusBounds );
                ((DordarioImage)selectedTabUnfocus).TranslationX = 0;
            }

            // 左側のtab
            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                // Left tabs are placed right to left from the selected one, showing their
                // unfocused images.
                var tabItem = CardItems[i];

                var tabFocus = TabFocus[i] as DordarioImage;
                tabFocus.Opacity = 0;

                var tabUnfocus = TabUnfocus[i] as DordarioImage;
                tabUnfocus.Opacity = 1;

                var width2 = tabItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var height2 = tabItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                var movable = currentTabBounds.Left;
                // The hit rectangle's right side sits selectedTabMargin - 20 left of the previous
                // hit rectangle's left side, and the image sits 10 further in. Either way,
                // neighbouring images end up exactly selectedTabMargin apart.
                currentTabBounds = new Rectangle(
                    movable - (selectedTabMargin - TAB_TAP_MARGIN * 2) - width2, navBarCenterY - height2 / 2, width2, height2);
                var centered = new Rectangle( movable - (selectedTabMargin - TAB_TAP_MARGIN) - tabItem.TabTitleWidth, navBarCenterY - tabItem.TabTitleHeight / 2,
                    tabItem.TabTitleWidth, tabItem.TabTitleHeight);
                
                AbsoluteLayout.SetLayoutBounds( tabFocus, centered );
                tabFocus.TranslationX = 0;

                AbsoluteLayout.SetLayoutBounds( tabUnfocus, centered );
                tabUnfocus.TranslationX = 0;
            }

            // Restores the selected tab's hit rectangle so the right-side chain starts from it
            // rather than from the leftmost tab.
            currentTabBounds = currentSelectedTabBounds;

            // 右側のtab
            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                // Mirror of the left loop, chaining tabs rightward from the selected tab with the
                // same spacing.
                var tabItem = CardItems[i];

                var tabFocus = TabFocus[i] as DordarioImage;
                tabFocus.Opacity = 0;

                var tabUnfocus = TabUnfocus[i] as DordarioImage;
                tabUnfocus.Opacity = 1;

                var width2 = tabItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var height2 = tabItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
                var movable = currentTabBounds.Right;
                currentTabBounds = new Rectangle(
                    movable + (selectedTabMargin - TAB_TAP_MARGIN * 2), navBarCenterY - height2 / 2, width2, height2);
                var centered = new Rectangle( movable + (selectedTabMargin - TAB_TAP_MARGIN), navBarCenterY - tabItem.TabTitleHeight / 2,
                    tabItem.TabTitleWidth, tabItem.TabTitleHeight);

                AbsoluteLayout.SetLayoutBounds( tabFocus, centered );
                tabFocus.TranslationX = 0;

                AbsoluteLayout.SetLayoutBounds( tabUnfocus, centered );
                tabUnfocus.TranslationX = 0;
            }

            // Removes the tap padding so the edges and lines below are measured from the visible
            // title image.
            currentSelectedTabBounds = new Rectangle(
                currentSelectedTabBounds.X + TAB_TAP_MARGIN,
                currentSelectedTabBounds.Y + TAB_TAP_MARGIN,
                currentSelectedTabBounds.Width - TAB_TAP_MARGIN * 2,
                currentSelectedTabBounds.Height - TAB_TAP_MARGIN * 2);

            // The edge images are 14 x 30 at the top of the tab strip, each tabMargin away from
            // the selected title, matching the target bounds built in InitCardIndexAnimated.
            var tabLeftEdgeBounds = new Rectangle(
                currentSelectedTabBounds.X - (tabMargin + 14),
                (height - TAB_HEIGHT),
                14,
                30
            );

            AbsoluteLayout.SetLayoutBounds( TabLeftEdge, tabLeftEdgeBounds );
            TabLeftEdge.TranslationX = 0;

            var tabRightEdgeBounds = new Rectangle(
                currentSelectedTabBounds.Right + tabMargin,
                tabLeftEdgeBounds.Y,
                14,
                30
            );

            AbsoluteLayout.SetLayoutBounds( TabRightEdge, tabRightEdgeBounds );
            TabRightEdge.TranslationX = 0;

            // The left line is laid out over half the content width and clipped to end where the
            // left edge image begins.
            var leftLineBounds = new Rectangle( 0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1 );
            AbsoluteLayout.SetLayoutBounds( LeftBorder, leftLineBounds );
            var clipLeftLine = LeftBorder as ClippingLine;
            clipLeftLine.LineWidth( tabLeftEdgeBounds.X );

            // The right line is laid out over the right half and given a width from the right edge
            // image's right side to the content width.
            var rightLineBounds = new Rectangle( App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1 );
            AbsoluteLayout.SetLayoutBounds( RightBorder, rightLineBounds );
            var clipRightLine = RightBorder as ClippingLine;
            clipRightLine.LineWidth( App.Model.Navigation.ContentsArea.Width - tabRightEdgeBounds.Right );

            // The centre line is laid out at X 0 and moved by TranslationX, which the border swipe
            // animation later interpolates as an absolute position.
            var centerLineBounds = new Rectangle( 0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1 );
            AbsoluteLayout.SetLayoutBounds( CenterBorder, centerLineBounds );
            CenterBorder.TranslationX =  currentSelectedTabBounds.X - tabMargin;
            var clipCenterLine = CenterBorder as ClippingLine;
            clipCenterLine.LineWidth( currentSelectedTabBounds.Width + tabMargin * 2 );
        }
        #endregion // 内部メソッド
    }
}
