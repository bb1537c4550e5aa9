/*
 * Shows a home-screen guide card with the watch's name, a connect-instruction balloon with pointer
 * images and a growing line, and a button that opens the guide category page. Whether the provided
 * watch is a ConnectingWatch decides the watch view mode, the balloon text and which of the two
 * pointers is shown. OnAppearingStarted fills in text and may hide everything, and LayoutContents
 * places elements around a point centred horizontally at 44% of the height.
 * InitTransitionAnimations queues fades timed against PageShowAnimDuration, and
 * OnTransitionAnimationFinished then pins each element's final opacity. Watch is re-read from the
 * provider on every access, so these steps may each see a different watch.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class HomeGuideCardQXSH5 : CardItem
    {
        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Nothing is cached: each read asks the provider again, and the value is null when the
        /// provider itself is null.
        /// </summary>
        private IWatch Watch { get { return mWatchProvider?.GetWatch();  } }

        private DordarioLabel mWatchNameLabel = null;
        private DordarioBalloonView mBalloonView = null;
        private DordarioImage mPopConnectPointer = null;// popup pointer when connected
        private DordarioImage mPopDisconnectPointer = null;// popup pointer when not connected
        private DordarioAnimatableImage mPopAnimateLine = null;
        private HomeGuideUsageButton mShowGuideButton = null;
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        private WatchView.WatchMode CurrentWatchMode
        {
            // Only a ConnectingWatch selects the post-connect mode; a registered watch, any other
            // type or null all select pre-connect.
            get {
                return (Watch is ConnectingWatch) ? 
                    WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect :
                    WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
            }
        }

        public HomeGuideCardQXSH5(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            this.Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;
            // set animation timing
            SwipeAnimDuration = 600;
            // PageShowAnimDuration is the denominator that turns the millisecond offsets in
            // InitTransitionAnimations into 0–1 fractions, e.g. 400/1200 ≈ 0.33; the balloon
            // window ends at 1200/1200 = 1, so a shorter duration would push that window past 1.
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            var theme = App.Model.AppTheme();

            // Watch name
            mWatchNameLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = ""
            };
            // Each view is wrapped in a CardItemElement; LayoutContents finds the wrapper again
            // through FindElement to set its Bounds.
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            // Guide button
            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide"
            };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton  });

            // Balloon view
            mBalloonView = new DordarioBalloonView()
            {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1",
            };
            Elements.Add(new CardItemElement { View = mBalloonView });

            // Connect pointer
            mPopConnectPointer = new DordarioImage() { Source = "cmn_figure_attention_connect_animetarget" };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });

            // Disconnect pointer
            mPopDisconnectPointer = new DordarioImage() { Source = "cmn_figure_attention_dot_disconnect" };
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

            // Layout and the clipping animation read this image's size back through
            // DisplayingWidth and DisplayingHeight, not from these arguments.
            mPopAnimateLine = new DordarioAnimatableImage(1, 116)
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement { View = mPopAnimateLine });            
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // On a page transition the balloon animation starts and the watch view changes mode at
            // once; otherwise all six views drop to opacity 0 and stay hidden until a transition
            // animation or OnTransitionAnimationFinished raises them.
            if(isPageTransition) {
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode( this.CurrentWatchMode );
            } else {
                mWatchNameLabel.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mBalloonView.Opacity = 0;
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
                mPopAnimateLine.Opacity = 0;
            }

            // Update watch nickname...
            string name = "";
            // A registered or connecting watch shows its NickName, any other watch type shows the
            // short model name, and a null watch leaves the label empty.
            if(Watch != null) {
                if( Watch is RegisteredWatch) {
                    name = ((RegisteredWatch)Watch).NickName;
                }else if(Watch is ConnectingWatch) {
                    name = ((ConnectingWatch)Watch).NickName;
                } else {
                    name = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = name;

            // Update balloon view
            string title, message, alternativeMessage;
            // A connecting watch gets the short-press text and no alternative message; any other
            // case, null included, gets the hold text plus the stopwatch/timer note. UpdateLayout
            // runs only after all three properties are set.
            if( Watch is ConnectingWatch ) {
                title = AppResources.shortpress;
                message = AppResources.to_cancel_the_connection_please_press_connect_button;
                alternativeMessage = null;
            } else {
                title = AppResources.hold_15_s;
                message = AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
                alternativeMessage = AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;
            mBalloonView.AlternativeMessage = alternativeMessage;
            mBalloonView.UpdateLayout();
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            mBalloonView.StopAnimation();
            base.OnDisappearingStarted(isPageTransition);
        }
        
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchViewWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchViewHeight = CardNavigation.WatchView.BODY_HEIGHT;

            // For a 375x667 parent, rx = 187.5 and ry = 293.48; WatchBounds is the watch body
            // rectangle centred on that point.
            double rx = parentWidth / 2.0;
            double ry = parentHeight * 0.44;

            // set global watch's rect.
            WatchBounds = new Rectangle(
                rx - watchViewWidth / 2.0, ry - watchViewHeight / 2.0,
                watchViewWidth, watchViewHeight);

            // Watch name View
            FindElement(mWatchNameLabel).Bounds = new Rectangle(
                0, BraroVex.DordarioViewConstants.STATUS_BAR_HEIGHT + 72,
                parentWidth, mWatchNameLabel.FontSize + 10);

            double balloonWidth = 260;
            double balloonHeight = 78;

            // Balloon view
            Rectangle balloonBounds = new Rectangle(rx - balloonWidth / 2.0, ry + 116, balloonWidth, balloonHeight);
            // The 260x78 balloon is centred on rx and starts 116 below ry; with rx = 187.5 its X
            // is 57.5.
            FindElement(mBalloonView).Bounds = balloonBounds;

            // Animate line
            Rectangle animateLineBounds = new Rectangle(balloonBounds.X + 6.5, 
                ry, 
                mPopAnimateLine.DisplayingWidth, mPopAnimateLine.DisplayingHeight);
            // The line starts 6.5 right of the balloon's left edge, at the watch centre height ry.
            FindElement(mPopAnimateLine).Bounds = animateLineBounds;

            // Pointer disconnect
            Rectangle disconnectPointerBounds = new Rectangle(balloonBounds.X - 23 - 25, balloonBounds.Y - 75 - 71, 60, 75);
            // Both pointers sit 146 (75 + 71) above the balloon top; the disconnect pointer is 25
            // further left than the connect pointer and 75 tall instead of 60.
            FindElement(mPopDisconnectPointer).Bounds = disconnectPointerBounds;
            
            // Pointer connect
            Rectangle connectPointerBounds = new Rectangle(balloonBounds.X - 23, balloonBounds.Y - 75 - 71, 60, 60);
            FindElement(mPopConnectPointer).Bounds = connectPointerBounds;

            // Only non-4:3 screens use the proportional lift below; 4:3 screens use a fixed 10.
            bool not43 = (App.ScreenType != App.AppScreenType.ScreenType4_3);

            // View guide button
            var showGuideButtonMetric = mShowGuideButton;

            double buttonWidth = showGuideButtonMetric.WidthRequest;
            double buttonHeight = showGuideButtonMetric.HeightRequest;
            double buttonX = (parentWidth - buttonWidth) / 2.0;
            // Lift is 8% of the content area left after the status bar and tab; e.g. height 600,
            // status bar 20, tab 50 gives 42.4.
            double adjust = 0.08 * ( App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT );
            // The button sits above the tab, lifted by that margin and by the button's own
            // OffsetBottom.
            double buttonY = parentHeight - CardNavigationControl.TAB_HEIGHT - (not43 ? adjust : 10) - showGuideButtonMetric.OffsetBottom;

            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonY, buttonWidth, buttonHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // Unsubscribing before nulling the field removes the button's reference back to this
            // card's handler.
            mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
            mShowGuideButton = null;
            mBalloonView = null;
            mPopConnectPointer = null;
            mPopDisconnectPointer = null;
            mPopAnimateLine = null;
            base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool aWillAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(aWillAppear, aAnimate);
            
            // Appearing windows, in milliseconds of the show duration: watch fade 0–400, name and
            // button 0–400, pointer 0–800 or 500–900, line fade and reveal 500–900, balloon
            // 800–1200.
            if (aWillAppear)
            {
                WatchView watchView = CardNavigation.WatchView;
                watchView.Prepare4Transition(this.CurrentWatchMode);

                // Watch image fade-in
                {
                    CardAnimation animation = new CardAnimation(0, 400.0 / PageShowAnimDuration, (double progress) => {
                        watchView.FadeDordarioMenuMode(this.CurrentWatchMode, progress);// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                }

                // Indicator pointer
                if( this.Watch is ConnectingWatch ) 
                {
                    // A connecting watch fades in the disconnect pointer at 500–900 ms; any other
                    // case fades in the connect pointer at 0–800 ms, matching the pointer choice
                    // in OnTransitionAnimationFinished.
                    CardAnimation animation = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (double progress) => {
                        mPopDisconnectPointer.Opacity = progress;// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                } 
                else
                {
                    CardAnimation animation = new CardAnimation(0.0 / PageShowAnimDuration, 800.0 / PageShowAnimDuration, (double progress) => {
                        mPopConnectPointer.Opacity = progress;// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                } 

                //  WatchName, View Guide button
                {
                    CardAnimation animation = new CardAnimation(0.0 / PageShowAnimDuration, 400.0 / PageShowAnimDuration, (double progress) => {
                        mWatchNameLabel.Opacity = progress;// Fade in
                        mShowGuideButton.Opacity = progress;// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                }

                // Animate line
                {
                    CardAnimation animation = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (double progress) => {
                        mPopAnimateLine.Opacity = progress;// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                }

                // animate "Animate line"
                {
                    double height = mPopAnimateLine.DisplayingHeight;
                    // The clip height is set to 0 before the animation runs so the line stays
                    // hidden until its window starts; it then grows to full DisplayingHeight with
                    // CubicOut easing.
                    mPopAnimateLine.ClippingRect = new Rectangle(0, 0, mPopAnimateLine.DisplayingWidth, 0);
                    CardAnimation animation = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (double progress) => {
                        mPopAnimateLine.ClippingRect = new Rectangle(0, 0, mPopAnimateLine.DisplayingWidth, progress);                        
                    }, 0, height, Easing.CubicOut);
                    AddPageCardAnimation(animation);
                }

                // Balloon view
                {
                    CardAnimation animation = new CardAnimation(800.0 / PageShowAnimDuration, 1200.0 / PageShowAnimDuration, (double progress) => {
                        mBalloonView.Opacity = progress;// Fade in
                    }, 0, 1, Easing.Linear);
                    AddPageCardAnimation(animation);
                }
            } 
            else
            {
                // background fade-out animation
                {
                    // Opacities are captured before fading out so Math.Min never raises a partly
                    // shown element; a balloon at 0.3 stays at 0.3 until progress falls below it.
                    var balloonOpacity = mBalloonView.Opacity;
                    var connectOpacity = mPopConnectPointer.Opacity;
                    var disconnectOpacity = mPopDisconnectPointer.Opacity;
                    var animateLineOpacity = mPopAnimateLine.Opacity;

                    // The window spans the whole hide duration, and the name label and button
                    // follow progress straight from 1 to 0.
                    CardAnimation animation = new CardAnimation(0, 1, (double progress) => {
                        // Fade out
                        mWatchNameLabel.Opacity = progress;
                        mShowGuideButton.Opacity = progress;
                        mBalloonView.Opacity = Math.Min(balloonOpacity, progress);
                        mPopConnectPointer.Opacity = Math.Min(connectOpacity, progress);
                        mPopDisconnectPointer.Opacity = Math.Min(disconnectOpacity, progress);
                        mPopAnimateLine.Opacity = Math.Min(animateLineOpacity, progress);
                    }, 1, 0, Easing.Linear);
                    AddPageCardAnimation(animation);
                }
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            // Final states are pinned however far the animations ran: all visible with one pointer
            // chosen by connection state, the clip reset to full size, the balloon animation
            // started and the watch mode set; on hide, all six go to 0.
            if(willAppear )
            {
                mWatchNameLabel.Opacity = 1;
                mShowGuideButton.Opacity = 1;
                mBalloonView.Opacity = 1;
                mPopConnectPointer.Opacity = this.Watch is ConnectingWatch ? 0 : 1;
                mPopDisconnectPointer.Opacity = this.Watch is ConnectingWatch ? 1 : 0;
                mPopAnimateLine.Opacity = 1;
                mPopAnimateLine.ClippingRect = new Rectangle(0, 0, mPopAnimateLine.DisplayingWidth, mPopAnimateLine.DisplayingHeight);
                mBalloonView.StartAnimationIfNecessary();

                CardNavigation.WatchView.ChangeDordarioMenuMode(this.CurrentWatchMode);
            }
            else
            {
                mWatchNameLabel.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mBalloonView.Opacity = 0;
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
                mPopAnimateLine.Opacity = 0;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // The page is built from Watch as read at click time.
            Owner.Navigation.Push(
                GuideCategoryPage.Create(Watch), true);
        }
    }
}
