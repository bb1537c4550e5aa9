/*
 * Draws a guide card over the shared watch view: a watch-name label, a guide button, an
 * instruction balloon, a pointer image and a line image. The constructor adds every view to
 * Elements, and LayoutContents places them relative to a watch rectangle centred in the card.
 * InitTransitionAnimations staggers fade-ins as fractions of PageShowAnimDuration, and
 * OnTransitionAnimationFinished snaps every view to its final state. Whether the provider's watch
 * is a ConnectingWatch selects the balloon text, the watch menu mode and whether the pointer is
 * shown, and this is re-read on every access.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
	class HomeGuideCardQXSB1 : CardItem
	{
		readonly GarrezoAppPage Owner;
		readonly IWatchProvider mWatchProvider;

		static readonly Color WATCH_NAME_TEXT_COLOR = Color.White;

		DordarioLabel mWatchNameLabel;
		HomeGuideUsageButton mShowGuideButton;
		DordarioBalloonView mBalloonView;
		DordarioImage mPopPointer;
		DordarioAnimatableImage mPopLine;

		/// <summary>
		/// Asks the provider again on every access rather than caching, so each use can see a
		/// different watch; it yields null when there is no provider.
		/// </summary>
		IWatch Watch
            => mWatchProvider?.GetWatch();

        /// <summary>
        /// Only a ConnectingWatch selects the post-connect mode; a null watch or any other watch
        /// type falls to the pre-connect mode.
        /// </summary>
        WatchView.WatchMode CurrentWatchMode
            => Watch is ConnectingWatch ? WatchView.WatchMode.DordarioMenu_GuideTop_Postconnect
                                        : WatchView.WatchMode.DordarioMenu_GuideTop_Preconnect;

		public HomeGuideCardQXSB1(GarrezoAppPage owner, IWatchProvider watchProvider)
		{
			Owner = owner;

			mWatchProvider = watchProvider;

			TabTitle = Resx.AppResources.guide_a;
			SwipeAnimDuration = 600;
			// PageShowAnimDuration is the divisor for every show-animation time in
			// InitTransitionAnimations, so with 1200 a 400 ms mark becomes the fraction 0.333.
			PageShowAnimDuration = 1200;
			PageHideAnimDuration = 300;

			DordarioTheme theme = App.Model.AppTheme();

			mWatchNameLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_Nickname",
				HorizontalTextAlignment = TextAlignment.Center,
				TextColor = WATCH_NAME_TEXT_COLOR,
				FontSize = 14,
				Text = "",
			};
			Elements.Add(new CardItemElement
			{
				View = mWatchNameLabel,
			});

			mShowGuideButton = new HomeGuideUsageButton(Resx.AppResources.view_guide);
            mShowGuideButton.AutomationId = "ATButton_Guide";
			mShowGuideButton.Clicked += MShowGuideButton_Clicked;
			Elements.Add(new CardItemElement
			{
				View = mShowGuideButton,
			});

			mBalloonView = new DordarioBalloonView()
			{
				TitleAutomationID = "ATLabel_PopText1",
				MessageAutomationID = "ATLabel_PopDescription1",
			};
			Elements.Add(new CardItemElement
			{
				View = mBalloonView,
			});
			mPopPointer = new DordarioImage
			{
				Source = "cmn_figure_attention_connect_animetarget",
			};
			Elements.Add(new CardItemElement
			{
				View = mPopPointer,
			});
			mPopLine = new DordarioAnimatableImage(60, 75)
			{
				Source = "cmn_figure_attention_disconnect",
			};
			Elements.Add(new CardItemElement
			{
				View = mPopLine,
			});
		}

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);

			// On a page transition the balloon animation and the watch mode start at once;
			// otherwise every view is hidden so the transition animations can fade it in from 0.
			if (isPageTransition)
			{
				mBalloonView.StartAnimationIfNecessary();
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			}
			else
			{
				mWatchNameLabel.Opacity = 0;
				mShowGuideButton.Opacity = 0;
				mBalloonView.Opacity = 0;
				mPopPointer.Opacity = 0;
				mPopLine.Opacity = 0;
			}

			// Name precedence is the registered nickname, then the connecting nickname, then the
			// short model name; with no watch the label stays empty.
			string nickname = "";
			if (Watch != null)
			{
				if (Watch is RegisteredWatch)
					nickname = (Watch as RegisteredWatch).NickName;
				else if (Watch is ConnectingWatch)
					nickname = (Watch as ConnectingWatch).NickName;
				else
				{
					nickname = WatchUtils.GetShortModelName(Watch.WatchModel);
				}
			}
			mWatchNameLabel.Text = nickname;
            string balloonTitle;
            string balloonMessage;
			string annotation;
			// A connecting watch gets the short-press-to-cancel text and no annotation; any other
			// or null watch gets the hold-to-connect text plus the timer annotation.
			if (Watch is ConnectingWatch)
            {
				balloonTitle = Resx.AppResources.shortpress;
				balloonMessage= Resx.AppResources.to_cancel_the_connection_please_press_connect_button;
				annotation = null;
            }
			else
            {
				balloonTitle = Resx.AppResources.hold_25_s;
				balloonMessage = Resx.AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c;
				annotation = Resx.AppResources.since_the_watch_cannot_be_connected_while_the_timer_is_running;
            }
            mBalloonView.Title = balloonTitle;
			mBalloonView.Message = balloonMessage;
			mBalloonView.AlternativeMessage = annotation;
			// Runs after all three texts are set so the balloon is sized from the final strings.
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

			// The watch is centred horizontally at 44% of the card height; a 600-high card puts
			// its centre at Y 264.
			var WATCH_WIDTH = CardNavigation.WatchView.BODY_WIDTH;
            var WATCH_HEIGHT = CardNavigation.WatchView.BODY_HEIGHT;
            var watchCenterX = parentWidth / 2;
			var watchCenterY = parentHeight * 0.44;
			WatchBounds = new Rectangle(watchCenterX - WATCH_WIDTH / 2, watchCenterY - WATCH_HEIGHT / 2, WATCH_WIDTH, WATCH_HEIGHT);

			// watch nickname
			FindElement(mWatchNameLabel).Bounds = new Rectangle(
				0,
				DordarioViewConstants.STATUS_BAR_HEIGHT + 72,
				parentWidth,
				mWatchNameLabel.FontSize + 10);

			// Balloon
			var BALLOON_WIDTH = 260;
			var BALLOON_HEIGHT = 78;
			// The balloon is 260 wide, centred under the watch and 116 below the watch centre; a
			// 360-wide card puts its left edge at 50.
			var BALLOON_TOP = watchCenterY + 116;
			var balloonBounds = new Rectangle(watchCenterX - BALLOON_WIDTH / 2, BALLOON_TOP, BALLOON_WIDTH, BALLOON_HEIGHT);
			FindElement(mBalloonView).Bounds = balloonBounds;

			// PopUp線
			var popLineBounds = new Rectangle(
				balloonBounds.X,
				balloonBounds.Y - mPopLine.DisplayingHeight,
				mPopLine.DisplayingWidth,
				mPopLine.DisplayingHeight);
			// The line's bottom edge meets the balloon's top edge, and its left edge matches the
			// balloon's left edge.
			FindElement(mPopLine).Bounds = popLineBounds;

			// PopUp方向キー
			var POP_WIDTH = 60;
			var POP_HEIGHT = 60;
			var popPointerBounds = new Rectangle(
				popLineBounds.X,
				balloonBounds.Y - 75,
				POP_WIDTH,
				POP_HEIGHT);
			// The pointer shares the line's X and its top sits 75 above the balloon top.
			FindElement(mPopPointer).Bounds = popPointerBounds;

			// show guide button
			bool is9_16 = App.ScreenType != App.AppScreenType.ScreenType4_3;
			var BTN_WIDTH = mShowGuideButton.WidthRequest;
			var BTN_HEIGHT = mShowGuideButton.HeightRequest;
			var btnX = (parentWidth - BTN_WIDTH) / 2;
            var availableArea = App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - CardNavigationControl.TAB_HEIGHT;
            var adjustH = 0.08 * availableArea;
			// Non-4:3 screens lift the button by 8% of the content height left after the status
			// bar and tab. With content 700, status 20 and tab 50 that is 0.08 × 630 = 50.4; 4:3
			// screens use a fixed 10.
			var btnY = parentHeight - CardNavigationControl.TAB_HEIGHT - (is9_16 ? adjustH : 10) - mShowGuideButton.OffsetBottom;
			FindElement(mShowGuideButton).Bounds = new Rectangle(btnX, btnY, BTN_WIDTH, BTN_HEIGHT);
		}

		protected override void DisposeItem()
		{
			mWatchNameLabel = null;
			// Unsubscribes before dropping the reference so the button no longer holds a handler
			// pointing at this card.
			mShowGuideButton.Clicked -= MShowGuideButton_Clicked;
			mShowGuideButton = null;
			mBalloonView = null;
			mPopPointer = null;
			mPopLine = null;

			base.DisposeItem();
		}

		public override void InitTransitionAnimations(bool aWillAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(aWillAppear, aAnimate);

			if (aWillAppear)
			{
				double T_01 = 0.0;
				// The watch, name and button fade over the first 400 ms, which is 0 to 0.333 of a
				// 1200 ms show.
				double T_02 = 400.0 / PageShowAnimDuration;

				// watch
				var watchView = CardNavigation.WatchView;
				var animWatch = new CardAnimation(T_01, T_02, (double obj) => {
					watchView.FadeDordarioMenuMode(CurrentWatchMode, obj);
				}, 0, 1, Easing.Linear);
				AddPageCardAnimation(animWatch);

				// PopUp pointer
				if (!(Watch is ConnectingWatch))
                {
					var animBalloon = new CardAnimation(T_01, 800.0 / PageShowAnimDuration, (double obj) => {
						mPopPointer.Opacity = obj;
					}, 0, 1, Easing.Linear);
					AddPageCardAnimation(animBalloon);
				}

				var anim01 = new CardAnimation(T_01, T_02, (double obj) => {
					mWatchNameLabel.Opacity = obj;
					mShowGuideButton.Opacity = obj;
				}, 0, 1, Easing.Linear);
				AddPageCardAnimation(anim01);

				var anim02 = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (double obj) => {
					mPopLine.Opacity = obj;
				}, 0, 1, Easing.Linear);
				AddPageCardAnimation(anim02);

				var PopLineH = mPopLine.DisplayingHeight;
				var PopLineRevealPoint = 0.1 * PopLineH;
				// The line starts clipped to its top 10% and grows to full height between 500 and
				// 900 ms while it fades in. A 75-high line grows from 7.5 to 75, with CubicOut
				// easing.
				mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, PopLineRevealPoint);
				var anim03 = new CardAnimation(500.0 / PageShowAnimDuration, 900.0 / PageShowAnimDuration, (double obj) => {
					mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, obj);
				}, PopLineRevealPoint, PopLineH, Easing.CubicOut);
				AddPageCardAnimation(anim03);

				// The balloon appears last, from 0.667 to 1.0 of the show duration.
				var anim04 = new CardAnimation(800.0 / PageShowAnimDuration, 1200.0 / PageShowAnimDuration, (double obj) => {
					mBalloonView.Opacity = obj;
				}, 0, 1, Easing.Linear);
				AddPageCardAnimation(anim04);
			}
			else
			{
				// Starting opacities are captured so the hide animation never raises a view:
				// Math.Min keeps a pointer at 0 hidden even while obj is 0.7.
				double balloonOpacity = mBalloonView.Opacity;
				double pointerOpacity = mPopPointer.Opacity;
				double lineOpacity = mPopLine.Opacity;
				var anim01 = new CardAnimation(0, 1, (double obj) => {
					mWatchNameLabel.Opacity = obj;
					mShowGuideButton.Opacity = obj;
					mBalloonView.Opacity = Math.Min(balloonOpacity, obj);
					mPopPointer.Opacity = Math.Min(pointerOpacity, obj);
					mPopLine.Opacity = Math.Min(lineOpacity, obj);
				}, 1, 0, Easing.Linear);
				AddPageCardAnimation(anim01);
			}
		}

		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
				mWatchNameLabel.Opacity = 1;
				mShowGuideButton.Opacity = 1;
				mBalloonView.Opacity = 1;
				mPopPointer.Opacity = (Watch is ConnectingWatch) ? 0 : 1;
				mPopLine.Opacity = 1;
				// Restores the full clip so the line is whole even if the reveal animation did not
				// reach its end.
				mPopLine.ClippingRect = new Rectangle(0, 0, mPopLine.DisplayingWidth, mPopLine.DisplayingHeight);
				mBalloonView.StartAnimationIfNecessary();
				CardNavigation.WatchView.ChangeDordarioMenuMode(CurrentWatchMode);
			}
			else
			{
				mWatchNameLabel.Opacity = 0;
				mShowGuideButton.Opacity = 0;
				mBalloonView.Opacity = 0;
				mPopPointer.Opacity = 0;
				mPopLine.Opacity = 0;
			}
		}

		/// <summary>
		/// Passes the watch as it is read at click time, which may differ from the one shown when
		/// the card appeared.
		/// </summary>
		void MShowGuideButton_Clicked(object sender, EventArgs e)
		{
			var page = GuideCategoryPage.Create(Watch);
			Owner.Navigation.Push(page, true);
		}
	}
}
