/*
 * Builds and animates a row of tabs, one label per card, where the current tab is always centred
 * between two edge images and three clipped lines, over a background strip that pans by card and a
 * watch view moved by a spring. CreateTabs creates the views once and stores each title's measured
 * size on its card. InitializeLayout and InitializeTabLayout then place everything for the current
 * CardIndex, using the width and height they cache. When the card changes, InitCardIndexAnimated
 * works out start and end rectangles and registers the tab, line and background animations with
 * AddSwipeCardAnimation, while a 16 ms timer feeds TransitionAnimPosition to the watch animation.
 * SetCardIndexImplNoAnim commits the new index and plays the incoming page animation. The name of
 * the running page animation is kept in mCardAnimationName, so later switches and
 * OnAnimationAborted can find and abort it.
 */
using DORDARIO_Lib;
using BraroVex;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Point  = Xamarin.Forms.Point;
using Device = Xamarin.Forms.Device;

namespace ObvaLix
{
    /// <summary>
    /// Adds a centred-tab layout to its base class, with layout and transition state kept in the
    /// fields below; the tab row, lines, background and watch must all be laid out again from the
    /// cached size whenever CardIndex changes.
    /// </summary>
    public class CardNavigationControlQXST8 : CardNavigationControl
    {
        /// <summary>
        /// Holds one label per card, in the same order as CardItems, so a card index also indexes
        /// its tab.
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();
        /// <summary>
        /// Padding added on every side of a tab title to form its tap area; the layout adds it and
        /// the transition math takes it off again.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;
        /// <summary>
        /// Horizontal shift applied to every tab during a switch. InitCardIndexAnimated sets it to
        /// the negated distance between the two tabs' centres and uses it both as the tab
        /// animation's end value and to offset the next tab's end rectangle.
        /// </summary>
        private double                 mTabDx;

        /// <summary>
        /// Each entry holds a view, the rectangle it starts the tab transition from and the
        /// rectangle it ends on.
        /// </summary>
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;
        /// <summary>
        /// Timer that feeds the watch animation. StartWatchMoveAnimationTimer replaces it,
        /// StopWatchMoveAnimationTimer stops it and sets it to null, and null means no timer is
        /// running.
        /// </summary>
        private AnimationTimer                      mAnimationTimer;

        /// <summary>
        /// Spring whose Move results give the watch's displacement from the previous card's
        /// position; InitCardIndexAnimated creates a new one for each switch, so no motion carries
        /// over from an earlier switch.
        /// </summary>
        private Spring mSpring;

        /// <summary>
        /// Watch movement animation built for the latest switch; the timer handler animates it only
        /// when it is not null, so ticks before the first switch do nothing.
        /// </summary>
        private CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day, in milliseconds, at which the watch animation's origin action ran; the
        /// frame callback measures elapsed ticks from it.
        /// </summary>
        private double        mWatchAnimationTime;
        /// <summary>
        /// Number of spring ticks already applied since mWatchAnimationTime; the frame callback
        /// runs only the ticks beyond this count and adds one for each.
        /// </summary>
        private int           mWatchAnimationCount;

        // cache
        private double mWidth;
        /// <summary>
        /// Height last given to InitializeLayout, reused with mWidth when SetCardIndexImplNoAnim
        /// lays out again.
        /// </summary>
        private double mHeight;

        /// <summary>
        /// Hands every argument to the base class and adds no state beyond the field initialisers.
        /// </summary>
        public CardNavigationControlQXST8(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0)
            : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
        }

        /// <summary>
        /// Creates the three lines and two edge images, then one label per card, and adds them all
        /// as children. The lines and edges come first, so every tab follows them in the Children
        /// list.
        /// </summary>
        protected override void CreateTabs()
        {
            // The left and centre lines use the same colour and default alignment; the right line
            // differs only in setting LineAlignment to Left. All three have InputTransparent
            // false.
            this.LeftBorder = new CardNavigationControl.ClippingLine
                              {
                                  LineColor      = Color.FromHex("#757b87"), InputTransparent = false
                              };
            this.Children.Add(item: this.LeftBorder);

            this.RightBorder =
                new CardNavigationControl.ClippingLine
                {
                    LineColor      = Color.FromHex("#757b87"),
                    InputTransparent = false,
                    LineAlignment  = ClippingLine.Alignment.Left
                };
            this.Children.Add(item: this.RightBorder);

            this.CenterBorder = new CardNavigationControl.ClippingLine
                              {
                                  LineColor      = Color.FromHex("#757b87"), InputTransparent = false
                              };

            this.Children.Add(item: this.CenterBorder);

            // InitializeTabLayout later gives each edge image a 14 by 30 rectangle beside the
            // current tab.
            this.TabLeftEdge = new DordarioImage {Source = "cmn_naviline_left"};
            this.Children.Add(item: this.TabLeftEdge);

            this.TabRightEdge = new DordarioImage {Source = "cmn_naviline_right"};
            this.Children.Add(item: this.TabRightEdge);

            // Running number used only to build each label's AutomationId, so the tabs get
            // ATLabel_Tab0, ATLabel_Tab1 and so on in card order.
            var no = 0;

            foreach (var cardItem in this.CardItems)
            {
                // Every card must have a tab title, because its measured width drives all tab and
                // line layout.
                if (string.IsNullOrEmpty(cardItem.TabTitle))
                {
                    // Because tabs are added inside the loop, a later card with an empty or null
                    // title throws after the earlier tabs are already children.
                    throw new ArgumentException("Tab title must not be empty");
                }

                // Text is centred both ways, so each title sits in the middle of the padded tap
                // rectangle that the layout gives its label.
                var tab = new DordarioLabel
                          {
                              AutomationId = $"ATLabel_Tab{no}",
                              BackgroundColor  = Color.Transparent,
                              Text             = cardItem.TabTitle,
                              DesignFont       = DordarioLabel.CO2_REGULAR,
                              VerticalTextAlignment = TextAlignment.Center,
                              HorizontalTextAlignment = TextAlignment.Center,
                              FontSize = TAB_TEXT_SIZE
                          };

                no++;

                // The measured size is stored on the card so the tab layout can place tabs without
                // measuring again.
                cardItem.TabTitleWidth  = MeasureLabelWidth(tab);
                // The font size is used as the title height, so the tap height is the font size
                // plus twice TAB_TAP_MARGIN; at font size 14 that is 34.
                cardItem.TabTitleHeight = tab.FontSize;

                // The label is added to Children and to Tabs in the same step, which keeps tab i
                // in Tabs matched with card i in CardItems.
                this.Children.Add(item: tab);
                this.Tabs.Add(item: tab);
            }
        }

