/*
 * Builds the home-screen guide card for one watch. It has a name label, a button that opens the
 * guide pages, and a balloon with a pointer image and a line image placed around the watch drawn
 * by CardNavigation.WatchView. Whether the current watch is a ConnectingWatch decides the balloon
 * text, whether the pointer shows and which WatchView menu mode is used. OnAppearingStarted fills
 * in the texts and hides the views outside page transitions. LayoutContents positions everything
 * relative to the watch body, InitTransitionAnimations schedules the fades, and
 * OnTransitionAnimationFinished forces their end state.
 */
using System;
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class HomeGuideCardQXGX7 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR    = Color.White;//この画面固有の色指定

        private readonly GarrezoAppPage Owner;

        private readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// The provider is asked again on every access, and a null provider yields a null watch.
        /// </summary>
        private IWatch Watch => mWatchProvider?.GetWatch();
        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopPointer;
        private DordarioAnimatableImage mPopLine;

        public HomeGuideCardQXGX7(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;

            var theme = App.Model.AppTheme();

            // PageShowAnimDuration is the length that InitTransitionAnimations divides its
            // millisecond offsets by to get animation fractions.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            mWatchNameLabel = new DordarioLabel()
            {
                AutomationId      = "ATLabel_Nickname",
                Text            = "",
                TextColor       = WATCH_NAME_TEXT_COLOR,
                FontSize        = 14,
                HorizontalTextAlignment = TextAlignment.Center,
            };
            Elements.Add(new CardItemElement() { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide"
            };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement() { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView();
            Elements.Add(new CardItemElement() { View = mBalloonView });

            mPopPointer = new DordarioImage
            {
                Source = ImageSource.FromFile("cmn_figure_attention_connect_animetarget"),
            };
            Elements.Add(new CardItemElement() { View = mPopPointer });

            // The line image's displaying size is read by LayoutContents to stack it directly on
            // top of the balloon.
            mPopLine = new DordarioAnimatableImage(60, 75)
            {
                Source = "cmn_figure_attention_disconnect",
            };
            Elements.Add(new CardItemElement() { View = mPopLine });
        }

        // 親が表示された時
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // During a page transition the watch view switches mode right away. Otherwise every
            // view is hidden so the fades in InitTransitionAnimations start from zero.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }else
            {
                mBalloonView.Opacity = 0;
                mPopPointer.Opacity = 0;
                mPopLine.Opacity = 0;

                // The button and label are also made invisible, and InitTransitionAnimations turns
                // them visible again before fading them in.
                mShowGuideButton.IsVisible = false;
                mShowGuideButton.Opacity = 0;

                mWatchNameLabel.IsVisible = false;
                mWatchNameLabel.Opacity = 0;
            }

            // The pointer only applies to a watch that is not connecting. The same test decides
            // its final opacity in OnTransitionAnimationFinished.
            mPopPointer.IsVisible = !(Watch is ConnectingWatch);

            //------------------------------------------
            // watch name
            //------------------------------------------
            string nicknameText = "";
            // Registered and connecting watches show their nickname, other watches their short
            // model name, and no watch an empty label.
            if (Watch != null)
            {
                if (Watch is RegisteredWatch)
                {
                    var registeredWatch = (RegisteredWatch)Watch;
                    nicknameText = registeredWatch.NickName;
                }
                else if (Watch is ConnectingWatch)
                {
                    var connectingWatch = (ConnectingWatch)Watch;
                    nicknameText = connectingWatch.NickName;
                }
                else
                {
                    nicknameText = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = nicknameText;

            //------------------------------------------
            // message
            //------------------------------------------
            string title, message;
            // A connecting watch gets the text about cancelling the connection. Any other watch,
            // including none, gets the text about connecting.
            if (Watch is ConnectingWatch)
            {
                title = AppResources.shortpress;
                message = AppResources.to_cancel_the_connection_please_press_connect_button;
            }
            else
            {
                title = AppResources.hold_25_s;
                message = AppResources.to_connect_please_push_this_button_on_the_watch;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;
            // The balloon is updated after Title and Message are set, so it lays out with the new
            // text.
            mBalloonView.UpdateLayout();
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            DORDARIO_Lib.Log.Debug("", "HomeGuideCardQXGX7.LayoutContents({0}, {1})", parentWidth, parentHeight);

            //------------------------------------------
            // Watch
            //------------------------------------------
            double watchWidth  = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch body is centered horizontally and at 44% of the height. For example, a
            // height of 600 puts its center at y 264.
            double watchX = parentWidth / 2;
            double watchY = parentHeight * 0.44;
            WatchBounds = new Rectangle(
                watchX - (watchWidth / 2),
                watchY - (watchHeight / 2),
                watchWidth,
                watchHeight);

            //------------------------------------------
            // watch name
            //------------------------------------------
            var nPosition = new Rectangle(
            0,
            DordarioViewConstants.STATUS_BAR_HEIGHT + 72,
            parentWidth,
            mWatchNameLabel.FontSize + 10);

            // The name row sits 72 below the status bar and is as tall as the font plus 10, which
            // is 24 at size 14.
            FindElement(mWatchNameLabel).Bounds = nPosition;

            //------------------------------------------
            // sub message & button
            //------------------------------------------
            bool isRetinaDisplay = App.ScreenType == App.AppScreenType.ScreenType16_9;
            var buttonWidth  = mShowGuideButton.Width;
            var buttonHeight = mShowGuideButton.Height;
            var buttonX = (parentWidth - buttonWidth) / 2;
            // The button's Y is taken from the bottom: the tab bar, then a margin of 40 on 16:9
            // screens or 10 otherwise, then the button's OffsetBottom.
            var buttonY = parentHeight  - CardNavigationControl.TAB_HEIGHT - (isRetinaDisplay ? 40 : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonY, buttonWidth, buttonHeight);
			
			//------------------------------------------
            // balloon
            //------------------------------------------
            var balloonBound = new Rectangle(
            watchX - 130,
            watchY + 116 - 12,
            260,
            78
			);

            // The 260 by 78 balloon is centered on the watch (x = watchX - 130) with its top 104
            // below the watch center. With watchY at 264, the top is at 368.
            FindElement(mBalloonView).Bounds = balloonBound;

            //------------------------------------------
            // app_2_anim
            //------------------------------------------
            var popLineBound = new Rectangle(
            balloonBound.X + 8,
            balloonBound.Y - mPopLine.DisplayingHeight,
            mPopLine.DisplayingWidth,
            mPopLine.DisplayingHeight
            );
            // The line image sits 8 in from the balloon's left edge, with its bottom touching the
            // balloon's top.
            FindElement(mPopLine).Bounds = popLineBound;

            // The 60 by 60 pointer shares the line image's top-left corner.
            FindElement(mPopPointer).Bounds = new Rectangle(
            popLineBound.X,
            popLineBound.Y,
            60,
            60);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;

            // The Clicked handler is detached before the button reference is dropped, so the
            // button no longer refers back to this card.
            mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
            mShowGuideButton = null;

            mBalloonView = null;
            mPopPointer = null;
            mPopLine = null;

            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The hide branch fades every view in this array, including the pointer.
            View[] views = { mWatchNameLabel, mShowGuideButton, mPopPointer, mPopLine, mBalloonView };

            if (willAppear)
            {
                foreach (View v in views)
                {
                    v.Opacity = 0;
                }

                WatchView watchView = CardNavigation.WatchView;
                watchView.Prepare4Transition(CurrentWatchMode);
                // Start and end are millisecond offsets divided by PageShowAnimDuration. For
                // example, 800.0 / 1200 gives about 0.667, so this fade takes the first two thirds
                // of the show.
                CardAnimation wesCardAnim = new CardAnimation(0, 800.0d / PageShowAnimDuration,
                o => watchView.FadeDordarioMenuMode(CurrentWatchMode, o),
                 0, 1, Easing.Linear);
                AddPageCardAnimation(wesCardAnim);

                if (!(Watch is ConnectingWatch))
                {
                    // The pointer fades in while its scale eases from 0.9 to 1, but only for a
                    // watch that is not connecting.
                    CardAnimation cardAnim = new CardAnimation(0, 800.0d / PageShowAnimDuration,
                    o =>
                    {
                        mPopPointer.Opacity = o;
                        mPopPointer.Scale = 0.9 + 0.1 * Easing.CubicOut.Ease(o);
                    },
                        0, 1, Easing.Linear);
                    AddPageCardAnimation(cardAnim);
                }

                mWatchNameLabel.IsVisible = true;
                mShowGuideButton.IsVisible = true;
                // The label and button must be visible before their opacity fade, since
                // OnAppearingStarted may have hidden them.
                CardAnimation wesCardAnim2 = new CardAnimation(0, 400.0d / PageShowAnimDuration,
                o =>
                {
                    mWatchNameLabel.Opacity = o;
                    mShowGuideButton.Opacity = o;
                },
                 0, 1, Easing.Linear);
                AddPageCardAnimation(wesCardAnim2);

                CardAnimation invisibleCardAnim = new CardAnimation(500.0d / PageShowAnimDuration, 900.0d / PageShowAnimDuration,
                o=>{
                    mPopLine.Opacity = o;
                },
                0, 1,Easing.Linear);
                AddPageCardAnimation(invisibleCardAnim);

                // The line image starts clipped to its top 10%, 7.5 for a height of 75. Its clip
                // then grows to full height between 500 and 900 ms, alongside its fade.
                double t = mPopLine.Height * 0.1;
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, t);
                CardAnimation visibleCardAnim = new CardAnimation(500.0d / PageShowAnimDuration, 900.0d / PageShowAnimDuration,
                 o => mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, o),
                 t, mPopLine.Height, Easing.CubicOut);
                AddPageCardAnimation(visibleCardAnim);

                // The balloon fades in last, over the final third of the show.
                CardAnimation balloonCardAnim = new CardAnimation(800.0d / PageShowAnimDuration, 1200.0d / PageShowAnimDuration,
                o => mBalloonView.Opacity = o,
                0, 1, Easing.Linear);
                AddPageCardAnimation(balloonCardAnim);
            }
            else
            {
                // The value runs from 1 to 0, and each view keeps the lower of its current opacity
                // and that value. Views that are already dimmer never brighten while fading out.
                CardAnimation cardAnim = new CardAnimation(0, 1,
                o => { foreach (View v in views) v.Opacity = Math.Min(v.Opacity, o); },
                    1, 0, Easing.Linear);
                AddPageCardAnimation(cardAnim);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            // The pointer is left out because its final opacity depends on the watch type.
            View[] views = { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView };

            if (willAppear)
            {
                foreach (View v in views)
                {
                    v.Opacity = 1;
                }
                // The end state is applied directly so it is correct even if the scheduled
                // animations did not fully finish. This includes the full clip on the line image.
                mPopPointer.Opacity = Watch is ConnectingWatch ? 0 : 1;
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (View v in views)
                {
                    v.Opacity = 0;
                }
                mPopPointer.Opacity = 0;
            }
        }

        // 「使い方を見る」ボタン
        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // The current watch is passed to GuideCategoryPage.Create, and the result is pushed
            // onto the owner's navigation.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch), true);
        }

        /// <summary>
        /// A connecting watch maps to the postconnect mode. Every other case, including no watch,
        /// maps to preconnect.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                if (Watch is ConnectingWatch)
                {
                    return WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect;
                }
                else
                {
                    return WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
                }
            }
        }
    }
}
