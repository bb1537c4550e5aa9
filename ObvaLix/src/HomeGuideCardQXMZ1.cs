/*
 * Defines the home-screen guide card. It holds a watch name label, a balloon with connection
 * hints, a pointer image, an animated line, and two buttons that open the guide page and the
 * guide-by-purpose page. The constructor creates every view once and registers it as a card
 * element; LayoutContents then places them around the watch body, centered at 44% of the parent
 * height. On appearing, OnAppearingStarted hides the views and fills in the texts,
 * InitTransitionAnimations fades them in, and OnTransitionAnimationFinished fixes the final
 * opacities and the watch menu mode. Whether the watch is a ConnectingWatch decides the balloon
 * text, the pointer visibility and the menu mode.
 */
using System;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using AdobeAnalytics;

namespace ObvaLix
{
//BEGIN NAMESPACE
    internal class HomeGuideCardQXMZ1 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

        /// <summary>
        /// The page whose Navigation receives the guide pages pushed by the two button handlers.
        /// </summary>
        private readonly GarrezoAppPage Owner;
        /// <summary>
        /// May be null, in which case the Watch property yields null on every read.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        private DordarioLabel mWatchNameLabel;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopPointer;
        private DordarioAnimatableImage mPopAnimateLine;

        private HomeGuideUsageButton mShowGuideButton;
        private HomeGuideUsageButton mPurposeGuideButton;

