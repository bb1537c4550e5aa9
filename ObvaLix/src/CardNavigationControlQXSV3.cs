/*
 * Lays out and animates a tab strip for a card-based page switcher, with decorative border lines,
 * a clock view that moves between cards and a sliding background. CreateTabs builds one label per
 * card and stores its measured size. InitializeTabLayout later uses those sizes to center the
 * current tab and chain the others to its left and right. InitCardIndexAnimated computes start and
 * target rectangles for tabs, borders, background and clock, and registers swipe animations; a
 * separate timer drives the clock animation. SetCardIndexImplNoAnim clamps the index and either
 * lays out at once or plays the next card's show animation, tracked by mCardAnimationName so later
 * switches and OnAnimationAborted can cancel it.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// QXSV3用カードナビゲーションコントロールクラス
    /// </summary>
    public class CardNavigationControlQXSV3 : CardNavigationControl
    {
        // 各要素とターゲットRect
        // タブ移動アニメーション中の座標設定用
        private Tuple<View, Rectangle, Rectangle>[] mBorderElements;

        // 時刻表示アニメーションタイマー
        private AnimationTimer mAnimationTimer;

        /// <summary>
        /// 時刻表示アニメーション
        /// </summary>
        private CardAnimation mWatchAnimation;

        /// <summary>
        /// 時刻表示アニメーションインターバル
        /// </summary>
        private double mWatchAnimationTime;

        /// <summary>
        /// 時刻表示アニメーションカウント
        /// </summary>
        private int mWatchAnimationCount;

        /// <summary>
        /// コントロールの幅
        /// </summary>
        private double mWidth;

        /// <summary>
        /// コントロールの高さ
        /// </summary>
        private double mHeight;

        /// <summary>
        /// BG以外のスワイプ時移動要素
        /// </summary>
        private readonly IList<View> Tabs = new List<View>();

        /// <summary>
        /// CardNavigationControlQXSV3コンストラクタ
        /// 基底クラスの初期化
        /// </summary>
        /// <param name="owner">Ownerのページ</param>
        /// <param name="watchProvider">WatchProvider</param>
        /// <param name="backgroundImage">背景Image名</param>
        /// <param name="cardItems">カードデータ</param>
        /// <param name="defaultItemIndex">初期表示要素のインデックス</param>
        public CardNavigationControlQXSV3(GarrezoAppPage owner, IWatchProvider watchProvider, string backgroundImage, IList<CardItem> cardItems, uint defaultItemIndex = 0) :
            base(owner, watchProvider, backgroundImage, cardItems, defaultItemIndex)
        {
            // 何もしない
        }

        /// <summary>
        /// ボタン以外の子ビューの作成
        /// </summary>
        protected override void CreateTabs()
        {
            // 枠の線(白線)を追加する
            LeftBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false };
            // LeftBorder, RightBorder and CenterBorder are created as ClippingLine instances here,
            // which the ClippingLine casts in InitializeTabLayout and in the frame animation
            // depend on.
            Children.Add(LeftBorder);
            RightBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false, LineAlignment = ClippingLine.Alignment.Left };
            Children.Add(RightBorder);
            CenterBorder = new ClippingLine() { LineColor = Color.FromHex("#757b87"), InputTransparent = false };
            Children.Add (CenterBorder);

            // タブの左の装飾に表示する画像
            TabLeftEdge = new BraroVex.DordarioImage() { Source = "cmn_naviline_left" };
            Children.Add(TabLeftEdge);

            // タブの右の装飾に表示する画像
            TabRightEdge = new BraroVex.DordarioImage() { Source = "cmn_naviline_right" };
            Children.Add(TabRightEdge);

            // タブを作成する
            int index = 0;
            // Tabs is filled in CardItems order, so Tabs[i] is the label for CardItems[i];
            // FindTab, ChangeTabOpacity and both layout methods index the two lists
            // interchangeably.
            foreach (var item in CardItems)
            {
                if (string.IsNullOrEmpty(item.TabTitle))
                {
                    // A null or empty title stops tab creation with an ArgumentException, and the
                    // labels of earlier cards stay added to Children and Tabs.
                    throw new System.ArgumentException("Tab title must not be empty");
                }

                var lbl = new BraroVex.DordarioLabel()
                {
                    AutomationId = string.Format("ATLabel_Tab{0}", index),
                    BackgroundColor = Color.Transparent,
                    Text = item.TabTitle,
                    DesignFont = BraroVex.DordarioLabel.CO2_REGULAR,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = TAB_TEXT_SIZE
                };
                // index feeds only the AutomationId, giving ATLabel_Tab0, ATLabel_Tab1 and so on
                // in card order.
                ++index;

                // 入力されたテキストサイズを取得する
                item.TabTitleWidth = MeasureLabelWidth(lbl);
                // The font size is stored as the text height, and InitializeTabLayout adds 20 to
                // width and height to get each tab's box; for example, a title measured 60 wide at
                // font size 14 gets an 80 by 34 box.
                item.TabTitleHeight = lbl.FontSize;

                Children.Add(lbl);
                Tabs.Add(lbl);
            }
        }

        /// <summary>
        /// フェードアニメーション効果と共に、カード要素のインデックスを初期化する。
        /// </summary>
        /// <param name="aCardIndex">新しいインデックス</param>
        /// <param name="aPrevCardIndex">前のインデックス</param>
        /// <param name="aNotAnimate">アニメーションをスキップするかどうか</param>
        protected override void InitCardIndexAnimated(uint aCardIndex, uint aPrevCardIndex, bool aNotAnimate = false)
        {
            base.InitCardIndexAnimated(aCardIndex, aPrevCardIndex, aNotAnimate);
            // Both indexes are used directly on CardItems and Tabs, so each must be below
            // CardItems.Count.
            CardItem prevCard = CardItems[(int)aPrevCardIndex];
            CardItem nextCard = CardItems[(int)aCardIndex];
            // When aNotAnimate is set, this block is skipped and, at the end, the next card is
            // simply made visible instead of playing the previous card's hide animation.
            if (!aNotAnimate)
            {
                // スワイプ・タブタップ直後にもう一度スワイプ・タブタップされるとアニメーション名を保持できず
                // アニメーションがキャンセルされず残ってしまう
                // 新しくStartアニメーションを実行する前にそのアニメーションを中止しているアニメーションを見失うことのないように
                // その状態のアニメーション名は電投しておく(ここで毎回以下の処理がありで問題ない)
                if (mCardAnimationName != null)
                {
                    // A page animation still running from an earlier swipe or tab tap is aborted
                    // and its name dropped before a new one starts, so a quick second switch
                    // leaves no untracked animation behind.
                    Owner.AbortAnimation(mCardAnimationName);
                    mCardAnimationName = null;
                }

                // 直後のページの表示要素は最初から見えないようにする
                nextCard.SetElementVisibilities(false, false);
            }

            // 前後のページの非表示・表示の開始を通知する
            prevCard.OnDisappearingStarted();

            // 時刻を更新
            ClockUpdater.UpdateClocks();

            // 直前のページが操作できないように
            nextCard.SetElementEnabled(false);
            // Both cards stay disabled while switching; SetCardIndexImplNoAnim enables the shown
            // card again.
            prevCard.SetElementEnabled(false);

            View prevTab = Tabs[(int)aPrevCardIndex];
            View nextTab = Tabs[(int)aCardIndex];

            // 前のタブと次のタブの中心点差
            Rectangle prevTabBounds = prevTab.Bounds;
            Rectangle nextTabBounds = nextTab.Bounds;

            // diff is how far the tab row must slide so the next tab's center lands on the
            // previous tab's center, which InitializeTabLayout placed mid-control; for example,
            // centers 160 and 230 give a diff of -70.
            double diff = -(nextTabBounds.Center.X - prevTabBounds.Center.X);

            Rectangle tabBounds = nextTab.Bounds.Offset(diff, 0);
            // tabContentBounds is the next tab after the slide, shrunk by the 10-unit padding that
            // InitializeTabLayout adds on each side of the title text.
            Rectangle tabContentBounds = new Rectangle(tabBounds.X + 10, tabBounds.Y + 10, tabBounds.Width - 20, tabBounds.Height - 20);

            // タブの左右の余白を算出
            double margin = 15 * (Owner.Navigation.ContentsArea.Width / 320);

            // タブの左右のオブジェクトの大きさと位置を求める
            Rectangle rightRect = new Rectangle(
                            0,
                            Height - TAB_HEIGHT,
                            tabContentBounds.X - (margin + 14),
                            1);

            // These targets match what InitializeTabLayout produces for the new index. The
            // decorations sit margin + 14 outside the text, where margin is 15 * contents width /
            // 320 (16.875 at width 360). rightRect runs from 0 to the left decoration, and
            // leftRect runs from the right decoration to the control's right edge.
            Rectangle leftRect = new Rectangle(
                            tabContentBounds.Right + (margin + 14),
                            rightRect.Y,
                            Width - (tabContentBounds.Right + (margin + 14)),
                            1);

            Rectangle leftEdgeRect = new Rectangle(
                            tabContentBounds.X - (margin + 14),
                            leftRect.Y,
                            14,
                            30);

            Rectangle rightEdgeRect = new Rectangle(
                            tabContentBounds.Right + margin,
                            leftEdgeRect.Y,
                            14,
                            30);

            // centerRect is the line under the title: it extends margin beyond the text on each
            // side and sits 11 above the bottom, as InitializeTabLayout places CenterBorder.
            Rectangle centerRect = new Rectangle(
                            tabContentBounds.X - margin,
                            Height - 11,
                            tabContentBounds.Width + margin * 2,
                            1);

            Rectangle defaultLeftRect = LeftBorder.Bounds;
            defaultLeftRect.X = 0;
            // Setting Right after X changes only the width, so defaultLeftRect spans from 0 to the
            // current left decoration; the right and center defaults are derived the same way from
            // the decorations' current bounds.
            defaultLeftRect.Right = TabLeftEdge.Bounds.X;

            Rectangle defaultRightRect = RightBorder.Bounds;
            defaultRightRect.X = TabRightEdge.Bounds.X + TabRightEdge.Bounds.Width;
            defaultRightRect.Right = App.Model.Navigation.ContentsArea.Width;

            Rectangle defaultLeftEdgeRect = TabLeftEdge.Bounds;
            Rectangle defaultRightEdgeRect = TabRightEdge.Bounds;

            Rectangle defaultCenterRect = CenterBorder.Bounds;
            defaultCenterRect.X = TabLeftEdge.Bounds.Right;
            defaultCenterRect.Right = TabRightEdge.Bounds.X;

            // Each tuple pairs a view with its span at the start of the swipe (Item2) and its
            // target (Item3). The frame animation interpolates between them, so LeftBorder moves
            // toward rightRect and RightBorder toward leftRect.
            mBorderElements = new Tuple<View, Rectangle, Rectangle>[]
            {
                Tuple.Create(LeftBorder as View, defaultLeftRect, rightRect),
                Tuple.Create(RightBorder as View, defaultRightRect, leftRect),
                Tuple.Create(TabLeftEdge as View, defaultLeftEdgeRect, leftEdgeRect),
                Tuple.Create(TabRightEdge as View, defaultRightEdgeRect, rightEdgeRect),
                Tuple.Create(CenterBorder as View, defaultCenterRect, centerRect),
            };

            // 時刻はイージングを変えるためにスタートとエンドの移動値を保持しておいて設定する
            Rectangle watchRect = CardItems[1].WatchBounds;
            // WatchView keeps card 1's clock bounds as its layout; every card's clock position is
            // then applied as a translation relative to that base, here and in
            // UpdateWatchPosition.
            AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

            double watchDx = nextCard.WatchBounds.X - prevCard.WatchBounds.X;
            // watchDx and watchDy are the full clock offset between the two cards; for example,
            // clock X 40 on the previous card and 100 on the next gives a watchDx of 60.
            double watchDy = nextCard.WatchBounds.Y - prevCard.WatchBounds.Y;

            var springMotion = new Spring(0.06, 0.5);
            // Unlike the other animations, this one is not added to the swipe list; the timer
            // started below drives it through AnimationTimerEventHandler.
            mWatchAnimation = new CardAnimation(0, 400.0 / SwipeAnimDuration, (double p) =>
            {
                DateTime ds = DateTime.Now;
                // t counts the 60-per-second frames passed since the start callback stored
                // mWatchAnimationTime; for example, 50 ms elapsed gives a t of 3.
                double t = ((ds.TimeOfDay.TotalMilliseconds - mWatchAnimationTime) * 60) / 1000;

                // add is the number of frames not yet applied, and the loop steps springMotion
                // once per missing frame, so the motion follows elapsed time rather than callback
                // frequency; with a count of 1 and a t of 3, two steps run.
                double add = t - mWatchAnimationCount;

                // 経過値に応じて移動値を設定し直す
                for (int count = 0; count < add; count++)
                {
                    Point newPosition = springMotion.Move(watchDx * p, watchDy * p);

                    // Adding the previous card's offset from card 1's clock bounds turns the
                    // spring output into a WatchView translation, so the move starts at the
                    // previous card's clock and heads for the next card's.
                    WatchView.TranslationX = newPosition.X + (prevCard.WatchBounds.X - watchRect.X);
                    WatchView.TranslationY = newPosition.Y + (prevCard.WatchBounds.Y - watchRect.Y);

                    ++mWatchAnimationCount;
                }
            },
            0, 1.0, Easing.Linear,
            () =>
            {
                // 開始したらイージング用に変数を初期化
                DateTime dst = DateTime.Now;
                mWatchAnimationTime = dst.TimeOfDay.TotalMilliseconds;
                // The count starts at 1 because this start callback already applies one step, with
                // Move(0, 0).
                mWatchAnimationCount = 1;

                Point start = springMotion.Move(0, 0);

                WatchView.TranslationX = start.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = start.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            },
            () =>
            {
                // The end callback applies one Move with the full offset as the final translation.
                Point goal = springMotion.Move(watchDx, watchDy);

                WatchView.TranslationX = goal.X + (prevCard.WatchBounds.X - watchRect.X);
                WatchView.TranslationY = goal.Y + (prevCard.WatchBounds.Y - watchRect.Y);
            },
            true);

            // Restarting replaces any timer left from a previous switch.
            StartWatchMoveAnimationTimer();

            // オリジナル比率を求める
            var x = 713.0 / 568.0;

            // 背景のコンテンツエリアの高さを算出する
            double bgHeight = Owner.Navigation.ContentsArea.Height * x;

            // 背景のタブ移動アニメーションの移動量を算出する
            double moveTab;

            // カードが1枚ならばコンテンツの中央に背景を配置する
            if (CardItems.Count > 1)
            {
                // This uses the same placement rule as InitializeLayout, but on the navigation
                // contents area: the background is 713/568 times the height wide, and its excess
                // width is shared evenly between index steps.
                moveTab = -((bgHeight - Owner.Navigation.ContentsArea.Width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                // A single card centers the background, for example at -196.5 for height 568 and
                // width 320.
                moveTab = -((bgHeight - Owner.Navigation.ContentsArea.Width) / 2);
            }

            // The background moves through TranslationX, from 0 to the gap between its target and
            // its current X; its layout bounds stay untouched until InitializeLayout resets them
            // and clears the translation.
            double bgXdelta = moveTab - BackgroundView.X;

            CardAnimation bgAnimation = new CardAnimation(0, 400.0 / SwipeAnimDuration, (double p) =>
            {
                BackgroundView.TranslationX = p;
            },
            0, bgXdelta, Easing.CubicOut);
            // スワイプのListに追加する
            AddSwipeCardAnimation(bgAnimation);

            // スプリングモーションで移動
            CardAnimation underTabAnimation = new CardAnimation(0, 400.0 / SwipeAnimDuration, (double p) =>
            {
                // All tabs share one translation, moving the whole row by diff;
                // InitializeTabLayout later lays them out again and resets TranslationX to 0.
                foreach (var tab in Tabs)
                {
                    tab.TranslationX = p;
                }
            },
            0, diff, Easing.CubicInOut);

            // スワイプのListに追加する
            AddSwipeCardAnimation(underTabAnimation);

            // タブのアルファのアニメーション
            CardAnimation newAnim = new CardAnimation(0, 400.0 / SwipeAnimDuration, (double p) =>
            {
                // As p runs to 0.6, the incoming tab goes from 0.4 to 1.0 opacity and the outgoing
                // tab from 1.0 to 0.4.
                nextTab.Opacity = 0.4f + p;
                prevTab.Opacity = 1.0 - p;
            },
            0, 0.6);

            // スワイプのListに追加する
            AddSwipeCardAnimation(newAnim);

            // 枠の移動アニメーション
            CardAnimation newFrame = new CardAnimation(0, 400.0 / SwipeAnimDuration, (double p) =>
            {
                foreach (var item in mBorderElements)
                {
                    var dx = item.Item3.X - item.Item2.X;
                    // dx and dw are the whole change in X and width from Item2 to Item3 for this
                    // element.
                    var dw = item.Item3.Width - item.Item2.Width;

                    ClippingLine line = item.Item1 as ClippingLine;
                    if(line != null)
                    {
                        // CenterBorder both moves and changes length, while the other lines only
                        // change length; views that do not cast to ClippingLine only slide by dx *
                        // p.
                        if(item.Item1 == CenterBorder)
                        {
                            // TranslationX carries CenterBorder's absolute X, because
                            // InitializeTabLayout lays it out at X 0 and positions it entirely by
                            // translation.
                            line.TranslationX = item.Item2.X + (dx * p);
                            line.LineWidth(item.Item2.Width + (dw * p));
                        }
                        else
                        {
                            line.LineWidth(item.Item2.Width + (dw * p));
                        }
                    }
                    else
                    {
                        item.Item1.TranslationX = dx * p;
                    }
                }
            },
            0, 1.0, Easing.Linear, null, null, true);

            // スワイプのListに追加する
            AddSwipeCardAnimation(newFrame);

            // 直後のページを表示する
            if (!aNotAnimate)
            {
                // 直後のページが操作できないように
                nextCard.SetElementEnabled(false);
                prevCard.SetElementEnabled(false);

                // The hide animation runs for the previous card's own PageHideAnimDuration.
                uint animDuration = prevCard.PageHideAnimDuration;

                var animation = new Animation();
                animation.Add(0, 1, new Animation((double p) =>
                {
                    prevCard.AnimatePageCard(p);
                }, 0, 1, Easing.Linear,
                    () =>
                    {
                        // 前後ページの表示要素を再表示して、前のページを非表示にする
                        if (!aNotAnimate)
                        {
                            prevCard.OnTransitionAnimationFinished(false);
                        }
                        prevCard.SetElementVisibilities(false);

                        // タイマードリブンの実装
                        // 前後のページの非表示・表示の終了を通知する
                        prevCard.OnDisappearingFinished();
                        // Clearing the name on completion tells later switches and
                        // OnAnimationAborted that no page animation is pending.
                        mCardAnimationName = null;
                    }));

                // The returned name is kept so that the next switch, SetCardIndexImplNoAnim or
                // OnAnimationAborted can identify or cancel this animation.
                mCardAnimationName = Owner.StartAnimation(animation, animDuration);
            }
            else
            {
                // Without animation, the next card's elements are shown at once, subject to
                // IsVisibleCardContent.
                nextCard.SetElementVisibilities(IsVisibleCardContent);
            }
        }

        /// <summary>
        /// 時刻表示アニメーションタイマー開始
        /// </summary>
        public override void StartWatchMoveAnimationTimer()
        {
            // The previous timer is stopped first, so two timers created here do not drive the
            // clock animation at the same time.
            StopWatchMoveAnimationTimer();

            mAnimationTimer = new AnimationTimer(16);
            mAnimationTimer.Elapsed += AnimationTimerEventHandler;
            mAnimationTimer.Start();
        }

        /// <summary>
        /// 時刻表示アニメーションタイマー停止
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
        /// 時刻表示位置調整
        /// </summary>
        public override void UpdateWatchPosition()
        {
            // Card 1's clock bounds are WatchView's layout base, and the translation shifts the
            // view to the current card's clock; for example, base X 40 and current X 100 give a
            // TranslationX of 60.
            Rectangle first = CardItems[1].WatchBounds;
            Rectangle watchRect = CardItems[(int)CardIndex].WatchBounds;

            WatchView.TranslationX = watchRect.X - first.X;
            WatchView.TranslationY = watchRect.Y - first.Y;
        }

        /// <summary>
        /// 時刻表示アニメーション
        /// </summary>
        public void AnimationTimerEventHandler(object source, EventArgs e)
        {
            if (mWatchAnimation != null)
            {
                // Each tick feeds the shared TransitionAnimPosition to the clock animation; ticks
                // do nothing until InitCardIndexAnimated has created mWatchAnimation.
                mWatchAnimation.Animate(TransitionAnimPosition);
            }
        }

        /// <summary>
        /// アニメーションがキャンセルされた場合
        /// </summary>
        /// <param name="name">アニメーション名</param>
        public override void OnAnimationAborted(string name)
        {
            // Only the page animation tracked in mCardAnimationName is handled here: the card at
            // CardIndex is told its transition ended, with true. Any other name goes to the base
            // class.
            if (name == mCardAnimationName) // このコントロールを持つページに対して実行されたページ表示アニメーション
            {
                // アニメーションがキャンセルされたときは必ずトランジションアニメーションが中断されたことを通知する
                CardItem nextCard = CardItems[(int)CardIndex];
                nextCard.OnTransitionAnimationFinished(true);
            }
            else // それ以外
            {
                base.OnAnimationAborted(name);
            }
        }

        /// <summary>
        /// アニメーションなしで、ページのインデックスを設定する。
        /// </summary>
        /// <param name="index">新しいインデックス</param>
        /// <param name="force">すでにインデックスが表示されているインデックスと同じ値であっても、強制的に表示要素を再初期化する</param>
        protected override void SetCardIndexImplNoAnim(uint index, bool force = false)
        {
            // スワイプ中に他の要素がタップされたらアニメーションをキャンセルする
            if (mCardAnimationName != null)
            {
                // A pending page animation is aborted and forgotten before the index changes.
                Owner.AbortAnimation(mCardAnimationName);
                mCardAnimationName = null;
            }

            // カードの要素インデックスを制限付きで更新
            uint cardIndex = Math.Max(0,Math.Min(index, (uint)(CardItems.Count - 1)));

            // 操作状態を反映する
            uint prevIdx = CardIndex;
            // The requested index has been clamped to the last card, so 7 with three cards becomes
            // 2; prevIdx keeps the index shown before this call.
            CardIndex = cardIndex;

            // 表示ページのレイアウトを初期化する前に
            // 現在表示しているページの表示内容をクリアしておく必要があるので、
            // 現在表示しているページから破壊してからレイアウトの初期化を行う
            if (force)
            {
                CardItem nextCard = CardItems[(int)CardIndex];
                CardItem prevCard = CardItems[(int)prevIdx];

                // With force, the old card gets both disappearing notifications back to back, but
                // only when the index actually changes.
                if (CardIndex != prevIdx)
                {
                    prevCard.OnDisappearingStarted();
                    prevCard.OnDisappearingFinished();
                }

                nextCard.SetElementEnabled(true);
                nextCard.OnAppearingStarted(true);
                // A full layout with init true runs between OnAppearingStarted and
                // OnAppearingFinished, so the card's contents are positioned and made visible
                // before it is told it has appeared.
                InitializeLayout(mWidth, mHeight, true);
                nextCard.OnAppearingFinished();

                // The clock updater gets one immediate update and is started only if it is not
                // already running.
                if (!ClockUpdater.IsRunning)
                {
                    ClockUpdater.UpdateClocks();
                    ClockUpdater.Start();
                }
            }
            else
            {
                // 引数で指定された要素に移動
                if (CardIndex == prevIdx)
                {
                    // When the index is unchanged, the shown card replays its show animation, and
                    // the base class's PrevCardIndex is treated as the outgoing card.
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem prevCard = CardItems[(int)PrevCardIndex];

                    // 表示ページのレイアウトを初期化する前に
                    // 現在表示しているページの表示内容をクリアしておく必要があるので、
                    // 現在表示しているページから破壊してからレイアウトの初期化を行う
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(false);
                    InitTransitionAnimations(CardIndex, PrevCardIndex, true);
                    // The card is set to the start of its show animation before its elements
                    // become visible, so the show animation begins from its starting state.
                    nextCard.AnimatePageCard(0);
                    // Only the tab row and decorations are laid out now; the full InitializeLayout
                    // waits for the show animation to finish, as the completion callback notes.
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent);
                    prevCard.SetElementVisibilities(false);

                    // The show animation lasts for the next card's PageShowAnimDuration.
                    uint animDuration = nextCard.PageShowAnimDuration;

                    // 時刻表示アニメーション
                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add(0, 1, new Animation((double p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear,
                        () =>
                        {
                            // 表示ページレイアウトの初期化が終わっていない状態で
                            // レイアウトの初期化を行うと不整合が生じるので、アニメーション後に初期化し直す
                            InitializeLayout(mWidth, mHeight, false);
                            // 表示ページの表示要素を再表示する
                            nextCard.OnTransitionAnimationFinished(true);
                            nextCard.OnAppearingFinished();
                            // Clearing the name marks that no page animation is pending any more.
                            mCardAnimationName = null;

                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        }));

                    // 設定されたスワイプ先のカードをアニメーション表示する
                    mCardAnimationName = Owner.StartAnimation(animation, animDuration);
                }
                else
                {
                    // When the index changed, the sequence is the same as in the branch above, but
                    // the outgoing card is the one shown before this call.
                    CardItem nextCard = CardItems[(int)CardIndex];
                    CardItem prevCard = CardItems[(int)prevIdx];

                    // 表示ページのレイアウトを初期化する前に
                    // 現在表示しているページの表示内容をクリアしておく必要があるので、
                    // 現在表示しているページから破壊してからレイアウトの初期化を行う
                    nextCard.SetElementEnabled(true);
                    nextCard.OnAppearingStarted(false);
                    InitTransitionAnimations(CardIndex, prevIdx, true);
                    nextCard.AnimatePageCard(0);
                    InitializeTabLayout(mWidth, mHeight, false);
                    nextCard.SetElementVisibilities(IsVisibleCardContent);
                    prevCard.SetElementVisibilities(false);

                    uint animDuration = nextCard.PageShowAnimDuration;

                    // 時刻表示アニメーション
                    ClockUpdater.UpdateClocks();

                    var animation = new Animation();
                    animation.Add(0, 1, new Animation((double p) =>
                    {
                        nextCard.AnimatePageCard(p);
                    }, 0, 1, Easing.Linear,
                        () =>
                        {
                            // 表示ページレイアウトの初期化が終わっていない状態で
                            // レイアウトの初期化を行うと不整合が生じるので、アニメーション後に初期化し直す
                            InitializeLayout(mWidth, mHeight, false);
                            // 表示ページの表示要素を再表示する
                            nextCard.OnTransitionAnimationFinished(true);
                            nextCard.OnAppearingFinished();
                            mCardAnimationName = null;

                            if (!ClockUpdater.IsRunning)
                            {
                                ClockUpdater.UpdateClocks();
                                ClockUpdater.Start();
                            }
                        }));

                    // 設定されたスワイプ先のカードをアニメーション表示する
                    mCardAnimationName = Owner.StartAnimation(animation, animDuration);
                }
            }
        }

        /// <summary>
        /// タッチポイントからどのタブが押されたかを探す
        /// </summary>
        /// <returns>タブ配列のインデックス</returns>
        /// <param name="point">タッチポイント</param>
        protected override int FindTab(Point point)
        {
            // Returns the index of the first tab whose layout bounds contain the point, or -1 when
            // none does; Bounds excludes TranslationX, so during a swipe the laid-out boxes are
            // tested.
            int result = -1;

            for (int i = 0; i < Tabs.Count; i++)
            {
                if (Tabs[i].Bounds.Contains(point))
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// タブの透過的な変更
        /// </summary>
        /// <param name="aOpacity">適用する透過率</param>
        public override void ChangeTabOpacity(double aOpacity)
        {
            for (int i = 0; i < Tabs.Count; ++i)
            {
                var item = Tabs[i];

                // The current tab takes aOpacity unchanged and the others are capped at 0.4; for
                // example, aOpacity 1 gives 1 and 0.4, while aOpacity 0.2 gives 0.2 for all tabs.
                if (i == CardIndex)
                {
                    item.Opacity = aOpacity;
                }
                else
                {
                    item.Opacity = Math.Min(0.4f, aOpacity);
                }
            }
        }

        /// <summary>
        /// レイアウトを初期化する。
        /// Pageの幅Pは320, 360のいずれか
        /// </summary>
        /// <param name="width">新しい幅</param>
        /// <param name="height">新しい高さ</param>
        /// <param name="init">初期化するかどうか（falseだと計算によるレイアウト調節のみ）</param>
        public override void InitializeLayout(double width, double height, bool init)
        {
            // スワイプ計算用のサイズを保持する
            mWidth = width;
            // The size is kept because SetCardIndexImplNoAnim later lays out again with mWidth and
            // mHeight.
            mHeight = height;

            // A flick must cover half the width, for example 160 at width 320.
            FlickThreshold = (float)(width / 2);

            // オリジナル比率
            var x = 713.0 / 568.0;

            // コンテンツエリアの高さを算出
            double bgHeight = height * x;

            // 背景のX座標
            double moveTab;

            // カードが1枚ならばコンテンツの中央に配置する
            if (CardItems.Count > 1)
            {
                // The background slides by an equal share of its excess width per card, so the
                // first card shows its left edge and the last card its right edge. For example,
                // height 568, width 320 and three cards give width 713, a step of 196.5, and X
                // values of 0, -196.5 and -393.
                moveTab = -((bgHeight - width) / (CardItems.Count - 1)) * CardIndex;
            }
            else
            {
                // With a single card, the background is centered, at -196.5 in the same example.
                moveTab = -((bgHeight - width) / 2);
            }
            var bgRect = new Rectangle(moveTab, 0, bgHeight, height);

            // 他のカードの隠れている位置の背景を見えるようにするため、左寄せにする
            AbsoluteLayout.SetLayoutFlags(BackgroundView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(BackgroundView, bgRect);
            // Clears the translation left by the swipe background animation, since the new
            // position now lives in the layout bounds.
            BackgroundView.TranslationX = 0;

            InitializeTabLayout(width, height, init);

            // 初期化を行う場合
            if (init)
            {
                // 子パーツのレイアウトを設定する
                int index = 0;
                foreach (var item in CardItems)
                {
                    LayoutContents(item);
                    // Only the card at CardIndex is made visible, and only when
                    // IsVisibleCardContent is set.
                    item.SetElementVisibilities(index == CardIndex && IsVisibleCardContent);

                    ++index;
                }

                // During a full layout, the clock timer is stopped and the clock is placed
                // directly at the current card's position.
                StopWatchMoveAnimationTimer();

                // 時刻を設定する
                Rectangle watchRect = CardItems[1].WatchBounds;
                AbsoluteLayout.SetLayoutBounds(WatchView, watchRect);

                // 時刻の移動差分
                UpdateWatchPosition();
            }
        }

        /// <summary>
        /// レイアウトを初期化する。
        /// Pageの幅Pは320, 360のいずれか
        /// </summary>
        /// <param name="width">新しい幅</param>
        /// <param name="height">新しい高さ</param>
        /// <param name="init">初期化するかどうか（falseだと計算によるレイアウト調節のみ）</param>
        private void InitializeTabLayout(double width, double height, bool init)
        {
            // タブを表示する位置のベースY座標
            double baseTabY = height - 11 - (TAB_HEIGHT - 11) / 2;

            // 中央合わせで現在のインデックスのタブがある矩形を算出する
            Rectangle tabBounds = Rectangle.Zero;

            var centerIndexItem = CardItems[(int)CardIndex];
            // Each tab box is its measured text plus 10 padding per side. The current box is
            // centered horizontally, and every box is centered vertically on baseTabY, midway
            // between height - 11 and height - TAB_HEIGHT.
            double labelWidth = centerIndexItem.TabTitleWidth + 20;
            double labelHeight = centerIndexItem.TabTitleHeight + 20;

            tabBounds = new Rectangle(
                            (width - labelWidth) / 2,
                            baseTabY - labelHeight / 2,
                            labelWidth,
                            labelHeight);

            var tabRect = tabBounds;

            // タブの左右の余白を算出
            double margin = 15 * (width / 320);

            // 左右の装飾を含めたマージンを算出
            double defaultMargin = margin * 2 + 14;

            // 現在のタブを配置
            var lbl = Tabs[(int)CardIndex] as BraroVex.DordarioLabel;
            // The current tab gets FOCUS_COLOR at full opacity, the others get UNFOCUS_COLOR and
            // UNFOCUS_ALPHA, and every tab's swipe translation is reset to 0.
            lbl.TextColor = FOCUS_COLOR;
            lbl.Opacity = 1;
            AbsoluteLayout.SetLayoutBounds(lbl, tabBounds);
            lbl.TranslationX = 0;

            // 前のタブを配置
            for (int i = (int)CardIndex - 1; i >= 0; i--)
            {
                var index = CardItems[i];
                var tabLabel = Tabs[i] as BraroVex.DordarioLabel;
                tabLabel.TextColor = UNFOCUS_COLOR;
                tabLabel.Opacity = UNFOCUS_ALPHA;

                labelWidth = index.TabTitleWidth + 20;
                labelHeight = index.TabTitleHeight + 20;

                // Earlier tabs are chained leftward from the current box. Boxes are separated by
                // defaultMargin - 20, so the visible gap between texts is 2 * margin + 14, which
                // is 44 at width 320.
                tabBounds = new Rectangle(
                            tabBounds.Left - (defaultMargin - 20) - labelWidth,
                            baseTabY - labelHeight / 2,
                            labelWidth,
                            labelHeight);

                AbsoluteLayout.SetLayoutBounds(tabLabel, tabBounds);
                tabLabel.TranslationX = 0;
            }

            // Restoring the current tab's box makes the rightward chain start from it.
            tabBounds = tabRect;

            // 次のタブを配置
            for (int i = (int)CardIndex + 1; i < CardItems.Count; i++)
            {
                var index = CardItems[i];
                var tabLabel = Tabs[i] as BraroVex.DordarioLabel;
                tabLabel.TextColor = UNFOCUS_COLOR;
                tabLabel.Opacity = UNFOCUS_ALPHA;

                labelWidth = index.TabTitleWidth + 20;
                labelHeight = index.TabTitleHeight + 20;

                // Later tabs are chained the same way, from each preceding box's right edge.
                tabBounds = new Rectangle(
                            tabBounds.Right + (defaultMargin - 20),
                            baseTabY - labelHeight / 2,
                            labelWidth,
                            labelHeight);

                
                AbsoluteLayout.SetLayoutBounds(tabLabel, tabBounds);
                tabLabel.TranslationX = 0;
            }

            // tabRect is narrowed to the title text by removing the 10 padding, and the
            // decorations and lines are placed relative to it.
            tabRect = new Rectangle(
                tabRect.X + 10, 
                tabRect.Y + 10, 
                tabRect.Width - 20, 
                tabRect.Height - 20);

            // タブの左右のオブジェクトの大きさと位置を求める
            Rectangle leftEdgeRect = new Rectangle(
                                 tabRect.X - (margin + 14),
                                 height - TAB_HEIGHT,
                                 14,
                                 30);

            // The left decoration ends margin before the text and the right one starts margin
            // after it; both are 14 by 30 and start at height - TAB_HEIGHT.
            AbsoluteLayout.SetLayoutBounds(TabLeftEdge, leftEdgeRect);
            TabLeftEdge.TranslationX = 0;

            Rectangle rightEdgeRect = new Rectangle(
                                  tabRect.Right + margin,
                                  leftEdgeRect.Y,
                                  14,
                                  30);
            AbsoluteLayout.SetLayoutBounds(TabRightEdge, rightEdgeRect);
            TabRightEdge.TranslationX = 0;

            // 枠を求める
            Rectangle leftRect = new Rectangle(
                                 0,
                                 height - TAB_HEIGHT,
                                 App.Model.Navigation.ContentsArea.Width / 2,
                                 1);
            
            AbsoluteLayout.SetLayoutBounds(LeftBorder, leftRect);
            var leftBorder = LeftBorder as ClippingLine;
            // Each side line is laid out half the contents width wide, and its visible length is
            // set through LineWidth: for the left line, the left decoration's X; for the right
            // line, the distance from the right decoration to the contents width.
            leftBorder.LineWidth(leftEdgeRect.X);

            Rectangle rightRect = new Rectangle(
                                  App.Model.Navigation.ContentsArea.Width / 2,
                                  height - TAB_HEIGHT,
                                  App.Model.Navigation.ContentsArea.Width / 2,
                                  1);
            AbsoluteLayout.SetLayoutBounds(RightBorder, rightRect);
            var rightBorder = RightBorder as ClippingLine;
            rightBorder.LineWidth(App.Model.Navigation.ContentsArea.Width - rightEdgeRect.Right);
            
            Rectangle centerRect = new Rectangle(
                                   0,
                                   height - 11,
                                   App.Model.Navigation.ContentsArea.Width / 2,
                                   1);
            AbsoluteLayout.SetLayoutBounds(CenterBorder, centerRect);
            // CenterBorder is laid out at X 0 and moved by TranslationX to margin left of the
            // text, with a length of the text width plus margin on each side; the swipe frame
            // animation relies on this.
            CenterBorder.TranslationX = tabRect.X - margin;
            var centerBorder = CenterBorder as ClippingLine;
            centerBorder.LineWidth(tabRect.Width + margin * 2.0);
        }
    }
}
