/*
 * Home card for one watch that shows its name, a balloon telling the user which watch button to
 * press, two pointer images and a connecting line, plus a button that opens the guide. The texts,
 * the active pointer and the watch view mode depend on whether the provided watch is a
 * ConnectingWatch. The constructor builds the elements once, OnAppearingStarted fills their texts
 * and LayoutContents places them relative to the parent size. InitTransitionAnimations schedules
 * staged fades as fractions of PageShowAnimDuration, and OnTransitionAnimationFinished then sets
 * the final opacity directly. DisposeItem detaches the button handler and drops the references.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    class HomeGuideCardQXTF7 : CardItem
    {
        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;

        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer;
        private DordarioImage mPopDisconnectPointer;
        private DordarioAnimatableImage mPopLine;

        /// <summary>
        /// Asks the provider on every read, so later checks can see a different watch; it is null
        /// when no provider was given.
        /// </summary>
        private IWatch Watch
        {
            get
            {
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Any watch that is not a ConnectingWatch, including null, selects the pre-connect mode.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode
        {
            get { return Watch is ConnectingWatch ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect; }
        }

        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        public HomeGuideCardQXTF7(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            TabTitle = AppResources.guide_a;
            DordarioTheme theme = App.Model.AppTheme();
            // PageShowAnimDuration is the divisor for every appear-animation window in
            // InitTransitionAnimations, so changing it rescales all of those fractions.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            mWatchNameLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                Text = "",
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center
            };
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide) { AutomationId = "ATButton_Guide" };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView();
            Elements.Add(new CardItemElement { View = mBalloonView });

            mPopConnectPointer = new DordarioImage { Source = "cmn_figure_attention_connect_animetarget" };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });

            mPopDisconnectPointer = new DordarioImage { Source = "cmn_st_figure_attention_disconnect" };
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

            // Filled with the theme's balloon title color and used as the line between the pointer
            // and the balloon; its visible height is animated through ClippingRect.
            mPopLine = new DordarioAnimatableImage(1, 116)
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement { View = mPopLine });
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);
            // The watch view mode is switched here only for page transitions.
            if (isPageTransition) { CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode); }
            string name = "";
            // The type checks run in order: RegisteredWatch nickname first, then ConnectingWatch
            // nickname, otherwise the short model name; with no watch the label is empty.
            if (Watch != null)
            {
                if (Watch is RegisteredWatch)
                {
                    name = ((RegisteredWatch)Watch).NickName;
                }
                else if (Watch is ConnectingWatch)
                {
                    name = ((ConnectingWatch)Watch).NickName;
                }
                else
                {
                    name = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = name;
            string title, message, alternative;
			// The alternative message is null in both branches.
			if (Watch is ConnectingWatch)
			{
				title = AppResources.shortpress;
				message = AppResources.to_cancel_the_connection_please_press_connect_button;
				alternative = null;
			}
            else
            {
                title = AppResources.hold_3_s;
                message = AppResources.to_connect_please_push_this_button_on_the_watch;
                alternative = null;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;
            mBalloonView.AlternativeMessage = alternative;
            // Runs after all three texts are set, so the layout reflects the new content.
            mBalloonView.UpdateLayout();
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            // The balloon animation is stopped before the base handling;
            // OnTransitionAnimationFinished restarts it on the next appear.
            mBalloonView.StopAnimation();
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            double bodyCenterX = parentWidth / 2;
            // The watch body is centered horizontally and vertically at 44% of the height: a
            // 700-high parent gives a center Y of 308.
            double bodyCenterY = parentHeight * 0.44;
            WatchBounds = new Rectangle(bodyCenterX - watchWidth / 2, bodyCenterY - watchHeight / 2,
                watchWidth, watchHeight);
            // Spans the full width; the height is the font size plus 10, so 24 for the size 14 set
            // in the constructor.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(0, 72 + DordarioViewConstants.STATUS_BAR_HEIGHT, parentWidth, mWatchNameLabel.FontSize + 10);

            // A 260-wide balloon centered on the body, starting 116 below the body center.
            var balloonBounds = new Rectangle(bodyCenterX - 130, bodyCenterY + 116, 260, 78);
            FindElement(mBalloonView).Bounds = balloonBounds;

            // The line starts 50 below the body center and is 66 high, so it ends at 116, where
            // the balloon's top edge is.
            var lineBounds = new Rectangle(bodyCenterX - 101,
            bodyCenterY + 50, mPopLine.DisplayingWidth, 66);
            FindElement(mPopLine).Bounds = lineBounds;

            // The two pointer rectangles share a horizontal center: -127 + 53/2 and -130.5 + 60/2
            // both give -100.5 from the body center.
            double disconnectPointerWidth = 53;
            var pointerBounds = new Rectangle(bodyCenterX - 127,
            bodyCenterY + 22,
            disconnectPointerWidth, disconnectPointerWidth);
            FindElement(mPopDisconnectPointer).Bounds = pointerBounds;

			pointerBounds = new Rectangle(bodyCenterX - 130.5, bodyCenterY + 20, 60, 60);
            FindElement(mPopConnectPointer).Bounds = pointerBounds;

            bool isWideScreen = App.ScreenType == App.AppScreenType.ScreenType16_9;

            // Uses the button's current measured size, so the button is centered only once that
            // size is known.
            double usageWidth = mShowGuideButton.Width;
            double usageHeight = mShowGuideButton.Height;
            double usageX = (parentWidth - usageWidth) / 2;
            // The button sits above the tab bar, 40 higher on 16:9 screens and 10 on others, minus
            // the button's own OffsetBottom.
            double usageY = parentHeight - CardNavigationControl.TAB_HEIGHT - (isWideScreen ? 40 : 10)
                - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(usageX, usageY,
                usageWidth, usageHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // The handler is detached before the reference is dropped, so the button no longer
            // calls into this card.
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

            View[] views =
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopDisconnectPointer,
                mPopConnectPointer,
                mPopLine,
                mBalloonView
            };

            // Every view starts transparent, including both pointers; only the pointer matching
            // the watch state is faded in below, so the other stays hidden.
            if (willAppear)
            {
                foreach (var v in views)
                {
                    v.Opacity = 0;
                }

                WatchView watchView = CardNavigation.WatchView;
                watchView.Prepare4Transition(CurrentWatchMode);
                // Start and end are fractions of PageShowAnimDuration: 400 / 1200 runs this fade
                // over the first third.
                var watchFadeAnim = new CardAnimation(0, 400.0 / PageShowAnimDuration, (o) => { watchView.FadeDordarioMenuMode(CurrentWatchMode, o); }, 0, 1);
                AddPageCardAnimation(watchFadeAnim);

                //PointerAnim
                if (!(Watch is ConnectingWatch))
                {
                    var pointerAnim = new CardAnimation(0, 800.0 / PageShowAnimDuration, (o) => { mPopConnectPointer.Opacity = o; }, 0, 1);
                    AddPageCardAnimation(pointerAnim);
                }
                else
                {
                    // While connecting, the disconnect pointer fades in from 500/1200 to 900/1200
                    // (about 0.42 to 0.75), the same window as the line.
                    var pointerAnim = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (o) => { mPopDisconnectPointer.Opacity = o; }, 0, 1);
                    AddPageCardAnimation(pointerAnim);
                }

                mWatchNameLabel.IsVisible = mShowGuideButton.IsVisible = true;
                // The completion callback sets opacity to exactly 1 in case the last step stops
                // short.
                var itemsFadeIn = new CardAnimation(0, 400.0 / PageShowAnimDuration, (o) => { mWatchNameLabel.Opacity = mShowGuideButton.Opacity = o; }, 0, 1, Easing.Linear, null, () => { mWatchNameLabel.Opacity = mShowGuideButton.Opacity = 1; });
                AddPageCardAnimation(itemsFadeIn);

                var lineOpaAnim = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (o) => { mPopLine.Opacity = o; }, 0, 1, Easing.Linear, null, () => { mPopLine.Opacity = 1; });
                AddPageCardAnimation(lineOpaAnim);

                // The line is first clipped to a tenth of its height and then unclipped with
                // CubicOut to full height over the same window as its fade, so it appears to grow
                // downward toward the balloon.
                double oneTenth = mPopLine.Height * 0.1;
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, oneTenth);
                var balloonLineMove = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (h) => { mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, h); }, oneTenth, mPopLine.Height, Easing.CubicOut, null, () => { mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height); });
                AddPageCardAnimation(balloonLineMove);

                // The balloon fades in last, from 800/1200 to 1200/1200, after the line has
                // finished.
                var balloonDetailFadeIn = new CardAnimation(800.0 / PageShowAnimDuration, 1200.0 / PageShowAnimDuration, (o) => { mBalloonView.Opacity = o; }, 0, 1, Easing.Linear, null, () => { mBalloonView.Opacity = 1; });
                AddPageCardAnimation(balloonDetailFadeIn);
            }
            else
            {
                // Math.Min only ever lowers opacity, so views already dimmer than the fade value
                // are not brightened during the fade-out.
                var transitionFadeAnim = new CardAnimation(0, 1, (o) => { foreach (var v in views) { v.Opacity = Math.Min(v.Opacity, o); } }, 1, 0);
                AddPageCardAnimation(transitionFadeAnim);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            View[] views =
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopLine,
                mBalloonView
            };

			// Only the pointer for the current watch state is updated; the other keeps the opacity
			// the animations left it with.
			var pointer = Watch is ConnectingWatch ? (View)mPopDisconnectPointer : mPopConnectPointer;
            if (willAppear)
            {
                foreach (var v in views)
                {
                    // Sets the final values directly, so the end state holds even if the
                    // animations did not finish.
                    v.Opacity = 1;
                }
				pointer.Opacity = 1;
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);
                mBalloonView.StartAnimationIfNecessary();

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (var v in views)
                {
                    v.Opacity = 0;
                }
				pointer.Opacity = 0;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Passes the current Watch, which may be null when there is no provider.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch), true, null, null, false);
        }
    }
}