        /// <summary>
        /// Prepares one card switch: it builds the tab, line, background and watch animations and,
        /// when animated, hides the outgoing page.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex: aCardIndex, aPrevCardIndex: aPrevCardIndex, aNotAnimate: aNotAnimate);

            // Both indices are used without clamping to index CardItems and Tabs below, so they
            // must be valid card indices.
            var prevCard = this.CardItems[index: (int) aPrevCardIndex];
            var nextCard = this.CardItems[index: (int) aCardIndex];

            // A new animated switch cancels any page animation still running, and the incoming
            // card stays hidden until its own page animation shows it.
            if (!aNotAnimate)
            {
                // 前の遷移アニメーションをやめて次に進む
                if (this.mCardAnimationName != null)
                {
                    Log.Debug(category: "", message: "***** CardNavigationControlQXST8.InitCardIndexAnimated: AbortAnimation - 1");
                    this.Owner.AbortAnimation(name: this.mCardAnimationName);
                    // The name is cleared right away, so a later switch or abort does not try to
                    // stop the same animation a second time.
                    this.mCardAnimationName = null;
                }
                nextCard.SetElementVisibilities(visible: false, forceUpdateView: false);
            }

            // カードの遷移の準備    
            prevCard.OnDisappearingStarted(changeEnabled: false);
            Log.Debug(category: "", message: "***** prevCard.OnDisappearingStarted(false):" + aPrevCardIndex.ToString());

            ClockUpdater.UpdateClocks();  // 遷移後の表示させる値をセットする前に秒の桁をクリアしておく

            // Both cards take no input while the transition runs.
            nextCard.SetElementEnabled(enabled: false);
            prevCard.SetElementEnabled(enabled: false);

            // タブの遷移の準備
            var prevTab = this.Tabs[index: (int) aPrevCardIndex];
            // Tabs and cards share indices, so the same two indices pick out the outgoing and
            // incoming tabs.
            var nextTab = this.Tabs[index: (int) aCardIndex];

            // タブの移動量を計算
            var prevTabRect = prevTab.Bounds;
            // Bounds are layout bounds and leave out any TranslationX. This is why the tab centres
            // and the end rectangle are measured from where InitializeTabLayout placed the tabs.
            var nextTabRect = nextTab.Bounds;
            // Tabs slide opposite to the step between centres, so the next tab ends where the
            // previous one was. With the previous centre at 160 and the next at 240, mTabDx is
            // -80.
            this.mTabDx = -(nextTabRect.Center.X - prevTabRect.Center.X);

            // タブの初期化
            var endTabRect         = nextTab.Bounds.Offset(dx: this.mTabDx, dy: 0);
            // Removing the tap padding leaves just the title text, which the lines and edge marks
            // are placed against.
            var endTabTapRect      = new Rectangle(x: endTabRect.X + TAB_TAP_MARGIN, y: endTabRect.Y + TAB_TAP_MARGIN,
                                                   width: endTabRect.Width - TAB_TAP_MARGIN * 2, height: endTabRect.Height - TAB_TAP_MARGIN * 2);
            // The gap scales with the content width against a 320-wide base: 15 at width 320 and
            // 30 at width 640.
            var lineMarginFromTab  = 15.0 * (App.Model.Navigation.ContentsArea.Width / 320.0);

            // ラインのサイズ・位置を計算

            var endBorderLeftRect  = new Rectangle(x: 0,
                                                   y: this.Height - CardNavigationControl.TAB_HEIGHT,
                                                   width: endTabTapRect.X - (lineMarginFromTab + 14),
                                                   height: 1);
            // The right line starts one gap plus the 14-wide edge image past the title's right
            // side and runs to the control's width. At width 320, with the end title spanning 130
            // to 190, it starts at 219 and is 101 wide, and the left line is also 101 wide, from
            // 0.
            var endBorderRightRect = new Rectangle(x: endTabTapRect.Right + (lineMarginFromTab + 14),
                                                   y: endBorderLeftRect.Y,
                                                   width: this.Width - (endTabTapRect.Right + (lineMarginFromTab + 14)),
                                                   height: 1);

            // 左エッジ
            var endTabLeftEdgeRect = new Rectangle(
                                                   x: endTabTapRect.X - (lineMarginFromTab + 14),
                                                   y: endBorderRightRect.Y,
                                                   width: 14,
                                                   height: 30);

            // 右エッジ
            var endTabRightEdgeRect = new Rectangle(
                                                    x: endTabTapRect.Right + lineMarginFromTab,
                                                    y: endTabLeftEdgeRect.Y,
                                                    width: 14,
                                                    height: 30);

            // The centre line sits 11 above the bottom and spans the title plus one gap on each
            // side.
            var endMiddleBorderRect = new Rectangle(x: endTabTapRect.X - lineMarginFromTab,
                                                    y: this.Height - 11,
                                                    width: endTabTapRect.Width + lineMarginFromTab * 2,
                                                    height: 1);

            // Start rectangles come from the current edge marks rather than the lines' own bounds,
            // because the lines are laid out half-width and their visible length is set through
            // LineWidth.
            var prevBorderLeftRect = this.LeftBorder.Bounds;
            // The line's laid-out bounds keep their Y and height. X is set before Right because
            // setting Right changes Width based on the current X, so the start rectangle runs from
            // 0 to the left edge image's X.
            prevBorderLeftRect.X     = 0;
            prevBorderLeftRect.Right = this.TabLeftEdge.Bounds.X;

            var prevBorderRightRect = this.RightBorder.Bounds;
            // Starts just past the right edge image and ends at the content width, which matches
            // the length InitializeTabLayout gave the right line with LineWidth.
            prevBorderRightRect.X     = this.TabRightEdge.Bounds.X + this.TabRightEdge.Bounds.Width;
            prevBorderRightRect.Right = App.Model.Navigation.ContentsArea.Width;

            // The edge images' laid-out bounds are used as they are, because they move only
            // through TranslationX.
            var prevTabLeftEdgeRect  = this.TabLeftEdge.Bounds;
            var prevTabRightEdgeRect = this.TabRightEdge.Bounds;

