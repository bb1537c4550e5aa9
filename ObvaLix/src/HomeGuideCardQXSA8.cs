/*
 * Home card for the QXSA8 that shows the watch name, a button that opens the guide categories, and
 * a balloon with a pointer and a line explaining how the button connects or disconnects. The
 * constructor creates each view once and registers it as a card element, and LayoutContents
 * positions them around the watch bounds. InitTransitionAnimations zeroes their opacity and
 * schedules staged fades; OnTransitionAnimationFinished then forces the end state.
 * OnAppearingStarted refreshes the name and balloon text from the current watch and reports the
 * screen to Adobe analytics. Whether the watch is a ConnectingWatch picks the watch mode, the
 * balloon text and which pointer is shown.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using BraroVex;
using AppResources = ObvaLix.Resx.AppResources;
using System.Collections.Generic;
using System.IO;
using AdobeAnalytics;
using DORDARIO_Lib;

namespace ObvaLix
{
    /// <summary>
    /// ガイドページ（ホームのページ一覧の一つ）
    /// </summary>
    internal class HomeGuideCardQXSA8 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.FromRgb(0x1a, 0x1a, 0x1a);

        /// <summary>
        /// Page whose navigation receives the guide page when the button is clicked.
        /// </summary>
        private readonly GarrezoAppPage Owner;
        /// <summary>
        /// Asked for the watch on every read of Watch, so each use sees the provider's current
        /// answer, which may be null.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer;
        private DordarioImage mPopDisconnectPointer;
        private DordarioAnimatableImage mPopLine;

        // 対象のウォッチ
        private IWatch Watch { get { return mWatchProvider?.GetWatch(); } }

        //つながるかつながないと（にする）か
        private WatchView.WatchMode CurrentWatchMode { get { return (Watch is ConnectingWatch) ?
                                                            WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect :
                                                            WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect; } }

        /// <summary>
        /// Creates every view once; later methods only move, fade or change the text of these
        /// views, and DisposeItem releases them.
        /// </summary>
        public HomeGuideCardQXSA8(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = "cmn_st_navi_guide";				//ナビゲーションバーのアイコン
            TabTitleOffImage = "cmn_st_navi_guide_off"; //非表示の画像
            TabTitleWidth = 30f;                        // アイコン画像の論理表示幅が 30 のため
            TabTitleHeight = 12f;                       //高さの指定
            // PageShowAnimDuration of 1200 is also the divisor that turns the offsets in
            // InitTransitionAnimations into fractions.
            SwipeAnimDuration = 600U;
            PageShowAnimDuration = 1200U;
            PageHideAnimDuration = 300U;

            DordarioTheme theme = App.Model.AppTheme();

            // ウォッチ名ラベル
            mWatchNameLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14f,
                Text = ""
            };
            // Each view is wrapped in a CardItemElement; LayoutContents later reaches it through
            // FindElement to set its bounds.
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            // ガイドボタン
            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide);
            mShowGuideButton.AutomationId = "ATButton_Guide";
            // Unsubscribed in DisposeItem.
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton });

            // 解説ビュー
            mBalloonView = new DordarioBalloonView
            {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1",
            };
            Elements.Add(new CardItemElement { View = mBalloonView });

            // 接続ポインタ
            mPopConnectPointer = new DordarioImage
            {
                Source = "cmn_st_figure_attention_connect"
            };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });

            // 切断ポインタ
            mPopDisconnectPointer = new DordarioImage
            {
                Source = "cmn_st_figure_attention_disconnect"
            };
            // Both pointers get identical bounds in LayoutContents; the transitions show only one
            // of them, chosen by connection state.
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

            // 線
            mPopLine = new DordarioAnimatableImage(1, 70)
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
            };
            Elements.Add(new CardItemElement { View = mPopLine });
        }

        //つなげるかつながないかの表示を行う処理
        //下の画面に切り替わりしたとき
        public override void OnAppearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeGuideCardQXSA8.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);

            // Only a page transition starts the balloon animation and switches the watch view's
            // menu mode; otherwise this method just refreshes text and analytics.
            if (isPageTransition)
            {
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }

            CardNavigationControlQXSA8 control = CardNavigation as CardNavigationControlQXSA8;
            // The navigation bar background is hidden only when the navigation is the QXSA8
            // control; any other control type is left as it is.
            if (control != null)
            {
                control.IsVisibleNavigationBarBackground = false;
            }


            //ウォッチが入っていなかったら空をセット
            //ウォッチに入っていたなら名前をセット
            string watchNickName = "";
            // Registered and connecting watches show their nickname, any other watch shows its
            // short model name, and no watch leaves the label empty.
            if (Watch != null)
            {
                if (Watch is RegisteredWatch)
                {
                    watchNickName = ((RegisteredWatch)Watch).NickName;
                }
                else if (Watch is ConnectingWatch)
                {
                    watchNickName = ((ConnectingWatch)Watch).NickName;
                }
                else
                {
                    watchNickName = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = watchNickName;

            string title;
            string message;
            string alter;
            // A null watch counts as not connected and gets the hold-2-seconds text.
            if (Watch is ConnectingWatch)
            {
                // ウォッチ接続中
                title = AppResources.shortpress;
                message = AppResources.to_cancel_the_connection_please_press_connect_button;
                // The connected state has no alternative message, so this null clears any text
                // left from the unconnected state.
                alter = null;
            }
            else
            {
                // ウォッチ未接続中
                title = AppResources.hold_2_s;
                message = AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
                alter = AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
            }

            mBalloonView.Title = title;
            mBalloonView.Message = message;
            mBalloonView.AlternativeMessage = alter;
            mBalloonView.UpdateLayout();

            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            Dictionary<string, string> context = new Dictionary<string, string>();
            // The context carries the label text just set, so the value is the nickname, the model
            // name or the empty string chosen above.
            context.Add("app_watch_model", mWatchNameLabel.Text);
            analytics.TrackState(AdobeTrackState.S40102Page, context);
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeGuideCardQXSA8.OnDisappearingStarted({0})", isPageTransition);
            // The balloon animation is stopped before the base handling runs, so it does not keep
            // running while the card leaves.
            mBalloonView.StopAnimation();
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            double centerX = parentWidth / 2;
            // The watch is centered horizontally and placed at 44% of the height; for example, a
            // parentHeight of 600 gives a centerY of 264.
            double centerY = parentHeight * 0.44;
            WatchBounds = new Rectangle(centerX - (watchWidth / 2), centerY - (watchHeight / 2), watchWidth, watchHeight);

            // ウォッチ名ラベル
            double watchNameY = DordarioViewConstants.STATUS_BAR_HEIGHT + 72;
            // One full-width row, 24 tall (font size 14 + 10), 72 below the status bar.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(0, watchNameY, parentWidth, mWatchNameLabel.FontSize + 10);

            // 解説ビュー
            Rectangle popBalloonBounds = new Rectangle(centerX - 130, centerY + 120, 260, 78);
            // The balloon is 260 wide and centered on centerX (centerX - 130), with its top 120
            // below the watch center.
            FindElement(mBalloonView).Bounds = popBalloonBounds;

            // 線
            double popLineX = popBalloonBounds.Right - 26.5 - mPopLine.DisplayingWidth / 2;
            // The line's horizontal center is 26.5 left of the balloon's right edge, and the line
            // rises DisplayingHeight above the balloon top.
            Rectangle popLineBounds = new Rectangle(popLineX, popBalloonBounds.Top - mPopLine.DisplayingHeight, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
            FindElement(mPopLine).Bounds = popLineBounds;

            // 接続ポインタ
            Rectangle popConnectPointerBounds = new Rectangle(popBalloonBounds.Right - 53, popLineBounds.Top - 26.5, 53, 53);
            // A 53-square pointer at Right - 53 has its center 26.5 from the balloon's right edge,
            // matching the line's center; its top 26.5 above the line top puts its center on the
            // line's upper end.
            FindElement(mPopConnectPointer).Bounds = popConnectPointerBounds;

            // 切断ポインタ
            Rectangle popDisconnectPointerBounds = new Rectangle(popBalloonBounds.Right - 53, popLineBounds.Top - 26.5, 53, 53);
            FindElement(mPopDisconnectPointer).Bounds = popDisconnectPointerBounds;

            // Any screen type other than 4:3 takes the proportional margin; 4:3 uses a fixed 10.
            bool onIPhone = !(App.ScreenType == App.AppScreenType.ScreenType4_3);
            double buttonWidth = mShowGuideButton.WidthRequest;
            double buttonHeight = mShowGuideButton.HeightRequest;
            double buttonX = (parentWidth - buttonWidth) / 2;
            // 8% of the content height less the status bar and tab height; for example, an 800
            // area with those two summing to 70 gives 58.4.
            double margin = 0.08 * (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT);
            // Anchored to the bottom: the button sits above the tab bar, the margin and its own
            // OffsetBottom.
            double buttonY = parentHeight - CardNavigationControl.TAB_HEIGHT - (onIPhone ? margin : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonY, buttonWidth, buttonHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // Unhooked before the field is cleared so the button no longer references this card;
            // after DisposeItem, the other methods would meet null fields.
            mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
            mShowGuideButton = null;
            mBalloonView = null;
            mPopConnectPointer = null;
            mPopDisconnectPointer = null;
            mPopLine = null;
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool aWillAppear, bool aAnimate)
        {
            Log.Debug("", "HomeGuideCardQXSA8.InitTransitionAnimations({0}, {1})", aWillAppear, aAnimate);

            base.InitTransitionAnimations(aWillAppear, aAnimate);
            // Both pointers are zeroed here, but only one of them is faded in below.
            View[] views = {mWatchNameLabel, mShowGuideButton, mPopDisconnectPointer, mPopConnectPointer, mPopLine, mBalloonView};
            if (aWillAppear)
            {
                foreach(View v in views)
                {
                    // Every part starts hidden. Without animation they stay at 0 opacity until
                    // OnTransitionAnimationFinished shows them.
                    v.Opacity = 0;
                }
                // The line starts clipped to 1 unit tall, and the growth animation widens the clip
                // from the line's top edge downward.
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, 1);

                WatchView watch = CardNavigation.WatchView;
                // The watch is prepared, faded to the current mode and made fully opaque at once,
                // whether or not the card animates.
                watch.Prepare4Transition(CurrentWatchMode);
                watch.FadeDordarioMenuMode(CurrentWatchMode, 1.0);
                watch.Opacity = 1;
                if (aAnimate)
                {
                    // The timing arguments are offsets divided by PageShowAnimDuration; with 1200,
                    // the name and button fade over 0 to 0.25.
                    CardAnimation animClockMode = new CardAnimation(0, 300.0 / PageShowAnimDuration, (double v) => {
                        mWatchNameLabel.Opacity = v;
                        mShowGuideButton.Opacity = v;
                    });
                    AddPageCardAnimation(animClockMode);

                    Log.Debug("", "HomeGuideCardQXSA8.InitTransitionAnimations() appearing");
                    // A connected watch uses the disconnect pointer and any other state uses the
                    // connect pointer; the unused pointer stays at 0.
                    View popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;
                    // Runs from 200/1200 to 400/1200 (about 0.17 to 0.33), and the scale eases
                    // from 0.9 at v 0 to 1.0 at v 1.
                    CardAnimation animPointerVisibility = new CardAnimation(200.0 / PageShowAnimDuration, 400.0 / PageShowAnimDuration, v => {
                        popPointer.Opacity = v;
                        popPointer.Scale = 0.9 + 0.1 * Easing.CubicOut.Ease(v);
                    });
                    AddPageCardAnimation(animPointerVisibility);

                    double popLineH = mPopLine.DisplayingHeight;
                    bool visible = false;
                    // From 500/1200 to 900/1200, the clip height goes from 0 to the full line
                    // height with CubicOut easing. The flag makes opacity jump to 1 only once, at
                    // the first step reaching 10% of the height, so a nearly empty clip is never
                    // shown.
                    CardAnimation animPopline = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, h => {
                        mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, h);
                        if (!visible && h >= 0.1 * popLineH)
                        {
                            visible = true;
                            mPopLine.Opacity = 1;
                        }
                    }, 0, popLineH, Easing.CubicOut);
                    AddPageCardAnimation(animPopline);

                    // The balloon fades in last, from 800/1200 (about 0.67) to the end.
                    CardAnimation animBalloonVisibility = new CardAnimation(800.0 / PageShowAnimDuration, 1.0, v => {
                        mBalloonView.Opacity = v;
                    });
                    AddPageCardAnimation(animBalloonVisibility);
                }
            }
            else
            {
                // disappear
                CardAnimation animVisibility = new CardAnimation(0, 1.0, v => {
                    foreach(View view in views)
                    {
                        // Math.Min keeps a view that was already dimmer from brightening; one at
                        // 0.3 stays at 0.3 until v falls below it.
                        view.Opacity = Math.Min(view.Opacity, v);
                    }
                }, 1.0, 0.0);
                AddPageCardAnimation(animVisibility);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeGuideCardQXSA8.OnTransitionAnimationFinished({0})", willAppear);
            base.OnTransitionAnimationFinished(willAppear);

            View[] views = { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView };
            // Same choice as in InitTransitionAnimations, so the pointer faded in there is the one
            // set final here; the other pointer keeps its current opacity.
            View popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;
            if (willAppear)
            {
                Log.Debug("", "HomeGuideCardQXSA8.OnTransitionAnimationFinished() appeaered");
                foreach(View v in views)
                {
                    v.Opacity = 1;
                }
                popPointer.Opacity = 1;
                popPointer.Scale = 1;

                // Full clip, so the line is complete even when the growth animation did not run.
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                // disappeared
                foreach (View v in views)
                {
                    v.Opacity = 0;
                }
                popPointer.Opacity = 0;
                popPointer.Scale = 1;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionShowGuide();
            // Pushes a guide category page for the watch read at click time, which may be null
            // when the provider has no watch.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
        }
    }
}
