/*
 * Shows the QX-ST8 home usage-guide card: a watch name label, a guide button, and an instruction
 * balloon with a pointer and a line image around a central watch view. Text and watch view mode
 * follow whether the provider's watch is a ConnectingWatch: a connecting watch gets the
 * short-press disconnect hint and no pointer after the appear transition, and any other watch gets
 * the two-second hold hint. LayoutContents places everything relative to the watch center.
 * InitTransitionAnimations builds a fade and clip timeline, OnTransitionAnimationFinished sets the
 * end state, and the button opens the category guide for the current watch.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using BraroVex;
using DORDARIO_Lib;
using static ObvaLix.GarrezoAppPage;
using Xamarin.Essentials;
using ObvaLix.Resx;

namespace ObvaLix
{
    /**
     * Home(使いかた)ガイドのカード(QXST8用)
     */
    class HomeGuideCardQXST8 : CardItem
    {
        static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// Read from the provider on every access, so each check below sees the current watch; a
        /// null provider yields null, which every caller here handles as not connecting.
        /// </summary>
        private DORDARIO_Lib.IWatch Watch
        {
            get
            {
                return (mWatchProvider != null) ? mWatchProvider.GetWatch() : null;
            }
        }

        /// <summary>
        /// A ConnectingWatch selects the post-connect guide-top mode; anything else, null included,
        /// selects pre-connect.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                return (Watch is DORDARIO_Lib.ConnectingWatch)
                    ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect
                    : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
            }
        }

        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopPointer;
        private DordarioAnimatableImage mPopLine;

        /// <summary>
        /// Builds the five views and registers each one as a card element; their positions come
        /// from LayoutContents and their visibility from the transition code.
        /// </summary>
        public HomeGuideCardQXST8(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;

            // These are the show and hide durations; the appear timeline below expresses its steps
            // as milliseconds divided by PageShowAnimDuration, which is 1200.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;
            DordarioTheme theme = App.Model.AppTheme();

            mWatchNameLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = ""
            };
            // Text is filled in by OnAppearingStarted from the current watch.
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide"
            };

            // Subscribed here and removed again in DisposeItem.
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;

            Elements.Add(new CardItemElement{View = mShowGuideButton});

            mBalloonView = new DordarioBalloonView
            {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1",
            };
            Elements.Add(new CardItemElement{View = mBalloonView});

            mPopPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_connect_animetarget",
            };
            Elements.Add(new CardItemElement{View = mPopPointer});

            mPopLine = new DordarioAnimatableImage(60, 75)
            {
                Source = "cmn_figure_attention_disconnect"
            };
            Elements.Add(new CardItemElement {View = mPopLine});
        }

        public override void OnAppearingStarted(bool isPageTransition =  false)
        {
            base.OnAppearingStarted(isPageTransition);

            // On a page transition, the balloon animation and watch mode start now; otherwise
            // every view is hidden so the transition animations can fade it in.
            if (isPageTransition)
            {
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            } else
            {
                mWatchNameLabel.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mBalloonView.Opacity = 0;
                mPopPointer.Opacity = 0;
                mPopLine.Opacity = 0;
            }

            // 222471:使い方ページ_戻る遷移時の動き修正対応
            string title = "";
            // A registered or connecting watch shows its nickname, any other watch its short model
            // name, and no watch an empty string.
            if (Watch != null)
            {
                if (Watch is DORDARIO_Lib.RegisteredWatch)
                {
                    // ペアリング後はニックネームで表示
                    title = ((DORDARIO_Lib.RegisteredWatch)Watch).NickName;
                }
                else if (Watch is DORDARIO_Lib.ConnectingWatch)
                {
                    // ペアリング中はニックネームで表示
                    title = ((DORDARIO_Lib.ConnectingWatch)Watch).NickName;
                }
                else
                {
                    title = DORDARIO_Lib.WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = title;

            /**
             * 接続中：短押しで接続解除の表記
             * それ以外：2秒長押しで接続の表記
             */
            string title1, mesg1, mesg2;
            if (Watch is DORDARIO_Lib.ConnectingWatch)
            {
                title1 = AppResources.shortpress;
                mesg1 = AppResources.to_cancel_the_connection_please_press_connect_button;
                // Setting null clears any alternative message left over from an earlier appearance
                // with a watch that was not connecting.
                mesg2 = null;
            }
            else
            {
                title1 = AppResources.hold_2_s;
                mesg1 = AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
                mesg2 = AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
            }
            mBalloonView.Title = title1;
            mBalloonView.Message = mesg1;
            mBalloonView.AlternativeMessage = mesg2;
            // Called after all three texts are set, so the balloon lays out its final content.
            mBalloonView.UpdateLayout();
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            // The balloon animation stops before the base class handles the disappearance.
            mBalloonView.StopAnimation();
            base.OnDisappearingStarted(isPageTransition);
        }

        // ボタンの表示位置については、デバイスごとに余白が異なります。
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double WatchMaxWidth = CardNavigation.WatchView.BODY_WIDTH; //最大幅取得
            double WatchMaxHeight = CardNavigation.WatchView.BODY_HEIGHT; //最大高さ取得
            //Watch本体レイアウト画面中心に
            double WatchBaseX = parentWidth / 2;
            // The watch center is at half the width and 44% of the height; e.g. a card 600 high
            // puts it at Y 264.
            double WatchBaseY = parentHeight * 0.44;
            WatchBounds = new Rectangle(WatchBaseX - WatchMaxWidth / 2, WatchBaseY - WatchMaxHeight / 2, WatchMaxWidth, WatchMaxHeight);
            // Full-width name strip 72 below the status bar, 14 + 10 = 24 high.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(0, DordarioViewConstants.STATUS_BAR_HEIGHT + 72, parentWidth, mWatchNameLabel.FontSize + 10);

            // ペアリング説明表示
            var balloonWidth = 260;
            var balloonHeight = 78;
            var x = WatchBaseX - balloonWidth / 2;
            // The 260×78 balloon is centered under the watch with its top 116 below the watch
            // center; with height 600 that is 380.
            var y = WatchBaseY + 116;

            var win = new Rectangle(x, y, balloonWidth, balloonHeight);
            FindElement(mBalloonView).Bounds = win;

            // The line image sits on the balloon's left edge with its bottom touching the
            // balloon's top.
            var v = new Rectangle(win.X, win.Y - mPopLine.DisplayingHeight, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
            FindElement(mPopLine).Bounds = v;

            // The 60×60 pointer has the same X as the line and its top 75 above the balloon, so
            // its bottom ends 15 above it.
            var h = new Rectangle(v.X, win.Y - 75, 60, 60);
            FindElement(mPopPointer).Bounds = h;

            bool isSpecialScreen = (App.ScreenType != App.AppScreenType.ScreenType4_3);
            double ButtonWidth = mShowGuideButton.WidthRequest;
            double ButtonHeight = mShowGuideButton.HeightRequest;
            double ButtonX = (parentWidth - ButtonWidth) / 2;

            // E.g. a content area 800 high, a status bar of 20 and a tab of 60 give 0.08 × 720 =
            // 57.6.
            double specialScreenBottomMargin = 0.08 * (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT);
            // 4:3 screens use a fixed margin of 10; the button's OffsetBottom is also taken off,
            // and the result is used as the button's top Y.
            double ButtonY = parentHeight - CardNavigationControl.TAB_HEIGHT - (isSpecialScreen ? specialScreenBottomMargin : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(ButtonX, ButtonY, ButtonWidth, ButtonHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // The handler is removed while the button is still referenced; after the field is
            // cleared there would be nothing to unsubscribe from.
            mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
            mShowGuideButton = null;
            mBalloonView = null;
            mPopPointer = null;
            mPopLine = null;

            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool aWillAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(aWillAppear, aAnimate);

            if (aWillAppear)
            {
                var watchView = CardNavigation.WatchView;

                // Start and end are fractions of PageShowAnimDuration: 0 to 400/1200 ≈ 0.33 fades
                // the watch view into the current mode.
                CardAnimation ani0 = new CardAnimation(0, 400d / PageShowAnimDuration,
                    (double o) =>
                    {
                        watchView.FadeDordarioMenuMode(CurrentWatchMode, o);
                    }, 0, 1, Easing.Linear);
                AddPageCardAnimation(ani0);

                // The pointer fades in over 0–800 ms only when the watch is not connecting;
                // otherwise it gets no animation here, and OnTransitionAnimationFinished keeps it
                // at 0.
                if (!(Watch is ConnectingWatch))
                {
                    CardAnimation aniEffect1 = new CardAnimation(0, 800d / PageShowAnimDuration, (double o) =>
                    {
                        mPopPointer.Opacity = o;
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(aniEffect1);
                }

                CardAnimation aniEffect0 = new CardAnimation(0, 400d / PageShowAnimDuration, (double o) =>
                {
                    // 400, First 2 Pages' Ani. end
                    mWatchNameLabel.Opacity = o;
                    mShowGuideButton.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(aniEffect0);

                // The line fades in between 500 and 900 ms, about 0.42 to 0.75 of the timeline.
                CardAnimation aniEffect2 = new CardAnimation(500d / PageShowAnimDuration, 900d / PageShowAnimDuration, (double o) =>
                {
                    // 900, Effect2 end
                    mPopLine.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(aniEffect2);

                var height = mPopLine.DisplayingHeight;
                // The line starts clipped to its top 10%; over the same window the clip grows with
                // CubicOut, e.g. from 8 to 80 for a height of 80, revealing it downward.
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, height * 0.1);

                CardAnimation aniClip = new CardAnimation(500d / PageShowAnimDuration, 900d / PageShowAnimDuration, (double h) =>
                {
                    // 900, Effect2 end
                    mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, h);
                }, height * 0.1, height, Easing.CubicOut);
                AddPageCardAnimation(aniClip);

                // The balloon fades in last, over 800–1200 ms, ending with the timeline.
                CardAnimation aniEffect3 = new CardAnimation(800d / PageShowAnimDuration, 1200d / PageShowAnimDuration, (double o) =>
                {
                    // 1200, Effect3 end
                    mBalloonView.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(aniEffect3);
            }
            else
            {
                // These are captured before the fade, so Math.Min never raises a view above where
                // it started; e.g. a pointer at 0 stays at 0 while o falls from 1 to 0.
                double balloonOpacity = mBalloonView.Opacity;
                double pointerOpacity = mPopPointer.Opacity;
                double lineOpacity = mPopLine.Opacity;

                CardAnimation aniDisappear = new CardAnimation(0, 1, (double o) =>
                {
                    mWatchNameLabel.Opacity = o;
                    mShowGuideButton.Opacity = o;
                    mBalloonView.Opacity = Math.Min(balloonOpacity, o);
                    mPopPointer.Opacity = Math.Min(pointerOpacity, o);
                    mPopLine.Opacity = Math.Min(lineOpacity, o);
                }, 1, 0, Easing.Linear);
                AddPageCardAnimation(aniDisappear);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                mWatchNameLabel.Opacity = 1;
                mShowGuideButton.Opacity = 1;
                mBalloonView.Opacity = 1;
                // This matches the appear timeline: a connecting watch never got a pointer
                // fade-in, so the pointer stays hidden.
                mPopPointer.Opacity = (Watch is ConnectingWatch) ? 0 : 1;
                mPopLine.Opacity = 1;
                // The clip is reset to the whole image, so the line is fully shown whatever point
                // the clip animation reached.
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);

                // Same start-up step as the page-transition branch of OnAppearingStarted.
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                mWatchNameLabel.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mBalloonView.Opacity = 0;
                mPopPointer.Opacity = 0;
                mPopLine.Opacity = 0;
            }
        }

        #region "イベント"

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Pushes the guide category page built for the current watch, which is null when there
            // is no provider.
            Owner.Navigation.Push(
                GuideCategoryPage.Create(Watch));
        }

        #endregion
    }
}
