/*
 * Drives a home-screen card for the QXSL9 watch: a name label, a guide button, a hint balloon with
 * a connecting line, and two pointer images, all laid out around the watch view reached through
 * CardNavigation. Whether the provider's watch is a ConnectingWatch selects the watch mode, the
 * balloon text and which pointer appears. LayoutContents sets the geometry, and
 * InitTransitionAnimations schedules fades as fractions of PageShowAnimDuration.
 * OnTransitionAnimationFinished then snaps each item to its final state. DisposeItem detaches the
 * button handler and drops the views.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static DORDARIO_Lib.WatchConstants;
using static BraroVex.DordarioViewConstants;

namespace ObvaLix
{
    internal class HomeGuideCardQXSL9 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;

        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer, mPopDisconnectPointer;
        private DordarioAnimatableImage mPopLine;


        /// <summary>
        /// Calls the provider on every access and yields null when the provider is null, so each
        /// use reads the watch state afresh.
        /// </summary>
        private IWatch Watch => mWatchProvider?.GetWatch();
        /// <summary>
        /// Only a ConnectingWatch selects the post-connect mode; any other value, null included,
        /// selects pre-connect.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode =>
            (Watch is ConnectingWatch) ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect
                                       : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;

        public HomeGuideCardQXSL9(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;

            // These are durations in ms; PageShowAnimDuration is the denominator of every
            // appearing animation window.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            DordarioTheme theme = App.Model.AppTheme();

            // Each view is wrapped in a CardItemElement so that LayoutContents can find it again
            // through FindElement.
            mWatchNameLabel = new DordarioLabel(){
                 AutomationId = "ATLabel_Nickname", 
                 HorizontalTextAlignment = TextAlignment.Center,
                 TextColor = WATCH_NAME_TEXT_COLOR,
                 FontSize = 14,
                 Text = "",
            };
            Elements.Add(new CardItemElement() { View = mWatchNameLabel });
            
            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide",
            };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement() { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView()
            {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1",
            };
            Elements.Add(new CardItemElement() { View = mBalloonView });

            mPopConnectPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_connect_animetarget"
            };
            Elements.Add(new CardItemElement() { View = mPopConnectPointer });
            
            mPopDisconnectPointer = new DordarioImage()
            {
                Source = "cmn_st_figure_attention_disconnect"
            };
            Elements.Add(new CardItemElement() { View = mPopDisconnectPointer });

            mPopLine = new DordarioAnimatableImage(1, 116)
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement() { View = mPopLine });
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // Only at a page transition are the balloon animation restarted and the watch view
            // switched to the current mode; the texts below are refreshed every time.
            if(isPageTransition)
            {
                mBalloonView.StartAnimationIfNecessary();

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }

            //
            //  Set labels
            //
            string watchName = "";
            IWatch watch = Watch;
            // The name falls back in steps: the nickname of a registered or connecting watch,
            // otherwise the short model name, and an empty string when there is no watch.
            if(watch != null)
            {
                if(watch is RegisteredWatch)
                    watchName = ((RegisteredWatch)watch).NickName;
                else if(watch is ConnectingWatch)
                    watchName = ((ConnectingWatch)watch).NickName;
                else
                    watchName = WatchUtils.GetShortModelName(watch.WatchModel);
            }
            mWatchNameLabel.Text = watchName;

            string balloonTitle, balloonMessage, balloonAltMessage;
            // A connecting watch gets the short-press cancel hint with no alternative message; any
            // other state, no watch included, gets the hold hint plus an alternative message.
            if(Watch is ConnectingWatch)
            {
                balloonTitle = AppResources.shortpress;
                balloonMessage = AppResources.to_cancel_the_connection_please_press_connect_button;
                balloonAltMessage = null;
            }
            else
            {
                balloonTitle = AppResources.hold_15_s;
                balloonMessage = AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
                balloonAltMessage = AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
            }
            mBalloonView.Title = balloonTitle;
            mBalloonView.Message = balloonMessage;
            mBalloonView.AlternativeMessage = balloonAltMessage;
            mBalloonView.UpdateLayout(); // CAUTION: Update to redraw the pointer.
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            mBalloonView.StopAnimation();

            base.OnDisappearingStarted(isPageTransition);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            //
            //  Layout the watch view first.
            //
            double width = CardNavigation.WatchView.BODY_WIDTH;
            double height = CardNavigation.WatchView.BODY_HEIGHT;

            // The card is laid out around a watch centre at mid-width and 44% of the height: a
            // 390x800 parent gives (195, 352). The name label spans the full width, 72 below the
            // status bar, with a height of its font size plus 10.
            double watchCenterX = parentWidth / 2;
            double watchCenterY = parentHeight * 0.44;
            WatchBounds = new Rectangle(
                    watchCenterX - width / 2,
                    watchCenterY - height / 2,
                    width, height
                );

            //
            //  Layout items controlled by this card.
            //
            FindElement(mWatchNameLabel).Bounds =
                new Rectangle(0,
                                STATUS_BAR_HEIGHT + 72,
                                parentWidth, mWatchNameLabel.FontSize + 4 + 6);
            // The 260x78 balloon is centred horizontally, 116 below the watch centre: (65, 468) in
            // the example.
            Rectangle balloonGeometry = new Rectangle(
                                watchCenterX - (260d / 2),
                                watchCenterY + 116,
                                260, 78
                                );
            FindElement(mBalloonView).Bounds = balloonGeometry;

            // The line starts at the watch centre's height, 119.5 to its right, and takes its size
            // from the image's displaying size.
            double lineWidth = mPopLine.DisplayingWidth, lineHeight = mPopLine.DisplayingHeight;
            FindElement(mPopLine).Bounds = new Rectangle(
                watchCenterX + 117 + 2.5,
                watchCenterY,
                lineWidth,
                lineHeight
                );
            // The 53x53 disconnect pointer is vertically centred on the watch centre, and its
            // middle sits at 117 - 26.5 + 3 + 26.5 = 120 right of the centre.
            FindElement(mPopDisconnectPointer).Bounds = new Rectangle(
                watchCenterX + 117 - 53d / 2 + 3,
                watchCenterY - 53d / 2,
                53,
                53
                );
            // The connect pointer is tied to the balloon: 146 above its top, which is 30 above the
            // watch centre.
            FindElement(mPopConnectPointer).Bounds = new Rectangle(
                watchCenterX + 90,
                balloonGeometry.Y - 146,
                60,
                60
                );

            // On 4:3 screens the button sits 10 above the tab bar. Otherwise the gap is 8% of the
            // content height that remains without the status bar and tab bar; for instance 0.08 *
            // (800 - 20 - 50) = 58.4 with those sizes. OffsetBottom is subtracted in both cases.
            bool displaySetupButton = App.ScreenType != App.AppScreenType.ScreenType4_3;
            
            var buttonWidth = mShowGuideButton.WidthRequest;
            var buttonHeight = mShowGuideButton.HeightRequest;
            var buttonPosX = (parentWidth - buttonWidth) / 2;

            var setupButtonOffsetY = 0.08 * (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT);
            var buttonPosY = parentHeight - CardNavigationControl.TAB_HEIGHT - (displaySetupButton ? setupButtonOffsetY : 10) - mShowGuideButton.OffsetBottom;
            
            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonPosX, buttonPosY, buttonWidth, buttonHeight);
        }

        /// <summary>
        /// The click handler is removed before the button is dropped. Afterwards the view fields
        /// are null, so no other member may run.
        /// </summary>
        protected override void DisposeItem()
        {
            mWatchNameLabel = null;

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
            base.InitTransitionAnimations(aWillAppear, aAnimate);

            // Both pointers start transparent, but only one is faded in below, so the other stays
            // at 0.
            View[] itemsFading =
            {
                mWatchNameLabel, mShowGuideButton,
                mPopDisconnectPointer, mPopConnectPointer, mPopLine, mBalloonView
            };
            // With 1200 ms the windows are as follows: 0-400 for the watch mode, the name and the
            // button; 500-900 for the disconnect pointer, or 0-800 for the connect pointer;
            // 500-900 for the line; and 800-1200 for the balloon.
            if (aWillAppear)
            {
                foreach (var item in itemsFading)
                    item.Opacity = 0;

                var watchView = CardNavigation.WatchView;
                watchView.Prepare4Transition(CurrentWatchMode);

                CardAnimation ca = new CardAnimation(0.0 / PageShowAnimDuration, 400.0 / PageShowAnimDuration,
                        (double v) => watchView.FadeDordarioMenuMode(CurrentWatchMode, v),
                        0, 1
                );
                AddPageCardAnimation(ca);

                if(Watch is ConnectingWatch)
                {
                    // Disconnection.
                    CardAnimation caPointerFade = new CardAnimation(500d / PageShowAnimDuration, 900.0 / PageShowAnimDuration,
                            v => mPopDisconnectPointer.Opacity = v,
                            0, 1
                    );
                    AddPageCardAnimation(caPointerFade);
                }
                else
                {
                    // Connection.
                    CardAnimation caPointerFade = new CardAnimation(0.0 / PageShowAnimDuration, 800.0 / PageShowAnimDuration,
                            v => mPopConnectPointer.Opacity = v,
                            0, 1
                    );
                    AddPageCardAnimation(caPointerFade);
                }
                
                CardAnimation caFade = new CardAnimation(0.0 / PageShowAnimDuration, 400.0 / PageShowAnimDuration,
                        v =>
                        {
                            mWatchNameLabel.Opacity = v;
                            mShowGuideButton.Opacity = v;
                        },
                        0, 1
                    );
                AddPageCardAnimation(caFade);
                CardAnimation lineFade = new CardAnimation(500d / PageShowAnimDuration, 900.0 / PageShowAnimDuration,
                    v => mPopLine.Opacity = v,
                    0, 1
                );
                AddPageCardAnimation(lineFade);
                // The line is clipped to 10% of its height, then caExtend grows the clip to full
                // height with a cubic ease-out during the same 500-900 window as its fade.
                var lineHeight = mPopLine.DisplayingHeight;
                mPopLine.ClippingRect = new Rectangle(0,
                    0,
                    mPopLine.DisplayingWidth,
                    0.1 * lineHeight);
                CardAnimation caExtend = new CardAnimation(500d / PageShowAnimDuration, 900.0 / PageShowAnimDuration,
                    h => mPopLine.ClippingRect = new Rectangle(0,
                        0,
                        mPopLine.DisplayingWidth,
                        h),
                    0.1 * lineHeight, lineHeight,
                    Easing.CubicOut
                );
                AddPageCardAnimation(caExtend);
                CardAnimation caBalloonFade = new CardAnimation(800d / PageShowAnimDuration, 1200.0 / PageShowAnimDuration,
                        v => mBalloonView.Opacity = v,
                        0, 1
                );
                AddPageCardAnimation(caBalloonFade);
            }
            else
            {
                // A single animation spans the whole transition and lowers each item toward v, but
                // it never raises one, so an item that is already dimmer stays where it is.
                CardAnimation ca = new CardAnimation(0.0, 1.0,
                        (double v) =>
                        {
                            foreach (var item in itemsFading)
                                item.Opacity = System.Math.Min(item.Opacity, v);
                        },
                        1, 0
                );
                AddPageCardAnimation(ca);
            }
        }

        /// <summary>
        /// Sets end opacities directly, whatever values the animations reached; the pointer not
        /// selected by the connection state is left unchanged.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            View[] itemsHide =
            {
                mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView
            };

            View itemToShow = Watch is ConnectingWatch ?
                mPopDisconnectPointer : mPopConnectPointer;

            if (willAppear)
            {
                foreach (var item in itemsHide)
                    item.Opacity = 1;

                itemToShow.Opacity = 1;

                // The clip is reset to the full size so the line is never left partly revealed.
                mPopLine.ClippingRect = new Rectangle(0, 0,
                    mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);

                mBalloonView.StartAnimationIfNecessary();

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (var item in itemsHide)
                    item.Opacity = 0;

                itemToShow.Opacity = 0;
            }
        }

        /// <summary>
        /// Pushes the guide category page for the watch current at click time onto the owner's
        /// navigation.
        /// </summary>
        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
        }
    }
}
