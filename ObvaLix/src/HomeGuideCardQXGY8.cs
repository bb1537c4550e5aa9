/*
 * Provides the guide card on the QXGY8 home screen. The card shows a nickname label, a button that
 * opens the guide category page, a balloon telling the user which connect-button press to make,
 * and a pointer image joined to the balloon by a line. Whether the provider's watch is currently a
 * ConnectingWatch decides the balloon text, the watch menu mode and which of the two pointers
 * appears. LayoutContents places every view relative to the watch center, and
 * InitTransitionAnimations stages their appearance along the page show duration.
 * OnTransitionAnimationFinished snaps the views to their end state, and DisposeItem detaches the
 * click handler and drops the view references.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class HomeGuideCardQXGY8 : CardItem
    {
        readonly GarrezoAppPage Owner;
        readonly IWatchProvider mWatchProvider;
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.FromRgb(26, 26, 26);
        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        private DordarioImage mPopConnectPointer;
        private DordarioImage mPopDisconnectPointer;
        private DordarioAnimatableImage mPopLine;

        /// <summary>
        /// Asked from the provider on every access, so each use sees the current watch; null when
        /// there is no provider or it returns none.
        /// </summary>
        private IWatch Watch { get => mWatchProvider?.GetWatch(); }
        /// <summary>
        /// Postconnect mode applies only while the watch is a ConnectingWatch; any other watch, or
        /// null, gives Preconnect.
        /// </summary>
        private WatchView.WatchMode CurrentWatchMode => (Watch is ConnectingWatch) ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;

        public HomeGuideCardQXGY8(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            Owner = owner;
            mWatchProvider = watchProvider;
            TabTitle = "cmn_st_navi_guide";
            TabTitleOffImage = "cmn_st_navi_guide_off";
            TabTitleWidth = 30.0;
            TabTitleHeight = 12.0;

            // Milliseconds. PageShowAnimDuration is also the divisor that turns the staging times
            // in InitTransitionAnimations into fractions.
            SwipeAnimDuration = 600;
            PageShowAnimDuration = 1200;
            PageHideAnimDuration = 300;

            // The current app theme supplies the line's color.
            DordarioTheme lOldTheme = App.Model.AppTheme();

            mWatchNameLabel = new DordarioLabel
            {
                AutomationId = "ATLabel_Nickname",
                HorizontalTextAlignment = TextAlignment.Center,
                DesignFont = DordarioLabel.ROBOTO_REGULAR,
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                Text = "",
            };
            // Each view is wrapped in a CardItemElement; LayoutContents later finds these elements
            // by view to set their bounds.
            Elements.Add(new CardItemElement { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton( Resx.AppResources.view_guide)
            {
                AutomationId = "ATButton_Guide",
            };
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;
            Elements.Add(new CardItemElement { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView()
            {
                TitleAutomationID = "ATLabel_PopText1",
                MessageAutomationID = "ATLabel_PopDescription1",
            };
            Elements.Add(new CardItemElement { View = mBalloonView });

            // Two pointers are created, but only the one matching the watch state is faded in.
            mPopConnectPointer = new DordarioImage
            {
                Source = ImageSource.FromFile("cmn_st_figure_attention_connect"),
            };
            Elements.Add(new CardItemElement { View = mPopConnectPointer });
            mPopDisconnectPointer = new DordarioImage
            {
                Source = ImageSource.FromFile("cmn_st_figure_attention_disconnect"),
            };
            Elements.Add(new CardItemElement { View = mPopDisconnectPointer });
            mPopLine = new DordarioAnimatableImage(1, 70)
            {
                BackgroundColor = lOldTheme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
            };
            Elements.Add(new CardItemElement { View = mPopLine });
        }

        public override void OnAppearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeGuideCardQXGY8.OnAppearingStarted({0})", isPageTransition);
            base.OnAppearingStarted(isPageTransition);
            // Only on a page transition are the balloon animation and watch menu mode started
            // here; OnTransitionAnimationFinished does the same when the transition ends.
            if (isPageTransition)
            {
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            // The bar background is hidden only when the navigation is the QXGY8 control; other
            // controls are left unchanged.
            var lNavi = CardNavigation as CardNavigationControlQXGY8;
            if (lNavi != null)
            {
                lNavi.IsVisibleNavigationBarBackground = false;
            }
            // The name falls back from the nickname (registered or connecting watch) to the short
            // model name, and stays empty when there is no watch.
            string lName = "";
            if (Watch != null)
            {
                if (Watch is RegisteredWatch) { lName = ((RegisteredWatch)Watch).NickName; }
                else if (Watch is ConnectingWatch) { lName = ((ConnectingWatch)Watch).NickName; }
                else { lName = WatchUtils.GetShortModelName(Watch.WatchModel); }
            }
            mWatchNameLabel.Text = lName;

            string lTitle, lMessage, lAltMessage;
            // A connecting watch gets the short-press instruction to cancel the connection and no
            // alternative text. Any other state gets the 2-second hold instruction plus the note
            // about the stopwatch or timer.
            if (Watch is ConnectingWatch)
            {
                lTitle = Resx.AppResources.shortpress;
                lMessage = Resx.AppResources.to_cancel_the_connection_please_press_connect_button;
                lAltMessage = null;
            }
            else
            {
                lTitle = Resx.AppResources.hold_2_s;
                lMessage = Resx.AppResources.hold_down_the_connect_button_and_connect_to_the_watch;
                lAltMessage = Resx.AppResources.since_the_watch_cannot_be_connected_while_the_stopwatch_or_timer_is_running;
            }
            mBalloonView.Title = lTitle;
            mBalloonView.Message = lMessage;
            mBalloonView.AlternativeMessage = lAltMessage;
            // Called after all three texts are set, so the balloon lays out with the new content.
            mBalloonView.UpdateLayout();
        }

        public override void OnDisappearingStarted(bool isPageTransition)
        {
            Log.Debug("", "HomeGuideCardQXGY8.OnDisappearingStarted({0})", isPageTransition);
            // Stopped before the base handler so the balloon animation does not keep running while
            // the card leaves.
            mBalloonView.StopAnimation();
            base.OnDisappearingStarted(isPageTransition);
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            double WATCH_W = CardNavigation.WatchView.BODY_WIDTH;
            double WATCH_H = CardNavigation.WatchView.BODY_HEIGHT;
            // The watch is centered horizontally at 44% of the height; for example, on 360×640 its
            // center is (180, 281.6).
            double WATCH_CENTER_X = parentWidth / 2;
            double WATCH_CENTER_Y = parentHeight * 0.44;
            WatchBounds = new Rectangle(WATCH_CENTER_X - WATCH_W / 2, WATCH_CENTER_Y - WATCH_H / 2, WATCH_W, WATCH_H);

            // A full-width strip 72 below the status bar, tall enough for the 14-point text plus
            // 10.
            FindElement(mWatchNameLabel).Bounds = new Rectangle(
                0, DordarioViewConstants.STATUS_BAR_HEIGHT + 72, parentWidth, mWatchNameLabel.FontSize + 10);
            // A 260×78 balloon centered under the watch, its top 120 below the watch center; in
            // the example, x runs from 50 to 310 and the top is at 401.6.
            Rectangle lblBalloonBounds = new Rectangle(WATCH_CENTER_X - 130, WATCH_CENTER_Y + 120, 260, 78);
            FindElement(mBalloonView).Bounds = lblBalloonBounds;
            // Centers the line on x = balloon right − 26.5 and puts its bottom on the balloon's
            // top.
            double lineX = lblBalloonBounds.Right - 26.5 - mPopLine.DisplayingWidth / 2.0;
            var lineBounds = new Rectangle(
                lineX,
                lblBalloonBounds.Top - mPopLine.DisplayingHeight, 
                mPopLine.DisplayingWidth, 
                mPopLine.DisplayingHeight);
            FindElement(mPopLine).Bounds = lineBounds;

            // 53×53 with its right edge on the balloon's right edge, so its center x is also
            // balloon right − 26.5, in line with the line. Its top is 26.5 above the line's top,
            // which puts the pointer's center on the line's upper end.
            var connectPointerBounds = new Rectangle(
                lblBalloonBounds.Right - 53,
                lineBounds.Top - 26.5,
                53,
                53);
            FindElement(mPopConnectPointer).Bounds = connectPointerBounds;

            // Same bounds as the connect pointer; only one of the two is made visible.
            var disconnectPointerBounds = new Rectangle(
                lblBalloonBounds.Right - 53,
                lineBounds.Top - 26.5,
                53,
                53);
            FindElement(mPopDisconnectPointer).Bounds = disconnectPointerBounds;

            // Every screen type other than 4:3 counts as 16:9.
            bool lIs16_9 = (App.ScreenType != App.AppScreenType.ScreenType4_3);

            Double buttonWidth = mShowGuideButton.WidthRequest;
            Double buttonHeight = mShowGuideButton.HeightRequest;
            Double buttonX = (parentWidth - buttonWidth) / 2;
            // Eight percent of the content area left after the status bar and tab; used as the
            // margin only on 16:9 screens, while 4:3 uses a fixed 10.
            Double bottomMargin = 0.08 * (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT);
            // This value becomes the Y of the button's rectangle, after subtracting the tab
            // height, the margin and the button's own OffsetBottom.
            Double buttonBottomY = 
                parentHeight 
                - CardNavigationControl.TAB_HEIGHT 
                - (lIs16_9 ? bottomMargin : 10) 
                - mShowGuideButton.OffsetBottom;
            FindElement(mShowGuideButton).Bounds = new Rectangle(buttonX, buttonBottomY, buttonWidth, buttonHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // The handler is removed before the reference is cleared, because afterwards the
            // button can no longer be reached to unsubscribe.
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
            Log.Debug("", "HomeGuideCardQXGY8.InitTransitionAnimations({0}, {1})", aWillAppear, aAnimate);
            base.InitTransitionAnimations(aWillAppear, aAnimate);

            // Includes both pointers so the hide animation fades whichever one is showing.
            View[] lAllViews = new View[]
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopDisconnectPointer,
                mPopConnectPointer,
                mPopLine,
                mBalloonView,
            };
            if (aWillAppear)
            {
                // Everything starts hidden, and the line is clipped to 1 unit tall so it can be
                // revealed by growing the clip.
                foreach (var i in lAllViews) { i.Opacity = 0; }
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, 1);

                WatchView lWatchView = CardNavigation.WatchView;
                lWatchView.Prepare4Transition(CurrentWatchMode);
                lWatchView.FadeDordarioMenuMode(CurrentWatchMode, 1.0);
                lWatchView.Opacity = 1;

                // Without animation the views stay at opacity 0 until
                // OnTransitionAnimationFinished shows them.
                if (aAnimate)
                {
                    // Times are fractions of PageShowAnimDuration: with 1200 ms, 0 to 0.25 fades
                    // in the name and button during the first 300 ms.
                    var a1 = new CardAnimation(0, (double)300 / PageShowAnimDuration, (o) =>
                    {
                        mWatchNameLabel.Opacity = o;
                        mShowGuideButton.Opacity = o;
                    });
                    AddPageCardAnimation(a1);

                    Log.Debug("", "HomeGuideCardQXGY8.InitTransitionAnimations() appearing");
                    // A connecting watch gets the disconnect pointer and any other state gets the
                    // connect pointer; the unused one stays at opacity 0.
                    View popPointer = (Watch is ConnectingWatch) ? mPopDisconnectPointer : mPopConnectPointer;
                    // From 200 to 400 ms (0.167 to 0.333) the pointer fades in while its scale
                    // eases from 0.9 to 1.0.
                    var a2 = new CardAnimation(200.0 / PageShowAnimDuration, 400.0 / PageShowAnimDuration, (o) =>
                    {
                        popPointer.Opacity = o;
                        popPointer.Scale = (0.9 + 0.1 * Easing.CubicOut.Ease(o));
                    });
                    AddPageCardAnimation(a2);

                    var popLineH = mPopLine.DisplayingHeight;
                    bool visible = false;
                    // From 500 to 900 ms the clip height eases from 0 to the full line height,
                    // revealing the line from its top. The line's opacity is set to 1 once the
                    // clip reaches 10% of that height, and the flag makes this happen only once.
                    var a3 = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (h) =>
                    {
                        mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, h);
                        if (!visible && h >= popLineH * 0.1)
                        {
                            visible = true;
                            mPopLine.Opacity = 1.0;
                        }
                    },
                    0, popLineH, easing: Easing.CubicOut);
                    AddPageCardAnimation(a3);

                    // The balloon fades in over the last third, from 800 to 1200 ms.
                    var a4 = new CardAnimation(800.0 / PageShowAnimDuration, 1.0, (o) =>
                    {
                        mBalloonView.Opacity = o;
                    });
                    AddPageCardAnimation(a4);
                }
            }
            else
            {
                // Runs for the whole duration with the value going from 1 to 0. Math.Min only ever
                // lowers opacity, so a view that is already more transparent, such as the unused
                // pointer at 0, is never raised.
                var a = new CardAnimation(0.0, 1.0, o =>
                {
                    foreach (var i in lAllViews) { i.Opacity = Math.Min(i.Opacity, o); }
                }, 1.0, 0.0
                );
                AddPageCardAnimation(a);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            Log.Debug("", "HomeGuideCardQXGY8.OnTransitionAnimationFinished({0})", willAppear);
            base.OnTransitionAnimationFinished(willAppear);
            // The pointers are left out and handled separately, so the pointer not matching the
            // watch state keeps its opacity.
            View[] lAllViews = new View[]
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopLine,
                mBalloonView,
            };
            View popPointer = (Watch is ConnectingWatch) ? mPopDisconnectPointer : mPopConnectPointer;
            if (willAppear)
            {
                Log.Debug("", "HomeGuideCardQXGY8.OnTransitionAnimationFinished() appeaered");
                foreach (var i in lAllViews) { i.Opacity = 1; }
                popPointer.Opacity = 1;
                popPointer.Scale = 1;
                // Removes the clip so the whole line shows even when the animation did not run.
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);

                // Mirrors the page-transition branch of OnAppearingStarted.
                mBalloonView.StartAnimationIfNecessary();
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (var i in lAllViews) { i.Opacity = 0; }
                popPointer.Opacity = 0;
                // Scale is reset to 1 in both branches, undoing the 0.9 start of the appear
                // animation.
                popPointer.Scale = 1;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Passes the current watch, which may be null, to GuideCategoryPage.Create and pushes
            // the resulting page onto the owner page's navigation.
            Owner.Navigation.Push(GuideCategoryPage.Create(Watch), true);
        }
    }
}
