/*
 * Home card for a QXSQ9 watch. It shows the watch name, a button that opens the guide and a hint
 * balloon whose pointer image and connecting line sit around the shared card watch view. The
 * constructor builds every element and registers it. OnAppearingStarted fills in the texts from
 * the watch state, and LayoutContents places everything relative to a watch centre at 44% of the
 * card height. InitTransitionAnimations schedules timed fades, and OnTransitionAnimationFinished
 * then snaps every element to its final value. Whether the watch is a ConnectingWatch decides the
 * balloon text, which pointer is visible and the watch view mode.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeGuideCardQXSQ9 : CardItem
    {
        /// <summary>
        /// Kept only so the guide button can push a page onto its Navigation.
        /// </summary>
        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;

        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer; // 「つなぐ」を長押し
        private DordarioImage mPopDisconnectPointer; // 「つなげない」切断中の表示
        private BoxView mPopLine;


        /// <summary>
        /// Fetched from the provider on every access, so repeated reads within one method can see a
        /// changed watch. It is null when there is no provider.
        /// </summary>
        private IWatch Watch
        {
            get
            {
                return (mWatchProvider != null) ? mWatchProvider.GetWatch() : null;
            }
        }

        /// <summary>
        /// Only a ConnectingWatch selects the post-connect mode. Any other watch, or null, gives
        /// the pre-connect mode.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                return (Watch is ConnectingWatch) ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
            }
        }

        public HomeGuideCardQXSQ9(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;
            // The animation windows below are written as milliseconds divided by
            // PageShowAnimDuration, e.g. 400.0 / 1200 = 0.333 of the show animation.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300; // 0.3秒

            var theme = App.Model.AppTheme();

            // ニックネーム
            mWatchNameLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = "",
            };
            Elements.Add(new CardItemElement()
            {
                View = mWatchNameLabel,              
            });

            // 「時計機能の使用方法はこちら」ボタン
            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide"
            };
            // Removed again in DisposeItem, before the button reference is cleared.
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mShowGuideButton,
            });


            // 「つないでみよう」吹き出し
            mBalloonView = new DordarioBalloonView();
            Elements.Add(new CardItemElement()
            {
                View = mBalloonView,
            });

            mPopConnectPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_connect_animetarget", // 「つなぐ」の矢印
            };
            Elements.Add(new CardItemElement()
            {
                View = mPopConnectPointer,                
            });

            mPopDisconnectPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_dot_disconnect", // 「つなげない」の矢印
            };
            Elements.Add(new CardItemElement()
            {
                View = mPopDisconnectPointer,               
            });

            // Thin vertical line that links the pointer area to the balloon. Its HeightRequest of
            // 55 is treated as the full height in layout and in the grow animation.
            mPopLine = new BoxView()
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
                WidthRequest = 1.5,
                HeightRequest = 55,                
            };
            Elements.Add(new CardItemElement()
            {
                View = mPopLine,               
            });
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // On a page transition, the watch view switches mode at once. Otherwise every element
            // starts transparent, so that the transition animations can fade them in.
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

            string name = "";
            // The name comes from the nickname of a registered or connecting watch and falls back
            // to the short model name for any other watch type. With no watch it stays empty.
            if (Watch != null)
            {
                if (Watch is RegisteredWatch)
                {
                    var registered = (RegisteredWatch)Watch;
                    name = registered.NickName;
                }
                else if (Watch is ConnectingWatch)
                {
                    var connecting = (ConnectingWatch)Watch;
                    name = connecting.NickName;
                }
                else
                {
                    name = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = name;
            
            string title = "";
            string message = "";
            // Connecting watches get the short-press "cancel connection" hint, and all others get
            // the hold-to-connect hint.
            if (Watch is ConnectingWatch)
            {
                title = AppResources.shortpress;
                message = AppResources.to_cancel_the_connection_please_press_connect_button;
            }
            else
            {
                title = AppResources.hold_25_s;
                message = AppResources.to_connect_the_watch_press_and_hold_c2;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;
            // Called after both Title and Message are set, so the balloon measures the final
            // texts.
            mBalloonView.UpdateLayout();
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchViewWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchViewHeight = CardNavigation.WatchView.BODY_HEIGHT;
            double watchViewCenterX = parentWidth / 2;
            // The watch centre is placed at mid-width and 44% of the height, e.g. a 400x800 card
            // gives (200, 352). The WatchBounds rectangle is centred on that point.
            double watchViewCenterY = parentHeight * 0.44;
            WatchBounds = new Rectangle(watchViewCenterX - watchViewWidth / 2, watchViewCenterY - watchViewHeight / 2, watchViewWidth, watchViewHeight);         

            FindElement(mWatchNameLabel).Bounds = new Rectangle(
                0,
                DordarioViewConstants.STATUS_BAR_HEIGHT + 72,
                parentWidth,
                mWatchNameLabel.FontSize + 10);

            // A 260x78 balloon centred under the watch, with its top 116 below the centre. With
            // the example numbers that is x = 70, y = 468.
            var balloonRect = new Rectangle(watchViewCenterX - 130, watchViewCenterY + 116, 260, 78);
            FindElement(mBalloonView).Bounds = balloonRect;

            // The line's bottom meets the balloon's top, so it starts 55 above it, e.g. y = 468 -
            // 55 = 413, at x = centre + 101.5.
            var popLineRect = new Rectangle(
                watchViewCenterX + 100 + 1.5,
                balloonRect.Y - mPopLine.HeightRequest,
                mPopLine.WidthRequest,
                mPopLine.HeightRequest);
            FindElement(mPopLine).Bounds = popLineRect;

            // Both pointers start 85 above the balloon top, e.g. y = 383. The connect pointer's x
            // is a fixed 72 right of centre.
            var popConnectRect = new Rectangle(
                watchViewCenterX + 72,
                balloonRect.Y - 85,
                60,
                60);
            FindElement(mPopConnectPointer).Bounds = popConnectRect;


            // The x value subtracts the pointer's current rendered Width, so it depends on that
            // view already having been measured, unlike the fixed 60 width given in the bounds.
            var popDisconnectRect = new Rectangle(
                watchViewCenterX - mPopDisconnectPointer.Width + 100 + 7,
                balloonRect.Y - 85,
                60,
                75);
            FindElement(mPopDisconnectPointer).Bounds = popDisconnectRect;

            var is16_9 = (App.ScreenType == App.AppScreenType.ScreenType16_9);
            double showGuideButtonWidth = mShowGuideButton.Width;
            double showGuideButtonHeight = mShowGuideButton.Height;
            double showGuideButtonOrgX = (parentWidth - showGuideButtonWidth) / 2;
            // The button sits above the tab bar, with 40 of extra margin on 16:9 screens and 10 on
            // others, less the button's own OffsetBottom. Its width and height come from its
            // current rendered size.
            double showGuideButtonOrgY = parentHeight - CardNavigationControl.TAB_HEIGHT - ((is16_9) ? 40 : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(
                showGuideButtonOrgX,
                showGuideButtonOrgY,
                showGuideButtonWidth,
                showGuideButtonHeight);

        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            
            // Unsubscribed before the reference is cleared, so the handler no longer holds this
            // card through the button.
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


            if (willAppear)
            {
                var watchView = CardNavigation.WatchView;

                // The watch view fades into the current mode during the first third of the show
                // duration (0 to 400 ms of 1200).
                var animWatch = new CardAnimation(0, 400.0 / PageShowAnimDuration, (o) =>
                {
                    watchView.FadeDordarioMenuMode(CurrentWatchMode, o);
                });
                AddPageCardAnimation(animWatch);


                // Only one pointer is animated. The connect pointer fades over 0 to 800 ms when
                // the watch is not connecting, and the disconnect pointer over 500 to 900 ms when
                // it is.
                if (!(Watch is ConnectingWatch))
                {
                    var animConnect = new CardAnimation(0, 800.0 / PageShowAnimDuration, (o) =>
                    {
                        mPopConnectPointer.Opacity = o;
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animConnect);
                }
                else
                {
                    var animDisconnect = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (o) =>
                    {
                        mPopDisconnectPointer.Opacity = o;
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animDisconnect);
                }

                mWatchNameLabel.IsVisible = true;
                mShowGuideButton.IsVisible = true;

                var animNameAndButton = new CardAnimation(0, 400.0 / PageShowAnimDuration, (o) =>
                {
                    mWatchNameLabel.Opacity = o;
                    mShowGuideButton.Opacity = o;
                });
                AddPageCardAnimation(animNameAndButton);

                var animLine = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (o) =>
                {
                    mPopLine.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(animLine);

                // The line is first shrunk to 10% of its height (5.5 of 55). It then grows back to
                // full height between 500 and 900 ms with CubicOut, keeping its top Y fixed so
                // that it extends downward toward the balloon.
                var popLineBounds = FindElement(mPopLine).Bounds;
                var popLineOrgHeight = mPopLine.HeightRequest * 0.1;
                AbsoluteLayout.SetLayoutFlags(mPopLine, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mPopLine, new Rectangle(popLineBounds.X, popLineBounds.Y, mPopLine.WidthRequest, popLineOrgHeight));
                var animPopline = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (h) =>
                {
                    AbsoluteLayout.SetLayoutBounds(mPopLine, new Rectangle(popLineBounds.X, popLineBounds.Y, mPopLine.WidthRequest, h));
                }, popLineOrgHeight, mPopLine.HeightRequest, Easing.CubicOut);
                AddPageCardAnimation(animPopline);

                
                // The balloon appears last, between 800 and 1200 ms, after its line has finished
                // growing.
                var animBalloon = new CardAnimation(800.0 / PageShowAnimDuration, 1200.0 / PageShowAnimDuration, (o) =>
                {
                    mBalloonView.Opacity = o;
                }, 0, 1, Easing.Linear);
                AddPageCardAnimation(animBalloon);


            }
            else
            {
                // Opacities are captured when hiding starts. Math.Min stops any element from
                // becoming brighter than it already was, e.g. an invisible pointer at 0 stays at 0
                // while o runs from 1 to 0.
                var balloonOpacity    = mBalloonView.Opacity;
                var connectOpacity    = mPopConnectPointer.Opacity;
                var disconnectOpacity = mPopDisconnectPointer.Opacity;
                var lineOpacity       = mPopLine.Opacity;

                var animHide = new CardAnimation(0, 1, (o) =>
                {
                    var balloonNewOpacity = Math.Min(balloonOpacity, o);
                    var connectNewOpacity = Math.Min(connectOpacity, o);
                    var disconnectNewOpacity = Math.Min(disconnectOpacity, o);
                    var lineNewOpacity = Math.Min(lineOpacity, o);

                    mBalloonView.Opacity = balloonNewOpacity;
                    mPopConnectPointer.Opacity = connectNewOpacity;
                    mPopDisconnectPointer.Opacity = disconnectNewOpacity;
                    mPopLine.Opacity = lineNewOpacity;
                    // The button and name label have no captured value and simply follow o down to
                    // 0.
                    mShowGuideButton.Opacity = o;
                    mWatchNameLabel.Opacity = o;
                }, 1, 0, Easing.Linear);
                AddPageCardAnimation(animHide);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Final values are set directly, whatever point the animations reached. Only the
                // pointer that matches the watch state is left visible.
                mShowGuideButton.IsVisible = true;
                mWatchNameLabel.IsVisible = true;
                mShowGuideButton.Opacity = 1;
                mWatchNameLabel.Opacity = 1;
                mBalloonView.Opacity = 1;
                mPopConnectPointer.Opacity = (Watch is ConnectingWatch)? 0 : 1;
                mPopDisconnectPointer.Opacity = (Watch is ConnectingWatch) ? 1 : 0;
                mPopLine.Opacity = 1;

                // Restores the line to its full 55 height, undoing the shortened start bounds set
                // for the grow animation.
                var popLineBounds = FindElement(mPopLine).Bounds;
                AbsoluteLayout.SetLayoutFlags(mPopLine, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mPopLine, new Rectangle(
                    popLineBounds.X, popLineBounds.Y,
                    mPopLine.WidthRequest, mPopLine.HeightRequest));

                var watchView = CardNavigation.WatchView;
                watchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                // Hiding leaves every element fully transparent, which matches the starting state
                // that OnAppearingStarted sets without a page transition.
                mBalloonView.Opacity = 0;
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
                mPopLine.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mWatchNameLabel.Opacity = 0;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // The guide category page is built for the watch as it is at click time, which may be
            // null.
            var nextPage = GuideCategoryPage.Create(Watch);
            Owner.Navigation.Push(nextPage);
        }

        /// <summary>
        /// Static readonly, so it is already set when the constructor uses it for the name label,
        /// even though it is declared last.
        /// </summary>
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;
    }
}
