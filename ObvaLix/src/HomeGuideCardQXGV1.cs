/*
 * Provides a home card for the QXGV1 watch: a watch name label, a button that opens the guide, and
 * a balloon joined to a pointer image by a vertical line. The constructor creates the views and
 * registers each one as a card element. OnAppearingStarted fills in the name and balloon text,
 * LayoutContents positions everything around the watch body, and InitTransitionAnimations and
 * OnTransitionAnimationFinished fade the elements in or out. Whether the current watch is a
 * ConnectingWatch, re-read from the provider on each access, chooses the watch display mode, the
 * balloon text and which of the two pointers is shown.
 */
using System;
using DORDARIO_Lib;
using DordarioEventLogger;
using SyvoVik;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ObvaLix
{
    /// <summary>
    /// „Çπ„ÉØ„Ç§„Éó„ÅßÂàá„ÇäÊõø„Åà„ÇãÁîªÈù¢„ÅÆ‰∏≠„ÅÆÔºëÊûöÂàÜ„ÅÆ‰∏≠Ë∫´„ÇíngQXGV1„ÇíÊÉ≥ÂÆö„Åó„ÅüÂÜÖÂÆπ„Å´„Åó„Åü„ÇÇ„ÅÆ
    /// </summary>
    internal class HomeGuideCardQXGV1 : CardItem
    {
        private static readonly Color WATCH_NAME_TEXT_COLOR = Color.FromRgb(26, 26, 26);

        /// <summary>
        /// È®éèÊÆΩøêµ¥øê
        /// </summary>
        private readonly GarrezoAppPage Owner;
        /// <summary>
        /// Not cached: every read of Watch asks the provider again, so each check sees the
        /// provider's current watch.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// ¬¡ÀŸÙã‚ù⁄Ÿ€›°All Patter È®éèÊÆΩøêµ¥ÄÀ»≈ºÆÃµ∑˜º
        /// </summary>
        private DordarioLabel mWatchNameLabel;
        private HomeGuideUsageButton mShowGuideButton;
        private DordarioBalloonView mBalloonView;
        /// <summary>
        /// Both pointer images get the same bounds. Only the one matching the connection state is
        /// faded in; the other stays at opacity 0.
        /// </summary>
        private DordarioImage mPopConnectPointer;
        private DordarioImage mPopDisconnectPointer;
        /// <summary>
        /// Vertical line from the pointer down to the balloon top. Its clip height is animated to
        /// reveal it from the top.
        /// </summary>
        private DordarioAnimatableImage mPopLine;

        private IWatch Watch
        {
            get
            {
                // Null when no provider was given or the provider returns null. Every caller then
                // treats it as not connected.
                return mWatchProvider?.GetWatch();
            }
        }

        private WatchView.WatchMode CurrentWatchMode
        {
            get
            {
                // Only a ConnectingWatch gets the postconnect mode; registered watches, other
                // watches and null all get preconnect.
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
        /// <summary>
        /// CreateElements()
        /// </summary>
        public HomeGuideCardQXGV1(GarrezoAppPage owner, IWatchProvider watchProvider)
        {
            this.Owner = owner;
            this.mWatchProvider = watchProvider;

            TabTitle = "cmn_st_navi_guide";
            TabTitleOffImage = "cmn_st_navi_guide_off";
            TabTitleWidth = 30;
            TabTitleHeight = 12;

            var theme = App.Model.AppTheme();

            // InitTransitionAnimations divides millisecond offsets by PageShowAnimDuration.
            // Changing 900 therefore shifts where those offsets fall within the show animation.
            SwipeAnimDuration = 500;
            PageShowAnimDuration = 900;
            PageHideAnimDuration = 300;

            // Starts empty; the text is filled in on every OnAppearingStarted.
            mWatchNameLabel = new DordarioLabel
            {
				AutomationId = "ATLabel_Nickname",
				DesignFont=DordarioLabel.ROBOTO_REGULAR,
                Text = "",
                TextColor = WATCH_NAME_TEXT_COLOR,
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            // LayoutContents finds each view's CardItemElement via FindElement to set its bounds,
            // so every positioned view must be registered here.
            Elements.Add(new CardItemElement() { View = mWatchNameLabel });

            mShowGuideButton = new HomeGuideUsageButton(AppResources.view_guide)
            {
				AutomationId = "ATButton_Guide",
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.DesignA,
            };
            // Removed again in DisposeItem.
            mShowGuideButton.Clicked += MShowGuideButton_Clicked;

            Elements.Add(new CardItemElement() { View = mShowGuideButton });

            mBalloonView = new DordarioBalloonView();

            Elements.Add(new CardItemElement() { View = mBalloonView });

            mPopConnectPointer = new DordarioImage()
            {
                Source = (ImageSource)"cmn_st_figure_attention_connect"
            };

            Elements.Add(new CardItemElement() { View = mPopConnectPointer });
            mPopDisconnectPointer = new DordarioImage()
            {
                Source = (ImageSource)"cmn_st_figure_attention_disconnect"
            };

            Elements.Add(new CardItemElement() { View = mPopDisconnectPointer });

            // The line color comes from the theme's guide balloon title color, read once at
            // construction.
            mPopLine = new DordarioAnimatableImage(1, 74)
            {
                BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
            };

            Elements.Add(new CardItemElement() { View = mPopLine });
        }

        /// <summary>
        /// ÁîªÈù¢ÈñãÂßã
        /// </summary>
        /// <param name="isPageTransition">„Ç¢„Éó„É™Ëµ∑ÂãïÊôÇÁ≠â‰ªñÁîªÈù¢ÈÅ∑ÁßªÂèäÂá∫Áèæ‰ª•Â§ñ„Åß„Åì„ÅÆ„É°„ÇΩ„ÉÉ„Éâ„ÅåÂëº„Å∞„Çå„ÅüÂ†¥Âêà False</param>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeGuideCardQXGV1.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);
            // On a page transition the shared watch view switches to this card's mode at once;
            // OnTransitionAnimationFinished also sets it after an appear animation.
            if (isPageTransition)
            {
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }

            // Only the QXGV1 navigation control has this flag; with any other control the step is
            // skipped.
            if (CardNavigation is CardNavigationControlQXGV1 cardNavigation)
            {
                cardNavigation.IsVisibleNavigationBarBackground = false;
            }

            // Name rules: nickname for registered or connecting watches, short model name for any
            // other watch, empty string when there is no watch.
            var name = "";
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

            string balloonTitle;
            string balloonMessage;
            // Uses the same ConnectingWatch test as CurrentWatchMode, so the balloon text and the
            // watch mode stay in step.
            if (Watch is ConnectingWatch)
            {
                balloonTitle = AppResources.shortpress;
                balloonMessage = AppResources.to_cancel_the_connection_please_press_connect_button;
            }
            else
            {
                balloonTitle = AppResources.hold_3_s;
                balloonMessage = AppResources.to_connect_please_push_this_button_on_the_watch;
            }

            mBalloonView.Title = balloonTitle;
            mBalloonView.Message = balloonMessage;

            // –Ã—›©∆ŸE≥›‹EŸÅ‹Ÿ€ÅÅÙ€„ EUI-3063ãÃûΩãÃ√Œ ›•›˚§
            mBalloonView.UpdateLayout();
        }

        /// <summary>
        /// Ë¶ÅÁ¥†ÈÖçÁΩÆÂèñÂæó
        /// </summary>
        /// <param name="parentWidth">Ë¶™Ë¶ÅÁ¥†„ÅÆÂπÖ</param>
        /// <param name="parentHeight">Ë¶™Ë¶ÅÁ¥†„ÅÆÈ´ò„Åï</param>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);
            var bodyWidth = CardNavigation.WatchView.BODY_WIDTH;
            var bodyHeight = CardNavigation.WatchView.BODY_HEIGHT;

            double totalWidth = parentWidth;
            var centerX = totalWidth / 2;
            // On 4:3 screens the watch center sits 20 above half the parent height; every other
            // screen type uses a fixed 264.
            var centerY = App.ScreenType == App.AppScreenType.ScreenType4_3 ? (parentHeight / 2) - 20 : 264;
            // Centers the body on (centerX, centerY). For a 375-wide parent on a non-4:3 screen,
            // that is (187.5, 264).
            this.WatchBounds = new Rectangle(centerX - bodyWidth / 2, centerY - bodyHeight / 2, bodyWidth, bodyHeight);

            // Full-width row at 72 below the status bar, 10 taller than the font size (24 for size
            // 14).
            FindElement(mWatchNameLabel).Bounds = new Rectangle(
                0, 72 + DordarioViewConstants.STATUS_BAR_HEIGHT, parentWidth, mWatchNameLabel.FontSize + 10);

            // 260x78 balloon centered on centerX, 116 below the watch center. In the example its
            // top-left is (57.5, 380).
            var balloonRect = new Rectangle(centerX - 130, centerY + 116, 260, 78);

            FindElement(mBalloonView).Bounds = balloonRect;

            // The line sits 30 in from the balloon's left edge and ends exactly at the balloon
            // top; in the example x is 87.5.
            var popLineRect = new Rectangle(balloonRect.X + 30, balloonRect.Y - mPopLine.DisplayingHeight, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
            FindElement(mPopLine).Bounds = popLineRect;
            // Subtracting 26.5, half of 53, centers the pointer on the line's top end. x =
            // balloon.X + 4 puts the pointer's center at balloon.X + 30.5, in line with the line.
            var popPointer = new Rectangle(balloonRect.X + 4, popLineRect.Y - 26.5, 53, 53);

            FindElement(mPopDisconnectPointer).Bounds = popPointer;
            FindElement(mPopConnectPointer).Bounds = popPointer;

            var tabHeight = CardNavigationControl.TAB_HEIGHT;

            var isScreen16_9 = App.ScreenType == App.AppScreenType.ScreenType16_9;

            // Reads the button's current measured size, so the centered x depends on the button
            // having been measured.
            var guideBtnWidth = mShowGuideButton.Width;
            var guideBtnHeight = mShowGuideButton.Height;

            var guideBtnRectX = (parentWidth - guideBtnWidth) / 2;
            // Top edge is parentHeight minus the tab height, a gap (40 on 16:9, 10 otherwise) and
            // the button's OffsetBottom.
            var guideBtnRectY = parentHeight - tabHeight - (isScreen16_9 ? 40 : 10) - mShowGuideButton.OffsetBottom;

            FindElement(mShowGuideButton).Bounds = new Rectangle(guideBtnRectX, guideBtnRectY, guideBtnWidth, guideBtnHeight);
        }

        protected override void DisposeItem()
        {
            mWatchNameLabel = null;
            // Unsubscribe before nulling the field; after nulling, the -= would throw
            // NullReferenceException.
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
            // Both pointers are listed so both start hidden on appear; only one is animated back
            // in.
            var elements = new View[]
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopDisconnectPointer,
                mPopConnectPointer,
                mPopLine,
                mBalloonView,
            };

            if (willAppear)
            {
                foreach (var e in elements)
                {
                    e.Opacity = 0;
                }

                // The navigation's watch view must be a WatchViewQXGV1; any other type throws
                // InvalidCastException.
                var canvas = (WatchViewQXGV1)CardNavigation.WatchView;
                canvas.FadeDordarioMenuMode4SwapCity(0);
                canvas.Prepare4Transition(CurrentWatchMode);
                canvas.FadeDordarioMenuMode(CurrentWatchMode, 1);
                // The watch view is made fully opaque at once, so only the card's own elements
                // fade in.
                canvas.Opacity = 1;

                mWatchNameLabel.IsVisible = true;
                mShowGuideButton.IsVisible = true;

                // The first two arguments are millisecond offsets divided by PageShowAnimDuration.
                // With 900, this runs from 0 to 400 ms (0 to about 0.444).
                var MenuItemsAnim = new CardAnimation(
                    0f,
                    400d / PageShowAnimDuration,
                    (double o) =>
                    {
                        mWatchNameLabel.Opacity = o;
                        mShowGuideButton.Opacity = o;
                    },
                    0,
                    1,
                    Easing.Linear,
                    null,
                    () =>
                    {
                        mWatchNameLabel.Opacity = 1;
                        mShowGuideButton.Opacity = 1;
                    }
                );
                this.AddPageCardAnimation(MenuItemsAnim);

                // The disconnect pointer is shown when connected, the connect pointer otherwise.
                var popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;
                // Runs from 100 to 300 ms. Opacity rises linearly while scale grows from 0.9 to
                // 1.0 through CubicOut.
                var popPointerAnim = new CardAnimation(
                    100d / PageShowAnimDuration,
                    300d / PageShowAnimDuration,
                    (double o) =>
                    {
                        popPointer.Opacity = o;
                        popPointer.Scale = 0.9d + (0.1d * Easing.CubicOut.Ease(o));
                    },
                    0,
                    1,
                    Easing.Linear,
                    null,
                    () =>
                    {
                        popPointer.Opacity = 1;
                        popPointer.Scale = 1;
                    }
                );
                this.AddPageCardAnimation(popPointerAnim);

                // The clip starts at 10% of the line height, for example 10 for a 100-high line.
                var popLineHeight = mPopLine.Height * 0.1;
                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, popLineHeight);
                // Runs from 300 to 700 ms. The animated value is the clip height itself, going
                // from the 10% start to the full Height with CubicOut.
                var popLineAnim = new CardAnimation(
                    300d / PageShowAnimDuration,
                    700d / PageShowAnimDuration,
                    (h) =>
                    {
                        // CardHomeViewQXG.mWatchBootAnimModel4Trans.isVal„ΒφÛ˜ÑÃÈ„Ê›§register4EÈ‹€ÀÌÊ›Ã»†ÈÎ∂®ÅÑæÿπ›\›ÅÃ›€„Å§¥É‹ÂÛâ›ö€∑]”÷÷\Ã÷WatchﬁÁ¯◊Ø‹€›€„â⁄∫€›€„ÉEˆµ„
                        if (mPopLine.Opacity <= 0d)
                            mPopLine.Opacity = 1d;
                        // After restoring opacity that was zeroed at the start, the clip grows
                        // from the top, revealing the line from the pointer end toward the
                        // balloon.
                        mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, h);
                    },
                    popLineHeight,
                    mPopLine.Height,
                    Easing.CubicOut,
                    null,
                    () =>
                    {
                        mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);
                    }
                );
                this.AddPageCardAnimation(popLineAnim);

                // The balloon fades in last, from 500 to 900 ms, ending with the whole show
                // animation.
                var popMsgAnim = new CardAnimation(
                    500d / PageShowAnimDuration,
                    1d,
                    (double o) =>
                    {
                        mBalloonView.Opacity = o;
                    },
                    0,
                    1,
                    Easing.Linear,
                    null,
                    () =>
                    {
                        mBalloonView.Opacity = 1;
                    }
                );
                this.AddPageCardAnimation(popMsgAnim);
            }
            else
            {
                // Spans the whole animation. Math.Min never raises an opacity, so elements already
                // more transparent stay as they are while the rest follow o from 1 to 0.
                var fadeOutAnim = new CardAnimation(
                    0,
                    1d,
                    (double o) =>
                    {
                        foreach (var e in elements)
                        {
                            e.Opacity = Math.Min(e.Opacity, o);
                        }
                    },
                    1,
                    0,
                    Easing.Linear,
                    null,
                    null
                );
                this.AddPageCardAnimation(fadeOutAnim);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            // Pointers are kept out of this list so that only the pointer for the current state is
            // touched.
            var components = new View[]
            {
                mWatchNameLabel,
                mShowGuideButton,
                mPopLine,
                mBalloonView,
            };

            // The connection state is read again here. If it changed since
            // InitTransitionAnimations, this pointer is not the one that was animated.
            var popPointer = Watch is ConnectingWatch ? mPopDisconnectPointer : mPopConnectPointer;

            // Sets the final values directly, whether or not the animations' finish callbacks ran.
            if (willAppear)
            {
                foreach (var e in components)
                {
                    e.Opacity = 1;
                }

                popPointer.Opacity = 1;
                popPointer.Scale = 1;

                mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.Width, mPopLine.Height);

                // Switches the shared watch view to the current mode once the appear transition
                // ends.
                CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
            }
            else
            {
                foreach (var e in components)
                {
                    e.Opacity = 0;
                }

                popPointer.Opacity = 0;
                popPointer.Scale = 1;
            }
        }

        private void MShowGuideButton_Clicked(object sender, EventArgs e)
        {
            // Pushes the guide category page onto the owner's navigation for the current watch.
            // Watch is null here when there is no provider or no watch.
            Owner.Navigation.Push(GuideCategoryPage.Create(this.Watch));
        }
    }
}
