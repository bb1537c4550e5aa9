/*
 * Shows the utility card of the home card navigation: an alarm row and a timer row drawn behind
 * the watch. Each row is covered right of the watch by a transparent button that pushes the alarm
 * list or timer page. LayoutContents puts the watch body centred at 15% of the width and stacks
 * the two rows 5 units apart around the vertical middle. OnAppearingStarted enables the buttons
 * and disclosure arrows only when the provider's watch is a ConnectingWatch. The transition
 * animations slide in dark row backgrounds, fade the captions and cross-fade the dial into utility
 * menu mode, and OnTransitionAnimationFinished pins their final values.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using DordarioEventLogger;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 「ユーティリティー」カード表示内容
    /// </summary>
    internal class HomeUtilityCardQXSL9 : CardItem
    {
        /// <summary>
        /// One row: a translucent black strip that slides in from the left, a right-aligned caption
        /// and a disclosure arrow; the caption moves left to make room when the arrow is shown.
        /// </summary>
        class CaptionView : AbsoluteLayout
        {
            internal BoxView BackgroundView { get; private set; }
            internal DordarioLabel Caption { get; private set; }
            internal DordarioImage DisclosureIcon { get; private set; }
            private bool mIsDisclosureIconVisible;
            /// <summary>
            /// Write-only. A change sets the arrow's opacity and re-runs LayoutContent with the
            /// current size; setting the same value does nothing.
            /// </summary>
            internal bool IsDisclosureIconVisible
            {
                set
                {
                    if (value != mIsDisclosureIconVisible)
                    {
                        mIsDisclosureIconVisible = value;
                        DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1 : 0;
                        LayoutContent(Width, Height);
                    }
                }
            }

            /// <summary>
            /// Read by LayoutContent: when true the background starts at X 0, otherwise one full
            /// width to the left, ready to slide in.
            /// </summary>
            internal bool IsPageTransition { get; set; }

            /// <summary>
            /// Width from the last LayoutContent call, used by SetBackgroundAnimationPosition as
            /// the slide distance.
            /// </summary>
            private double mWidth;

            public CaptionView()
            {
                DordarioTheme theme = App.Model.AppTheme();

                // Alpha 127 of 255 gives about half-transparent black; it stays hidden until the
                // slide passes 0.2.
                BackgroundView = new BoxView() { BackgroundColor = Color.FromRgba(0, 0, 0, 127), InputTransparent = true };
                Children.Add(BackgroundView);
                BackgroundView.IsVisible = false;

                Caption = new DordarioLabel()
                {
                    TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                    DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                    FontSize = 17,
                    HorizontalTextAlignment = TextAlignment.End
                };
                Children.Add(Caption);

                DisclosureIcon = new DordarioImage() { Source = "cmn_button_red_arrow", Opacity = 0 };
                Children.Add(DisclosureIcon);
            }

            /// <summary>
            /// Example with width 400 and height 100: middle is 50 and the arrow sits at X 400−20−8
            /// = 372, Y 50−7 = 43, size 8×14. With the arrow, the caption's right edge is 372−12 =
            /// 360; without it, 380. Either way the caption's top is 43.5.
            /// </summary>
            internal void LayoutContent(double width, double height)
            {
                var dependency = DependencyService.Get<IDependencyUtils>();
                mWidth = width;

                AbsoluteLayout.SetLayoutFlags(BackgroundView, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(BackgroundView, new Rectangle(0, 0, width, height));
                BackgroundView.TranslationX = IsPageTransition ? 0 : -width;

                double middle = height / 2;
                const double disclosureIconWidth = 8;
                const double disclosureIconHeight = 14;

                const double rightMargin = 20;
                var disclosureIcon = new Rectangle(width - rightMargin - disclosureIconWidth, middle - disclosureIconHeight / 2, disclosureIconWidth, disclosureIconHeight);
                AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(DisclosureIcon, disclosureIcon);

                Rectangle captionPosition;
                // The caption width comes from the platform text measurement plus one, and its
                // height is measured for that width.
                var textWidth = dependency.GetMeasureText(Caption) + 1;
                var textHeight = dependency.GetHeight2(Caption, textWidth);
                if (mIsDisclosureIconVisible)
                {
                    captionPosition = new Rectangle(disclosureIcon.X - 12 - textWidth, disclosureIcon.Y + 0.5, textWidth, textHeight);
                }
                else
                {
                    captionPosition = new Rectangle(width - rightMargin - textWidth, disclosureIcon.Y + 0.5, textWidth, textHeight);
                }
                AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(Caption, captionPosition);
            }

            /// <summary>
            /// With the arrow, the caption and arrow follow the opacity fully. Without it, the
            /// caption reaches only half opacity and the arrow stays at 0, which leaves a dimmed
            /// row.
            /// </summary>
            internal void SetFadeAnimationPosition(double opacity)
            {
                if (mIsDisclosureIconVisible)
                {
                    Caption.Opacity = opacity;
                    DisclosureIcon.Opacity = opacity;
                }
                else
                {
                    Caption.Opacity = 0.5 * opacity;
                    DisclosureIcon.Opacity = 0;
                }
            }

            /// <summary>
            /// Position runs 0 to 1. The slide is eased with CubicOut while opacity follows
            /// position linearly. Example: position 0.5 eases to 0.875, so the strip sits at
            /// −0.125×width with opacity 0.5. At 0.2 or below it is hidden.
            /// </summary>
            internal void SetBackgroundAnimationPosition(double position)
            {
                var backgroundPosition = Easing.CubicOut.Ease(position);

                BackgroundView.TranslationX = -mWidth * (1 - backgroundPosition);
                BackgroundView.Opacity = position;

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

        /// <summary>
        /// Queried for the current watch on each OnAppearingStarted.
        /// </summary>
        private readonly IWatchProvider mWatchProvider;

        /// <summary>アラーム表示</summary>
        CaptionView mAlarmCaptionView;
        /// <summary>
        /// Transparent tap target; the caption views are input transparent, so taps in the row
        /// reach only these buttons.
        /// </summary>
        DordarioCompoundControl mAlarmButton;
        /// <summary>タイマー表示</summary>
        CaptionView mTimerCaptionView;
        DordarioCompoundControl mTimerButton;

		public HomeUtilityCardQXSL9(IWatchProvider watchProvider)
		{
			TabTitle = ObvaLix.Resx.AppResources.utility_a;

			// These durations are the denominators that turn the millisecond offsets in
			// InitTransitionAnimations into timeline fractions.
			SwipeAnimDuration = 600;
			PageShowAnimDuration = 700;
			PageHideAnimDuration = 300;

			mWatchProvider = watchProvider;

			#region アラーム

			mAlarmCaptionView = new CaptionView() { InputTransparent = true };
			mAlarmCaptionView.Caption.AutomationId = "ATLabel_Alarm";
			mAlarmCaptionView.Caption.Text = ObvaLix.Resx.AppResources.alarm_b;
			// Each caption is flagged as behind the watch, and its button, added next, is not.
			Elements.Add(new CardItemElement() { View = mAlarmCaptionView, IsBehindWatch = true });

			mAlarmButton = new DordarioCompoundControl() { AutomationId = "ATButton_Alarm", BackgroundColor = Color.Transparent };
			mAlarmButton.Clicked += MAlarmCaptionView_Clicked;
			Elements.Add(new CardItemElement() { View = mAlarmButton, IsBehindWatch = false });

			#endregion

			#region タイマー

			mTimerCaptionView = new CaptionView() { InputTransparent = true };
			mTimerCaptionView.Caption.AutomationId = "ATLabel_Timer";
			mTimerCaptionView.Caption.Text = ObvaLix.Resx.AppResources.timer_b;
			Elements.Add(new CardItemElement() { View = mTimerCaptionView, IsBehindWatch = true });

			mTimerButton = new DordarioCompoundControl() { AutomationId = "ATButton_Timer", BackgroundColor = Color.Transparent };
			mTimerButton.Clicked += MTimerCaptionView_Clicked;
			Elements.Add(new CardItemElement() { View = mTimerButton, IsBehindWatch = false });

			#endregion
		}

		/// <summary>
		/// Pushes a new alarm list page onto the owner page's navigation each time the button is
		/// tapped.
		/// </summary>
		void MAlarmCaptionView_Clicked(object sender, EventArgs e)
		{
			var nextPage = new UtilityAlarmListPageQXSL9();
			CardNavigation.Owner.Navigation.Push(nextPage, true);
		}

		void MTimerCaptionView_Clicked(object sender, EventArgs e)
		{
			var nextPage = new UtilityTimerHMSPage();
			CardNavigation.Owner.Navigation.Push(nextPage, true);
		}

		/// <summary>
		/// Example with parentWidth 400, parentHeight 600 and a 200×200 body: the watch is at X
		/// 60−100 = −40, Y 200, right edge 160. The alarm row is at Y 300−2.5−100 = 197.5 and the
		/// timer row at 302.5, both full width. Each button runs from X 160 with width 240.
		/// </summary>
		public override void LayoutContents(double parentWidth, double parentHeight)
		{
			base.LayoutContents(parentWidth, parentHeight);

			double width = CardNavigation.WatchView.BODY_WIDTH;
			double height = CardNavigation.WatchView.BODY_HEIGHT;
			WatchBounds = new Rectangle(parentWidth * 0.15 - (width / 2),
										(parentHeight - height) / 2,
										width,
										height);

			double middle = parentHeight / 2;
			const double captionViewHeight = 100;

			#region アラーム

			Rectangle alarmCaptionViewBounds =
				new Rectangle(0,
							  middle - 2.5 - captionViewHeight,
							  parentWidth,
							  captionViewHeight);
			FindElement(mAlarmCaptionView).Bounds = alarmCaptionViewBounds;
			mAlarmCaptionView.LayoutContent(alarmCaptionViewBounds.Width, alarmCaptionViewBounds.Height);

			Rectangle alarmButtonBounds =
				new Rectangle(WatchBounds.Right,
							  middle - 2.5 - captionViewHeight,
							  parentWidth - WatchBounds.Right,
							  captionViewHeight);
			FindElement(mAlarmButton).Bounds = alarmButtonBounds;

			#endregion

			#region タイマー

			Rectangle timerCaptionViewBounds =
				new Rectangle(0,
							  middle + 2.5,
							  parentWidth,
							  captionViewHeight);
			FindElement(mTimerCaptionView).Bounds = timerCaptionViewBounds;
			mTimerCaptionView.LayoutContent(timerCaptionViewBounds.Width, timerCaptionViewBounds.Height);

			Rectangle timerButtonBounds =
				new Rectangle(WatchBounds.Right,
							  middle + 2.5,
							  parentWidth - WatchBounds.Right,
							  captionViewHeight);
			FindElement(mTimerButton).Bounds = timerButtonBounds;

			#endregion
		}

		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			base.OnAppearingStarted(isPageTransition);
			// カードを表示する時に、
			// 文字盤のモードもカードに合わせて表示しておく
			if (isPageTransition)
			{
				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}

			// Set before IsDisclosureIconVisible, whose setter may re-run LayoutContent, which
			// reads this flag.
			mAlarmCaptionView.IsPageTransition = isPageTransition;
			mTimerCaptionView.IsPageTransition = isPageTransition;

			// WatchProviderが持つWatchがnull以外のオブジェクトを持っている場合
			// ※watch状態が接続中/切断時 可/切断時 不可を問わず
			IWatch watch = mWatchProvider.GetWatch();
			// Only a ConnectingWatch enables the rows. Any other result, including null, disables
			// both buttons and hides the arrows, which also halves caption opacity during the
			// fades.
			if (watch is ConnectingWatch)
			{
				mAlarmCaptionView.IsDisclosureIconVisible = true;
				mTimerCaptionView.IsDisclosureIconVisible = true;
				mAlarmButton.IsEnabled = true;
				mTimerButton.IsEnabled = true;
			}
			else  // 上記以外のとき
			{
				mAlarmCaptionView.IsDisclosureIconVisible = false;
				mTimerCaptionView.IsDisclosureIconVisible = false;
				mAlarmButton.IsEnabled = false;
				mTimerButton.IsEnabled = false;
			}
		}

		/// <summary>
		/// The buttons stay referenced so their Clicked handlers can be detached before base
		/// disposal.
		/// </summary>
		protected override void DisposeItem()
		{
			mAlarmCaptionView = null;
			mTimerCaptionView = null;

			mAlarmButton.Clicked -= MAlarmCaptionView_Clicked;
			mTimerButton.Clicked -= MTimerCaptionView_Clicked;

			base.DisposeItem();
		}

		#region BasePageCardItem

		/// <summary>
		/// On appear, both rows are first reset to hidden. Then three animations are queued on the
		/// 700 ms show timeline: the background slide from 0, the caption fade from 200/700 ≈ 0.29,
		/// and the dial cross-fade from 400/700 ≈ 0.57. On hide, only the captions fade from 1 to
		/// 0.
		/// </summary>
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			base.InitTransitionAnimations(willAppear, aAnimate);

			var captionViews = new[] { mAlarmCaptionView, mTimerCaptionView };

			if (willAppear)
			{
				foreach (var captionView in captionViews)
				{
					captionView.SetFadeAnimationPosition(0);
					captionView.SetBackgroundAnimationPosition(0);
				}

				const double backgroundAnimationDuration = 700;
				var backgroundAnimation =
					new CardAnimation(0 / PageShowAnimDuration,
									  backgroundAnimationDuration / PageShowAnimDuration,
									  (v) =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetBackgroundAnimationPosition(v);
										  }
									  },
									  0,
									  1,
									  Easing.Linear,
									  null,
									  () =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetBackgroundAnimationPosition(1);
										  }
									  });
				AddPageCardAnimation(backgroundAnimation);

				const double fadeInAnimationDuration = 600;
				var fadeInAnimation =
					new CardAnimation(200.0 / PageShowAnimDuration,
									  fadeInAnimationDuration / PageShowAnimDuration,
									  (o) =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetFadeAnimationPosition(o);
										  }
									  },
									  0,
									  1,
									  Easing.Linear,
									  null,
									  () =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetFadeAnimationPosition(1);
										  }
									  });
				AddPageCardAnimation(fadeInAnimation);

				// まず、表示対象の文字盤モードの描画を行っておく
				CardNavigation.WatchView.Prepare4Transition(WatchView.WatchMode.DordarioMenu_Utility);

				// 文字盤の変更
				const double changeWatchAnimationDuration = 800;
				var changeWatchAnimation =
					new CardAnimation(400.0 / PageShowAnimDuration,
									  changeWatchAnimationDuration / PageShowAnimDuration,
									  (o) =>
									  {
										  CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, o);
									  },
									  0,
									  1,
									  Easing.Linear,
									  null,
									  () =>
									  {
										  CardNavigation.WatchView.FadeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility, 1);
									  });
				AddPageCardAnimation(changeWatchAnimation);
			}
			else
			{

				// Fades captions out over the hide timeline; the finish callback pins them at 0.
				const int backgroundAnimationDuration = 300;
				var backgroundAnimation =
					new CardAnimation(0.0,
									  backgroundAnimationDuration / PageHideAnimDuration,
									  (o) =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetFadeAnimationPosition(o);
										  }
									  },
									  1,
									  0,
									  Easing.Linear,
									  null,
									  () =>
									  {
										  foreach (var captionView in captionViews)
										  {
											  captionView.SetFadeAnimationPosition(0);
										  }
									  });

				AddPageCardAnimation(backgroundAnimation);
			}
		}

		/// <summary>
		/// On appear, pins both rows at full fade and slide and sets the utility dial mode
		/// directly, so the captions end at their normal colour.
		/// </summary>
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
				// Alarm と Timer が画面遷移してきたときに
				// 文字がグレーのため通常の色に表示させたい
				var captionViews = new[] { mAlarmCaptionView, mTimerCaptionView };
				foreach (var captionView in captionViews)
				{
					captionView.SetFadeAnimationPosition(1);
					captionView.SetBackgroundAnimationPosition(1);
				}

				CardNavigation.WatchView.ChangeDordarioMenuMode(WatchView.WatchMode.DordarioMenu_Utility);
			}
		}
		#endregion
    }
}
