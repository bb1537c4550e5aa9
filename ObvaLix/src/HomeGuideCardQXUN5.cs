/*
 * Shows a home guide card with the watch's name, a balloon that says how to press the watch's
 * button, a pointer image with a vertical line down to the balloon, and a button that opens the
 * guide category page. The constructor creates each view and registers it as a card element.
 * LayoutContents places them around a watch body centred at 44% of the card height.
 * OnAppearingStarted sets the texts, and the two transition overrides fade the views in or out.
 * The Watch property asks the provider again on every access, so connected and unconnected
 * handling is decided separately in each method.
 */
using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
    /// <summary>
    /// SWIPE INSTRUCTION を表示するカード。QX UN5（接続可能）専用。
    /// ガイド上の吹き出し・接続ポインターをアニメーション表示する。
    /// </summary>
    internal class HomeGuideCardQXUN5 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;
        private BraroVex.DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private BraroVex.DordarioImage mPopConnectPointer;
        private BraroVex.DordarioImage mPopDisconnectPointer;
        private BoxView mPopLine;

        /// <summary>
        /// Null when the provider is null or returns null. Every caller treats null like an
        /// unconnected watch.
        /// </summary>
        private DORDARIO_Lib.IWatch Watch { get { return mWatchProvider?.GetWatch(); } }

        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                // Only a ConnectingWatch selects the post-connect mode; a RegisteredWatch, any
                // other watch type or null selects the pre-connect mode.
                return Watch is DORDARIO_Lib.ConnectingWatch
                     ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect
                     : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
            }
        }

        public HomeGuideCardQXUN5(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            TabTitle = ObvaLix.Resx.AppResources.guide_a;

            // Each fade animation below runs to 300.0 / PageShowAnimDuration, which is 1.0 with
            // the value set here. Changing PageShowAnimDuration changes that end value too.
            SwipeAnimDuration = 400;
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            DordarioTheme theme = App.Model.AppTheme();

            // Watch名ラベル
            mWatchNameLabel = new BraroVex.DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = "",
            };
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            // 「ガイドを見る」ボタン
            mShowGuideButton = new HomeGuideUsageButton(ObvaLix.Resx.AppResources.view_guide)
                { AutomationId = "ATButton_Guide" };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton });

            // 吹き出し型説明テキスト
            mBalloonView = new DordarioBalloonView();
            Elements.Add(new CardItemElement { View = mBalloonView });

            // 接続ポインター（未接続時）
            mPopConnectPointer = new BraroVex.DordarioImage
                { Source = "cmn_figure_attention_connect_animetarget" };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });

            // 切断ポインター（接続中）
            mPopDisconnectPointer = new BraroVex.DordarioImage
                { Source = "cmn_figure_attention_dot_disconnect" };
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

            // ポインターの線分
            mPopLine = new BoxView
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
            };
            Elements.Add(new CardItemElement { View = mPopLine });
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // ページ切替時はWatch表示モードのみ更新
            // 通常表示（初回・再開時）は全要素を非表示にしてアニメーション再生に備える
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                mBalloonView.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mWatchNameLabel.Opacity = 0;
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
                mPopLine.Opacity = 0;
            }

            // Watch名設定
            string nickName = "";
            // RegisteredWatch is tested before ConnectingWatch, so its nickname wins. Any other
            // watch type shows its short model name. With no watch, the label is cleared to an
            // empty string rather than keeping an old name.
            if (Watch != null)
            {
                if (Watch is DORDARIO_Lib.RegisteredWatch)
                    nickName = (Watch as DORDARIO_Lib.RegisteredWatch).NickName;
                else if (Watch is DORDARIO_Lib.ConnectingWatch)
                    nickName = (Watch as DORDARIO_Lib.ConnectingWatch).NickName;
                else
                    nickName = DORDARIO_Lib.WatchUtils.GetShortModelName(Watch.WatchModel);
            }
            mWatchNameLabel.Text = nickName;

            // 吹き出し説明文
            string balloonTitle;
            string balloonMessage;
            // The title and message pair must match the pointer chosen in the transition methods.
            // ConnectingWatch gets the short-press cancel text with the disconnect pointer; every
            // other case gets the hold text with the connect pointer.
            if (Watch is DORDARIO_Lib.ConnectingWatch)
            {
                balloonTitle = ObvaLix.Resx.AppResources.shortpress;
                balloonMessage = ObvaLix.Resx.AppResources.to_cancel_the_connection_please_press_connect_button;
            }
            else
            {
                balloonTitle = ObvaLix.Resx.AppResources.hold_2_s;
                balloonMessage = ObvaLix.Resx.AppResources.to_connect_the_watch_press_and_hold_ready;
            }
            mBalloonView.Title = balloonTitle;
            mBalloonView.Message = balloonMessage;
            mBalloonView.UpdateLayout(); // 吹き出しの描画を更新
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchBodyWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchBodyHeight = CardNavigation.WatchView.BODY_HEIGHT;
            double parentCenterX = parentWidth / 2.0;
            // The watch centre sits at 44% of the card height, so a card 800 high puts it at y =
            // 352. The balloon, line and pointers below are all offset from this value.
            double watchCenterY = parentHeight * 0.44;

            // Centres the watch body horizontally and vertically on watchCenterY, using the body
            // size that WatchView declares.
            WatchBounds = new Rectangle(
                parentCenterX - (watchBodyWidth / 2.0),
                watchCenterY - (watchBodyHeight / 2.0),
                watchBodyWidth,
                watchBodyHeight);

            // Watch名
            FindElement(mWatchNameLabel).Bounds = new Rectangle(
                0,
                BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT + 82.0,
                parentWidth,
                mWatchNameLabel.FontSize + 10);

            // 吹き出し
            double popWidth = 260, popHeight = 78;
            // The balloon top is 116 below the watch centre, and the line below starts at the
            // watch centre and is 116 tall. The line therefore ends exactly on the balloon's top
            // edge; both 116s must change together.
            Rectangle popBalloonBounds = new Rectangle(
                parentCenterX - popWidth / 2.0,
                watchCenterY + 116,
                popWidth,
                popHeight);
            FindElement(mBalloonView).Bounds = popBalloonBounds;

            // ポインター線分
            Rectangle popLineBounds = new Rectangle(
                popBalloonBounds.X + popWidth - 8 - 0.5,
                watchCenterY,
                1,
                116);
            FindElement(mPopLine).Bounds = popLineBounds;

            // 接続ポインター
            double pointerWidth = 60;
            // Centres the 60-square pointer on the same x as the line and on the watch centre.
            // Using the 375 example, X = 57.5 + 252 - 30 = 279.5, whose centre is 309.5.
            Rectangle popConnectPointerBounds = new Rectangle(
                popBalloonBounds.X + popWidth - 8 - (pointerWidth / 2),
                watchCenterY - (pointerWidth / 2),
                pointerWidth,
                pointerWidth);
            FindElement(mPopConnectPointer).Bounds = popConnectPointerBounds;

            // 切断ポインター（接続ポインターの左にオフセットして表示）
            Rectangle popDisconnectPointerBounds = new Rectangle(
                popBalloonBounds.X + popWidth - 8 - (pointerWidth / 2) - 25,
                watchCenterY - (pointerWidth / 2), // 縦位置は接続ポインターと揃える
                pointerWidth,
                pointerWidth + 15); // 横幅はそのままで高さのみ拡大
            FindElement(mPopDisconnectPointer).Bounds = popDisconnectPointerBounds;

            // ガイドボタン
            bool isScreenType16_9 = (App.ScreenType == App.AppScreenType.ScreenType16_9);
            // Width and height are read from the button's current size rather than set here. The
            // button therefore keeps whatever size it already has.
            double btnWidth = mShowGuideButton.Width;
            double btnHeight = mShowGuideButton.Height;
            double btnX = (parentWidth - btnWidth) / 2.0;
            // Places the button above the tab bar with a margin of 40 on 16:9 screens and 10
            // otherwise, raised further by the button's own OffsetBottom.
            double btnY = parentHeight - CardNavigationControl.TAB_HEIGHT - (isScreenType16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(btnX, btnY, btnWidth, btnHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // Detaches the handler before dropping the reference. Every other override
            // dereferences these fields, so none of them may run after this.
            mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
            mShowGuideButton = null;
            mBalloonView = null;
            mPopConnectPointer = null;
            mPopDisconnectPointer = null;
            mPopLine = null;
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // Both pointers are left out of this shared list because only one of them should
            // become visible.
            View[] views = { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView, CardNavigation.WatchView };

            if (willAppear)
            {
                // mPopConnectPointer / mPopDisconnectPointer は OnTransitionAnimationFinished で状態決定
                foreach (View view in views) view.Opacity = 0;
                // Both pointers start hidden so that the one not animated below stays invisible.
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;

                // 全要素を同時にフェードイン
                CardAnimation allFadeIn = new CardAnimation(0, 300.0 / PageShowAnimDuration, (o) =>
                {
                    foreach (View view in views) view.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(allFadeIn);

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);

                // 未接続: ScaleIn / 接続中: フェードイン
                if (Watch is DORDARIO_Lib.ConnectingWatch)
                {
                    CardAnimation fadeIn = new CardAnimation(0, 300.0 / PageShowAnimDuration, (o) =>
                    {
                        mPopDisconnectPointer.Opacity = o;
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(fadeIn);
                }
                else
                {
                    // The unconnected pointer fades in while growing from 0.9 to 1.0 scale.
                    CardAnimation scaleIn = new CardAnimation(0, 300.0 / PageShowAnimDuration, (o) =>
                    {
                        mPopConnectPointer.Opacity = o;
                        // Opacity follows the linear progress, while scale uses CubicOut on it. At
                        // o = 0.5, CubicOut gives 0.875, so the scale is 0.9875.
                        mPopConnectPointer.Scale = 0.9 + Easing.CubicOut.Ease(o) * 0.1;
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(scaleIn);
                }
            }
            else
            {
                foreach (View view in views) view.Opacity = 0;
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);
            View[] views = { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView, CardNavigation.WatchView };
            // Picks the pointer by the watch's current state, which may differ from what
            // InitTransitionAnimations saw. The other pointer is left unchanged.
            var targetPointer = (Watch is DORDARIO_Lib.ConnectingWatch) ? mPopDisconnectPointer : mPopConnectPointer;
            if (willAppear)
            {
                foreach (View view in views) view.Opacity = 1;
                targetPointer.Opacity = 1;
                // Resets the scale-in even when the connect pointer was not animated, so a later
                // appearance starts from scale 1.
                mPopConnectPointer.Scale = 1;
                // Sets the mode again at the end of the appear transition, using the current watch
                // state.
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (View view in views) view.Opacity = 0;
                targetPointer.Opacity = 0;
                mPopConnectPointer.Scale = 1;
            }
        }

        // ─── イベントハンドラ ───────────────────

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Passes the watch as it is at click time, which can be null when the provider has
            // none.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch), true, null, null, false);
        }
    }
}
