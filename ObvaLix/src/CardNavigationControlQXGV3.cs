/*
 * Lays out and animates a horizontal tab strip for a card navigation view, with one focused and
 * one unfocused image per card, framed by left and right border lines, two edge images and a
 * center underline. InitializeLayout caches the size, sets the parallax offset of the background
 * from the card index, and calls InitializeTabLayout. That method centers the current card's tab
 * and chains the other tabs outward; on init, InitializeLayout also lays out every card and the
 * watch view. InitCardIndexAnimated builds the swipe animations. These slide the tabs, crossfade
 * their images, stretch the borders, pan the background and spring the watch, with a 16 ms timer
 * driving the watch. SetCardIndexImplNoAnim switches cards with a page-show animation started
 * through Owner and tracked in mCardAnimationName so it can be aborted.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Wherever it reads CardItems[1], it depends on there being at least two cards. Every card
    /// needs a non-empty TabTitle.
    /// </summary>
    public class CardNavigationControlQXGV3 : CardNavigationControl
    {

        /// <summary>
        /// Distance all tabs slide during the current swipe: the negative of the offset between the
        /// new focused tab's center and the previous tab's center. For example, a previous center
        /// of 160 and a new center of 240 give -80, so the strip moves left and the new tab lands
        /// where the old one was.
        /// </summary>
        double mTabDx;
        /// <summary>
        /// One entry per frame view: the view (Item1), its bounds before the swipe (Item2) and its
        /// target bounds (Item3). tabFrameMoveAnim interpolates between Item2 and Item3.
        /// </summary>
        Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        /// <summary>
        /// StartWatchMoveAnimationTimer replaces this timer, and StopWatchMoveAnimationTimer nulls
        /// it.
        /// </summary>
        private AnimationTimer mAnimationTimer;

        /// <summary>
        /// Parallel lists indexed by card index. After CreateTabs or UpdateTabs they hold one image
        /// per card in CardItems order.
        /// </summary>
        private readonly IList<View> TabFocus = new List<View>();
        private readonly IList<View> TabUnfocus = new List<View>();

        /// <summary>
        /// Enlarges each tab's hit area in FindTab and pads the tab width used to chain tabs in
        /// InitializeTabLayout.
        /// </summary>
        private static readonly double TAB_TAP_MARGIN = 10;
        private static readonly Size BackgroundImageSize = new Size(750, 568);

        // アニメーション
        Spring mSpring;
        /// <summary>
        /// Watch spring animation for the current swipe. The timer handler advances it.
        /// </summary>
        CardAnimation mWatchAnimation;
        /// <summary>
        /// Time of day in milliseconds when the watch animation started. The step callback counts
        /// 60 fps frames from this moment.
        /// </summary>
        double mWatchAnimationTime;
        /// <summary>
        /// Number of spring steps applied so far. The step callback only applies the steps that are
        /// still owed.
        /// </summary>
        int mWatchAnimationCount;

        // 現在の横幅と高さ
        double mWidth, mHeight;

        /// <summary>
        /// Stored so the value survives before the background view exists and can be reapplied by
        /// SetBackgroundOnly.
        /// </summary>
        bool mIsVisibleNavigationBarBackground;
        View NavigationBarBackground;

        /// <summary>
        /// Write-only. The value is applied at once if the background exists; otherwise CreateTabs
        /// picks it up when it builds the view.
        /// </summary>
        public bool IsVisibleNavigationBarBackground
        {
            set
            {
                mIsVisibleNavigationBarBackground = value;
                if (NavigationBarBackground != null) NavigationBarBackground.IsVisible = value;
            }
        }

        /// <summary>
        /// The class to manage navigation control with multiple cards.
        /// </summary>
        /// <param name="owner">The page that this card control is included</param>
        /// <param name="watchProvider">The watch provider class</param>
        /// <param name="bgView">The background image</param>
        /// <param name="cardItems">The card items</param>
        public CardNavigationControlQXGV3(GarrezoAppPage owner, IWatchProvider watchProvider, View bgView,
                                    IList<CardItem> cardItems, uint defaultItemIndex = 0) :
            base(owner, watchProvider, bgView, cardItems, defaultItemIndex)
        {


            // Inserted at index 0 so it sits beneath every child already added and is drawn first.
            // It is sized to the full contents area.
            DordarioImage bgImage = new DordarioImage
            {
                Source = "qx_gv1_bg",
                Aspect = Aspect.Fill
            };
            AbsoluteLayout.SetLayoutBounds(bgImage, new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width, App.Model.Navigation.ContentsArea.Height));
            Children.Insert(0, bgImage);


        }

        /// <summary>
        /// Adds the frame views first, then one focused/unfocused image pair per card, then the
        /// navigation bar background last so that it draws on top. The starting opacities (focused
        /// 1, unfocused 0) are provisional; InitializeTabLayout sets the real ones.
        /// </summary>
        protected override void CreateTabs()
        {

            LeftBorder = new ClippingLine
            {
                LineColor = Xamarin.Forms.Color.FromHex("#515154"),
                InputTransparent = false,
            };
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine
            {
                LineColor = Xamarin.Forms.Color.FromHex("#515154"),
                InputTransparent = false,
                LineAlignment = ClippingLine.Alignment.Left,
            };
            Children.Add(RightBorder);

            CenterBorder = new ClippingLine
            {
                LineColor = Xamarin.Forms.Color.FromHex("#515154"),
                InputTransparent = false,
            };
            Children.Add(CenterBorder);

            TabLeftEdge = new DordarioImage
            {
                Source = "cmn_st_naviline_left",
            };
            Children.Add(TabLeftEdge);

            TabRightEdge = new DordarioImage
            {
                Source = "cmn_st_naviline_right",
            };
            Children.Add(TabRightEdge);

            int no = 0;
            foreach (CardItem item in CardItems)
            {
                // Throws ArgumentException as soon as it reaches a card with an empty title.
                // Images already created for earlier cards stay in Children and in the lists.
                if (String.IsNullOrEmpty(item.TabTitle)) throw new ArgumentException("Tab title must not be empty");
                DordarioImage tabFocusCIM = new DordarioImage
                {
                    AutomationId = "ATImage_TabFocus" + no,
                    BackgroundColor = Xamarin.Forms.Color.Transparent,
                    Source = item.TabTitle,
                    Opacity = 1.0,
                };
                DordarioImage tabUnfocusCIM = new DordarioImage
                {
                    AutomationId = "ATImage_TabUnfocus" + no,
                    BackgroundColor = Xamarin.Forms.Color.Transparent,
                    Source = item.TabTitleOffImage,
                    Opacity = 0.0,
                };
                no++;
                Children.Add(tabFocusCIM);
                Children.Add(tabUnfocusCIM);
                TabFocus.Add(tabFocusCIM);
                TabUnfocus.Add(tabUnfocusCIM);
            }

            // Its visibility comes from the stored flag, since the property setter may have run
            // before this view existed.
            NavigationBarBackground = new BoxView
            {
                BackgroundColor = Xamarin.Forms.Color.FromRgb(255, 255, 255),
                IsVisible = mIsVisibleNavigationBarBackground,
            };

            // ナビゲーションバーの背景を追加
            Children.Add(NavigationBarBackground);

        }

        /// <summary>
        /// Rebuilds the tab images, for example after the cards' titles change, and then lays the
        /// tabs out again. It uses the size cached by the last InitializeLayout, so it gives
        /// sensible positions only after a layout pass.
        /// </summary>
        public void UpdateTabs()
        {
            // Walks backwards and removes each image from both Children and the list. This empties
            // the list without skipping entries.
            for (int i = TabFocus.Count - 1; i >= 0; i--)
            {
                var TabElement = TabFocus[i];
                Children.Remove(TabElement);
                TabFocus.Remove(TabElement);
            }
            // Same teardown for the unfocused images.
            for (int i = TabUnfocus.Count - 1; i >= 0; i--)
            {
                var TabElement = TabUnfocus[i];
                Children.Remove(TabElement);
                TabUnfocus.Remove(TabElement);
            }

            // Creates the images the same way CreateTabs does, so AutomationIds restart at 0 and
            // match the card index.
            int no = 0;
            foreach (CardItem item in CardItems)
            {
                if (String.IsNullOrEmpty(item.TabTitle)) throw new ArgumentException("Tab title must not be empty");
                DordarioImage tabFocusCIM = new DordarioImage
                {
                    AutomationId = "ATImage_TabFocus" + no,
                    BackgroundColor = Xamarin.Forms.Color.Transparent,
                    Source = item.TabTitle,
                    Opacity = 1.0,
                };
                DordarioImage tabUnfocusCIM = new DordarioImage
                {
                    AutomationId = "ATImage_TabUnfocus" + no,
                    BackgroundColor = Xamarin.Forms.Color.Transparent,
                    Source = item.TabTitleOffImage,
                    Opacity = 0.0,
                };
                no++;
                Children.Add(tabFocusCIM);
                Children.Add(tabUnfocusCIM);
                TabFocus.Add(tabFocusCIM);
                TabUnfocus.Add(tabUnfocusCIM);
            }
            // init is true, but InitializeTabLayout takes the same path whatever that flag is.
            InitializeTabLayout(mWidth, mHeight, true);
        }

        /// <summary>
        /// With false, hides every child except BackgroundView. With true, shows them all again,
        /// but the navigation bar background is shown only if its stored flag is set. Among the
        /// cards, only the current one shows its elements, and only when content is visible.
        /// </summary>
        protected override void SetBackgroundOnly(bool isVisibleCardContent)
        {
            foreach (View child in Children)
            {       
                // Compared by Id. This requires CreateTabs to have created
                // NavigationBarBackground.
                if (child.Id == NavigationBarBackground.Id)
                {
                    child.IsVisible = (isVisibleCardContent) ? mIsVisibleNavigationBarBackground : false;
                }
                else if (child.Id != BackgroundView.Id)
                {
                    child.IsVisible = isVisibleCardContent;
                }
            }
            for (int i = 0; i < CardItems.Count; i++)
            {
                CardItem item = CardItems[i];
                item.SetElementVisibilities(isVisibleCardContent && i == CardIndex, false);
            }
        }

        /// <summary>
        /// Builds the swipe from aPrevCardIndex to aCardIndex. The tab, border, background and
        /// watch animations are registered through AddSwipeCardAnimation or driven by the timer.
        /// The page-hide animation of the previous card runs separately under Owner when animating.
        /// </summary>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

            CardItem prevCard = CardItems[(int)aPrevCardIndex];
            CardItem currentCard = CardItems[(int)aCardIndex];
          
            if (!aNotAnimate)
            {
                // Aborts a page animation that is still running, so two page animations never
                // drive cards at the same time.
                if (mCardAnimationName != null)
                {
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }
                // Hides the incoming card's elements until its own show animation reveals them.
                currentCard.SetElementVisibilities(false, false);
            }

            prevCard.OnDisappearingStarted(false);

            ClockUpdater.UpdateClocks();

            // Both cards are disabled for the duration of the transition.
            currentCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);
          
            // The previous tab's unfocused image and the new tab's focused image share the same
            // layout bounds (see InitializeTabLayout), so their centers give the slide distance.
            View prevTabUnfocus = TabUnfocus[(int)aPrevCardIndex];
            View currTabFocus = TabFocus[(int)aCardIndex];
            Rectangle prevTabBounds = prevTabUnfocus.Bounds;
            Rectangle currTabBounds = currTabFocus.Bounds;

            mTabDx = -(currTabBounds.Center.X - prevTabBounds.Center.X);

            // Where the new tab's title will sit once the slide finishes.
            Rectangle currTabTranslaedBounds = currTabFocus.Bounds.Offset(mTabDx, 0);
            Rectangle currTabBorderBounds = new Rectangle(currTabTranslaedBounds.X, currTabTranslaedBounds.Y, currTabTranslaedBounds.Width, currTabTranslaedBounds.Height);
            // Scales the 15-unit gap with the contents width against a 320 baseline. For example,
            // a width of 375 gives w ≈ 17.58.
            double w = 15.0 * (App.Model.Navigation.ContentsArea.Width / 320);

            // The left border runs from 0 up to the start of the left edge image, which is 14 wide
            // and ends w before the title.
            Rectangle leftBorderBounds = new Rectangle(0, Height - TAB_HEIGHT, currTabBorderBounds.X - (w + 14), 1);
            // The right border starts just past the right edge image and runs to Width.
            Rectangle rightBorderBounds = new Rectangle(currTabBorderBounds.Right + (w + 14), leftBorderBounds.Y, Width - (currTabBorderBounds.Right + (w + 14)), 1);
            Rectangle leftEdgeBounds = new Rectangle(currTabBorderBounds.X - (w + 14), rightBorderBounds.Y, 14, 30);
            Rectangle rightEdgeBounds = new Rectangle(currTabBorderBounds.Right + w, leftEdgeBounds.Y, 14, 30);
            // The underline sits 11 above the bottom and spans the title plus w on each side.
            // These are the same geometry rules InitializeTabLayout uses, so the swipe ends
            // exactly on the resting layout.
            Rectangle centerBorderBounds = new Rectangle(currTabBorderBounds.X - w, Height - 11, currTabBorderBounds.Width + w * 2, 1);

            // Starting bounds are taken from the current layout. Setting Right after X changes
            // only the width, so the left line spans 0 up to the left edge image.
            Rectangle sourceLeftBounds = LeftBorder.Bounds;
            sourceLeftBounds.X = 0;
            sourceLeftBounds.Right = TabLeftEdge.Bounds.X;

            // The right line starts at the end of the right edge image and runs to the contents
            // width.
            Rectangle sourceRightBounds = RightBorder.Bounds;
            sourceRightBounds.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            sourceRightBounds.Right = App.Model.Navigation.ContentsArea.Width;

            Rectangle sourceLeftEdgeBounds = TabLeftEdge.Bounds;
            Rectangle sourceRightEdgeBounds = TabRightEdge.Bounds;
            Rectangle sourceCenterBounds = CenterBorder.Bounds;

            // The underline's starting span is measured between the two edge images.
            sourceCenterBounds.X = TabLeftEdge.Bounds.Right;
            sourceCenterBounds.Right = TabRightEdge.Bounds.X;

            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                Tuple.Create<View, Rectangle, Rectangle>(LeftBorder, sourceLeftBounds, leftBorderBounds),
                Tuple.Create<View, Rectangle, Rectangle>(RightBorder, sourceRightBounds, rightBorderBounds),
                Tuple.Create<View, Rectangle, Rectangle>(TabLeftEdge, sourceLeftEdgeBounds, leftEdgeBounds),
                Tuple.Create<View, Rectangle, Rectangle>(TabRightEdge, sourceRightEdgeBounds, rightEdgeBounds),
                Tuple.Create<View, Rectangle, Rectangle>(CenterBorder, sourceCenterBounds, centerBorderBounds),
            };

            // アニメーションスピーが有効になると CustomWatch の計算が正常に行われず、ビューがずれてしまう
            // 修正方法が調査中なので、アニメーションによる戻る形式は実装中断
            Rectangle watchRect = CardItems[1].WatchBounds;

            // WatchView is laid out at card 1's watch bounds, and every position is a translation
            // from there. For example, if the previous card's watch X is 40 and card 1's is 20,
            // the base translation is 20.
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);
            // Offset from the previous card's watch spot to the new card's. The spring animates
            // toward this target.
            double watchDx = currentCard.WatchBounds.X - prevCard.WatchBounds.X;
            double watchDy = currentCard.WatchBounds.Y - prevCard.WatchBounds.Y;
            // A fresh Spring is created for each swipe, so no motion carries over from the
            // previous one.
            mSpring = new Spring(0.06, 0.5, 0.0, 0.0);
            mWatchAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, (double p) =>
            {
                // Works out how many 60 fps frames have passed since the start callback and
                // applies one spring step for each frame not yet applied. This keeps the spring
                // rate steady even if timer ticks are late. For example, 50 ms after the start,
                // precCount is 3 and the count is 1, so two steps run.
                var currTime = DateTime.Now;
                double precision = 1000.0 / 60.0; // 60fps を想定
                double diffTime = (currTime.TimeOfDay.TotalMilliseconds - mWatchAnimationTime);
                double precCount = diffTime / precision;
                double count = precCount - mWatchAnimationCount;
                for (int i = 0; i < count; i++)
                {
                    Point newPt = mSpring.Move(watchDx * p, watchDy * p);
                    WatchView.TranslationX = newPt.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = newPt.Y + (prevCard.WatchBounds.Y - watchRect.Y);
               
                    mWatchAnimationCount++;
                }

            }, 0, 1, Easing.Linear, () =>
            {
                // Records the start time and counts the single step done here. It places the watch
                // at the previous card's spot, since a spring target of (0,0) plus the base offset
                // equals that spot.
                DateTime now = DateTime.Now;
                mWatchAnimationTime = now.TimeOfDay.TotalMilliseconds;
                mWatchAnimationCount = 1;
                Point newPt = mSpring.Move(0.0, 0.0);
                WatchView.TranslationX = newPt.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = newPt.Y + (prevCard.WatchBounds.Y - watchRect.Y);

            }, () =>
            {
                // 最終的な位置は、現在のカード表示位置
                Point newPt = mSpring.Move(watchDx, watchDy);
                WatchView.TranslationX = newPt.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = newPt.Y + (prevCard.WatchBounds.Y - watchRect.Y);

            }, true);
            // From here on, every 16 ms tick calls mWatchAnimation.Animate with
            // TransitionAnimPosition.
            StartWatchMoveAnimationTimer();

            double dx;
            // Parallax: the background's overflow is divided evenly across the card gaps. For
            // example, a background 750 wide, a view 375 wide and 3 cards give a step of 187.5, so
            // card 2's target X is -375, and dx is that target minus the current X.
            if (CardItems.Count > 1)
            {
                double bdx = (BackgroundView.Width - Width) / (CardItems.Count - 1);
                double x0 = -bdx * aCardIndex;
                dx = x0 - BackgroundView.X;
            }
            else
            {
                // With a single card, the delta is half the overflow.
                dx = -(BackgroundView.Width - Width) / 2;
            }
            // These clamps keep the background covering the view: its left edge never moves right
            // of 0, and its right edge never moves left of Width.
            if (BackgroundView.X + dx > 0)
            {
                dx = -BackgroundView.X;
            }
            if (BackgroundView.X + dx + BackgroundView.Width < Width)
            {
                dx = Width - BackgroundView.X - BackgroundView.Width;
            }

            // Pans by translation only. InitializeLayout later bakes the final offset into the
            // layout bounds and resets TranslationX to 0.
            CardAnimation bgAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (double x) =>
            {
                BackgroundView.TranslationX = x;
            }, 0.0, dx, Easing.CubicOut);
            AddSwipeCardAnimation(bgAnim);

            // Every tab image in both lists slides by the same amount, so the spacing between tabs
            // is preserved.
            CardAnimation tabMoveAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (double x) =>
            {
                foreach (View tf in TabFocus)
                {
                    tf.TranslationX = x;
                }
                foreach (View tuf in TabUnfocus)
                {
                    tuf.TranslationX = x;
                }
            }, 0.0, mTabDx, Easing.CubicInOut);
            AddSwipeCardAnimation(tabMoveAnim);

            // Crossfade: the previous tab fades from focused to unfocused, and the new tab does
            // the reverse. At o = 0.5 all four images are half opaque.
            CardAnimation opAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (double o) =>
            {
                View prevFocus = TabFocus[(int)aPrevCardIndex];
                View prevUnfocus = TabUnfocus[(int)aPrevCardIndex];
                prevFocus.Opacity = 1.0 - o;
                prevUnfocus.Opacity = o;

                View currFocus = TabFocus[(int)aCardIndex];
                View currUnfocus = TabUnfocus[(int)aCardIndex];
                currFocus.Opacity = o;
                currUnfocus.Opacity = 1.0 - o;
            }, 0.0, 1.0);
            AddSwipeCardAnimation(opAnim);

            // The edge images move by translation. The border lines change only their clipped
            // width, except the underline, which also moves.
            CardAnimation tabFrameMoveAnim = new CardAnimation(0, 400 / SwipeAnimDuration, (double p) =>
            {
                foreach (var tabDesc in mBorderElements)
                {
                    double dx0 = tabDesc.Item3.X - tabDesc.Item2.X;
                    double dw = tabDesc.Item3.Width - tabDesc.Item2.Width;
                    ClippingLine clippingLine = tabDesc.Item1 as ClippingLine;
                    if (clippingLine != null)
                    {
                        if (tabDesc.Item1 == CenterBorder)
                        {
                            // CenterBorder is laid out at x 0, so its absolute X doubles as its
                            // TranslationX.
                            clippingLine.TranslationX = tabDesc.Item2.X + dx0 * p;
                            clippingLine.LineWidth(tabDesc.Item2.Width + dw * p);
                        }
                        else
                        {
                            clippingLine.LineWidth(tabDesc.Item2.Width + dw * p);
                        }
                    }
                    else
                    {
                        tabDesc.Item1.TranslationX = dx0 * p;
                    }
                }
            }, 0, 1, Easing.Linear, null, null, true);
            AddSwipeCardAnimation(tabFrameMoveAnim);

            // The previous card's page-hide animation runs for its PageHideAnimDuration. When it
            // finishes, the card is hidden and notified, and mCardAnimationName is cleared so
            // OnAnimationAborted no longer matches it.
            if (!aNotAnimate)
            {

                currentCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                uint duration = prevCard.PageHideAnimDuration;

                Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();
                animation.Add(0, 1, new Xamarin.Forms.Animation((p) =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear, delegate
                {
                    prevCard.OnTransitionAnimationFinished(false);
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    mCardAnimationName = null;
                }));

                mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
            }
            else
            {
                // Without animation, the incoming card's visibility is set right away.
                currentCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

        /// <summary>
        /// Stops any existing timer first, so a second call never leaves two timers driving the
        /// watch.
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            StopWatchMoveAnimationTimer();

            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// Nulling the field makes repeated calls harmless.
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
        /// WatchView is laid out at card 1's watch bounds, so translating by the difference places
        /// the watch at the current card's spot.
        /// </summary>
        public override void UpdateWatchPosition()
        {
            var watchBounds = CardItems[1].WatchBounds;
            var curBounds = CardItems[(int)CardIndex].WatchBounds;

            WatchView.TranslationX = (curBounds.X) - watchBounds.X;
            WatchView.TranslationY = (curBounds.Y) - watchBounds.Y;
        }

        /// <summary>
        /// Runs on every timer tick and advances the watch spring to the base class's transition
        /// position.
        /// </summary>
        public void AnimationTimerEventHandler(System.Object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// If the page animation tracked here was aborted, the current card is told its transition
        /// finished. Any other animation name goes to the base handler.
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
        /// Jumps to a card without the swipe. With force, it resets cards and runs a full layout.
        /// Otherwise, it plays the incoming card's page-show animation and lays out again when that
        /// animation ends.
        /// </summary>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // An unfinished page animation is aborted so its finish callback can't run against the
            // new index.
            if (mCardAnimationName != null)
            {
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            uint newIndex = Math.Max(0, Math.Min(index, (uint)CardItems.Count - 1));
            // The old index is saved before CardIndex is overwritten so the outgoing card can
            // still be found.
            uint currentIndex = CardIndex;
            CardIndex = index;

            if (force)
            {
                // カードをリセット
                CardItem currentCard = CardItems[(int)CardIndex];
                CardItem lastCard = CardItems[(int)currentIndex];
                // The disappear callbacks run only when the index actually changes.
                if (CardIndex != currentIndex)
                {
                    // 強制的にItemDisappeared
                    lastCard.OnDisappearingStarted(false);
                    lastCard.OnDisappearingFinished();
                }
                currentCard.SetElementEnabled(true);
                // 強制的にItemAppearing
                currentCard.OnAppearingStarted(force);

                // init true lays out every card, the navigation bar background and the watch
                // again, not just the tabs.
                InitializeLayout(mWidth, mHeight, true);
                currentCard.OnAppearingFinished();
                // Starts the clock updater only if it isn't already running, refreshing once
                // first.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // When the index is unchanged, the outgoing card is taken from PrevCardIndex
                // instead.
                if (CardIndex == currentIndex)
                {
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem currentCard = CardItems[(int)PrevCardIndex];
                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(force);
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    // The page is reset to the start of its show animation before it becomes
                    // visible.
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    currentCard.SetElementVisibilities(false, false);

                    uint duration = nextCard.PageShowAnimDuration;

                    // Calling this method is necessary before starting animation
                    // cf. http://forums.xamarin.com/discussion/20782/infopergence-in-animation-start_444
                    ClockUpdater.UpdateClocks();

                    Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();
                    animation.Add(0, 1, new Xamarin.Forms.Animation((p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, delegate
                    {
                        // On finish, a relayout (not init) bakes the background and tab positions
                        // and clears any leftover translations.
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
                    // Same sequence as above, with the saved old index as the outgoing card.
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem currentCard = CardItems[(int)currentIndex];
                    nextCard.SetElementEnabled(true);

                    nextCard.OnAppearingStarted(false);
                    InitTransitionAnimations(CardIndex, currentIndex, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);

                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    currentCard.SetElementVisibilities(false, false);

                    uint duration = nextCard.PageShowAnimDuration;

                    // Calling this method is necessary before starting animation
                    // cf. http://forums.xamarin.com/discussion/20782/infopergence-in-animation-start_444
                    ClockUpdater.UpdateClocks();

                    Xamarin.Forms.Animation animation = new Xamarin.Forms.Animation();
                    animation.Add(0, 1, new Xamarin.Forms.Animation((p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear, delegate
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

                    mCardAnimationName = Owner.StartAnimation(animation, duration, Easing.Linear, null, 16);
                }

            }
        }

        /// <summary>
        /// Returns the index of the first tab whose focused-image bounds, widened by TAB_TAP_MARGIN
        /// on each side, contain the point, or -1 if none does. For example, a tab at
        /// (100,500,60,20) is hit anywhere inside (90,490,80,40).
        /// </summary>
        protected override int FindTab(Point point)
        {
            int tabIndex = -1;
            for (int i = 0; i < TabFocus.Count; i++)
            {
                Rectangle tabBounds = TabFocus[i].Bounds;
                tabBounds.X -= TAB_TAP_MARGIN;
                tabBounds.Y -= TAB_TAP_MARGIN;
                tabBounds.Width += TAB_TAP_MARGIN * 2;
                tabBounds.Height += TAB_TAP_MARGIN * 2;
                if (tabBounds.Contains(point))
                {
                    tabIndex = i;
                    break;
                }
            }
            return tabIndex;
        }

        /// <summary>
        /// The current tab's focused image and the other tabs' unfocused images take aOpacity. The
        /// remaining images get (1 - a) * a, which is 0 at both ends and 0.25 at a = 0.5.
        /// </summary>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < TabFocus.Count; i++)
            {
                View tf = TabFocus[i];
                View tuf = TabUnfocus[i];
                if (i == CardIndex)
                {
                    tf.Opacity = aOpacity;
                    tuf.Opacity = (1.0 - aOpacity) * aOpacity;
                }
                else
                {
                    tf.Opacity = (1.0 - aOpacity) * aOpacity;
                    tuf.Opacity = aOpacity;
                }
            }
        }

        /// <summary>
        /// Caches the size for later relayouts and sets the flick threshold to half the width. It
        /// also places the background at the parallax offset for CardIndex; for example, a
        /// background 750 wide, width 375 and 3 cards put card 1 at X -187.5.
        /// </summary>
        public override void InitializeLayout(double width, double height, bool init)
        {
            mWidth = width;
            mHeight = height;
            FlickThreshold = (float)width / 2;

            double bdx;
            if (CardItems.Count > 1)
            {
                double bdx0 = (BackgroundView.Width - width) / (CardItems.Count - 1);
                bdx = -bdx0 * CardIndex;
            }
            else
            {
                bdx = -(BackgroundView.Width - width) / 2;
            }
            Rectangle bgBounds = new Rectangle(bdx, 0, BackgroundView.Width, BackgroundView.Height);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, bgBounds);
            // Clears any translation left by the swipe pan so the offset isn't applied twice.
            BackgroundView.TranslationX = 0.0;

            InitializeTabLayout(width, height, init);

            if (init)
            {
                double statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT;
                double navigationBarHeight = DordarioViewConstants.NAVIGATION_BAR_HEIGHT;

                // ナビゲーションバーの背景のレイアウトを反映
                Rectangle navigationBarBounds = new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width, statusBarHeight + 40);
                // Spans the full contents width and is the status bar height plus 40 tall.
                AbsoluteLayout.SetLayoutBounds(NavigationBarBackground, navigationBarBounds);
                // すべてのレイアウトをセット
                for (int i = 0; i < CardItems.Count; i++)
                {
                    CardItem item = CardItems[i];
                    LayoutContents(item);
                    item.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
                }

                // Any running watch spring is stopped before the watch is laid out at card 1's
                // bounds and translated to the current card.
                StopWatchMoveAnimationTimer();
                var watchBounds = CardItems[1].WatchBounds;

                AbsoluteLayout.SetLayoutBounds(WatchView, watchBounds);
             
                UpdateWatchPosition();

            }
        }

        /// <summary>
        /// Positions the tab images and frame views for CardIndex with no translation. The init
        /// flag doesn't change this path.
        /// </summary>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // Vertical center of the band between the border line at height - TAB_HEIGHT and the
            // underline at height - 11.
            double centralY = height - 11 - (CardNavigationControl.TAB_HEIGHT - 11) / 2;

            Rectangle currTabFocusBounds = Rectangle.Zero;
            Rectangle currTabUnfocusBounds = Rectangle.Zero;
            CardItem currentCard = CardItems[(int)CardIndex];

            // The current tab's padded bounds are centered and serve as the anchor for chaining
            // the other tabs outward. The images themselves use the unpadded title size.
            double tabWidth = currentCard.TabTitleWidth + TAB_TAP_MARGIN * 2;
            double tabHeight = currentCard.TabTitleHeight + TAB_TAP_MARGIN * 2;

            currTabFocusBounds = new Rectangle((width - tabWidth) / 2, centralY - tabHeight / 2,
                tabWidth, tabHeight);

            Rectangle currTabBounds = currTabFocusBounds;

            double w = 15.0 * (width / 320);
            // Gap between adjacent titles. At width 320, w is 15, so titles sit 44 apart.
            double tabMarginWidth = w * 2 + 14;

            // 描画アルゴリズム：　
            // 1. 中心に来るタブから順に描画する
            // 2. 中心に来るタブが決まったら左右にタブを描画する
            //    描画位置＝中心に来るタブの描画位置を基準に描画する
            //    タブの境界線の間かくは一定値の幅（現在は w ）
            // 3. 描画するタブのサイズおよび境界線サイズがずれていないことを確認する

            // 中心に来るタブを描画位置に置く
            CardItem targetCard = CardItems[(int)CardIndex];
            DordarioImage tabFocusCI = TabFocus[(int)CardIndex] as DordarioImage;
            // The current tab shows its focused image, and every other tab shows its unfocused
            // image.
            tabFocusCI.Opacity = 1.0;
            DordarioImage tabUnfocusCI = TabUnfocus[(int)CardIndex] as DordarioImage;
            tabUnfocusCI.Opacity = 0.0;
            currTabUnfocusBounds = new Rectangle((width - targetCard.TabTitleWidth) / 2, centralY - targetCard.TabTitleHeight / 2,
                targetCard.TabTitleWidth, targetCard.TabTitleHeight);
            
            AbsoluteLayout.SetLayoutBounds(tabFocusCI, currTabUnfocusBounds);
            tabFocusCI.TranslationX = 0;
            AbsoluteLayout.SetLayoutBounds(tabUnfocusCI, currTabUnfocusBounds);
            tabUnfocusCI.TranslationX = 0;


            // 自身の左側のタブを配置する
            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                CardItem cardItem = CardItems[i];
                DordarioImage tabFocusDordarioImage = TabFocus[i] as DordarioImage;
                tabFocusDordarioImage.Opacity = 0.0;
                DordarioImage tabUnfocusDordarioImage = TabUnfocus[i] as DordarioImage;
                tabUnfocusDordarioImage.Opacity = 1.0;

                double tabLeftWidth = cardItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                double tabLeftHeight = cardItem.TabTitleHeight + TAB_TAP_MARGIN * 2;

                double tabLeftX = currTabFocusBounds.Left;
                currTabFocusBounds = new Rectangle(tabLeftX - (tabMarginWidth - TAB_TAP_MARGIN * 2) - tabLeftWidth, centralY - tabLeftHeight / 2,
                    tabLeftWidth, tabLeftHeight);
                currTabUnfocusBounds = new Rectangle(tabLeftX - (tabMarginWidth - TAB_TAP_MARGIN) - cardItem.TabTitleWidth, centralY - cardItem.TabTitleHeight / 2,
                    cardItem.TabTitleWidth, cardItem.TabTitleHeight);

                AbsoluteLayout.SetLayoutBounds(tabFocusDordarioImage, currTabUnfocusBounds);
                tabFocusDordarioImage.TranslationX = 0;
                AbsoluteLayout.SetLayoutBounds(tabUnfocusDordarioImage, currTabUnfocusBounds);
                tabUnfocusDordarioImage.TranslationX = 0;
            }

            // 自身の右側のタブを配置する
            currTabFocusBounds = currTabBounds;
            // The anchor is reset to the centered tab, so the right chain starts from the middle
            // again and mirrors the left spacing.
            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                CardItem cardItem = CardItems[i];
                DordarioImage tabFocusDordarioImage = TabFocus[i] as DordarioImage;
                tabFocusDordarioImage.Opacity = 0.0;
                DordarioImage tabUnfocusDordarioImage = TabUnfocus[i] as DordarioImage;
                tabUnfocusDordarioImage.Opacity = 1.0;

                double tabRightWidth = cardItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
                double tabRightHeight = cardItem.TabTitleHeight + TAB_TAP_MARGIN * 2;

                double tabRightX = currTabFocusBounds.Right;
                currTabFocusBounds = new Rectangle(tabRightX + (tabMarginWidth - TAB_TAP_MARGIN * 2), centralY - tabRightHeight / 2,
                    tabRightWidth, tabRightHeight);
                currTabUnfocusBounds = new Rectangle(tabRightX + (tabMarginWidth - TAB_TAP_MARGIN), centralY - cardItem.TabTitleHeight / 2,
                    cardItem.TabTitleWidth, cardItem.TabTitleHeight);

                AbsoluteLayout.SetLayoutBounds(tabFocusDordarioImage, currTabUnfocusBounds);
                tabFocusDordarioImage.TranslationX = 0;
                AbsoluteLayout.SetLayoutBounds(tabUnfocusDordarioImage, currTabUnfocusBounds);
                tabUnfocusDordarioImage.TranslationX = 0;

            }

            // タブの枠境界線

            currTabBounds = new Rectangle(currTabBounds.X + TAB_TAP_MARGIN, currTabBounds.Y + TAB_TAP_MARGIN,
              currTabBounds.Width - TAB_TAP_MARGIN * 2, currTabBounds.Height - TAB_TAP_MARGIN * 2);

            // At this point currTabBounds holds the unpadded title bounds. The 14-wide left edge
            // image ends w before the title.
            Rectangle leftEdgeBounds = new Rectangle(currTabBounds.X - (w + 14), height - TAB_HEIGHT, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeBounds);
            TabLeftEdge.TranslationX = 0;

            // The right edge image starts w after the title.
            Rectangle rightEdgeBounds = new Rectangle(currTabBounds.Right + w, leftEdgeBounds.Y, 14, 30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeBounds);
            TabRightEdge.TranslationX = 0;

            // Laid out as half the width, then clipped so the line ends where the left edge image
            // begins.
            Rectangle leftLineBounds = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftLineBounds);
            ClippingLine leftBorderCL = LeftBorder as ClippingLine;
            leftBorderCL.LineWidth(leftEdgeBounds.X);

            // Laid out on the right half and clipped to the distance from the right edge image's
            // end to the contents' right side.
            Rectangle rightLineBounds = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightLineBounds);
            ClippingLine rightBorderCL = RightBorder as ClippingLine;
            rightBorderCL.LineWidth(App.Model.Navigation.ContentsArea.Width - rightEdgeBounds.Right);

            // Laid out at x 0 and moved by translation to w before the title, spanning the title
            // plus w on each side. This matches the target used by tabFrameMoveAnim.
            Rectangle bodyBounds = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, bodyBounds);
            CenterBorder.TranslationX = currTabBounds.X - w;
            ClippingLine bodyCL = CenterBorder as ClippingLine;
            bodyCL.LineWidth(currTabBounds.Width + w * 2);
        }
    }
}
