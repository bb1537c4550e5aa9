/*
 * Builds a home-screen card of three tappable rows (alarm, timer, reminder) placed beside the
 * shared watch view. Each row is a non-interactive CaptionView that fills the full width, plus a
 * transparent button laid over the part of that row to the right of the watch. A click either
 * pushes a page onto the owner's navigation or calls ShowReminderSettingQXGV1. LayoutContents
 * stacks the rows around a vertical centre line, and OnAppearingStarted enables the rows only when
 * the watch provider returns a ConnectingWatch. InitTransitionAnimations registers slide and fade
 * animations, and OnTransitionAnimationFinished snaps every row to its final state.
 */
using System;
using System.Globalization;
using DordarioEventLogger;
using BraroVex;
using DORDARIO_Lib;
using AdobeAnalytics;
using Xamarin.Forms;
using App = ObvaLix.App;
using AppResources = ObvaLix.Resx.AppResources;
using SkiaSharp.Views.Forms;
using SkiaSharp;

namespace ObvaLix
{
    public class HomeUtilityCardQXGV1 : CardItem
    {
        static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// The alarm list page receives this provider, and OnAppearingStarted asks it for the
        /// current watch on every appearance.
        /// </summary>
        readonly IWatchProvider mWatchProvider;

        /// <summary>
        /// Each caption is paired with the button declared after it; the caption draws the row and
        /// the button takes the taps.
        /// </summary>
        CaptionView mAlarmCaptionView;
        DordarioCompoundControl mAlarmButton;
		CaptionView mTimerCaptionView;
		DordarioCompoundControl mTimerButton;
		CaptionView mReminderCaptionView;
        DordarioCompoundControl mReminderButton;

        public HomeUtilityCardQXGV1(IWatchProvider watchProvider)
        {
            // Sets the tab caption, the tab image resource keys and the tab size in layout units.
            TabTitle = "cmn_st_navi_utility";
            TabTitleOffImage = "cmn_st_navi_utility_off";
            TabTitleWidth = 37;
            TabTitleHeight = 12;

            // The same units are used below: PageShowAnimDuration is the divisor that turns the
            // fixed offsets in InitTransitionAnimations into fractions.
            SwipeAnimDuration = 500;
            PageShowAnimDuration = 600;
            PageHideAnimDuration = 300;

            mWatchProvider = watchProvider;

            mAlarmCaptionView = new CaptionView();
            // InputTransparent lets touches pass through the caption, so the button added right
            // after it gets the click.
            mAlarmCaptionView.InputTransparent = true;
            mAlarmCaptionView.Caption.AutomationId = "ATLabel_Alarm";
            mAlarmCaptionView.Caption.Text = AppResources.alarm_b;
            Elements.Add(new CardItemElement(){View = mAlarmCaptionView, IsBehindWatch = true});

            // The button is transparent and goes into the non-behind-watch layer, so only the
            // caption underneath shows.
            mAlarmButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Alarm",
                BackgroundColor = Color.Transparent
            };
            mAlarmButton.Clicked += MAlarmCaptionView_Clicked;
            Elements.Add(new CardItemElement(){View = mAlarmButton, IsBehindWatch = false});

            mTimerCaptionView = new CaptionView();
            mTimerCaptionView.InputTransparent = true;
            mTimerCaptionView.Caption.AutomationId = "ATLabel_Timer";
            mTimerCaptionView.Caption.Text = AppResources.timer_b;
            Elements.Add(new CardItemElement() { View = mTimerCaptionView, IsBehindWatch = true });

            mTimerButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Timer",
                BackgroundColor = Color.Transparent
            };
            mTimerButton.Clicked += MTimerCaptionView_Clicked;
            Elements.Add(new CardItemElement() { View = mTimerButton, IsBehindWatch = false });

            mReminderCaptionView = new CaptionView();
            mReminderCaptionView.InputTransparent = true;
            mReminderCaptionView.Caption.AutomationId = "ATLabel_Reminder";
            mReminderCaptionView.Caption.Text = AppResources.reminder;
            Elements.Add(new CardItemElement() { View = mReminderCaptionView, IsBehindWatch = true });

            mReminderButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_Reminder",
                BackgroundColor = Color.Transparent
            };
            mReminderButton.Clicked += MReminderCaptionView_Clicked;
            Elements.Add(new CardItemElement() { View = mReminderButton, IsBehindWatch = false });

        }

        void MAlarmCaptionView_Clicked(object sender, EventArgs e)
        {
            // A new alarm list page is built on every click and handed the same watch provider.
            var page = new UtilityAlarmListPageQXGV1(mWatchProvider);
            CardNavigation.Owner.Navigation.Push(page, true);
        }

        void MTimerCaptionView_Clicked(object sender, EventArgs e)
        {
            // The analytics action is recorded before the page is pushed.
            AdobeMobileAnalytics aam = AdobeMobileAnalytics.Instance;
            aam.ActionStartTimerSetting();

            var page = new UtilityTimerHMSPage();
            CardNavigation.Owner.Navigation.Push(page, true);
        }

        void MReminderCaptionView_Clicked(object sender, EventArgs e)
        {
            AdobeMobileAnalytics aam = AdobeMobileAnalytics.Instance;
            aam.ActionStartReminderSetting();

            // The model flag is set before ShowReminderSettingQXGV1 is called, so it is already in
            // place when that screen opens.
            App.Model.IsShouldReturnHomeFromTF = true;
            CardNavigation.Owner.ShowReminderSettingQXGV1();
        }

        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            base.LayoutContents(parentWidth, parentHeight);

            // On 4:3 screens the rows centre on half the parent height minus 20, so a height of
            // 600 gives 280. Every other screen type uses a fixed 264.
            var totalHeight = App.ScreenType == App.AppScreenType.ScreenType4_3 ? parentHeight / 2 - 20 : 264;
            // Centres the watch vertically on totalHeight.
            var watchTop = totalHeight - CardNavigation.WATCH_HEIGHT / 2;
            var watchWidth = CardNavigation.WATCH_WIDTH;
            var watchHeight = CardNavigation.WATCH_HEIGHT;
            var statusBarHeight = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // Centres the watch horizontally on x = 60. Each button starts at WatchBounds.Right,
            // so the watch area is not part of any button.
            WatchBounds = new Rectangle(60 - watchWidth / 2, watchTop, watchWidth, watchHeight);

            var alarmHeight = 80;
            var alarmOffsetY = 83;
            // The rows are 80 high with a step of 83, so there is a 3-unit gap between them and
            // the block is 80*3+6 = 246 high. With totalHeight 264, startOffsetY is ceil(123) =
            // 123 and the rows start at 141, 224 and 307. The block then spans 141 to 387, centred
            // on 264.
            var alarmsHeight = alarmHeight * 3 + 6;
            var startOffsetY = Math.Ceiling(alarmsHeight / 2f);
            var y0 = totalHeight - startOffsetY;

            FindElement(mAlarmCaptionView).Bounds = new Rectangle(0, y0, parentWidth, alarmHeight);
            // The caption must be laid out with its own size, because it places its label and
            // arrow from that width.
            mAlarmCaptionView.LayoutContent(parentWidth, alarmHeight);
            var b0 = new Rectangle(WatchBounds.Right, y0, parentWidth - WatchBounds.Right, alarmHeight);
            FindElement(mAlarmButton).Bounds = b0;

            y0 += alarmOffsetY;
            FindElement(mTimerCaptionView).Bounds = new Rectangle(0, y0, parentWidth, alarmHeight);
            mTimerCaptionView.LayoutContent(parentWidth, alarmHeight);
            // Offset returns a shifted copy, so each button keeps b0's x and width and moves down
            // one row step.
            var b1 = b0.Offset(0, alarmOffsetY);
            FindElement(mTimerButton).Bounds = b1;

            y0 += alarmOffsetY;
            FindElement(mReminderCaptionView).Bounds = new Rectangle(0, y0, parentWidth, alarmHeight);
            mReminderCaptionView.LayoutContent(parentWidth, alarmHeight);
            var b2 = b1.Offset(0, alarmOffsetY);
            FindElement(mReminderButton).Bounds = b2;

        }

        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            base.OnAppearingStarted(isPageTransition);

            // The watch is made fully opaque on every appearance. The navigation bar background is
            // hidden only when the navigation control is the QXGV1 variant.
            CardNavigation.WatchView.Opacity = 1;
            if (CardNavigation is CardNavigationControlQXGV1) {
                ((CardNavigationControlQXGV1) CardNavigation).IsVisibleNavigationBarBackground = false;
            }

            // On a page transition the watch switches to the utility menu mode at once. Otherwise
            // the switch is left to watchAnimation and OnTransitionAnimationFinished.
            if (isPageTransition) {
                CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }

            // Must be set before the next LayoutContent call, which uses it to start the row
            // background either in place or off to the left by one width.
            mAlarmCaptionView.IsPageTransition = isPageTransition;
            mTimerCaptionView.IsPageTransition = isPageTransition;
            mReminderCaptionView.IsPageTransition = isPageTransition;

            IWatch watch = mWatchProvider.GetWatch();
            // Rows are usable only for a ConnectingWatch. Any other watch gets hidden arrows,
            // captions at half opacity and disabled buttons. Each IsDisclosureIconVisible
            // assignment also re-lays out its caption.
            if (watch is ConnectingWatch)
            {
                mAlarmCaptionView.IsDisclosureIconVisible = true;
				mTimerCaptionView.IsDisclosureIconVisible = true;
				mReminderCaptionView.IsDisclosureIconVisible = true;
				mAlarmButton.IsEnabled = true;
                mTimerButton.IsEnabled = true;
                mReminderButton.IsEnabled = true;
            }
            else
            {
				mAlarmCaptionView.IsDisclosureIconVisible = false;
				mTimerCaptionView.IsDisclosureIconVisible = false;
				mReminderCaptionView.IsDisclosureIconVisible = false;
				mAlarmButton.IsEnabled = false;
                mTimerButton.IsEnabled = false;
                mReminderButton.IsEnabled = false;
            }
        }

		protected override void DisposeItem()
		{
			// The caption fields are cleared and the click handlers detached before
			// base.DisposeItem runs.
			mAlarmCaptionView = null;
			mTimerCaptionView = null;
			mReminderCaptionView = null;
			mAlarmButton.Clicked -= MAlarmCaptionView_Clicked;
            mTimerButton.Clicked -= MTimerCaptionView_Clicked;
            mReminderButton.Clicked -= MReminderCaptionView_Clicked;

			base.DisposeItem();
        }

        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            base.InitTransitionAnimations(willAppear, aAnimate);

            // The animation delegates capture this array, so they act on the three captions that
            // exist when the animations are built.
            CaptionView[] views = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView };

            if (willAppear)
            {
                double duration = PageShowAnimDuration;

                // The first two arguments are offsets divided by PageShowAnimDuration. With 600,
                // the background slide spans 0 to about 0.83, the fade about 0.17 to 1, and the
                // watch fade 0 to about 0.67.
                CardAnimation backgroundAnimation = new CardAnimation(
                   0, 500 / duration,
                    callBack: delegate (double value)
                    {
                        foreach (var v in views) { v.SetBackgroundAnimationPosition(value); }
                    },
                    from: 0,
                    to: 1,
                    easing: null,
                    originAction: delegate ()
                    {
                        foreach (var v in views) { 
                            // Opacity is reset to 1 because the hide animation leaves the captions
                            // at 0.
                            v.Opacity = 1; 
                            v.SetBackgroundAnimationPosition(0); 
                        }
                    },
                    finishAction: delegate ()
                    {
                        // Snaps the background to its end position in case the last frame was not
                        // exactly 1.
                        foreach (var v in views) { v.SetBackgroundAnimationPosition(1); }
                    },
                    rapidlyChangedOutsideOfDurationRange: false
                    );
                
                AddPageCardAnimation(backgroundAnimation);

                // Starting the fade later than the background slide lets the text appear after the
                // background has begun moving in.
                CardAnimation fadeAnimation = new CardAnimation(
                   100 / duration, 1,
                    callBack: delegate (double value)
                    {
                        foreach (var v in views) 
                        { 
                            v.SetFadeAnimationPosition(value);
                        }
                    },
                    from: 0,
                    to: 1,
                    easing: null,
                    originAction: delegate ()
                    {
                        foreach (var v in views) { 
                            v.SetFadeAnimationPosition(0); 
                        }
                    },
                    finishAction: delegate ()
                    {
                        foreach (var v in views) { v.SetFadeAnimationPosition(1); }
                    },
                    rapidlyChangedOutsideOfDurationRange: false
                    );
                AddPageCardAnimation(fadeAnimation);

                CardAnimation watchAnimation = new CardAnimation(
                   0, 400 / duration,
                    callBack: delegate (double value)
                    {
                        // Blends the watch into the utility menu mode with linear easing.
                        // Prepare4Transition in originAction runs first to set up the blend.
                        CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, value); 
                    },
                    from: 0,
                    to: 1,
                    easing: Easing.Linear,
                    originAction: delegate ()
                    {
                        CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);
                    },
                        finishAction: null,                     
                    rapidlyChangedOutsideOfDurationRange: false
                    );
                AddPageCardAnimation(watchAnimation);
            }
            else
            {
                double duration = PageHideAnimDuration;

                // The hide animation fades the caption opacity linearly from 1 to 0 over the whole
                // range, with origin and finish pinned to those ends.
                CardAnimation fadeAnimation = new CardAnimation(
                        0, 1,
                        callBack: delegate (double value)
                        {
                            foreach (var v in views) { v.Opacity = value;}
                        },
                        from: 1,
                        to: 0,
                        easing: null,
                        originAction: delegate ()
                        {
                            foreach (var v in views) { v.Opacity = 1;}
                        },
                        finishAction: delegate ()
                        {
                            foreach (var v in views) { v.Opacity = 0; }
                        },
                        rapidlyChangedOutsideOfDurationRange: false
                        );
                AddPageCardAnimation(fadeAnimation);
            }
        }

        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            // The appear path forces every end state directly, so the rows and watch are correct
            // however the animation frames ran.
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                CaptionView[] views = new CaptionView[] { mAlarmCaptionView, mTimerCaptionView, mReminderCaptionView };
                foreach (var v in views) {
                    v.Opacity = 1;
                    v.SetBackgroundAnimationPosition(1.0);
                    v.SetFadeAnimationPosition(1);
                }
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
            }
        }

		/// <summary>
		/// An absolute layout holding a translucent background bar, a right-aligned red bold label
		/// and a 12×12 arrow. Its stored width lets property setters re-run the layout.
		/// </summary>
		class CaptionView : AbsoluteLayout
		{
			public BoxView BackgroundView { get; private set; }
			public DordarioLabel Caption { get; private set; }
			public DordarioImage DisclosureIcon { get; private set; }

			/// <summary>
			/// Read only by LayoutContent to choose the starting TranslationX of the background.
			/// </summary>
			private bool mIsPageTransition;

            public bool IsPageTransition { set { mIsPageTransition = value; } }

			private bool mIsDisclosureIconVisible;
            /// <summary>
            /// Beyond showing or hiding the arrow, the setter dims the caption to 0.5 and sets the
            /// arrow opacity to 0 when hidden. Because the label's x position depends on the arrow,
            /// it re-lays out with height 80 (the row height used by the card), but only once a
            /// first layout has stored a nonzero width.
            /// </summary>
            public bool IsDisclosureIconVisible
            {
                set
                {
                    mIsDisclosureIconVisible = value;
                    DisclosureIcon.IsVisible = mIsDisclosureIconVisible;
                                       
                    Caption.Opacity = mIsDisclosureIconVisible ? 1.0f : 0.5f;
                    DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1.0f : 0.0f;

                    if (mWidth != 0)
                    {
                        LayoutContent(mWidth, 80);
                    }
                }
            }

            /// <summary>
            /// Stays 0 until the first LayoutContent call. Both the re-layout guard and the
            /// background translation depend on it.
            /// </summary>
            double mWidth;
			public CaptionView()
			{
				var theme = App.Model.AppTheme();

				BackgroundView = new BoxView();
				// White with alpha 114 of 255, about 45% opaque.
				BackgroundView.BackgroundColor = Color.FromRgba(255, 255, 255, 114);
				BackgroundView.InputTransparent = true;
				Children.Add(BackgroundView);
				// Stays hidden until SetBackgroundAnimationPosition passes 0.2.
				BackgroundView.IsVisible = false;

				Caption = new DordarioLabel()
				{
					TextColor = Color.FromRgb(237, 42, 29),
                    DesignFont = DordarioLabel.ROBOTO_BOLD,
					FontSize = 19,
					HorizontalTextAlignment = TextAlignment.End
				};
				Children.Add(Caption);

				DisclosureIcon = new DordarioImage()
				{
					WidthRequest = 12,
					HeightRequest = 12,
                    Source = "qx_gv1_arrow"
				};
				Children.Add(DisclosureIcon);
			}

			public void LayoutContent(double width, double height)
			{
				mWidth = width;

                AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                BackgroundView.TranslationX = mIsPageTransition ? 0 : -width;

                double yMargin = height / 2;
                var y0 = yMargin;
				// The arrow's right edge sits 30 from the right side. With width 400 the arrow
				// spans x 358 to 370, centred vertically at height/2.
				var iconMargin = 30 + 12;
				var iconWidth = 12f;
				var rightRect = new Rectangle(width - iconMargin, y0 - iconWidth / 2, iconWidth, iconWidth);
				AbsoluteLayout.SetLayoutBounds(DisclosureIcon, rightRect);

				var labelMargin = 30;
				Rectangle captionRect;
				// The label is sized from its measured text plus 1, and its height is measured for
				// that width. It is then centred vertically.
				var capWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(Caption) + 1;
				var capHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(Caption, capWidth);

                if (mIsDisclosureIconVisible)
                {
                    // With the arrow shown, the label ends at width − 52, leaving a 10-unit gap
                    // before the arrow at width − 42. Without it, the label ends at width − 30,
                    // where the arrow's right edge would be.
                    captionRect = new Rectangle(width - labelMargin - iconWidth - 10 - capWidth, (height - capHeight) / 2, capWidth, capHeight);
                }
                else
                {
                    captionRect = new Rectangle(width - labelMargin - capWidth, (height - capHeight) / 2, capWidth, capHeight);
                }

                AbsoluteLayout.SetLayoutBounds(Caption, captionRect);
			}

            public void SetFadeAnimationPosition(double opacity)
            {
                // When the arrow is hidden the caption fades only up to 0.5, matching its dimmed
                // state. The arrow opacity is left at the 0 set by IsDisclosureIconVisible.
                if (mIsDisclosureIconVisible)
                {
                    Caption.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = 0.5 * opacity;
                }
            }

            public void SetBackgroundAnimationPosition(double position)
            {
                // The slide uses CubicOut easing, but the opacity stays linear. At position 0.5
                // the eased value is 0.875, so with width 400 the bar sits at TranslationX −50
                // with opacity 0.5.
                var pos = Easing.CubicOut.Ease(position);
                BackgroundView.TranslationX = -mWidth * (1 - pos);
				BackgroundView.Opacity = position;
				// The bar is hidden at or below 0.2, so a nearly transparent bar is never drawn.
				if (position <= 0.2)
				{
					BackgroundView.IsVisible = false;
				}
				else
				{
					BackgroundView.IsVisible = true;
				}
			}
		}

    }
}
