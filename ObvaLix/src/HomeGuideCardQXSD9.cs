/*
 * Builds a home card that shows the current watch's name, a balloon with press instructions, a
 * pointer image with a line down to the balloon, and a button that opens a guide category page.
 * The constructor creates the views and wraps each in a card element. LayoutContents positions
 * them around an anchor point at the horizontal centre and 44% of the height. OnAppearingStarted
 * fills the name and balloon text from the provider's watch, and the two transition methods fade
 * the views in and out. Whether the watch is a ConnectingWatch picks the pointer image, the
 * balloon text and the watch view mode.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal class HomeGuideCardQXSD9 : CardItem
    {
        private static readonly Xamarin.Forms.Color WATCH_NAME_TEXT_COLOR = Xamarin.Forms.Color.White;

        private readonly GarrezoAppPage Owner;
        private readonly IWatchProvider mWatchProvider;
        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer;
        private DordarioImage mPopDisconnectPointer;
        private BoxView mPopLine;

        /// <summary>
        /// Asked of the provider again on every access, so one method can see different watches
        /// between checks; null when no provider was given.
        /// </summary>
        private DORDARIO_Lib.IWatch Watch
        {
            get { return mWatchProvider != null ? mWatchProvider.GetWatch() : null; }
        }

        /// <summary>
        /// Any watch that is not a ConnectingWatch, null included, gives the Preconnect mode.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode
        {
            get { return Watch is ConnectingWatch ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect; }
        }

        public HomeGuideCardQXSD9(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;

            TabTitle = AppResources.guide_a;

            SwipeAnimDuration = 400;
            // The animations below pass 300.0 / PageShowAnimDuration, which is 1.0 with this
            // value; changing it changes that argument.
            PageShowAnimDuration = 300;
            PageHideAnimDuration = 0;

            var theme = App.Model.AppTheme();

            // The text starts empty and is set in OnAppearingStarted.
            mWatchNameLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = ""
            };
            // LayoutContents finds each view's wrapper with FindElement to set its bounds, so
            // every view it places must be added to Elements here.
            Elements.Add(new CardItemElement() { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide",
            };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement() { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView();
            Elements.Add(new CardItemElement() { View = mBalloonView });

            // トップ図のアニメポインター
            mPopConnectPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_connect_animetarget"
            };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });

            mPopDisconnectPointer = new DordarioImage()
            {
                Source = "cmn_figure_attention_dot_disconnect"
            };
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });

            mPopLine = new BoxView
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement() { View = mPopLine });
        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // On a page transition only the watch view mode is set. Otherwise all six card views
            // start hidden, and the transition methods set their opacity later.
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

            // A RegisteredWatch or ConnectingWatch shows its nickname, any other watch shows its
            // short model name, and no watch leaves the label empty.
            string name = "";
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

            string title, message;
            // A null watch takes the else branch and gets the hold-to-connect text.
            if (Watch is ConnectingWatch)
            {
                title = AppResources.shortpress;
                message = AppResources.to_cancel_the_connection_please_press_connect_button;
            }
            else
            {
                title = AppResources.hold_2_s;
                message = AppResources.to_connect_the_watch_press_and_hold_r2;
            }
            mBalloonView.Title = title;
            mBalloonView.Message = message;
            // Called after both Title and Message are set, so the balloon lays out with its final
            // text.
            mBalloonView.UpdateLayout();
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            double watchWidth = CardNavigation.WatchView.BODY_WIDTH;
            double watchHeight = CardNavigation.WatchView.BODY_HEIGHT;
            // The anchor point. For a 360 by 640 parent it is (180, 281.6), and the watch body is
            // centred on it.
            double bx = parentWidth / 2;
            double by = parentHeight * 0.44;
            WatchBounds = new Rectangle(bx - watchWidth / 2, by - watchHeight / 2, watchWidth, watchHeight);

            // Full width and a fixed 82 below the status bar. The height is the font size plus 10,
            // so 24 for the 14 set in the constructor.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(0, DordarioViewConstants.STATUS_BAR_HEIGHT + 82, parentWidth, mWatchNameLabel.FontSize + 10);

            double balloonWidth = 260;
            double balloonHeight = 78;
            // Centred under the anchor, with its top 116 below it. With bx 180, X is 50.
            Rectangle balloonBounds = new Rectangle(bx - balloonWidth / 2, by + 116, balloonWidth, balloonHeight);
            FindElement(mBalloonView).Bounds = balloonBounds;

            // A 1-wide line from the anchor's height down 116 to the balloon's top, 8 in from its
            // right edge. With X 50 that is 50 + 260 - 8 - 0.5 = 301.5, so the line is centred on
            // 302.
            Rectangle lineBounds = new Rectangle(balloonBounds.X + balloonWidth - 8 - 0.5, by, 1, 116);
            FindElement(mPopLine).Bounds = lineBounds;

            // The 60 by 60 connect pointer is centred on the line's x (302 - 30 = 272) and on by.
            // The 60 by 75 disconnect image starts 55 left of that x, at 247.
            Rectangle popConnectPointerBounds = new Rectangle(balloonBounds.X + balloonWidth - 8 - 30, by - 30, 60, 60);
            FindElement(mPopConnectPointer).Bounds = popConnectPointerBounds;
            Rectangle popDisconnectPointerBounds = new Rectangle(balloonBounds.X + balloonWidth - 8 - 55, by - 30, 60, 75);
            FindElement(mPopDisconnectPointer).Bounds = popDisconnectPointerBounds;

            bool isAr16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;

            double buttonWidth = mShowGuideButton.Width;
            double buttonHeight = mShowGuideButton.Height;
            double buttonX = (parentWidth - buttonWidth) / 2;
            // The button keeps its current Width and Height. Its bottom gap above the tab bar is
            // 40 on 16:9 screens and 10 otherwise, less its OffsetBottom.
            double buttonY = parentHeight - CardNavigationControl.TAB_HEIGHT - (isAr16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonY, buttonWidth, buttonHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // The handler is removed before the reference is dropped, so the button no longer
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

            // The shared watch view fades with the card's views. The pointers are handled apart
            // because only one of them is shown.
            var views = new View[] { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView, CardNavigation.WatchView };

            if (willAppear)
            {
                foreach (var view in views)
                {
                    view.Opacity = 0;
                }
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;

                // Every view in the array takes the animation value o as its opacity.
                var showAnim = new CardAnimation(
                    0, 300.0 / PageShowAnimDuration,
                    (double o) =>
                    {
                        foreach (var view in views)
                        {
                            view.Opacity = o;
                        }
                    });
                AddPageCardAnimation(showAnim);

                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);

                // A connecting watch fades in the disconnect image. Otherwise the connect pointer
                // fades in and grows with CubicOut easing, from a scale of 0.9 at o = 0 to 1.0 at
                // o = 1.
                if (Watch is ConnectingWatch)
                {
                    var popAnim = new CardAnimation(
                        0, 300.0 / PageShowAnimDuration,
                        (double o) =>
                        {
                            mPopDisconnectPointer.Opacity = o;
                        });
                    AddPageCardAnimation(popAnim);
                }
                else
                {
                    var popAnim = new CardAnimation(
                        0, 300.0 / PageShowAnimDuration,
                        (double o) =>
                        {
                            mPopConnectPointer.Opacity = o;
                            mPopConnectPointer.Scale = 0.9 + (0.1 * Easing.CubicOut.Ease(o));
                        });
                    AddPageCardAnimation(popAnim);
                }

            }
            else
            {
                // On disappearing, no animation is added and everything is hidden at once.
                foreach (var view in views)
                {
                    view.Opacity = 0;
                }
                mPopConnectPointer.Opacity = 0;
                mPopDisconnectPointer.Opacity = 0;
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            var views = new View[] { mWatchNameLabel, mShowGuideButton, mPopLine, mBalloonView, CardNavigation.WatchView };
            // Chosen from the watch at this moment, so it matches the pointer animated at the
            // start only if the watch type has not changed since.
            var popView = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;

            if (willAppear)
            {
                foreach (var view in views)
                {
                    view.Opacity = 1;
                }
                popView.Opacity = 1;
                // The connect pointer's scale is reset to 1 in both branches, so it is never left
                // at a partial scale.
                mPopConnectPointer.Scale = 1;

                // The mode is set again because the watch may have changed during the animation.
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (var view in views)
                {
                    view.Opacity = 0;
                }
                popView.Opacity = 0;
                mPopConnectPointer.Scale = 1;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Opens the guide category page for the watch at click time, which may be null.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch));
        }
    }
}
