/*
 * Implements a card navigation control in which a row of tab labels, framed by border lines and
 * two edge images, slides so that the selected card's tab stays centred, while a background image
 * pans and a watch view springs between per-card positions. CreateTabs builds one label per
 * CardItem, and Tabs shares its index with CardItems. InitializeLayout and InitializeTabLayout
 * place the resting layout from the width and height stored in mWidth and mHeight.
 * InitCardIndexAnimated builds animations from that resting layout toward the layout of the new
 * index. The watch spring is driven by a 16 ms AnimationTimer, and the card page animation is
 * tracked by mCardAnimationName so that later calls can abort it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
	public class CardNavigationControlQXUS9 : CardNavigationControl
	{
		/// <summary>
		/// Holds one entry per border element: the view, its current rectangle (Item2) and its
		/// target rectangle (Item3); the border animation interpolates X and width between them.
		/// </summary>
		Tuple<View, Rectangle, Rectangle>[] mBorderElements = null;

		/// <summary>
		/// One label per card, in CardItems order, so a card index is also a tab index.
		/// </summary>
		readonly IList<View> Tabs = new List<View>();

		/// <summary>
		/// Ticks every 16 ms while running and forwards TransitionAnimPosition to mWatchAnimation.
		/// </summary>
		private AnimationTimer mAnimationTimer = null;
		CardAnimation mWatchAnimation = null;
		/// <summary>
		/// Time of day in milliseconds at which the watch animation began; the frame loop counts
		/// 60-per-second ticks from it.
		/// </summary>
		double mWatchAnimationTime = 0.0;
		/// <summary>
		/// Number of spring steps already applied; each frame runs only the steps that have elapsed
		/// since mWatchAnimationTime.
		/// </summary>
		int mWatchAnimationCount = 0;

		/// <summary>
		/// Last layout size, kept so that SetCardIndexImplNoAnim can relayout without being given a
		/// size.
		/// </summary>
		double mWidth = 0;
		double mHeight = 0;

		public CardNavigationControlQXUS9(
		    GarrezoAppPage owner,
		    IWatchProvider watchProvider,
		    String backgroundImage,
		    IList<CardItem> cardItems,
		    uint defaultItemIndex = 0)
		    : base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
		{
		}

		/// <summary>
		/// Builds the border lines and edge images first, then one label per card; a card with a
		/// null or empty TabTitle aborts creation with an ArgumentException.
		/// </summary>
		protected override void CreateTabs()
		{
			// タブ部の外枠線等を作る
			LeftBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"),InputTransparent=false };
			Children.Add(LeftBorder);

			RightBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false,LineAlignment=ClippingLine.Alignment.Left };
			Children.Add(RightBorder);

			CenterBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false };
			Children.Add(CenterBorder);

			//タブ部計算用のアイコンを入れておくので親を設定しておく
			TabLeftEdge = new DordarioImage() { Source = "cmn_naviline_left" };
			Children.Add(TabLeftEdge);

			TabRightEdge = new DordarioImage() { Source = "cmn_naviline_right" };
			Children.Add(TabRightEdge);

			// Zero-based counter, so the first tab gets AutomationId ATLabel_Tab0.
			int tabCnt = 0;
			foreach (var card in CardItems)
			{
				// カード名は必須とする
				if (string.IsNullOrEmpty(card.TabTitle))
				{
					throw new ArgumentException("Tab title must not be empty");
				}

				var tab = new DordarioLabel()
				{
					DesignFont = DordarioLabel.CO2_REGULAR,
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize=TAB_TEXT_SIZE,
					BackgroundColor = Color.Transparent,
					Text = card.TabTitle,
                    AutomationId = $"ATLabel_Tab{tabCnt}"
				};
				tabCnt++;

				// The measured text width and the font size are cached on the card, and
				// InitializeTabLayout sizes each tab from them with 20 added to each.
				card.TabTitleWidth = MeasureLabelWidth(tab);
				card.TabTitleHeight = tab.FontSize;

				Children.Add(tab);
				Tabs.Add(tab);
			}
		}

		protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate)
		{
			base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);

			// Both indices must be valid for CardItems and Tabs, since they index both lists
			// directly.
			CardItem prevCard = CardItems[(int)aPrevCardIndex];
			CardItem nextCard = CardItems[(int)aCardIndex];


			if (!aNotAnimate)
			{
				if (mCardAnimationName != null)
				{
					//前回のアニメーションをキャンセル
					Owner.AbortAnimation(mCardAnimationName);
					mCardAnimationName = null;
				}

				// 次に表示するページを初期
				nextCard.SetElementVisibilities(false, false);
			}

			// 現在のページが次のページに移動するアニメーションを開始
			prevCard.OnDisappearingStarted(false);

			// Elements of both cards stay disabled until the card animation's completion handling
			// re-enables them.
			ClockUpdater.UpdateClocks();

			//遷移先のカードのリンクを無効化 アニメーション中は触らせない
			nextCard.SetElementEnabled(false);
			//遷移元の有効化を削除 アニメーション中は触らせない
			prevCard.SetElementEnabled(false);

			// タブの移動アニメーション
			var prevTab = Tabs[(int)aPrevCardIndex];
			var nextTab = Tabs[(int)aCardIndex];
			var tabFromRect = prevTab.Bounds;
			var tabToRect = nextTab.Bounds;
			// Moving every tab by tabDx brings the next tab's centre to where the previous tab's
			// centre is (the screen centre after InitializeTabLayout); for example, centres at 160
			// and 250 give tabDx = -90.
			double tabDx = -(tabToRect.Center.X - tabFromRect.Center.X);
			// The next tab's bounds after that shift, which is where InitializeTabLayout will put
			// it once the index has changed.
			Rectangle tabToRect2 = nextTab.Bounds.Offset(tabDx, 0);

			// Removes the 20 that InitializeTabLayout adds to the text size, leaving the text area
			// that the edge images are measured from.
			Rectangle tabEdgeRect = new Rectangle(tabToRect2.X + 10, tabToRect2.Y + 10,
									tabToRect2.Width - 20, tabToRect2.Height - 20);
			// Scales 15 by width/320, so a 640-wide contents area gives 30.
			double padding = 15 * (Owner.Navigation.ContentsArea.Width / 320);
			// The ...Prev rectangles repeat InitializeTabLayout's edge and border formulas for the
			// shifted tab, so the border animation ends where the next relayout will place them.
			Rectangle LBorderAnimPrev = new Rectangle(0, this.Height - TAB_HEIGHT, tabEdgeRect.X - (padding + 14), 1);
			Rectangle RBorderAnimPrev = new Rectangle(tabEdgeRect.Right + (padding + 14), LBorderAnimPrev.Y, Width - (tabEdgeRect.Right + (padding + 14)), 1);
			Rectangle LeftEdgeAnimPrev = new Rectangle(tabEdgeRect.X - (padding + 14), RBorderAnimPrev.Y, 14, 30);
			Rectangle RightEdgeAnimPrev = new Rectangle(tabEdgeRect.Right + padding, LeftEdgeAnimPrev.Y, 14, 30);
			Rectangle CBorderAnimPrev = new Rectangle(tabEdgeRect.X - padding, this.Height - 11, tabEdgeRect.Width + padding * 2, 1);
			// The ...Post rectangles describe the current state: the left line runs from 0 to the
			// left edge image and the centre line runs between the two edge images.
			Rectangle LBorderAnimPost = LeftBorder.Bounds;
			LBorderAnimPost.X = 0;
			LBorderAnimPost.Right = TabLeftEdge.Bounds.X;
			Rectangle RBorderAnimPost = RightBorder.Bounds;
			RBorderAnimPost.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
			RBorderAnimPost.Right = App.Model.Navigation.ContentsArea.Width;
			Rectangle LeftEdgeAnimPost = TabLeftEdge.Bounds;
			Rectangle RightEdgeAnimPost = TabRightEdge.Bounds;
			Rectangle CBorderAnimPost = CenterBorder.Bounds;
			CBorderAnimPost.X = TabLeftEdge.Bounds.Right;
			CBorderAnimPost.Right = TabRightEdge.Bounds.X;

			mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
				{	new Tuple<View, Rectangle, Rectangle>(LeftBorder, LBorderAnimPost, LBorderAnimPrev),
					new Tuple<View, Rectangle, Rectangle>(RightBorder, RBorderAnimPost, RBorderAnimPrev),
					new Tuple<View, Rectangle, Rectangle>(TabLeftEdge, LeftEdgeAnimPost, LeftEdgeAnimPrev),
					new Tuple<View, Rectangle, Rectangle>(TabRightEdge, RightEdgeAnimPost, RightEdgeAnimPrev),
					new Tuple<View, Rectangle, Rectangle>(CenterBorder, CBorderAnimPost, CBorderAnimPrev),
				};

			// The watch is always laid out at card 1's WatchBounds and moved only by translation,
			// so at least two cards are required.
			var aWatchFromRect = CardItems[1].WatchBounds;
			AbsoluteLayout.SetLayoutBounds(this.WatchView, aWatchFromRect);


			// Total offset the watch travels, from the previous card's watch position to the next
			// card's.
			double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
			double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

			var springMotion = new Spring(0.06, 0.5, 0, 0);

			mWatchAnimation = new CardAnimation(0, 400 / SwipeAnimDuration, p =>
			{
				DateTime nowDt = DateTime.Now;
				// Converts elapsed milliseconds into 60-per-second ticks; for example, 100 ms
				// gives 6, and with 1 step already counted the loop below runs 5 spring steps.
				double nowTime = ((nowDt.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60) / 1000;
				double add = nowTime - mWatchAnimationCount;
				for (int i = 0; i < add; i++)
				{
					// Each step advances the spring once toward the target scaled by progress p,
					// so frame drops are made up by running several steps in one frame.
					Point p2 = springMotion.Move(watchDx * p, watchDy * p);

					// Adding the previous card's offset from the card-1 anchor makes a zero spring
					// offset correspond to the previous card's watch position.
					this.WatchView.TranslationX = p2.X + (prevCard.WatchBounds.X - aWatchFromRect.X);
					this.WatchView.TranslationY = p2.Y + (prevCard.WatchBounds.Y - aWatchFromRect.Y);
					mWatchAnimationCount++;
				}
				
			},
			0, 1, Easing.Linear,
			() =>
			{
				// Start callback: records the start time, counts the first step as done and places
				// the watch at the previous card's position.
				DateTime nowDt = DateTime.Now;
				mWatchAnimationTime = nowDt.TimeOfDay.TotalMilliseconds;
				mWatchAnimationCount = 1;
				Point p2 = springMotion.Move(0, 0);

				this.WatchView.TranslationX = p2.X + (prevCard.WatchBounds.X - aWatchFromRect.X);
				this.WatchView.TranslationY = p2.Y + (prevCard.WatchBounds.Y - aWatchFromRect.Y);
			},
			() =>
			{
				// End callback: applies one more spring step toward the full offset.
				Point p2 = springMotion.Move(watchDx, watchDy);

				this.WatchView.TranslationX = p2.X + (prevCard.WatchBounds.X - aWatchFromRect.X);
				this.WatchView.TranslationY = p2.Y + (prevCard.WatchBounds.Y - aWatchFromRect.Y);
			}, true);



			// The timer drives mWatchAnimation with TransitionAnimPosition rather than with the
			// CardAnimation's own clock.
			StartWatchMoveAnimationTimer();

			// 背景のスライド
			double padding2 = 15 * (Owner.Navigation.ContentsArea.Width / 320);
			// Fixed ratio that turns the contents height into the background image width; it must
			// match the ratio used in InitializeLayout.
			double bgRot = 1.255281690140845;
			double bgHeight = Owner.Navigation.ContentsArea.Height * bgRot;
			//背景左はしからディスプレイ横までの距離
			//指定されたページとの面積比になるように計算する
			double bgIndexToX;
			if (CardItems.Count > 1)
			{
				// Spreads the background's overflow evenly across the cards: the first card sits
				// at 0 and the last at -(bgHeight - width); for example, an overflow of 524 with 3
				// cards gives -262 for index 1.
				bgIndexToX = -((bgHeight - Owner.Navigation.ContentsArea.Width) / (CardItems.Count-1)) * CardIndex;
			}
			else
			{
				// With a single card the background is centred, half of the overflow to each side.
				bgIndexToX = -((bgHeight - Owner.Navigation.ContentsArea.Width) / 2);
			}

			// Translation relative to the current layout X; InitializeLayout later moves the
			// layout to this X and resets TranslationX to 0.
			double bgTranslationX = bgIndexToX - this.BackgroundView.X;
			CardAnimation bgAnim = new CardAnimation(0, 400 / SwipeAnimDuration,
			x => this.BackgroundView.TranslationX = x,
			0, bgTranslationX, Easing.CubicOut);
			AddSwipeCardAnimation(bgAnim);

			// タブ部のスライド
			CardAnimation tabAnim = new CardAnimation(0, 400 / SwipeAnimDuration,
			x =>
			{
				foreach (var tab in Tabs)
					tab.TranslationX = x;
			},
			0, tabDx, Easing.CubicInOut);
			AddSwipeCardAnimation(tabAnim);

			// タブ部の文字色変更
			CardAnimation tabColorAnim = new CardAnimation(0, 400 / SwipeAnimDuration,
			o =>
			{
				// As o runs from 0 to 0.6, the next tab fades from 0.4 to 1.0 and the previous tab
				// fades from 1.0 to 0.4.
				nextTab.Opacity = 0.4f + o;
				prevTab.Opacity = 1.0f - o;
			},
			0, 0.6);
			AddSwipeCardAnimation(tabColorAnim);

			// タブ部の枠線表示
			CardAnimation tabBorder = new CardAnimation(0, 400 / SwipeAnimDuration, p =>
			{
				foreach (var anim in mBorderElements)
				{
					// Only X and width are interpolated; the Y values in the rectangles are not
					// used.
					double dx = anim.Item3.X - anim.Item2.X;
					double dw = anim.Item3.Width - anim.Item2.Width;

					if (anim.Item1 is ClippingLine line)
					{
						// The centre line is laid out at X 0, so its position is an absolute
						// translation, whereas the other lines keep their position and change only
						// their drawn length.
						if (anim.Item1 == CenterBorder)
						{
							line.TranslationX = anim.Item2.X + dx * p;
							line.LineWidth(anim.Item2.Width + dw * p);
						}
						else
						{
							line.LineWidth(anim.Item2.Width + dw * p);
						}
					}
					else
					{
						// Edge images move by their offset from the current position, because
						// their layout is not changed until the next relayout.
						anim.Item1.TranslationX = dx * p;

					}

				}
			},
			0, 1, Easing.Linear, null, null, true);

			AddSwipeCardAnimation(tabBorder);


			// カードのスライド
			if (!aNotAnimate)
			{
				//遷移先のカードのリンクを無効化 アニメーションの時間分は触らせない
				nextCard.SetElementEnabled(false);
				//遷移元もアニメーションの時間分は触らせない
				prevCard.SetElementEnabled(false);
				// The page hide animation runs for the previous card's own duration, which is
				// independent of the swipe animations above.
				uint hidedelayslide = prevCard.PageHideAnimDuration;
				Animation animation = new Animation();
				animation.Add(0, 1, new Animation(p => prevCard.AnimatePageCard(p),
					0.0, 1.0, Easing.Linear,
					() =>
					{
						// 画面切り替わり直後はレイアウトにアニメーションの offset を上書きして
						// 位置変更が反映されてしまうので、その前に実行する

						// 現在の表示対象カードページの再生を最後の状態に戻しておく
						// ※表示対象を切り替えてからするとトランジション効果が掛かってしまう
						prevCard.OnTransitionAnimationFinished(false);

						// 前のデータ、背景非表示
						prevCard.SetElementVisibilities(false, false);

						// 表示対象扱いの変わったページの終了処理
						prevCard.OnDisappearingFinished();

						// カードアニメーションの識別名を解除
						mCardAnimationName = null;
					}));

				// The returned name lets a later call or OnAnimationAborted recognise and cancel
				// this animation; the completion handler clears it.
				mCardAnimationName = Owner.StartAnimation(animation, hidedelayslide, Easing.Linear, null, 16);
			}
			else
			{
				// Without animation, the next card's content is shown at once, but only if
				// IsVisibleCardContent is set.
				nextCard.SetElementVisibilities(IsVisibleCardContent, false);
			}

		}

		/// ビヘイビア実行を開始する
		public override void StartWatchMoveAnimationTimer()
		{
			// Stopping first ensures that only one timer at a time calls
			// AnimationTimerEventHandler.
			StopWatchMoveAnimationTimer();

			mAnimationTimer = new AnimationTimer(16);
			mAnimationTimer.Elapsed += AnimationTimerEventHandler;
			mAnimationTimer.Start();
		}

		/// ビヘイビア実行を停止する
		public override void StopWatchMoveAnimationTimer()
		{
			if (mAnimationTimer != null)
			{
				mAnimationTimer.Stop();
				mAnimationTimer = null;
			}
		}

		/// 時計部の位置情報を更新する
		public override void UpdateWatchPosition()
		{

			// Translation from the card-1 anchor to the current card's WatchBounds, so the watch
			// ends exactly at that card's position.
			var aWatchFromRect = CardItems[1].WatchBounds;
			var aWatchToRect = CardItems[(int)CardIndex].WatchBounds;

			WatchView.TranslationX = aWatchToRect.X - aWatchFromRect.X;
			WatchView.TranslationY = aWatchToRect.Y - aWatchFromRect.Y;
		}

		/// アニメーションタイマーのイベント
		public void AnimationTimerEventHandler(object source, EventArgs e)
		{
			// Does nothing until InitCardIndexAnimated has created the watch animation.
			if (mWatchAnimation != null)
			{
				mWatchAnimation.Animate(this.TransitionAnimPosition);
			}
		}


		public override void OnAnimationAborted(string name)
		{
			// Only the card page animation gets this handling; any other aborted name goes to the
			// base class.
			if (name == this.mCardAnimationName)
			{
				// 中止した場合、ジェスチャーキャンセル後のアニメーション中断なので
				// 終端の状態に設定することはしない代わりに後処理だけ実行しておく。
				CardItem nowCard = CardItems[(int)CardIndex];
				nowCard.OnTransitionAnimationFinished(true);
				return;
			}

			base.OnAnimationAborted(name);
		}

		/// カードインデックスを設定する
		/// まだカードが設定されていない場合は、そのカードの遷移アニメーションをキャンセルする
		/// @param index                    カードインデックス
		/// @param force                    強制的に画面を差し替える場合は、true
		protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
		{
			// 前回のアニメーションをキャンセル
			if (mCardAnimationName != null)
			{
				Owner.AbortAnimation(mCardAnimationName);
				mCardAnimationName = null;
			}

			// 最大・最小補正
			var newIndex = Math.Max(0, Math.Min(index, (uint)(CardItems.Count - 1)));
			// Captured before CardIndex is overwritten, because the branches below need the old
			// card.
			var prevIndex = CardIndex;
			CardIndex = newIndex;

			// Forced switching skips the page animation and relayouts everything with init true,
			// which also shows or hides each card.
			if (force)
			{
				// 強制的に差し替えるときはアニメーション無し
				// 遷移前のページ終了処理
				CardItem nextCard = CardItems[(int)CardIndex];
				CardItem prevCard = CardItems[(int)prevIndex];

				// Disappearing callbacks run only when the card actually changes.
				if (CardIndex != prevIndex)
				{
					prevCard.OnDisappearingStarted(false);
					prevCard.OnDisappearingFinished();
				}

				// レイアウト修正は表示対象切替/終了処理の前に行う
				nextCard.SetElementEnabled(true);
				nextCard.OnAppearingStarted(force);
				InitializeLayout(mWidth, mHeight, true);
				nextCard.OnAppearingFinished();

				// The clock updater is started only if it is not already running.
				if (!ClockUpdater.IsRunning)
				{
					ClockUpdater.UpdateClocks();
					ClockUpdater.Start();
				}
			}
			else
			{
				// Same index: the previous card is taken from PrevCardIndex, because prevIndex
				// equals CardIndex here.
				if (CardIndex == prevIndex)
				{
					CardItem nextCard = CardItems[(int)CardIndex];
					CardItem prevCard = CardItems[(int)PrevCardIndex];
					nextCard.SetElementEnabled(true);
					nextCard.OnAppearingStarted(force);

					InitTransitionAnimations(CardIndex, PrevCardIndex, true);
					// Puts the page at progress 0 before it becomes visible, so the first frame
					// shows the start of the show animation.
					nextCard.AnimatePageCard(0);

					// レイアウト修正
					InitializeTabLayout(mWidth, mHeight, false);

					nextCard.SetElementVisibilities(IsVisibleCardContent, false);
					prevCard.SetElementVisibilities(false, false);

					//別ページに遷移するとき
					uint delay = nextCard.PageShowAnimDuration;

					ClockUpdater.UpdateClocks();
					Animation animation = new Animation();
					animation.Add(0, 1, new Animation(p => nextCard.AnimatePageCard(p),
						0.0, 1.0, Easing.Linear,
						() =>
						{
							// 現在の表示対象カードページの再生を最後の状態に戻しておく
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

					// Runs over the next card's PageShowAnimDuration; on completion it relayouts,
					// runs the appearing callbacks and clears the animation name.
					mCardAnimationName = Owner.StartAnimation(animation, delay, Easing.Linear, null, 16);
				}
				else
				{
					//遷移先のカードで遷移元がタブを選択したところではないとき
					//リンクを踏んだときとタブ選択は同じ遷移にしておく
					CardItem nextCard = CardItems[(int)CardIndex];
					CardItem prevCard = CardItems[(int)prevIndex];
					nextCard.SetElementEnabled(true);
					nextCard.OnAppearingStarted(false);

					// Different index: follows the same sequence, but with the index captured
					// before the change as the previous card.
					InitTransitionAnimations(CardIndex, prevIndex, true);
					nextCard.AnimatePageCard(0);

					// レイアウト修正
					InitializeTabLayout(mWidth, mHeight, false);

					nextCard.SetElementVisibilities(IsVisibleCardContent, false);
					prevCard.SetElementVisibilities(false, false);

					//別ページに遷移するとき
					uint delay = nextCard.PageShowAnimDuration;

					ClockUpdater.UpdateClocks();
					Animation animation = new Animation();
					animation.Add(0, 1, new Animation(p => nextCard.AnimatePageCard(p),
						0.0, 1.0, Easing.Linear,
						() =>
						{
							// 現在の表示対象カードページの再生を最後の状態に戻しておく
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

					mCardAnimationName = Owner.StartAnimation(animation, delay, Easing.Linear, null, 16);
				}
			}
		}

		// タブキー判定
		protected override int FindTab(Point point)
		{
			// Returns the first tab whose layout bounds contain the point, or -1 when no tab does.
			int foundPos = -1;
			for (int i = 0; i < Tabs.Count; ++i)
			{
				if (Tabs[i].Bounds.Contains(point))
				{
					foundPos = i;
					break;
				}
			}

			return foundPos;
		}

		// タブの文字透明度
		public override void ChangeTabOpacity(double aOpacity)
		{
			for (int i = 0; i < Tabs.Count; ++i)
			{
				View tab = Tabs[i];

				// Only the tab of the current card takes aOpacity exactly; the others are capped
				// at 0.4, so 1.0 leaves them at 0.4 and 0.2 sets all tabs to 0.2.
				if (i == CardIndex)
				{
					tab.Opacity = aOpacity;
				}
				else
				{
					//表示しているタブ以外は文字色を固定にしたいので
					tab.Opacity = Math.Min(0.4f, aOpacity);

				}
			}
		}

		public override void InitializeLayout(double width, double height, bool init)
		{
			mWidth = width;
			mHeight = height;
			// A flick must cover half the control width.
			FlickThreshold = (float)(width / 2);
			
			double bgRot = 1.255281690140845;
			double bgHeight = height * bgRot;
			//背景左はしからディスプレイ横までの距離
			//複数あるときは押したページとの面積比になるように計算する
			double bgIndexToX;
			if (CardItems.Count > 1)
			{
				// Same spreading of the background overflow as in InitCardIndexAnimated, here
				// based on the given width and height.
				bgIndexToX = -((bgHeight - width) / (CardItems.Count-1)) * CardIndex;
			}
			else
			{
				bgIndexToX = -((bgHeight - width) / 2);
			}

			Rectangle imgRect = new Rectangle(bgIndexToX, 0, bgHeight, height);
			AbsoluteLayout.SetLayoutFlags(BackgroundView, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(BackgroundView, imgRect);
			// Clears any translation left by the slide animation, since the layout X now holds the
			// final position.
			BackgroundView.TranslationX = 0;

			InitializeTabLayout(width, height, init);

			if (init)
			{
				// 初期表示時
				for (int i = 0; i < CardItems.Count; ++i)
				{
					var item = CardItems[i];
					LayoutContents(item);
					// Every card is laid out, but only the current one is made visible, and only
					// when IsVisibleCardContent is set.
					item.SetElementVisibilities(i == CardIndex && IsVisibleCardContent, false);
				}

				// Stops any running watch spring so that UpdateWatchPosition's fixed translation
				// is not overwritten.
				StopWatchMoveAnimationTimer();


				var aWatchFromRect = CardItems[1].WatchBounds;
				AbsoluteLayout.SetLayoutBounds(this.WatchView, aWatchFromRect);


				UpdateWatchPosition();
			}
		}

		private void InitializeTabLayout(double width, double height, bool init)
		{
			// Vertical centre of the tab strip, which lies between height - TAB_HEIGHT and height
			// - 11.
			double tabTextY = height - 11 - (TAB_HEIGHT - 11) / 2;

			Rectangle rect = Rectangle.Zero;
			CardItem tab = CardItems[(int)CardIndex];
			double tabTextWidth = tab.TabTitleWidth + 20;
			double tabTextHeight = tab.TabTitleHeight + 20;
			// The current tab is centred horizontally, and its size is the cached title size with
			// 20 added in each direction.
			rect = new Rectangle((width - tabTextWidth) / 2, tabTextY - tabTextHeight / 2, tabTextWidth, tabTextHeight);
			Rectangle tabPos = rect;
			double padding = 15 * (width / 320);
			// Space taken by an edge image and its padding on both sides; neighbouring tabs are
			// separated by tabWidth - 20, which is 24 at width 320.
			double tabWidth = padding * 2 + 14;
			//中央に配置するタブの枠線の位置を計算
			CardItem tab2 = CardItems[(int)CardIndex];
			var tabView2 = ((DordarioLabel)this.Tabs[(int)CardIndex]);
			tabView2.TextColor = FOCUS_COLOR;
			tabView2.Opacity = 1.0;
			AbsoluteLayout.SetLayoutBounds(tabView2, rect);
			tabView2.TranslationX = 0;
			for (int i = (int)CardIndex - 1; i >= 0; --i)
			{
				//これ以前に来たものは文字色を薄くして位置を変更
				tab = CardItems[i];
				var tabView = ((DordarioLabel)this.Tabs[i]);
				tabView.TextColor = UNFOCUS_COLOR;
				tabView.Opacity = UNFOCUS_ALPHA;
				tabTextWidth = tab.TabTitleWidth + 20;
				tabTextHeight =tab.TabTitleHeight + 20;
				// Tabs before the current one are placed leftwards, each ending one gap before the
				// previous rectangle's left side.
				rect = new Rectangle(rect.Left - (tabWidth - 20) - tabTextWidth, tabTextY - tabTextHeight / 2, tabTextWidth, tabTextHeight);
				AbsoluteLayout.SetLayoutBounds(tabView, rect);
				tabView.TranslationX = 0;
			}

			// Restarts from the centred tab so that the tabs after it are placed rightwards.
			rect = tabPos;
			for (int i = (int)CardIndex + 1; i < CardItems.Count; ++i)
			{
				tab = CardItems[i];
				var tabView = ((DordarioLabel)this.Tabs[i]);
				tabView.TextColor = UNFOCUS_COLOR;
				tabView.Opacity = UNFOCUS_ALPHA;
				tabTextWidth = tab.TabTitleWidth + 20;
				tabTextHeight = tab.TabTitleHeight + 20;
				rect = new Rectangle(rect.Right + (tabWidth - 20), tabTextY - tabTextHeight / 2, tabTextWidth, tabTextHeight);
				AbsoluteLayout.SetLayoutBounds(tabView, rect);
				tabView.TranslationX = 0;
			}

			// Inner text area, the same 10 inset used in InitCardIndexAnimated.
			rect = new Rectangle(tabPos.X + 10, tabPos.Y + 10,
							tabPos.Width - 20, tabPos.Height - 20);

			//タブの両端の白い棒みたいなのの位置(PC版から変更する場合はここを修正する)
			Rectangle LeftEdgePos = new Rectangle(rect.X - (padding + 14), height - TAB_HEIGHT, 14, 30);
			AbsoluteLayout.SetLayoutBounds(TabLeftEdge, LeftEdgePos);
			TabLeftEdge.TranslationX = 0;
			Rectangle RightEdgePos = new Rectangle(rect.Right + padding, LeftEdgePos.Y, 14, 30);
			AbsoluteLayout.SetLayoutBounds(TabRightEdge, RightEdgePos);
			TabRightEdge.TranslationX = 0;

			#region Clippingライン

			// 左枠線
			Rectangle LBorderPos = new Rectangle(0, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(LeftBorder, LBorderPos);
			ClippingLine LBorder = (ClippingLine)LeftBorder;
			// The line is laid out across half the width, but its drawn length stops where the
			// left edge image begins.
			LBorder.LineWidth(LeftEdgePos.X);

			// 右枠線
			Rectangle RBorderPos = new Rectangle(App.Model.Navigation.ContentsArea.Width / 2, height - TAB_HEIGHT, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(RightBorder, RBorderPos);
			ClippingLine RBorder = (ClippingLine)RightBorder;
			// The drawn length runs from the right edge image's right side to the full contents
			// width.
			RBorder.LineWidth(App.Model.Navigation.ContentsArea.Width - RightEdgePos.Right);

			// 中央枠線
			Rectangle CBorderPos = new Rectangle(0, height - 11, App.Model.Navigation.ContentsArea.Width / 2, 1);
			AbsoluteLayout.SetLayoutBounds(CenterBorder, CBorderPos);
			// The centre line spans exactly from the left edge image's right side to the right
			// edge image's left side.
			CenterBorder.TranslationX = rect.X - padding;
			ClippingLine CBorder = (ClippingLine)CenterBorder;
			CBorder.LineWidth(rect.Width + padding * 2);

			#endregion

		}


	}
}