            var prevMiddleBorderRect = this.CenterBorder.Bounds;
            // The centre line's start runs from the left edge image's right side to the right edge
            // image's X, which is where InitializeTabLayout placed it and how long it drew it.
            prevMiddleBorderRect.X     = this.TabLeftEdge.Bounds.Right;
            prevMiddleBorderRect.Right = this.TabRightEdge.Bounds.X;

            // The border animation reads this array on every frame, so it must be filled before
            // any animation starts.
            this.mBorderElements = new[]
                                   {
                                       Tuple.Create(item1: (View) this.LeftBorder, item2: prevBorderLeftRect,
                                                    item3: endBorderLeftRect),
                                       Tuple.Create(item1: (View) this.RightBorder,
                                                    item2: prevBorderRightRect,
                                                    item3: endBorderRightRect),
                                       Tuple.Create(item1: (View) this.TabLeftEdge,
                                                    item2: prevTabLeftEdgeRect,
                                                    item3: endTabLeftEdgeRect),
                                       Tuple.Create(item1: (View) this.TabRightEdge,
                                                    item2: prevTabRightEdgeRect,
                                                    item3: endTabRightEdgeRect),
                                       Tuple.Create(item1: (View) this.CenterBorder,
                                                    item2: prevMiddleBorderRect,
                                                    item3: endMiddleBorderRect)
                                   };

            // ウォッチ

            var watchRect = this.CardItems[index: 1].WatchBounds;
            // The watch is always laid out at card 1's watch bounds and moved only by translation,
            // so this reads index 1 and needs at least two cards. The translations below are
            // offsets from this rectangle.
            AbsoluteLayout.SetLayoutBounds(bindable: this.WatchView, bounds: watchRect);

            // This is the full distance the watch travels between the two cards' positions.
            var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            // With the previous card's watch at X 40 and the next at X 100, watchDx is 60, and the
            // spring is pulled toward 60 times the transition position.
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

            // The spring starts at rest at the origin, and each Move steps it toward the given
            // target.
            this.mSpring = new Spring(K: 0.06, friction: 0.5, X: 0, Y: 0);

            // ウォッチ移動アニメーション
            this.mWatchAnimation = new CardAnimation(start: 0,
                                                     end: 400.0 / CardNavigationControl.SwipeAnimDuration,
                                                     callBack: p =>
                                                                   {
                                                                       // The wall clock is read on every frame, so the
                                                                       // number of spring steps depends on real elapsed
                                                                       // time and not on how far p has moved.
                                                                       var now   = DateTime.Now;
                                                                       var nowms = now.TimeOfDay.TotalMilliseconds;

                                                                       // Milliseconds since the animation began are turned
                                                                       // into 60-per-second ticks, and cnt is the count of
                                                                       // ticks not yet applied. The spring then steps once
                                                                       // per tick whatever the frame timing. After 50 ms,
                                                                       // elapsed is 3.0; with the count at 1, two steps
                                                                       // run.
                                                                       var elapsed = (nowms - this.mWatchAnimationTime) * 60.0 / 1000.0;
                                                                       var cnt     = elapsed - this.mWatchAnimationCount;

                                                                       // A fractional cnt rounds up: 2.4 runs three steps.
                                                                       for (var i = 0; i < cnt; i++)
                                                                       {
                                                                           // The target is the full distance scaled by p, so
                                                                           // the spring chases a target that itself moves with
                                                                           // the transition; at p 0.5 and watchDx 60 the target
                                                                           // X is 30.
                                                                           var pt = this.mSpring.Move(watchDx * p, watchDy * p);
                                                                           // The previous card's offset is added, so a spring
                                                                           // displacement of zero keeps the watch at the
                                                                           // previous card's place.
                                                                           this.WatchView.TranslationX = pt.X + (prevCard.WatchBounds.X - watchRect.X);
                                                                           this.WatchView.TranslationY = pt.Y + (prevCard.WatchBounds.Y - watchRect.Y);

                                                                           // Each applied step is counted, so the next frame
                                                                           // runs only the ticks it has not already run.
                                                                           this.mWatchAnimationCount++;
                                                                       }
                                                                   },
                                                     from: 0,
                                                     to: 1,
                                                     easing: Easing.Linear,
                                                     originAction: () =>
                                                                      {
                                                                          var now = DateTime.Now;
                                                                          // The tick clock and count restart here, and the
                                                                          // first step below counts as tick 1.
                                                                          this.mWatchAnimationTime  = now.TimeOfDay.TotalMilliseconds;
                                                                          this.mWatchAnimationCount = 1;

                                                                          // The first step targets the origin, where the
                                                                          // spring started, so the watch begins at the
                                                                          // previous card's position plus that single step.
                                                                          var dst = this.mSpring.Move(0, 0);
                                                                          this.WatchView.TranslationX = dst.X + (prevCard.WatchBounds.X - watchRect.X);
                                                                          this.WatchView.TranslationY = dst.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                                                                      },
                                                     finishAction: () =>
                                                                     {
                                                                         // At the end, one more step is taken toward the full
                                                                         // distance, and whatever position that step gives is
                                                                         // kept.
                                                                         var fp = this.mSpring.Move(watchDx, watchDy);
                                                                         // The same previous-card offset used in the frames
                                                                         // applies here, so the final position is measured
                                                                         // from the same reference.
                                                                         this.WatchView.TranslationX = fp.X + (prevCard.WatchBounds.X - watchRect.X);
                                                                         this.WatchView.TranslationY = fp.Y + (prevCard.WatchBounds.Y - watchRect.Y);
                                                                     }, true);
            // The timer feeds the watch animation the shared transition position about every 16
            // ms.
            this.StartWatchMoveAnimationTimer();

            // 背景画像移動アニメーション
            var imageWidth  = 15.0 * (Owner.Navigation.ContentsArea.Width / 320.0);
            // The background strip's width is this ratio times its height.
            var imageHeight = 1.1443661451339722;

            // The strip is as tall as the content area; with a content height of 437, it is about
            // 500 wide.
            var stripWidth = Owner.Navigation.ContentsArea.Height * imageHeight;