        //--------------------------------------------------------------------------
        public HomeGuideCardQXMZ1(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner         = owner;
            mWatchProvider = watchProvider;

            TabTitle               = Resx.AppResources.guide_a;
            // Leading zeros do not make these octal in C#, so the values are 400, 500 and 0.
            // PageShowAnimDuration is the divisor for the timings in InitTransitionAnimations.
            SwipeAnimDuration      = 0400;
            PageShowAnimDuration   = 0500;
            PageHideAnimDuration   =    0;

            var theme = App.Model.AppTheme();

            mWatchNameLabel = new DordarioLabel {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = "",
            };
            // Each view is wrapped in a CardItemElement so that LayoutContents can find it again
            // with FindElement and assign its Bounds.
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            mBalloonView = new DordarioBalloonView {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1"
            };
            Elements.Add(new CardItemElement { View = mBalloonView });

            mPopPointer = new DordarioImage {
                Source = "cmn_figure_attention_connect_animetarget"
            };
            Elements.Add(new CardItemElement { View = mPopPointer });

            mPopAnimateLine = new DordarioAnimatableImage(1, 53){
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement { View = mPopAnimateLine });

            mShowGuideButton = new HomeGuideUsageButton(Resx.AppResources.view_guide) {
                AutomationId = "ATButton_Guide",
                CaptionAutomationId = "ATLabel_Guide"
            };
            mShowGuideButton.Clicked += ShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton });

            mPurposeGuideButton = new HomeGuideUsageButton(Resx.AppResources.view_by_objective) {
                AutomationId = "ATButton_PurposeGuide",
                CaptionAutomationId = "ATLabel_PurposeGuide",
            };
            mPurposeGuideButton.Clicked += PurposeGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mPurposeGuideButton });
        }

        //--------------------------------------------------------------------------
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // On a page transition, only the watch view's menu mode is set. Otherwise every
            // element starts transparent, and InitTransitionAnimations or
            // OnTransitionAnimationFinished restores the opacities.
            if (isPageTransition) {
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else {
                mWatchNameLabel.Opacity = 0;
                mBalloonView.Opacity = 0;
                mPopAnimateLine.Opacity = 0;
                mPopPointer.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mPurposeGuideButton.Opacity = 0;
            }

            // A RegisteredWatch or ConnectingWatch shows its NickName, any other watch type shows
            // its short model name, and with no watch the label is empty.
            var watchName = "";
            if (Watch != null) {
                if (Watch is RegisteredWatch) {
                    watchName = (Watch as RegisteredWatch).NickName;
                }
                else if (Watch is ConnectingWatch) {
                    watchName = (Watch as ConnectingWatch).NickName;
                }
                else {
                    watchName = WatchUtils.GetShortModelName(Watch.WatchModel);
                }
            }
            mWatchNameLabel.Text = watchName;

            string title = null;
            string message = null;
            // A ConnectingWatch gets a message with no title. Every other case, including no watch
            // at all, gets the hold-button title and the connect instructions.
            if( Watch is ConnectingWatch ) {
                title   = null;
                message = Resx.AppResources.main_191224_01;
            }
            else {
                title   = Resx.AppResources.hold_25_s;
                message = Resx.AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;

            mBalloonView.UpdateLayout();
        }

        //--------------------------------------------------------------------------
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            var width = CardNavigation.WatchView.BODY_WIDTH;
            var height = CardNavigation.WatchView.BODY_HEIGHT;
            // Worked example with a 375 by 667 parent: centerX is 187.5 and centerY is 293.48. The
            // balloon then spans X 57.5 to 317.5 with its top at 409.48. The line image's left
            // edge is at 292 and its bottom meets the balloon top, and the pointer box starts at X
            // 264.5, Y 325.48.
            var centerX = parentWidth / 2;
            var centerY = parentHeight * 0.44;
            WatchBounds = new Rectangle(centerX - width / 2, centerY - height / 2, width, height);

            var TabHeight = DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT + 72;
            // The label height is the font size plus 10, which gives 24 with the size of 14 set in
            // the constructor.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(0, TabHeight, parentWidth, mWatchNameLabel.FontSize + 10);

            var balloonBounds = new Rectangle(centerX - 130, centerY + 120 - 4, 260, 78);
            FindElement(mBalloonView).Bounds = balloonBounds;

            var animW = mPopAnimateLine.DisplayingWidth;
            var animH = mPopAnimateLine.DisplayingHeight;
            var balloonAreaTop = balloonBounds.Y;
            var animBounds = new Rectangle(centerX+100+2+2.5, balloonAreaTop - animH, animW, animH);
            FindElement(mPopAnimateLine).Bounds = animBounds;

            var pointerBounds = new Rectangle(centerX + 76 + 1, balloonAreaTop - 83 - 1, 60, 60);
            FindElement(mPopPointer).Bounds = pointerBounds;

            bool isModelFullScreen = (App.ScreenType == App.AppScreenType.ScreenType16_9);
            const double BUTTON_INTERVAL = 15;
            // Three 15-unit gaps (left, middle and right) come off the width, and each button gets
            // half of what remains: 165 for a 375 width. The result is then widened by the
            // button's own left and right offsets.
            double buttonWidth = (parentWidth - BUTTON_INTERVAL*3) / 2;
            buttonWidth += mShowGuideButton.OffsetLeft +
                           mShowGuideButton.OffsetRight;

            mShowGuideButton.UpdateLayout(buttonWidth);
            // Both buttons share this Y. It is measured up from the bottom, past the tab bar, a
            // margin that is larger on 16:9 screens, and the button's bottom offset.
            double showguideButtonY = parentHeight - CardNavigationControl.TAB_HEIGHT -
                                      (isModelFullScreen ? 40 : 10) - // マージン
                                      mShowGuideButton.OffsetBottom;
            // Shifting X left by OffsetLeft keeps the visible edge at the 15-unit gap, while the
            // widened bounds take in the offset.
            FindElement(mShowGuideButton).Bounds =
                new Rectangle(BUTTON_INTERVAL - mShowGuideButton.OffsetLeft,
                              showguideButtonY,
                              buttonWidth, mShowGuideButton.Height);

            mPurposeGuideButton.UpdateLayout(buttonWidth);
            // The second button is right-aligned, so its bounds end at parentWidth - 15 plus the
            // first button's OffsetRight.
            double purposeGuideButtonX = parentWidth - buttonWidth -
                                         BUTTON_INTERVAL +
                                         mShowGuideButton.OffsetRight;
            FindElement(mPurposeGuideButton).Bounds =
                new Rectangle(purposeGuideButtonX,
                              showguideButtonY,
                              buttonWidth, mPurposeGuideButton.Height);
        }

        //--------------------------------------------------------------------------
        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            mBalloonView = null;
            mPopPointer = null;
            mPopAnimateLine = null;

            // The handlers are removed before the references are dropped, so the buttons no longer
            // call back into this card.
            mShowGuideButton.Clicked -= ShowGuideButton_Clicked;
            mShowGuideButton = null;
            mPurposeGuideButton.Clicked -= PurposeGuideButton_Clicked;
            mPurposeGuideButton = null;

            base.DisposeItem();
        }

        //--------------------------------------------------------------------------
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            var watchView = CardNavigation.WatchView;
            // These are the elements that fade together; the watch view is handled separately.
            var elements = new View[] {
                mWatchNameLabel,
                mShowGuideButton, mPurposeGuideButton,
                mBalloonView, mPopPointer, mPopAnimateLine
            };

            if (willAppear) {
                // Timings are given as fractions of PageShowAnimDuration: 300/500 = 0.6 here, and
                // 200/500 = 0.4 and 500/500 = 1.0 for the element fade below. Changing
                // PageShowAnimDuration rescales them all. The completion callback fades in the
                // menu mode for the watch type at that moment.
                var watchAppear = new CardAnimation(0, (double)300 / PageShowAnimDuration,
                                                    (Progress) => { watchView.Opacity = Progress; },
                                                    0, 1, Easing.Linear,
                                                    () => {
                                                        CardNavigation.WatchView.FadeDordarioMenuMode(CurrentWatchMode, 1);
                                                    });
                AddPageCardAnimation(watchAppear);

                var viewFadeIn = new CardAnimation((double)200 / PageShowAnimDuration,
                                                   (double)500 / PageShowAnimDuration,
                                                   (Progress) => {
                                                       foreach ( var elem in elements )
                                                       {
                                                           if (Watch is ConnectingWatch )
                                                           {
                                                               // 登録可能モード時は吹き出し関係のアニメを表示しない.
                                                               if (elem == mPopPointer ||
                                                                   elem == mPopAnimateLine)
                                                                   continue;
                                                           }
                                                           elem.Opacity = Progress;
                                                       }
                                                   }, 0, 1, Easing.Linear);
                AddPageCardAnimation(viewFadeIn);
            }
            else {
                // Disappearing has no animation: every element and the watch view go transparent
                // at once.
                foreach (var v in elements)
                    v.Opacity = 0;
                watchView.Opacity = 0;
            }
        }
        //--------------------------------------------------------------------------
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // The end state is set directly here instead of relying on the last animation
                // frame.
                mWatchNameLabel.Opacity = 1;
                mShowGuideButton.Opacity = 1;
                mPurposeGuideButton.Opacity = 1;

                mPopAnimateLine.Opacity = 1;
                if (Watch is ConnectingWatch )
                {
                    // 登録可能モード時は吹き出し関係見せない
                    mPopPointer.Opacity = 0;
                    mPopAnimateLine.Opacity = 0;
                }
                else {
                    mPopPointer.Opacity = 1;
                    mPopAnimateLine.Opacity = 1;
                    // The clipping rectangle covers the whole displayed size of the line image.
                    mPopAnimateLine.ClippingRect = new Rectangle(0, 0, mPopAnimateLine.DisplayingWidth, mPopAnimateLine.DisplayingHeight);
                }
                // The menu mode is applied again here, using the watch type at the moment the
                // transition ends.
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                mWatchNameLabel.Opacity = 0;
                mShowGuideButton.Opacity = 0;
                mPurposeGuideButton.Opacity = 0;

                mBalloonView.Opacity = 0;
                mPopPointer.Opacity = 0;
                mPopAnimateLine.Opacity = 0;
            }
        }

        //--------------------------------------------------------------------------
        private void ShowGuideButton_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionShowGuide();

            // The current Watch is passed along, and it is null when there is no provider or the
            // provider returns none.
            Owner.Navigation.Push(GuideCategoryPage.Create(this.Watch), true);
        }
        //--------------------------------------------------------------------------
        private void PurposeGuideButton_Clicked(object sender, EventArgs e)
        {
            // アドビ分析
            AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
            // An empty dictionary is sent, so the GuideByPurpose action carries no extra context
            // data.
            analytics.TrackAction(AdobeTrackAction.GuideByPurpose, new Dictionary<string, String>());

            Owner.Navigation.Push(Guide4PurposePage.Create(this.Watch), true);
        }

        //--------------------------------------------------------------------------
        private IWatch Watch
        {
            get
            {
                // The watch is read fresh from the provider on every access, so two reads within
                // one method can differ if the provider's watch changes in between.
                if (mWatchProvider == null) return null;
                return mWatchProvider.GetWatch();
            }
        }
        //--------------------------------------------------------------------------
        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                // Only a ConnectingWatch selects the post-connect mode. A RegisteredWatch, any
                // other watch, and no watch all select pre-connect.
                if (Watch is ConnectingWatch)
                    return WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect;
                else
                    return WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;
            }
        }
//END NAMESPACE
    }
}
