/*
 * Builds a card-swiping navigation view with a row of tab images, bordered by lines and edge
 * images. A floating watch view and a wide background view move with the selected card. CreateTabs
 * keeps one focused and one unfocused image per card, and InitializeLayout then
 * InitializeTabLayout centre the current tab and chain the others outward from it.
 * InitCardIndexAnimated builds CardAnimations that pan the background, slide and cross-fade the
 * tabs, and stretch the borders. It also starts a timer that drives the watch along a spring.
 * SetCardIndexImplNoAnim jumps straight to a card and runs only the page show animation, so
 * InitializeLayout must have stored a size before either path runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using BraroVex;
using SyvoVik;

namespace ObvaLix
{
	public class CardNavigationControlQXGV1 : CardNavigationControl
	{
		/// <summary>
		/// Focused and unfocused tab images, kept at the same index as their card in CardItems;
		/// every tab lookup indexes both lists by card index.
		/// </summary>
		readonly IList<View> TabFocus = new List<View>();
		readonly IList<View> TabUnfocus = new List<View>();

		/// <summary>
		/// Horizontal shift applied to every tab during a swipe so that the newly selected tab ends
		/// where the previous one stood.
		/// </summary>
		double mTabDx;

		/// <summary>
		/// Each entry holds a border view, its bounds at swipe start and its target bounds; the
		/// border animation interpolates between the two.
		/// </summary>
		Tuple<View, Rectangle, Rectangle>[] mBorderElements;

		AnimationTimer mAnimationTimer;
		Spring mSpring;

		/// <summary>
		/// Spring-driven watch move, advanced by the animation timer's handler rather than by the
		/// owner's animation system.
		/// </summary>
		CardAnimation mWatchAnimation;
		
		/// <summary>
		/// Start time of the watch animation in milliseconds since midnight, and the number of
		/// spring steps already applied since then.
		/// </summary>
		double mWatchAnimationTime;
		int mWatchAnimationCount;

		/// <summary>
		/// Last size passed to InitializeLayout; UpdateTabs and SetCardIndexImplNoAnim re-run
		/// layout with these values.
		/// </summary>
		double mWidth;
		double mHeight;

		/// <summary>
		/// Remembered so a value set before CreateTabs still applies when the white bar is created,
		/// and so SetBackgroundOnly can restore it.
		/// </summary>
		private bool mIsVisibleNavigationBarBackground;

		public bool IsVisibleNavigationBarBackground
		{
			set
			{
				mIsVisibleNavigationBarBackground = value;
				if(NavigationBarBackground != null)
				{
					NavigationBarBackground.IsVisible = value;
				}
			}
		}

		private View NavigationBarBackground;

		/// <summary>
		/// Puts the full-size background image at child index 0, so AbsoluteLayout draws it beneath
		/// every other child.
		/// </summary>
		public CardNavigationControlQXGV1(
			GarrezoAppPage owner,
			IWatchProvider watchProvider,
		    View bgView,
			IList<CardItem> cardItems,
			uint defaultItemIndex = 0) : base(owner, watchProvider, bgView, cardItems, defaultItemIndex)
		{
			var bgImage = new DordarioImage
			{
				Source = "qx_gv1_bg",
				Aspect = Aspect.Fill,
			};
			AbsoluteLayout.SetLayoutBounds(
				bgImage,
				new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width, App.Model.Navigation.ContentsArea.Height)
			);
			Children.Insert(0, bgImage);
		}

		/// <summary>
		/// Adds the three border lines and two edge images, then one focused image (opacity 1) and
		/// one unfocused image (opacity 0) per card, then the white navigation bar box. Throws
		/// ArgumentException on the first card whose TabTitle is null or empty; tabs added before
		/// that card stay in the children and lists.
		/// </summary>
		protected override void CreateTabs()
		{
			LeftBorder = new ClippingLine
			{
				LineColor = Color.FromHex("#515154"),
				InputTransparent = false,
			};
			base.Children.Add(LeftBorder);

			RightBorder = new ClippingLine
			{
				LineColor = Color.FromHex("#515154"),
				InputTransparent = false,
				LineAlignment = ClippingLine.Alignment.Left,
			};
			base.Children.Add(RightBorder);

			CenterBorder = new ClippingLine
			{
				LineColor = Color.FromHex("#515154"),
				InputTransparent = false,
			};
			base.Children.Add(CenterBorder);

			TabLeftEdge = new DordarioImage
			{
				Source = "cmn_st_naviline_left"
			};
			base.Children.Add(TabLeftEdge);

			TabRightEdge = new DordarioImage
			{
				Source = "cmn_st_naviline_right"
			};
			base.Children.Add(TabRightEdge);

			// Counter used only to give each tab pair a numbered AutomationId, such as
			// ATImage_TabFocus0 and ATImage_TabUnfocus0 for the first card.
			int no = 0;
			foreach (var item in CardItems)
			{
				if (string.IsNullOrEmpty(item.TabTitle))
				{
					throw new ArgumentException("Tab title must not be empty");
				}

				var tabFocus = new DordarioImage {
					AutomationId = string.Format("ATImage_TabFocus{0}", no),
					BackgroundColor = Color.Transparent,
					Source = item.TabTitle,
					Opacity = 1,
				};
				var tabUnfocus = new DordarioImage {
					AutomationId = string.Format("ATImage_TabUnfocus{0}", no),
					BackgroundColor = Color.Transparent,
					Source = item.TabTitleOffImage,
					Opacity = 0,
				};
				++no;

				base.Children.Add(tabFocus);
				base.Children.Add(tabUnfocus);
				TabFocus.Add(tabFocus);
				TabUnfocus.Add(tabUnfocus);
			}

			NavigationBarBackground = new BoxView
			{
				BackgroundColor = Color.FromRgb(255, 255, 255),
				IsVisible = mIsVisibleNavigationBarBackground,
			};
			base.Children.Add(NavigationBarBackground);
		}

		/// <summary>
		/// タブのStringを変更する時に呼び出す
		/// </summary>
		public void UpdateTabs()
		{

			// Removes the old tab images back to front, taking each out of both the layout
			// children and the list. The replacements are then appended after every other child.
			for(var index = TabFocus.Count-1; 0 <= index; --index)
			{
				var item = TabFocus[index];
				base.Children.Remove(item);
                TabFocus.Remove(item);
			}
            for(var index = TabUnfocus.Count - 1; 0 <= index; --index)
			{
				var item = TabUnfocus[index];
				base.Children.Remove(item);
                TabUnfocus.Remove(item);
			}

			// Rebuilds the pairs exactly as CreateTabs does, with the same empty-title check, so
			// indexes again line up with CardItems.
			int no = 0;
			foreach(var item in CardItems)
			{
				if (string.IsNullOrEmpty(item.TabTitle))
				{
					throw new ArgumentException("Tab title must not be empty");
				}
				var tabFocus = new DordarioImage {
					AutomationId = string.Format("ATImage_TabFocus{0}", no),
					BackgroundColor = Color.Transparent,
                    Source = item.TabTitle,
					Opacity = 1,
				};
				var tabUnfocus = new DordarioImage {
					AutomationId = string.Format("ATImage_TabUnfocus{0}", no),
					BackgroundColor = Color.Transparent,
					Source = item.TabTitleOffImage,
                    Opacity = 0,
				};
				++no;

				base.Children.Add(tabFocus);
				base.Children.Add(tabUnfocus);
				TabFocus.Add(tabFocus);
				TabUnfocus.Add(tabUnfocus);
			}
			// Reuses the size stored by the last InitializeLayout call; before that call both
			// values are still zero.
			InitializeTabLayout(mWidth, mHeight, true);
		}
		/// <summary>
		/// Shows or hides every child except the background view. The navigation bar stays visible
		/// only if content is shown and its own flag is set. Assumes CreateTabs has already created
		/// NavigationBarBackground.
		/// </summary>
		protected override void SetBackgroundOnly(bool isVisibleCardContent)
		{
			foreach (var view in this.Children)
			{
				if(view.Id == NavigationBarBackground.Id)
				{
					view.IsVisible = isVisibleCardContent ? this.mIsVisibleNavigationBarBackground : false;
					continue;
				}

				// 背景画像
				if (view.Id == this.BackgroundView.Id)
				{
					continue;
				}

				view.IsVisible = isVisibleCardContent;
			}

			// Only the current card's elements become visible, and only when content is shown;
			// every other card is hidden.
			for (var i = 0; i < this.CardItems.Count; ++i)
			{
				var item = CardItems[i];
				item.SetElementVisibilities((isVisibleCardContent && i == CardIndex), false);
			}
		}

		/// <summary>
		/// Builds all swipe animations from the previous card to the new one: background pan, tab
		/// slide, tab cross-fade, border stretch and spring-driven watch move. With aNotAnimate
		/// false, it also aborts any running page animation, hides the new card and plays the
		/// previous card's hide animation.
		/// </summary>
		protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
		{
			base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

			var prevCard = CardItems[(int)aPrevCardIndex];
			var nextCard = CardItems[(int)aCardIndex];

            if (!aNotAnimate)
            {
                // A page animation still running from an earlier change is aborted and forgotten
                // before a new one is started.
                if (mCardAnimationName != null)
                {
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }

                nextCard.SetElementVisibilities(false, false);
            }
            prevCard.OnDisappearingStarted(false);

            ClockUpdater.UpdateClocks();

            // Both cards stay disabled while the transition runs; SetCardIndexImplNoAnim enables
            // the new card later.
            nextCard.SetElementEnabled(false);
            prevCard.SetElementEnabled(false);
            var beginTabFocus = TabUnfocus[(int)aPrevCardIndex];
			var beginTabUnfocus = TabFocus[(int)aCardIndex];

			// 遷移を開始してもタブが中央にくる
			var rect1 = beginTabFocus.Bounds;
			var rect2 = beginTabUnfocus.Bounds;
			// Example: old tab centre at X=100 and new tab centre at X=200 give mTabDx = -100, so
			// all tabs slide 100 left and the new tab lands at X=100.
			mTabDx = -(rect2.Center.X - rect1.Center.X);

			var tmp = beginTabUnfocus.Bounds.Offset(mTabDx, 0);
			var endTabUnfocus = new Rectangle(tmp.X, tmp.Y, tmp.Width, tmp.Height);

			// 左右の棒
			var hm = (App.Model.Navigation.ContentsArea.Width / 320.0) * 15;
            var hmL = new Rectangle(0, Height - CardNavigationControl.TAB_HEIGHT, endTabUnfocus.X-(hm+14), 1);
            var hmR = new Rectangle(endTabUnfocus.Right + (hm+14), hmL.Y, Width - (endTabUnfocus.Right + (hm+14)), 1);
          
            var endHmL = new Rectangle(endTabUnfocus.X - (hm + 14), hmR.Y, 14, 30);
            var endHmR = new Rectangle(endTabUnfocus.Right + hm, endHmL.Y, 14, 30);

			var endBottomBar = new Rectangle(endTabUnfocus.X-hm, Height - 11, endTabUnfocus.Width + hm * 2, 1);

			var old1 = LeftBorder.Bounds;
            old1.X = 0;
			old1.Right = TabLeftEdge.Bounds.X;

			var old2 = RightBorder.Bounds;
			old2.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
			old2.Right = App.Model.Navigation.ContentsArea.Width;

			var oldHml = TabLeftEdge.Bounds;
			var oldHmr = TabRightEdge.Bounds;

			var oldBb = CenterBorder.Bounds;
			oldBb.X = TabLeftEdge.Bounds.Right;
			oldBb.Right = TabRightEdge.Bounds.X;

			// Start bounds come from the current layout, with the lines clipped to the edge
			// images; end bounds match what InitializeTabLayout would compute for the new tab.
			mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
			{
				Tuple.Create<View, Rectangle, Rectangle>(LeftBorder, old1, hmL),
				Tuple.Create<View, Rectangle, Rectangle>(RightBorder, old2, hmR),
				Tuple.Create<View, Rectangle, Rectangle>(TabLeftEdge, oldHml, endHmL),
				Tuple.Create<View, Rectangle, Rectangle>(TabRightEdge, oldHmr, endHmR),
				Tuple.Create<View, Rectangle, Rectangle>(CenterBorder, oldBb, endBottomBar)
			};

			// ウォッチを表示
			var rectWatch = CardItems[1].WatchBounds;
			// The watch is always laid out at CardItems[1]'s bounds and reaches each card's
			// position by translation, so at least two cards are needed here.
			AbsoluteLayout.SetLayoutBounds(this.WatchView, rectWatch);

			var watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            var watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;
			// A fresh spring per swipe, so no motion carries over from an earlier transition.
			mSpring = new Spring(0.06, 0.5, 0.0, 0.0);
			mWatchAnimation = new CardAnimation(
				0, 
				400.0 / SwipeAnimDuration,
				(double p) =>
				{
					// Converts elapsed milliseconds into steps at 60 per second and applies as
					// many spring steps as are owed. Example: 50 ms elapsed gives nowCounter 3;
					// with count 1 the loop runs twice and count becomes 3. The step count does
					// not depend on how often the timer fires.
					var calcNow = DateTime.Now;
					double nowCounter = (calcNow.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60 / 1000;
					var intervalCounter = nowCounter - mWatchAnimationCount;
					for(var i = 0;i<intervalCounter;i++)
					{
						var pos = mSpring.Move(watchDx * p, watchDy * p);
						this.WatchView.TranslationX = pos.X + (prevCard.WatchBounds.X - rectWatch.X);
						this.WatchView.TranslationY = pos.Y + (prevCard.WatchBounds.Y - rectWatch.Y);
						mWatchAnimationCount += 1;
					}
				},
				0,
				1,
				Easing.Linear,
				() =>
				{
					//アニメ開始時にパラメータ初期化
					var calcNow = DateTime.Now;
					// Resets the step clock and puts the watch at the previous card's position
					// plus the spring's rest output.
					mWatchAnimationTime = calcNow.TimeOfDay.TotalMilliseconds;
					mWatchAnimationCount = 1;
					var newPos = mSpring.Move(0, 0);
					this.WatchView.TranslationX = newPos.X + (prevCard.WatchBounds.X - rectWatch.X);
					this.WatchView.TranslationY = newPos.Y + (prevCard.WatchBounds.Y - rectWatch.Y);
				},
				() =>
				{
					//アニメ終了時にウォッチが動きを止めず目的地に移動させて終了(スプリング係数対策)
					var newPos = mSpring.Move(watchDx, watchDy);
					// Places the watch at the full target offset when the animation ends,
					// regardless of where the spring has reached.
					this.WatchView.TranslationX = newPos.X + (prevCard.WatchBounds.X - rectWatch.X);
					this.WatchView.TranslationY = newPos.Y + (prevCard.WatchBounds.Y - rectWatch.Y);
				}, true
			);
			StartWatchMoveAnimationTimer();

            // Background target X is the current card's share of the overflow. Example: width 750
            // in a 320 view with 3 cards gives step (750-320)/2 = 215, so card 2 sits at X = -430.
            // A single card is centred instead.
            double dx;
            if (CardItems.Count > 1)
            {
                var sw = (BackgroundView.Width - base.Width) / (this.CardItems.Count - 1);
                var newX = -sw * aCardIndex;
                dx = newX - BackgroundView.X;
            }
            else
            {
                dx = -(BackgroundView.Width - this.Width) / 2;
            }

            // Clamps the pan so the background's left edge never moves right of 0 and its right
            // edge never moves inside the view's width.
            if ((BackgroundView.X + dx) > 0)
            {
                dx = -(BackgroundView.X);
            }

            if ((BackgroundView.X + dx + BackgroundView.Width) < base.Width)
            {
                dx = (base.Width - BackgroundView.X - BackgroundView.Width);
            }

            var swipeCardAnim = new CardAnimation(
                0, 400.0 / CardNavigationControl.SwipeAnimDuration,
                (double x) =>
                {
                    BackgroundView.TranslationX = x;
                },
                0, dx, Easing.CubicOut,
                null, null, false
            );
			AddSwipeCardAnimation(swipeCardAnim);
			
            // Moves every tab image together by the same offset, from 0 to mTabDx.
            var tabMoveAnim = new CardAnimation(
				0, 400.0 / CardNavigationControl.SwipeAnimDuration,
				(double x) =>
				{
					foreach (var item in TabFocus)
					{
						item.TranslationX = x;
                    }
                    foreach (var item in TabUnfocus)
                    {
						item.TranslationX = x;
                    }
				},
				0, mTabDx, Easing.CubicInOut, null, null, false
			);
			AddSwipeCardAnimation(tabMoveAnim);

			// Cross-fades the two tabs involved: the previous card swaps to its unfocused image
			// while the new card swaps to its focused one, with opacities summing to 1 in each
			// pair.
			var tabOpacityAnim = new CardAnimation(
				0, 400.0/CardNavigationControl.SwipeAnimDuration,
				(double p) =>
				{
					var prevFocus = TabFocus[(int)aPrevCardIndex];
					var prevUnfocus = TabUnfocus[(int)aPrevCardIndex];
					prevFocus.Opacity = 1 - p;
					prevUnfocus.Opacity = p;

					var focus = TabFocus[(int)aCardIndex];
					var unfocus = TabUnfocus[(int)aCardIndex];
					focus.Opacity = p;
					unfocus.Opacity = 1 - p;
				},
				0, 1, null, null, null, false
			);
			AddSwipeCardAnimation(tabOpacityAnim);

			var borderOpacityAnim = new CardAnimation(
				0, 400.0/CardNavigationControl.SwipeAnimDuration,
				(double p) =>
				{
					// Interpolates each border from start to end bounds by progress p. The centre
					// line moves and resizes, the side lines only change their drawn width, and
					// the edge images only translate.
					foreach (var item in mBorderElements)
					{
						// Example: start X 100 and end X 140 at p = 0.5 give a difference of 40
						// scaled to 20.
						var startXDiff = item.Item3.X - item.Item2.X;
						var startWidthDiff = item.Item3.Width - item.Item2.Width;
						var line = item.Item1 as ClippingLine;
						if(line != null)
						{
							if(item.Item1 == CenterBorder)
							{
								line.TranslationX = item.Item2.X + startXDiff * p;
								line.LineWidth(item.Item2.Width + startWidthDiff * p);
							}else
							{
								line.LineWidth(item.Item2.Width + startWidthDiff * p);
							}
						}
						else
						{
							item.Item1.TranslationX = startXDiff * p;
						}
					}
				},
                0, 1, Easing.Linear, null, null, true
			);
			AddSwipeCardAnimation(borderOpacityAnim);

            // The previous card's hide animation runs under the owner, and its name is stored so
            // OnAnimationAborted and later calls can recognise or abort it. The finish callback
            // hides the card and clears the name.
            if (!aNotAnimate)
            {
				//カード遷移中にもボタンが有効なバグを防ぐため有効/無効のメソッド追加
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);
                var duration = prevCard.PageHideAnimDuration;
                var a = new Animation();
                a.Add(0, 1, new Animation(
                    (double p) =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear,
                () =>
                {
                    prevCard.OnTransitionAnimationFinished(false);
                    prevCard.SetElementVisibilities(false, false);
                    prevCard.OnDisappearingFinished();
                    mCardAnimationName = null;
                }
                ));
                mCardAnimationName = Owner.StartAnimation(a, duration, Easing.Linear, null);
            }
            else
            {
                nextCard.SetElementVisibilities(IsVisibleCardContent, false);
            }
        }

		/// <summary>
		/// Stops any previous timer first, so only one timer drives the watch animation at a time.
		/// </summary>
		public override void StartWatchMoveAnimationTimer()
		{
			this.StopWatchMoveAnimationTimer();
			mAnimationTimer = new AnimationTimer(16);
			mAnimationTimer.Elapsed += AnimationTimerEventHandler;
			mAnimationTimer.Start();
		}

		public override void StopWatchMoveAnimationTimer()
        {
            if(mAnimationTimer != null)
            {
				mAnimationTimer.Stop();
				mAnimationTimer = null;
			}

		}

		/// <summary>
		/// The watch's translation is the offset from CardItems[1]'s watch bounds to the current
		/// card's. Example: default X 40 and current X 100 give TranslationX 60.
		/// </summary>
		public override void UpdateWatchPosition()
		{
			var defaultRect = CardItems[1].WatchBounds;
			var rect = CardItems[(int)CardIndex].WatchBounds;
			this.WatchView.TranslationX = rect.X - defaultRect.X;
			this.WatchView.TranslationY = rect.Y - defaultRect.Y;
		}

		/// <summary>
		/// Each timer tick advances the watch animation to the control's current transition
		/// position; the tick does nothing until InitCardIndexAnimated has created the animation.
		/// </summary>
		public void AnimationTimerEventHandler(object source, System.EventArgs e)
		{
			if(mWatchAnimation != null)
			{
				mWatchAnimation.Animate(this.TransitionAnimPosition);
			}
		}

		/// <summary>
		/// An abort of this control's own page animation is reported to the current card as a
		/// finished transition; any other name goes to the base class.
		/// </summary>
		public override void OnAnimationAborted(string name)
		{
			if(name == mCardAnimationName)
			{
				var card = CardItems[(int)CardIndex];
				card.OnTransitionAnimationFinished(true);
			}else
			{
				base.OnAnimationAborted(name);
			}
		}

		/// <summary>
		/// Switches to a card without the swipe. With force, it lays out immediately and fires the
		/// disappear and appear notifications; otherwise it plays the new card's show animation and
		/// lays out when it finishes.
		/// </summary>
		protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
		{
			if(mCardAnimationName != null)
			{
				Owner.AbortAnimation(mCardAnimationName);
				mCardAnimationName = null;
			}

	        var tabIndex = Math.Max(0, Math.Min(index, (uint)(CardItems.Count - 1)));
			var prevTabIndex = CardIndex;
			CardIndex = index;

			// The previous card is notified only if the index really changed; the clock updater is
			// started only when not already running.
			if(force)
			{
				var nextCard = CardItems[(int)CardIndex];
				var prevCard = CardItems[(int)prevTabIndex];
				if(CardIndex != prevTabIndex)
				{
					prevCard.OnDisappearingStarted(false);
					prevCard.OnDisappearingFinished();
				}
       
			    nextCard.SetElementEnabled(true);
			    nextCard.OnAppearingStarted(force);

			    InitializeLayout(mWidth, mHeight, true);

			    nextCard.OnAppearingFinished();
				if(!ClockUpdater.IsRunning)
				{
					ClockUpdater.UpdateClocks();
					ClockUpdater.Start();
				}
			}
			else
			{
				// A real change is laid out with swipe animations initialised at their end state.
				// The same-index branch runs the same steps but reads the previous card from
				// PrevCardIndex.
				if(CardIndex != prevTabIndex)
				{
					var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)prevTabIndex];
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);

                    InitTransitionAnimations(CardIndex, prevTabIndex, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    uint duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    var a = new Animation();
                    a.Add(0, 1, new Animation(
                          (double p) =>
                          {
                              nextCard.AnimatePageCard(p);
                          }, 0, 1, Easing.Linear,
                          () =>
                          {
                              InitializeLayout(mWidth, mHeight, false);
                              nextCard.OnTransitionAnimationFinished(true);
                              nextCard.OnAppearingFinished();

                              mCardAnimationName = null;

							  if(!ClockUpdater.IsRunning)
							  {
								  ClockUpdater.UpdateClocks();
								  ClockUpdater.Start();
							  }
                          }
                         ));
                    mCardAnimationName = Owner.StartAnimation(a, duration, Easing.Linear, null);
				}
				else
				{
					var nextCard = CardItems[(int)CardIndex];
                    var prevCard = CardItems[(int)PrevCardIndex];
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(force);

                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent, false);
                    prevCard.SetElementVisibilities(false, false);

                    uint duration = nextCard.PageShowAnimDuration;
                    ClockUpdater.UpdateClocks();
                    var a = new Animation();
                    a.Add(0, 1, new Animation(
                          (double p) =>
                          {
                              nextCard.AnimatePageCard(p);
                          }, 0, 1, Easing.Linear,
                          () =>
                          {
                              InitializeLayout(mWidth, mHeight, false);
                              nextCard.OnTransitionAnimationFinished(true);
                              nextCard.OnAppearingFinished();

                              mCardAnimationName = null;

							  if(!ClockUpdater.IsRunning)
							  {
								  ClockUpdater.UpdateClocks();
								  ClockUpdater.Start();
							  }

                          }
                         ));
                    mCardAnimationName = Owner.StartAnimation(a, duration, Easing.Linear, null);
				}
			}
		}

		/// <summary>
		/// Returns the index of the first focused tab image whose bounds, grown by TAB_TAP_MARGIN
		/// on every side, contain the point, or -1 when none does.
		/// </summary>
		protected override int FindTab(Point point)
        {
            var res = -1;

            for (var i = 0; i < TabFocus.Count; ++i)
            {
                var bounds = TabFocus[i].Bounds;
                // With the margin of 10, a 40 by 20 tab becomes a 60 by 40 hit area centred on it.
                bounds.X -= TAB_TAP_MARGIN;
                bounds.Y -= TAB_TAP_MARGIN;
                bounds.Width += TAB_TAP_MARGIN * 2;
                bounds.Height += TAB_TAP_MARGIN * 2;

                if (bounds.Contains(point))
                {
                    res = i;
                    break;
                }
            }

            return res;
        }

		/// <summary>
		/// The current tab shows its focused image at aOpacity and the others their unfocused image
		/// at aOpacity; the opposite images get (1 - aOpacity) * aOpacity, which is 0.25 at 0.5 and
		/// 0 at both 0 and 1.
		/// </summary>
		public override void ChangeTabOpacity(double aOpacity)
		{
			for (var i = 0; i < TabFocus.Count; ++i)
			{
				var beginTab = TabFocus[i];
                var endTab = TabUnfocus[i];

                if (i == CardIndex)
                {
                    beginTab.Opacity = aOpacity;
                    endTab.Opacity = (1 - aOpacity) * aOpacity;
                }
                else
                {
                    beginTab.Opacity = (1 - aOpacity) * aOpacity;
                    endTab.Opacity = aOpacity;
                }
			}
		}

		/// <summary>
		/// Stores the size, sets the flick threshold to half the width and places the background at
		/// the current card's share of its overflow. It resets that view's translation, then lays
		/// out the tabs. With init true it also lays out the navigation bar, every card and the
		/// watch.
		/// </summary>
		public override void InitializeLayout(double width, double height, bool init)
		{
			mWidth = width;
			mHeight = height;
			FlickThreshold = (float)(width / 2);

			double contentsX;
			// Same formula as the swipe pan: overflow 430 across 3 cards puts card 1 at X = -215.
			if(this.CardItems.Count > 1)
			{
				var dw = this.BackgroundView.Width - width;
				var newX = -(dw / (this.CardItems.Count - 1)) * this.CardIndex;
				contentsX = newX;
			}
			else
			{
				contentsX = -(this.BackgroundView.Width - width)/2;
			}

			var rect = new Rectangle(contentsX, 0, this.BackgroundView.Width, this.BackgroundView.Height);
			AbsoluteLayout.SetLayoutBounds(this.BackgroundView, rect);
			BackgroundView.TranslationX = 0.0;

      		InitializeTabLayout(width, height, init);

			if(init)
			{
                var defHeight = BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT;
                
				//カードと同じ横幅でタブ背景を表示
				var bgRect = new Rectangle(0, 0, App.Model.Navigation.ContentsArea.Width, defHeight+40);
				AbsoluteLayout.SetLayoutBounds(this.NavigationBarBackground, bgRect);

				// Each card is laid out, and only the current one is visible, if content is shown.
				for (var i = 0; i < this.CardItems.Count; ++i)
				{
					var item = CardItems[i];
					LayoutContents(item);
					item.SetElementVisibilities((i == CardIndex && IsVisibleCardContent), false);
				}

				// Any running watch timer is stopped before the watch is moved straight to its
				// resting position for the current card.
				StopWatchMoveAnimationTimer();

				//レイアウトパターン判定用ウォッチ
                var defaultRect = CardItems[1].WatchBounds;
				AbsoluteLayout.SetLayoutBounds(this.WatchView, defaultRect);
				UpdateWatchPosition();
			}
		}

		static readonly double TAB_TAP_MARGIN = 10;
        static readonly Size BackgroundImageSize = new Size(750, 568);

        /// <summary>
        /// Centres the current tab horizontally and chains the other tabs left and right of it. It
        /// then fits the edge images and the three border lines around the current tab, clearing
        /// every translation left by a swipe.
        /// </summary>
        void InitializeTabLayout(double width, double height, bool init)
		{
			// Vertical centre for tab titles, computed from the height, TAB_HEIGHT and the
			// constant 11 that also places the centre line.
			var tabCenterY = height - 11 - (CardNavigationControl.TAB_HEIGHT - 11) / 2;
			var end1 = Rectangle.Zero;
			var end2 = Rectangle.Zero;
			var item = CardItems[(int)CardIndex];
		  	// Padded hit-area rectangle of the current tab, used as the anchor the neighbours
		  	// chain from; end1 is restored to it after each loop.
		  	var itemWidth = item.TabTitleWidth + TAB_TAP_MARGIN * 2;
			var itemHeight = item.TabTitleHeight + TAB_TAP_MARGIN * 2;
			end1 = new Rectangle((width - itemWidth) / 2, tabCenterY - itemHeight / 2, itemWidth, itemHeight);
			var end = end1;

			// At width 320, HM is 15 and WIDTH is 44.
			var HM = (width / 320.0) * 15;
			var WIDTH = HM * 2 + 14;

			var endCardItem = CardItems[(int)CardIndex];
			var endFocus = TabFocus[(int)CardIndex] as DordarioImage;
			endFocus.Opacity = 1;
			var endUnfocus = TabUnfocus[(int)CardIndex] as DordarioImage;
			endUnfocus.Opacity = 0;
			// The current tab's images are sized to its title and centred: a title 60 wide in a
			// 320 view starts at X = 130.
			end2 = new Rectangle((width - endCardItem.TabTitleWidth) / 2, tabCenterY - endCardItem.TabTitleHeight / 2, endCardItem.TabTitleWidth, endCardItem.TabTitleHeight);
			AbsoluteLayout.SetLayoutBounds(endFocus, end2);
			endFocus.TranslationX = 0.0;
			AbsoluteLayout.SetLayoutBounds(endUnfocus, end2);
			endUnfocus.TranslationX = 0.0;

			//かんたんショートカットタブ左
			{
		        // Walks left from the current card, placing each tab so its padded rect ends WIDTH
		        // - 2 * margin before the previous one. Example: with the anchor at X 120 and a
		        // title 40 wide, the padded rect starts at 120 - 24 - 60 = 36 and the image at 46.
		        for (var i = (int)CardIndex - 1; 0 <= i; --i)
		        {
		            var prevItem = CardItems[i];

		            var prevFocus = TabFocus[i] as DordarioImage;
		            prevFocus.Opacity = 0;
					var prevUnfocus = TabUnfocus[i] as DordarioImage;
                    prevUnfocus.Opacity = 1;

		            var itemWidth1 = prevItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
					var itemHeight1 = prevItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
					var itemRight = end1.Left;

					end1 = new Rectangle(itemRight - (WIDTH - TAB_TAP_MARGIN * 2) - itemWidth1, tabCenterY - itemHeight1 / 2, itemWidth1, itemHeight1);
					var smallerSize1 = new Rectangle(itemRight - (WIDTH-TAB_TAP_MARGIN) - prevItem.TabTitleWidth, tabCenterY - prevItem.TabTitleHeight / 2, prevItem.TabTitleWidth, prevItem.TabTitleHeight);
					AbsoluteLayout.SetLayoutBounds(prevFocus, smallerSize1);
					prevFocus.TranslationX = 0.0;
					AbsoluteLayout.SetLayoutBounds(prevUnfocus, smallerSize1);
					prevUnfocus.TranslationX = 0.0;
		        }

				end1 = end;
			}

			//かんたんショートカットタブ右
			{
				// Mirrors the left walk to the right, starting each tab WIDTH - 2 * margin after
				// the previous padded rect ends.
				for (int i = (int)(CardIndex + 1); i < CardItems.Count; ++i)
				{
					var nextItem = CardItems[i];

					var nextFocus = TabFocus[i] as DordarioImage;
					nextFocus.Opacity = 0;
					var nextUnfocus = TabUnfocus[i] as DordarioImage;
                    nextUnfocus.Opacity = 1;

					var itemWidth2 = nextItem.TabTitleWidth + TAB_TAP_MARGIN * 2;
					var itemHeight2 = nextItem.TabTitleHeight + TAB_TAP_MARGIN * 2;
					var itemLeft = end1.Right;
					end1 = new Rectangle(itemLeft + (WIDTH - TAB_TAP_MARGIN * 2), tabCenterY - itemHeight2 / 2, itemWidth2, itemHeight2);
					var smallerSize2 = new Rectangle(itemLeft + (WIDTH - TAB_TAP_MARGIN), tabCenterY - nextItem.TabTitleHeight / 2, nextItem.TabTitleWidth, nextItem.TabTitleHeight);
					AbsoluteLayout.SetLayoutBounds(nextFocus, smallerSize2);
					nextFocus.TranslationX = 0.0;
					AbsoluteLayout.SetLayoutBounds(nextUnfocus, smallerSize2);
					nextUnfocus.TranslationX = 0.0;
				}
				end1 = end;
				// Shrinks the padded anchor by the margin, leaving the current title's own
				// rectangle for the border fitting below.
				end1 = new Rectangle(end1.X + TAB_TAP_MARGIN, end1.Y + TAB_TAP_MARGIN, end1.Width - TAB_TAP_MARGIN * 2, end1.Height - TAB_TAP_MARGIN * 2);
			}
          
			//選ばれているコンテンツに合わせて左右の横棒位置計算
			var endHml = new Rectangle(end1.X - (HM + 14), height - CardNavigationControl.TAB_HEIGHT, 14, 30);
			// The edge images are 14 wide and sit HM outside the title on each side; the left line
			// is clipped to end where the left edge image begins.
			AbsoluteLayout.SetLayoutBounds(this.TabLeftEdge, endHml);
            TabLeftEdge.TranslationX = 0;
			var endHmr = new Rectangle(end1.Right + HM, endHml.Y, 14, 30);
			AbsoluteLayout.SetLayoutBounds(this.TabRightEdge, endHmr);
            TabRightEdge.TranslationX = 0;
			var endBl = new Rectangle(0, height - CardNavigationControl.TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(this.LeftBorder, endBl);
            var lBorder = LeftBorder as ClippingLine;
            lBorder.LineWidth(endHml.X);

			var endBr = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - CardNavigationControl.TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(this.RightBorder, endBr);
            var rBorder = RightBorder as ClippingLine;
			// The right line is laid out from mid-width, and its clipped width is the distance
			// from the right edge image to the contents edge.
			rBorder.LineWidth(App.Model.Navigation.ContentsArea.Width - endHmr.Right);

			var endBb = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(this.CenterBorder, endBb);
            // The centre line spans from HM before the title to HM after it, filling the gap
            // between the two edge images.
            CenterBorder.TranslationX = end1.X - HM;
            var cBorder = CenterBorder as ClippingLine;
			cBorder.LineWidth(end1.Width + HM * 2);

		}
	}
}