            double endX;
            // The background pans by an equal share of its extra width for each card. At width 320
            // with a 500-wide strip and 3 cards, each card moves it 90, so card 2 sits at -180.
            // With one card the strip is centred.
            if (this.CardItems.Count > 1)
            {
                // Dividing the extra width by Count - 1 puts the first card's strip at X 0 and
                // makes the last card's strip end exactly at the right side of the content.
                endX = -((stripWidth - Owner.Navigation.ContentsArea.Width) / (this.CardItems.Count - 1))
                     * this.CardIndex;
            }
            else
            {
                // With one card no division is done, and the strip is centred whether it is wider
                // or narrower than the content.
                endX = (Owner.Navigation.ContentsArea.Width - stripWidth) / 2;
            }

            // The move is measured from the current X. InitializeLayout sets the final X and
            // resets the translation to zero.
            var backgroundMoveX = endX - this.BackgroundView.X;
            // The translation runs from 0 to the distance still to go, so it adds to the current
            // layout X. With X at -90 and endX at -180, the translation ends at -90.
            var backgroundMove = new CardAnimation(start: 0,
                                                   end: 400.0 / CardNavigationControl.SwipeAnimDuration,
                                                   callBack: x => { this.BackgroundView.TranslationX = x; },
                                                   from: 0, to: backgroundMoveX,
                                                   easing: Easing.CubicOut);
            this.AddSwipeCardAnimation(animation: backgroundMove);

            // タブ移動アニメーション
            var tabMove = new CardAnimation(start: 0,
                                            end: 400.0 / CardNavigationControl.SwipeAnimDuration,
                                            callBack: x =>
                                                          {
                                                              // Every tab gets the same translation, so the row
                                                              // keeps its spacing as it slides.
                                                              foreach (var tab in this.Tabs)
                                                              {
                                                                  tab.TranslationX = x;
                                                              }
                                                          },
                                            from: 0, to: this.mTabDx, easing: Easing.CubicInOut);
            this.AddSwipeCardAnimation(animation: tabMove);

            // タブのアルファアニメーション
            var tabAlpha = new CardAnimation(start: 0,
                                             end: 400.0 / SwipeAnimDuration,
                                             callBack: p =>
                                                           {
                                                               // With p running 0 to 0.6, the next tab fades from
                                                               // 0.4 to 1.0 and the previous one from 1.0 to 0.4.
                                                               nextTab.Opacity = 0.4f + p;
                                                               prevTab.Opacity = 1.0f - p;
                                                           },
                                             from: 0, to: 0.6);
            this.AddSwipeCardAnimation(animation: tabAlpha);

            // ボーダー、エッジのアニメーション
            var borderAnimation = new CardAnimation(start: 0,
                                                    end: 400.0 / CardNavigationControl.SwipeAnimDuration,
                                                    callBack: p =>
                                                                  {
                                                                      foreach (var tuple in this.mBorderElements)
                                                                      {
                                                                          // diffX and diffW are the whole change from the
                                                                          // start rectangle to the end rectangle, and p from 0
                                                                          // to 1 scales them in a straight line.
                                                                          var diffX = tuple.Item3.X - tuple.Item2.X;
                                                                          var diffW = tuple.Item3.Width
                                                                                    - tuple.Item2.Width;
                                                                          // Lines animate their drawn width. The centre line's
                                                                          // layout X is 0, so it is also translated to an
                                                                          // absolute X. Edge images only shift by the X
                                                                          // difference.
                                                                          if ((tuple.Item1 as CardNavigationControl.ClippingLine) != null)
                                                                          {
                                                                              var line = tuple.Item1 as ClippingLine;
                                                                              if (tuple.Item1 == this.CenterBorder)
                                                                              {
                                                                                  // The translation here is an absolute X because the
                                                                                  // centre line's layout X is 0. Moving from 115 to
                                                                                  // 195, it sits at 155 when p is 0.5.
                                                                                  line.TranslationX
                                                                                      = tuple.Item2.X + diffX * p;
                                                                                  line.LineWidth(
                                                                                                 w: tuple.Item2.Width
                                                                                                  + diffW * p);
                                                                              }
                                                                              else
                                                                              {
                                                                                  // Side lines are not translated; only the length
                                                                                  // they draw changes, from the start width to the end
                                                                                  // width.
                                                                                  line.LineWidth(
                                                                                                 w: tuple.Item2.Width
                                                                                                  + diffW * p);
                                                                              }
                                                                          }
                                                                          else
                                                                          {
                                                                              // Edge images begin at TranslationX 0 after layout,
                                                                              // so at p they have moved that fraction of the way
                                                                              // toward their end X.
                                                                              tuple.Item1.TranslationX = diffX * p;
                                                                          }
                                                                      }
                                                                  }, from: 0, to: 1,
                                                    easing: Easing.Linear, rapidlyChangedOutsideOfDurationRange: true);
            this.AddSwipeCardAnimation(animation: borderAnimation);

            // Only an animated switch plays the outgoing page animation. Without animation the
            // next content is shown at once.
            if (!aNotAnimate)
            {
                nextCard.SetElementEnabled(enabled: false);
                prevCard.SetElementEnabled(enabled: false);

                // The outgoing page runs for its own hide duration, separate from the swipe
                // duration.
                var duration = prevCard.PageHideAnimDuration;
                // A parent animation holding one child that covers the whole run; the child's
                // finished action does all the clean-up for the outgoing card.
                var a        = new Animation();
                a.Add(0.0, 1.0,
                      new Animation(callback: p =>
                                              {
                                                  // AnimatePageCard gets a linear position from 0 to 1
                                                  // spread over prevCard.PageHideAnimDuration.
                                                  prevCard.AnimatePageCard(position: p);
                                              }, start: 0.0, end: 1.0, easing: Easing.Linear, finished: () =>
                                                                                                       {
                                                                                                           // When the hide animation completes, the outgoing
                                                                                                           // card is told its transition ended with content not
                                                                                                           // visible, then hidden, then told its disappearing
                                                                                                           // finished, in that order.
                                                                                                           prevCard.OnTransitionAnimationFinished(
                                                                                                                                                  visibleContentElement: false);
                                                                                                           Log.Debug(category: "", message: "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnTransitionAnimationFinished(false) " + aPrevCardIndex.ToString());

                                                                                                           prevCard.SetElementVisibilities(visible: false, forceUpdateView: false);
                                                                                                           prevCard.OnDisappearingFinished();
                                                                                                           Log.Debug(category: "", message: "***** CardNavigationControlQXST8.InitCardIndexAnimated prevCard.OnDisappearingFinished():" + aPrevCardIndex.ToString());
                                                                                                           
                                                                                                           // Clearing the name marks that no page animation is
                                                                                                           // in progress. OnAnimationAborted and later switches
                                                                                                           // test it.
                                                                                                           this.mCardAnimationName = null;
                                                                                                       }));
                
                // The returned name is kept so that later switches, SetCardIndexImplNoAnim and
                // OnAnimationAborted can recognise or abort this animation; a rate of 16 asks for
                // a frame about every 16 ms.
                this.mCardAnimationName = this.Owner.StartAnimation(animation: a,
                                                                    duration: duration,
                                                                    easing: Easing.Linear,
                                                                    finished: null, rate: 16);
            }
            else
            {
                // The incoming content is shown only if IsVisibleCardContent is true; otherwise
                // the card stays hidden.
                nextCard.SetElementVisibilities(visible: this.IsVisibleCardContent, forceUpdateView: false);
            }
        }

        /// <summary>
        /// Stopping first leaves at most one timer, and one handler subscription, running.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            this.StopWatchMoveAnimationTimer();

            this.mAnimationTimer          =  new AnimationTimer(msec: 16);
            // Each tick passes TransitionAnimPosition to the watch animation through
            // AnimationTimerEventHandler.
            this.mAnimationTimer.Elapsed  += this.AnimationTimerEventHandler;
            this.mAnimationTimer.Start();
        }

        /// <summary>
        /// Does nothing when there is no timer; otherwise it stops the timer and clears the field,
        /// so the next start builds a new one.
        /// </summary>
        public override void StopWatchMoveAnimationTimer()
        {
            if (this.mAnimationTimer != null)
            {
                this.mAnimationTimer.Stop();
                this.mAnimationTimer = null;
            }
        }

        /// <summary>
        /// Places the watch at rest at the current card by translation alone; for card 1 both
        /// translations are zero, because that card's bounds are where the watch is laid out.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            // Translation is measured from card 1's bounds, where the watch is laid out.
            var selectedWatchPos = this.CardItems[index: 1].WatchBounds;
            var currentWatchPos  = this.CardItems[index: (int) this.CardIndex].WatchBounds;

            this.WatchView.TranslationX = currentWatchPos.X - selectedWatchPos.X;
            this.WatchView.TranslationY = currentWatchPos.Y - selectedWatchPos.Y;
        }

        /// <summary>
        /// Runs on every timer tick and does nothing until the first switch has built
        /// mWatchAnimation.
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (this.mWatchAnimation != null)
            {
                // The watch animation's position comes from the shared transition position, while
                // its callback counts spring steps by wall-clock time.
                this.mWatchAnimation.Animate(position: this.TransitionAnimPosition);
            }
        }

        public override void OnAnimationAborted(string name)
        {
            // Only this control's own page animation is handled here, and an interrupted
            // transition still ends with the current page shown. Other names go to the base class.
            if (name == this.mCardAnimationName)
            {
                var curCard = this.CardItems[index: (int) this.CardIndex];

                // 遷移が途中で止まったら、遷移後のページ表示まで完了する
                curCard.OnTransitionAnimationFinished(visibleContentElement: true);

                // Returning here keeps the base class from also handling this name.
                return;
            }

            // Any name other than this control's page animation goes to the base; when both name
            // and mCardAnimationName are null, the first branch runs instead.
            base.OnAnimationAborted(name: name);
        }        

        /// <summary>
        /// Commits a new CardIndex and brings its page in. With force it finishes at once;
        /// otherwise it plays the incoming page animation, taking the card being left from
        /// PrevCardIndex when the index did not change, or from the old CardIndex when it did.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // 前の遷移アニメーションをやめて次に進む
            if (this.mCardAnimationName != null)
            {
                Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim: AbortAnimation - 2");
                this.Owner.AbortAnimation(name: this.mCardAnimationName);
                this.mCardAnimationName = null;
            }

            // Clamps the requested index to the range 0 to Count - 1, so with three cards a
            // request for 7 becomes 2.
            var oldIndex     = Math.Max(val1: 0U, val2: Math.Min(val1: index, val2: (uint) (this.CardItems.Count - 1)));
            // The previous index is saved before CardIndex is overwritten, so both cards can be
            // reached below.
            var savedCurIndex = this.CardIndex;
            
            // CardIndex changes here, before any layout, so every layout call below lays out for
            // the new card.
            this.CardIndex = oldIndex;

            // A forced switch skips all page animation and lays everything out at once.
            if (force)
            {
                var nextCard = this.CardItems[index: (int) this.CardIndex];
                var prevCard = this.CardItems[index: (int) savedCurIndex];

                // カードの遷移      
                if (this.CardIndex != savedCurIndex)
                {
                    // The outgoing card's disappearing steps run one after the other, with no
                    // animation in between.
                    prevCard.OnDisappearingStarted(changeEnabled: false);
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(enabled: true);
                // changeEnabled is true on this path because force is true.
                nextCard.OnAppearingStarted(changeEnabled: force);
                Log.Debug(category: "", message: "***** nextCard.OnAppearingStarted():" + this.CardIndex.ToString());

                // 表示関連のリソースを即時に更新
                this.InitializeLayout(width: this.mWidth, height: this.mHeight, init: true);

                // Appearing finishes only after InitializeLayout has placed the card and set its
                // visibility.
                nextCard.OnAppearingFinished();

                // The clocks are restarted only if something stopped them.
                if (!ClockUpdater.IsRunning)
                {
                    // Clock values are refreshed before the updater starts.
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // With an unchanged index, the card being left is PrevCardIndex, so this path
                // completes a transition that has already begun.
                if (this.CardIndex == savedCurIndex)
                {                
                    var nextCard = this.CardItems[index: (int) this.CardIndex];
                    var prevCard = this.CardItems[index: (int) this.PrevCardIndex];

                    nextCard.SetElementEnabled(enabled: true);
                    // changeEnabled is false on this path because force is false.
                    nextCard.OnAppearingStarted(changeEnabled: force);
                    Log.Debug(category: "", message: "***** nextCard.OnAppearingStarted():" + this.CardIndex.ToString());

                    // The transition animations are built with init true before the page is set to
                    // position 0.
                    this.InitTransitionAnimations(index: this.CardIndex, prevIndex: this.PrevCardIndex,
                                                  init: true);
                    // The page starts at position 0 before it becomes visible, so it does not
                    // flash at its final state.
                    nextCard.AnimatePageCard(position: 0);
                    // Only the tabs and lines are laid out again now; the background and watch are
                    // laid out by InitializeLayout when the page animation ends.
                    this.InitializeTabLayout(width: this.mWidth, height: this.mHeight, init: false);
                    nextCard.SetElementVisibilities(visible: this.IsVisibleCardContent, forceUpdateView: false);
                    prevCard.SetElementVisibilities(visible: false, forceUpdateView: false);

                    // How long this animation runs is set by the incoming page's own show
                    // duration.
                    var duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();  // 遷移前の表示させる値をセットする前に秒の桁をクリアしておく
                    
                    // 新しいカード画面の表示開始
                    var a = new Animation();
                    a.Add(beginAt: 0.0, finishAt: 1.0,
                          animation: new Animation(callback: p =>
                                                         {
                                                             nextCard.AnimatePageCard(position: p);
                                                         }, start: 0.0, end: 1.0, easing: Easing.Linear,
                                               finished: () =>
                                                         {
                                                             // On iOS the finishing steps are posted to the main
                                                             // thread; on other platforms they run inline in the
                                                             // callback.
                                                             if (Device.RuntimePlatform == "iOS")
                                                             {
                                                                 // BeginInvokeOnMainThread only queues the steps, so
                                                                 // on iOS the name is cleared and the clocks are
                                                                 // restarted below before the queued layout runs.
                                                                 Device.BeginInvokeOnMainThread(action: () =>
                                                                     {
                                                                         // 遷移アニメーションの終了処理
                                                                         this.InitializeLayout(width: this.mWidth, height: this.mHeight, init: false);
                                                                         Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" +
                                                                                                   this.CardIndex
                                                                                                       .ToString());
                                                                         nextCard.OnTransitionAnimationFinished(visibleContentElement: true);
                                                                         Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" +
                                                                                                   this.CardIndex
                                                                                                       .ToString());
                                                                         nextCard.OnAppearingFinished();
                                                                     });
                                                             } else
                                                             {
                                                                 // 遷移アニメーションの終了処理
                                                                 this.InitializeLayout(width: this.mWidth, height: this.mHeight, init: false);
                                                                 Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" +
                                                                     this.CardIndex.ToString());
                                                                 nextCard.OnTransitionAnimationFinished(visibleContentElement: true);
                                                                 Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" +
                                                                     this.CardIndex.ToString());
                                                                 nextCard.OnAppearingFinished();
                                                             }
                                                                 
                                                             this.mCardAnimationName = null;

                                                             // As in the forced path, the clocks restart only if
                                                             // they are not running.
                                                             if (!ClockUpdater.IsRunning)
                                                             {
                                                                 ClockUpdater.UpdateClocks();
                                                                 ClockUpdater.Start();
                                                             }
                                                         }));
                    // Started with a rate of 16 and no outer finished action, so all the clean-up
                    // happens in the child's finished action above.
                    this.mCardAnimationName = this.Owner.StartAnimation(animation: a,
                                                                        duration: duration,
                                                                        easing: Easing.Linear,
                                                                        finished: null, rate: 16);

                    return;
                }
                else
                {
                    // When the index changed, the card being left is the one saved before
                    // CardIndex was overwritten, not PrevCardIndex.
                    var nextCard = this.CardItems[index: (int) this.CardIndex];
                    var prevCard = this.CardItems[(int) savedCurIndex];

                    nextCard.SetElementEnabled(enabled: true);
                    nextCard.OnAppearingStarted(changeEnabled: force);
                    Log.Debug(category: "", message: "***** nextCard.OnAppearingStarted() :" + this.CardIndex.ToString());

                    this.InitTransitionAnimations(index: this.CardIndex, prevIndex: savedCurIndex, init: true);
                    nextCard.AnimatePageCard(position: 0);
                    this.InitializeTabLayout(width: this.mWidth, height: this.mHeight, init: false);
                    nextCard.SetElementVisibilities(visible: this.IsVisibleCardContent, forceUpdateView: false);
                    prevCard.SetElementVisibilities(visible: false, forceUpdateView: false);

                    var duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks(); // 遷移前の表示させる値をセットする前に秒の桁をクリアしておく

                    // 新しいカード画面の表示開始
                    var a = new Animation();
                    // The steps are the same as in the unchanged-index path, except that the
                    // finishing steps always run inline and are never posted to the main thread.
                    a.Add(beginAt: 0.0, finishAt: 1.0,
                          animation: new Animation(callback: p =>
                                                         {
                                                             nextCard.AnimatePageCard(position: p);
                                                         }, start: 0.0, end: 1.0, easing: Easing.Linear,
                                               finished: () =>
                                                         {
                                                             // 遷移アニメーションの終了処理
                                                             this.InitializeLayout(width: this.mWidth, height: this.mHeight, init: false);
                                                             Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnTransitionAnimationFinished(true):" +
                                                                 this.CardIndex.ToString());
                                                             nextCard.OnTransitionAnimationFinished(visibleContentElement: true);
                                                             Log.Debug(category: "", message: "***** CardNavigationControlQXST8.SetCardIndexImplNoAnim OnAppearingFinished():" +
                                                                 this.CardIndex.ToString());
                                                             nextCard.OnAppearingFinished();

                                                             this.mCardAnimationName = null;

                                                             if (!ClockUpdater.IsRunning)
                                                             {
                                                                 ClockUpdater.UpdateClocks();
                                                                 ClockUpdater.Start();
                                                             }
                                                         }));
                    this.mCardAnimationName = this.Owner.StartAnimation(animation: a,
                                                                        duration: duration,
                                                                        easing: Easing.Linear,
                                                                        finished: null, rate: 16);
                }
            }
        }

        /// <summary>
        /// Returns the first tab whose layout bounds contain the point, or -1 for none. The bounds
        /// leave out TranslationX.
        /// </summary>
        protected override int FindTab(Point point)
        {
            var id = -1;

            for (var i = 0; i < this.Tabs.Count; i++)
            {
                var tab = this.Tabs[index: i];
                // Tabs are tested in index order and the first hit wins. Tap rectangles are padded
                // by TAB_TAP_MARGIN but spaced apart, 24 apart at width 320, so at that width a
                // point falls in at most one.
                if (tab.Bounds.Contains(point))
                {
                    id = i;
                    break;
                }
            }

            return id;
        }

        /// <summary>
        /// Sets the current tab to the given opacity and caps every other tab at 0.4. With 1.0 the
        /// others get 0.4; with 0.2 all tabs get 0.2.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (var i = 0; i < this.Tabs.Count; i++)
            {
                var tab = this.Tabs[index: i];
                if (i == this.CardIndex)
                {
                    tab.Opacity = aOpacity;
                }
                else
                {
                    // Tabs other than the current one never go above 0.4 opacity.
                    tab.Opacity = Math.Min(val1: 0.4f, val2: aOpacity);
                }
            }
        }

        /// <summary>
        /// Lays out the whole control for the current CardIndex: the background strip, the tabs and
        /// lines, every card's contents and visibility, and, when init is true, the watch.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            // The size is cached so index changes can lay out again without being given it.
            this.mWidth  = width;
            this.mHeight = height;

            // A flick must travel half the width to count.
            this.FlickThreshold = (float) (width / 2.0);

            // 背景
            var imageHeight = 1.1443661451339722;
            // The strip fills the given height and its width follows the fixed ratio, as in
            // InitCardIndexAnimated, but this uses the width and height arguments rather than
            // ContentsArea.
            var stripWidth  = height * imageHeight;

            double x;
            if (this.CardItems.Count > 1)
            {
                // This gives the same X as the background animation's end point, so after the
                // translation is reset the strip stays where the animation left it.
                x = -((stripWidth - width) / (this.CardItems.Count - 1)) * this.CardIndex;
            }
            else
            {
                x = (width - stripWidth) / 2;
            }

            // The strip starts at Y 0 and fills the height; X alone sets how far it has panned.
            var bounds = new Rectangle(x: x, y: 0, width: stripWidth, height: height);
            AbsoluteLayout.SetLayoutBounds(bindable: this.BackgroundView, bounds: bounds);
            this.BackgroundView.TranslationX = 0;

            this.InitializeTabLayout(width: width, height: height, init: init);
            
            // モードごとの更新判定・処理
            for (var i = 0; i < this.CardItems.Count; i++)
            {
                var card = this.CardItems[index: i];

                // Contents are laid out for every card, not just the current one, but only the
                // current card is made visible, and only when IsVisibleCardContent allows it.
                this.LayoutContents(card: card);
                
                var newVisible = (i == this.CardIndex) && this.IsVisibleCardContent;
                card.SetElementVisibilities(visible: newVisible, forceUpdateView: false);
            }

            // With init true, visibility is applied again and the watch is reset to rest at the
            // current card.
            if (init)
            {
                for (var i = 0; i < this.CardItems.Count; i++)
                {
                    var card       = this.CardItems[index: i];
                    var newVisible = (i == this.CardIndex) && this.IsVisibleCardContent;
                    card.SetElementVisibilities(visible: newVisible, forceUpdateView: false);
                }
                Log.Debug(category: "", message: "***** CardNavigationControlQXST8.InitializeLayout SetElementVisibilities - 1 - " + this.CardIndex.ToString());

                // Stopping the timer ends the watch spring's updates, so the translation set just
                // below is not overwritten by a later tick.
                this.StopWatchMoveAnimationTimer();

                var watchRect = this.CardItems[index: 1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(bindable: this.WatchView, bounds: watchRect);
                this.UpdateWatchPosition();
            }
        }

        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Tab
            var lineY = height - 11 - (CardNavigationControl.TAB_HEIGHT - 11) / 2;

            var currentTabRect = Rectangle.Zero;

            {
                var card          = this.CardItems[index: (int) this.CardIndex];
                // With a title 60 wide and 14 high, the tap rectangle is 80 by 34, and at width
                // 320 it starts at X 120.
                var tabTapWidth   = card.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabTapHeight  = card.TabTitleHeight + TAB_TAP_MARGIN * 2;
                // The current tab is always centred horizontally, and the other tabs are placed
                // outward from it.
                currentTabRect = new Rectangle(x: (width - tabTapWidth) / 2, y: lineY - tabTapHeight / 2,
                                               width: tabTapWidth, height: tabTapHeight);
                
                // The centred rectangle is saved here because the left-hand loop moves
                // currentTabRect tab by tab.
                var currentTabTapRect = currentTabRect;

                // カレントタブの左側に配置
                // カレントタブの右側に配置
                var lineMarginFromTab = 15.0 * (width / 320.0);
                // marginBetweenTabs is one gap on each side plus the 14-wide edge image, which is
                // 44 at width 320.
                var marginBetweenTabs = lineMarginFromTab * 2 + 14;

                (this.Tabs[index: (int) this.CardIndex] as DordarioLabel).TextColor = CardNavigationControl.FOCUS_COLOR;
                // The current tab gets the focus colour and full opacity, and any translation left
                // from the tab slide is cleared.
                this.Tabs[index: (int) this.CardIndex].Opacity   = 1.0;
                AbsoluteLayout.SetLayoutBounds(bindable: this.Tabs[index: (int) this.CardIndex],
                                               bounds: currentTabRect);
                this.Tabs[index: (int) this.CardIndex].TranslationX = 0;

                // Tabs left of the current one are placed right to left. Each tap rectangle
                // already holds the padding twice, so the gap between rectangles is
                // marginBetweenTabs minus twice the padding. At width 320 that is 44 - 20 = 24,
                // leaving 44 between the titles.
                for (var i = (int) this.CardIndex - 1; i >= 0; i--)
                {
                    var prevCard = this.CardItems[index: i];

                    (this.Tabs[index: i] as DordarioLabel).TextColor   = CardNavigationControl.UNFOCUS_COLOR;
                    // Tabs other than the current one get the unfocused colour and alpha;
                    // ChangeTabOpacity can change their opacity later.
                    this.Tabs[index: i].Opacity     = CardNavigationControl.UNFOCUS_ALPHA;

                    var prevTabTapWidth  = prevCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
                    var prevTabTapHeight = prevCard.TabTitleHeight + TAB_TAP_MARGIN * 2;

                    // Each new tab's right edge sits one spacing left of the previous rectangle's
                    // left edge. With the current tap rectangle at 120 and a 60-wide title, the
                    // tab to its left spans 16 to 96.
                    currentTabRect = new Rectangle(
                                                   x: currentTabRect.Left - (marginBetweenTabs - TAB_TAP_MARGIN * 2) - prevTabTapWidth,
                                                   y: lineY - prevTabTapHeight / 2,
                                                   width: prevTabTapWidth, height: prevTabTapHeight);
                    AbsoluteLayout.SetLayoutBounds(bindable: this.Tabs[index: i],
                                                   bounds: currentTabRect);
                    // Translation is set to zero so that layout alone places the tab, undoing the
                    // tab slide.
                    this.Tabs[index: i].TranslationX = 0;
                }

                currentTabRect = currentTabTapRect;
            }
            {
                // The current tab's rectangle is computed again the same way, so the right-hand
                // loop also starts from the centred tab.
                var card          = this.CardItems[index: (int) this.CardIndex];
                var tabTapWidth   = card.TabTitleWidth + TAB_TAP_MARGIN * 2;
                var tabTapHeight  = card.TabTitleHeight + TAB_TAP_MARGIN * 2;
                currentTabRect = new Rectangle(x: (width - tabTapWidth) / 2, y: lineY - tabTapHeight / 2,
                                               width: tabTapWidth, height: tabTapHeight);

                var currentTabTapRect = currentTabRect;

                // カレントタブの左側に配置
                // カレントタブの右側に配置
                var lineMarginFromTab = 15.0 * (width / 320.0);
                var marginBetweenTabs = lineMarginFromTab * 2 + 14;

                currentTabRect = currentTabTapRect;

                // Tabs right of the current one are placed left to right with the same gap.
                for (var i = (int) this.CardIndex + 1; i < this.CardItems.Count; i++)
                {
                    var nextCard = this.CardItems[index: i];

                    (this.Tabs[index: i] as DordarioLabel).TextColor   = CardNavigationControl.UNFOCUS_COLOR;
                    this.Tabs[index: i].Opacity     = CardNavigationControl.UNFOCUS_ALPHA;

                    var nextTabTapWidth  = nextCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
                    var nextTabTapHeight = nextCard.TabTitleHeight + TAB_TAP_MARGIN * 2;

                    // At width 320, each tap rectangle starts 24 past the previous one's right
                    // edge, so after a centred tab ending at 200, the next starts at 224.
                    currentTabRect = new Rectangle(x: currentTabRect.Right + (marginBetweenTabs - TAB_TAP_MARGIN * 2),
                                                   y: lineY - nextTabTapHeight / 2,
                                                   width: nextTabTapWidth, height: nextTabTapHeight);
                    AbsoluteLayout.SetLayoutBounds(bindable: this.Tabs[index: i],
                                                   bounds: currentTabRect);
                    this.Tabs[index: i].TranslationX = 0;
                }

                // The padding is taken off again so the edge marks and lines are placed against
                // the title text.
                currentTabRect = new Rectangle(x: currentTabTapRect.X + TAB_TAP_MARGIN,
                                               y: currentTabTapRect.Y + TAB_TAP_MARGIN,
                                               width: currentTabTapRect.Width - TAB_TAP_MARGIN * 2,
                                               height: currentTabTapRect.Height - TAB_TAP_MARGIN * 2);

                // 左エッジ
                var tabLeftEdgeRect = new Rectangle(
                                                    x: currentTabRect.X - (lineMarginFromTab + 14),
                                                    y: height - CardNavigationControl.TAB_HEIGHT,
                                                    width: 14,
                                                    height: 30);
                // The left edge image ends one gap before the title and the right one starts one
                // gap after it. With the title from 130 to 190 at width 320, they span 101 to 115
                // and 205 to 219.
                AbsoluteLayout.SetLayoutBounds(bindable: this.TabLeftEdge, bounds: tabLeftEdgeRect);
                // Both edge images have their translation reset, undoing the shift from the border
                // animation.
                this.TabLeftEdge.TranslationX = 0;

                // 右エッジ
                var tabRightEdgeRect = new Rectangle(
                                                     x: currentTabRect.Right + lineMarginFromTab,
                                                     y: tabLeftEdgeRect.Y,
                                                     width: 14,
                                                     height: 30);
                AbsoluteLayout.SetLayoutBounds(bindable: this.TabRightEdge, bounds: tabRightEdgeRect);
                this.TabRightEdge.TranslationX = 0;

                // The side lines are laid out half-width; their visible length is set by LineWidth
                // up to the edge marks.
                var leftBorderLeftRect = new Rectangle(x: 0,
                                                       y: height - CardNavigationControl.TAB_HEIGHT,
                                                       width: App.Model.Navigation.ContentsArea.Width / 2,
                                                       height: 1);
                // LeftBorder draws as far as the left edge image's X, so it runs from 0 to 101 in
                // the example above.
                AbsoluteLayout.SetLayoutBounds(bindable: this.LeftBorder, bounds: leftBorderLeftRect);
                var leftBorder = this.LeftBorder as ClippingLine;
                leftBorder.LineWidth(w: tabLeftEdgeRect.X);

                var rightBorderRightRect = new Rectangle(x: App.Model.Navigation.ContentsArea.Width / 2
                                                         , y: height - CardNavigationControl.TAB_HEIGHT,
                                                         width: App.Model.Navigation.ContentsArea.Width / 2,
                                                         height: 1);
                AbsoluteLayout.SetLayoutBounds(bindable: this.RightBorder, bounds: rightBorderRightRect);
                var rightBorder = this.RightBorder as ClippingLine;
                // RightBorder's drawn length is the distance from the right edge image's end to
                // the content width, 320 - 219 = 101. It uses the model's content width, not the
                // width argument.
                rightBorder.LineWidth(w: App.Model.Navigation.ContentsArea.Width - tabRightEdgeRect.Right);

                var middleBorderRect = new Rectangle(x: 0,
                                                     y: height - 11,
                                                     width: App.Model.Navigation.ContentsArea.Width / 2,
                                                     height: 1);
                // The centre line sits 11 above the bottom, the same Y as the end rectangle
                // InitCardIndexAnimated computes for it.
                AbsoluteLayout.SetLayoutBounds(bindable: this.CenterBorder, bounds: middleBorderRect);

                // The centre line is laid out at X 0 and put in place by translation, which the
                // border animation relies on.
                this.CenterBorder.TranslationX = currentTabRect.X - lineMarginFromTab;
                var centerBorder
                    = this.CenterBorder as ClippingLine;
                // The drawn length is the title width plus one gap on each side, 60 + 30 = 90,
                // running from 115 to 205 between the edge images.
                centerBorder.LineWidth(currentTabRect.Width + lineMarginFromTab * 2);
            }
        }
    }
}
